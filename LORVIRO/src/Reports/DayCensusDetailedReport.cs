/*
 * Shows one user's attendance for one day, lets the operator correct its punches, leave, scheduled
 * shift, default shift and comment, and recalculates the day after each change. Setting
 * UserAttResultRecord fills every panel through BindAll. After an edit window or a delete, the
 * punches or leave are read again and compared with a signature of what was shown; only a
 * difference leads to DataChanged and ReprocessDay. ReprocessDay drives two background workers,
 * one calculating and one saving, and ProcessFinished rereads the result when they are done. The
 * processing flag is shared by all steps: it disables the buttons, blocks closing and hides the
 * three change flags until the run ends.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Text;
using System.Windows.Forms;

using LORVIRO.Att;
using LORVIRO.AttForms;
using LORVIRO.Controls;
using LORVIRO.Core;
using LORVIRO.Entity;
using LORVIRO.Res;

namespace LORVIRO.Reports
{
    /// <summary>
    /// 日考勤明细: one user's attendance on one day, opened by double-clicking a row of the daily
    /// results report (REP10003). It shows the day's punches, leave, the shift scheduled for the
    /// day, the user's default shift and the calculated values, and lets the operator correct
    /// them: a punch or a leave entry is added, edited (AttRecordEditForm / AttLeaveEditForm) or
    /// deleted, the day's shift or the default shift is set, the rules are opened, and the
    /// comment of the day is written.
    /// A change of the day's data or schedule recalculates the day here, and the report queries
    /// again when the window closes (SchedulingOrDataIsChanged); a default-shift change has the
    /// report recalculate the user (UserDefaultShiftChanged), a rule change every user
    /// (RuleIsChange).
    /// </summary>
    public partial class DayCensusDetailedReport : BaseForm
    {
        #region Fields

        /// <summary>
        /// The day's result record. ReloadResult replaces it after each recalculation, so a later
        /// comment save writes to the record read last.
        /// </summary>
        private AttResultRecord userAttResultRecord;
        /// <summary>
        /// Taken from the record when it is set; the punch, leave and schedule queries and the
        /// default shift all use this object.
        /// </summary>
        private User user;

        /// <summary>
        /// The three flags are set by actions in this window and never cleared here; the public
        /// properties read them.
        /// </summary>
        private bool ruleIsChange = false;
        private bool userDefaultShiftChanged = false;
        private bool schedulingOrDataIsChanged = false;

        /// <summary>
        /// Signatures of the punches and leave shown, to tell whether an edit window changed them.
        /// </summary>
        private string recordsSignature = string.Empty;
        /// <summary>
        /// Each signature holds one entry per row, in the grid's sorted order, so it does not
        /// depend on the order the query returns.
        /// </summary>
        private string leavesSignature = string.Empty;

        /// <summary>
        /// The recalculation of the day: its workers, and whether calculating has ended and the
        /// last saving pass has started.
        /// </summary>
        private AttProcess dayProcess = null;
        private bool processing = false;
        private bool processDone = false;
        private bool finalSaveStarted = false;
        /// <summary>
        /// Set when a change arrives during a run; ProcessFinished then starts one more run, so
        /// several changes made during one run lead to only one rerun.
        /// </summary>
        private bool reprocessAgain = false;

        #endregion

        #region Constructors

        public DayCensusDetailedReport()
        {
            InitializeComponent();
            Translate();
            // The comment panel starts hidden and the window is sized without it; a caller can
            // call ShowComments(true) afterwards.
            ShowComments(false);
        }

        #endregion

        #region Properties

        /// <summary>
        /// The day shown: its user and date. Setting it fills the window.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public AttResultRecord UserAttResultRecord
        {
            get { return userAttResultRecord; }
            set
            {
                userAttResultRecord = value;
                // The user is taken before BindAll, which returns without filling anything when
                // either value is null, so setting null leaves the controls as they were.
                user = (value == null) ? null : value.User;
                BindAll();
            }
        }

        /// <summary>
        /// The rules were opened from here, so every user's results may have changed. Reads false
        /// while the day is still being recalculated.
        /// </summary>
        [Browsable(false)]
        public bool RuleIsChange
        {
            get { return ruleIsChange && !processing; }
        }

        /// <summary>
        /// The user's default shift was changed, so the user's results may have changed on every
        /// day.
        /// </summary>
        [Browsable(false)]
        public bool UserDefaultShiftChanged
        {
            get { return userDefaultShiftChanged && !processing; }
        }

        /// <summary>
        /// The day's punches, leave, schedule or comment were changed; the day has been
        /// recalculated here.
        /// </summary>
        [Browsable(false)]
        public bool SchedulingOrDataIsChanged
        {
            get { return schedulingOrDataIsChanged && !processing; }
        }

        private DateTime Day
        {
            // The time of day is dropped, so every query covers the whole day. The record must be
            // set before this is read.
            get { return userAttResultRecord.AttDate.Date; }
        }

        #endregion

        #region Translate

        protected override void Translate()
        {
            base.Translate();
            this.Text = Labels.Result;

            dinLabel.Text = Labels.DIN;
            userNameLabel.Text = Labels.Username;
            deptLabel.Text = Labels.Dept;
            // Written as Res.Att because a bare Att resolves to the LORVIRO.Att namespace here.
            dateLabel.Text = Res.Att.Date;
            dayShiftLabel.Text = Labels.SchedulingShift;
            defaultShiftLabel.Text = Labels.Default;
            setDayShiftButton.Text = Labels.Set;
            setDefaultShiftButton.Text = Labels.Set;
            ruleButton.Text = Labels.AttRule;

            recordsGroupBox.Text = Labels.Clock;
            recordTimeColumn.HeaderText = Res.Att.Time;
            recordTypeColumn.HeaderText = Labels.AttType;
            recordRemarkColumn.HeaderText = Labels.Remark;
            addRecordButton.Text = Labels.AppendClocks;
            editRecordButton.Text = Labels.Edit;
            deleteRecordButton.Text = Labels.Delete;

            leavesGroupBox.Text = Labels.AskForLeave;
            leaveFromColumn.HeaderText = Res.Att.From;
            leaveToColumn.HeaderText = Res.Att.To;
            leaveTypeColumn.HeaderText = Labels.AttType;
            leaveRemarkColumn.HeaderText = Labels.Remark;
            addLeaveButton.Text = Labels.AskForLeave;
            editLeaveButton.Text = Labels.Edit;
            deleteLeaveButton.Text = Labels.Delete;

            resultGroupBox.Text = Labels.Result;
            resultItemColumn.HeaderText = Labels.AttTypeItemName;
            resultValueColumn.HeaderText = Labels.Result;
            resultUnitColumn.HeaderText = Labels.Unit;

            commentsGroupBox.Text = Labels.Remark;
            saveCommentsButton.Text = Labels.Save;
            returnButton.Text = Labels.Return;
        }

        #endregion

        #region Public

        /// <summary>
        /// Shows or hides the comment of the day (the report's remark column).
        /// </summary>
        public void ShowComments(bool show)
        {
            commentsGroupBox.Visible = show;
            // The return button goes below the last visible panel. Example: if the result panel
            // ends at 400, the button's top is 408, and the client height is 408 plus the button
            // height, an 8 pixel gap and the status strip height.
            int height = resultGroupBox.Bottom + 8;
            if (show) height = commentsGroupBox.Bottom + 8;
            this.ClientSize = new System.Drawing.Size(this.ClientSize.Width, height + returnButton.Height + 8 + dayStatusStrip.Height);
            returnButton.Top = height;
            if (show) commentsTextBox.Focus();
        }

        #endregion

        #region Bind

        private void BindAll()
        {
            // Nothing is shown until both the record and its user are known.
            if (userAttResultRecord == null || user == null) return;

            dinValueLabel.Text = user.DIN.ToString();
            userNameValueLabel.Text = user.UserName;
            deptValueLabel.Text = (user.Dept == null) ? string.Empty : user.Dept.Name;
            // The date is followed by the weekday name in the current culture.
            dateValueLabel.Text = Day.ToString(Res.Att.DateFormat) + " " + Day.ToString("dddd");
            commentsTextBox.Text = userAttResultRecord.Remark;

            // Shift lists come first; the punch and leave binds end in UpdateButtons, which needs
            // the grids filled.
            BindShiftLists();
            BindRecords();
            BindLeaves();
            BindResult();
        }

        /// <summary>
        /// A segment, shift or shift group to pick; ID empty means none.
        /// </summary>
        private class ShiftItem
        {
            public readonly string ID;
            public readonly string Text;

            public ShiftItem(string id, string text)
            {
                ID = id;
                Text = text;
            }

            public override string ToString()
            {
                return Text;
            }
        }

        private void BindShiftLists()
        {
            List<ShiftItem> items = new List<ShiftItem>();
            // The first item has an empty ID and stands for no shift; SelectShift falls back to it
            // when an ID is not found.
            items.Add(new ShiftItem(string.Empty, Labels.EmptyShitf));
            // Segments, shifts and shift groups share one list, and SelectShift picks the first
            // item whose ID matches, so a segment is preferred if an ID appears in two kinds.
            foreach (Segment segment in Segment.Segments)
            {
                items.Add(new ShiftItem(segment.ID, string.Format("{0} ({1}-{2})", segment.Name,
                    segment.StartWorkTime.ToString(Res.Att.ShortTimeFormat), segment.OffWorkTime.ToString(Res.Att.ShortTimeFormat))));
            }
            foreach (Shift shift in Shift.Shifts)
            {
                items.Add(new ShiftItem(shift.ID, string.Format("{0} ({1})", shift.Name, Labels.AttShift)));
            }
            foreach (ShiftGroup group in ShiftGroup.ShiftGroups)
            {
                items.Add(new ShiftItem(group.ID, string.Format("{0} ({1})", group.Name, Labels.AttShiftGroup)));
            }

            dayShiftComboBox.Items.Clear();
            defaultShiftComboBox.Items.Clear();
            // Both boxes get the same item objects, so each box's selection is kept apart only by
            // its SelectedIndex.
            foreach (ShiftItem item in items)
            {
                dayShiftComboBox.Items.Add(item);
                defaultShiftComboBox.Items.Add(item);
            }

            // The day box shows the day's schedule entry, and "none" if there is no entry; the
            // default box shows the user's AttId.
            ShiftRecord dayRecord = GetDayShiftRecord();
            SelectShift(dayShiftComboBox, (dayRecord == null) ? string.Empty : dayRecord.ShiftId);
            SelectShift(defaultShiftComboBox, user.AttId);
        }

        private static void SelectShift(ComboBox comboBox, string id)
        {
            // Cleared first, so a search that finds nothing ends on item 0 and not on an older
            // pick. A null ID is treated as empty and matches the "none" item.
            comboBox.SelectedIndex = -1;
            for (int i = 0; i < comboBox.Items.Count; i++)
            {
                if ((comboBox.Items[i] as ShiftItem).ID == (id ?? string.Empty))
                {
                    comboBox.SelectedIndex = i;
                    return;
                }
            }
            if (comboBox.Items.Count > 0) comboBox.SelectedIndex = 0;
        }

        private static string GetSelectedShiftId(ComboBox comboBox)
        {
            ShiftItem item = comboBox.SelectedItem as ShiftItem;
            // No selection gives the same empty ID as the "none" item.
            return (item == null) ? string.Empty : item.ID;
        }

        /// <summary>
        /// The schedule entry of the user on the day, or null.
        /// </summary>
        private ShiftRecord GetDayShiftRecord()
        {
            List<User> users = new List<User>();
            users.Add(user);
            // The query covers only this user and day, but each entry is checked again and the
            // first match is returned.
            foreach (ShiftRecord record in ShiftRecord.GetShiftRecords(users, Day, Day))
            {
                if (record.UID == user.UID && record.DutyDay.Date == Day)
                    return record;
            }
            return null;
        }

        /// <summary>
        /// The punches of the day in time order.
        /// </summary>
        private void BindRecords()
        {
            List<AttRecord> records = AttRecord.GetAttRecords(user, Day);
            // Sorting by clock time orders the rows and the signature alike, so the signature
            // changes only when the punches themselves change.
            records.Sort(delegate(AttRecord a, AttRecord b) { return a.Clock.CompareTo(b.Clock); });

            StringBuilder signature = new StringBuilder();
            recordsDataGridView.Rows.Clear();
            foreach (AttRecord record in records)
            {
                int index = recordsDataGridView.Rows.Add(record.Clock.ToString("HH:mm:ss"), GetTypeName(record.AttTypeId), record.Remark);
                // The row keeps the record object, so edit and delete act on exactly the punch
                // shown.
                recordsDataGridView.Rows[index].Tag = record;
                // Time to the second, type and remark make up each entry. Example: if an edit only
                // changes an empty remark to "late", that entry differs and the day is
                // recalculated; a cancelled edit window leaves the string equal.
                signature.AppendFormat("{0:yyyyMMddHHmmss}|{1}|{2};", record.Clock, record.AttTypeId, record.Remark);
            }
            recordsSignature = signature.ToString();
            // Clearing the rows moves the current row, so the edit and delete buttons are set
            // again.
            UpdateButtons();
        }

        /// <summary>
        /// The leave entries that touch the day.
        /// </summary>
        private void BindLeaves()
        {
            List<AttLeaveRecord> leaves = AttLeaveRecord.GetAttLeaveRecords(user, Day);
            leaves.Sort(delegate(AttLeaveRecord a, AttLeaveRecord b) { return a.FromDate.CompareTo(b.FromDate); });

            StringBuilder signature = new StringBuilder();
            leavesDataGridView.Rows.Clear();
            foreach (AttLeaveRecord leave in leaves)
            {
                int index = leavesDataGridView.Rows.Add(leave.FromDate.ToString(Res.Att.FullTimeFormat),
                    leave.ToDate.ToString(Res.Att.FullTimeFormat), GetTypeName(leave.AttTypeId), leave.Remark);
                leavesDataGridView.Rows[index].Tag = leave;
                // Times are kept to the minute here, so leave that differs only in seconds counts
                // as unchanged.
                signature.AppendFormat("{0:yyyyMMddHHmm}|{1:yyyyMMddHHmm}|{2}|{3};", leave.FromDate, leave.ToDate, leave.AttTypeId, leave.Remark);
            }
            leavesSignature = signature.ToString();
            UpdateButtons();
        }

        /// <summary>
        /// The calculated value of every result item; items with a value come in blue.
        /// </summary>
        private void BindResult()
        {
            resultDataGridView.Rows.Clear();
            // Every result item gets a row, even if the record has no value for it.
            foreach (AttTypeItem item in AttResultRecord.GetResultTypeItems())
            {
                decimal value = decimal.Zero;
                // A missing value or one that cannot be converted shows as 0 instead of stopping
                // the bind.
                try
                {
                    if (userAttResultRecord.Values.Contains(item.ID))
                        value = Convert.ToDecimal(userAttResultRecord.Values[item.ID], CultureInfo.InvariantCulture);
                }
                catch (Exception)
                {
                }
                // Stored values are read with the invariant culture and shown in the current one
                // with at most two decimals. Example: 7.456 shows as 7.46, and 8 shows as 8.
                int index = resultDataGridView.Rows.Add(GetTypeName(item.ID), value.ToString("0.##", CultureInfo.CurrentCulture), item.Unit.ToString());
                // Rows whose value is 0 keep the grid's default color.
                if (value != decimal.Zero)
                    resultDataGridView.Rows[index].DefaultCellStyle.ForeColor = System.Drawing.Color.MediumBlue;
            }
        }

        /// <summary>
        /// Re-reads the day's result after it was calculated again.
        /// </summary>
        private void ReloadResult()
        {
            try
            {
                List<User> users = new List<User>();
                users.Add(user);
                // The range runs from the start of the day to one second before the next day, for
                // example 00:00:00 to 23:59:59.
                foreach (AttResultRecord record in AttResultRecord.GetKindRecords(users, Day, Day.AddDays(1).AddSeconds(-1), string.Empty))
                {
                    if (record.UID == user.UID && record.AttDate.Date == Day)
                    {
                        // The first matching record replaces the one held. If there is none, or
                        // the query fails, the old record stays and is shown again.
                        userAttResultRecord = record;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                LORVIRO.Att.Utils.ShowMessage(ex.Message, MessageBoxIcon.Error);
            }
            // Text typed in the comment box but not saved is replaced by the stored remark.
            commentsTextBox.Text = userAttResultRecord.Remark;
            BindResult();
        }

        private static string GetTypeName(string attTypeId)
        {
            // An empty ID gives an empty name. An unknown ID, or a type with no name, shows the ID
            // itself.
            if (string.IsNullOrEmpty(attTypeId)) return string.Empty;
            AttTypeItem item = AttTypeItem.GetAttTypeItem(attTypeId);
            if (item == null || string.IsNullOrEmpty(item.Name)) return attTypeId;
            return item.Name;
        }

        private void UpdateButtons()
        {
            // During a run every action is disabled, so no new change can start while the day is
            // being saved; double-clicks check processing themselves.
            bool enable = !processing;
            bool hasRecord = recordsDataGridView.CurrentRow != null && recordsDataGridView.CurrentRow.Tag is AttRecord;
            bool hasLeave = leavesDataGridView.CurrentRow != null && leavesDataGridView.CurrentRow.Tag is AttLeaveRecord;

            addRecordButton.Enabled = enable;
            editRecordButton.Enabled = enable && hasRecord;
            deleteRecordButton.Enabled = enable && hasRecord;
            addLeaveButton.Enabled = enable;
            editLeaveButton.Enabled = enable && hasLeave;
            deleteLeaveButton.Enabled = enable && hasLeave;
            setDayShiftButton.Enabled = enable;
            setDefaultShiftButton.Enabled = enable;
            ruleButton.Enabled = enable;
            saveCommentsButton.Enabled = enable;
        }

        #endregion

        #region Punches

        private void addRecordButton_Click(object sender, EventArgs e)
        {
            AttRecord record = new AttRecord();
            record.DIN = user.DIN;
            DateTime now = DateTime.Now;
            // The new punch falls on the shown day at the current hour and minute, with seconds at
            // zero. Example: opened at 14:37:52, it is set to 14:37:00 on Day.
            record.Clock = Day.AddHours(now.Hour).AddMinutes(now.Minute);
            record.IsNew = true;
            // Whether the day is recalculated is decided by AfterRecordsEdited from the punches
            // read again, not from the window's result.
            EditRecord(record);
        }

        private void editRecordButton_Click(object sender, EventArgs e)
        {
            AttRecord record = SelectedRecord;
            if (record != null) EditRecord(record);
        }

        private void recordsDataGridView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Row index -1 is the header row. Double-clicks are ignored during a run, as the
            // buttons are.
            if (e.RowIndex < 0 || processing) return;
            AttRecord record = recordsDataGridView.Rows[e.RowIndex].Tag as AttRecord;
            if (record != null) EditRecord(record);
        }

        private AttRecord SelectedRecord
        {
            get
            {
                if (recordsDataGridView.CurrentRow == null) return null;
                return recordsDataGridView.CurrentRow.Tag as AttRecord;
            }
        }

        /// <summary>
        /// The punch edit window saves the punch in place of the one shown; the day is calculated
        /// again when the punches differ afterwards.
        /// </summary>
        private void EditRecord(AttRecord record)
        {
            try
            {
                AttRecordEditForm editForm = new AttRecordEditForm(record);
                editForm.ShowDialog(this);
                // The punches are bound again after an error as well, so the grid shows what is
                // stored.
                if (!editForm.IsDisposed) editForm.Dispose();
            }
            catch (Exception ex)
            {
                LORVIRO.Att.Utils.ShowMessage(ex.Message, MessageBoxIcon.Error);
            }
            AfterRecordsEdited();
        }

        private void deleteRecordButton_Click(object sender, EventArgs e)
        {
            AttRecord record = SelectedRecord;
            if (record == null) return;
            // Only an OK answer to the confirmation deletes.
            if (LORVIRO.Att.Utils.ShowDelAlertMessage() != DialogResult.OK) return;
            try
            {
                record.Delete();
            }
            catch (Exception ex)
            {
                LORVIRO.Att.Utils.ShowMessage(ex.Message, MessageBoxIcon.Error);
            }
            // If the delete failed, the reread punches match the signature and nothing is
            // recalculated.
            AfterRecordsEdited();
        }

        private void AfterRecordsEdited()
        {
            // The old signature is kept before BindRecords builds the new one; only a difference
            // marks the data as changed.
            string before = recordsSignature;
            BindRecords();
            if (before != recordsSignature) DataChanged();
        }

        #endregion

        #region Leave

        private void addLeaveButton_Click(object sender, EventArgs e)
        {
            AttLeaveRecord leave = new AttLeaveRecord();
            leave.UID = user.UID;
            // The leave covers the day's segment when the day has one, otherwise office hours.
            DateTime from = Day.AddHours(9);
            // Example: with no segment found, the leave runs from 09:00 to 18:00 on Day.
            DateTime to = Day.AddHours(18);
            // The segment of the day's result is tried first, then the user's default shift. An ID
            // that is a shift or shift group finds no segment, so office hours stay.
            Segment segment = Segment.GetSegment(userAttResultRecord.AttId);
            if (segment == null && !string.IsNullOrEmpty(user.AttId)) segment = Segment.GetSegment(user.AttId);
            if (segment != null)
            {
                from = Day.Add(segment.StartWorkTime.TimeOfDay);
                to = Day.Add(segment.OffWorkTime.TimeOfDay);
                // An overnight segment ends on the next day. Example: start 22:00 and off 06:00
                // give to <= from, so the leave ends at 06:00 the following day.
                if (to <= from) to = to.AddDays(1);
            }
            leave.FromDate = from;
            leave.ToDate = to;
            List<AttTypeItem> leaveItems = AttTypeItem.GetAttTypeItems("D");
            // The first item returned for "D" becomes the default type; if there is none the type
            // is left empty.
            leave.AttTypeId = (leaveItems.Count > 0) ? leaveItems[0].ID : string.Empty;
            leave.IsNew = true;
            EditLeave(leave);
        }

        private void editLeaveButton_Click(object sender, EventArgs e)
        {
            AttLeaveRecord leave = SelectedLeave;
            if (leave != null) EditLeave(leave);
        }

        private void leavesDataGridView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || processing) return;
            AttLeaveRecord leave = leavesDataGridView.Rows[e.RowIndex].Tag as AttLeaveRecord;
            if (leave != null) EditLeave(leave);
        }

        private AttLeaveRecord SelectedLeave
        {
            get
            {
                if (leavesDataGridView.CurrentRow == null) return null;
                return leavesDataGridView.CurrentRow.Tag as AttLeaveRecord;
            }
        }

        private void EditLeave(AttLeaveRecord leave)
        {
            try
            {
                AttLeaveEditForm editForm = new AttLeaveEditForm(leave);
                editForm.ShowDialog(this);
                if (!editForm.IsDisposed) editForm.Dispose();
            }
            catch (Exception ex)
            {
                LORVIRO.Att.Utils.ShowMessage(ex.Message, MessageBoxIcon.Error);
            }
            AfterLeavesEdited();
        }

        private void deleteLeaveButton_Click(object sender, EventArgs e)
        {
            AttLeaveRecord leave = SelectedLeave;
            if (leave == null) return;
            if (LORVIRO.Att.Utils.ShowDelAlertMessage() != DialogResult.OK) return;
            try
            {
                // A failed delete still rebinds; the leave then matches its signature and nothing
                // is recalculated.
                leave.Delete();
            }
            catch (Exception ex)
            {
                LORVIRO.Att.Utils.ShowMessage(ex.Message, MessageBoxIcon.Error);
            }
            AfterLeavesEdited();
        }

        private void AfterLeavesEdited()
        {
            // As with punches, only a difference in the reread leave entries recalculates the day.
            string before = leavesSignature;
            BindLeaves();
            if (before != leavesSignature) DataChanged();
        }

        private void dataGridView_CurrentCellChanged(object sender, EventArgs e)
        {
            // Both the punch and the leave grid use this handler, so moving in either one sets all
            // buttons again.
            UpdateButtons();
        }

        #endregion

        #region Shifts and rules

        /// <summary>
        /// Schedules the picked shift on the day; "no shift" clears the day's schedule, so the
        /// default shift applies again.
        /// </summary>
        private void setDayShiftButton_Click(object sender, EventArgs e)
        {
            string shiftId = GetSelectedShiftId(dayShiftComboBox);
            try
            {
                ShiftRecord record = GetDayShiftRecord();
                if (record == null)
                {
                    // With no entry for the day, picking "none" has nothing to clear, so nothing
                    // is saved or recalculated.
                    if (string.IsNullOrEmpty(shiftId)) return;
                    record = new ShiftRecord();
                    record.UID = user.UID;
                    record.DutyDay = Day;
                    record.IsNew = true;
                    // With no operator signed in, the creator is stored as -1.
                    record.CreateUID = (Guider.Operator == null) ? -1 : Guider.Operator.UID;
                }
                else if (record.ShiftId == shiftId)
                {
                    // The same shift as stored saves nothing and does not recalculate.
                    return;
                }
                record.ShiftId = shiftId;
                record.Save();
            }
            catch (Exception ex)
            {
                LORVIRO.Att.Utils.ShowMessage(ex.Message, MessageBoxIcon.Error);
                // A failed save returns here, so the day is not recalculated.
                return;
            }
            // A saved "none" keeps the entry with an empty shift ID; it is not deleted.
            DataChanged();
        }

        /// <summary>
        /// Makes the picked shift the user's default shift; the report calculates the user again
        /// over its range when this window closes.
        /// </summary>
        private void setDefaultShiftButton_Click(object sender, EventArgs e)
        {
            string shiftId = GetSelectedShiftId(defaultShiftComboBox);
            // A null default shift is compared as empty, so choosing "none" for a user without one
            // does nothing.
            if (shiftId == (user.AttId ?? string.Empty)) return;
            try
            {
                user.AttId = shiftId;
                user.Save();
                // Only the flag is set; this window does not recalculate for a default-shift
                // change.
                userDefaultShiftChanged = true;
                dayStatusLabel.Text = Messages.OperateSuccess;
            }
            catch (Exception ex)
            {
                LORVIRO.Att.Utils.ShowMessage(ex.Message, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Opens the attendance rules; the report calculates all its users again when this
        /// window closes.
        /// </summary>
        private void ruleButton_Click(object sender, EventArgs e)
        {
            using (AttRuleForm ruleForm = new AttRuleForm())
            {
                // The rule window is disposed when it closes.
                ruleForm.ShowDialog(this);
            }
            // Set whatever the operator did in the rule window, even if nothing was saved.
            ruleIsChange = true;
            // Segments and shifts may have been added or renamed there.
            BindShiftLists();
        }

        #endregion

        #region Comments

        private void saveCommentsButton_Click(object sender, EventArgs e)
        {
            // Leading and trailing spaces are dropped; a remark equal to the stored one, with null
            // counted as empty, saves nothing.
            string remark = commentsTextBox.Text.Trim();
            if (remark == (userAttResultRecord.Remark ?? string.Empty)) return;
            try
            {
                userAttResultRecord.Remark = remark;
                // Marked as not new before saving, since the record was read from the stored
                // results.
                userAttResultRecord.IsNew = false;
                userAttResultRecord.Save();
                // A comment change sets the flag but does not recalculate the day.
                schedulingOrDataIsChanged = true;
                dayStatusLabel.Text = Messages.OperateSuccess;
            }
            catch (Exception ex)
            {
                LORVIRO.Att.Utils.ShowMessage(ex.Message, MessageBoxIcon.Error);
            }
        }

        #endregion

        #region Recalculate the day

        private void DataChanged()
        {
            // The flag is set before the run starts, so a failed start is still reported once the
            // run has ended.
            schedulingOrDataIsChanged = true;
            ReprocessDay();
        }

        /// <summary>
        /// Calculates the user's day again with the attendance process, saving its result in
        /// batches as the report does; a change made meanwhile runs it once more afterwards.
        /// </summary>
        private void ReprocessDay()
        {
            // A change during a run only queues a rerun, which ProcessFinished starts.
            if (processing)
            {
                reprocessAgain = true;
                return;
            }

            List<User> users = new List<User>();
            users.Add(user);

            // State is reset for each run; the save handlers use processDone and finalSaveStarted
            // to find the last saving pass.
            processing = true;
            processDone = false;
            finalSaveStarted = false;
            reprocessAgain = false;
            UpdateButtons();
            dayStatusLabel.Text = Labels.Working;
            dayProgressBar.Value = 0;
            dayProgressBar.Visible = true;

            try
            {
                // Each run uses a new process. Its handlers are attached here and removed in
                // ProcessFinished, so a finished process no longer updates this window.
                dayProcess = new AttProcess();
                dayProcess.InintBackgroundWorker();
                dayProcess.ProcessAttRecordBackgroudWroker.ProgressChanged += ProcessWorker_ProgressChanged;
                dayProcess.ProcessAttRecordBackgroudWroker.RunWorkerCompleted += ProcessWorker_RunWorkerCompleted;
                dayProcess.SaveAttRecordBackgroudWroker.ProgressChanged += SaveWorker_ProgressChanged;
                dayProcess.SaveAttRecordBackgroudWroker.RunWorkerCompleted += SaveWorker_RunWorkerCompleted;
                // The range covers the whole day, ending one second before midnight.
                dayProcess.StartBackgroundWorker(users, Day, Day.AddDays(1).AddSeconds(-1));
            }
            catch (Exception ex)
            {
                // ProcessFinished runs before the message, so processing is cleared, the result
                // reread and the buttons enabled again.
                ProcessFinished();
                LORVIRO.Att.Utils.ShowMessage(ex.Message, MessageBoxIcon.Error);
            }
        }

        private void ProcessWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Only values from 0 to 100 are put on the bar.
            if (e.ProgressPercentage >= 0 && e.ProgressPercentage <= 100)
                dayProgressBar.Value = e.ProgressPercentage;
            if (e.UserState is string) dayStatusLabel.Text = (string)e.UserState;

            // As in the report: every tenth percent saves what is calculated so far.
            if ((e.ProgressPercentage % 10) == 0 && !dayProcess.SaveAttRecordBackgroudWroker.IsBusy)
                dayProcess.SaveAttRecordBackgroudWroker.RunWorkerAsync();
        }

        private void ProcessWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Set before the error check, so the saver's completion handler knows that calculating
            // has ended.
            processDone = true;
            if (e.Error != null)
            {
                ProcessFinished();
                LORVIRO.Att.Utils.ShowMessage(e.Error.Message, MessageBoxIcon.Error);
                return;
            }
            // One more saving pass after calculating ends takes the last results.
            if (!dayProcess.SaveAttRecordBackgroudWroker.IsBusy)
            {
                finalSaveStarted = true;
                dayProcess.SaveAttRecordBackgroudWroker.RunWorkerAsync();
            }
        }

        private void SaveWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            dayStatusLabel.Text = Messages.Saving;
            // The final pass reaching 100 percent ends the run. A later completion event then
            // finds processing false and returns.
            if (e.ProgressPercentage == 100 && processDone && finalSaveStarted)
                ProcessFinished();
        }

        private void SaveWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Completions of saves that started while calculating was still running are ignored
            // here; the calculation's completion decides what follows.
            if (!processing || !processDone) return;
            if (e.Error != null)
            {
                ProcessFinished();
                LORVIRO.Att.Utils.ShowMessage(e.Error.Message, MessageBoxIcon.Error);
                return;
            }
            // The pass that just ended began before calculating ended, so one more pass picks up
            // the last results.
            if (!finalSaveStarted)
            {
                finalSaveStarted = true;
                dayProcess.SaveAttRecordBackgroudWroker.RunWorkerAsync();
                return;
            }
            ProcessFinished();
        }

        private void ProcessFinished()
        {
            // Several handlers can reach this method for one run; the guard makes only the first
            // one act.
            if (!processing) return;
            processing = false;
            if (dayProcess != null)
            {
                dayProcess.ProcessAttRecordBackgroudWroker.ProgressChanged -= ProcessWorker_ProgressChanged;
                dayProcess.ProcessAttRecordBackgroudWroker.RunWorkerCompleted -= ProcessWorker_RunWorkerCompleted;
                dayProcess.SaveAttRecordBackgroudWroker.ProgressChanged -= SaveWorker_ProgressChanged;
                dayProcess.SaveAttRecordBackgroudWroker.RunWorkerCompleted -= SaveWorker_RunWorkerCompleted;
            }
            dayProgressBar.Visible = false;
            dayStatusLabel.Text = Messages.OperateCompleted;
            // The result is reread before the buttons are enabled, so the grid and comment show
            // the recalculated day.
            ReloadResult();
            UpdateButtons();

            // A change made during the run starts the next run here, after the state has been
            // reset.
            if (reprocessAgain) ReprocessDay();
        }

        #endregion

        #region Close

        private void returnButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// The window stays open while the day is being calculated, so the report re-reads a
        /// finished result; the flags read false meanwhile, so the report does nothing yet.
        /// </summary>
        private void DayCensusDetailedReport_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (processing)
            {
                // Closing is refused while processing, and the status line shows that work is
                // still going on.
                e.Cancel = true;
                dayStatusLabel.Text = Labels.Working;
            }
        }

        private void DayCensusDetailedReport_Load(object sender, EventArgs e)
        {
            SetLocation();
            // Sets the initial button state for the rows selected when the window opens.
            UpdateButtons();
        }

        #endregion
    }
}
