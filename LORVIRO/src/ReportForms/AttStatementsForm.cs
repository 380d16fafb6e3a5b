using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using LORVIRO.AttForms;
using LORVIRO.Controls;
using LORVIRO.Entity;
using LORVIRO.ImportForms;
using LORVIRO.Reports;
using LORVIRO.Res;

namespace LORVIRO.ReportForms
{
    /// <summary>
    /// 考勤报表窗体: the reports window. The users chosen on the left are handed to every report;
    /// each tab holds one report (daily results REP10003, monthly summary REP10004, daily clock-in
    /// table REP10005) with its own date range, query filter and paging, and the toolbar
    /// calculates, exports, prints or sets the columns of the report shown. The last tab is the
    /// scheduling view (REP40001): the shift of every chosen user on every day of a range, set
    /// by applying a week, month or cycle pattern from the scheduling pattern window, or day by
    /// day in the main window's per-day scheduling window (Guider.AttScheduleForm).
    /// The main window's report and attendance buttons show it, and its schedule button shows
    /// it on the scheduling view (SelectedSchedulingReport).
    /// </summary>
    public partial class AttStatementsForm : BaseForm
    {
        #region Fields

        /// <summary>
        /// The reports in tab order; the scheduling tab comes after them.
        /// </summary>
        private ReportBaseUC[] reports;

        /// <summary>
        /// Most days the scheduling view lays out as columns at once.
        /// </summary>
        private const int MaxSchedulingDays = 366;

        /// <summary>
        /// Imports punches from an Excel file (the data import wizard), beside the export.
        /// </summary>
        private ToolStripButton importToolStripButton;

        /// <summary>
        /// Clock columns (1, 2, ...) the punch import reads at least.
        /// </summary>
        private const int MinImportClocks = 24;

        #endregion

        #region Constructors

        public AttStatementsForm()
        {
            InitializeComponent();

            importToolStripButton = new ToolStripButton();
            importToolStripButton.Image = Res.Images.FromExcel;
            importToolStripButton.ImageTransparentColor = Color.Magenta;
            importToolStripButton.Name = "importToolStripButton";
            importToolStripButton.Click += new EventHandler(importToolStripButton_Click);
            statementsToolStrip.Items.Insert(statementsToolStrip.Items.IndexOf(exportToolStripButton) + 1, importToolStripButton);

            reports = new ReportBaseUC[] { rep10003, rep10004, rep10005 };
            foreach (ReportBaseUC report in reports)
            {
                report.MessageSend += new EventHandler<ReportEventArgs>(report_MessageSend);
            }
            userSelector.SelectedUserChanged += new EventHandler(userSelector_SelectedUserChanged);

            DateTime firstDay = DateTime.Today.AddDays(1 - DateTime.Today.Day);
            schedulingFromDateTimePicker.Value = firstDay;
            schedulingToDateTimePicker.Value = firstDay.AddMonths(1).AddDays(-1);

            Translate();
        }

        #endregion

        #region Translate

        protected override void Translate()
        {
            base.Translate();
            this.Text = Labels.Report;

            rep10003TabPage.Text = Labels.Day + " " + Labels.Result;
            rep10004TabPage.Text = Labels.Month + " " + Labels.Summary;
            rep10005TabPage.Text = Labels.Day + " " + Labels.Clock;
            schedulingTabPage.Text = Labels.Rep40001;

            processToolStripButton.Text = Labels.Calculate;
            processToolStripButton.ToolTipText = Labels.AnalysisTips;
            exportToolStripButton.Text = Labels.Export;
            importToolStripButton.Text = Labels.Import;
            importToolStripButton.ToolTipText = Labels.ImportData;
            printToolStripButton.ToolTipText = Labels.Report;
            columnsToolStripButton.Text = Labels.SetColumnWidth;
            columnsToolStripButton.ToolTipText = Labels.SetShowColumnsAndWidth;
            returnToolStripButton.Text = Labels.Return;

            schedulingFromLabel.Text = Res.Att.From;
            schedulingToLabel.Text = Res.Att.To;
            schedulingQueryButton.Text = Labels.Query;
            schedulingSetButton.Text = Labels.SchedulingShift;
            schedulingDayButton.Text = Labels.Day + " " + Labels.SchedulingShift;
            schedulingShowModeLabel.Text = Labels.ShowMode;
            schedulingShowModeComboBox.Items.Clear();
            schedulingShowModeComboBox.Items.AddRange(new object[] { Labels.SchedulingUseName, Labels.SchedulingUseID });
            schedulingFromDateTimePicker.CustomFormat = Res.Att.DateFormat;
            schedulingToDateTimePicker.CustomFormat = Res.Att.DateFormat;
        }

