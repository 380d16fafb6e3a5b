namespace LORVIRO.Controls
{
    partial class DbDelRecords
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.deleteGroupBox = new System.Windows.Forms.GroupBox();
            this.beforeRadioButton = new System.Windows.Forms.RadioButton();
            this.beforeDateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.rangeRadioButton = new System.Windows.Forms.RadioButton();
            this.fromDateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.toLabel = new System.Windows.Forms.Label();
            this.toDateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.kindGroupBox = new System.Windows.Forms.GroupBox();
            this.attRecordsCheckBox = new System.Windows.Forms.CheckBox();
            this.leaveRecordsCheckBox = new System.Windows.Forms.CheckBox();
            this.resultRecordsCheckBox = new System.Windows.Forms.CheckBox();
            this.applyButton = new TidyButton();
            this.returnLinkLabel = new System.Windows.Forms.LinkLabel();
            this.deleteBackgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.dateToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.deleteGroupBox.SuspendLayout();
            this.kindGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // deleteGroupBox
            // 
            this.deleteGroupBox.Controls.Add(this.beforeRadioButton);
            this.deleteGroupBox.Controls.Add(this.beforeDateTimePicker);
            this.deleteGroupBox.Controls.Add(this.rangeRadioButton);
            this.deleteGroupBox.Controls.Add(this.fromDateTimePicker);
            this.deleteGroupBox.Controls.Add(this.toLabel);
            this.deleteGroupBox.Controls.Add(this.toDateTimePicker);
            this.deleteGroupBox.Location = new System.Drawing.Point(3, 3);
            this.deleteGroupBox.Name = "deleteGroupBox";
            this.deleteGroupBox.Size = new System.Drawing.Size(441, 90);
            this.deleteGroupBox.TabIndex = 0;
            this.deleteGroupBox.TabStop = false;
            this.deleteGroupBox.Text = "删除记录";
            // 
            // beforeRadioButton
            // 
            this.beforeRadioButton.AutoSize = true;
            this.beforeRadioButton.Location = new System.Drawing.Point(12, 24);
            this.beforeRadioButton.Name = "beforeRadioButton";
            this.beforeRadioButton.Size = new System.Drawing.Size(107, 16);
            this.beforeRadioButton.TabIndex = 0;
            this.beforeRadioButton.TabStop = true;
            this.beforeRadioButton.Text = "删除此日期之前";
            this.beforeRadioButton.UseVisualStyleBackColor = true;
            this.beforeRadioButton.CheckedChanged += new System.EventHandler(this.modeRadioButton_CheckedChanged);
            // 
            // beforeDateTimePicker
            // 
            this.beforeDateTimePicker.CustomFormat = "yyyy-MM-dd";
            this.beforeDateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.beforeDateTimePicker.Location = new System.Drawing.Point(160, 20);
            this.beforeDateTimePicker.Name = "beforeDateTimePicker";
            this.beforeDateTimePicker.Size = new System.Drawing.Size(120, 21);
            this.beforeDateTimePicker.TabIndex = 1;
            // 
            // rangeRadioButton
            // 
            this.rangeRadioButton.AutoSize = true;
            this.rangeRadioButton.Location = new System.Drawing.Point(12, 56);
            this.rangeRadioButton.Name = "rangeRadioButton";
            this.rangeRadioButton.Size = new System.Drawing.Size(107, 16);
            this.rangeRadioButton.TabIndex = 2;
            this.rangeRadioButton.Text = "删除时间段";
            this.rangeRadioButton.UseVisualStyleBackColor = true;
            this.rangeRadioButton.CheckedChanged += new System.EventHandler(this.modeRadioButton_CheckedChanged);
            // 
            // fromDateTimePicker
            // 
            this.fromDateTimePicker.CustomFormat = "yyyy-MM-dd";
            this.fromDateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.fromDateTimePicker.Location = new System.Drawing.Point(160, 52);
            this.fromDateTimePicker.Name = "fromDateTimePicker";
            this.fromDateTimePicker.Size = new System.Drawing.Size(120, 21);
            this.fromDateTimePicker.TabIndex = 3;
            // 
            // toLabel
            // 
            this.toLabel.AutoSize = true;
            this.toLabel.Location = new System.Drawing.Point(288, 56);
            this.toLabel.Name = "toLabel";
            this.toLabel.Size = new System.Drawing.Size(11, 12);
            this.toLabel.TabIndex = 4;
            this.toLabel.Text = "-";
            // 
            // toDateTimePicker
            // 
            this.toDateTimePicker.CustomFormat = "yyyy-MM-dd";
            this.toDateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.toDateTimePicker.Location = new System.Drawing.Point(306, 52);
            this.toDateTimePicker.Name = "toDateTimePicker";
            this.toDateTimePicker.Size = new System.Drawing.Size(120, 21);
            this.toDateTimePicker.TabIndex = 5;
            // 
            // kindGroupBox
            // 
            this.kindGroupBox.Controls.Add(this.attRecordsCheckBox);
            this.kindGroupBox.Controls.Add(this.leaveRecordsCheckBox);
            this.kindGroupBox.Controls.Add(this.resultRecordsCheckBox);
            this.kindGroupBox.Location = new System.Drawing.Point(3, 100);
            this.kindGroupBox.Name = "kindGroupBox";
            this.kindGroupBox.Size = new System.Drawing.Size(441, 56);
            this.kindGroupBox.TabIndex = 1;
            this.kindGroupBox.TabStop = false;
            this.kindGroupBox.Text = "类型";
            // 
            // attRecordsCheckBox
            // 
            this.attRecordsCheckBox.AutoSize = true;
            this.attRecordsCheckBox.Checked = true;
            this.attRecordsCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.attRecordsCheckBox.Location = new System.Drawing.Point(12, 24);
            this.attRecordsCheckBox.Name = "attRecordsCheckBox";
            this.attRecordsCheckBox.Size = new System.Drawing.Size(72, 16);
            this.attRecordsCheckBox.TabIndex = 0;
            this.attRecordsCheckBox.Text = "考勤记录";
            this.attRecordsCheckBox.UseVisualStyleBackColor = true;
            // 
            // leaveRecordsCheckBox
            // 
            this.leaveRecordsCheckBox.AutoSize = true;
            this.leaveRecordsCheckBox.Location = new System.Drawing.Point(160, 24);
            this.leaveRecordsCheckBox.Name = "leaveRecordsCheckBox";
            this.leaveRecordsCheckBox.Size = new System.Drawing.Size(72, 16);
            this.leaveRecordsCheckBox.TabIndex = 1;
            this.leaveRecordsCheckBox.Text = "请假记录";
            this.leaveRecordsCheckBox.UseVisualStyleBackColor = true;
            // 
            // resultRecordsCheckBox
            // 
            this.resultRecordsCheckBox.AutoSize = true;
            this.resultRecordsCheckBox.Location = new System.Drawing.Point(306, 24);
            this.resultRecordsCheckBox.Name = "resultRecordsCheckBox";
            this.resultRecordsCheckBox.Size = new System.Drawing.Size(72, 16);
            this.resultRecordsCheckBox.TabIndex = 2;
            this.resultRecordsCheckBox.Text = "统计结果";
            this.resultRecordsCheckBox.UseVisualStyleBackColor = true;
            // 
            // applyButton
            // 
            this.applyButton.Location = new System.Drawing.Point(369, 168);
            this.applyButton.Name = "applyButton";
            this.applyButton.Size = new System.Drawing.Size(75, 23);
            this.applyButton.TabIndex = 2;
            this.applyButton.Text = "删除(&D)";
            this.applyButton.UseVisualStyleBackColor = true;
            this.applyButton.Click += new System.EventHandler(this.applyButton_Click);
            // 
            // returnLinkLabel
            // 
            this.returnLinkLabel.AutoSize = true;
            this.returnLinkLabel.Location = new System.Drawing.Point(400, 265);
            this.returnLinkLabel.Name = "returnLinkLabel";
            this.returnLinkLabel.Size = new System.Drawing.Size(29, 12);
            this.returnLinkLabel.TabIndex = 3;
            this.returnLinkLabel.TabStop = true;
            this.returnLinkLabel.Text = "返回";
            this.returnLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.returnLinkLabel_LinkClicked);
            // 
            // deleteBackgroundWorker
            // 
            this.deleteBackgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.deleteBackgroundWorker_DoWork);
            this.deleteBackgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.deleteBackgroundWorker_RunWorkerCompleted);
            // 
            // DbDelRecords
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.deleteGroupBox);
            this.Controls.Add(this.kindGroupBox);
            this.Controls.Add(this.applyButton);
            this.Controls.Add(this.returnLinkLabel);
            this.Name = "DbDelRecords";
            this.Size = new System.Drawing.Size(460, 290);
            this.deleteGroupBox.ResumeLayout(false);
            this.deleteGroupBox.PerformLayout();
            this.kindGroupBox.ResumeLayout(false);
            this.kindGroupBox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.GroupBox deleteGroupBox;
        private System.Windows.Forms.RadioButton beforeRadioButton;
        private System.Windows.Forms.DateTimePicker beforeDateTimePicker;
        private System.Windows.Forms.RadioButton rangeRadioButton;
        private System.Windows.Forms.DateTimePicker fromDateTimePicker;
        private System.Windows.Forms.Label toLabel;
        private System.Windows.Forms.DateTimePicker toDateTimePicker;
        private System.Windows.Forms.GroupBox kindGroupBox;
        private System.Windows.Forms.CheckBox attRecordsCheckBox;
        private System.Windows.Forms.CheckBox leaveRecordsCheckBox;
        private System.Windows.Forms.CheckBox resultRecordsCheckBox;
        private TidyButton applyButton;
        private System.Windows.Forms.LinkLabel returnLinkLabel;
        private System.ComponentModel.BackgroundWorker deleteBackgroundWorker;
        private System.Windows.Forms.ToolTip dateToolTip;
    }
}
