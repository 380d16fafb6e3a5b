/*
 * Builds a paged attendance summary grid with one row per user: department, PIN, name, DIN and the
 * date range, then per-item totals, derived day and count columns, and an optional sum row. Query
 * narrows the users by register date and the filter menu, then creates a paged record source and
 * binds the first page. BindReportView slices FitterUser for that page and builds each row through
 * GetAttTypeItemValue, which wraps GetRecordsDecimalValue. Export and print run the same per-user
 * computation over all of FitterUser on background workers, so Query must run first to fill
 * FitterUser and QueryCondition. Process recalculates through AttProcess and queries again once
 * saving reports 100 percent.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Collections;
using System.Data.OleDb;

using LORVIRO.Entity;
using LORVIRO.Att;
using LORVIRO.Core;
using System.Globalization;
namespace LORVIRO.Reports
{
    public partial class Rep10004 : ReportBaseFilter
    {
        /// <summary>
        /// Holds the users chosen by the last Query. Paging, export, print and the sum row all read
        /// it. It starts empty, so an export or print before any Query produces no user rows.
        /// </summary>
        private List<User> FitterUser = new List<User>();
        /// <summary>
        /// Created by Query. BindReportView moves its page index and reads the records of the
        /// current page. It stays null until the first Query.
        /// </summary>
        private AttResultPageRecord ResultPageRecord = null;


        /// <summary>
        /// Standard short date pattern, used for the date range cell in user rows and in the sum
        /// row.
        /// </summary>
        string DateFormat = "d";
        /// <summary>
        /// Owns the process and save background workers that Process starts and IsBusy inspects.
        /// </summary>
        AttProcess ProcessAndSave = new AttProcess();


        public Rep10004()
        {
            InitializeComponent();
        }

        #region Call base function
        protected override void InitUserControls()
        {
            base.InitUserControls();
            // Rows are added as positional object arrays, so the columns must be the ones
            // Report.CreateRep10004Columns defines, not columns generated from a data source.
            ReportView.AutoGenerateColumns = false;
            ReportView.DataSource = null;
            ReportView.AllowUserToAddRows = false;
            ReportView.AllowUserToDeleteRows = false;
            ReportView.Tag = "REP10004";
            ReportView.ReadOnly = true;
            ReportView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.EnableResizing;
            ReportView.AllowUserToResizeColumns = true;
            ReportView.AllowUserToResizeRows = true;
            QueryFilter.DoubleClick += new EventHandler(QueryFilter_DoubleClick);
            // Any exception from column creation or width setup is swallowed, so the control still
            // loads with whatever columns exist at that point.
            try
            {
                Report.CreateRep10004Columns(ReportView);
                base.SetColumnWidth(Guider.Operator.UID,false);
            }
            catch
            {
            }
        }
        protected override void AppendQueryFilterControls()
        {
            // SelectItems is set from the saved preference before the base builds the filter
            // controls, so the base sees the current selection.
            SelectItems = Personality.Rep10004SelectType;
            ReportView.Tag = "REP10004";
            base.AppendQueryFilterControls();
            // The sum button icon mirrors the persisted Rep10004ShowSumLine flag.
            SumButton.Image = Personality.Rep10004ShowSumLine ? LORVIRO.Res.Images.CheckBox_checked : LORVIRO.Res.Images.CheckBox_unchecked;
        }

        /// <summary>
        /// Only flips the persisted flag and its icon. It does not rebind, so the sum row appears
        /// or disappears on the next bind of the last page, export or print.
        /// </summary>
        protected override void SumButton_Click(object sender, EventArgs e)
        {
            Personality.Rep10004ShowSumLine = !Personality.Rep10004ShowSumLine;
            SumButton.Image = Personality.Rep10004ShowSumLine ? LORVIRO.Res.Images.CheckBox_checked : LORVIRO.Res.Images.CheckBox_unchecked;
        }

        protected override void Translate()
        {
            base.Translate();
        }
        #endregion

        #region query
        public override bool Query()
        {
            // When the base refuses the query, it returns false before FitterUser, QueryCondition
            // or the grid are touched.
            bool canQuery = base.Query();
            if (canQuery == false)
                return canQuery;

            #region 条件过滤
            // Tags of the checked filter menu items are joined with ';', leaving out items titled
            // with the And or All labels. For example, tags X and Y give "X;Y;".
            QueryCondition = string.Empty;
            var sb = new StringBuilder();
            foreach (ToolStripItem item in QueryToolStripSplitButton.DropDownItems)
            {
                if (item.Tag != null && item.Text != Res.Labels.And && item.Text != Res.Labels.All)
                    sb.AppendFormat("{0};", item.Tag);
            }
            // With no filter items, only users registered on or before ToDate are kept.
            FitterUser = Users.FindAll(user => user.RegisterDate <= ToDate); // add this condition for display correct.
            if (sb.Length > 0)
            {
                // The menu item just after the result-type entries, at index
                // AttReslultFilterList.Count, is read, and a non-null Tag there is passed as
                // isGrp. The drop-down must hold more than AttReslultFilterList.Count items.
                bool isGrp = QueryToolStripSplitButton.DropDownItems[AttReslultFilterList.Count].Tag != null;
                QueryCondition = ProviderHelp.PackageAttResultQuery(sb.ToString(), isGrp);

                List<int> uids = new List<int>();
                // With a filter, FitterUser is rebuilt from the full Users list, keeping those
                // whose UIDs have matching result records in the range. It replaces the
                // register-date list from the line above.
                uids = AttResultRecord.GetUserUids(Users, FromDate, ToDate, QueryCondition);
                FitterUser = Utils.GetFitterUser(uids, Users);
            }
            #endregion

            // The paged source covers FitterUser. MonthProcees is set after construction, before
            // TotalItem and any page are read.
            ResultPageRecord = new AttResultPageRecord(FitterUser, FromDate, ToDate, QueryCondition);
            ResultPageRecord.MonthProcees = true;
            Report.SetUserColumnsHide(ReportView);
            //1.计算总页数
            TotalItems = ResultPageRecord.TotalItem;
            // Page 1 when there is any item, otherwise 0. BindReportView stops right after the
            // base call for page 0, so no rows are added.
            PositionPage = TotalItems > 0 ? 1 : 0;
            //2.装配
            BindReportView(PositionPage);

            return canQuery;
        }

        /// <summary>
        /// Adds one row per user on the page, matching records by UID. On the last page it adds one
        /// extra slot for the sum row.
        /// </summary>
        protected override void BindReportView(int pageIndex)
        {
            base.BindReportView(pageIndex);
            if (pageIndex < 1)
                return;

            //1.获取考勤记录
            ResultPageRecord.CurentPageIndex = pageIndex;
            // If the current page yields no records, nothing is added to the grid.
            var records = ProviderHelp.BaseEntityToAttResultRecord(ResultPageRecord.CurentPageRecord);
            if (records.Count == 0)
                return;

            //1.用户列表
            //3.2计算有效页数
            int itemPerPage = DAL.Parameter.ItemsPerPage;
            //截取用户列表
            List<User> users = new List<User>();
          
            // The user slice is computed separately from the records. With 20 items per page, page
            // 2 takes FitterUser indexes 20 to 39 and stops early at FitterUser.Count.
            int count = pageIndex * itemPerPage;
            for (int i = (pageIndex - 1) * itemPerPage; i < count; i++)
            {
                if (i < FitterUser.Count)
                    users.Add(FitterUser[i]);
            }

            //时间列表
            int dayCount = (ToDate - FromDate).Days + 1;
            //装配数据
            List<ShiftRecord> shiftRecords = ShiftRecord.GetShiftRecords(users, FromDate, ToDate);
            //2.装配
            bool isLastPage = pageIndex == ResultPageRecord.TotalPage;
            // On the last page the loop runs once more than there are users, and that final pass
            // is the sum row. For example, 7 users give EndItemIndex 8 and j = 7 is the sum slot.
            EndItemIndex = isLastPage ? users.Count + 1 : users.Count;
            for (int j = 0; j < EndItemIndex; j++)
            {
                ArrayList decimalValues = new ArrayList();
                //获取当前页的结果
                if (!isLastPage || j < EndItemIndex - 1)
                {

                    // Leave records are read per user from storage. Users with no result record on
                    // this page get no row.
                    var resultRecordPerUser = new List<AttResultRecord>();
                    var leaveRecordPerUser = AttLeaveRecord.GetAttLeaveRecords(users[j], FromDate, ToDate);
                    resultRecordPerUser = records.FindAll(record => record.UID == users[j].UID);
                    if (resultRecordPerUser.Count == 0)
                        continue;

                    int validValueCount = 0;//用于区分无效数据 即数据列都等于0
                    // validValueCount comes back as the number of items whose total is not zero.
                    decimalValues = GetAttTypeItemValue(resultRecordPerUser, shiftRecords, leaveRecordPerUser, ref validValueCount);

                    // When the row length differs from the column count, the columns are built
                    // again before the row is added positionally.
                    if (decimalValues.Count != ReportView.Columns.Count)
                    {
                        Report.CreateRep10004Columns(ReportView);
                    }
                    int index = ReportView.Rows.Add(decimalValues.ToArray());
                    DataGridViewRow row = ReportView.Rows[ReportView.Rows.Count - 1];

                    //用于区分无效数据
                    if (validValueCount == 0)
                    {
                        // A row whose item totals are all zero is shaded LightCoral and skips the
                        // per-cell colouring.
                        row.DefaultCellStyle.BackColor = Color.LightCoral;
                    }
                    else
                    {
                        // Only cells whose column value type is decimal are checked. Every
                        // non-zero one turns blue, and a non-zero cell in a G01, G02 or G03 column
                        // sets the row background. Cells are visited left to right, so the
                        // rightmost such column wins: with non-zero G01 and G03, the row ends
                        // PeachPuff if G03 is the later column.
                        foreach (DataGridViewCell cell in row.Cells)
                        {
                            if (cell.ValueType == typeof(decimal))
                            {
                                if (Convert.ToDecimal(cell.Value, CultureInfo.InvariantCulture) != decimal.Zero)
                                {
                                    cell.Style.ForeColor = Color.MediumBlue;
                                    DataGridViewColumn col = ReportView.Columns[cell.ColumnIndex];
                                    string key = (string)col.Tag;
                                 
                                    if (key == "G01")
                                    {
                                        row.DefaultCellStyle.BackColor = Color.LemonChiffon;

                                    }
                                    else if (key == "G02")
                                    {
                                        row.DefaultCellStyle.BackColor = Color.Moccasin;

                                    }
                                    else if (key == "G03")
                                    {
                                        row.DefaultCellStyle.BackColor = Color.PeachPuff;
                                    }

                                }
                            }
    
                        }
                    }
                }
                else //显示最后的统计结果行
                {
                    //新增合计行 20120227
                    if (Personality.Rep10004ShowSumLine)
                    {
                        // The sum row always covers all of FitterUser, not just this page, and is
                        // computed again each time the last page is bound.
                        decimalValues = GetSumRecordsInfo(FitterUser, FromDate, ToDate, QueryCondition);
                        int index = ReportView.Rows.Add(decimalValues.ToArray());
                        ReportView.Rows[index].DefaultCellStyle.BackColor = Color.PowderBlue;
                    }
                }
            }
        }

        /// <summary>
        /// Returns the index of the first column tagged "AttCounts", or -1 when none is. Every
        /// column before the match needs a non-null Tag for ToString to succeed.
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

        /// <summary>
        /// Builds the sum row. It uses four blank cells where user rows hold department, PIN, name
        /// and DIN, then the date range, then the element-wise sum of every user's item values,
        /// then the attendance count inserted at its column.
        /// </summary>
        private ArrayList GetSumRecordsInfo(List<User> users, DateTime from, DateTime to, string condition)
        {
            ArrayList decimalValues = new ArrayList();

            string dateStr = FromDate.Date != ToDate.Date ?
                     string.Format("{0} ~ {1}", FromDate.ToString(DateFormat), ToDate.ToString(DateFormat)) : FromDate.ToString(DateFormat);

            decimalValues.AddRange(new object[] { string.Empty, string.Empty, string.Empty, string.Empty, dateStr });

            // lastIndex is 5, the number of leading cells. Result records come from the from and
            // to arguments, but shift and leave records use the FromDate and ToDate fields.
            int lastIndex = decimalValues.Count;

            //get Kind records
            List<AttResultRecord> records = AttResultRecord.GetKindRecords(users, from, to, condition);

            //4.1获取支援记录列表
            List<ShiftRecord> shiftRecords = ShiftRecord.GetShiftRecords(users, FromDate, ToDate);

            for (int i = 0; i < users.Count; i++)
            {
                //获取该员工在上面列表中的考勤记录
                var resultRecordPerUser = new List<AttResultRecord>();
                var leaveRecordPerUser = AttLeaveRecord.GetAttLeaveRecords(users[i], FromDate, ToDate);
                resultRecordPerUser = records.FindAll(record => record.UID == users[i].UID);

                //4.3.2获取考勤值列表

                int validValueCount = 0;//用于区分无效数据 即数据列都等于0
                var rv = GetRecordsDecimalValue(resultRecordPerUser, shiftRecords, leaveRecordPerUser, ref validValueCount);

                // The first non-empty list is appended as is, and later lists are added position
                // by position. For example, ["1.00","2.00"] plus ["0.50","1.00"] gives 1.50 and
                // 3.00. Users with no records return an empty list and add nothing. Every
                // non-empty list must be as long as the first.
                if (decimalValues.Count == lastIndex)
                {
                    decimalValues.AddRange(rv);
                }
                else
                {
                    int count = rv.Count;
                    for (int j = 0; j < count; j++)
                    {
                        // Summed cells become decimals. A value stays a formatted string when only
                        // one user contributed.
                        decimalValues[j + lastIndex] = Convert.ToDecimal(Convert.ToDecimal(decimalValues[j + lastIndex]) + Convert.ToDecimal(rv[j]), CultureInfo.InvariantCulture);
                    }
                }

            }


            //add Attendance count
            int attCount = 0;
            // The count is inserted at the column's grid index, which shifts the later values
            // right by one so each value lines up with its column. If the column is hidden, 0 is
            // still inserted to keep that alignment.
            int index = GetAttCountIndex();
            if(ReportView.Columns[index].Visible)
                attCount = AttRecord.GetKindCount(users, from, to, string.Empty);
            decimalValues.Insert(index,attCount);

            return decimalValues;
        }
        /// <summary>
        /// 获取错行的小数结果值列表
        /// </summary>
        /// <param name="records"></param>
        /// <param name="shiftRecords"></param>
        /// <param name="attLeaveRecords"></param>
        /// <param name="validValueCount"></param>
        /// <returns></returns> 
        private ArrayList GetRecordsDecimalValue(List<AttResultRecord> records, List<ShiftRecord> shiftRecords, List<AttLeaveRecord> attLeaveRecords, ref int validValueCount)
        {
            // Returns an empty list for no records. Otherwise, for each result type item in order,
            // it adds the summed rounded value. For A01 it also adds the derived attendance days,
            // and for items with ShowTimes it adds a count.
            ArrayList arrayList = new ArrayList();

            if (records.Count == 0)
                return arrayList;

            var user = records[0].User;
            AttRuleList rule = AttRuleList.GetRuleList(user.RuleId);

            //获取考勤项目
            var attTypeItems = AttResultRecord.GetResultTypeItems();
            //结果小数
            //考勤记录数
            int recordCount = records.Count;
            // recordCount ends as the record count minus Utils.GetNotAbsenceRecordsCount, and it
            // caps the attendance days at the end.
            int notAbsenceRecordsCount = Utils.GetNotAbsenceRecordsCount(records);//得到缺勤天数
            recordCount -= notAbsenceRecordsCount;//减掉缺勤天数

            // AttDays sums the derived day fraction over the A01 records. leaveAbsentDays sums the
            // values of every Day-unit item across all items and is not reset per item. index
            // keeps the position of the AttDays cell.
            decimal AttDays = 0;//考勤天数 考勤日数
            int index = 0;
            decimal leaveAbsentDays = 0.0M;
            // Holds the current record's value for the current item. Only the A01 branch reads it,
            // as the hours to divide.
            decimal absentDays = 0;
            //获取结果按项目的列表值
            foreach (var at in attTypeItems)
            {
                decimal totals = 0.0M;//合计天数

                // Total of the rounded values for one item. A non-zero total raises
                // validValueCount by one.
                decimal validResultValues = 0;

                foreach (var record in records)
                {
                    //4.5获取每个类型的小数值
                    //4.5.6取出结果值，然后计算天数
                    //转换成天单位的小数值
                    decimal val = Convert.ToDecimal(record.Values[at.ID], CultureInfo.InvariantCulture);//数值
                    // Each record's value is rounded with the base ResultPoint and ResultRounding
                    // settings before it is summed.
                    val = GetRoundValue(val, ResultPoint, ResultRounding);//根据设定进行小数运算
                    validResultValues += val;
                    absentDays = val;
                    if (at.Unit == AttUnit.Day)
                        leaveAbsentDays += val;
                    // The cast needs Values["G03"] to hold a boxed decimal. The rounded G03 value
                    // takes the place of the worked fraction in the A01 branch below.
                    decimal lateEarlyValues = (decimal)record.Values["G03"];
                    lateEarlyValues = GetRoundValue(lateEarlyValues, ResultPoint, ResultRounding);

                    //4.5.7取出时间串，然后分割为次数
                    string[] ch = record.TimeString.Split(';');
                    int chcd = 0;
                    int early = 0;

                    // TimeString parts 3 and 4 are parsed as integer counts. With fewer than four
                    // parts both counts stay 0, and a non-numeric part makes int.Parse throw.
                    if (ch.Length >= 4)
                    {
                        chcd = int.Parse(ch[2]);
                        early = int.Parse(ch[3]);

                    }
                    if (at.ShowTimes)
                    {
                        // For each record with a positive value, G01 adds chcd and G02 adds early,
                        // falling back to 1 when that count is 0, and any other item adds 1. For
                        // example, G01 over three records with chcd 2, 0 and 1 gives 4.
                        if (val > decimal.Zero)
                        {
                            if (at.ID == "G01")
                            {
                                if (chcd > 0)
                                    totals += (decimal)chcd;
                                else
                                    totals += decimal.One;
                            }
                            else if (at.ID == "G02")
                            {
                                if (early > 0)
                                    totals += (decimal)early;
                                else
                                    totals += decimal.One;
                            }
                            else
                            {
                                totals++;
                            }

                        }

                    }
                    if (at.ID == "A01")//求a01的应该上班天数
                    {
                        // A shift id from the shift records for that date and user takes the place
                        // of record.AttId.
                        string shiftId = Utils.GetShiftRecordShiftId(record.AttDate, record.User, shiftRecords);
                        string id = record.AttId;
                        if (!string.IsNullOrEmpty(shiftId)) id = shiftId;

                        // The id is looked up as a segment first and, if none is found, as a
                        // shift. Work hours come from the segment, else from the shift, else from
                        // the rule's WorkTimePerDay.
                        Segment seg = Segment.GetSegment(id);
                        Shift sr = null;
                        if (seg == null)
                        {
                            sr = Shift.GetShift(id);

                        }

                        decimal totalWorkTimePerDay = Convert.ToDecimal(rule.WorkTimePerDay.Value, CultureInfo.InvariantCulture);
                        if (seg != null)
                            totalWorkTimePerDay = seg.TotalWorkHours;
                        else if (sr != null)
                            totalWorkTimePerDay = sr.TotalWorkHours;

                        decimal shouldAttendanceDay = decimal.Zero;
                        // Zero work hours leave the fraction at 0 instead of dividing. For
                        // example, 9 hours over 8 gives 1.125.
                        if (totalWorkTimePerDay != decimal.Zero)
                            shouldAttendanceDay = absentDays / totalWorkTimePerDay;

                        // An excess over 1 smaller than ValidOvertime/60 is cut back to 1. With
                        // ValidOvertime 30, 1.125 has an excess of 0.125, which is below the 0.5
                        // threshold, so the fraction becomes 1.
                        if (rule.ValidOvertime.IsValid && shouldAttendanceDay > decimal.One)
                        {
                            if (shouldAttendanceDay - decimal.One < Convert.ToDecimal(rule.ValidOvertime.Value, CultureInfo.InvariantCulture) / 60)
                                shouldAttendanceDay = 1.0M;
                        }

                        shouldAttendanceDay = GetRoundValue(shouldAttendanceDay, ResultPoint, ResultRounding);
                        // With no G03 value the fraction is capped at 1. Otherwise it is replaced
                        // outright by 1 minus G03: G03 0.25 gives 0.75 whatever the hours were.
                        // Negative results are floored at 0.
                        if (lateEarlyValues == decimal.Zero)
                        {
                            if (shouldAttendanceDay > decimal.One)
                                shouldAttendanceDay = 1M;
                        }
                        else
                        {
                            shouldAttendanceDay = decimal.One - lateEarlyValues;
                        }

                        if (shouldAttendanceDay < decimal.Zero)
                            shouldAttendanceDay = decimal.Zero;
                        AttDays += shouldAttendanceDay;
                    }
                }

                //用于区分无效数据 即数据列都等于0
                if (validResultValues != 0) validValueCount = validValueCount + 1;
                
                //显示结果值
                arrayList.Add(validResultValues.ToString(DecimalFormat));
                
                if (at.ID == "A01")
                {
                    // The AttDays cell sits right after the A01 total. Without an A01 item, index
                    // stays 0.
                    index = arrayList.Count;
                    arrayList.Add(AttDays.ToString(DecimalFormat));
                }

                //显示次数
                if (at.ShowTimes)
                {
                    decimal count = 0;
                    // A TypeId containing "B" is checked first and counted through
                    // GetOverWorkTimes. TypeIds containing D, E or F count the leave records whose
                    // AttTypeId equals the item ID. All others use the totals computed above.
                    if (at.TypeId.Contains("B"))
                    {
                        decimal overWorkTimes = GetOverWorkTimes(attLeaveRecords, records, at.ID);
                        arrayList.Add(overWorkTimes.ToString(DecimalFormat));
                    }

                    else if (at.TypeId.Contains("D") || at.TypeId.Contains("E") || at.TypeId.Contains("F"))//按假差统计
                    {
                        foreach (var leave in attLeaveRecords)
                        {
                            //判断记录是否存在
                            if (leave.AttTypeId == at.ID)
                                count++;
                        }

                        arrayList.Add(count.ToString(DecimalFormat));
                    }
                    else
                    {
                        arrayList.Add(totals.ToString(DecimalFormat));


                    }
                }
            }

            // AttDays plus leaveAbsentDays may not exceed recordCount. For example, 18 plus 4
            // against 20 sets AttDays to 16. The result is floored at 0 and stored as a decimal,
            // not a formatted string.
            if (AttDays + leaveAbsentDays > recordCount)
            {
                AttDays = recordCount - leaveAbsentDays;
                arrayList[index] = AttDays < decimal.Zero ? decimal.Zero : AttDays;
            }
            return arrayList;
        }

        /// <summary>
        /// 获取考勤类型项值列表
        /// </summary>
        /// <param name="records"></param>
        /// <param name="shiftRecords"></param>
        /// <param name="attLeaveRecords"></param>
        /// <param name="validValueCount"></param>
        /// <returns></returns>
        private ArrayList GetAttTypeItemValue(List<AttResultRecord> records, List<ShiftRecord> shiftRecords, List<AttLeaveRecord> attLeaveRecords, ref int validValueCount)
        {
            // Builds a full user row: department, PIN, name, DIN and date range, then the item
            // values, then the attendance count. Rows are placed positionally, so this order must
            // match the grid columns. The user is taken from the first record, and Dept must be
            // non-null.
            ArrayList arrayList = new ArrayList();

            if (records.Count == 0)
                return arrayList;

            var user = records[0].User;
            AttRuleList rule = AttRuleList.GetRuleList(user.RuleId);

            //获取1-3项的单位值列表
            string UserName = user.UserName;//全名
            string Pin = user.PIN;//工号
            string DeptName = user.Dept.Name;//部门
            ulong Din = user.DIN;//原始卡号

            string dateStr = string.Empty;
            if (FromDate.Date != ToDate.Date)
                dateStr = string.Format("{0} ~ {1}", FromDate.ToString(DateFormat), ToDate.ToString(DateFormat));
            else
                dateStr = FromDate.ToString(DateFormat);
            arrayList.AddRange(new object[] { DeptName, Pin, UserName, Din, dateStr });

            ArrayList decimalValues = GetRecordsDecimalValue(records, shiftRecords, attLeaveRecords, ref validValueCount);
            arrayList.AddRange(decimalValues);

            //add Attendance count
            int attCount = 0;
            // The attendance count is queried for this one user only when its column is visible.
            // Otherwise 0 is inserted, so later values keep their column positions.
            int index = GetAttCountIndex();
            if (ReportView.Columns[index].Visible)
            {
                List<User> users4 = new List<User>();
                users4.Add(user);
                attCount = AttRecord.GetKindCount(users4, FromDate, ToDate, string.Empty);
            }
            arrayList.Insert(index, attCount);

            return arrayList;
        }

        /// <summary>
        /// Counts the records whose rounded value for this item is positive and that match a leave
        /// record, a segment or shift of this type, or, for B01 only, a timed span longer than the
        /// valid overtime. resultRecords must be non-empty, which GetRecordsDecimalValue ensures.
        /// </summary>
        private int GetOverWorkTimes(List<AttLeaveRecord> leaveRecords, List<AttResultRecord> resultRecords, string attTypeId)
        {
            AttRuleList rule = AttRuleList.GetRuleList(resultRecords[0].User.RuleId);
            int count = 0;
            foreach (AttResultRecord record in resultRecords)
            {
                bool countTimes = true;
                decimal b01 = (decimal)record.Values[attTypeId];
                // Uses plain Math.Round rather than GetRoundValue, so ResultRounding does not
                // apply here.
                b01 = Math.Round(b01, ResultPoint);
                if (b01 > decimal.Zero)//Calculate overtime
                {
                    //it should be processed manually
                    foreach (AttLeaveRecord leave in leaveRecords)
                    {
                        // Every leave record for the same user and item whose FromDate falls on
                        // the record's date adds one, so two matching leaves add two.
                        if (leave.User == resultRecords[0].User && leave.AttTypeId == attTypeId && leave.FromDate.Date == record.AttDate.Date)
                        {
                            count++;
                            countTimes = false;
                        }
                    }

                    if (countTimes)
                    {
                        string temp = record.AttId;
                        // An AttId containing "E" is looked up as a segment. Otherwise an AttId
                        // containing "S" is looked up as a shift, and each of that shift's
                        // segments with this type adds one.
                        if (temp.Contains("E")) //exemption
                        {
                            Segment seg = Segment.GetSegment(temp);
                            if (seg.TypeId == attTypeId)
                            {
                                count++;
                                countTimes = false;
                            }
                        }
                        else if (temp.Contains("S")) //shift
                        {
                            Shift sft = Shift.GetShift(temp);
                            foreach (Segment seg in sft.Segments)
                            {
                                if (seg.TypeId == attTypeId)
                                {
                                    count++;
                                    countTimes = false;
                                }
                            }
                        }
                    }

                    // Only B01 records still uncounted reach the time check. TimeString parts 1
                    // and 2 hold comma-separated start and end times, and both lists must be the
                    // same length or nothing is counted.
                    if (countTimes && attTypeId == "B01")
                    {
                        string[] timeString = record.TimeString.Split(';');
                        if (timeString.Length >= 4)
                        {
                            string[] starts = timeString[0].Split(',');
                            string[] ends = timeString[1].Split(',');
                            if (starts.Length == ends.Length)
                                for (int i = 0; i < starts.Length; i++)
                                {
                                    // Spans at even positions deduct DeductBreakfast minutes and
                                    // spans at odd positions deduct DeductSupper minutes. For
                                    // example, 18:00 to 21:00 minus 30 minutes gives 2.5 hours,
                                    // which counts when ValidOvertime is 60, since the threshold
                                    // is 1.
                                    if (i % 2 == 0)
                                    {
                                        if (ends[i] != string.Empty)
                                        {
                                            decimal ot = (decimal)(DateTime.Parse(ends[i]) - DateTime.Parse(starts[i])).TotalHours - Convert.ToDecimal(rule.DeductBreakfast.Value, CultureInfo.InvariantCulture) / 60;
                                            if (ot > 0M)
                                            {
                                                if (rule.ValidOvertime.IsValid && ot > Convert.ToDecimal(rule.ValidOvertime.Value, CultureInfo.InvariantCulture) / 60)
                                                {
                                                    count++;
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        if (ends[i] != string.Empty)
                                        {
                                            decimal ot = (decimal)(DateTime.Parse(ends[i]) - DateTime.Parse(starts[i])).TotalHours - Convert.ToDecimal(rule.DeductSupper.Value, CultureInfo.InvariantCulture) / 60;
                                            if (ot > 0M)
                                            {
                                                if (rule.ValidOvertime.IsValid && ot > Convert.ToDecimal(rule.ValidOvertime.Value, CultureInfo.InvariantCulture) / 60)
                                                {
                                                    count++;
                                                }
                                            }
                                        }
                                    }
                                }
                        }
                    }
                }
            }
            return count;
        }
        #endregion

        #region 输出

        public override bool Export(ExportType exportType, string filename)
        {
            bool b = base.Export(exportType, filename);

            return b;
        }

        /// <summary>
        /// Builds one output row per user in FitterUser and, when enabled, a sum row. It writes
        /// them either to a text file or through an OLE DB command into a spreadsheet file.
        /// </summary>
        protected override void exportBackgroundWorker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            base.exportBackgroundWorker_DoWork(sender, e);

            #region 获取列表
            int dayCount = (ToDate - FromDate).Days + 1;//获取时间列表
            // The export iterates its own copy of FitterUser. Shift and result records are read
            // once for all of those users.
            User[] us = new User[FitterUser.Count];
            Array.Copy(FitterUser.ToArray(), us, FitterUser.Count);
            List<User> copyUsers = new List<User>();
            copyUsers.AddRange(us);
            List<ShiftRecord> shiftRecords = ShiftRecord.GetShiftRecords(copyUsers, FromDate, ToDate);
            var records = AttResultRecord.GetKindRecords(copyUsers, FromDate, ToDate, QueryCondition);
            #endregion

            string file = e.Argument as string;
            //获取普通数据列表
            AttResultRecord record;
            #region TXT
            // Any argument whose upper-case form contains "TXT" anywhere takes the text path.
            if (file.ToUpper().Contains("TXT"))
            {
                try
                {
                    StringBuilder sb = new StringBuilder();
                    // The argument must be the file path and a flag separated by '†'. Without the
                    // separator, index 1 throws and the catch below shows the message.
                    string flag = file.Split('†')[1];
                    file = file.Split('†')[0];

                    string title = Utils.GetDataGridViewHeadInfo(ReportView, flag);
                    sb.AppendLine(title);
                    int process = 0;
                    //获取记录列表
                    foreach (User user in copyUsers)
                    {
                        process++;
                        string values = string.Empty;
                        ArrayList decimalValues = new ArrayList();

                        List<AttResultRecord> resultRecordPerUser = new List<AttResultRecord>();
                        // Users are matched here by User equality, whereas the spreadsheet path
                        // below matches by UID.
                        resultRecordPerUser = records.FindAll(delegate(AttResultRecord record3) { return record3.User == user; });
                        var leaveRecordPerUser = AttLeaveRecord.GetAttLeaveRecords(user, FromDate, ToDate);
                        // A user is skipped when there are no result records.
                        if (resultRecordPerUser.Count == 0)
                            continue;

                        int validValueCount = 0;//用于区分无效数据 即数据列都等于0
                        decimalValues = GetAttTypeItemValue(resultRecordPerUser, shiftRecords, leaveRecordPerUser, ref validValueCount);
                        values = Utils.GetUserSelectedColumnInfo(decimalValues, ReportView, flag);
                        sb.Append(values);

                        // process also counts skipped users, so the percentage tracks position in
                        // the list. For example, the 3rd of 4 users gives 75.
                        int percent = (int)((float)process / copyUsers.Count * 100);
                        string msg = string.Format(Res.Messages.AttInProcess, user.UserName, resultRecordPerUser[0].AttDate.ToString("yyyy-MM-dd HH:mm:ss"));
                        exportBackgroundWorker.ReportProgress(percent, msg);
                    }

                    if (Personality.Rep10004ShowSumLine)
                    {
                        ArrayList sumValues = GetSumRecordsInfo(FitterUser, FromDate, ToDate, QueryCondition);
                        sb.Append(Utils.GetUserSelectedColumnInfo(sumValues, ReportView, flag));
                    }

                    // AppendAllText adds to any existing file content instead of replacing it.
                    System.IO.File.AppendAllText(file, sb.ToString());
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message.ToString());
                }
            }
            #endregion
            #region Excel
            else
            {
                string connstr = string.Empty;
                // The returned command is filled below with one parameter per visible column, in
                // column order. A null command skips the spreadsheet output.
                OleDbCommand command = Utils.CreateExcelTable(ReportView, out connstr, file);

                if (command != null)
                {
                    using (OleDbConnection con = new OleDbConnection(connstr))
                    {
                        command.Connection = con;
                        con.Open();

                        int process = 0;
                        // One pass per user plus one final pass for the sum row. process < max
                        // holds exactly when i is a user index.
                        int max = copyUsers.Count + 1;
                        for (int i = 0; i < max; i++)
                        {
                            process++;
                            ArrayList decimalValues = new ArrayList();
                            List<AttResultRecord> resultRecordPerUser = new List<AttResultRecord>();
                            if (process < max)
                            {
                                resultRecordPerUser = records.FindAll(record3 => record3.UID == copyUsers[i].UID);
                                if (resultRecordPerUser.Count > 0)
                                {
                                    int validValueCount = 0;//用于区分无效数据 即数据列都等于0
                                    var leaveRecordPerUser = AttLeaveRecord.GetAttLeaveRecords(copyUsers[i], FromDate, ToDate);
                                    decimalValues = GetAttTypeItemValue(resultRecordPerUser, shiftRecords, leaveRecordPerUser, ref validValueCount);
                                }
                                else
                                {
                                    continue;
                                }

                            }
                            else
                            {
                                // With the sum line off, the final pass writes nothing.
                                if (!Personality.Rep10004ShowSumLine)
                                    continue;

                                decimalValues = GetSumRecordsInfo(FitterUser, FromDate, ToDate, QueryCondition);
                            }

                            OleDbParameterCollection collection = command.Parameters;
                            int count = 0;
                            for (int j = 0; j < ReportView.Columns.Count; j++)
                            {
                                DataGridViewColumn col = ReportView.Columns[j];
                                if (col.Visible)
                                {
                                    // decimalValues is indexed by grid column, which relies on the
                                    // row layout from GetAttTypeItemValue and GetSumRecordsInfo
                                    // matching the columns.
                                    collection[count].Value = decimalValues[j];
                                    count++;
                                }
                            }
                            command.ExecuteNonQuery();

                            int percent = (int)((float)process / max * 100);

                            // After the sum row, progress names the current page label and
                            // process. The continue skips the per-user message, since no user
                            // records were read on that pass.
                            if (i + 1 == max && Personality.Rep10004ShowSumLine)
                            {
                                exportBackgroundWorker.ReportProgress(percent, string.Format(Res.Messages.AttInProcess, Res.Labels.CurrentPage, process.ToString()));
                                continue;
                            }

                            // The progress message shows the user and the date of that user's
                            // first result record.
                            record = resultRecordPerUser[0];
                            string msg = string.Format(Res.Messages.AttInProcess, copyUsers[i].UserName, record.AttDate.ToString("yyyy-MM-dd HH:mm:ss"));
                            exportBackgroundWorker.ReportProgress(percent, msg);
                        }

                    }
                    command.Dispose();
                    command = null;
                }
            }
            #endregion
        }
        #endregion

        #region 打印
        /// <summary>
        /// Fills PrintRecords with the visible column values of each user that has result records
        /// and, when enabled, appends the sum row.
        /// </summary>
        protected override void printBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            base.printBackgroundWorker_DoWork(sender, e); //计算打印列头

            int dayCount = (ToDate - FromDate).Days + 1;//获取时间列表
            // Printing works from the users the query shows (FitterUser), as the export does. It
            // reads leave records for all those users at once.
            User[] us = new User[FitterUser.Count];
            Array.Copy(FitterUser.ToArray(), us, FitterUser.Count);
            List<User> copyUsers = new List<User>();
            copyUsers.AddRange(us);
            List<ShiftRecord> shiftRecords = ShiftRecord.GetShiftRecords(copyUsers, FromDate, ToDate);

            //获取普通数据列表
            List<AttLeaveRecord> leaveRecords = AttLeaveRecord.GetAttLeaveRecords(copyUsers, FromDate, ToDate);
            List<AttResultRecord> records = AttResultRecord.GetKindRecords(copyUsers, FromDate, ToDate, QueryCondition);

            int process = 0;
            //获取记录列表

            foreach (User user in copyUsers)
            {
                process++;
                ArrayList decimalValues = new ArrayList();

                List<AttResultRecord> resultRecordPerUser = new List<AttResultRecord>();
                resultRecordPerUser = records.FindAll(record => record.User == user);
                // Leave records are read once for all users and then filtered by User equality,
                // unlike the export, which reads them user by user.
                List<AttLeaveRecord> leaveRecordPerUser = leaveRecords.FindAll(leave => leave.User == user);
                if (resultRecordPerUser.Count == 0)
                    continue;

                int validValueCount = 0;//用于区分无效数据 即数据列都等于0
                decimalValues = GetAttTypeItemValue(resultRecordPerUser, shiftRecords, leaveRecordPerUser, ref validValueCount);

                ArrayList values = new ArrayList();
                for (int i = 0; i < ReportView.Columns.Count; i++)
                {
                    DataGridViewColumn column = ReportView.Columns[i];
                    if (!column.Visible)
                        continue;

                    // Hidden columns are dropped, so each printed row holds only the visible
                    // values in grid order.
                    values.Add(decimalValues[i]);
                }

                PrintRecords.Add(values);

                // The sum row is appended inside the loop, so it is added only when the last user
                // in copyUsers has result records. Users without records continue before this
                // check.
                if (process == copyUsers.Count)
                {
                    if (Personality.Rep10004ShowSumLine)
                    {
                        decimalValues = GetSumRecordsInfo(FitterUser, FromDate, ToDate, QueryCondition);
                        values = new ArrayList();
                        foreach (DataGridViewColumn column in ReportView.Columns)
                        {
                            if (!column.Visible)
                                continue;

                            values.Add(decimalValues[column.Index]);
                        }

                        PrintRecords.Add(values);
                    }
                }
            }

            // Progress is reported once, after all rows are built.
            int pr = (int)((float)process / copyUsers.Count * 100);
            string ms = string.Format(Res.Messages.AttInProcess, Res.Labels.CurrentPage, process.ToString());
            printBackgroundWorker.ReportProgress(pr, ms);
        }
        #endregion

        #region attProcess

        /// <summary>
        /// 计算处理start
        /// </summary>
        void AttProcessStart()
        {
            OnMessageSend(new ReportEventArgs(Res.Labels.Working));
        }

        /// <summary>
        /// 计算处理完成
        /// </summary>
        void AttProcessCompleted()
        {
            OnMessageSend(new ReportEventArgs(Res.Messages.OperateCompleted));
        }

        /// <summary>
        /// Reports completion and then queries again, so the grid shows the recalculated results.
        /// </summary>
        private void attProcessWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            AttProcessCompleted();

            Query();
        }

        /// <summary>
        /// Recalculates over the full Users list, not the filtered one, and returns true once the
        /// workers are started, without waiting for them.
        /// </summary>
        public override bool Process()
        {
            bool b = base.Process();

            if (!b)
                return b;

            AttProcessStart();

            ProcessAndSave.InintBackgroundWorker();
            // The handlers are added on each call and removed when saving reports 100, so one run
            // holds one subscription to each worker.
            ProcessAndSave.ProcessAttRecordBackgroudWroker.ProgressChanged += new ProgressChangedEventHandler(ProcessAttRecordBackgroudWroker_ProgressChanged);
            ProcessAndSave.SaveAttRecordBackgroudWroker.ProgressChanged += new ProgressChangedEventHandler(SaveAttRecordBackgroudWroker_ProgressChanged);
            ProcessAndSave.StartBackgroundWorker(Users, FromDate, ToDate);
            return b;
        }

        /// <summary>
        /// At 100 it reports completion, queries again when there are users, and unsubscribes both
        /// handlers. Below 100 it reports saving only when UserState is the boxed int 100.
        /// </summary>
        private void SaveAttRecordBackgroudWroker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {

            if (e.ProgressPercentage == 100)
            {
                AttProcessCompleted();

                OnMessageSend(new ReportEventArgs(Res.Messages.OperateCompleted, 100));
                if(Users.Count > 0)
                Query();


                // Removing through a new delegate instance works because delegates compare equal
                // when they have the same target and method.
                ProcessAndSave.ProcessAttRecordBackgroudWroker.ProgressChanged -= new ProgressChangedEventHandler(ProcessAttRecordBackgroudWroker_ProgressChanged);
                ProcessAndSave.SaveAttRecordBackgroudWroker.ProgressChanged -= new ProgressChangedEventHandler(SaveAttRecordBackgroudWroker_ProgressChanged);
            }
            else
            {
                if ((int)e.UserState == 100)
                {
                    OnMessageSend(new ReportEventArgs(Res.Messages.Saving, e.ProgressPercentage));
                }
            }
        }

        /// <summary>
        /// Forwards the process text below 100 and shows saving at 1 percent at 100.
        /// </summary>
        private void ProcessAttRecordBackgroudWroker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (e.ProgressPercentage < 100)
            {
                OnMessageSend(new ReportEventArgs((string)e.UserState, e.ProgressPercentage));
            }
            else
            {
                OnMessageSend(new ReportEventArgs(Res.Messages.Saving, 1));
            }

            // At each multiple of 10, including 0 and 100, the save worker is started if it is
            // idle. The IsBusy check keeps two saves from running at once.
            if ((e.ProgressPercentage % 10 == 0))
            {
                if (!ProcessAndSave.SaveAttRecordBackgroudWroker.IsBusy)
                {
                    ProcessAndSave.SaveAttRecordBackgroudWroker.RunWorkerAsync();
                }
            }
        }

        /// <summary>
        /// Reflects only the save worker. It is false while that worker is null, that is before
        /// InintBackgroundWorker has run.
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
        #endregion
    }
}