        #endregion

        #region Public

        /// <summary>
        /// Shows the scheduling view.
        /// </summary>
        public void SelectedSchedulingReport()
        {
            reportTabControl.SelectedTab = schedulingTabPage;
        }

        #endregion

        #region Load and close

        private void AttStatementsForm_Load(object sender, EventArgs e)
        {
            SetLocation();
            userSelector.CreateMainMenu();

            int idMode = 0;
            try
            {
                idMode = UserSettings.Instance.Rep40001IdMode;
            }
            catch (Exception)
            {
            }
            schedulingShowModeComboBox.SelectedIndex = (idMode == 1) ? 1 : 0;
            schedulingShowModeComboBox.SelectedIndexChanged += new EventHandler(schedulingShowModeComboBox_SelectedIndexChanged);

            // The report shown last time comes back, unless the scheduling view was asked for
            // before the window loaded.
            if (reportTabControl.SelectedTab != schedulingTabPage)
            {
                int index = 0;
                try
                {
                    index = UserSettings.Instance.ReportIndex;
                }
                catch (Exception)
                {
                }
                if (index >= 0 && index < reportTabControl.TabCount)
                    reportTabControl.SelectedIndex = index;
            }
            reportTabControl.SelectedIndexChanged += new EventHandler(reportTabControl_SelectedIndexChanged);

            SetUsers();
            UpdateToolStrip();
        }

        /// <summary>
        /// A report that is still calculating, saving, exporting or printing keeps the window
        /// open, so its workers finish with their report.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            foreach (ReportBaseUC report in reports)
            {
                if (report.IsBusy)
                {
                    e.Cancel = true;
                    statementsToolStripStatusLabel.Text = Labels.Working;
                    return;
                }
            }
            base.OnFormClosing(e);
        }

        private void returnToolStripButton_Click(object sender, EventArgs e)
        {
            foreach (ReportBaseUC report in reports)
            {
                if (report.IsBusy)
                {
                    statementsToolStripStatusLabel.Text = Labels.Working;
                    return;
                }
            }
            Return();
        }

        #endregion

        #region Reports

        /// <summary>
        /// The report on the selected tab; null on the scheduling view.
        /// </summary>
        private ReportBaseUC CurrentReport
        {
            get
            {
                int index = reportTabControl.SelectedIndex;
                if (index >= 0 && index < reports.Length)
                    return reports[index];
                return null;
            }
        }

        /// <summary>
        /// Every report works on the users chosen on the left.
        /// </summary>
        private void SetUsers()
        {
            List<User> users = userSelector.GetSelectedUsers();
            foreach (ReportBaseUC report in reports)
            {
                report.Users = new List<User>(users);
            }
        }

        private void userSelector_SelectedUserChanged(object sender, EventArgs e)
        {
            SetUsers();
        }

