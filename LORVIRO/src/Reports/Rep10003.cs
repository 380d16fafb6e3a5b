/*
 * Shows a day-by-day attendance result report in a paged grid, one row per user per day, and lets
 * it be exported to text or Excel, printed, or reprocessed. Query filters the users, builds a
 * paged result source and binds the first page. BindReportView, export and print all build rows
 * through GetRecordsInfo, which calls GetRecordDecimalValue for the numeric columns, and through
 * GetSumRecordsInfo for the summary line. These rows must line up with the grid columns by index.
 * Process runs a process worker and a save worker one after the other, then queries again once
 * saving reaches 100 percent.
 */
#region Using directives

using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.OleDb;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;

using LORVIRO.Att;
using LORVIRO.AttForms;
using LORVIRO.Core;
using LORVIRO.Entity;
using LORVIRO.Res;

#endregion

namespace LORVIRO.Reports
{
    /// <summary>
    /// The report form. Query, bind, export and print share the filtered user list, the paged
    /// result source and the query condition held in its fields. Query must run before any of the
    /// others.
    /// </summary>
    public class Rep10003 : ReportBaseFilter
    {
        #region Declare
        private ToolStripButton queryResultToolStripButton;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripSeparator toolStripSeparator2;

        private ToolTip analysisToolTip;

        /// <summary>
        /// Stays null until a query finds at least one user. BindReportView returns early while it
        /// is null.
        /// </summary>
        private AttResultPageRecord ResultPageRecord = null;
        /// <summary>
        /// Users left after the result-type filter. When no filter is selected it is the same list
        /// object as Users. It feeds the paged source and every summary line.
        /// </summary>
        private List<User> FitterUser = new List<User>();

        private string DateFormat = Res.Att.ShortMonthDayFormat;

        /// <summary>
        /// Records of the page now shown. Grid row i shows record i, and the double-click handler
        /// relies on that.
        /// </summary>
        private List<AttResultRecord> CurentPageRecords = new List<AttResultRecord>();
        /// <summary>
        /// Holds the process and save background workers that Process starts and whose progress
        /// events this form handles.
        /// </summary>
        private AttProcess ProcessAndSave = new AttProcess();

        private System.ComponentModel.IContainer components = null;

        #endregion Declare

        public Rep10003()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Sets the grid to read-only with manual columns before the report columns are created.
        /// Any failure while creating columns or setting their widths is swallowed, so the form
        /// still opens.
        /// </summary>
        protected override void InitUserControls()
        {
            base.InitUserControls();

            analysisToolTip.SetToolTip(ReportView, Labels.AnalysisTips);
            ReportView.AutoGenerateColumns = false;
            ReportView.DataSource = null;
            ReportView.AllowUserToAddRows = false;
            ReportView.AllowUserToDeleteRows = false;
            ReportView.ReadOnly = true;
            ReportView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            ReportView.AllowUserToResizeColumns = true;
            ReportView.AllowUserToResizeRows = true;

            QueryFilter.DoubleClick += QueryFilter_DoubleClick;

            try
            {
                // Creates the report columns. Their Tag values ("Remark", "AttCounts", "G01" and
                // others) are read by string later, so every column needs a non-null Tag.
                Report.CreateRep10003Columns(ReportView);
                SetColumnWidth(Guider.Operator.UID, false);
            }
            catch
            {
            }

            ReportView.CellDoubleClick += ReportView_CellDoubleClick;
            ReportView.MouseMove += ReportView_MouseMove;
        }

        /// <summary>
        /// Shows the analysis hint once. It waits until the grid has rows, then unsubscribes
        /// itself, so later mouse moves do nothing.
        /// </summary>
        private void ReportView_MouseMove(object sender, MouseEventArgs e)
        {
            if (ReportView.Rows.Count > 0)
            {
                analysisToolTip.Active = true;
                analysisToolTip.Show(Labels.AnalysisTips, this, this.Height / 3, this.Width / 3, 4000);

                ReportView.MouseMove -= ReportView_MouseMove;
            }
        }

        /// <summary>
        /// Lets the administrator, or anyone with clock-in/out or leave rights, open the detail
        /// dialog for a record. Header double-clicks (RowIndex -1) and clicks on the summary row,
        /// whose index equals CurentPageRecords.Count, are ignored.
        /// </summary>
        private void ReportView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (Guider.Operator != User.Administrator 
                && !Guider.OperableResources.Contains(Resource.AmClockInOut) 
                && !Guider.OperableResources.Contains(Resource.AmForLeave))
            {
                Utils.ShowInsufficientPermissionsMessage();
            }
            else if (e.RowIndex >= 0 && e.RowIndex < CurentPageRecords.Count)
            {
                int index = e.RowIndex;
                AttResultRecord attResultRecord = CurentPageRecords[index];

                DayCensusDetailedReport dayReport = new DayCensusDetailedReport();
                dayReport.UserAttResultRecord = attResultRecord;
                // Double-clicking the Remark column opens the dialog with its comments area
                // already shown.
                if (e.ColumnIndex >= 0 && ReportView.Columns[e.ColumnIndex].Tag.ToString() == "Remark") dayReport.ShowComments(true);
                dayReport.FormClosing += dayReport_FormClosing;
                dayReport.ShowDialog();
            }
        }

