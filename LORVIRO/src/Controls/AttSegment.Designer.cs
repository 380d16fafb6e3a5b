namespace LORVIRO.Controls
{
    partial class AttSegment
    {
        private System.Windows.Forms.Panel SegmentPanel;
        private CmdToolStrip cmdToolStrip;
        private System.Windows.Forms.CheckBox toPunchOut;
        private System.Windows.Forms.CheckBox toPunchIn;
        private System.Windows.Forms.Label attTypeLabel;
        private System.Windows.Forms.DateTimePicker startWorkTime;
        private System.Windows.Forms.DateTimePicker offWorkTime;
        private System.Windows.Forms.Label onDutyTimeLabel;
        private System.Windows.Forms.Label offDutyTimeLabel;
        private System.Windows.Forms.ComboBox attTypeComboBox;
        private System.Windows.Forms.ComboBox segmentsComboBox;
        private System.Windows.Forms.Label dutyTimeLabel;
        private System.Windows.Forms.Label deductLabel;
        private System.Windows.Forms.Label minuteLabel;
        private System.Windows.Forms.NumericUpDown deductUpDown;
        private System.Windows.Forms.GroupBox resultTimeGroupBox;
        private System.Windows.Forms.RadioButton autoResultRadioButton;
        private System.Windows.Forms.Label calcLabel;
        private System.Windows.Forms.RadioButton manualResultRadioButton;
        private System.Windows.Forms.NumericUpDown resultUpDown;
        private System.Windows.Forms.Label hourLabel;
        private System.Windows.Forms.CheckBox crossDaysCheckBox;
        private System.Windows.Forms.DateTimePicker endAttTime;
        private System.Windows.Forms.Label endAttTimeLabel;
        private System.Windows.Forms.CheckBox calcBeLate;
        private System.Windows.Forms.CheckBox calcLeaveEarly;
        private System.Windows.Forms.CheckBox calcAbsence;
        private System.Windows.Forms.DateTimePicker beginAttTime;
        private System.Windows.Forms.Label beginAttTimeLabel;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AttSegment));
            this.SegmentPanel = new System.Windows.Forms.Panel();
            this.resultTimeGroupBox = new System.Windows.Forms.GroupBox();
            this.deductUpDown = new System.Windows.Forms.NumericUpDown();
            this.resultUpDown = new System.Windows.Forms.NumericUpDown();
            this.hourLabel = new System.Windows.Forms.Label();
            this.calcLabel = new System.Windows.Forms.Label();
            this.manualResultRadioButton = new System.Windows.Forms.RadioButton();
            this.autoResultRadioButton = new System.Windows.Forms.RadioButton();
            this.deductLabel = new System.Windows.Forms.Label();
            this.minuteLabel = new System.Windows.Forms.Label();
            this.calcLeaveEarly = new System.Windows.Forms.CheckBox();
            this.calcAbsence = new System.Windows.Forms.CheckBox();
            this.calcBeLate = new System.Windows.Forms.CheckBox();
            this.crossDaysCheckBox = new System.Windows.Forms.CheckBox();
            this.toPunchOut = new System.Windows.Forms.CheckBox();
            this.toPunchIn = new System.Windows.Forms.CheckBox();
            this.attTypeLabel = new System.Windows.Forms.Label();
            this.startWorkTime = new System.Windows.Forms.DateTimePicker();
            this.beginAttTime = new System.Windows.Forms.DateTimePicker();
            this.endAttTime = new System.Windows.Forms.DateTimePicker();
            this.offWorkTime = new System.Windows.Forms.DateTimePicker();
            this.beginAttTimeLabel = new System.Windows.Forms.Label();
            this.endAttTimeLabel = new System.Windows.Forms.Label();
            this.onDutyTimeLabel = new System.Windows.Forms.Label();
            this.offDutyTimeLabel = new System.Windows.Forms.Label();
            this.attTypeComboBox = new System.Windows.Forms.ComboBox();
            this.segmentsComboBox = new System.Windows.Forms.ComboBox();
            this.dutyTimeLabel = new System.Windows.Forms.Label();
            this.cmdToolStrip = new CmdToolStrip();
            this.SegmentPanel.SuspendLayout();
            this.resultTimeGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.deductUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.resultUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // SegmentPanel
            // 
            this.SegmentPanel.BackColor = System.Drawing.Color.Transparent;
            this.SegmentPanel.Controls.Add(this.resultTimeGroupBox);
            this.SegmentPanel.Controls.Add(this.calcLeaveEarly);
            this.SegmentPanel.Controls.Add(this.calcAbsence);
            this.SegmentPanel.Controls.Add(this.calcBeLate);
            this.SegmentPanel.Controls.Add(this.crossDaysCheckBox);
            this.SegmentPanel.Controls.Add(this.toPunchOut);
            this.SegmentPanel.Controls.Add(this.toPunchIn);
            this.SegmentPanel.Controls.Add(this.attTypeLabel);
            this.SegmentPanel.Controls.Add(this.startWorkTime);
            this.SegmentPanel.Controls.Add(this.beginAttTime);
            this.SegmentPanel.Controls.Add(this.endAttTime);
            this.SegmentPanel.Controls.Add(this.offWorkTime);
            this.SegmentPanel.Controls.Add(this.beginAttTimeLabel);
            this.SegmentPanel.Controls.Add(this.endAttTimeLabel);
            this.SegmentPanel.Controls.Add(this.onDutyTimeLabel);
            this.SegmentPanel.Controls.Add(this.offDutyTimeLabel);
            this.SegmentPanel.Controls.Add(this.attTypeComboBox);
            this.SegmentPanel.Controls.Add(this.segmentsComboBox);
            this.SegmentPanel.Controls.Add(this.dutyTimeLabel);
            resources.ApplyResources(this.SegmentPanel, "SegmentPanel");
            this.SegmentPanel.Name = "SegmentPanel";
            // 
            // resultTimeGroupBox
            // 
            this.resultTimeGroupBox.Controls.Add(this.deductUpDown);
            this.resultTimeGroupBox.Controls.Add(this.resultUpDown);
            this.resultTimeGroupBox.Controls.Add(this.hourLabel);
            this.resultTimeGroupBox.Controls.Add(this.calcLabel);
            this.resultTimeGroupBox.Controls.Add(this.manualResultRadioButton);
            this.resultTimeGroupBox.Controls.Add(this.autoResultRadioButton);
            this.resultTimeGroupBox.Controls.Add(this.deductLabel);
            this.resultTimeGroupBox.Controls.Add(this.minuteLabel);
            resources.ApplyResources(this.resultTimeGroupBox, "resultTimeGroupBox");
            this.resultTimeGroupBox.Name = "resultTimeGroupBox";
            this.resultTimeGroupBox.TabStop = false;
            // 
            // deductUpDown
            // 
            this.deductUpDown.Increment = new decimal(new int[] { 5, 0, 0, 0 });
            resources.ApplyResources(this.deductUpDown, "deductUpDown");
            this.deductUpDown.Maximum = new decimal(new int[] { 1440, 0, 0, 0 });
            this.deductUpDown.Name = "deductUpDown";
            this.deductUpDown.ValueChanged += new System.EventHandler(this.WorkTime_ValueChanged);
            // 
            // resultUpDown
            // 
            this.resultUpDown.DecimalPlaces = 2;
            this.resultUpDown.Increment = new decimal(new int[] { 5, 0, 0, 65536 });
            resources.ApplyResources(this.resultUpDown, "resultUpDown");
            this.resultUpDown.Maximum = new decimal(new int[] { 168, 0, 0, 0 });
            this.resultUpDown.Minimum = new decimal(new int[] { 168, 0, 0, -2147483648 });
            this.resultUpDown.Name = "resultUpDown";
            // 
            // hourLabel
            // 
            resources.ApplyResources(this.hourLabel, "hourLabel");
            this.hourLabel.Name = "hourLabel";
            // 
            // calcLabel
            // 
            resources.ApplyResources(this.calcLabel, "calcLabel");
            this.calcLabel.Name = "calcLabel";
            // 
            // manualResultRadioButton
            // 
            resources.ApplyResources(this.manualResultRadioButton, "manualResultRadioButton");
            this.manualResultRadioButton.Name = "manualResultRadioButton";
            this.manualResultRadioButton.UseVisualStyleBackColor = true;
            this.manualResultRadioButton.CheckedChanged += new System.EventHandler(this.autoResultRadioButton_CheckedChanged);
            // 
            // autoResultRadioButton
            // 
            resources.ApplyResources(this.autoResultRadioButton, "autoResultRadioButton");
            this.autoResultRadioButton.Checked = true;
            this.autoResultRadioButton.Name = "autoResultRadioButton";
            this.autoResultRadioButton.TabStop = true;
            this.autoResultRadioButton.UseVisualStyleBackColor = true;
            this.autoResultRadioButton.CheckedChanged += new System.EventHandler(this.autoResultRadioButton_CheckedChanged);
            // 
            // deductLabel
            // 
            resources.ApplyResources(this.deductLabel, "deductLabel");
            this.deductLabel.Name = "deductLabel";
            // 
            // minuteLabel
            // 
            resources.ApplyResources(this.minuteLabel, "minuteLabel");
            this.minuteLabel.Name = "minuteLabel";
            // 
            // calcLeaveEarly
            // 
            resources.ApplyResources(this.calcLeaveEarly, "calcLeaveEarly");
            this.calcLeaveEarly.Name = "calcLeaveEarly";
            this.calcLeaveEarly.UseVisualStyleBackColor = true;
            // 
            // calcAbsence
            // 
            resources.ApplyResources(this.calcAbsence, "calcAbsence");
            this.calcAbsence.Name = "calcAbsence";
            this.calcAbsence.UseVisualStyleBackColor = true;
            // 
            // calcBeLate
            // 
            resources.ApplyResources(this.calcBeLate, "calcBeLate");
            this.calcBeLate.Name = "calcBeLate";
            this.calcBeLate.UseVisualStyleBackColor = true;
            // 
            // crossDaysCheckBox
            // 
            resources.ApplyResources(this.crossDaysCheckBox, "crossDaysCheckBox");
            this.crossDaysCheckBox.Name = "crossDaysCheckBox";
            this.crossDaysCheckBox.UseVisualStyleBackColor = true;
            this.crossDaysCheckBox.CheckedChanged += new System.EventHandler(this.crossDaysCheckBox_CheckedChanged);
            // 
            // toPunchOut
            // 
            resources.ApplyResources(this.toPunchOut, "toPunchOut");
            this.toPunchOut.Name = "toPunchOut";
            this.toPunchOut.UseVisualStyleBackColor = true;
            // 
            // toPunchIn
            // 
            resources.ApplyResources(this.toPunchIn, "toPunchIn");
            this.toPunchIn.Name = "toPunchIn";
            this.toPunchIn.UseVisualStyleBackColor = true;
            // 
            // attTypeLabel
            // 
            resources.ApplyResources(this.attTypeLabel, "attTypeLabel");
            this.attTypeLabel.Name = "attTypeLabel";
            // 
            // startWorkTime
            // 
            resources.ApplyResources(this.startWorkTime, "startWorkTime");
            this.startWorkTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.startWorkTime.Name = "startWorkTime";
            this.startWorkTime.ShowUpDown = true;
            this.startWorkTime.ValueChanged += new System.EventHandler(this.WorkTime_ValueChanged);
            // 
            // beginAttTime
            // 
            resources.ApplyResources(this.beginAttTime, "beginAttTime");
            this.beginAttTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.beginAttTime.Name = "beginAttTime";
            this.beginAttTime.ShowUpDown = true;
            // 
            // endAttTime
            // 
            resources.ApplyResources(this.endAttTime, "endAttTime");
            this.endAttTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.endAttTime.Name = "endAttTime";
            this.endAttTime.ShowUpDown = true;
            // 
            // offWorkTime
            // 
            resources.ApplyResources(this.offWorkTime, "offWorkTime");
            this.offWorkTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.offWorkTime.Name = "offWorkTime";
            this.offWorkTime.ShowUpDown = true;
            this.offWorkTime.ValueChanged += new System.EventHandler(this.WorkTime_ValueChanged);
            // 
            // beginAttTimeLabel
            // 
            resources.ApplyResources(this.beginAttTimeLabel, "beginAttTimeLabel");
            this.beginAttTimeLabel.Name = "beginAttTimeLabel";
            // 
            // endAttTimeLabel
            // 
            resources.ApplyResources(this.endAttTimeLabel, "endAttTimeLabel");
            this.endAttTimeLabel.Name = "endAttTimeLabel";
            // 
            // onDutyTimeLabel
            // 
            resources.ApplyResources(this.onDutyTimeLabel, "onDutyTimeLabel");
            this.onDutyTimeLabel.Name = "onDutyTimeLabel";
            // 
            // offDutyTimeLabel
            // 
            resources.ApplyResources(this.offDutyTimeLabel, "offDutyTimeLabel");
            this.offDutyTimeLabel.Name = "offDutyTimeLabel";
            // 
            // attTypeComboBox
            // 
            this.attTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.attTypeComboBox.FormattingEnabled = true;
            resources.ApplyResources(this.attTypeComboBox, "attTypeComboBox");
            this.attTypeComboBox.Name = "attTypeComboBox";
            this.attTypeComboBox.SelectedIndexChanged += new System.EventHandler(this.attTypeComboBox_SelectedIndexChanged);
            // 
            // segmentsComboBox
            // 
            this.segmentsComboBox.FormattingEnabled = true;
            resources.ApplyResources(this.segmentsComboBox, "segmentsComboBox");
            this.segmentsComboBox.Name = "segmentsComboBox";
            this.segmentsComboBox.SelectedIndexChanged += new System.EventHandler(this.segmentsComboBox_SelectedIndexChanged);
            // 
            // dutyTimeLabel
            // 
            resources.ApplyResources(this.dutyTimeLabel, "dutyTimeLabel");
            this.dutyTimeLabel.Name = "dutyTimeLabel";
            // 
            // cmdToolStrip
            // 
            resources.ApplyResources(this.cmdToolStrip, "cmdToolStrip");
            this.cmdToolStrip.BackColor = System.Drawing.Color.Transparent;
            this.cmdToolStrip.Name = "cmdToolStrip";
            // 
            // AttSegment
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.SegmentPanel);
            this.Controls.Add(this.cmdToolStrip);
            this.Name = "AttSegment";
            this.Load += new System.EventHandler(this.AttSegment_Load);
            this.SegmentPanel.ResumeLayout(false);
            this.SegmentPanel.PerformLayout();
            this.resultTimeGroupBox.ResumeLayout(false);
            this.resultTimeGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.deductUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.resultUpDown)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
