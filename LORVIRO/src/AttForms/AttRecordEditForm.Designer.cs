namespace LORVIRO.AttForms
{
    partial class AttRecordEditForm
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
            this.userNameTextBox = new System.Windows.Forms.TextBox();
            this.dinTextBox = new System.Windows.Forms.TextBox();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.dinLabel = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.imageContrast = new LORVIRO.Controls.ImageContrast();
            this.attTypecomboBox = new System.Windows.Forms.ComboBox();
            this.typeLabel = new System.Windows.Forms.Label();
            this.remarkLabel = new System.Windows.Forms.Label();
            this.remarkTextBox = new System.Windows.Forms.TextBox();
            this.attTimePicker = new System.Windows.Forms.DateTimePicker();
            this.timeLabel = new System.Windows.Forms.Label();
            this.attDateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.dateLabel = new System.Windows.Forms.Label();
            this.userNameLabel = new System.Windows.Forms.Label();
            this.returnButton = new LORVIRO.Controls.TidyButton();
            this.updateButton = new LORVIRO.Controls.TidyButton();
            this.recordEditStatusStrip = new System.Windows.Forms.StatusStrip();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // userNameTextBox
            // 
            this.userNameTextBox.Enabled = false;
            this.userNameTextBox.Location = new System.Drawing.Point(264, 12);
            this.userNameTextBox.Name = "userNameTextBox";
            this.userNameTextBox.Size = new System.Drawing.Size(110, 20);
            this.userNameTextBox.TabIndex = 1;
            // 
            // dinTextBox
            // 
            this.dinTextBox.Enabled = false;
            this.dinTextBox.Location = new System.Drawing.Point(87, 13);
            this.dinTextBox.Name = "dinTextBox";
            this.dinTextBox.Size = new System.Drawing.Size(110, 20);
            this.dinTextBox.TabIndex = 5;
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.WorkerReportsProgress = true;
            // 
            // dinLabel
            // 
            this.dinLabel.AutoSize = true;
            this.dinLabel.BackColor = System.Drawing.Color.Transparent;
            this.dinLabel.Location = new System.Drawing.Point(7, 18);
            this.dinLabel.Name = "dinLabel";
            this.dinLabel.Size = new System.Drawing.Size(43, 13);
            this.dinLabel.TabIndex = 12;
            this.dinLabel.Text = "登记号";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Controls.Add(this.imageContrast);
            this.panel1.Controls.Add(this.attTypecomboBox);
            this.panel1.Controls.Add(this.typeLabel);
            this.panel1.Controls.Add(this.remarkLabel);
            this.panel1.Controls.Add(this.remarkTextBox);
            this.panel1.Controls.Add(this.attTimePicker);
            this.panel1.Controls.Add(this.timeLabel);
            this.panel1.Controls.Add(this.attDateTimePicker);
            this.panel1.Controls.Add(this.dateLabel);
            this.panel1.Controls.Add(this.userNameLabel);
            this.panel1.Controls.Add(this.dinLabel);
            this.panel1.Controls.Add(this.userNameTextBox);
            this.panel1.Controls.Add(this.dinTextBox);
            this.panel1.Location = new System.Drawing.Point(14, 9);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(382, 202);
            this.panel1.TabIndex = 13;
            // 
            // imageContrast
            // 
            this.imageContrast.Location = new System.Drawing.Point(9, 115);
            this.imageContrast.Name = "imageContrast";
            this.imageContrast.Size = new System.Drawing.Size(172, 86);
            this.imageContrast.TabIndex = 41;
            // 
            // attTypecomboBox
            // 
            this.attTypecomboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.attTypecomboBox.FormattingEnabled = true;
            this.attTypecomboBox.Location = new System.Drawing.Point(87, 87);
            this.attTypecomboBox.Name = "attTypecomboBox";
            this.attTypecomboBox.Size = new System.Drawing.Size(110, 21);
            this.attTypecomboBox.TabIndex = 40;
            // 
            // typeLabel
            // 
            this.typeLabel.AutoSize = true;
            this.typeLabel.Location = new System.Drawing.Point(7, 90);
            this.typeLabel.Name = "typeLabel";
            this.typeLabel.Size = new System.Drawing.Size(31, 13);
            this.typeLabel.TabIndex = 39;
            this.typeLabel.Text = "类型";
            // 
            // remarkLabel
            // 
            this.remarkLabel.AutoSize = true;
            this.remarkLabel.Location = new System.Drawing.Point(206, 88);
            this.remarkLabel.Name = "remarkLabel";
            this.remarkLabel.Size = new System.Drawing.Size(31, 13);
            this.remarkLabel.TabIndex = 36;
            this.remarkLabel.Text = "备注";
            // 
            // remarkTextBox
            // 
            this.remarkTextBox.Location = new System.Drawing.Point(264, 85);
            this.remarkTextBox.MaxLength = 64;
            this.remarkTextBox.Name = "remarkTextBox";
            this.remarkTextBox.Size = new System.Drawing.Size(110, 20);
            this.remarkTextBox.TabIndex = 35;
            // 
            // attTimePicker
            // 
            this.attTimePicker.CustomFormat = "HH:mm";
            this.attTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.attTimePicker.Location = new System.Drawing.Point(264, 49);
            this.attTimePicker.Name = "attTimePicker";
            this.attTimePicker.ShowUpDown = true;
            this.attTimePicker.Size = new System.Drawing.Size(110, 20);
            this.attTimePicker.TabIndex = 34;
            // 
            // timeLabel
            // 
            this.timeLabel.AutoSize = true;
            this.timeLabel.Location = new System.Drawing.Point(206, 54);
            this.timeLabel.Name = "timeLabel";
            this.timeLabel.Size = new System.Drawing.Size(31, 13);
            this.timeLabel.TabIndex = 33;
            this.timeLabel.Text = "时间";
            // 
            // attDateTimePicker
            // 
            this.attDateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.attDateTimePicker.Location = new System.Drawing.Point(87, 51);
            this.attDateTimePicker.Name = "attDateTimePicker";
            this.attDateTimePicker.Size = new System.Drawing.Size(110, 20);
            this.attDateTimePicker.TabIndex = 32;
            // 
            // dateLabel
            // 
            this.dateLabel.AutoSize = true;
            this.dateLabel.Location = new System.Drawing.Point(7, 55);
            this.dateLabel.Name = "dateLabel";
            this.dateLabel.Size = new System.Drawing.Size(31, 13);
            this.dateLabel.TabIndex = 31;
            this.dateLabel.Text = "日期";
            // 
            // userNameLabel
            // 
            this.userNameLabel.AutoSize = true;
            this.userNameLabel.Location = new System.Drawing.Point(206, 16);
            this.userNameLabel.Name = "userNameLabel";
            this.userNameLabel.Size = new System.Drawing.Size(31, 13);
            this.userNameLabel.TabIndex = 13;
            this.userNameLabel.Text = "姓名";
            // 
            // returnButton
            // 
            this.returnButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.returnButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.returnButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.returnButton.FlatAppearance.BorderSize = 0;
            this.returnButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.returnButton.Image = global::LORVIRO.Res.Images.Return_32;
            this.returnButton.Location = new System.Drawing.Point(344, 154);
            this.returnButton.Name = "returnButton";
            this.returnButton.Size = new System.Drawing.Size(52, 56);
            this.returnButton.TabIndex = 45;
            this.returnButton.Text = "返回";
            this.returnButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.returnButton.UseVisualStyleBackColor = false;
            this.returnButton.Click += new System.EventHandler(this.returnButton_Click);
            // 
            // updateButton
            // 
            this.updateButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.updateButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.updateButton.FlatAppearance.BorderSize = 0;
            this.updateButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.updateButton.Image = global::LORVIRO.Res.Images.Apply_32;
            this.updateButton.Location = new System.Drawing.Point(286, 154);
            this.updateButton.Name = "updateButton";
            this.updateButton.Size = new System.Drawing.Size(52, 56);
            this.updateButton.TabIndex = 44;
            this.updateButton.Text = "更新";
            this.updateButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.updateButton.UseVisualStyleBackColor = false;
            this.updateButton.Click += new System.EventHandler(this.button1_Click);
            // 
            // recordEditStatusStrip
            // 
            // Not auto-sized: Mono shrinks an empty auto-sized strip to 1 px and stacks it, and the
            // field panel, above the Update and Return buttons.
            this.recordEditStatusStrip.AutoSize = false;
            this.recordEditStatusStrip.Location = new System.Drawing.Point(0, 215);
            this.recordEditStatusStrip.Name = "recordEditStatusStrip";
            this.recordEditStatusStrip.Size = new System.Drawing.Size(408, 22);
            this.recordEditStatusStrip.TabIndex = 14;
            this.recordEditStatusStrip.Text = "statusStrip1";
            // 
            // AttRecordEditForm
            // 
            this.AcceptButton = this.updateButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.returnButton;
            this.ClientSize = new System.Drawing.Size(408, 237);
            this.Controls.Add(this.returnButton);
            this.Controls.Add(this.updateButton);
            this.Controls.Add(this.recordEditStatusStrip);
            this.Controls.Add(this.panel1);
            this.Name = "AttRecordEditForm";
            this.Text = "考勤更改";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.AttRecordEditForm_FormClosing);
            this.Load += new System.EventHandler(this.AttRecordEditForm_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox userNameTextBox;
        private System.Windows.Forms.TextBox dinTextBox;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.Windows.Forms.Label dinLabel;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label userNameLabel;
        private System.Windows.Forms.DateTimePicker attDateTimePicker;
        private System.Windows.Forms.Label dateLabel;
        private System.Windows.Forms.DateTimePicker attTimePicker;
        private System.Windows.Forms.Label timeLabel;
        private System.Windows.Forms.Label remarkLabel;
        private System.Windows.Forms.TextBox remarkTextBox;
        private Controls.TidyButton returnButton;
        private Controls.TidyButton updateButton;
        private System.Windows.Forms.StatusStrip recordEditStatusStrip;
        private System.Windows.Forms.ComboBox attTypecomboBox;
        private System.Windows.Forms.Label typeLabel;
        private Controls.ImageContrast imageContrast;
    }
}