        private void reportTabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                UserSettings.Instance.ReportIndex = reportTabControl.SelectedIndex;
            }
            catch (Exception)
            {
            }
            statementsToolStripStatusLabel.Text = string.Empty;
            statementsToolStripProgressBar.Visible = false;
            SetUsers();
            UpdateToolStrip();
        }

        /// <summary>
        /// Only the result reports calculate; the scheduling view has none of the report
        /// commands.
        /// </summary>
        private void UpdateToolStrip()
        {
            ReportBaseUC report = CurrentReport;
            processToolStripButton.Enabled = (report == rep10003 || report == rep10004);
            exportToolStripButton.Enabled = (report != null);
            importToolStripButton.Enabled = (report != null);
            printToolStripButton.Enabled = (report != null);
            columnsToolStripButton.Enabled = (report != null);
        }

        /// <summary>
        /// Calculates the attendance results of the chosen users over the report's date range;
        /// the report queries them again when they are saved.
        /// </summary>
        private void processToolStripButton_Click(object sender, EventArgs e)
        {
            ReportBaseUC report = CurrentReport;
            if (report == null || report.IsBusy) return;
            SetUsers();
            report.Process();
        }

        /// <summary>
        /// Exports the queried records of the report to an Excel (.xls) or a text file.
        /// </summary>
        private void exportToolStripButton_Click(object sender, EventArgs e)
        {
            ReportBaseUC report = CurrentReport;
            if (report == null || report.IsBusy) return;
            SetUsers();

            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.Filter = "Excel (*.xls)|*.xls|Text (*.txt)|*.txt";
                dialog.FilterIndex = 1;
                dialog.AddExtension = true;
                dialog.OverwritePrompt = true;
                dialog.Title = Labels.Export;
                string tag = (report.ReportView.Tag == null) ? "REPORT" : report.ReportView.Tag.ToString();
                dialog.FileName = string.Format("{0}_{1}", tag, DateTime.Now.ToString("yyyyMMddHHmmss"));
                if (dialog.ShowDialog(this) != DialogResult.OK) return;

                ExportType exportType = (dialog.FilterIndex == 2) ? ExportType.Text : ExportType.Excel97;
                report.Export(exportType, dialog.FileName);
            }
        }

        /// <summary>
        /// The data import wizard for punches: choose the file, check the rows, import them
        /// through the report (ReportBaseUC.ImportDataProcess). The punch import has no field
        /// page (AttImport); the sheet's columns are taken by the headers the punch export
        /// writes (GetImportColumns).
        /// </summary>
        private void importToolStripButton_Click(object sender, EventArgs e)
        {
            ReportBaseUC report = CurrentReport;
            if (report == null || report.IsBusy) return;

            using (ImportDataForm importForm = new ImportDataForm())
            {
                importForm.AttImport = true;
                importForm.SetImportFormInfo(Labels.ImportData);
                importForm.ThirdStepForm = new ImportDataThird();
                importForm.ThirdStepForm.ColumnsKeyValue = GetImportColumns(report);
                importForm.FourthStep = new ImportDataFourth();
                importForm.FourthStep.Report = report;
                importForm.FourthStep.SetTitleLabel();
                importForm.ShowDialog(this);
            }
        }

        /// <summary>
        /// The column map of the punch import: each REP10001 column (the layout of the punch
        /// exports) read from the header its export writes (the caption without dots), and the
        /// numbered clock columns of the daily clock-in table (1, 2, ... of REP10005: as many as
        /// the report shows, at least MinImportClocks), so its export comes back in.
        /// </summary>
        private static System.Collections.SortedList GetImportColumns(ReportBaseUC report)
        {
            System.Collections.SortedList columns = new System.Collections.SortedList();
            using (DataGridView grid = new DataGridView())
            {
                LORVIRO.Att.Report.CreateRep10001Columns(grid, false);
                foreach (DataGridViewColumn column in grid.Columns)
                {
                    columns[column.Tag.ToString()] = column.HeaderText.Replace(".", string.Empty);
                }
            }
            int clocks = MinImportClocks;
            foreach (DataGridViewColumn column in report.ReportView.Columns)
            {
                int number;
                if (column.Tag != null && int.TryParse(column.Tag.ToString(), out number) && number > clocks)
                    clocks = number;
            }
            for (int i = 1; i <= clocks; i++)
            {
                columns[i.ToString()] = i.ToString();
            }
            return columns;
        }

        private void printToolStripButton_Click(object sender, EventArgs e)
        {
            ReportBaseUC report = CurrentReport;
            if (report == null || report.IsBusy) return;
            SetUsers();
            report.Print();
        }

        /// <summary>
        /// The operator's shown columns and widths of the report; they apply at once.
        /// </summary>
        private void columnsToolStripButton_Click(object sender, EventArgs e)
        {
            ReportBaseUC report = CurrentReport;
            if (report == null || report.ReportView.Tag == null) return;

            using (UserColumnsSettings settings = new UserColumnsSettings())
            {
                settings.BindColumns(report.ReportView.Columns, report.ReportView.Tag.ToString());
                if (settings.ShowDialog(this) == DialogResult.OK)
                {
                    report.SetColumnWidth(Guider.Operator.UID, false);
                }
            }
        }

        /// <summary>
        /// Shows a report's message in the status bar, with its progress when it has one (-1
        /// means none; 100 ends it).
        /// </summary>
        private void report_MessageSend(object sender, ReportEventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new EventHandler<ReportEventArgs>(report_MessageSend), sender, e);
                return;
            }
            // Only the report shown talks to the status bar.
            if (sender != CurrentReport) return;

            statementsToolStripStatusLabel.Text = e.Message;
            int percentage = e.ProgressPercentage;
            if (percentage >= 0 && percentage < 100)
            {
                statementsToolStripProgressBar.Visible = true;
                statementsToolStripProgressBar.Value = percentage;
            }
            else
            {
                statementsToolStripProgressBar.Visible = false;
            }
        }

        #endregion

        #region Scheduling view

        private void schedulingQueryButton_Click(object sender, EventArgs e)
        {
            BindScheduling();
        }

        private void schedulingShowModeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                UserSettings.Instance.Rep40001IdMode = schedulingShowModeComboBox.SelectedIndex;
            }
            catch (Exception)
            {
            }
            if (schedulingDataGridView.Rows.Count > 0) BindScheduling();
        }

        /// <summary>
        /// Checks the chosen users and the range, with a message when they don't do.
        /// </summary>
        private bool CheckSchedulingCondition(List<User> users, DateTime from, DateTime to)
        {
            if (users.Count == 0)
            {
                LORVIRO.Att.Utils.ShowMessage(Messages.UserAlarm, MessageBoxIcon.Asterisk);
                return false;
            }
            if (from > to)
            {
                LORVIRO.Att.Utils.ShowMessage(Messages.ErrBeginDateOverEnd, MessageBoxIcon.Asterisk);
                return false;
            }
            if ((to - from).Days + 1 > MaxSchedulingDays)
            {
                LORVIRO.Att.Utils.ShowMessage(Messages.DateAlarm, MessageBoxIcon.Asterisk);
                return false;
            }
            return true;
        }

        /// <summary>
        /// One row per chosen user (department, PIN, name) and one column per day. A scheduled
        /// day shows its segment, shift or shift group, coloured by kind; a day without one shows
        /// the user's default shift in grey.
        /// </summary>
        private void BindScheduling()
        {
            List<User> users = userSelector.GetSelectedUsers();
            DateTime from = schedulingFromDateTimePicker.Value.Date;
            DateTime to = schedulingToDateTimePicker.Value.Date;
            if (!CheckSchedulingCondition(users, from, to)) return;

            Cursor = Cursors.WaitCursor;
            try
            {
                schedulingDataGridView.SuspendLayout();
                schedulingDataGridView.Rows.Clear();
                schedulingDataGridView.Columns.Clear();

                AddSchedulingColumn("Dept", Labels.Dept, 80, true);
                AddSchedulingColumn("PIN", Labels.PIN, 60, true);
                AddSchedulingColumn("UserName", Labels.Username, 80, true);
                for (DateTime day = from; day <= to; day = day.AddDays(1))
                {
                    DataGridViewColumn column = AddSchedulingColumn(day.ToString("yyyyMMdd"),
                        day.ToString(Res.Att.ShortMonthDayFormat) + Environment.NewLine + day.ToString("ddd"), 64, false);
                    if (day.DayOfWeek == DayOfWeek.Saturday || day.DayOfWeek == DayOfWeek.Sunday)
                        column.HeaderCell.Style.ForeColor = Color.Red;
                }

                Dictionary<string, ShiftRecord> scheduled = new Dictionary<string, ShiftRecord>();
                foreach (ShiftRecord record in ShiftRecord.GetShiftRecords(users, from, to))
                {
                    scheduled[SchedulingKey(record.UID, record.DutyDay)] = record;
                }

                foreach (User user in users)
                {
                    int rowIndex = schedulingDataGridView.Rows.Add();
                    DataGridViewRow row = schedulingDataGridView.Rows[rowIndex];
                    row.Tag = user;
                    row.Cells[0].Value = (user.Dept == null) ? string.Empty : user.Dept.Name;
                    row.Cells[1].Value = user.PIN;
                    row.Cells[2].Value = user.UserName;

                    int columnIndex = 3;
                    for (DateTime day = from; day <= to; day = day.AddDays(1), columnIndex++)
                    {
                        DataGridViewCell cell = row.Cells[columnIndex];
                        ShiftRecord record;
                        if (scheduled.TryGetValue(SchedulingKey(user.UID, day), out record) && !string.IsNullOrEmpty(record.ShiftId))
                        {
                            cell.Value = GetShiftText(record.ShiftId);
                            cell.Tag = record.ShiftId;
                            cell.ToolTipText = record.ShiftId;
                            cell.Style.BackColor = GetShiftColor(record.ShiftId);
                        }
                        else if (!string.IsNullOrEmpty(user.AttId))
                        {
                            cell.Value = GetShiftText(user.AttId);
                            cell.ToolTipText = Labels.Default + ": " + user.AttId;
                            cell.Style.ForeColor = Color.Gray;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LORVIRO.Att.Utils.ShowMessage(ex.Message, MessageBoxIcon.Error);
            }
            finally
            {
                schedulingDataGridView.ResumeLayout();
                Cursor = Cursors.Default;
            }
        }

        private DataGridViewColumn AddSchedulingColumn(string tag, string header, int width, bool frozen)
        {
            DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
            column.Name = tag;
            column.Tag = tag;
            column.HeaderText = header;
            column.Width = width;
            // Many day columns must stay under the grid's limit on the sum of fill weights.
            column.FillWeight = 1;
            column.SortMode = DataGridViewColumnSortMode.NotSortable;
            column.ReadOnly = true;
            schedulingDataGridView.Columns.Add(column);
            column.Frozen = frozen;
            return column;
        }

        private static string SchedulingKey(int uid, DateTime day)
        {
            return uid.ToString() + "|" + day.ToString("yyyyMMdd");
        }

        /// <summary>
        /// The name or the ID of a segment, shift or shift group, as the show mode says; an ID
        /// that names none shows as it is.
        /// </summary>
        private string GetShiftText(string id)
        {
            if (schedulingShowModeComboBox.SelectedIndex == 1) return id;

            Segment segment = Segment.GetSegment(id);
            if (segment != null) return segment.Name;
            Shift shift = Shift.GetShift(id);
            if (shift != null) return shift.Name;
            ShiftGroup group = ShiftGroup.GetShiftGroup(id);
            if (group != null) return group.Name;
            return id;
        }

        /// <summary>
        /// A segment takes its own colour (LightCyan when it has none), a shift LightYellow and a
        /// shift group LightPink, as in the scheduling pattern window.
        /// </summary>
        private static Color GetShiftColor(string id)
        {
            Segment segment = Segment.GetSegment(id);
            if (segment != null)
            {
                Color color = Color.FromName(segment.Color);
                if (color.A == 0 && color.R == 0 && color.G == 0 && color.B == 0)
                    color = Color.LightCyan;
                return color;
            }
            if (Shift.GetShift(id) != null) return Color.LightYellow;
            if (ShiftGroup.GetShiftGroup(id) != null) return Color.LightPink;
            return Color.LightSkyBlue;
        }

        private void schedulingSetButton_Click(object sender, EventArgs e)
        {
            SetScheduling();
        }

        /// <summary>
        /// Opens the main window's per-day scheduling window (a month calendar) on the chosen
        /// users; Query then shows the days it saved.
        /// </summary>
        private void schedulingDayButton_Click(object sender, EventArgs e)
        {
            List<User> users = userSelector.GetSelectedUsers();
            if (!CheckSchedulingCondition(users, schedulingFromDateTimePicker.Value.Date, schedulingToDateTimePicker.Value.Date)) return;
            AttShiftRecordForm attScheduleForm = (Owner as Guider).AttScheduleForm;
            attScheduleForm.Users = users;
            attScheduleForm.Show();
            attScheduleForm.Activate();
        }

        /// <summary>
        /// Opens the scheduling pattern window, then writes its pattern over the range for every
        /// chosen user: a week pattern by weekday (its day 0 is Monday), a month pattern by day of
        /// the month, a cycle of N days counted from the first day of the range. A day the
        /// pattern leaves unset keeps its schedule; a day set to no shift is cleared.
        /// </summary>
        private void SetScheduling()
        {
            List<User> users = userSelector.GetSelectedUsers();
            DateTime from = schedulingFromDateTimePicker.Value.Date;
            DateTime to = schedulingToDateTimePicker.Value.Date;
            if (!CheckSchedulingCondition(users, from, to)) return;

            List<SchedulingMode> modes;
            int patternMode;
            int spanDays;
            using (ShiftSetting shiftSetting = new ShiftSetting())
            {
                shiftSetting.ShowDialog(this);
                // Adding a shift from the pattern window hides it while the rule window runs and
                // shows it again modelessly; it is kept modal until it is applied or left.
                while (!shiftSetting.IsDisposed && shiftSetting.Visible && shiftSetting.SchedulingModes.Count == 0)
                {
                    shiftSetting.Hide();
                    shiftSetting.ShowDialog(this);
                }
                if (shiftSetting.IsDisposed) return;
                modes = new List<SchedulingMode>(shiftSetting.SchedulingModes);
                GetPatternMode(shiftSetting, modes, out patternMode, out spanDays);
            }
            if (modes.Count == 0) return;

            if (LORVIRO.Att.Utils.ShowMessage(Messages.SaveSchedulingTip, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
                return;

            Dictionary<int, string> pattern = new Dictionary<int, string>();
            foreach (SchedulingMode mode in modes)
            {
                int day;
                // A later entry for the same day (the pattern window appends on every apply)
                // wins.
                if (int.TryParse(mode.Day, out day))
                    pattern[day] = mode.ShiftId ?? string.Empty;
            }

            Cursor = Cursors.WaitCursor;
            int saved = 0;
            int total = users.Count * ((to - from).Days + 1);
            int done = 0;
            statementsToolStripProgressBar.Visible = true;
            try
            {
                int operatorUid = (Guider.Operator == null) ? -1 : Guider.Operator.UID;
                foreach (User user in users)
                {
                    for (DateTime day = from; day <= to; day = day.AddDays(1))
                    {
                        done++;
                        string shiftId;
                        if (!pattern.TryGetValue(GetPatternDay(patternMode, spanDays, from, day), out shiftId)) continue;

                        ShiftRecord record = new ShiftRecord();
                        record.UID = user.UID;
                        record.DutyDay = day;
                        record.ShiftId = shiftId;
                        record.IsNew = true;
                        record.CreateUID = operatorUid;
                        record.Save();
                        saved++;

                        statementsToolStripProgressBar.Value = (int)(done * 100L / total);
                        statementsToolStripStatusLabel.Text = string.Format(Messages.AttendanceInProcess,
                            user.UserName + " " + day.ToString(Res.Att.DateFormat));
                        if (saved % 20 == 0) Application.DoEvents();
                    }
                }
                statementsToolStripStatusLabel.Text = Messages.OperateCompleted;
            }
            catch (Exception ex)
            {
                statementsToolStripStatusLabel.Text = Messages.OperateFailure;
                LORVIRO.Att.Utils.ShowMessage(ex.Message, MessageBoxIcon.Error);
            }
            finally
            {
                statementsToolStripProgressBar.Visible = false;
                Cursor = Cursors.Default;
            }
            BindScheduling();
        }

        /// <summary>
        /// The pattern day of a date: 0 (week, Monday is 0), 1 (month, the day of the month) or 2
        /// (a cycle of spanDays days from the first day of the range).
        /// </summary>
        private static int GetPatternDay(int patternMode, int spanDays, DateTime from, DateTime day)
        {
            switch (patternMode)
            {
                case 1:
                    return day.Day;
                case 2:
                    return (spanDays > 0) ? (day - from).Days % spanDays : (day - from).Days;
                default:
                    return ((int)day.DayOfWeek + 6) % 7;
            }
        }

        /// <summary>
        /// Reads the pattern window's show mode (week, month or cycle) and cycle length from its
        /// controls. Without them the mode follows the days used: up to 6 a week, 1 to 31 a
        /// month, otherwise a cycle as long as the days used.
        /// </summary>
        private static void GetPatternMode(ShiftSetting shiftSetting, List<SchedulingMode> modes, out int patternMode, out int spanDays)
        {
            patternMode = -1;
            spanDays = 0;

            Control[] found = shiftSetting.Controls.Find("showModeToolStripComboBox", true);
            if (found.Length > 0 && found[0] is ComboBox)
                patternMode = (found[0] as ComboBox).SelectedIndex;
            found = shiftSetting.Controls.Find("spanDayNumericUpDown", true);
            if (found.Length > 0 && found[0] is NumericUpDown)
                spanDays = (int)(found[0] as NumericUpDown).Value;

            if (patternMode >= 0 && patternMode <= 2) return;

            int minDay = int.MaxValue;
            int maxDay = 0;
            foreach (SchedulingMode mode in modes)
            {
                int day;
                if (!int.TryParse(mode.Day, out day)) continue;
                if (day < minDay) minDay = day;
                if (day > maxDay) maxDay = day;
            }
            if (maxDay <= 6)
            {
                patternMode = 0;
            }
            else if (minDay >= 1 && maxDay <= 31)
            {
                patternMode = 1;
            }
            else
            {
                patternMode = 2;
                spanDays = maxDay + 1;
            }
        }

        #endregion
    }
}
