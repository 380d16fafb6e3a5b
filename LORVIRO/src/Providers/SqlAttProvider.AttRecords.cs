/*
 * Reads, counts, pages, saves and deletes attendance records in SQL Server through the Provider
 * and ConnectionString members. Each method opens its own connection in a using block, binds
 * values through DbParameter objects from Provider, and maps reader columns by position into
 * AttRecord objects. Paging takes one of two paths. For kinds containing "summarize",
 * GetAttRecordCount groups record IDs per user and day into the shared PRecords list, and
 * GetPageAttRecord later reads page N from PRecords[N-1], so the count call must run first with
 * the same arguments. Other kinds are paged by the lorviro_GetPagingRecord stored procedure, and
 * the GetAttRecords overloads all funnel into the string-list overload.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data.SqlClient;
using System.Data;
using System.Windows.Forms;
using System.Data.Common;
using LORVIRO.Entity;
using LORVIRO.DAL;
using LORVIRO.Att;

namespace LORVIRO.Providers
{
    /// <summary>
    /// SQL Server Attendance records database access provider class. 
    /// </summary>
    public partial class SqlAttProvider : AttProvider
    {
        #region SQL Server public methods implmentation.
        
        #region view, summarize, lognjoin, daily
       
        
        /// <summary>
        /// Returns one 1-based page of records for the users between from and to. kind picks the
        /// path, and outside the summarize path it is appended verbatim after the date conditions
        /// as extra SQL, so it must be empty or begin with a connector such as AND.
        /// </summary>
        public override List<AttRecord> GetPageAttRecord(List<User> users, DateTime from, DateTime to, string kind, int page, int pageSize)
        {
            List<AttRecord> attRecords = new List<AttRecord>();
            // Summarize pages are not built here. GetAttRecordCount stored them in PRecords as one
            // list of record IDs per page, so page 3 reads PRecords[2].
            if (kind.Contains("summarize"))
            {
                List<int> id = new List<int>();
                // With PRecords empty, the ID list stays empty. A page of 0, or one above
                // PRecords.Count, makes the list indexer throw ArgumentOutOfRangeException.
                if (PRecords.Count > 0)
                    id = PRecords[page - 1];
                // The page's ID list is handed to GetAttRecordByID, and its result becomes the
                // method's return value.
                attRecords = GetAttRecordByID(id);
            }
            else
            {
                // The text from Utils.GetDinList is spliced straight into the IN clause of the
                // filter below.
                string uid = Utils.GetDinList(users);
                // The join with lorviro_Users supplies DeptId and PIN for the sort, so rows come
                // ordered by department, then PIN, then clock. A record whose DIN has no user row
                // is dropped by the inner join.
                string tables = "lorviro_AttRecord a inner join lorviro_Users u On u.DIN=a.DIN";
                string pk = "ID";
                string pkType = "int";
                string sort = "  u.DeptId, u.PIN, Clock";
                // The column order here fixes the reader indexes used below: 0 is DN, 1 is DIN, 2
                // is Clock and so on up to 11 for Remark. Reordering fields requires changing the
                // Get calls to match.
                string fields = " [DN], a.[DIN], [Clock], [VerifyMode], [Action], [AttTypeId], [CollectDate], [JobCode], [AntiPassback], a.[LastUpdatedUID], a.[LastUpdatedDate], [Remark]";
                // Both dates are written as text literals in DateTimeFormat, and both ends of the
                // range are inclusive.
                string filter = " a.DIN in(" + uid + ")AND a.Clock >= '" + from.ToString(DateTimeFormat) + "' And a.Clock <= '" + to.ToString(DateTimeFormat) + "' " + kind;
                // With no users, the join and the DIN filter are dropped, so every record in the
                // range is returned, sorted by clock alone. The a. prefixes go because only one
                // table remains.
                if (users.Count == 0)
                {
                    tables = "lorviro_AttRecord ";
                    pk = "ID";
                    pkType = "int";
                    sort = "   Clock";
                    fields = " [DN], [DIN], [Clock], [VerifyMode], [Action], [AttTypeId], [CollectDate], [JobCode], [AntiPassback], [LastUpdatedUID], [LastUpdatedDate], [Remark]";
                    filter = " Clock >= '" + from.ToString(DateTimeFormat) + "' And Clock <= '" + to.ToString(DateTimeFormat) + "' " + kind;
                }
                using (DbConnection conn = Provider.CreateConnection())
                {
                    conn.ConnectionString = ConnectionString;

                    using (DbCommand cmd = conn.CreateCommand())
                    {
                        // The parameter names bound below must match the procedure's declared
                        // names exactly, since binding is by name.
                        string sql = "lorviro_GetPagingRecord";

                        cmd.CommandText = sql;
                        cmd.CommandType = CommandType.StoredProcedure;

                        DbParameter tablesNameParameter = Provider.CreateParameter();
                        tablesNameParameter.ParameterName = "@Tables";
                        tablesNameParameter.Value = tables;
                        cmd.Parameters.Add(tablesNameParameter);

                        DbParameter primaryKeyParameter = Provider.CreateParameter();
                        primaryKeyParameter.ParameterName = "@PK";
                        primaryKeyParameter.Value = pk;
                        cmd.Parameters.Add(primaryKeyParameter);

                        DbParameter primaryKeyTypeParameter = Provider.CreateParameter();
                        primaryKeyTypeParameter.ParameterName = "@PKType";
                        primaryKeyTypeParameter.Value = pkType;
                        cmd.Parameters.Add(primaryKeyTypeParameter);

                        DbParameter sortParameter = Provider.CreateParameter();
                        sortParameter.ParameterName = "@Sort";
                        sortParameter.Value = sort;
                        cmd.Parameters.Add(sortParameter);

                        DbParameter pageNumberParameter = Provider.CreateParameter();
                        pageNumberParameter.ParameterName = "@PageNumber";
                        pageNumberParameter.Value = page;
                        cmd.Parameters.Add(pageNumberParameter);

                        DbParameter pageSizeParameter = Provider.CreateParameter();
                        pageSizeParameter.ParameterName = "@PageSize";
                        pageSizeParameter.Value = pageSize;
                        cmd.Parameters.Add(pageSizeParameter);

                        DbParameter fieldsParameter = Provider.CreateParameter();
                        fieldsParameter.ParameterName = "@Fields";
                        fieldsParameter.Value = fields;
                        cmd.Parameters.Add(fieldsParameter);

                        DbParameter filterParameter = Provider.CreateParameter();
                        filterParameter.ParameterName = "@Filter";
                        filterParameter.Value = filter;
                        cmd.Parameters.Add(filterParameter);

                        // @Group is sent as DBNull and @IsGetRecordCount as false, so this call
                        // asks only for rows; the total comes from GetAttRecordCount.
                        DbParameter groupParameter = Provider.CreateParameter();
                        groupParameter.ParameterName = "@Group";
                        groupParameter.Value = DBNull.Value;
                        cmd.Parameters.Add(groupParameter);

                        DbParameter recordCountParameter = Provider.CreateParameter();
                        recordCountParameter.ParameterName = "@IsGetRecordCount";
                        recordCountParameter.Value = false;
                        cmd.Parameters.Add(recordCountParameter);

                        // @CollectDate can only appear in the filter through the kind text. Only
                        // then is it bound, to Att.Date.MinDateValue formatted with
                        // DateTimeFormat.
                        if (filter.Contains("@CollectDate"))
                        {
                            DbParameter collectDateParameter = Provider.CreateParameter();
                            collectDateParameter.ParameterName = "@CollectDate";
                            collectDateParameter.Value = Att.Date.MinDateValue.ToString(DateTimeFormat);
                            cmd.Parameters.Add(collectDateParameter);
                        }

                        conn.Open();
                        using (DbDataReader reader = cmd.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                // DN is read as a 16-bit integer and widened. DIN and VerifyMode
                                // go through their text form and base-10 parsing, so any integer
                                // column type converts, while a negative DIN throws
                                // OverflowException.
                                int dn = reader.GetInt16(0);
                                UInt64 din = Convert.ToUInt64(reader.GetValue(1).ToString(), 10);
                                DateTime clock = reader.GetDateTime(2);
                                int verifyMode = Convert.ToInt32(reader.GetValue(3).ToString(), 10);
                                // Action, JobCode and Remark may be NULL and default to 0, 0 and
                                // an empty string. The other columns are read without a NULL
                                // check.
                                int action = reader.IsDBNull(4) ? 0 : Convert.ToInt32(reader.GetValue(4));
                                string attTypeId = reader.GetString(5);
                                DateTime collectDate = reader.GetDateTime(6);
                                int jobCode = reader.IsDBNull(7) ? 0 : reader.GetInt32(7);
                                bool antiPassback = reader.GetBoolean(8);
                                int lastUpdatedUID = reader.GetInt32(9);
                                DateTime lastUpdatedDate = reader.GetDateTime(10);
                                string remark = reader.IsDBNull(11) ? String.Empty : reader.GetString(11);

                                AttRecord attRecord = new AttRecord();
                                attRecord.DN = dn;
                                attRecord.DIN = din;
                                attRecord.Clock = clock;
                                attRecord.VerifyMode = verifyMode;
                                attRecord.Action = action;
                                attRecord.AttTypeId = attTypeId;
                                attRecord.CollectDate = collectDate;
                                attRecord.JobCode = jobCode;
                                attRecord.AntiPassback = antiPassback;
                                attRecord.LastUpdatedUID = lastUpdatedUID;
                                attRecord.LastUpdatedDate = lastUpdatedDate;
                                attRecord.Remark = remark;

                                attRecords.Add(attRecord);
                            }
                        }
                    }
                }
            }
            // On the summarize path this is GetAttRecordByID's result; otherwise it holds the rows
            // in the order the procedure returned them.
            return attRecords;
        }

        /// <summary>
        /// Returns how many items GetPageAttRecord can page through. For summarize kinds, an item
        /// is one user-day with at least one record, and PRecords is rebuilt as a side effect. For
        /// other kinds, it is the plain row count under the same filter the paging procedure gets.
        /// </summary>
        public override int GetAttRecordCount(List<User> users, DateTime from, DateTime to, string kind)
        {
            int count = 0;
            String userList = "", sql = "";
            userList = Utils.GetDinList(users);
            // The switch on a bool is a two-way branch: the true case handles kinds containing
            // summarize, and default handles the rest.
            switch (kind.Contains("summarize"))
            {
                case true:
                    List<DinAndClock> DinAndClocks = new List<DinAndClock>();
                    using (DbConnection conn = Provider.CreateConnection())
                    {
                        conn.ConnectionString = ConnectionString;
                        using (DbCommand cmd = conn.CreateCommand())
                        {
                            // The order by DeptId, PIN, Clock matters because the grouping below
                            // only takes matching rows from the front of the list. kind is not
                            // appended on this path.
                            sql = "SELECT ID, a.DIN ,Clock ,u.pin FROM (lorviro_AttRecord a inner join lorviro_Users u On a.DIN =u.DIN )where (u.din in (" + userList +
                                ") And a.Clock >= @From And a.Clock <= @To) order by u.deptId, u.pin, Clock";
                            cmd.CommandText = sql;
                            cmd.CommandType = CommandType.Text;


                            DbParameter fromParameter = Provider.CreateParameter();
                            fromParameter.ParameterName = "@From";
                            fromParameter.Value = from.ToString(DateTimeFormat);
                            cmd.Parameters.Add(fromParameter);


                            DbParameter toParameter = Provider.CreateParameter();
                            toParameter.ParameterName = "@To";
                            toParameter.Value = to.ToString(DateTimeFormat);
                            cmd.Parameters.Add(toParameter);


                            conn.Open();

                            using (DbDataReader reader = cmd.ExecuteReader())
                            {
                                while (reader.Read())
                                {
                                    // Each row keeps only its record ID, DIN and clock time, which
                                    // is all the grouping needs.
                                    DinAndClock DinAndClock = new DinAndClock();
                                    DinAndClock.id = reader.GetInt32(0);
                                    DinAndClock.Din = Convert.ToUInt64(reader.GetValue(1).ToString());

                                    DinAndClock.Clocks = reader.GetDateTime(2);

                                    DinAndClocks.Add(DinAndClock);
                                }
                            }
                        }
                    }
                    // PRecords is emptied before rebuilding, so it reflects only the most recent
                    // summarize count call.
                    PRecords.Clear();
                    // r is the number of user-days per page. It is Parameter.ItemsPerPage, divided
                    // by 3 using integer division when kind also contains view; for example, 30
                    // and 31 both give 10.
                    int r = Convert.ToInt32(Parameter.ItemsPerPage);
                    if (kind.Contains("view")) 
                        r = r/3;
                    // span counts calendar days by whole elapsed days plus one. With from at
                    // midnight of day 1 and to at 23:59 of day 3, the difference is 2 days, so
                    // span is 3. If to's time of day is earlier than from's, the last partial day
                    // is not counted.
                    int span = (to - from).Days + 1;
                    // The flag records whether the current user-day took any row; it is reset
                    // after each counted user-day.
                    bool haveNullClocksFlag = false;
                    
                    // y accumulates record IDs for the page being filled until r user-days are
                    // reached.
                    List<int> y = new List<int>();
                    int itemcount = 0;
                    // UIDs holds each distinct DIN once, in order of first appearance, which
                    // follows the department and PIN sort of the query.
                    List<ulong> UIDs = new List<ulong>();
                    foreach (DinAndClock Clock in DinAndClocks)
                    {
                        if (!UIDs.Contains(Clock.Din))
                            UIDs.Add(Clock.Din);
                    }
                    foreach (ulong UID in UIDs)
                    {
                        // For each user and each day, the inner loop takes rows only from the
                        // front of DinAndClocks. It stops at the first row of another user or
                        // another date, and the taken rows are then removed, so the next day or
                        // user starts at the new front.
                        for (int i = 0; i < span; i++)
                        {
                            List<int> Delid = new List<int>();
                            foreach (DinAndClock Clock in DinAndClocks)
                            {
                                // Example: rows A day1, A day1, A day2, B day1. For A, day1 takes
                                // the first two IDs and day2 takes the third; for B, day1 takes
                                // the last. That gives three user-days and count 3.
                                if (Clock.Din == UID && Clock.Clocks.Date == from.AddDays(i).Date)
                                {
                                    y.Add(Clock.id);
                                    Delid.Add(Clock.id);
                                    haveNullClocksFlag = true;
                                }
                                else
                                    break;
                            }
                            // Removes each taken row by finding it through its ID. This must
                            // finish before the next day, or the same front rows would be matched
                            // again.
                            for (int dn = 0; dn < Delid.Count; dn++)
                            {
                                DinAndClock Clock1 = new DinAndClock();
                                foreach (DinAndClock Clock in DinAndClocks)
                                {
                                    if (Clock.id == Delid[dn])
                                    {
                                        Clock1 = Clock;
                                        break;
                                    }
                                }
                                DinAndClocks.Remove(Clock1);
                            } 

                             
                            // Only a user-day that took at least one row adds to count and to the
                            // page; days without records are skipped.
                            if (haveNullClocksFlag)
                            {
                                itemcount += 1;
                                count++;
                                haveNullClocksFlag = false;
                                // When r user-days are collected, a copy of their IDs becomes the
                                // next PRecords entry and y is cleared. The copy matters because y
                                // is reused, and clearing a shared list would empty the stored
                                // page.
                                if (itemcount == r)
                                {
                                    itemcount = 0;
                                    List<int> x = new List<int>();
                                    foreach (int j in y)
                                    {
                                        x.Add(j);
                                    }
                                    y.Clear();
                                    PRecords.Add(x);
                                }
                            }
                        }
                    }
                    // Flushes the last partial page. For example, 25 user-days with r = 10 give
                    // pages of 10, 10 and 5 user-days, and count is 25.
                    if (itemcount > 0)
                    {
                        itemcount = 0;
                        List<int> x = new List<int>();
                        foreach (int j in y)
                        {
                            x.Add(j);
                        }
                        y.Clear();
                        PRecords.Add(x);
                    }
                    break;
                default:
                    using (DbConnection conn = Provider.CreateConnection())
                    {
                        conn.ConnectionString = ConnectionString;
                        using (DbCommand cmd = conn.CreateCommand())
                        {
                            // kind is appended after the date conditions as in GetPageAttRecord,
                            // so both queries see the same rows and the count agrees with the
                            // pages.
                            sql = "SELECT COUNT(1)  " +
                                   "FROM lorviro_AttRecord WHERE DIN IN (" + userList + ") AND Clock >= @FromDate And Clock <= @ToDate " + kind;

                            // With no users, the DIN filter is dropped, mirroring the empty-user
                            // case of the paging query.
                            if (users.Count == 0)
                                sql = "SELECT COUNT(1)  " +
                            "FROM lorviro_AttRecord WHERE Clock >= @FromDate And Clock <= @ToDate " + kind;
                            cmd.CommandText = sql;
                            cmd.CommandType = CommandType.Text;


                            DbParameter fromDateParameter = Provider.CreateParameter();
                            fromDateParameter.ParameterName = "@FromDate";
                            fromDateParameter.Value = from.ToString(DateTimeFormat);
                            cmd.Parameters.Add(fromDateParameter);


                            DbParameter toDateParameter = Provider.CreateParameter();
                            toDateParameter.ParameterName = "@ToDate";
                            toDateParameter.Value =to.ToString(DateTimeFormat);
                            cmd.Parameters.Add(toDateParameter);

                            // Binds @CollectDate only when the kind text brought it into the SQL,
                            // with the same value the paging query uses.
                            if (sql.Contains("@CollectDate"))
                            {
                                DbParameter collectDateParameter = Provider.CreateParameter();
                                collectDateParameter.ParameterName = "@CollectDate";
                                collectDateParameter.Value = Att.Date.MinDateValue.ToString(DateTimeFormat);
                                cmd.Parameters.Add(collectDateParameter);
                            }

                            conn.Open();

                            using (DbDataReader reader = cmd.ExecuteReader())
                            {
                                // COUNT yields a single row. count stays 0 if no row is returned.
                                while (reader.Read())
                                {
                                    count = reader.GetInt32(0);
                                }
                            }
                        }
                    }
                    break;
            }
            return count;
        }
        #endregion


        #region Implements of IDbAccess interface
        /// <summary>
        /// Save an attrecord.
        /// </summary>
        /// <param name="attRecord"></param>
        public override void SaveAttRecord(AttRecord attRecord)
        {
            // Inserts one record through lorviro_AttRecordInsert, passing every field plus IsNew,
            // then checks the procedure's return code. A null record throws ArgumentNullException
            // before any connection is opened.
            if (attRecord == null)
                throw new ArgumentNullException("attRecord");

            using (DbConnection conn = Provider.CreateConnection())
            {
                conn.ConnectionString = ConnectionString;
                conn.Open();
                using (DbCommand cmd = conn.CreateCommand())
                {
                    string sql = "lorviro_AttRecordInsert";

                    cmd.CommandText = sql;
                    cmd.CommandType = CommandType.StoredProcedure;

                    DbParameter DINParameter = Provider.CreateParameter();
                    DINParameter.ParameterName = "@DIN";
                    // AttRecord.DIN is unsigned 64-bit and the parameter is signed. In an
                    // unchecked context, the cast keeps the bit pattern, so values above
                    // Int64.MaxValue arrive negative.
                    DINParameter.Value = (Int64)attRecord.DIN;
                    cmd.Parameters.Add(DINParameter);

                    DbParameter clockParameter = Provider.CreateParameter();
                    clockParameter.ParameterName = "@Clock";
                    // Clock, CollectDate and LastUpdatedDate are sent as text in DateTimeFormat,
                    // so stored precision is whatever that format keeps.
                    clockParameter.Value = attRecord.Clock.ToString(DateTimeFormat);
                    cmd.Parameters.Add(clockParameter);

                    DbParameter DNParameter = Provider.CreateParameter();
                    DNParameter.ParameterName = "@DN";
                    DNParameter.Value = attRecord.DN;
                    cmd.Parameters.Add(DNParameter);

                    DbParameter verifyModeParameter = Provider.CreateParameter();
                    verifyModeParameter.ParameterName = "@VerifyMode";
                    verifyModeParameter.Value = attRecord.VerifyMode;
                    cmd.Parameters.Add(verifyModeParameter);

                    DbParameter actionParameter = Provider.CreateParameter();
                    actionParameter.ParameterName = "@Action";
                    actionParameter.Value = attRecord.Action;
                    cmd.Parameters.Add(actionParameter);

                    DbParameter attTypeIdParameter = Provider.CreateParameter();
                    attTypeIdParameter.ParameterName = "@AttTypeId";
                    attTypeIdParameter.Value = attRecord.AttTypeId;
                    cmd.Parameters.Add(attTypeIdParameter);

                    DbParameter collectDateParameter = Provider.CreateParameter();
                    collectDateParameter.ParameterName = "@CollectDate";
                    collectDateParameter.Value = attRecord.CollectDate.ToString(DateTimeFormat);
                    cmd.Parameters.Add(collectDateParameter);

                    DbParameter jobCodeParameter = Provider.CreateParameter();
                    jobCodeParameter.ParameterName = "@JobCode";
                    jobCodeParameter.Value = attRecord.JobCode;
                    cmd.Parameters.Add(jobCodeParameter);

                    DbParameter antiPassbackParameter = Provider.CreateParameter();
                    antiPassbackParameter.ParameterName = "@AntiPassback";
                    antiPassbackParameter.Value = attRecord.AntiPassback;
                    cmd.Parameters.Add(antiPassbackParameter);

                    DbParameter lastUpdatedUIDParameter = Provider.CreateParameter();
                    lastUpdatedUIDParameter.ParameterName = "@LastUpdatedUID";
                    lastUpdatedUIDParameter.Value = attRecord.LastUpdatedUID;
                    cmd.Parameters.Add(lastUpdatedUIDParameter);


                    DbParameter lastUpdatedDateParameter = Provider.CreateParameter();
                    lastUpdatedDateParameter.ParameterName = "@LastUpdatedDate";
                    lastUpdatedDateParameter.Value = attRecord.LastUpdatedDate.ToString(DateTimeFormat);
                    cmd.Parameters.Add(lastUpdatedDateParameter);

                    DbParameter remarkParameter = Provider.CreateParameter();
                    remarkParameter.ParameterName = "@Remark";
                    remarkParameter.Value = attRecord.Remark;
                    cmd.Parameters.Add(remarkParameter);

                    DbParameter isNewParameter = Provider.CreateParameter();
                    isNewParameter.ParameterName = "@IsNew";
                    isNewParameter.Value = attRecord.IsNew;
                    cmd.Parameters.Add(isNewParameter);

                    // The procedure's RETURN value comes back through this ReturnValue parameter;
                    // 0 means nothing is reported.
                    DbParameter myReturn = Provider.CreateParameter();
                    myReturn.ParameterName = "@myReturn";
                    myReturn.Direction = ParameterDirection.ReturnValue;
                    cmd.Parameters.Add(myReturn);
                    // An exception from the insert is shown in a message box and not rethrown, so
                    // the caller sees no exception.
                    try
                    {
                        cmd.ExecuteNonQuery();
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }

                    // A nonzero code goes to Utils.ShowDbOperatorMessage, with notes formed from
                    // the DIN text followed directly by the clock text with no separator.
                    int returnValue = (int)cmd.Parameters["@myReturn"].Value;
                    if (returnValue != 0)
                    {
                        string notes = attRecord.DIN.ToString() + attRecord.Clock.ToString();
                        Utils.ShowDbOperatorMessage(returnValue, notes);
                    }
                }
            }
        }

        /// <summary>
        /// Save some attRecords. 
        /// </summary>
        /// <param name="attRecords"></param>
        public override void SaveAttRecord(List<AttRecord> attRecords)
        {
            // Inserts many records over one open connection and one command whose parameters are
            // created once and refilled per record. A null list throws ArgumentNullException; an
            // empty list opens a connection and inserts nothing.
            if (attRecords == null)
                throw new ArgumentNullException("attRecord");

            using (DbConnection conn = Provider.CreateConnection())
            {
                conn.ConnectionString = ConnectionString;
                conn.Open();
                using (DbCommand cmd = conn.CreateCommand())
                {
                    string sql = "lorviro_AttRecordInsert";

                    cmd.CommandText = sql;
                    cmd.CommandType = CommandType.StoredProcedure;

                    DbParameter DNParameter = Provider.CreateParameter();
                    DNParameter.ParameterName = "@DN";
                    cmd.Parameters.Add(DNParameter);

                    DbParameter DINParameter = Provider.CreateParameter();
                    DINParameter.ParameterName = "@DIN";
                    cmd.Parameters.Add(DINParameter);

                    DbParameter clockParameter = Provider.CreateParameter();
                    clockParameter.ParameterName = "@Clock";
                    cmd.Parameters.Add(clockParameter);

                    DbParameter verifyModeParameter = Provider.CreateParameter();
                    verifyModeParameter.ParameterName = "@VerifyMode";
                    cmd.Parameters.Add(verifyModeParameter);

                    DbParameter actionParameter = Provider.CreateParameter();
                    actionParameter.ParameterName = "@Action";
                    cmd.Parameters.Add(actionParameter);

                    DbParameter attTypeIdParameter = Provider.CreateParameter();
                    attTypeIdParameter.ParameterName = "@AttTypeId";
                    cmd.Parameters.Add(attTypeIdParameter);

                    DbParameter collectDateParameter = Provider.CreateParameter();
                    collectDateParameter.ParameterName = "@CollectDate";
                    cmd.Parameters.Add(collectDateParameter);

                    DbParameter jobCodeParameter = Provider.CreateParameter();
                    jobCodeParameter.ParameterName = "@JobCode";
                    cmd.Parameters.Add(jobCodeParameter);

                    DbParameter antiPassbackParameter = Provider.CreateParameter();
                    antiPassbackParameter.ParameterName = "@AntiPassback";
                    cmd.Parameters.Add(antiPassbackParameter);

                    DbParameter lastUpdatedUIDParameter = Provider.CreateParameter();
                    lastUpdatedUIDParameter.ParameterName = "@LastUpdatedUID";
                    cmd.Parameters.Add(lastUpdatedUIDParameter);


                    DbParameter lastUpdatedDateParameter = Provider.CreateParameter();
                    lastUpdatedDateParameter.ParameterName = "@LastUpdatedDate";
                    cmd.Parameters.Add(lastUpdatedDateParameter);

                    DbParameter remarkParameter = Provider.CreateParameter();
                    remarkParameter.ParameterName = "@Remark";
                    cmd.Parameters.Add(remarkParameter);

                    DbParameter isNewParameter = Provider.CreateParameter();
                    isNewParameter.ParameterName = "@IsNew";
                    cmd.Parameters.Add(isNewParameter);

                    DbParameter myReturn = Provider.CreateParameter();
                    myReturn.ParameterName = "@myReturn";
                    myReturn.Direction = ParameterDirection.ReturnValue;
                    cmd.Parameters.Add(myReturn);

                    // Every parameter value is overwritten for each record, so nothing carries
                    // over from the previous one. No transaction is opened and exceptions are not
                    // caught here, so a failing insert ends the loop and propagates to the caller.
                    foreach (AttRecord attRecord in attRecords)
                    {
                        // The same signed cast of DIN applies as in the single-record overload.
                        DINParameter.Value = (Int64)attRecord.DIN;
                        clockParameter.Value = attRecord.Clock.ToString(DateTimeFormat);
                        DNParameter.Value = attRecord.DN;
                        verifyModeParameter.Value = attRecord.VerifyMode;
                        actionParameter.Value = attRecord.Action;
                        attTypeIdParameter.Value = attRecord.AttTypeId;
                        collectDateParameter.Value = attRecord.CollectDate.ToString(DateTimeFormat);
                        jobCodeParameter.Value = attRecord.JobCode;
                        antiPassbackParameter.Value = attRecord.AntiPassback;
                        lastUpdatedUIDParameter.Value = attRecord.LastUpdatedUID;
                        lastUpdatedDateParameter.Value = attRecord.LastUpdatedDate.ToString(DateTimeFormat);
                        remarkParameter.Value = attRecord.Remark;
                        isNewParameter.Value = attRecord.IsNew;
                        cmd.ExecuteNonQuery();
                        // The return code is read after every insert, so each nonzero code shows
                        // its own message and the loop carries on with the next record.
                        int returnValue = (int)cmd.Parameters["@myReturn"].Value;
                        if (returnValue != 0)
                        {
                            string notes = attRecord.DIN.ToString() + attRecord.Clock.ToString();
                            Utils.ShowDbOperatorMessage(returnValue, notes);
                        }

                    }

                }
            }
        }

        /// <summary>
        /// Delete an attrecord.
        /// </summary>
        /// <param name="attRecord"></param>
        public override void DelAttRecord(AttRecord attRecord)
        {
            // Deletes the record identified by DIN and clock through lorviro_AttRecordDelete. The
            // clock text matches the saved value because both this method and the save methods
            // format it with DateTimeFormat.
            if (attRecord == null)
                throw new ArgumentNullException("attrecord");
            using (DbConnection conn = Provider.CreateConnection())
            {
                conn.ConnectionString = ConnectionString;
                conn.Open();
                using (DbCommand cmd = conn.CreateCommand())
                {
                    string sql = "lorviro_AttRecordDelete";

                    cmd.CommandText = sql;
                    cmd.CommandType = CommandType.StoredProcedure;

                    DbParameter UIDParameter = Provider.CreateParameter();
                    UIDParameter.ParameterName = "@DIN";
                    UIDParameter.Value = (Int64)attRecord.DIN;
                    cmd.Parameters.Add(UIDParameter);

                    DbParameter clockParameter = Provider.CreateParameter();
                    clockParameter.ParameterName = "@Clock";
                    clockParameter.Value = attRecord.Clock.ToString(DateTimeFormat)
                        ;
                    cmd.Parameters.Add(clockParameter);

                    cmd.ExecuteNonQuery();
                }
            }
        }
        /// <summary>
        /// Delete records.
        /// </summary>
        /// <param name="toDate">The to date.</param>
        /// <returns></returns>

        public override bool DelAttRecords(DateTime toDate)
        {
            // Deletes everything from a fixed early start time up to toDate by delegating to the
            // range overload. It returns true whenever that call returns, since failures propagate
            // as exceptions.
            DateTime fromDate;

            fromDate = DateTime.Parse("1988-08-08 08:08:08");

            DelAttRecords(fromDate, toDate);
            return true;
        }
        /// <summary>
        /// Delete records in specific spantime.
        /// </summary>
        /// <param name="fromDate">The time of the before time.</param>
        /// <param name="toDate">The time of the after time.</param>
        /// <returns></returns>

        public override bool DelAttRecords(DateTime fromDate, DateTime toDate)
        {
            // Deletes records between the two times through lorviro_AttRecordDeleteSpanTime, with
            // both bounds sent as DateTimeFormat text. It returns true on every normal return;
            // errors from Open or ExecuteNonQuery propagate.
            using (DbConnection conn = Provider.CreateConnection())
            {
                conn.ConnectionString = ConnectionString;
                conn.Open();
                using (DbCommand cmd = conn.CreateCommand())
                {
                    string sql = "lorviro_AttRecordDeleteSpanTime";

                    cmd.CommandText = sql;
                    cmd.CommandType = CommandType.StoredProcedure;
                    DbParameter fromDateParameter = Provider.CreateParameter();
                    fromDateParameter.ParameterName = "@FromDate";
                    fromDateParameter.Value = fromDate.ToString(DateTimeFormat);
                    cmd.Parameters.Add(fromDateParameter);

                    DbParameter toDateParameter = Provider.CreateParameter();
                    toDateParameter.ParameterName = "@ToDate";
                    toDateParameter.Value = toDate.ToString(DateTimeFormat);
                    cmd.Parameters.Add(toDateParameter);

                    cmd.ExecuteNonQuery();
                }
            }
            return true;
        }

        /// <summary>
        /// Gets the attRecords for the users.
        /// </summary>
        /// <param name="users">The users.</param>
        /// <param name="from">From.</param>
        /// <param name="to">To.</param>
        /// <returns></returns>
        public override List<AttRecord> GetAttRecords(List<User> users, DateTime from, DateTime to)
        {
            // Turns the users into UID list text with Utils.GenUIDList and reuses the string
            // overload, so the same rules for empty and "*" lists apply.
            string listUID = Utils.GenUIDList(users);
            return GetAttRecords(listUID, from, to);
        }
        /// <summary>
        /// Gets the attendance records of the users with UID in the list.
        /// </summary>
        /// <param name="uids">The list of UID.</param>
        /// <param name="from"> From.</param>
        /// <param name="to">To.</param>
        /// <returns></returns>
        public override List<AttRecord> GetAttRecords(List<string> uids, DateTime from, DateTime to)
        {
            // Same route as the user overload, but starting from UID strings.
            string listUID = Utils.GenUIDList(uids);
            return GetAttRecords(listUID, from, to);
        }

        /// <summary>
        /// Gets the attrecords of the users in the UID list.
        /// </summary>
        /// <param name="uidList">The UID list, or "*" for all users.</param>
        /// <param name="from">From.</param>
        /// <param name="to">To.</param>
        /// <returns></returns>
        public override List<AttRecord> GetAttRecords(string uidList, DateTime from, DateTime to)
        {
            // Returns records of the listed UIDs, or of all users for "*", with clock between from
            // and to inclusive, sorted by department, PIN and clock. An empty string throws
            // ArgumentNullException; a null reference passes that check and fails at Equals with
            // NullReferenceException.
            List<AttRecord> attRecords;
            if (uidList == String.Empty)
                throw new ArgumentNullException("user");

            attRecords = new List<AttRecord>();

            using (DbConnection conn = Provider.CreateConnection())
            {
                conn.ConnectionString = ConnectionString;
                using (DbCommand cmd = conn.CreateCommand())
                {
                    string sql = String.Empty;
                    // The "*" branch drops the UID filter but keeps the join, so in both branches
                    // records whose DIN has no user row are excluded.
                    if (uidList.Equals("*"))
                    {
                        sql =
                            "SELECT [DN], a.[DIN], [Clock], [VerifyMode], [Action], [AttTypeId], [CollectDate], [JobCode], [AntiPassback], a.[LastUpdatedUID], a.[LastUpdatedDate], [Remark], [PIN], [UserName] FROM (lorviro_AttRecord a inner join lorviro_Users u On a.DIN =u.DIN )where (a.Clock >= @From And a.Clock <= @To) order by u.DeptId, u.PIN, Clock";
                    }
                    else
                    {
                        // Users are matched here by u.UID rather than by DIN, with the list text
                        // spliced into the IN clause.
                        sql =
                            "SELECT [DN], a.[DIN], [Clock], [VerifyMode], [Action], [AttTypeId], [CollectDate],  [JobCode], [AntiPassback], a.[LastUpdatedUID], a.[LastUpdatedDate], [Remark], [PIN], [UserName] FROM (lorviro_AttRecord a inner join lorviro_Users u On a.DIN =u.DIN )where (u.UID in (" + uidList + ") And a.Clock >= @From And a.Clock <= @To) order by u.DeptId, u.PIN, Clock";
                    }
                    cmd.CommandText = sql;
                    cmd.CommandType = CommandType.Text;


                    DbParameter fromParameter = Provider.CreateParameter();
                    fromParameter.ParameterName = "@From";
                    // Unlike the paging query, the dates are bound as parameters, still as
                    // DateTimeFormat text.
                    fromParameter.Value = from.ToString(DateTimeFormat);
                    cmd.Parameters.Add(fromParameter);

                    DbParameter toParameter = Provider.CreateParameter();
                    toParameter.ParameterName = "@To";
                    toParameter.Value = to.ToString(DateTimeFormat);
                    cmd.Parameters.Add(toParameter);

                    conn.Open();
                    using (DbDataReader reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            // Only columns 0 to 11 feed the record, mapped as in GetPageAttRecord.
                            // PIN and UserName at 12 and 13 follow them in the select list.
                            int dn = reader.GetInt16(0);
                            UInt64 din = Convert.ToUInt64(reader.GetValue(1).ToString(), 10);
                            DateTime clock = reader.GetDateTime(2);
                            int verifyMode = Convert.ToInt32(reader.GetValue(3).ToString(), 10);
                            int action = reader.IsDBNull(4) ? 0 : Convert.ToInt32(reader.GetValue(4));
                            string attTypeId = reader.GetString(5);
                            DateTime collectDate = reader.GetDateTime(6);
                            int jobCode = reader.IsDBNull(7) ? 0 : reader.GetInt32(7);
                            bool antiPassback = reader.GetBoolean(8);
                            int lastUpdatedUID = reader.GetInt32(9);
                            DateTime lastUpdatedDate = reader.GetDateTime(10);
                            string remark = reader.IsDBNull(11) ? String.Empty : reader.GetString(11);

                            AttRecord attRecord = new AttRecord();
                            attRecord.DN = dn;
                            attRecord.DIN = din;
                            attRecord.Clock = clock;
                            attRecord.VerifyMode = verifyMode;
                            attRecord.Action = action;
                            attRecord.AttTypeId = attTypeId;
                            attRecord.CollectDate = collectDate;
                            attRecord.JobCode = jobCode;
                            attRecord.AntiPassback = antiPassback;
                            attRecord.LastUpdatedUID = lastUpdatedUID;
                            attRecord.LastUpdatedDate = lastUpdatedDate;
                            attRecord.Remark = remark;

                            attRecords.Add(attRecord);
                        }
                    }
                }
                // Returning inside the using block still disposes the command and then the
                // connection.
                return attRecords;

            }
        }

        /// <summary>
        /// Gets the attendance records of the user from specified clock to specified clock.
        /// </summary>
        /// <param name="user">The user.</param>
        /// <param name="from"> From.</param>
        /// <param name="to">To.</param>
        /// <returns></returns>
        public override List<AttRecord> GetAttRecords(User user, DateTime from, DateTime to)
        {
            // A single user goes through Utils.GenUIDList and then the string overload.
            string listUID = Utils.GenUIDList(user);
            return GetAttRecords(listUID, from, to);
        }
        /// <summary>
        /// Gets attendance records in specified day for all users.
        /// </summary>
        /// <param name="day">Clock of the specified day.</param>
        /// <returns>All attendance records in specified day.</returns>
        public override List<AttRecord> GetAttRecords(DateTime day)
        {
            // "*" selects all users in the string overload.
            string Users = "*";
            DateTime from1, to1; ;
            // from1 is midnight of the day before day, whatever time of day was passed in.
            from1 = day.Date.AddDays(-1);
            // 47.99999 hours after midnight of day is about 36 ms before the start of the day
            // after next. The window therefore covers the previous day, the day itself and the
            // next day; for day 10 at 14:30, it runs from 00:00 of day 9 to 23:59:59.964 of day
            // 11.
            to1 = day.Date.AddHours(47.99999);
            return GetAttRecords(Users, from1, to1);
        }

        /// <summary>
        /// Gets all attrecords of all users in a time span.
        /// </summary>
        /// <param name="from">From.</param>
        /// <param name="to">To.</param>
        public override List<AttRecord> GetAcsAttRecords(DateTime from, DateTime to)
        {
            // Returns records from lorviro_AttRecordSelectAccessSpanTime for the span, for all
            // users. The mapping below is positional, so the procedure must return the same 12
            // columns in the same order as the other queries.
            List<AttRecord> attRecords = new List<AttRecord>();

            using (DbConnection conn = Provider.CreateConnection())
            {
                conn.ConnectionString = ConnectionString;
                using (DbCommand cmd = conn.CreateCommand())
                {
                    string sql = "lorviro_AttRecordSelectAccessSpanTime";

                    cmd.CommandText = sql;
                    cmd.CommandType = CommandType.StoredProcedure;

                    DbParameter fromParameter = Provider.CreateParameter();
                    fromParameter.ParameterName = "@FromDate";
                    fromParameter.Value = from.ToString(DateTimeFormat);
                    cmd.Parameters.Add(fromParameter);

                    DbParameter toParameter = Provider.CreateParameter();
                    toParameter.ParameterName = "@ToDate";
                    toParameter.Value = to.ToString(DateTimeFormat);
                    cmd.Parameters.Add(toParameter);

                    conn.Open();
                    using (DbDataReader reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            int dn = reader.GetInt16(0);
                            UInt64 din = Convert.ToUInt64(reader.GetValue(1).ToString(), 10);
                            DateTime clock = reader.GetDateTime(2);
                            int verifyMode = Convert.ToInt32(reader.GetValue(3).ToString(), 10);
                            int action = reader.IsDBNull(4) ? 0 : Convert.ToInt32(reader.GetValue(4));
                            string attTypeId = reader.GetString(5);
                            DateTime collectDate = reader.GetDateTime(6);
                            // JobCode is read with GetInt32 directly here, so the procedure's
                            // result must not hold NULL in that column.
                            int jobCode = reader.GetInt32(7);
                            bool antiPassback = reader.GetBoolean(8);
                            int lastUpdatedUID = reader.GetInt32(9);
                            DateTime lastUpdatedDate = reader.GetDateTime(10);
                            string remark = reader.IsDBNull(11) ? String.Empty : reader.GetString(11);

                            AttRecord attRecord = new AttRecord();
                            attRecord.DN = dn;
                            attRecord.DIN = din;
                            attRecord.Clock = clock;
                            attRecord.VerifyMode = verifyMode;
                            attRecord.Action = action;
                            attRecord.AttTypeId = attTypeId;
                            attRecord.CollectDate = collectDate;
                            attRecord.JobCode = jobCode;
                            attRecord.AntiPassback = antiPassback;
                            attRecord.LastUpdatedUID = lastUpdatedUID;
                            attRecord.LastUpdatedDate = lastUpdatedDate;
                            attRecord.Remark = remark;

                            attRecords.Add(attRecord);
                        }
                    }
                }
                return attRecords;

            }
        }
        public override List<AttResultRecord> GetAllAttResultRecord()
        {
            return null;
        }
        #endregion
        #endregion
    }
}