        /// <summary>
        /// Reacts to what was changed in the detail dialog. A rule change reprocesses all users. A
        /// change to the default shift reprocesses only that record's user. A change to scheduling
        /// or data needs only a fresh query.
        /// </summary>
        void dayReport_FormClosing(object sender, FormClosingEventArgs e)
        {
            DayCensusDetailedReport dayReport = sender as DayCensusDetailedReport;

            if (dayReport.RuleIsChange)
            {
                Process();
            }
            else if (dayReport.UserDefaultShiftChanged || dayReport.SchedulingOrDataIsChanged)
            {
                if (dayReport.UserDefaultShiftChanged)
                {
                    // Keeps the full user list aside, swaps in the single user for Process, then
                    // puts the full list back so the following Query covers everyone again.
                    User[] users = new User[Users.Count];

                    Array.Copy(Users.ToArray(), users, Users.Count);

                    Users.Clear();

                    Users.Add(dayReport.UserAttResultRecord.User);

                    Process();
                    Users.Clear();

                    Users.AddRange(users);
                }

                Query();
            }
        }

        /// <summary>
        /// Sets the stored select type and the grid tag before the base builds the filter controls.
        /// After that, the sum toggle image shows the saved summary-line setting.
        /// </summary>
        protected override void AppendQueryFilterControls()
        {
            SelectItems =Personality.Rep10003SelectType;
            ReportView.Tag = "REP10003";

            base.AppendQueryFilterControls();

            SumButton.Image = Personality.Rep10003ShowSumLine ? Res.Images.CheckBox_checked : Res.Images.CheckBox_unchecked;
        }

        /// <summary>
        /// Flips the saved summary-line setting and its check image. The grid changes only at the
        /// next bind.
        /// </summary>
        protected override void SumButton_Click(object sender, EventArgs e)
        {
            Personality.Rep10003ShowSumLine = !Personality.Rep10003ShowSumLine;
            SumButton.Image = Personality.Rep10003ShowSumLine ? Res.Images.CheckBox_checked : Res.Images.CheckBox_unchecked;
        }

        protected override void Translate()
        {
            base.Translate();
        }

        /// <summary>
        /// Runs the base query, then narrows the users by the result types checked in the Query
        /// drop-down. Finally it rebuilds the paged source and binds page 1, or page 0 when nothing
        /// matched.
        /// </summary>
        public override bool Query()
        {
            bool bResult = base.Query();
            if (!bResult) return bResult;

            // Package query condition
            QueryCondition = string.Empty;

            StringBuilder condition = new StringBuilder();

            // Every drop-down entry with a Tag adds "tag;" to the condition, except the And and
            // All entries. For example, checking two types tagged "G01" and "C02" gives
            // "G01;C02;".
            foreach (ToolStripItem item in QueryToolStripSplitButton.DropDownItems)
            {
                if (item.Tag != null && item.Text != Labels.And && item.Text != Labels.All)
                    condition.AppendFormat("{0};", item.Tag);
            }

            if (condition.Length > 0)
            {
                // The entry just past the filter list is the And switch. A non-null Tag on it
                // means every selected type must hold, not any one of them.
                bool isAnd = (QueryToolStripSplitButton.DropDownItems[AttReslultFilterList.Count].Tag != null);
                QueryCondition = ProviderHelp.PackageAttResultQuery(condition.ToString(), isAnd);
                List<int> uids = new List<int>();
                // Asks for the UIDs of users who have matching results in the date range, then
                // keeps only those users from Users.
                uids = AttResultRecord.GetUserUids(Users, FromDate, ToDate, QueryCondition);
                FitterUser = Utils.GetFitterUser(uids, Users);
            }
            else
            {
                FitterUser = Users;
            }

            if (FitterUser.Count > 0)
            {
                ResultPageRecord = new AttResultPageRecord(FitterUser, FromDate, ToDate, QueryCondition);

                Report.SetUserColumnsHide(ReportView);
                TotalItems = ResultPageRecord.TotalItem;
            }
            else
            {
                TotalItems = 0;
            }

            // Page numbers start at 1. Zero means there is nothing to show.
            PositionPage = (TotalItems > 0) ? 1 : 0;
            BindReportView(PositionPage);

            return bResult;
        }

