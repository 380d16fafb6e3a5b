/*
 * Builds a month calendar grid and lets the user give every listed user a segment, shift or shift
 * group for the clicked days, then saves the resulting records on a background worker. The
 * constructor fills a six-row grid from the date picker's month and loads the choices from the
 * static Segment, Shift and ShiftGroup lists. Each day cell is paired with a CellInfo in
 * cellInfoList, which keeps the cell's date text and the ShiftRecord objects built for it.
 * Clicking a cell turns the selected choice into records. Save walks cellInfoList on the worker
 * thread and reports progress back to the status strip. Changing the date rebuilds the grid and
 * clears cellInfoList, so any records not yet saved are dropped.
 */
using System;
using System.Collections.Generic;
using LORVIRO.Entity;
using System.Windows.Forms;
using LORVIRO.Res;
using LORVIRO.Controls;
using System.Globalization;

namespace LORVIRO.AttForms {
    using Att = LORVIRO.Res.Att;
    public partial class AttShiftRecordForm : BaseForm {
        #region Constructors
        public AttShiftRecordForm() {
            InitializeComponent();

            // The six rows must exist before initDataGridView indexes Rows[rowIndex]; six is the
            // most a month can span, e.g. a 31-day month starting on Saturday fills rows 0 through
            // 5.
            shiftRecordDataGridView.Rows.Add(6);

            shiftRecordDataGridView.AutoGenerateColumns = false;
            shiftRecordDataGridView.DataSource = null;
            shiftRecordDataGridView.AllowUserToAddRows = false;
            shiftRecordDataGridView.AllowUserToDeleteRows = false;
            shiftRecordDataGridView.ReadOnly = true;
            shiftRecordDataGridView.SelectionMode = DataGridViewSelectionMode.CellSelect;
            shiftRecordDataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;

            // The grid must be filled before any cell is clicked, since cellInfoList is built here
            // and the click handler looks cells up in it.
            initDataGridView();
            initShiftCheckedListBox();

            BindEvent();
        }

        /// <summary>
        /// Pairs a grid cell with its original date text (initValue) and the records assigned to
        /// that day, so the text can be restored after the cell shows a shift name.
        /// </summary>
        private class CellInfo
        {
            private List<ShiftRecord> shiftRecords = new List<ShiftRecord>();
            public List<ShiftRecord> ShiftRecords
            {
                get { return shiftRecords; }
                set { shiftRecords = value; }
            }
            public DataGridViewCell cell;
            public Object initValue;
            public CellInfo(DataGridViewCell Dcell, Object OinitValue)
            {
                cell = Dcell;
                initValue = OinitValue;
            }


        }
        #endregion

        #region Init DataGridView
        /// <summary>
        /// Lays out the picker's month with one day per cell: the column comes from the weekday and
        /// the row moves on after each Saturday. For example, a month starting on Wednesday begins
        /// at row 0, column 3, and its first Saturday ends row 0.
        /// </summary>
        private void initDataGridView()
        {
            DateTime d = shiftRecordDateTimePicker.Value;
            DateTime firstDateTime = new DateTime(d.Year, d.Month, 1);
            DateTime firstPreviousMonthDateTime = firstDateTime.AddMonths(-1);
            DateTime firstNextMonthDateTime = firstDateTime.AddMonths(1);
            int days = (firstDateTime - firstPreviousMonthDateTime).Days;
            // days1 is the month length, e.g. 30 for a month whose next first-of-month lies 30
            // days later; it bounds the loop below.
            int days1 = (firstNextMonthDateTime - firstDateTime).Days;

            int rowIndex = 0;
            int colIndex = 0;
            DateTime cdt = firstDateTime;
            for (int i = 1; i <= days1; cdt = cdt.AddDays(1), i++)
            {
                colIndex = dayToInt(cdt.DayOfWeek);
                DataGridViewCell cell = shiftRecordDataGridView.Rows[rowIndex].Cells[colIndex];
                cell.Value = cdt.ToShortDateString();
                // The tooltip holds the date in Att.DateFormat, and the click handler parses it
                // back with ParseExact, so the two formats must stay the same.
                cell.ToolTipText = cdt.ToString(LORVIRO.Res.Att.DateFormat);

                CellInfo ci = new CellInfo(cell, cell.Value);
                cellInfoList.Add(ci);

                if (colIndex == 6) // 如果是周六，则换行，7天组成一周
                {
                    rowIndex++;
                }
            }
        }

