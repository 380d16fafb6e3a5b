/*
 * Lays out the rule editor: a tab control with three pages of check boxes, each paired with a
 * numeric up-down or combo box. Text, position and size come from the resource file under each
 * control's name. Ranges and starting values are set here, and BindRules later overwrites them.
 * Each check box's CheckedChanged and each combo box's SelectedIndexChanged is wired to a handler
 * in the other half of this partial class, and those handlers enable or show the paired value
 * control.
 */
namespace LORVIRO.Controls
{
    partial class AttRuleSettings
    {
        /// <summary>
        /// InitializeComponent never assigns this container, so Dispose only releases it if other
        /// code fills it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Releases the container only on explicit disposal (disposing true), not from a finalizer;
        /// the base call then disposes the child controls added in InitializeComponent.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AttRuleSettings));
            this.RuleTabControl = new System.Windows.Forms.TabControl();
            this.normalTabPage = new System.Windows.Forms.TabPage();
            this.FirstDayOfWeekValue = new System.Windows.Forms.ComboBox();
            this.FirstDayOfWeekCheckBox = new System.Windows.Forms.CheckBox();
            this.InOutRecordsCalcAttendanceCheckBox = new System.Windows.Forms.CheckBox();
            this.strictAttendanceCheckBox = new System.Windows.Forms.CheckBox();
            this.AccessControlRecordsCalcAttendanceCheckBox = new System.Windows.Forms.CheckBox();
            this.ValidAttRecordSpanTimeCheckBox = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.WorkTimePerDayCheckBox = new System.Windows.Forms.CheckBox();
            this.ValidAttRecordSpanTimeValue = new System.Windows.Forms.NumericUpDown();
            this.hourLabel1 = new System.Windows.Forms.Label();
            this.WorkTimePerDayValue = new System.Windows.Forms.NumericUpDown();
            this.generalTabPage = new System.Windows.Forms.TabPage();
            this.OvertimeBeLateValue = new System.Windows.Forms.NumericUpDown();
            this.AdvanceAbsenceValue = new System.Windows.Forms.NumericUpDown();
            this.AdvanceLeaveEarlyValue = new System.Windows.Forms.NumericUpDown();
            this.ForgetPunchOutLeaveEarlyCheckBox = new System.Windows.Forms.CheckBox();
            this.ForgetPunchInBeLateCheckBox = new System.Windows.Forms.CheckBox();
            this.AdvanceAbsenceCheckBox = new System.Windows.Forms.CheckBox();
            this.AdvanceLeaveEarlyCheckBox = new System.Windows.Forms.CheckBox();
            this.AbsenceStillCalcLECheckBox = new System.Windows.Forms.CheckBox();
            this.AbsenceStillCalcLateCheckBox = new System.Windows.Forms.CheckBox();
            this.OvertimeBeLateCheckBox = new System.Windows.Forms.CheckBox();
            this.ForgetPunchOutComboBox = new System.Windows.Forms.ComboBox();
            this.ForgetPunchInComboBox = new System.Windows.Forms.ComboBox();
            this.ForgetPunchOutLeaveEarlyValue = new System.Windows.Forms.NumericUpDown();
            this.ForgetPunchInBeLateValue = new System.Windows.Forms.NumericUpDown();
            this.OvertimeAbsenceValue = new System.Windows.Forms.NumericUpDown();
            this.ForgetPunchOutLeaveEarlyLabel = new System.Windows.Forms.Label();
            this.ForgetPunchInBeLateLabel = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.OvertimeAbsenceCheckBox = new System.Windows.Forms.CheckBox();
            this.overtimeTabPage = new System.Windows.Forms.TabPage();
            this.holidayGroupBox = new System.Windows.Forms.GroupBox();
            this.AttendanceRuleForWeekendOvertimeCheckBox = new System.Windows.Forms.CheckBox();
            this.WeekendWorkTimeAsOvertimeCheckBox = new System.Windows.Forms.CheckBox();
            this.DeductBreakfastValue = new System.Windows.Forms.NumericUpDown();
            this.DeductSupperValue = new System.Windows.Forms.NumericUpDown();
            this.label13 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.ValidOvertimeValue = new System.Windows.Forms.NumericUpDown();
            this.LateForOvertimeCheckBox = new System.Windows.Forms.CheckBox();
            this.AdvanceInOvertimeCheckBox = new System.Windows.Forms.CheckBox();
            this.ValidOvertimeCheckBox = new System.Windows.Forms.CheckBox();
            this.PunchInOvertimeCheckBox = new System.Windows.Forms.CheckBox();
            this.RuleTabControl.SuspendLayout();
            this.normalTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ValidAttRecordSpanTimeValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.WorkTimePerDayValue)).BeginInit();
            this.generalTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.OvertimeBeLateValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AdvanceAbsenceValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AdvanceLeaveEarlyValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ForgetPunchOutLeaveEarlyValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ForgetPunchInBeLateValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OvertimeAbsenceValue)).BeginInit();
            this.overtimeTabPage.SuspendLayout();
            this.holidayGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DeductBreakfastValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DeductSupperValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ValidOvertimeValue)).BeginInit();
            this.SuspendLayout();
            // 
            // RuleTabControl
            // 
            resources.ApplyResources(this.RuleTabControl, "RuleTabControl");
            this.RuleTabControl.Controls.Add(this.normalTabPage);
            this.RuleTabControl.Controls.Add(this.generalTabPage);
            this.RuleTabControl.Controls.Add(this.overtimeTabPage);
            this.RuleTabControl.Name = "RuleTabControl";
            this.RuleTabControl.SelectedIndex = 0;
            // 
            // normalTabPage
            // 
            resources.ApplyResources(this.normalTabPage, "normalTabPage");
            this.normalTabPage.Controls.Add(this.FirstDayOfWeekValue);
            this.normalTabPage.Controls.Add(this.FirstDayOfWeekCheckBox);
            this.normalTabPage.Controls.Add(this.InOutRecordsCalcAttendanceCheckBox);
            this.normalTabPage.Controls.Add(this.strictAttendanceCheckBox);
            this.normalTabPage.Controls.Add(this.AccessControlRecordsCalcAttendanceCheckBox);
            this.normalTabPage.Controls.Add(this.ValidAttRecordSpanTimeCheckBox);
            this.normalTabPage.Controls.Add(this.label5);
            this.normalTabPage.Controls.Add(this.WorkTimePerDayCheckBox);
            this.normalTabPage.Controls.Add(this.ValidAttRecordSpanTimeValue);
            this.normalTabPage.Controls.Add(this.hourLabel1);
            this.normalTabPage.Controls.Add(this.WorkTimePerDayValue);
            this.normalTabPage.Name = "normalTabPage";
            this.normalTabPage.UseVisualStyleBackColor = true;
            // 
            // FirstDayOfWeekValue
            // 
            resources.ApplyResources(this.FirstDayOfWeekValue, "FirstDayOfWeekValue");
            this.FirstDayOfWeekValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.FirstDayOfWeekValue.FormattingEnabled = true;
            this.FirstDayOfWeekValue.Name = "FirstDayOfWeekValue";
            // 
            // FirstDayOfWeekCheckBox
            // 
            resources.ApplyResources(this.FirstDayOfWeekCheckBox, "FirstDayOfWeekCheckBox");
            this.FirstDayOfWeekCheckBox.Name = "FirstDayOfWeekCheckBox";
            this.FirstDayOfWeekCheckBox.UseVisualStyleBackColor = true;
            // 
            // InOutRecordsCalcAttendanceCheckBox
            // 
            resources.ApplyResources(this.InOutRecordsCalcAttendanceCheckBox, "InOutRecordsCalcAttendanceCheckBox");
            this.InOutRecordsCalcAttendanceCheckBox.Name = "InOutRecordsCalcAttendanceCheckBox";
            this.InOutRecordsCalcAttendanceCheckBox.UseVisualStyleBackColor = true;
            this.InOutRecordsCalcAttendanceCheckBox.CheckedChanged += new System.EventHandler(this.InOutRecordsCalcAttendanceCheckBox_CheckedChanged);
            // 
            // strictAttendanceCheckBox
            // 
            resources.ApplyResources(this.strictAttendanceCheckBox, "strictAttendanceCheckBox");
            this.strictAttendanceCheckBox.Name = "strictAttendanceCheckBox";
            this.strictAttendanceCheckBox.UseVisualStyleBackColor = true;
            this.strictAttendanceCheckBox.CheckedChanged += new System.EventHandler(this.strictAttendanceCheckBox_CheckedChanged);
            // 
            // AccessControlRecordsCalcAttendanceCheckBox
            // 
            resources.ApplyResources(this.AccessControlRecordsCalcAttendanceCheckBox, "AccessControlRecordsCalcAttendanceCheckBox");
            this.AccessControlRecordsCalcAttendanceCheckBox.Name = "AccessControlRecordsCalcAttendanceCheckBox";
            this.AccessControlRecordsCalcAttendanceCheckBox.UseVisualStyleBackColor = true;
            this.AccessControlRecordsCalcAttendanceCheckBox.CheckedChanged += new System.EventHandler(this.AccessControlRecordsCalcAttendanceCheckBox_CheckedChanged);
            // 
            // ValidAttRecordSpanTimeCheckBox
            // 
            resources.ApplyResources(this.ValidAttRecordSpanTimeCheckBox, "ValidAttRecordSpanTimeCheckBox");
            this.ValidAttRecordSpanTimeCheckBox.Name = "ValidAttRecordSpanTimeCheckBox";
            this.ValidAttRecordSpanTimeCheckBox.UseVisualStyleBackColor = true;
            this.ValidAttRecordSpanTimeCheckBox.CheckedChanged += new System.EventHandler(this.ValidAttRecordSpanTimeCheckBox_CheckedChanged);
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // WorkTimePerDayCheckBox
            // 
            resources.ApplyResources(this.WorkTimePerDayCheckBox, "WorkTimePerDayCheckBox");
            this.WorkTimePerDayCheckBox.Name = "WorkTimePerDayCheckBox";
            this.WorkTimePerDayCheckBox.UseVisualStyleBackColor = true;
            this.WorkTimePerDayCheckBox.CheckedChanged += new System.EventHandler(this.WorkTimePerDayCheckBox_CheckedChanged);
            // 
            // ValidAttRecordSpanTimeValue
            // 
            resources.ApplyResources(this.ValidAttRecordSpanTimeValue, "ValidAttRecordSpanTimeValue");
            this.ValidAttRecordSpanTimeValue.Maximum = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.ValidAttRecordSpanTimeValue.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.ValidAttRecordSpanTimeValue.Name = "ValidAttRecordSpanTimeValue";
            this.ValidAttRecordSpanTimeValue.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // hourLabel1
            // 
            resources.ApplyResources(this.hourLabel1, "hourLabel1");
            this.hourLabel1.Name = "hourLabel1";
            // 
            // WorkTimePerDayValue
            // 
            resources.ApplyResources(this.WorkTimePerDayValue, "WorkTimePerDayValue");
            this.WorkTimePerDayValue.DecimalPlaces = 1;
            this.WorkTimePerDayValue.Increment = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.WorkTimePerDayValue.Maximum = new decimal(new int[] {
            24,
            0,
            0,
            0});
            this.WorkTimePerDayValue.Name = "WorkTimePerDayValue";
            this.WorkTimePerDayValue.Value = new decimal(new int[] {
            8,
            0,
            0,
            0});
            // 
            // generalTabPage
            // 
            resources.ApplyResources(this.generalTabPage, "generalTabPage");
            this.generalTabPage.Controls.Add(this.OvertimeBeLateValue);
            this.generalTabPage.Controls.Add(this.AdvanceAbsenceValue);
            this.generalTabPage.Controls.Add(this.AdvanceLeaveEarlyValue);
            this.generalTabPage.Controls.Add(this.ForgetPunchOutLeaveEarlyCheckBox);
            this.generalTabPage.Controls.Add(this.ForgetPunchInBeLateCheckBox);
            this.generalTabPage.Controls.Add(this.AdvanceAbsenceCheckBox);
            this.generalTabPage.Controls.Add(this.AdvanceLeaveEarlyCheckBox);
            this.generalTabPage.Controls.Add(this.AbsenceStillCalcLECheckBox);
            this.generalTabPage.Controls.Add(this.AbsenceStillCalcLateCheckBox);
            this.generalTabPage.Controls.Add(this.OvertimeBeLateCheckBox);
            this.generalTabPage.Controls.Add(this.ForgetPunchOutComboBox);
            this.generalTabPage.Controls.Add(this.ForgetPunchInComboBox);
            this.generalTabPage.Controls.Add(this.ForgetPunchOutLeaveEarlyValue);
            this.generalTabPage.Controls.Add(this.ForgetPunchInBeLateValue);
            this.generalTabPage.Controls.Add(this.OvertimeAbsenceValue);
            this.generalTabPage.Controls.Add(this.ForgetPunchOutLeaveEarlyLabel);
            this.generalTabPage.Controls.Add(this.ForgetPunchInBeLateLabel);
            this.generalTabPage.Controls.Add(this.label3);
            this.generalTabPage.Controls.Add(this.label1);
            this.generalTabPage.Controls.Add(this.label4);
            this.generalTabPage.Controls.Add(this.label2);
            this.generalTabPage.Controls.Add(this.OvertimeAbsenceCheckBox);
            this.generalTabPage.Name = "generalTabPage";
            this.generalTabPage.UseVisualStyleBackColor = true;
            // 
            // OvertimeBeLateValue
            // 
            resources.ApplyResources(this.OvertimeBeLateValue, "OvertimeBeLateValue");
            this.OvertimeBeLateValue.Maximum = new decimal(new int[] {
            1440,
            0,
            0,
            0});
            this.OvertimeBeLateValue.Name = "OvertimeBeLateValue";
            this.OvertimeBeLateValue.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // AdvanceAbsenceValue
            // 
            resources.ApplyResources(this.AdvanceAbsenceValue, "AdvanceAbsenceValue");
            this.AdvanceAbsenceValue.Maximum = new decimal(new int[] {
            1440,
            0,
            0,
            0});
            this.AdvanceAbsenceValue.Name = "AdvanceAbsenceValue";
            this.AdvanceAbsenceValue.Value = new decimal(new int[] {
            60,
            0,
            0,
            0});
            // 
            // AdvanceLeaveEarlyValue
            // 
            resources.ApplyResources(this.AdvanceLeaveEarlyValue, "AdvanceLeaveEarlyValue");
            this.AdvanceLeaveEarlyValue.Maximum = new decimal(new int[] {
            1440,
            0,
            0,
            0});
            this.AdvanceLeaveEarlyValue.Name = "AdvanceLeaveEarlyValue";
            this.AdvanceLeaveEarlyValue.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // ForgetPunchOutLeaveEarlyCheckBox
            // 
            resources.ApplyResources(this.ForgetPunchOutLeaveEarlyCheckBox, "ForgetPunchOutLeaveEarlyCheckBox");
            this.ForgetPunchOutLeaveEarlyCheckBox.Name = "ForgetPunchOutLeaveEarlyCheckBox";
            this.ForgetPunchOutLeaveEarlyCheckBox.UseVisualStyleBackColor = true;
            this.ForgetPunchOutLeaveEarlyCheckBox.CheckedChanged += new System.EventHandler(this.ForgetPunchOutLeaveEarlyCheckBox_CheckedChanged);
            // 
            // ForgetPunchInBeLateCheckBox
            // 
            resources.ApplyResources(this.ForgetPunchInBeLateCheckBox, "ForgetPunchInBeLateCheckBox");
            this.ForgetPunchInBeLateCheckBox.Name = "ForgetPunchInBeLateCheckBox";
            this.ForgetPunchInBeLateCheckBox.UseVisualStyleBackColor = true;
            this.ForgetPunchInBeLateCheckBox.CheckedChanged += new System.EventHandler(this.ForgetPunchInBeLateCheckBox_CheckedChanged);
            // 
            // AdvanceAbsenceCheckBox
            // 
            resources.ApplyResources(this.AdvanceAbsenceCheckBox, "AdvanceAbsenceCheckBox");
            this.AdvanceAbsenceCheckBox.Name = "AdvanceAbsenceCheckBox";
            this.AdvanceAbsenceCheckBox.UseVisualStyleBackColor = true;
            this.AdvanceAbsenceCheckBox.CheckedChanged += new System.EventHandler(this.AdvanceAbsenceCheckBox_CheckedChanged);
            // 
            // AdvanceLeaveEarlyCheckBox
            // 
            resources.ApplyResources(this.AdvanceLeaveEarlyCheckBox, "AdvanceLeaveEarlyCheckBox");
            this.AdvanceLeaveEarlyCheckBox.Name = "AdvanceLeaveEarlyCheckBox";
            this.AdvanceLeaveEarlyCheckBox.UseVisualStyleBackColor = true;
            this.AdvanceLeaveEarlyCheckBox.CheckedChanged += new System.EventHandler(this.AdvanceLeaveEarlyCheckBox_CheckedChanged);
            // 
            // AbsenceStillCalcLECheckBox
            // 
            resources.ApplyResources(this.AbsenceStillCalcLECheckBox, "AbsenceStillCalcLECheckBox");
            this.AbsenceStillCalcLECheckBox.Name = "AbsenceStillCalcLECheckBox";
            this.AbsenceStillCalcLECheckBox.UseVisualStyleBackColor = true;
            this.AbsenceStillCalcLECheckBox.CheckedChanged += new System.EventHandler(this.OvertimeAbsenceCheckBox_CheckedChanged);
            // 
            // AbsenceStillCalcLateCheckBox
            // 
            resources.ApplyResources(this.AbsenceStillCalcLateCheckBox, "AbsenceStillCalcLateCheckBox");
            this.AbsenceStillCalcLateCheckBox.Name = "AbsenceStillCalcLateCheckBox";
            this.AbsenceStillCalcLateCheckBox.UseVisualStyleBackColor = true;
            this.AbsenceStillCalcLateCheckBox.CheckedChanged += new System.EventHandler(this.OvertimeAbsenceCheckBox_CheckedChanged);
            // 
            // OvertimeBeLateCheckBox
            // 
            resources.ApplyResources(this.OvertimeBeLateCheckBox, "OvertimeBeLateCheckBox");
            this.OvertimeBeLateCheckBox.Name = "OvertimeBeLateCheckBox";
            this.OvertimeBeLateCheckBox.UseVisualStyleBackColor = true;
            this.OvertimeBeLateCheckBox.CheckedChanged += new System.EventHandler(this.OvertimeBeLateCheckBox_CheckedChanged);
            // 
            // ForgetPunchOutComboBox
            // 
            resources.ApplyResources(this.ForgetPunchOutComboBox, "ForgetPunchOutComboBox");
            this.ForgetPunchOutComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ForgetPunchOutComboBox.FormattingEnabled = true;
            this.ForgetPunchOutComboBox.Items.AddRange(new object[] {
            resources.GetString("ForgetPunchOutComboBox.Items"),
            resources.GetString("ForgetPunchOutComboBox.Items1")});
            this.ForgetPunchOutComboBox.Name = "ForgetPunchOutComboBox";
            this.ForgetPunchOutComboBox.SelectedIndexChanged += new System.EventHandler(this.ForgetPunchOutComboBox_SelectedIndexChanged);
            // 
            // ForgetPunchInComboBox
            // 
            resources.ApplyResources(this.ForgetPunchInComboBox, "ForgetPunchInComboBox");
            this.ForgetPunchInComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ForgetPunchInComboBox.FormattingEnabled = true;
            this.ForgetPunchInComboBox.Items.AddRange(new object[] {
            resources.GetString("ForgetPunchInComboBox.Items"),
            resources.GetString("ForgetPunchInComboBox.Items1")});
            this.ForgetPunchInComboBox.Name = "ForgetPunchInComboBox";
            this.ForgetPunchInComboBox.SelectedIndexChanged += new System.EventHandler(this.ForgetPunchInComboBox_SelectedIndexChanged);
            // 
            // ForgetPunchOutLeaveEarlyValue
            // 
            resources.ApplyResources(this.ForgetPunchOutLeaveEarlyValue, "ForgetPunchOutLeaveEarlyValue");
            this.ForgetPunchOutLeaveEarlyValue.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.ForgetPunchOutLeaveEarlyValue.Name = "ForgetPunchOutLeaveEarlyValue";
            // 
            // ForgetPunchInBeLateValue
            // 
            resources.ApplyResources(this.ForgetPunchInBeLateValue, "ForgetPunchInBeLateValue");
            this.ForgetPunchInBeLateValue.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.ForgetPunchInBeLateValue.Name = "ForgetPunchInBeLateValue";
            // 
            // OvertimeAbsenceValue
            // 
            resources.ApplyResources(this.OvertimeAbsenceValue, "OvertimeAbsenceValue");
            this.OvertimeAbsenceValue.Maximum = new decimal(new int[] {
            1440,
            0,
            0,
            0});
            this.OvertimeAbsenceValue.Name = "OvertimeAbsenceValue";
            this.OvertimeAbsenceValue.Value = new decimal(new int[] {
            60,
            0,
            0,
            0});
            // 
            // ForgetPunchOutLeaveEarlyLabel
            // 
            resources.ApplyResources(this.ForgetPunchOutLeaveEarlyLabel, "ForgetPunchOutLeaveEarlyLabel");
            this.ForgetPunchOutLeaveEarlyLabel.Name = "ForgetPunchOutLeaveEarlyLabel";
            // 
            // ForgetPunchInBeLateLabel
            // 
            resources.ApplyResources(this.ForgetPunchInBeLateLabel, "ForgetPunchInBeLateLabel");
            this.ForgetPunchInBeLateLabel.Name = "ForgetPunchInBeLateLabel";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // OvertimeAbsenceCheckBox
            // 
            resources.ApplyResources(this.OvertimeAbsenceCheckBox, "OvertimeAbsenceCheckBox");
            this.OvertimeAbsenceCheckBox.Name = "OvertimeAbsenceCheckBox";
            this.OvertimeAbsenceCheckBox.UseVisualStyleBackColor = true;
            this.OvertimeAbsenceCheckBox.CheckedChanged += new System.EventHandler(this.OvertimeAbsenceCheckBox_CheckedChanged);
            // 
            // overtimeTabPage
            // 
            resources.ApplyResources(this.overtimeTabPage, "overtimeTabPage");
            this.overtimeTabPage.Controls.Add(this.holidayGroupBox);
            this.overtimeTabPage.Controls.Add(this.DeductBreakfastValue);
            this.overtimeTabPage.Controls.Add(this.DeductSupperValue);
            this.overtimeTabPage.Controls.Add(this.label13);
            this.overtimeTabPage.Controls.Add(this.label10);
            this.overtimeTabPage.Controls.Add(this.label12);
            this.overtimeTabPage.Controls.Add(this.label11);
            this.overtimeTabPage.Controls.Add(this.label9);
            this.overtimeTabPage.Controls.Add(this.ValidOvertimeValue);
            this.overtimeTabPage.Controls.Add(this.LateForOvertimeCheckBox);
            this.overtimeTabPage.Controls.Add(this.AdvanceInOvertimeCheckBox);
            this.overtimeTabPage.Controls.Add(this.ValidOvertimeCheckBox);
            this.overtimeTabPage.Controls.Add(this.PunchInOvertimeCheckBox);
            this.overtimeTabPage.Name = "overtimeTabPage";
            this.overtimeTabPage.UseVisualStyleBackColor = true;
            // 
            // holidayGroupBox
            // 
            resources.ApplyResources(this.holidayGroupBox, "holidayGroupBox");
            this.holidayGroupBox.Controls.Add(this.AttendanceRuleForWeekendOvertimeCheckBox);
            this.holidayGroupBox.Controls.Add(this.WeekendWorkTimeAsOvertimeCheckBox);
            this.holidayGroupBox.Name = "holidayGroupBox";
            this.holidayGroupBox.TabStop = false;
            // 
            // AttendanceRuleForWeekendOvertimeCheckBox
            // 
            resources.ApplyResources(this.AttendanceRuleForWeekendOvertimeCheckBox, "AttendanceRuleForWeekendOvertimeCheckBox");
            this.AttendanceRuleForWeekendOvertimeCheckBox.Checked = true;
            this.AttendanceRuleForWeekendOvertimeCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.AttendanceRuleForWeekendOvertimeCheckBox.Name = "AttendanceRuleForWeekendOvertimeCheckBox";
            this.AttendanceRuleForWeekendOvertimeCheckBox.UseVisualStyleBackColor = true;
            // 
            // WeekendWorkTimeAsOvertimeCheckBox
            // 
            resources.ApplyResources(this.WeekendWorkTimeAsOvertimeCheckBox, "WeekendWorkTimeAsOvertimeCheckBox");
            this.WeekendWorkTimeAsOvertimeCheckBox.Name = "WeekendWorkTimeAsOvertimeCheckBox";
            this.WeekendWorkTimeAsOvertimeCheckBox.UseVisualStyleBackColor = true;
            this.WeekendWorkTimeAsOvertimeCheckBox.CheckedChanged += new System.EventHandler(this.WeekendWorkTimeAsOvertimeCheckBox_CheckedChanged);
            // 
            // DeductBreakfastValue
            // 
            resources.ApplyResources(this.DeductBreakfastValue, "DeductBreakfastValue");
            this.DeductBreakfastValue.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.DeductBreakfastValue.Name = "DeductBreakfastValue";
            // 
            // DeductSupperValue
            // 
            resources.ApplyResources(this.DeductSupperValue, "DeductSupperValue");
            this.DeductSupperValue.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.DeductSupperValue.Name = "DeductSupperValue";
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // ValidOvertimeValue
            // 
            resources.ApplyResources(this.ValidOvertimeValue, "ValidOvertimeValue");
            this.ValidOvertimeValue.Maximum = new decimal(new int[] {
            1440,
            0,
            0,
            0});
            this.ValidOvertimeValue.Name = "ValidOvertimeValue";
            this.ValidOvertimeValue.Value = new decimal(new int[] {
            30,
            0,
            0,
            0});
            // 
            // LateForOvertimeCheckBox
            // 
            resources.ApplyResources(this.LateForOvertimeCheckBox, "LateForOvertimeCheckBox");
            this.LateForOvertimeCheckBox.Name = "LateForOvertimeCheckBox";
            this.LateForOvertimeCheckBox.UseVisualStyleBackColor = true;
            this.LateForOvertimeCheckBox.CheckedChanged += new System.EventHandler(this.LateForOvertimeCheckBox_CheckedChanged);
            // 
            // AdvanceInOvertimeCheckBox
            // 
            resources.ApplyResources(this.AdvanceInOvertimeCheckBox, "AdvanceInOvertimeCheckBox");
            this.AdvanceInOvertimeCheckBox.Name = "AdvanceInOvertimeCheckBox";
            this.AdvanceInOvertimeCheckBox.UseVisualStyleBackColor = true;
            this.AdvanceInOvertimeCheckBox.CheckedChanged += new System.EventHandler(this.AdvanceInOvertimeCheckBox_CheckedChanged);
            // 
            // ValidOvertimeCheckBox
            // 
            resources.ApplyResources(this.ValidOvertimeCheckBox, "ValidOvertimeCheckBox");
            this.ValidOvertimeCheckBox.Name = "ValidOvertimeCheckBox";
            this.ValidOvertimeCheckBox.UseVisualStyleBackColor = true;
            this.ValidOvertimeCheckBox.CheckedChanged += new System.EventHandler(this.VaildOvertimeCheckBox_CheckedChanged);
            // 
            // PunchInOvertimeCheckBox
            // 
            resources.ApplyResources(this.PunchInOvertimeCheckBox, "PunchInOvertimeCheckBox");
            this.PunchInOvertimeCheckBox.Name = "PunchInOvertimeCheckBox";
            this.PunchInOvertimeCheckBox.UseVisualStyleBackColor = true;
            // 
            // AttRuleSettings
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.RuleTabControl);
            this.Name = "AttRuleSettings";
            this.RuleTabControl.ResumeLayout(false);
            this.normalTabPage.ResumeLayout(false);
            this.normalTabPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ValidAttRecordSpanTimeValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.WorkTimePerDayValue)).EndInit();
            this.generalTabPage.ResumeLayout(false);
            this.generalTabPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.OvertimeBeLateValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AdvanceAbsenceValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AdvanceLeaveEarlyValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ForgetPunchOutLeaveEarlyValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ForgetPunchInBeLateValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OvertimeAbsenceValue)).EndInit();
            this.overtimeTabPage.ResumeLayout(false);
            this.overtimeTabPage.PerformLayout();
            this.holidayGroupBox.ResumeLayout(false);
            this.holidayGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DeductBreakfastValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DeductSupperValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ValidOvertimeValue)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TabControl RuleTabControl;
        private System.Windows.Forms.TabPage generalTabPage;
        private System.Windows.Forms.TabPage overtimeTabPage;
        private System.Windows.Forms.NumericUpDown AdvanceLeaveEarlyValue;
        private System.Windows.Forms.NumericUpDown OvertimeBeLateValue;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// Holds two resource-text items. Index 1 makes the handler hide ForgetPunchInBeLateValue
        /// and pin it to 65535; index 0 shows it.
        /// </summary>
        private System.Windows.Forms.ComboBox ForgetPunchInComboBox;
        /// <summary>
        /// Its Maximum of 65535 is what lets the combo handler store 65535 without the up-down
        /// throwing.
        /// </summary>
        private System.Windows.Forms.NumericUpDown ForgetPunchInBeLateValue;
        private System.Windows.Forms.Label ForgetPunchInBeLateLabel;
        private System.Windows.Forms.CheckBox AdvanceLeaveEarlyCheckBox;
        private System.Windows.Forms.CheckBox OvertimeBeLateCheckBox;
        private System.Windows.Forms.CheckBox AdvanceAbsenceCheckBox;
        private System.Windows.Forms.CheckBox OvertimeAbsenceCheckBox;
        private System.Windows.Forms.NumericUpDown AdvanceAbsenceValue;
        private System.Windows.Forms.NumericUpDown OvertimeAbsenceValue;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox ForgetPunchOutComboBox;
        private System.Windows.Forms.NumericUpDown ForgetPunchOutLeaveEarlyValue;
        private System.Windows.Forms.Label ForgetPunchOutLeaveEarlyLabel;
        /// <summary>
        /// Has no CheckedChanged handler, so it enables no other control; its state is still read
        /// on save.
        /// </summary>
        private System.Windows.Forms.CheckBox PunchInOvertimeCheckBox;
        private System.Windows.Forms.Label label9;
        /// <summary>
        /// Range 0 to 1440 with a start of 30; BindRules clamps larger loaded values to 1440 so
        /// this Maximum is never exceeded.
        /// </summary>
        private System.Windows.Forms.NumericUpDown ValidOvertimeValue;
        private System.Windows.Forms.CheckBox ValidOvertimeCheckBox;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.CheckBox LateForOvertimeCheckBox;
        private System.Windows.Forms.CheckBox AdvanceInOvertimeCheckBox;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.NumericUpDown DeductBreakfastValue;
        private System.Windows.Forms.NumericUpDown DeductSupperValue;
        private System.Windows.Forms.CheckBox ForgetPunchOutLeaveEarlyCheckBox;
        private System.Windows.Forms.CheckBox ForgetPunchInBeLateCheckBox;
        private System.Windows.Forms.TabPage normalTabPage;
        private System.Windows.Forms.Label hourLabel1;
        /// <summary>
        /// The only up-down with a decimal place: Increment decimal(5,0,0,65536) carries scale 1 in
        /// the fourth element, giving steps of 0.5 within 0 to 24.
        /// </summary>
        private System.Windows.Forms.NumericUpDown WorkTimePerDayValue;
        private System.Windows.Forms.CheckBox WorkTimePerDayCheckBox;
        private System.Windows.Forms.CheckBox ValidAttRecordSpanTimeCheckBox;
        private System.Windows.Forms.Label label5;
        /// <summary>
        /// Range 1 to 60, starting at 5; a loaded value of 0 falls below Minimum.
        /// </summary>
        private System.Windows.Forms.NumericUpDown ValidAttRecordSpanTimeValue;
        private System.Windows.Forms.CheckBox AccessControlRecordsCalcAttendanceCheckBox;
        private System.Windows.Forms.CheckBox strictAttendanceCheckBox;
        private System.Windows.Forms.CheckBox WeekendWorkTimeAsOvertimeCheckBox;
        /// <summary>
        /// Sits directly on the overtime page, so EnableEditControls disables this group box rather
        /// than its two check boxes, and the check boxes are disabled through it.
        /// </summary>
        private System.Windows.Forms.GroupBox holidayGroupBox;
        /// <summary>
        /// Starts checked. Its visibility follows WeekendWorkTimeAsOvertimeCheckBox only once that
        /// box's CheckedChanged fires.
        /// </summary>
        private System.Windows.Forms.CheckBox AttendanceRuleForWeekendOvertimeCheckBox;
        /// <summary>
        /// A DropDownList combo whose seven items are added by the constructor, not by the
        /// designer.
        /// </summary>
        private System.Windows.Forms.ComboBox FirstDayOfWeekValue;
        private System.Windows.Forms.CheckBox FirstDayOfWeekCheckBox;
        private System.Windows.Forms.CheckBox InOutRecordsCalcAttendanceCheckBox;
        private System.Windows.Forms.CheckBox AbsenceStillCalcLECheckBox;
        private System.Windows.Forms.CheckBox AbsenceStillCalcLateCheckBox;
    }
}
