/*
 * Shows an attendance rule list in the control and writes it back. BindRules copies each rule's
 * IsValid into a check box and its Value into the paired control. It calls the matching handler
 * directly, because setting Checked or SelectedIndex to the value it already holds raises no
 * event. SaveRuleList rebuilds every AttRule from the control states through SetRuleListValues,
 * then calls Save. The event handlers keep dependent controls in step: a check box enables its
 * value, combo index 1 pins a value to 65535, and strict attendance excludes the two record-source
 * options. EnableEditControls switches the whole editor between editable and view-only.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using LORVIRO.Entity;
using System.Globalization;

namespace LORVIRO.Controls
{
    public partial class AttRuleSettings : UserControl
    {
        public AttRuleSettings()
        {
            // Must run first, because every statement below touches controls that
            // InitializeComponent creates.
            InitializeComponent();

            // Changing SelectedIndex from -1 to 0 raises SelectedIndexChanged, so the value and
            // label become visible and the value keeps 0.
            ForgetPunchInComboBox.SelectedIndex = 0;
            ForgetPunchOutComboBox.SelectedIndex = 0;

            InitFirstDayOfWeekControl();
            // Hidden, but the first-day rule is still bound and saved like the others.
            FirstDayOfWeekCheckBox.Visible = false;
            FirstDayOfWeekValue.Visible = false;
            // These texts from Res.Labels replace the texts the resource file applied in
            // InitializeComponent.
            this.AttendanceRuleForWeekendOvertimeCheckBox.Text = Res.Labels.HolidayRule;
            this.AbsenceStillCalcLateCheckBox.Text = Res.Labels.AbsenceStillCalcLate;
            this.AbsenceStillCalcLECheckBox.Text = Res.Labels.AbsenceStillCalcLE;
        }
        /// <summary>
        /// Fills the day list so that index 0 is Sunday and index 6 is Saturday. That index is what
        /// SaveRuleList stores and BindRules restores, so the order here must stay fixed.
        /// </summary>
        private void InitFirstDayOfWeekControl()
        {
            // Clearing first keeps a second call from doubling the list.
            this.FirstDayOfWeekValue.Items.Clear();
            FirstDayOfWeekValue.Items.AddRange(new object[] { 
				Res.Labels.Sunday, Res.Labels.Monday, Res.Labels.Tuesday,
				Res.Labels.Wednesday, Res.Labels.Thursday, Res.Labels.Friday, Res.Labels.Saturday });
            FirstDayOfWeekValue.SelectedIndex = 0;
        }

        /// <summary>
        /// Binds the list returned by AttRuleList.GetDefaultRuleList. A null result throws when the
        /// overload reads IsVoid.
        /// </summary>
        public void BindRules()
        {
            AttRuleList ruleList = AttRuleList.GetDefaultRuleList();
            BindRules(ruleList);
        }
        /// <summary>
        /// Visits only the direct children of each tab page, so the group box is switched as one
        /// control. Passing true enables every such control that is not an up-down, including check
        /// boxes whose Enabled the handlers had tied to another box.
        /// </summary>
        public void EnableEditControls(bool enable)
        {
            foreach (Control tabPage in this.RuleTabControl.TabPages)
            {
                foreach (Control control in tabPage.Controls)
                {
                    // Up-downs are made read-only rather than disabled, so their numbers stay
                    // readable. Arrow keys and the spin buttons (every inner part except the text
                    // box) are switched off.
                    if (control is UpDownBase)
                    {
                        UpDownBase upDown = control as UpDownBase; ;
                        upDown.ReadOnly = !enable;
                        upDown.InterceptArrowKeys = enable;
                        foreach (Control part in upDown.Controls)
                        {
                            if (!(part is TextBoxBase))
                                part.Enabled = enable;
                        }
                    }
                    else
                    if (control is TextBoxBase)
                    {
                        TextBoxBase textBox = control as TextBoxBase;
                        textBox.ReadOnly = !enable;
                    }
                    else
                    {
                        control.Enabled = enable;
                    }
                }
            }
        }
        /// <summary>
        /// A void list is skipped entirely and every control keeps its previous state. For each
        /// rule the check box is set first, then its handler runs to refresh Enabled, then the
        /// value is assigned. A value outside an up-down's Minimum/Maximum makes
        /// NumericUpDown.Value throw ArgumentOutOfRangeException.
        /// </summary>
        public void BindRules(AttRuleList ruleList)
        {
            if (!ruleList.IsVoid)
            {
                AdvanceAbsenceCheckBox.Checked = ruleList.AdvanceAbsence.IsValid;
                AdvanceAbsenceCheckBox_CheckedChanged(null, null);
                AdvanceAbsenceValue.Value = Convert.ToDecimal(ruleList.AdvanceAbsence.Value, CultureInfo.InvariantCulture);

                AdvanceInOvertimeCheckBox.Checked = ruleList.AdvanceInOvertime.IsValid;
                AdvanceInOvertimeCheckBox_CheckedChanged(null, null);
                DeductBreakfastValue.Value = Convert.ToDecimal(ruleList.DeductBreakfast.Value, CultureInfo.InvariantCulture);

                AdvanceLeaveEarlyCheckBox.Checked = ruleList.AdvanceLeaveEarly.IsValid;
                AdvanceLeaveEarlyCheckBox_CheckedChanged(null, null);
                AdvanceLeaveEarlyValue.Value = Convert.ToDecimal(ruleList.AdvanceLeaveEarly.Value, CultureInfo.InvariantCulture);

                ForgetPunchInBeLateCheckBox.Checked = ruleList.ForgetPunchInBeLate.IsValid;
                ForgetPunchInBeLateCheckBox_CheckedChanged(null, null);

                // A stored 65535 selects combo index 1; any other value selects index 0. The
                // handler runs before the value is assigned, so the stored value wins. For
                // example, 15 gives index 0, the handler leaves the field alone, and the next line
                // sets 15.
                if (Convert.ToInt32(ruleList.ForgetPunchInBeLate.Value) == 65535)
                {
                    ForgetPunchInComboBox.SelectedIndex = 1;
                }
                else
                {
                    ForgetPunchInComboBox.SelectedIndex = 0;
                }
                ForgetPunchInComboBox_SelectedIndexChanged(null, null);
                ForgetPunchInBeLateValue.Value = Convert.ToDecimal(ruleList.ForgetPunchInBeLate.Value, CultureInfo.InvariantCulture);

                ForgetPunchOutLeaveEarlyCheckBox.Checked = ruleList.ForgetPunchOutLeaveEarly.IsValid;
                ForgetPunchOutLeaveEarlyCheckBox_CheckedChanged(null, null);

                if (Convert.ToInt32(ruleList.ForgetPunchOutLeaveEarly.Value) == 65535)
                {
                    ForgetPunchOutComboBox.SelectedIndex = 1;
                }
                else
                {
                    ForgetPunchOutComboBox.SelectedIndex = 0;
                }
                ForgetPunchOutComboBox_SelectedIndexChanged(null, null);
                ForgetPunchOutLeaveEarlyValue.Value = Convert.ToDecimal(ruleList.ForgetPunchOutLeaveEarly.Value, CultureInfo.InvariantCulture);

                LateForOvertimeCheckBox.Checked = ruleList.LateForOvertime.IsValid;
                LateForOvertimeCheckBox_CheckedChanged(null, null);
                DeductSupperValue.Value = Convert.ToDecimal(ruleList.DeductSupper.Value, CultureInfo.InvariantCulture);

                OvertimeAbsenceCheckBox.Checked = ruleList.OvertimeAbsence.IsValid;
                OvertimeAbsenceCheckBox_CheckedChanged(null, null);
                OvertimeAbsenceValue.Value = Convert.ToDecimal(ruleList.OvertimeAbsence.Value, CultureInfo.InvariantCulture);

                OvertimeBeLateCheckBox.Checked = ruleList.OvertimeBeLate.IsValid;
                OvertimeBeLateCheckBox_CheckedChanged(null, null);
                OvertimeBeLateValue.Value = Convert.ToDecimal(ruleList.OvertimeBeLate.Value, CultureInfo.InvariantCulture);

                PunchInOvertimeCheckBox.Checked = ruleList.PunchInOvertime.IsValid;
                ValidOvertimeCheckBox.Checked = ruleList.ValidOvertime.IsValid;
                // Only this value is clamped: a stored 2000 becomes 1440, the up-down's Maximum.
                if (Convert.ToDecimal(ruleList.ValidOvertime.Value, CultureInfo.InvariantCulture) > 1440)
                    ValidOvertimeValue.Value = 1440;
                else ValidOvertimeValue.Value = Convert.ToDecimal(ruleList.ValidOvertime.Value, CultureInfo.InvariantCulture);

                // From here on, rules may be missing from the list. A null rule leaves its control
                // as it was instead of throwing.
                if (ruleList.WorkTimePerDay != null)
                {
                    WorkTimePerDayCheckBox.Checked = ruleList.WorkTimePerDay.IsValid;
                    WorkTimePerDayValue.Value = Convert.ToDecimal(ruleList.WorkTimePerDay.Value, CultureInfo.InvariantCulture);
                }
                if (ruleList.ValidAttRecordSpanTime != null)
                {
                    ValidAttRecordSpanTimeCheckBox.Checked = ruleList.ValidAttRecordSpanTime.IsValid;
                    ValidAttRecordSpanTimeValue.Value = Convert.ToDecimal(ruleList.ValidAttRecordSpanTime.Value, CultureInfo.InvariantCulture);
                }

                // Setting these boxes fires the exclusion handlers, and strict attendance is
                // applied last. So a list with AccessControl, InOut and Strict all valid ends with
                // only strict checked, because checking strict clears the other two.
                if (ruleList.AccessControlRecordsCalcAttendance != null)
                    AccessControlRecordsCalcAttendanceCheckBox.Checked = ruleList.AccessControlRecordsCalcAttendance.IsValid;

                if (ruleList.InOutRecordsCalcAttendance != null)
                    InOutRecordsCalcAttendanceCheckBox.Checked = ruleList.InOutRecordsCalcAttendance.IsValid;

                if (ruleList.StrictAttendance != null)
                    strictAttendanceCheckBox.Checked = ruleList.StrictAttendance.IsValid;
                // Its CheckedChanged shows or hides the holiday-rule box, which is bound after it.
                if (ruleList.WeekendWorkTimeAsOvertime != null)
                    WeekendWorkTimeAsOvertimeCheckBox.Checked
                        = ruleList.WeekendWorkTimeAsOvertime.IsValid;

                if (ruleList.FirstDayOfWeek != null)
                {
                    FirstDayOfWeekCheckBox.Checked = ruleList.FirstDayOfWeek.IsValid;
                    // Expects 0 to 6 in the order InitFirstDayOfWeekControl uses; any other index
                    // makes ComboBox throw.
                    FirstDayOfWeekValue.SelectedIndex = Convert.ToInt32(ruleList.FirstDayOfWeek.Value);
                }
                if (ruleList.AttendanceRuleForWeekendOvertime != null)
                    AttendanceRuleForWeekendOvertimeCheckBox.Checked = ruleList.AttendanceRuleForWeekendOvertime.IsValid;

                if (ruleList.AbsenceStillCalcLate != null)
                    this.AbsenceStillCalcLateCheckBox.Checked = ruleList.AbsenceStillCalcLate.IsValid;
                if (ruleList.AbsenceStillCalcLeaveEarly != null)
                    this.AbsenceStillCalcLECheckBox.Checked = ruleList.AbsenceStillCalcLeaveEarly.IsValid;
            }
        }
        /// <summary>
        /// Always builds a new list with ID "R001", the default-rule name, IsDefault true and
        /// IsVoid false, then saves it through the overload.
        /// </summary>
        public void SaveRuleList()
        {
            AttRuleList ruleList = new AttRuleList();
            ruleList.ID = "R001";
            ruleList.Name = Res.Labels.DefaultAttRule;
            ruleList.IsDefault = true;
            ruleList.IsVoid = false;
            this.SaveRuleList(ruleList);
        }
        /// <summary>
        /// The values must be copied before Save, or the list would be saved with whatever rules it
        /// held before.
        /// </summary>
        public void SaveRuleList(AttRuleList ruleList)
        {
            SetRuleListValues(ruleList);
            ruleList.Save();
        }
        /// <summary>
        /// Replaces every rule with a new AttRule built from the list ID, a rule name, a value and
        /// a validity flag. Whole-number up-downs are cast to int, which loses nothing because they
        /// have no decimal places. WorkTimePerDay passes its decimal, so 7.5 survives. Rules with
        /// an unchecked box still save the current value.
        /// </summary>
        private void SetRuleListValues(AttRuleList ruleList)
        {
            string ruleListID = ruleList.ID;

            ruleList.AdvanceAbsence = new AttRule(ruleListID, "AdvanceAbsence",
                                                  (int)AdvanceAbsenceValue.Value,
                                                  AdvanceAbsenceCheckBox.Checked);
            // On/off rules pass the check box state as both the value and the validity.
            ruleList.AdvanceInOvertime = new AttRule(ruleListID, "AdvanceInOvertime",
                                                     AdvanceInOvertimeCheckBox.Checked,
                                                     AdvanceInOvertimeCheckBox.Checked);
            ruleList.AdvanceLeaveEarly = new AttRule(ruleListID, "AdvanceLeaveEarly",
                                                     (int)AdvanceLeaveEarlyValue.Value,
                                                     AdvanceLeaveEarlyCheckBox.Checked);
            // The validity of both deductions comes from the boxes that enable them in the
            // handlers: AdvanceInOvertime for breakfast and LateForOvertime for supper.
            ruleList.DeductBreakfast = new AttRule(ruleListID, "DeductBreakfast",
                                                   (int)DeductBreakfastValue.Value,
                                                   AdvanceInOvertimeCheckBox.Checked);
            ruleList.DeductSupper = new AttRule(ruleListID, "DeductSupper",
                                                (int)DeductSupperValue.Value,
                                                LateForOvertimeCheckBox.Checked);
            // When combo index 1 is selected, the handler has already pinned the value to 65535,
            // so 65535 is saved.
            ruleList.ForgetPunchInBeLate = new AttRule(ruleListID, "ForgetPunchInBeLate",
                                                       (int)ForgetPunchInBeLateValue.Value,
                                                       ForgetPunchInBeLateCheckBox.Checked);
            ruleList.ForgetPunchOutLeaveEarly = new AttRule(ruleListID, "ForgetPunchOutLeaveEarly",
                                                            (int)ForgetPunchOutLeaveEarlyValue.Value,
                                                            ForgetPunchOutLeaveEarlyCheckBox.Checked);
            ruleList.LateForOvertime = new AttRule(ruleListID, "LateForOvertime",
                                                   LateForOvertimeCheckBox.Checked,
                                                   LateForOvertimeCheckBox.Checked);
            ruleList.OvertimeAbsence = new AttRule(ruleListID, "OvertimeAbsence",
                                                   (int)OvertimeAbsenceValue.Value,
                                                   OvertimeAbsenceCheckBox.Checked);
            ruleList.OvertimeBeLate = new AttRule(ruleListID, "OvertimeBeLate",
                                                  (int)OvertimeBeLateValue.Value,
                                                  OvertimeBeLateCheckBox.Checked);
            ruleList.PunchInOvertime = new AttRule(ruleListID, "PunchInOvertime",
                                                   PunchInOvertimeCheckBox.Checked,
                                                   PunchInOvertimeCheckBox.Checked);
            ruleList.ValidOvertime = new AttRule(ruleListID, "ValidOvertime",
                                                 (int)ValidOvertimeValue.Value,
                                                 ValidOvertimeCheckBox.Checked);
            ruleList.WorkTimePerDay = new AttRule(ruleListID, "WorkTimePerDay",
                                                  WorkTimePerDayValue.Value,
                                                  WorkTimePerDayCheckBox.Checked);
            ruleList.ValidAttRecordSpanTime = new AttRule(ruleListID, "ValidAttRecordSpanTime",
                                                          (int)ValidAttRecordSpanTimeValue.Value,
                                                          ValidAttRecordSpanTimeCheckBox.Checked);

            ruleList.AccessControlRecordsCalcAttendance = new AttRule(ruleListID, "AccessControlRecordsCalcAttendance",
                                        AccessControlRecordsCalcAttendanceCheckBox.Checked,
                                        AccessControlRecordsCalcAttendanceCheckBox.Checked);
            ruleList.InOutRecordsCalcAttendance = new AttRule(ruleListID, "InOutRecordsCalcAttendance",
                                        InOutRecordsCalcAttendanceCheckBox.Checked,
                                        InOutRecordsCalcAttendanceCheckBox.Checked);
            ruleList.StrictAttendance = new AttRule(ruleListID, "StrictAttendance",
                strictAttendanceCheckBox.Checked, strictAttendanceCheckBox.Checked);
            ruleList.WeekendWorkTimeAsOvertime = new AttRule(ruleListID, "WeekendWorkTimeAsOvertime",
                                          WeekendWorkTimeAsOvertimeCheckBox.Checked,
                                          WeekendWorkTimeAsOvertimeCheckBox.Checked);

            ruleList.AttendanceRuleForWeekendOvertime = new AttRule(ruleListID, "AttendanceRuleForWeekendOvertime",
                                          AttendanceRuleForWeekendOvertimeCheckBox.Checked,
                                          AttendanceRuleForWeekendOvertimeCheckBox.Checked);

            // Saves the list index (0 for the Sunday entry) even though both first-day controls
            // are hidden.
            ruleList.FirstDayOfWeek = new AttRule(ruleListID, "FirstDayOfWeek",
                FirstDayOfWeekValue.SelectedIndex, FirstDayOfWeekCheckBox.Checked);
            ruleList.AbsenceStillCalcLate = new AttRule(ruleListID,
                "AbsenceStillCalcLate", AbsenceStillCalcLateCheckBox.Checked,
                AbsenceStillCalcLateCheckBox.Checked);
            ruleList.AbsenceStillCalcLeaveEarly = new AttRule(ruleListID,
                "AbsenceStillCalcLeaveEarly", AbsenceStillCalcLECheckBox.Checked,
                AbsenceStillCalcLECheckBox.Checked);
        }
        /// <summary>
        /// Each handler like this one only switches Enabled, never Checked or Value. Its sender and
        /// arguments are ignored, which is why BindRules can call it with nulls.
        /// </summary>
        private void OvertimeBeLateCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            OvertimeBeLateValue.Enabled = OvertimeBeLateCheckBox.Checked;
        }
        /// <summary>
        /// Also gates AbsenceStillCalcLateCheckBox. Disabling it keeps its Checked state, which is
        /// still saved.
        /// </summary>
        private void OvertimeAbsenceCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            OvertimeAbsenceValue.Enabled = OvertimeAbsenceCheckBox.Checked;
            this.AbsenceStillCalcLateCheckBox.Enabled = OvertimeAbsenceCheckBox.Checked;
        }
        private void AdvanceLeaveEarlyCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            AdvanceLeaveEarlyValue.Enabled = AdvanceLeaveEarlyCheckBox.Checked;
        }
        /// <summary>
        /// Also gates AbsenceStillCalcLECheckBox, in the same way the overtime-absence box gates
        /// the late one.
        /// </summary>
        private void AdvanceAbsenceCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            AdvanceAbsenceValue.Enabled = AdvanceAbsenceCheckBox.Checked;
            this.AbsenceStillCalcLECheckBox.Enabled = AdvanceAbsenceCheckBox.Checked;
        }
        /// <summary>
        /// Enables the combo and the value together; the combo handler separately decides whether
        /// the value is visible.
        /// </summary>
        private void ForgetPunchInBeLateCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            bool enabled = ForgetPunchInBeLateCheckBox.Checked;
            ForgetPunchInComboBox.Enabled = enabled;
            ForgetPunchInBeLateValue.Enabled = enabled;
        }
        /// <summary>
        /// Index 0 shows the value and label and turns a pinned 65535 back into 0. Index 1 hides
        /// them and pins the value to 65535. For example, 20 becomes 65535 after choosing index 1,
        /// then 0 after returning to index 0.
        /// </summary>
        private void ForgetPunchInComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            bool visible = ForgetPunchInComboBox.SelectedIndex == 0;
            ForgetPunchInBeLateValue.Visible = visible;
            ForgetPunchInBeLateLabel.Visible = visible;
            if (visible)
            {
                if ((int)ForgetPunchInBeLateValue.Value == 65535)
                {
                    ForgetPunchInBeLateValue.Value = 0;
                }
            }
            else
            {
                ForgetPunchInBeLateValue.Value = 65535;
            }
        }
        /// <summary>
        /// Same pairing as the punch-in handler, for the punch-out combo and value.
        /// </summary>
        private void ForgetPunchOutLeaveEarlyCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            bool enabled = ForgetPunchOutLeaveEarlyCheckBox.Checked;
            ForgetPunchOutComboBox.Enabled = enabled;
            ForgetPunchOutLeaveEarlyValue.Enabled = enabled;
        }
        /// <summary>
        /// Same pinning rule as the punch-in combo: index 1 sets 65535, and returning to index 0
        /// turns 65535 into 0.
        /// </summary>
        private void ForgetPunchOutComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            bool visible = ForgetPunchOutComboBox.SelectedIndex == 0;
            ForgetPunchOutLeaveEarlyValue.Visible = visible;
            ForgetPunchOutLeaveEarlyLabel.Visible = visible;
            if (visible)
            {
                if ((int)ForgetPunchOutLeaveEarlyValue.Value == 65535)
                {
                    ForgetPunchOutLeaveEarlyValue.Value = 0;
                }
            }
            else
            {
                ForgetPunchOutLeaveEarlyValue.Value = 65535;
            }
        }

        private void VaildOvertimeCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            ValidOvertimeValue.Enabled = ValidOvertimeCheckBox.Checked;
        }
        /// <summary>
        /// The breakfast deduction is editable only while this overtime box is checked.
        /// </summary>
        private void AdvanceInOvertimeCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            DeductBreakfastValue.Enabled = AdvanceInOvertimeCheckBox.Checked;
        }
        /// <summary>
        /// The supper deduction is editable only while this overtime box is checked.
        /// </summary>
        private void LateForOvertimeCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            DeductSupperValue.Enabled = LateForOvertimeCheckBox.Checked;
        }
        private void WorkTimePerDayCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            WorkTimePerDayValue.Enabled = WorkTimePerDayCheckBox.Checked;
        }
        private void ValidAttRecordSpanTimeCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            ValidAttRecordSpanTimeValue.Enabled = ValidAttRecordSpanTimeCheckBox.Checked;
        }
        /// <summary>
        /// These handlers act only when a box becomes checked. Clearing the other box raises its
        /// handler with Checked false, which does nothing, so they cannot loop. The two
        /// record-source boxes may both stay checked; only strict excludes them.
        /// </summary>
        private void AccessControlRecordsCalcAttendanceCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (AccessControlRecordsCalcAttendanceCheckBox.Checked)
            {
                strictAttendanceCheckBox.Checked = false;
            }
        }
        /// <summary>
        /// Checking strict clears both record-source boxes, and checking either of those clears
        /// strict.
        /// </summary>
        private void strictAttendanceCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (strictAttendanceCheckBox.Checked)
            {
                AccessControlRecordsCalcAttendanceCheckBox.Checked = false;
                InOutRecordsCalcAttendanceCheckBox.Checked = false;
            }
        }
        /// <summary>
        /// Changes only visibility; the hidden box keeps its Checked state, and that state is still
        /// saved.
        /// </summary>
        private void WeekendWorkTimeAsOvertimeCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            AttendanceRuleForWeekendOvertimeCheckBox.Visible = this.WeekendWorkTimeAsOvertimeCheckBox.Checked;
        }
        private void InOutRecordsCalcAttendanceCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (InOutRecordsCalcAttendanceCheckBox.Checked)
            {
                strictAttendanceCheckBox.Checked = false;
            }
        }
    }
}
