namespace LORVIRO.AttForms
{
    partial class AttLeaveEditForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.returnButton = new LORVIRO.Controls.TidyButton();
            this.attToTimePicker = new System.Windows.Forms.DateTimePicker();
            this.time2Label = new System.Windows.Forms.Label();
            this.attToDateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.toLabel = new System.Windows.Forms.Label();
            this.attTypecomboBox = new System.Windows.Forms.ComboBox();
            this.typeLabel = new System.Windows.Forms.Label();
            this.remarkLabel = new System.Windows.Forms.Label();
            this.remarkTextBox = new System.Windows.Forms.TextBox();
            this.attFromTimePicker = new System.Windows.Forms.DateTimePicker();
            this.timeLabel = new System.Windows.Forms.Label();
            this.attFromDateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.fromLabel = new System.Windows.Forms.Label();
            this.editUpdateButton = new LORVIRO.Controls.TidyButton();
            this.userNameLabel = new System.Windows.Forms.Label();
            this.dinLabel = new System.Windows.Forms.Label();
            this.userNameTextBox = new System.Windows.Forms.TextBox();
            this.dinTextBox = new System.Windows.Forms.TextBox();
            this.leaveEditStatusStrip = new System.Windows.Forms.StatusStrip();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Controls.Add(this.returnButton);
            this.panel1.Controls.Add(this.attToTimePicker);
            this.panel1.Controls.Add(this.time2Label);
            this.panel1.Controls.Add(this.attToDateTimePicker);
            this.panel1.Controls.Add(this.toLabel);
            this.panel1.Controls.Add(this.attTypecomboBox);
            this.panel1.Controls.Add(this.typeLabel);
            this.panel1.Controls.Add(this.remarkLabel);
            this.panel1.Controls.Add(this.remarkTextBox);
            this.panel1.Controls.Add(this.attFromTimePicker);
            this.panel1.Controls.Add(this.timeLabel);
            this.panel1.Controls.Add(this.attFromDateTimePicker);
            this.panel1.Controls.Add(this.fromLabel);
            this.panel1.Controls.Add(this.editUpdateButton);
            this.panel1.Controls.Add(this.userNameLabel);
            this.panel1.Controls.Add(this.dinLabel);
            this.panel1.Controls.Add(this.userNameTextBox);
            this.panel1.Controls.Add(this.dinTextBox);
            this.panel1.Location = new System.Drawing.Point(9, 8);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(404, 210);
            this.panel1.TabIndex = 14;
            // 
            // returnButton
            // 
            this.returnButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.returnButton.BackColor = System.Drawing.Color.Transparent;
            this.returnButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.returnButton.FlatAppearance.BorderSize = 0;
            this.returnButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.returnButton.Image = global::LORVIRO.Res.Images.Return_32;
            this.returnButton.Location = new System.Drawing.Point(352, 154);
            this.returnButton.Name = "returnButton";
            this.returnButton.Size = new System.Drawing.Size(52, 56);
            this.returnButton.TabIndex = 43;
            this.returnButton.Text = "返回";
            this.returnButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.returnButton.UseVisualStyleBackColor = false;
            this.returnButton.Click += new System.EventHandler(this.returnButton_Click);
            // 
            // attToTimePicker
            // 
            this.attToTimePicker.CustomFormat = "HH:mm";
            this.attToTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.attToTimePicker.Location = new System.Drawing.Point(270, 88);
            this.attToTimePicker.Name = "attToTimePicker";
            this.attToTimePicker.ShowUpDown = true;
            this.attToTimePicker.Size = new System.Drawing.Size(110, 20);
            this.attToTimePicker.TabIndex = 42;
            // 
            // time2Label
            // 
            this.time2Label.AutoSize = true;
            this.time2Label.Location = new System.Drawing.Point(208, 93);
            this.time2Label.Name = "time2Label";
            this.time2Label.Size = new System.Drawing.Size(31, 13);
            this.time2Label.TabIndex = 41;
            this.time2Label.Text = "时间";
            // 
            // attToDateTimePicker
            // 
            this.attToDateTimePicker.CustomFormat = "yyyy年MM月dd日";
            this.attToDateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.attToDateTimePicker.Location = new System.Drawing.Point(91, 88);
            this.attToDateTimePicker.Name = "attToDateTimePicker";
            this.attToDateTimePicker.Size = new System.Drawing.Size(110, 20);
            this.attToDateTimePicker.TabIndex = 40;
            // 
            // toLabel
            // 
            this.toLabel.AutoSize = true;
            this.toLabel.Location = new System.Drawing.Point(11, 92);
            this.toLabel.Name = "toLabel";
            this.toLabel.Size = new System.Drawing.Size(19, 13);
            this.toLabel.TabIndex = 39;
            this.toLabel.Text = "到";
            // 
            // attTypecomboBox
            // 
            this.attTypecomboBox.FormattingEnabled = true;
            this.attTypecomboBox.Location = new System.Drawing.Point(91, 119);
            this.attTypecomboBox.Name = "attTypecomboBox";
            this.attTypecomboBox.Size = new System.Drawing.Size(110, 21);
            this.attTypecomboBox.TabIndex = 38;
            // 
            // typeLabel
            // 
            this.typeLabel.AutoSize = true;
            this.typeLabel.Location = new System.Drawing.Point(11, 122);
            this.typeLabel.Name = "typeLabel";
            this.typeLabel.Size = new System.Drawing.Size(31, 13);
            this.typeLabel.TabIndex = 37;
            this.typeLabel.Text = "类型";
            // 
            // remarkLabel
            // 
            this.remarkLabel.AutoSize = true;
            this.remarkLabel.Location = new System.Drawing.Point(208, 124);
            this.remarkLabel.Name = "remarkLabel";
            this.remarkLabel.Size = new System.Drawing.Size(31, 13);
            this.remarkLabel.TabIndex = 36;
            this.remarkLabel.Text = "备注";
            // 
            // remarkTextBox
            // 
            this.remarkTextBox.Location = new System.Drawing.Point(270, 119);
            this.remarkTextBox.MaxLength = 64;
            this.remarkTextBox.Name = "remarkTextBox";
            this.remarkTextBox.Size = new System.Drawing.Size(110, 20);
            this.remarkTextBox.TabIndex = 35;
            // 
            // attFromTimePicker
            // 
            this.attFromTimePicker.CustomFormat = "HH:mm";
            this.attFromTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.attFromTimePicker.Location = new System.Drawing.Point(270, 51);
            this.attFromTimePicker.Name = "attFromTimePicker";
            this.attFromTimePicker.ShowUpDown = true;
            this.attFromTimePicker.Size = new System.Drawing.Size(110, 20);
            this.attFromTimePicker.TabIndex = 34;
            // 
            // timeLabel
            // 
            this.timeLabel.AutoSize = true;
            this.timeLabel.Location = new System.Drawing.Point(208, 56);
            this.timeLabel.Name = "timeLabel";
            this.timeLabel.Size = new System.Drawing.Size(31, 13);
            this.timeLabel.TabIndex = 33;
            this.timeLabel.Text = "时间";
            // 
            // attFromDateTimePicker
            // 
            this.attFromDateTimePicker.CustomFormat = "yyyy年MM月dd日";
            this.attFromDateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.attFromDateTimePicker.Location = new System.Drawing.Point(91, 51);
            this.attFromDateTimePicker.Name = "attFromDateTimePicker";
            this.attFromDateTimePicker.Size = new System.Drawing.Size(110, 20);
            this.attFromDateTimePicker.TabIndex = 32;
            // 
            // fromLabel
            // 
            this.fromLabel.AutoSize = true;
            this.fromLabel.Location = new System.Drawing.Point(11, 55);
            this.fromLabel.Name = "fromLabel";
            this.fromLabel.Size = new System.Drawing.Size(19, 13);
            this.fromLabel.TabIndex = 31;
            this.fromLabel.Text = "从";
            // 
            // editUpdateButton
            // 
            this.editUpdateButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.editUpdateButton.BackColor = System.Drawing.Color.Transparent;
            this.editUpdateButton.FlatAppearance.BorderSize = 0;
            this.editUpdateButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.editUpdateButton.Image = global::LORVIRO.Res.Images.Apply_32;
            this.editUpdateButton.Location = new System.Drawing.Point(294, 154);
            this.editUpdateButton.Name = "editUpdateButton";
            this.editUpdateButton.Size = new System.Drawing.Size(52, 56);
            this.editUpdateButton.TabIndex = 30;
            this.editUpdateButton.Text = "更新";
            this.editUpdateButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.editUpdateButton.UseVisualStyleBackColor = false;
            this.editUpdateButton.Click += new System.EventHandler(this.editUpdateButton_Click);
            // 
            // userNameLabel
            // 
            this.userNameLabel.AutoSize = true;
            this.userNameLabel.Location = new System.Drawing.Point(208, 17);
            this.userNameLabel.Name = "userNameLabel";
            this.userNameLabel.Size = new System.Drawing.Size(31, 13);
            this.userNameLabel.TabIndex = 13;
            this.userNameLabel.Text = "姓名";
            // 
            // dinLabel
            // 
            this.dinLabel.AutoSize = true;
            this.dinLabel.BackColor = System.Drawing.Color.Transparent;
            this.dinLabel.Location = new System.Drawing.Point(11, 18);
            this.dinLabel.Name = "dinLabel";
            this.dinLabel.Size = new System.Drawing.Size(43, 13);
            this.dinLabel.TabIndex = 12;
            this.dinLabel.Text = "登记号";
            // 
            // userNameTextBox
            // 
            this.userNameTextBox.Enabled = false;
            this.userNameTextBox.Location = new System.Drawing.Point(270, 13);
            this.userNameTextBox.Name = "userNameTextBox";
            this.userNameTextBox.Size = new System.Drawing.Size(110, 20);
            this.userNameTextBox.TabIndex = 1;
            // 
            // dinTextBox
            // 
            this.dinTextBox.Enabled = false;
            this.dinTextBox.Location = new System.Drawing.Point(91, 13);
            this.dinTextBox.Name = "dinTextBox";
            this.dinTextBox.Size = new System.Drawing.Size(110, 20);
            this.dinTextBox.TabIndex = 5;
            // 
            // leaveEditStatusStrip
            // 
            this.leaveEditStatusStrip.Location = new System.Drawing.Point(0, 234);
            this.leaveEditStatusStrip.Name = "leaveEditStatusStrip";
            this.leaveEditStatusStrip.Size = new System.Drawing.Size(425, 22);
            this.leaveEditStatusStrip.TabIndex = 15;
            this.leaveEditStatusStrip.Text = "statusStrip1";
            // 
            // AttLeaveEditForm
            // 
            this.AcceptButton = this.editUpdateButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.returnButton;
            this.ClientSize = new System.Drawing.Size(425, 256);
            this.Controls.Add(this.leaveEditStatusStrip);
            this.Controls.Add(this.panel1);
            this.Name = "AttLeaveEditForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "请假信息编辑";
            this.Load += new System.EventHandler(this.AttLeaveEditForm_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ComboBox attTypecomboBox;
        private System.Windows.Forms.Label typeLabel;
        private System.Windows.Forms.Label remarkLabel;
        private System.Windows.Forms.TextBox remarkTextBox;
        private System.Windows.Forms.DateTimePicker attFromTimePicker;
        private System.Windows.Forms.Label timeLabel;
        private System.Windows.Forms.DateTimePicker attFromDateTimePicker;
        private System.Windows.Forms.Label fromLabel;
        private Controls.TidyButton editUpdateButton;
        private System.Windows.Forms.Label userNameLabel;
        private System.Windows.Forms.Label dinLabel;
        private System.Windows.Forms.TextBox userNameTextBox;
        private System.Windows.Forms.TextBox dinTextBox;
        private System.Windows.Forms.DateTimePicker attToTimePicker;
        private System.Windows.Forms.Label time2Label;
        private System.Windows.Forms.DateTimePicker attToDateTimePicker;
        private System.Windows.Forms.Label toLabel;
        private Controls.TidyButton returnButton;
        private System.Windows.Forms.StatusStrip leaveEditStatusStrip;
    }
}