        /// <summary>
        /// Each item's text has the form "Name:kind:ID". The click handler splits it on ':' and
        /// shows part 0 and stores part 2 as the ShiftId. The first item has no colon, so it acts
        /// as the clear command.
        /// </summary>
        private void initShiftCheckedListBox() {
            shiftCheckedListBox.Items.Clear();
            shiftCheckedListBox.Items.Add("清除排班信息", false);

            if (Segment.Segments != null) {
                for (int i = 0; i < Segment.Segments.Count; i++) {
                    shiftCheckedListBox.Items.Add(Segment.Segments[i].Name + ":时间段:" + Segment.Segments[i].ID, false);
                }
            }

            if (Shift.Shifts != null)
            {
                for (int i = 0; i < Shift.Shifts.Count; i++)
                {
                    shiftCheckedListBox.Items.Add(Shift.Shifts[i].Name + ":班次:" + Shift.Shifts[i].ID, false);
                }
            }

            if (ShiftGroup.ShiftGroups != null)
            {
                for (int i = 0; i < ShiftGroup.ShiftGroups.Count; i++)
                {
                    shiftCheckedListBox.Items.Add(ShiftGroup.ShiftGroups[i].Name + ":班组:" + ShiftGroup.ShiftGroups[i].ID, false);
                }
            }
        }
        #endregion

        #region bind event
        private void BindEvent()
        {
            cmdToolStrip.AddCmd.Click += new EventHandler(AddCmd_Click);
            cmdToolStrip.EditCmd.Click += new EventHandler(EditCmd_Click);
            cmdToolStrip.CancelCmd.Click += new EventHandler(CancelCmd_Click);
            cmdToolStrip.SaveCmd.Click += new EventHandler(SaveCmd_Click);
        }
        #endregion

        #region Fields
        private List<User> _users;

        private List<CellInfo> cellInfoList = new List<CellInfo>();

        /// <summary>
        /// Counts the users listed in the selector; save and cell clicks are refused while it is
        /// zero.
        /// </summary>
        private int UserCount {
            get { return userSelector.UserList.Items.Count; }
        }
        #endregion

        #region command event
        /// <summary>
        /// With users present, this starts the save, locks editing, and puts each cell's date text
        /// back. The records stay in cellInfoList for the worker to read.
        /// </summary>
        private void SaveCmd_Click(object sender, EventArgs e) {
            if (UserCount <= 0) {
                Utils.ShowMessage(Messages.UserAlarm, MessageBoxIcon.Asterisk);
                cmdToolStrip.SetCommandState(CmdToolStrip.CmdState.Add);
            }
            else {
                saveScheduleBackgroundWorker.RunWorkerAsync();
                EnableEditItems(false);
                foreach (CellInfo ci in cellInfoList) {
                    shiftRecordDataGridView[ci.cell.ColumnIndex, ci.cell.RowIndex].Value = ci.initValue;
                }
            }
        }

        private void CancelCmd_Click(object sender, EventArgs e) {
            EnableEditItems(false);
        }

        private void EditCmd_Click(object sender, EventArgs e) {
            EnableEditItems(true);
        }

        private void AddCmd_Click(object sender, EventArgs e) {
            EnableEditItems(true);
        }
        #endregion

