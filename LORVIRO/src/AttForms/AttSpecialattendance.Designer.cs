namespace LORVIRO.AttForms
{
    partial class AttSpecialattendance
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
            this.components = new System.ComponentModel.Container();
            this.remarkLabel = new System.Windows.Forms.Label();
            this.AttRemarktextBox = new System.Windows.Forms.TextBox();
            this.deptContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.listViewContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.listToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.detailToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cmdToolStrip = new LORVIRO.Controls.CmdToolStrip();
            this.dateGroupBox = new System.Windows.Forms.GroupBox();
            this.uninterruptedCheckBox = new System.Windows.Forms.CheckBox();
            this.attEnddateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.attBegindateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.toDateLabel = new System.Windows.Forms.Label();
            this.fromDateLabel = new System.Windows.Forms.Label();
            this.attEndTimePicker = new System.Windows.Forms.DateTimePicker();
            this.attBeginTimePicker = new System.Windows.Forms.DateTimePicker();
            this.attTypeComboBox = new System.Windows.Forms.ComboBox();
            this.typeLabel = new System.Windows.Forms.Label();
            this.attLeaveStatusStrip = new System.Windows.Forms.StatusStrip();
            this.leaveSaveToolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.leaveToolStripProgressBar = new System.Windows.Forms.ToolStripProgressBar();
            this.returnButton = new LORVIRO.Controls.TidyButton();
            this.userSelector = new LORVIRO.Controls.UserSelector();
            this.leaveBackgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.leaveShift = new LORVIRO.Controls.LeaveShift();
            this.fromLabel = new System.Windows.Forms.Label();
            this.toLabel = new System.Windows.Forms.Label();
            this.timeGroupBox = new System.Windows.Forms.GroupBox();
            this.timePanel = new System.Windows.Forms.Panel();
            this.shiftPanel = new System.Windows.Forms.Panel();
            this.byShiftRadioButton = new System.Windows.Forms.RadioButton();
            this.byGroupRadioButton = new System.Windows.Forms.RadioButton();
            this.bySegmentRadioButton = new System.Windows.Forms.RadioButton();
            this.timeRadioButton = new System.Windows.Forms.RadioButton();
            this.listViewContextMenuStrip.SuspendLayout();
            this.dateGroupBox.SuspendLayout();
            this.attLeaveStatusStrip.SuspendLayout();
            this.timeGroupBox.SuspendLayout();
            this.timePanel.SuspendLayout();
            this.shiftPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // remarkLabel
            // 
            this.remarkLabel.AutoSize = true;
            this.remarkLabel.BackColor = System.Drawing.Color.Transparent;
            this.remarkLabel.Location = new System.Drawing.Point(230, 251);
            this.remarkLabel.Name = "remarkLabel";
            this.remarkLabel.Size = new System.Drawing.Size(31, 13);
            this.remarkLabel.TabIndex = 11;
            this.remarkLabel.Text = "备注";
            // 
            // AttRemarktextBox
            // 
            this.AttRemarktextBox.Location = new System.Drawing.Point(299, 248);
            this.AttRemarktextBox.Name = "AttRemarktextBox";
            this.AttRemarktextBox.Size = new System.Drawing.Size(207, 20);
            this.AttRemarktextBox.TabIndex = 21;
            // 
            // deptContextMenuStrip
            // 
            this.deptContextMenuStrip.Name = "subMenu";
            this.deptContextMenuStrip.Size = new System.Drawing.Size(61, 4);
            // 
            // listViewContextMenuStrip
            // 
            this.listViewContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.listToolStripMenuItem,
            this.detailToolStripMenuItem,
            this.deleteToolStripMenuItem});
            this.listViewContextMenuStrip.Name = "subMenu";
            this.listViewContextMenuStrip.ShowImageMargin = false;
            this.listViewContextMenuStrip.Size = new System.Drawing.Size(98, 70);
            // 
            // listToolStripMenuItem
            // 
            this.listToolStripMenuItem.Name = "listToolStripMenuItem";
            this.listToolStripMenuItem.Size = new System.Drawing.Size(97, 22);
            this.listToolStripMenuItem.Text = "列表";
            // 
            // detailToolStripMenuItem
            // 
            this.detailToolStripMenuItem.Name = "detailToolStripMenuItem";
            this.detailToolStripMenuItem.Size = new System.Drawing.Size(97, 22);
            this.detailToolStripMenuItem.Text = "详细信息";
            // 
            // deleteToolStripMenuItem
            // 
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            this.deleteToolStripMenuItem.Size = new System.Drawing.Size(97, 22);
            this.deleteToolStripMenuItem.Text = "删除";
            // 
            // cmdToolStrip
            // 
            this.cmdToolStrip.AutoSize = true;
            this.cmdToolStrip.BackColor = System.Drawing.Color.Transparent;
            this.cmdToolStrip.Location = new System.Drawing.Point(212, 10);
            this.cmdToolStrip.Name = "cmdToolStrip";
            this.cmdToolStrip.Size = new System.Drawing.Size(127, 27);
            this.cmdToolStrip.TabIndex = 26;
            // 
            // dateGroupBox
            // 
            this.dateGroupBox.BackColor = System.Drawing.Color.Transparent;
            this.dateGroupBox.Controls.Add(this.uninterruptedCheckBox);
            this.dateGroupBox.Controls.Add(this.attEnddateTimePicker);
            this.dateGroupBox.Controls.Add(this.attBegindateTimePicker);
            this.dateGroupBox.Controls.Add(this.toDateLabel);
            this.dateGroupBox.Controls.Add(this.fromDateLabel);
            this.dateGroupBox.Location = new System.Drawing.Point(220, 70);
            this.dateGroupBox.Name = "dateGroupBox";
            this.dateGroupBox.Size = new System.Drawing.Size(305, 77);
            this.dateGroupBox.TabIndex = 28;
            this.dateGroupBox.TabStop = false;
            this.dateGroupBox.Text = "起止日期";
            // 
            // uninterruptedCheckBox
            // 
            this.uninterruptedCheckBox.AutoSize = true;
            this.uninterruptedCheckBox.Checked = true;
            this.uninterruptedCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.uninterruptedCheckBox.Location = new System.Drawing.Point(12, 22);
            this.uninterruptedCheckBox.Name = "uninterruptedCheckBox";
            this.uninterruptedCheckBox.Size = new System.Drawing.Size(74, 17);
            this.uninterruptedCheckBox.TabIndex = 20;
            this.uninterruptedCheckBox.Text = "日期持续";
            this.uninterruptedCheckBox.UseVisualStyleBackColor = true;
            this.uninterruptedCheckBox.CheckedChanged += new System.EventHandler(this.attCheckBox_CheckedChanged);
            // 
            // attEnddateTimePicker
            // 
            this.attEnddateTimePicker.CustomFormat = "yyyy年MM月dd日";
            this.attEnddateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.attEnddateTimePicker.Location = new System.Drawing.Point(188, 47);
            this.attEnddateTimePicker.Name = "attEnddateTimePicker";
            this.attEnddateTimePicker.Size = new System.Drawing.Size(110, 20);
            this.attEnddateTimePicker.TabIndex = 17;
            // 
            // attBegindateTimePicker
            // 
            this.attBegindateTimePicker.CustomFormat = "yyyy年MM月dd日";
            this.attBegindateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.attBegindateTimePicker.Location = new System.Drawing.Point(47, 46);
            this.attBegindateTimePicker.Name = "attBegindateTimePicker";
            this.attBegindateTimePicker.Size = new System.Drawing.Size(110, 20);
            this.attBegindateTimePicker.TabIndex = 16;
            // 
            // toDateLabel
            // 
            this.toDateLabel.AutoSize = true;
            this.toDateLabel.Location = new System.Drawing.Point(164, 51);
            this.toDateLabel.Name = "toDateLabel";
            this.toDateLabel.Size = new System.Drawing.Size(19, 13);
            this.toDateLabel.TabIndex = 14;
            this.toDateLabel.Text = "到";
            // 
            // fromDateLabel
            // 
            this.fromDateLabel.AutoSize = true;
            this.fromDateLabel.Location = new System.Drawing.Point(10, 51);
            this.fromDateLabel.Name = "fromDateLabel";
            this.fromDateLabel.Size = new System.Drawing.Size(19, 13);
            this.fromDateLabel.TabIndex = 12;
            this.fromDateLabel.Text = "从";
            // 
            // attEndTimePicker
            // 
            this.attEndTimePicker.CustomFormat = "HH:mm";
            this.attEndTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.attEndTimePicker.Location = new System.Drawing.Point(159, 22);
            this.attEndTimePicker.Name = "attEndTimePicker";
            this.attEndTimePicker.ShowUpDown = true;
            this.attEndTimePicker.Size = new System.Drawing.Size(75, 20);
            this.attEndTimePicker.TabIndex = 19;
            this.attEndTimePicker.Value = new System.DateTime(2008, 8, 20, 17, 32, 0, 0);
            // 
            // attBeginTimePicker
            // 
            this.attBeginTimePicker.CustomFormat = "HH:mm";
            this.attBeginTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.attBeginTimePicker.Location = new System.Drawing.Point(46, 22);
            this.attBeginTimePicker.Name = "attBeginTimePicker";
            this.attBeginTimePicker.ShowUpDown = true;
            this.attBeginTimePicker.Size = new System.Drawing.Size(75, 20);
            this.attBeginTimePicker.TabIndex = 18;
            this.attBeginTimePicker.Value = new System.DateTime(2008, 8, 20, 17, 32, 0, 0);
            // 
            // attTypeComboBox
            // 
            this.attTypeComboBox.FormattingEnabled = true;
            this.attTypeComboBox.Location = new System.Drawing.Point(300, 42);
            this.attTypeComboBox.Name = "attTypeComboBox";
            this.attTypeComboBox.Size = new System.Drawing.Size(126, 21);
            this.attTypeComboBox.TabIndex = 11;
            // 
            // typeLabel
            // 
            this.typeLabel.AutoSize = true;
            this.typeLabel.BackColor = System.Drawing.Color.Transparent;
            this.typeLabel.Location = new System.Drawing.Point(230, 46);
            this.typeLabel.Name = "typeLabel";
            this.typeLabel.Size = new System.Drawing.Size(31, 13);
            this.typeLabel.TabIndex = 10;
            this.typeLabel.Text = "类型";
            // 
            // attLeaveStatusStrip
            // 
            this.attLeaveStatusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.leaveSaveToolStripStatusLabel,
            this.leaveToolStripProgressBar});
            this.attLeaveStatusStrip.Location = new System.Drawing.Point(0, 338);
            this.attLeaveStatusStrip.Name = "attLeaveStatusStrip";
            this.attLeaveStatusStrip.Size = new System.Drawing.Size(539, 23);
            this.attLeaveStatusStrip.TabIndex = 37;
            this.attLeaveStatusStrip.Text = "statusStrip1";
            // 
            // leaveSaveToolStripStatusLabel
            // 
            this.leaveSaveToolStripStatusLabel.AutoSize = false;
            this.leaveSaveToolStripStatusLabel.Name = "leaveSaveToolStripStatusLabel";
            this.leaveSaveToolStripStatusLabel.Size = new System.Drawing.Size(370, 18);
            this.leaveSaveToolStripStatusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // leaveToolStripProgressBar
            // 
            this.leaveToolStripProgressBar.Name = "leaveToolStripProgressBar";
            this.leaveToolStripProgressBar.Size = new System.Drawing.Size(100, 17);
            this.leaveToolStripProgressBar.Visible = false;
            // 
            // returnButton
            // 
            this.returnButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.returnButton.BackColor = System.Drawing.Color.Transparent;
            this.returnButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.returnButton.FlatAppearance.BorderSize = 0;
            this.returnButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.returnButton.Image = global::LORVIRO.Res.Images.Return_48;
            this.returnButton.Location = new System.Drawing.Point(464, 277);
            this.returnButton.Name = "returnButton";
            this.returnButton.Size = new System.Drawing.Size(52, 56);
            this.returnButton.TabIndex = 35;
            this.returnButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.returnButton.UseVisualStyleBackColor = false;
            this.returnButton.Click += new System.EventHandler(this.returnButton_Click);
            // 
            // userSelector
            // 
            this.userSelector.BackColor = System.Drawing.Color.Transparent;
            this.userSelector.Location = new System.Drawing.Point(10, 8);
            this.userSelector.Name = "userSelector";
            this.userSelector.Size = new System.Drawing.Size(198, 326);
            this.userSelector.TabIndex = 38;
            // 
            // leaveBackgroundWorker
            // 
            this.leaveBackgroundWorker.WorkerReportsProgress = true;
            this.leaveBackgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.leaveBackgroundWorker_DoWork);
            this.leaveBackgroundWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.leaveBackgroundWorker_ProgressChanged);
            this.leaveBackgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.leaveBackgroundWorker_RunWorkerCompleted);
            // 
            // leaveShift
            // 
            this.leaveShift.BackColor = System.Drawing.Color.Transparent;
            this.leaveShift.Location = new System.Drawing.Point(2, 1);
            this.leaveShift.Name = "leaveShift";
            this.leaveShift.Size = new System.Drawing.Size(262, 78);
            this.leaveShift.TabIndex = 39;
            // 
            // fromLabel
            // 
            this.fromLabel.AutoSize = true;
            this.fromLabel.Location = new System.Drawing.Point(8, 26);
            this.fromLabel.Name = "fromLabel";
            this.fromLabel.Size = new System.Drawing.Size(19, 13);
            this.fromLabel.TabIndex = 22;
            this.fromLabel.Text = "从";
            // 
            // toLabel
            // 
            this.toLabel.AutoSize = true;
            this.toLabel.Location = new System.Drawing.Point(133, 26);
            this.toLabel.Name = "toLabel";
            this.toLabel.Size = new System.Drawing.Size(19, 13);
            this.toLabel.TabIndex = 22;
            this.toLabel.Text = "到";
            // 
            // timeGroupBox
            // 
            this.timeGroupBox.BackColor = System.Drawing.Color.Transparent;
            this.timeGroupBox.Controls.Add(this.attBeginTimePicker);
            this.timeGroupBox.Controls.Add(this.toLabel);
            this.timeGroupBox.Controls.Add(this.fromLabel);
            this.timeGroupBox.Controls.Add(this.attEndTimePicker);
            this.timeGroupBox.Location = new System.Drawing.Point(3, 3);
            this.timeGroupBox.Name = "timeGroupBox";
            this.timeGroupBox.Size = new System.Drawing.Size(302, 52);
            this.timeGroupBox.TabIndex = 29;
            this.timeGroupBox.TabStop = false;
            this.timeGroupBox.Text = "起止时间";
            // 
            // timePanel
            // 
            this.timePanel.BackColor = System.Drawing.Color.Transparent;
            this.timePanel.Controls.Add(this.timeGroupBox);
            this.timePanel.Location = new System.Drawing.Point(219, 172);
            this.timePanel.Name = "timePanel";
            this.timePanel.Size = new System.Drawing.Size(308, 60);
            this.timePanel.TabIndex = 40;
            // 
            // shiftPanel
            // 
            this.shiftPanel.BackColor = System.Drawing.Color.Transparent;
            this.shiftPanel.Controls.Add(this.leaveShift);
            this.shiftPanel.Location = new System.Drawing.Point(222, 165);
            this.shiftPanel.Name = "shiftPanel";
            this.shiftPanel.Size = new System.Drawing.Size(255, 80);
            this.shiftPanel.TabIndex = 41;
            this.shiftPanel.Visible = false;
            // 
            // byShiftRadioButton
            // 
            this.byShiftRadioButton.AutoSize = true;
            this.byShiftRadioButton.Location = new System.Drawing.Point(404, 148);
            this.byShiftRadioButton.Name = "byShiftRadioButton";
            this.byShiftRadioButton.Size = new System.Drawing.Size(61, 17);
            this.byShiftRadioButton.TabIndex = 51;
            this.byShiftRadioButton.TabStop = true;
            this.byShiftRadioButton.Text = "按班次";
            this.byShiftRadioButton.UseVisualStyleBackColor = true;
            this.byShiftRadioButton.CheckedChanged += new System.EventHandler(this.byShiftRadioButton_CheckedChanged);
            // 
            // byGroupRadioButton
            // 
            this.byGroupRadioButton.AutoSize = true;
            this.byGroupRadioButton.Location = new System.Drawing.Point(478, 148);
            this.byGroupRadioButton.Name = "byGroupRadioButton";
            this.byGroupRadioButton.Size = new System.Drawing.Size(61, 17);
            this.byGroupRadioButton.TabIndex = 50;
            this.byGroupRadioButton.TabStop = true;
            this.byGroupRadioButton.Text = "按班组";
            this.byGroupRadioButton.UseVisualStyleBackColor = true;
            this.byGroupRadioButton.CheckedChanged += new System.EventHandler(this.byGroupRadioButton_CheckedChanged);
            // 
            // bySegmentRadioButton
            // 
            this.bySegmentRadioButton.AutoSize = true;
            this.bySegmentRadioButton.Location = new System.Drawing.Point(318, 148);
            this.bySegmentRadioButton.Name = "bySegmentRadioButton";
            this.bySegmentRadioButton.Size = new System.Drawing.Size(73, 17);
            this.bySegmentRadioButton.TabIndex = 49;
            this.bySegmentRadioButton.TabStop = true;
            this.bySegmentRadioButton.Text = "按时间段";
            this.bySegmentRadioButton.UseVisualStyleBackColor = true;
            this.bySegmentRadioButton.CheckedChanged += new System.EventHandler(this.bySegmentRadioButton_CheckedChanged);
            // 
            // timeRadioButton
            // 
            this.timeRadioButton.AutoSize = true;
            this.timeRadioButton.Checked = true;
            this.timeRadioButton.Location = new System.Drawing.Point(232, 148);
            this.timeRadioButton.Name = "timeRadioButton";
            this.timeRadioButton.Size = new System.Drawing.Size(49, 17);
            this.timeRadioButton.TabIndex = 52;
            this.timeRadioButton.TabStop = true;
            this.timeRadioButton.Text = "时间";
            this.timeRadioButton.UseVisualStyleBackColor = true;
            this.timeRadioButton.CheckedChanged += new System.EventHandler(this.timeRadioButton_CheckedChanged);
            // 
            // AttSpecialattendance
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.returnButton;
            this.ClientSize = new System.Drawing.Size(539, 361);
            this.Controls.Add(this.timeRadioButton);
            this.Controls.Add(this.timePanel);
            this.Controls.Add(this.byGroupRadioButton);
            this.Controls.Add(this.byShiftRadioButton);
            this.Controls.Add(this.userSelector);
            this.Controls.Add(this.bySegmentRadioButton);
            this.Controls.Add(this.attLeaveStatusStrip);
            this.Controls.Add(this.attTypeComboBox);
            this.Controls.Add(this.typeLabel);
            this.Controls.Add(this.cmdToolStrip);
            this.Controls.Add(this.dateGroupBox);
            this.Controls.Add(this.returnButton);
            this.Controls.Add(this.shiftPanel);
            this.Controls.Add(this.remarkLabel);
            this.Controls.Add(this.AttRemarktextBox);
            this.KeyPreview = true;
            this.Name = "AttSpecialattendance";
            this.Text = "请假登记";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.AttSpecialattendance_FormClosing);
            this.Load += new System.EventHandler(this.Specialattendance_Load);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.AttSpecialattendance_KeyUp);
            this.listViewContextMenuStrip.ResumeLayout(false);
            this.dateGroupBox.ResumeLayout(false);
            this.dateGroupBox.PerformLayout();
            this.attLeaveStatusStrip.ResumeLayout(false);
            this.attLeaveStatusStrip.PerformLayout();
            this.timeGroupBox.ResumeLayout(false);
            this.timeGroupBox.PerformLayout();
            this.timePanel.ResumeLayout(false);
            this.shiftPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label remarkLabel;
        private System.Windows.Forms.TextBox AttRemarktextBox;
        private System.Windows.Forms.ContextMenuStrip deptContextMenuStrip;
        private System.Windows.Forms.GroupBox dateGroupBox;
        private System.Windows.Forms.DateTimePicker attEndTimePicker;
        private System.Windows.Forms.DateTimePicker attBeginTimePicker;
        private System.Windows.Forms.DateTimePicker attEnddateTimePicker;
        private System.Windows.Forms.DateTimePicker attBegindateTimePicker;
        private System.Windows.Forms.Label toDateLabel;
        private System.Windows.Forms.Label fromDateLabel;
        private System.Windows.Forms.ComboBox attTypeComboBox;
        private System.Windows.Forms.Label typeLabel;
        private System.Windows.Forms.CheckBox uninterruptedCheckBox;
        private System.Windows.Forms.StatusStrip attLeaveStatusStrip;
        private Controls.TidyButton returnButton;
        private System.Windows.Forms.ToolStripStatusLabel leaveSaveToolStripStatusLabel;
        private System.Windows.Forms.ContextMenuStrip listViewContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem listToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem detailToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem;
        private LORVIRO.Controls.UserSelector userSelector;
        private System.Windows.Forms.ToolStripProgressBar leaveToolStripProgressBar;
        private System.ComponentModel.BackgroundWorker leaveBackgroundWorker;
        public Controls.CmdToolStrip cmdToolStrip;
        private LORVIRO.Controls.LeaveShift leaveShift;
        private System.Windows.Forms.Label fromLabel;
        private System.Windows.Forms.Label toLabel;
        private System.Windows.Forms.GroupBox timeGroupBox;
        private System.Windows.Forms.Panel timePanel;
        private System.Windows.Forms.Panel shiftPanel;
        private System.Windows.Forms.RadioButton byShiftRadioButton;
        private System.Windows.Forms.RadioButton byGroupRadioButton;
        private System.Windows.Forms.RadioButton bySegmentRadioButton;
        private System.Windows.Forms.RadioButton timeRadioButton;
    }
}