        /// <summary>
        /// Fills the grid with one page. Each record becomes a row built by GetRecordsInfo, and the
        /// last page also gets a slot for the summary row. Row colours are set in order, so a later
        /// rule overrides an earlier one.
        /// </summary>
        protected override void BindReportView(int pageIndex)
        {
            base.BindReportView(pageIndex);

            if (ResultPageRecord == null || pageIndex < 0) return;

            ResultPageRecord.CurentPageIndex = pageIndex;
            CurentPageRecords = ProviderHelp.BaseEntityToAttResultRecord(ResultPageRecord.CurentPageRecord);

            // On the last page EndItemIndex is one more than the record count. For example, 7
            // records give indexes 0 to 7, and index 7 is the summary slot.
            bool isLastPage = (pageIndex == ResultPageRecord.TotalPage);
            EndItemIndex = isLastPage ? CurentPageRecords.Count + 1 : CurentPageRecords.Count;

            int timeSegment = Shift.MaxTimeSegment();
            List<AttTypeItem> attTypeItems = AttResultRecord.GetResultTypeItems();

            for (int currentIndex = 0; currentIndex < EndItemIndex; currentIndex++)
            {
                ArrayList recordsInfo = new ArrayList();
                int validValueCount = 0;
                int newRowIndex = 0;
                DataGridViewRow dVRow = null;

                // Any index on a page that is not the last, and every index below the final one on
                // the last page, is a real record.
                if (!isLastPage || currentIndex < EndItemIndex - 1)
                {
                    AttResultRecord record = CurentPageRecords[currentIndex];

                    recordsInfo = GetRecordsInfo(record, ref validValueCount);
                    newRowIndex = ReportView.Rows.Add(recordsInfo.ToArray());

                    DayOfWeek weekDay = record.AttDate.DayOfWeek;
                    dVRow = ReportView.Rows[newRowIndex];

                    // Weekend
                    if (weekDay == DayOfWeek.Sunday)
                        dVRow.DefaultCellStyle.BackColor = Color.PowderBlue;
                    else if (weekDay == DayOfWeek.Saturday)
                        dVRow.DefaultCellStyle.BackColor = Color.Lavender;

                    // No record
                    if (validValueCount == 0)
                    {
                        // A row with no non-zero value gets this colour, replacing any weekend
                        // colour.
                        dVRow.DefaultCellStyle.BackColor = Color.LightCoral;
                    }
                    else
                    {
                        // For a row that has values, each non-zero decimal cell turns blue. A
                        // non-zero value in a G01, G02 or G03 column also colours the whole row.
                        // When several apply, the rightmost such column wins.
                        foreach (DataGridViewCell cell in dVRow.Cells)
                        {
                            if (cell.ValueType == typeof(decimal))
                            {
                                decimal decValue;
                                if (decimal.TryParse(cell.Value.ToString().Trim(), out decValue)
                                    && Convert.ToDecimal(cell.Value, CultureInfo.InvariantCulture) != decimal.Zero)
                                {
                                    cell.Style.ForeColor = System.Drawing.Color.MediumBlue;

                                    DataGridViewColumn col = ReportView.Columns[cell.ColumnIndex];
                                    string colTag = (string)col.Tag;
                                    // Leave
                                    if (colTag == "G01")
                                    {
                                        dVRow.DefaultCellStyle.BackColor = Color.LemonChiffon;
                                    }
                                    // Out
                                    else if (colTag == "G02")
                                    {
                                        dVRow.DefaultCellStyle.BackColor = Color.Moccasin;
                                    }
                                    else if (colTag == "G03")
                                    {
                                        dVRow.DefaultCellStyle.BackColor = Color.PeachPuff;
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    // The summary slot stays empty when the summary line is turned off. Only the
                    // last page gets a summary row in the grid.
                    if (Personality.Rep10003ShowSumLine)
                    {
                        recordsInfo = GetSumRecordsInfo(FitterUser, FromDate, ToDate, QueryCondition);
                        newRowIndex = ReportView.Rows.Add(recordsInfo.ToArray());

                        ReportView.Rows[newRowIndex].DefaultCellStyle.BackColor = Color.PowderBlue;
                    }
                }
            }
        }

        public override bool Export(ExportType exportType, string filename)
        {
            bool bResult = base.Export(exportType, filename);

            return bResult;
        }

        /// <summary>
        /// Writes every page of the current result to a text or Excel file on the export worker and
        /// reports progress per row. The file type is taken from whether the argument path contains
        /// "TXT".
        /// </summary>
        protected override void exportBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            base.exportBackgroundWorker_DoWork(sender, e);

            int dayPeriod = (ToDate - FromDate).Days;

            User[] users = new User[FitterUser.Count];
            Array.Copy(Users.ToArray(), users, FitterUser.Count);

            List<User> exportUsers = new List<User>();
            exportUsers.AddRange(users);

            string path = e.Argument as string;
            // Text
            if (path.ToUpper().Contains("TXT"))
            {
                #region
                try
                {
                    StringBuilder SBText = new StringBuilder(0);
                    // For text export the argument carries the file path, then '†', then the
                    // selected column list. Both parts are split out here.
                    string selectedColumns = path.Split('†')[1];
                    path = path.Split('†')[0];

                    string headInfo = Att.Utils.GetDataGridViewHeadInfo(ReportView, selectedColumns);
                    SBText.AppendLine(headInfo);

                    int currentIndex = 0;
                    // Loads each page of the paged source in turn. The export covers all results,
                    // not just the page on screen.
                    for (int pageIndex = 1; pageIndex <= TotalPages; pageIndex++)
                    {
                        List<AttResultRecord> attResultRecords = new List<AttResultRecord>();
                        ResultPageRecord.CurentPageIndex = pageIndex;
                        attResultRecords = ProviderHelp.BaseEntityToAttResultRecord(ResultPageRecord.CurentPageRecord);

                        foreach (AttResultRecord record in attResultRecords)
                        {
                            currentIndex++;

                            string lineInfo = string.Empty;
                            ArrayList recordsInfo = new ArrayList();
                            int validValueCount = 0;
                            recordsInfo = GetRecordsInfo(record, ref validValueCount);

                            lineInfo = Att.Utils.GetUserSelectedColumnInfo(recordsInfo, ReportView, selectedColumns);

                            SBText.Append(lineInfo);

                            // Add summarize line
                            if (currentIndex == TotalItems)
                            {
                                if (Personality.Rep10003ShowSumLine)
                                {
                                    recordsInfo = GetSumRecordsInfo(FitterUser, FromDate, ToDate, QueryCondition);
                                    lineInfo = Att.Utils.GetUserSelectedColumnInfo(recordsInfo, ReportView, selectedColumns);

                                    SBText.Append(lineInfo);
                                }

                                System.IO.File.AppendAllText(path, SBText.ToString());
                            }

                            // Percentage of rows done. For example, row 30 of 120 gives 25.
                            int value = (int)((float)currentIndex / TotalItems * 100f);
                            string state = string.Format(Messages.AttInProcess, record.User.UserName, record.AttDate.ToString("yyyy-MM-dd HH:mm:ss"));
                            exportBackgroundWorker.ReportProgress(value, state);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any failure while building or writing the text is shown to the user and ends
                    // the text export.
                    MessageBox.Show(ex.Message.ToString());
                }
                #endregion
            }
            else
            {
                #region
                string connStr = string.Empty;
                // Creates the Excel table and returns an insert command with one parameter per
                // visible grid column, plus the connection string through connStr. When it returns
                // null nothing is exported.
                OleDbCommand command = Att.Utils.CreateExcelTable(ReportView, out connStr, path);

                if (command != null)
                {
                    using (OleDbConnection conn = new OleDbConnection(connStr))
                    {
                        command.Connection = conn;
                        conn.Open();

                        ArrayList recordsInfo = new ArrayList();

                        int timeSegment = Shift.MaxTimeSegment();
                        List<AttTypeItem> attTypeItems = AttResultRecord.GetResultTypeItems();

                        for (int index = 0, pageIndex = 1; pageIndex <= TotalPages; pageIndex++)
                        {
                            ResultPageRecord.CurentPageIndex = pageIndex;
                            List<AttResultRecord> attResultRecords = ProviderHelp.BaseEntityToAttResultRecord(ResultPageRecord.CurentPageRecord);

                            // With the summary line on, each exported page ends with an extra
                            // summary row, not only the final page.
                            int maxColunts = Personality.Rep10003ShowSumLine ? attResultRecords.Count + 1 : attResultRecords.Count;

                            for (int i = 0; i < maxColunts; i++)
                            {
                                index++;
                                int validValueCount = 0;

                                // Record
                                if (i + 1 != maxColunts || !Personality.Rep10003ShowSumLine)
                                {
                                    recordsInfo = GetRecordsInfo(attResultRecords[i], ref validValueCount);
                                }
                                // Summarize
                                else
                                {
                                    recordsInfo = GetSumRecordsInfo(FitterUser, FromDate, ToDate, QueryCondition);
                                }

                                OleDbParameterCollection collection = command.Parameters;

                                int columnIndex = 0;
                                // Copies only the visible columns into the parameters in order.
                                // The row array must therefore have the same index layout as
                                // ReportView.Columns.
                                for (int j = 0; j < ReportView.Columns.Count; j++)
                                {
                                    DataGridViewColumn column = ReportView.Columns[j];

                                    if (column.Visible)
                                    {
                                        collection[columnIndex].Value = recordsInfo[j];
                                        columnIndex++;
                                    }
                                }

                                command.ExecuteNonQuery();

                                recordsInfo.Clear();

                                int value = (int)((float)index / TotalItems * 100f);
                                int temp = i;
                                // The summary row has no record of its own, so its progress text
                                // names the page's previous record.
                                if ((i + 1 == maxColunts) && Personality.Rep10003ShowSumLine) temp--;
                                string state = string.Format(Messages.AttInProcess, attResultRecords[temp].User.UserName, attResultRecords[temp].AttDate.ToString("yyyy-MM-dd HH:mm:ss"));
                                exportBackgroundWorker.ReportProgress(value, state);
                            }
                        }
                    }

                    command.Dispose();
                    command = null;
                }
                #endregion
            }
        }

        /// <summary>
        /// Builds the summary row for the given users and dates. Identity and time columns are left
        /// blank, each numeric element is added up over all matching records, the attendance count
        /// goes in its column, and the remark is blank.
        /// </summary>
        private ArrayList GetSumRecordsInfo(List<User> users, DateTime from, DateTime to, string condition)
        {
            int timeSegment = Shift.MaxTimeSegment();
            ArrayList recordsInfo = new ArrayList();

            // Five identity columns (dept, PIN, name, DIN, date) plus a high and a low time column
            // per time segment. For example, 2 segments give 9 blank cells.
            int itemCount = 5 + timeSegment * 2;
            for (int i = 0; i < itemCount; i++)
                recordsInfo.Add(string.Empty);

            List<AttResultRecord> attResultRecords;
            int attCountIndex;

            #region
            attResultRecords = AttResultRecord.GetKindRecords(users, from, to, condition);

            attCountIndex = GetAttCountIndex();

            // With no records, blanks are padded up to the attendance-count column so that the
            // Insert below still lands at that index.
            if (attResultRecords.Count == 0)
            {
                for (int i = itemCount; i <= attCountIndex; i++)
                    recordsInfo.Add(string.Empty);
            }
            #endregion

            bool hasAttCount = ReportView.Columns[attCountIndex].Visible;
            int total = 0;
            // Without a result-type condition, the count is taken for all users and the whole
            // range in one call.
            if (hasAttCount && string.IsNullOrEmpty(condition))
                total = AttRecord.GetKindCount(users, from, to, string.Empty);

            foreach (AttResultRecord attResultRecord in attResultRecords)
            {
                // With a condition, only days that matched are counted: each matching record adds
                // its user's count for that single day.
                if (hasAttCount && !string.IsNullOrEmpty(condition))
                    total += AttRecord.GetKindCount(new List<User>(new User[] { attResultRecord.User }), attResultRecord.AttDate, attResultRecord.AttDate.AddHours(23.999), string.Empty);

                int validValueCount = 0;
                ArrayList rowInfo = GetRecordDecimalValue(attResultRecord, ref validValueCount);

                // The first record's values seed the element columns. Every later record is added
                // to them column by column as decimals.
                if (recordsInfo.Count == itemCount)
                {
                    recordsInfo.AddRange(rowInfo);
                }
                else
                {
                    int flageCount = rowInfo.Count;
                    for (int i = 0; i < flageCount; i++)
                    {
                        recordsInfo[i + itemCount] = Convert.ToDecimal(Convert.ToDecimal(recordsInfo[i + itemCount]) + Convert.ToDecimal(rowInfo[i]), CultureInfo.InvariantCulture);
                    }
                }
            }

            // The total goes into the count column even when that column is hidden, keeping later
            // columns at their indexes. The blank added last fills the Remark column.
            recordsInfo.Insert(attCountIndex, total);
            recordsInfo.Add(string.Empty);

            return recordsInfo;
        }

        /// <summary>
        /// Returns the numeric columns for one record: each result type's value, rounded and
        /// formatted, with an extra derived column after A01, G01 and G02. Any non-zero raw value
        /// adds one to validValueCount.
        /// </summary>
        private ArrayList GetRecordDecimalValue(AttResultRecord record, ref int validValueCount)
        {
            ArrayList recordsInfo = new ArrayList();

            // Data title
            List<AttTypeItem> attResultType = AttResultRecord.GetResultTypeItems();

            #region Attendance hours
            // Standard work hours come from the record's segment if there is one, otherwise from
            // its shift, otherwise from the rule's daily work time.
            AttRuleList rule = AttRuleList.GetRuleList(record.User.RuleId);
            Segment segment = Segment.GetSegment(record.AttId);
            Shift shift = null;
            if (segment == null) shift = Shift.GetShift(record.AttId);

            decimal sysStdWTime = Convert.ToDecimal(rule.WorkTimePerDay.Value, CultureInfo.InvariantCulture);
            if (segment != null)
                sysStdWTime = segment.TotalWorkHours;
            else if (shift != null)
                sysStdWTime = shift.TotalWorkHours;
            #endregion

            string leaveDay = string.Empty;
            string outDays = string.Empty;

            // TimeString is ';'-separated. Parts 0 and 1 hold times, part 2 holds leave days and
            // part 3 holds out days. Parts 2 and 3 are used only when at least four parts exist.
            string[] strValues = record.TimeString.Split(';');
            if (strValues.Length >= 4)
            {
                leaveDay = strValues[2];
                outDays = strValues[3];
            }

            decimal decValue0 = (decimal)0.0;

            // decValue0 sums the values of type IDs containing "C" or "D", and of G03. It is then
            // subtracted from a full day to give the A01 day value.
            foreach (AttTypeItem typeItem in attResultType)
            {
                decimal decValue = (decimal)record.Values[typeItem.ID];
                decValue = Math.Round(decValue, ResultPoint);
                if (typeItem.ID.Contains("C") || typeItem.ID.Contains("D") || (typeItem.ID.Contains("G03")))
                    decValue0 += decValue;
            }

            decValue0 = GetRoundValue(decValue0, ResultPoint, ResultRounding);

            foreach (AttTypeItem typeItem in attResultType)
            {
                decimal decValue = Convert.ToDecimal(record.Values[typeItem.ID], CultureInfo.InvariantCulture);
                if (decValue != decimal.Zero) validValueCount++;
                decValue = GetRoundValue(decValue, ResultPoint, ResultRounding);
                recordsInfo.Add(decValue.ToString(DecimalFormat));

                #region
                // In at working hours
                if (typeItem.ID == "A01")
                {
                    // Turns A01 hours into a day value. For example, 8.5 h against a standard of 8
                    // h gives 1.0625. If valid overtime is enabled at 30 minutes (0.5 h), the
                    // excess 0.0625 is below it, so the value becomes 1.
                    if (decValue != decimal.Zero)
                    {
                        decimal value = 0m;
                        if (sysStdWTime != decimal.Zero) value = decValue / sysStdWTime;

                        if (rule.ValidOvertime.IsValid && value > decimal.One)
                        {
                            if ((value - decimal.One) < (Convert.ToDecimal(rule.ValidOvertime.Value, CultureInfo.InvariantCulture) / 60))
                                value = 1.0m;
                        }

                        value = GetRoundValue(value, ResultPoint, ResultRounding);
                        // With nothing to subtract, the day value is capped at 1. Otherwise it is
                        // 1 minus decValue0, floored at 0. For example, decValue0 0.25 gives 0.75
                        // whatever the hours were.
                        if (decValue0 == decimal.Zero)
                        {
                            if (value > decimal.One) value = decimal.One;
                            recordsInfo.Add(value.ToString(DecimalFormat));
                        }
                        else
                        {
                            value = decimal.One - decValue0;
                            if (value < decimal.Zero) value = 0.0m;
                            recordsInfo.Add(value.ToString(DecimalFormat));
                        }
                    }
                    else
                        recordsInfo.Add("0");   
                }

                // Leave
                if (typeItem.ID == "G01")
                {
                    if (!string.IsNullOrEmpty(leaveDay))
                        recordsInfo.Add(leaveDay);
                    else if (decValue != decimal.Zero)
                        recordsInfo.Add("1");
                    else
                        recordsInfo.Add("0");
                }

                // Out
                if (typeItem.ID == "G02")
                {
                    if (!string.IsNullOrEmpty(outDays))
                        recordsInfo.Add(outDays);
                    else if (decValue != decimal.Zero)
                        recordsInfo.Add("1");
                    else
                        recordsInfo.Add("0");
                }
                #endregion
            }

            return recordsInfo;
        }

        /// <summary>
        /// Builds a full grid row for one record in column order. The order is identity columns,
        /// high/low time pairs per segment, numeric columns, the attendance count inserted at its
        /// column, then the remark.
        /// </summary>
        private ArrayList GetRecordsInfo(AttResultRecord attResultRecord, ref int validValueCount)
        {
            ArrayList recordsInfo = new ArrayList();

            int timeSegments = Shift.MaxTimeSegment();

            AttResultRecord record = attResultRecord;
            User user = record.User;

            List<AttTypeItem> attResultType = AttResultRecord.GetResultTypeItems();

            #region Attendance information
            AttRuleList rule = AttRuleList.GetRuleList(user.RuleId);
            Segment segment = Segment.GetSegment(record.AttId);
            Shift shift = null;
            if (segment == null) shift = Shift.GetShift(record.AttId);

            decimal sysStdWTime = Convert.ToDecimal(rule.WorkTimePerDay.Value, CultureInfo.InvariantCulture);
            if (segment != null)
                sysStdWTime = segment.TotalWorkHours;
            else if (shift != null)
                sysStdWTime = shift.TotalWorkHours;

            string userName = user.UserName;
            string pin = user.PIN;
            string dept = user.Dept.Name;
            ulong din = user.DIN;
            string attDate = record.AttDate.ToString(DateFormat);

            recordsInfo.AddRange(new object[] { dept, pin, userName, din, attDate });
            #endregion

            #region Attendance count times
            string[] strValues = record.TimeString.Split(';');
            // Time cells are added only when TimeString has at least two parts. Each segment takes
            // the i-th high and low time, or blanks past the end of either comma list.
            if (strValues.Length >= 2)
            {
                string[] highestTimes = strValues[0].Split(',');
                string[] lowestTimes = strValues[1].Split(',');

                for (int i = 0; i < timeSegments; i++)
                {
                    if (i < highestTimes.Length)
                        recordsInfo.Add(highestTimes[i]);
                    else
                        recordsInfo.Add(string.Empty);

                    if (i < lowestTimes.Length)
                        recordsInfo.Add(lowestTimes[i]);
                    else
                        recordsInfo.Add(string.Empty);
                }
            }
            #endregion

            #region Attendance elements
            ArrayList elements = GetRecordDecimalValue(record, ref validValueCount);
            recordsInfo.AddRange(elements);
            #endregion

            int total = 0;
            int attCountIndex = GetAttCountIndex();
            bool hasAttCount = ReportView.Columns[attCountIndex].Visible;

            // The punch count for the user's day, from AttDate to AttDate plus 23.999 hours, is
            // fetched only when the count column is visible. A hidden column still gets 0, so the
            // layout holds.
            if (hasAttCount)
            {
                List<User> users = new List<User>();
                users.Add(user);

                total = AttRecord.GetKindCount(users, record.AttDate, record.AttDate.AddHours(23.999), string.Empty);
            }

            recordsInfo.Insert(attCountIndex, total);

            recordsInfo.Add(record.Remark);

            return recordsInfo;
        }

        /// <summary>
        /// Returns the index of the column tagged "AttCounts", or -1 if there is none. It reads
        /// every column's Tag.
        /// </summary>
        private int GetAttCountIndex()
        {
            foreach (DataGridViewColumn column in ReportView.Columns)
            {
                if (column.Tag.ToString() == "AttCounts")
                    return column.Index;
            }

            return -1;
        }

        private void AttProcessStart()
        {
            OnMessageSend(new ReportEventArgs(Labels.Working));
        }

        private void AttProcessCompleted()
        {
            OnMessageSend(new ReportEventArgs(Messages.OperateCompleted));
        }

        /// <summary>
        /// Reports that work has started, hooks both worker progress events and starts processing
        /// the current Users and date range. The handlers are unhooked when saving completes.
        /// </summary>
        public override bool Process()
        {
            bool bResult = base.Process();
            if (!bResult) return bResult;

            AttProcessStart();
            ProcessAndSave.InintBackgroundWorker();
            ProcessAndSave.ProcessAttRecordBackgroudWroker.ProgressChanged += ProcessAttRecordBackgroudWroker_ProgressChanged;
            ProcessAndSave.SaveAttRecordBackgroudWroker.ProgressChanged += SaveAttRecordBackgroudWroker_ProgressChanged;

            ProcessAndSave.StartBackgroundWorker(Users, FromDate, ToDate);

            return bResult;
        }

        /// <summary>
        /// At 100 percent the save is finished. The handler reports completion, runs the query
        /// again if there are users, and unhooks both handlers so the next Process does not
        /// subscribe them twice.
        /// </summary>
        private void SaveAttRecordBackgroudWroker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (e.ProgressPercentage == 100)
            {
                AttProcessCompleted();
                OnMessageSend(new ReportEventArgs(Messages.OperateCompleted, 100));

                if (Users.Count > 0) Query();

                ProcessAndSave.ProcessAttRecordBackgroudWroker.ProgressChanged -= ProcessAttRecordBackgroudWroker_ProgressChanged;
                ProcessAndSave.SaveAttRecordBackgroudWroker.ProgressChanged -= SaveAttRecordBackgroudWroker_ProgressChanged;
            }
            else
            {
                // Below 100, saving progress is shown only when UserState is the integer 100.
                // UserState must be an int here.
                if ((int)e.UserState == 100)
                {
                    OnMessageSend(new ReportEventArgs(Messages.Saving, e.ProgressPercentage));
                }
            }
        }

        /// <summary>
        /// Forwards processing progress, showing saving at 1 percent once processing hits 100. At
        /// every multiple of 10 percent it starts the save worker if that worker is idle, so
        /// results are saved in batches while processing goes on.
        /// </summary>
        private void ProcessAttRecordBackgroudWroker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (e.ProgressPercentage < 100)
            {
                OnMessageSend(new ReportEventArgs((string)e.UserState, e.ProgressPercentage));
            }
            else
            {
                OnMessageSend(new ReportEventArgs(Messages.Saving, 1));
            }

            if ((e.ProgressPercentage % 10) == 0 && !ProcessAndSave.SaveAttRecordBackgroudWroker.IsBusy)
                ProcessAndSave.SaveAttRecordBackgroudWroker.RunWorkerAsync();
        }

        /// <summary>
        /// Reports busy only while the save worker is running. The process worker is not checked.
        /// </summary>
        public override bool IsBusy
        {
            get
            {
                if (ProcessAndSave.SaveAttRecordBackgroudWroker != null)
                    return ProcessAndSave.SaveAttRecordBackgroudWroker.IsBusy;
                else
                    return false;
            }
        }

        /// <summary>
        /// Builds the print rows for all pages from the same row builders as the grid, keeping only
        /// visible columns. With the summary line on, each page ends with a summary row. Progress
        /// is given per page; for example, page 3 of 4 gives 75.
        /// </summary>
        protected override void printBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            base.printBackgroundWorker_DoWork(sender, e);

            List<AttResultRecord> pagingRecords = new List<AttResultRecord>();

            for (int pageIndex = 1; pageIndex <= TotalPages; pageIndex++)
            {
                ResultPageRecord.CurentPageIndex = pageIndex;
                pagingRecords = ProviderHelp.BaseEntityToAttResultRecord(ResultPageRecord.CurentPageRecord);

                int maxCounts = Personality.Rep10003ShowSumLine ? pagingRecords.Count + 1 : pagingRecords.Count;
                for (int i = 0; i < maxCounts; i++)
                {
                    int validValueCount = 0;

                    ArrayList rowArray = new ArrayList();
                    ArrayList totalValues = new ArrayList();

                    if (i != maxCounts - 1 || !Personality.Rep10003ShowSumLine)
                    {
                        totalValues = GetRecordsInfo(pagingRecords[i], ref validValueCount);
                    }
                    else
                    {
                        totalValues = GetSumRecordsInfo(FitterUser, FromDate, ToDate, QueryCondition);
                    }

                    for (int j = 0; j < ReportView.Columns.Count; j++)
                    {
                        DataGridViewColumn column = ReportView.Columns[j];

                        if (column.Visible)
                        {
                            rowArray.Add(totalValues[j]);
                        }
                    }

                    PrintRecords.Add(rowArray);
                }

                // Notify progress to form
                int value = (int)((float)pageIndex / TotalPages * 100f);
                string state = string.Format(Messages.AttInProcess, Labels.CurrentPage, pageIndex.ToString());
                printBackgroundWorker.ReportProgress(value, state);
            }
        }

        #region Dispose
        /// <summary>
        /// Disposes the designer container, which owns the tooltip, then the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        /// <summary>
        /// Creates the tooltip inside the components container so that Dispose releases it. The
        /// designer fields are set up here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.queryResultToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.analysisToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // queryResultToolStripButton
            // 
            this.queryResultToolStripButton.Image = global::LORVIRO.Res.Images.Search;
            this.queryResultToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.queryResultToolStripButton.Name = "queryResultToolStripButton";
            this.queryResultToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.queryResultToolStripButton.Tag = 4;
            this.queryResultToolStripButton.Text = global::LORVIRO.Res.Labels.Type;
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // Rep10003
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.Name = "Rep10003";
            this.ResumeLayout(false);
        }
    }

    /// <summary>
    /// Carries a status message and an optional percentage to the host through OnMessageSend.
    /// </summary>
    public class ReportEventArgs : System.EventArgs
    {
        readonly string _message;
        int _progressPercentage;

        /// <summary>
        /// A percentage of -1 marks a message that carries no progress value.
        /// </summary>
        public ReportEventArgs(string message)
        {
            _message = message;
            _progressPercentage = -1;
        }

        public ReportEventArgs(string message, int percentage)
        {
            _message = message;
            _progressPercentage = percentage;
        }

        public string Message
        {
            get
            {
                return _message;
            }
        }

        public int ProgressPercentage
        {
            get
            {
                return _progressPercentage;
            }
            set
            {
                _progressPercentage = value;
            }
        }
    }
}
