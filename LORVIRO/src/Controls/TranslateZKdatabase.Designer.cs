namespace LORVIRO.Controls
{
    partial class TranslateZKdatabase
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
            this.sourceLabel = new System.Windows.Forms.Label();
            this.sourceTextBox = new System.Windows.Forms.TextBox();
            this.browseButton = new TidyButton();
            this.optionGroupBox = new System.Windows.Forms.GroupBox();
            this.importAttCheckBox = new System.Windows.Forms.CheckBox();
            this.importLeaveCheckBox = new System.Windows.Forms.CheckBox();
            this.fromLabel = new System.Windows.Forms.Label();
            this.fromDateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.importLeaveOfficeCheckBox = new System.Windows.Forms.CheckBox();
            this.transitionProgressBar = new System.Windows.Forms.ProgressBar();
            this.stateLabel = new System.Windows.Forms.Label();
            this.startButton = new TidyButton();
            this.returnLinkLabel = new System.Windows.Forms.LinkLabel();
            this.transitionBackgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.optionGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // sourceLabel
            // 
            this.sourceLabel.AutoSize = true;
            this.sourceLabel.Location = new System.Drawing.Point(2, 12);
            this.sourceLabel.Name = "sourceLabel";
            this.sourceLabel.Size = new System.Drawing.Size(65, 12);
            this.sourceLabel.TabIndex = 0;
            this.sourceLabel.Text = "源数据库";
            // 
            // sourceTextBox
            // 
            this.sourceTextBox.Location = new System.Drawing.Point(111, 8);
            this.sourceTextBox.Name = "sourceTextBox";
            this.sourceTextBox.Size = new System.Drawing.Size(250, 21);
            this.sourceTextBox.TabIndex = 1;
            // 
            // browseButton
            // 
            this.browseButton.Location = new System.Drawing.Point(367, 7);
            this.browseButton.Name = "browseButton";
            this.browseButton.Size = new System.Drawing.Size(75, 23);
            this.browseButton.TabIndex = 2;
            this.browseButton.Text = "浏览...";
            this.browseButton.UseVisualStyleBackColor = true;
            this.browseButton.Click += new System.EventHandler(this.browseButton_Click);
            // 
            // optionGroupBox
            // 
            this.optionGroupBox.Controls.Add(this.importAttCheckBox);
            this.optionGroupBox.Controls.Add(this.importLeaveCheckBox);
            this.optionGroupBox.Controls.Add(this.fromLabel);
            this.optionGroupBox.Controls.Add(this.fromDateTimePicker);
            this.optionGroupBox.Controls.Add(this.importLeaveOfficeCheckBox);
            this.optionGroupBox.Location = new System.Drawing.Point(3, 40);
            this.optionGroupBox.Name = "optionGroupBox";
            this.optionGroupBox.Size = new System.Drawing.Size(441, 110);
            this.optionGroupBox.TabIndex = 3;
            this.optionGroupBox.TabStop = false;
            this.optionGroupBox.Text = "选项";
            // 
            // importAttCheckBox
            // 
            this.importAttCheckBox.AutoSize = true;
            this.importAttCheckBox.Checked = true;
            this.importAttCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.importAttCheckBox.Location = new System.Drawing.Point(12, 22);
            this.importAttCheckBox.Name = "importAttCheckBox";
            this.importAttCheckBox.Size = new System.Drawing.Size(72, 16);
            this.importAttCheckBox.TabIndex = 0;
            this.importAttCheckBox.Text = "考勤记录";
            this.importAttCheckBox.UseVisualStyleBackColor = true;
            this.importAttCheckBox.CheckedChanged += new System.EventHandler(this.importAttCheckBox_CheckedChanged);
            // 
            // importLeaveCheckBox
            // 
            this.importLeaveCheckBox.AutoSize = true;
            this.importLeaveCheckBox.Checked = true;
            this.importLeaveCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.importLeaveCheckBox.Location = new System.Drawing.Point(12, 48);
            this.importLeaveCheckBox.Name = "importLeaveCheckBox";
            this.importLeaveCheckBox.Size = new System.Drawing.Size(72, 16);
            this.importLeaveCheckBox.TabIndex = 1;
            this.importLeaveCheckBox.Text = "请假记录";
            this.importLeaveCheckBox.UseVisualStyleBackColor = true;
            this.importLeaveCheckBox.CheckedChanged += new System.EventHandler(this.importAttCheckBox_CheckedChanged);
            // 
            // fromLabel
            // 
            this.fromLabel.AutoSize = true;
            this.fromLabel.Location = new System.Drawing.Point(180, 24);
            this.fromLabel.Name = "fromLabel";
            this.fromLabel.Size = new System.Drawing.Size(53, 12);
            this.fromLabel.TabIndex = 2;
            this.fromLabel.Text = "起始时间";
            // 
            // fromDateTimePicker
            // 
            this.fromDateTimePicker.CustomFormat = "yyyy-MM-dd";
            this.fromDateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.fromDateTimePicker.Location = new System.Drawing.Point(290, 20);
            this.fromDateTimePicker.Name = "fromDateTimePicker";
            this.fromDateTimePicker.Size = new System.Drawing.Size(120, 21);
            this.fromDateTimePicker.TabIndex = 3;
            // 
            // importLeaveOfficeCheckBox
            // 
            this.importLeaveOfficeCheckBox.AutoSize = true;
            this.importLeaveOfficeCheckBox.Location = new System.Drawing.Point(12, 76);
            this.importLeaveOfficeCheckBox.Name = "importLeaveOfficeCheckBox";
            this.importLeaveOfficeCheckBox.Size = new System.Drawing.Size(72, 16);
            this.importLeaveOfficeCheckBox.TabIndex = 4;
            this.importLeaveOfficeCheckBox.Text = "离职人员";
            this.importLeaveOfficeCheckBox.UseVisualStyleBackColor = true;
            // 
            // transitionProgressBar
            // 
            this.transitionProgressBar.Location = new System.Drawing.Point(3, 184);
            this.transitionProgressBar.Name = "transitionProgressBar";
            this.transitionProgressBar.Size = new System.Drawing.Size(441, 15);
            this.transitionProgressBar.TabIndex = 4;
            this.transitionProgressBar.Visible = false;
            // 
            // stateLabel
            // 
            this.stateLabel.AutoSize = true;
            this.stateLabel.ForeColor = System.Drawing.Color.MidnightBlue;
            this.stateLabel.Location = new System.Drawing.Point(3, 164);
            this.stateLabel.Name = "stateLabel";
            this.stateLabel.Size = new System.Drawing.Size(0, 12);
            this.stateLabel.TabIndex = 5;
            // 
            // startButton
            // 
            this.startButton.Location = new System.Drawing.Point(369, 210);
            this.startButton.Name = "startButton";
            this.startButton.Size = new System.Drawing.Size(75, 23);
            this.startButton.TabIndex = 6;
            this.startButton.Text = "导入(&I)";
            this.startButton.UseVisualStyleBackColor = true;
            this.startButton.Click += new System.EventHandler(this.startButton_Click);
            // 
            // returnLinkLabel
            // 
            this.returnLinkLabel.AutoSize = true;
            this.returnLinkLabel.Location = new System.Drawing.Point(400, 265);
            this.returnLinkLabel.Name = "returnLinkLabel";
            this.returnLinkLabel.Size = new System.Drawing.Size(29, 12);
            this.returnLinkLabel.TabIndex = 7;
            this.returnLinkLabel.TabStop = true;
            this.returnLinkLabel.Text = "返回";
            this.returnLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.returnLinkLabel_LinkClicked);
            // 
            // transitionBackgroundWorker
            // 
            this.transitionBackgroundWorker.WorkerReportsProgress = true;
            this.transitionBackgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.transitionBackgroundWorker_DoWork);
            this.transitionBackgroundWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.transitionBackgroundWorker_ProgressChanged);
            this.transitionBackgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.transitionBackgroundWorker_RunWorkerCompleted);
            // 
            // TranslateZKdatabase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.sourceLabel);
            this.Controls.Add(this.sourceTextBox);
            this.Controls.Add(this.browseButton);
            this.Controls.Add(this.optionGroupBox);
            this.Controls.Add(this.stateLabel);
            this.Controls.Add(this.transitionProgressBar);
            this.Controls.Add(this.startButton);
            this.Controls.Add(this.returnLinkLabel);
            this.Name = "TranslateZKdatabase";
            this.Size = new System.Drawing.Size(460, 290);
            this.optionGroupBox.ResumeLayout(false);
            this.optionGroupBox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label sourceLabel;
        private System.Windows.Forms.TextBox sourceTextBox;
        private TidyButton browseButton;
        private System.Windows.Forms.GroupBox optionGroupBox;
        private System.Windows.Forms.CheckBox importAttCheckBox;
        private System.Windows.Forms.CheckBox importLeaveCheckBox;
        private System.Windows.Forms.Label fromLabel;
        private System.Windows.Forms.DateTimePicker fromDateTimePicker;
        private System.Windows.Forms.CheckBox importLeaveOfficeCheckBox;
        private System.Windows.Forms.ProgressBar transitionProgressBar;
        private System.Windows.Forms.Label stateLabel;
        private TidyButton startButton;
        private System.Windows.Forms.LinkLabel returnLinkLabel;
        private System.ComponentModel.BackgroundWorker transitionBackgroundWorker;
    }
}