        /// <summary>
        /// Maps the weekday to a grid column, matching the column order Sunday (0) through Saturday
        /// (6).
        /// </summary>
        private int dayToInt(DayOfWeek day) {
            switch (day) {
                case DayOfWeek.Sunday:
                    return 0;
                case DayOfWeek.Monday:
                    return 1;
                case DayOfWeek.Tuesday:
                    return 2;
                case DayOfWeek.Wednesday:
                    return 3;
                case DayOfWeek.Thursday:
                    return 4;
                case DayOfWeek.Friday:
                    return 5;
                case DayOfWeek.Saturday:
                    return 6;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Applies the highlighted list item to the newly current cell for every user. Cells with
        /// no value lie outside the month and are skipped.
        /// </summary>
        private void shiftRecordDataGridView_CurrentCellChanged(object sender, EventArgs e) {
            if (UserCount <= 0) {
                Utils.ShowMessage(Messages.UserAlarm, MessageBoxIcon.Asterisk);
                cmdToolStrip.SetCommandState(CmdToolStrip.CmdState.Add);
            }
            else {
                DataGridView dgv = sender as DataGridView;
                DataGridViewCell cell = dgv.CurrentCell;
                if (cell != null) {
                    if (cell.Value != null && shiftCheckedListBox.SelectedItem != null) {
                        string selectedValue = shiftCheckedListBox.SelectedItem.ToString();
                        string[] a = selectedValue.Split(':');
                        // A text such as "Early:班次:3" splits into three parts, giving the cell
                        // text "Early" and ShiftId "3".
                        if (a.Length > 1) {
                            cell.Value = a[0];

                            DateTime cellDate = DateTime.ParseExact(cell.ToolTipText, Att.DateFormat, DateTimeFormatInfo.CurrentInfo);

                            for (int i = 0; i < UserCount; i++) {
                                ShiftRecord sr = new ShiftRecord();
                                sr.UID = Users[i].UID;
                                sr.ShiftId = a[2];
                                sr.DutyDay = cellDate;
                                sr.LastUpdatedDate = DateTime.Now;
                                // A record counts as new only when no entry in the static
                                // ShiftRecord.ShiftRecords has the same UID and DutyDay. If that
                                // list is null, every record is new.
                                if (ShiftRecord.ShiftRecords != null) {
                                    bool isOld = false;
                                    foreach (ShiftRecord OldSR in ShiftRecord.ShiftRecords) {
                                        if (sr.UID == OldSR.UID && sr.DutyDay == OldSR.DutyDay) {
                                            isOld = true;
                                        }
                                    }
                                    if (!isOld) {
                                        sr.IsNew = true;
                                        sr.CreateDate = DateTime.Now;
                                    }
                                }
                                else {
                                    sr.IsNew = true;
                                    sr.CreateDate = DateTime.Now;
                                }

                                // Inside the cell's own record list, a record with the same UID
                                // and DutyDay is replaced; if none matches, isExist stays true and
                                // the record is added. So clicking the same day again overwrites
                                // the earlier choice instead of adding to it.
                                foreach (CellInfo ci in cellInfoList) {
                                    if (cell == ci.cell && ci.ShiftRecords != null) {
                                        bool isExist = true;
                                        for (int j = 0; j < ci.ShiftRecords.Count; j++) {
                                            if (ci.ShiftRecords[j].UID == sr.UID && ci.ShiftRecords[j].DutyDay == sr.DutyDay) {
                                                ci.ShiftRecords[j] = sr;
                                                isExist = false;
                                            }
                                        }
                                        if (isExist) {
                                            ci.ShiftRecords.Add(sr);
                                        }
                                        break;
                                    }
                                }
                            }
                        }
                        // The clear item has no colon, so the split yields one part. The cell then
                        // gets its date text back and its pending records are dropped.
                        if (a.Length == 1) {
                            foreach (CellInfo ci in cellInfoList) {
                                if (ci.cell == cell) {
                                    cell.Value = ci.initValue;
                                    ci.ShiftRecords = new List<ShiftRecord>();
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds the grid for the new month. Clearing the rows and cellInfoList first stops old
        /// CellInfo entries from pointing at removed cells.
        /// </summary>
        private void scheduleDateTimePicker_ValueChanged(object sender, EventArgs e) {
            shiftRecordDataGridView.Rows.Clear();
            shiftRecordDataGridView.Rows.Add(6);
            cellInfoList.Clear();
            initDataGridView();
            foreach (CellInfo ci in cellInfoList) {
                if (shiftRecordDataGridView.CurrentCell == ci.cell) {
                    shiftRecordDataGridView.CurrentCell.Value = ci.initValue;
                    ci.ShiftRecords = new List<ShiftRecord>();
                }
            }
        }

        /// <summary>
        /// Unchecks every other item whenever one changes, so at most one choice stays checked.
        /// </summary>
        private void shiftCheckedListBox_ItemCheck(object sender, ItemCheckEventArgs e) {
            for (int i = 0; i < shiftCheckedListBox.Items.Count; i++) {
                if (i != e.Index) {
                    shiftCheckedListBox.SetItemCheckState(i, CheckState.Unchecked);
                }
            }
        }

        /// <summary>
        /// Each read asks the selector again for the selected users, so two reads can return
        /// different lists if the selection changed in between.
        /// </summary>
        public List<User> Users {
            get
            {
                _users = userSelector.GetSelectedUsers();
                return _users;
            }
            set
            {
                _users = value;
                userSelector.AddUsers(_users);
            }
        }

        /// <summary>
        /// Adds the users to the selector and opens editing, but only when the Users list is not
        /// empty.
        /// </summary>
        private void BindUsers()
        {
            if (Users != null && Users.Count > 0)
            {
                userSelector.AddUsers(Users);
                cmdToolStrip.SetCommandState(CmdToolStrip.CmdState.Add);
                EnableEditItems(true);
            }
        }

        private void AttShiftRecord_Load(object sender, EventArgs e) {
            userSelector.CreateMainMenu();
            SetLocation();

            cmdToolStrip.SetCommandState(CmdToolStrip.CmdState.Add);
            EnableEditItems(true);
        }

        /// <summary>
        /// Turns the list, the grid and the date picker on or off together. While they are off, the
        /// date can't change, so cellInfoList is not rebuilt during a save.
        /// </summary>
        private void EnableEditItems(bool enable)
        {
            shiftCheckedListBox.Enabled = enable;
            shiftRecordDataGridView.Enabled = enable;
            shiftRecordDateTimePicker.Enabled = enable;
        }

        /// <summary>
        /// 保存排班信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void saveScheduleBackgroundWorker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e) {
            // The first pass counts all records so that progress is a share of the total. If the
            // count is zero, the save loop never runs, so nothing is divided by it.
            int recordCellCountTmp = 0;
            for (int j = 0; j < cellInfoList.Count; j++)
            {
                if (cellInfoList[j].ShiftRecords != null)
                {
                    recordCellCountTmp += cellInfoList[j].ShiftRecords.Count;
                }
            }
            try
            {
                int i = 0;
                for (int j = 0; j < cellInfoList.Count; j++)
                {
                    if (cellInfoList[j].ShiftRecords != null)
                    {
                        for (int k = 0; k < cellInfoList[j].ShiftRecords.Count; k++)
                        {
                            cellInfoList[j].ShiftRecords[k].Save();
                            i++;
                            // For example, with 12 records in all, the 6th save gives (6/12)*100 =
                            // 50.
                            int percent = (int)(((float)i / (float)recordCellCountTmp) * 100);
                            String strState = String.Format(LORVIRO.Res.Messages.AttendanceInProcess, cellInfoList[j].ShiftRecords[k].UID.ToString() + "-" + cellInfoList[j].ShiftRecords[k].ShiftId + "-" + cellInfoList[j].ShiftRecords[k].DutyDay.ToString());
                            saveScheduleBackgroundWorker.ReportProgress(percent, strState);
                        }
                    }
                }
            }
            catch (Exception)
            {
                // The rethrown exception ends the worker, and it reaches RunWorkerCompleted as
                // e.Error.
                throw;
            }
        }

        /// <summary>
        /// BackgroundWorker raises this on the form's thread, so the status controls can be set
        /// here directly.
        /// </summary>
        private void saveScheduleBackgroundWorker_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e) {
            shiftRecordToolStripStatusLabel.Text = e.UserState.ToString();
            shiftRecordToolStripProgressBar.Value = e.ProgressPercentage;
        }

        /// <summary>
        /// A failed save shows its message; a finished one shows the completion text. The progress
        /// bar is hidden either way.
        /// </summary>
        private void saveScheduleBackgroundWorker_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e) {
            if (e.Error != null) {
                Utils.ShowMessage(e.Error.Message, MessageBoxIcon.Error);
            }
            else {
                shiftRecordToolStripStatusLabel.Text = Messages.OperateCompleted;
            }
            shiftRecordToolStripProgressBar.Visible = false;
        }


    }
}
