/*
 * Reads and writes leave records and attendance punch records in an Access-style database,
 * building SQL text with dates in # delimiters and copying result rows into AttLeaveRecord and
 * AttRecord lists. Every method opens its own connection from Provider and ConnectionString and
 * closes it when it returns. Attendance paging has two modes chosen by the kind string. For
 * "summarize" kinds, GetAttRecordCount must run first with the same users, dates and kind, because
 * it fills the shared PRecords with one ID list per page and GetPageAttRecord later picks from it
 * by page number. Other kinds fetch every matching ID, select the page's IDs, then load full rows
 * through GetAttRecordByID.
 */
using LORVIRO.Entity;
using LORVIRO.Core;
using System;
using System.Collections.Generic;
using System.Linq;

using System.Text;
using System.Data.Common;
using System.Data;
using LORVIRO.DAL;

namespace LORVIRO.Providers
{
    public partial class AccessAttProvider : AttProvider
    {
        #region AttLeaveRecord
        /// <summary>
        /// Deletes the leave row whose UID and FromDate match the given record; ToDate and the
        /// other fields play no part in choosing the row. A null record throws
        /// ArgumentNullException before any connection is opened. FromDate is formatted with
        /// DateTimeFormat, so the stored value must equal that formatted text for a row to be
        /// removed.
        /// </summary>
        public override void DelAttLeaveRecord(AttLeaveRecord attLeaveRecord)
        {
            if (attLeaveRecord == null)
                throw new ArgumentNullException("attLeaveRecord");

            using (DbConnection connection = this.Provider.CreateConnection())
            {
                connection.ConnectionString = this.ConnectionString;

                connection.Open();

                using (DbCommand cmd = connection.CreateCommand())
                {
                    // UID is written as a bare number and FromDate as a # date literal, so the
                    // pair UID plus FromDate acts as the key of a leave row in this method.
                    string cmdText = "DELETE FROM lorviro_AttLeaveRecord Where [UID]=" +
                        attLeaveRecord.UID.ToString() +
                    " And [FromDate]=#" + attLeaveRecord.FromDate.ToString(DateTimeFormat) + "#";

                    cmd.CommandText = cmdText;
                    cmd.CommandType = CommandType.Text;

                    DbParameter dbParameter;

                    dbParameter = Provider.CreateParameter();
                    dbParameter.ParameterName = "@UID";
                    dbParameter.Value = attLeaveRecord.UID;
                    cmd.Parameters.Add(dbParameter);

                    dbParameter = Provider.CreateParameter();
                    dbParameter.ParameterName = "@FromDate";
                    dbParameter.Value = attLeaveRecord.FromDate;
                    cmd.Parameters.Add(dbParameter);


                    // The affected-row count is discarded, so when no row matches, the call
                    // finishes quietly.
                    cmd.ExecuteNonQuery();

                }
            }
        }

        /// <summary>
        /// [ToDate]小于toDate
        /// </summary>
        public override bool DelAttLeaveRecords(DateTime toDate)
        {
            // A new connection is made for this single statement and is disposed by the using
            // block, even when the delete throws.
            using (DbConnection connection = Provider.CreateConnection())
            {
                connection.ConnectionString = ConnectionString;
                connection.Open();

                using (DbCommand cmd = connection.CreateCommand())
                {
                    // The comparison is strict. With toDate at midnight starting day 2, a leave
                    // ending at 18:00 on day 1 is removed, but one ending exactly at midnight on
                    // day 2 is kept. FromDate is not checked, so any leave that ends before toDate
                    // goes, however early it began.
                    string cmdText = "DELETE FROM lorviro_AttLeaveRecord Where [ToDate]<#" + toDate.ToString(DateTimeFormat) + "#";

                    cmd.CommandText = cmdText;
                    cmd.CommandType = CommandType.Text;

                    cmd.ExecuteNonQuery();
                }
            }
            // True is returned on every path that finishes; a database failure surfaces as an
            // exception, never as false.
            return true;
        }

        /// <summary>
        /// Removes leaves whose ToDate lies strictly between fromDate and toDate, so both ends are
        /// excluded. With fromDate at 00:00 on day 1 and toDate at 00:00 on day 3, a leave ending
        /// at 09:00 on day 2 is removed, while leaves ending exactly at either bound are kept.
        /// FromDate of the row is ignored.
        /// </summary>
        public override bool DelAttLeaveRecords(DateTime fromDate, DateTime toDate)
        {
            using (DbConnection connection = Provider.CreateConnection())
            {
                connection.ConnectionString = ConnectionString;
                connection.Open();

                using (DbCommand cmd = connection.CreateCommand())
                {
                    string cmdText = "DELETE FROM lorviro_AttLeaveRecord Where [ToDate]>#" + fromDate.ToString(DateTimeFormat) + "# AND [ToDate]<#" + toDate.ToString(DateTimeFormat) + "#";

                    cmd.CommandText = cmdText;
                    cmd.CommandType = CommandType.Text;

                    cmd.ExecuteNonQuery();
                }
            }
            return true;
        }


        /// <summary>
        /// Turns the string IDs into the UID list text and hands it to the string overload. This
        /// overload has no empty-list shortcut, so the list text is used as GenUIDList returns it.
        /// </summary>
        public override List<AttLeaveRecord> GetAttLeaveRecords(List<string> uids, DateTime from, DateTime to)
        {
            string uidLst = LORVIRO.DAL.Utils.GenUIDList(uids);
            return GetAttLeaveRecords(uidLst, from, to);
        }
        #region 取得某段时间内离开记录   


        /// <summary>
        /// Builds the UID list from the users and delegates to the string overload, which does the
        /// query and row mapping.
        /// </summary>
        public override List<AttLeaveRecord> GetAttLeaveRecords(List<User> users, DateTime from, DateTime to)
        {
            // An empty user list returns a new empty list without building any UID text or opening
            // a connection.
            if (users.Count == 0) return new List<AttLeaveRecord>();
            string uidLst = LORVIRO.DAL.Utils.GenUIDList(users);
            return GetAttLeaveRecords(uidLst, from, to);
        }

        /// <summary>
        /// Core leave query. uidList is pasted inside IN ( ... ), so it must be a comma-separated
        /// list the SQL can read, or the literal "*" for all users. The result holds the leaves
        /// that overlap the from–to window, ordered by the user's department, then PIN, then
        /// FromDate.
        /// </summary>
        public override List<AttLeaveRecord> GetAttLeaveRecords(string uidList, DateTime from, DateTime to)
        {
            List<AttLeaveRecord> attLeaveRecords = new List<AttLeaveRecord>();
            using (DbConnection connection = this.Provider.CreateConnection())
            {
                connection.ConnectionString = ConnectionString;
                using (DbCommand cmd = connection.CreateCommand())
                {
                    #region sql select

                    // Overlap test: a leave is returned when it starts no later than to and ends
                    // no earlier than from. A leave from day 3 to day 5 with a window from day 5
                    // to day 7 passes (3 <= 7 and 5 >= 5); a leave from day 1 to day 4 does not (4
                    // < 5). The left join keeps leaves whose UID has no user row; those have NULL
                    // DeptId and PIN in the ORDER BY.
                    string cmdText =
                       "SELECT al.[UID], [FromDate], [ToDate], [AttTypeId], [ResultTime], al.[LastUpdatedUID], al.[LastUpdatedDate], [Remark], [PIN], [UserName], [DIN] " +
                    "FROM (lorviro_AttLeaveRecord al left join lorviro_Users u On al.UID =u.UID )where (al.UID in (" + uidList + ") and al.FromDate <= #" + to.ToString(DateTimeFormat) + "# And al.ToDate >= #" + from.ToString(DateTimeFormat) + "#) order by u.DeptId, u.PIN, FromDate";
                    // With "*" the UID filter is dropped and the join becomes inner, so only
                    // leaves whose UID matches a user row come back. This differs from the
                    // listed-UID query, which keeps leaves whose UID has no user row.
                    if (uidList.Equals("*"))
                    {
                        cmdText =
                        "SELECT al.[UID], [FromDate], [ToDate], [AttTypeId], [ResultTime], al.[LastUpdatedUID], al.[LastUpdatedDate], [Remark], [PIN], [UserName], [DIN] " +
                        "FROM (lorviro_AttLeaveRecord al inner join lorviro_Users u On al.UID =u.UID )where (al.FromDate <= #" + to.ToString(DateTimeFormat) + "# And al.ToDate >= #" + from.ToString(DateTimeFormat) + "#) order by u.DeptId, u.PIN, FromDate";
                    }

                    cmd.CommandText = cmdText;
                    cmd.CommandType = CommandType.Text;

                    #endregion
                    // The connection is opened only after the command text is complete; the using
                    // blocks close the reader and connection even when reading throws.
                    connection.Open();
                    using (DbDataReader reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            #region 读取有效数据到集合
                            // Columns 0 to 6 are read without a NULL check, so a NULL in UID,
                            // dates, AttTypeId, ResultTime or the last-updated fields throws while
                            // reading. Only Remark (column 7) is mapped from NULL to an empty
                            // string.
                            int uID = reader.GetInt32(0);

                            DateTime fromdate = reader.GetDateTime(1);
                            DateTime todate = reader.GetDateTime(2);
                            string attTypeId = reader.GetString(3);
                            int resultTime = reader.GetInt32(4);
                            int lastUpdatedUID = reader.GetInt32(5);
                            DateTime lastUpdatedDate = reader.GetDateTime(6);
                            string remark = reader.IsDBNull(7) ? string.Empty : reader.GetString(7);

                            AttLeaveRecord attLeaveRecord = new AttLeaveRecord();
                            attLeaveRecord.UID = uID;
                            attLeaveRecord.FromDate = fromdate;
                            attLeaveRecord.ToDate = todate;
                            attLeaveRecord.AttTypeId = attTypeId;
                            attLeaveRecord.ResultTime = resultTime;
                            attLeaveRecord.LastUpdatedUID = lastUpdatedUID;
                            attLeaveRecord.LastUpdatedDate = lastUpdatedDate;
                            attLeaveRecord.Remark = remark;

                            attLeaveRecords.Add(attLeaveRecord);
                            #endregion
                        }
                    }
                }
                // An empty list is returned when no leave overlaps the window; null is never
                // returned.
                return attLeaveRecords;
            }
        }

        /// <summary>
        /// Single-user form: GenUIDList builds the list text for this one user, and the string
        /// overload runs the query.
        /// </summary>
        public override List<AttLeaveRecord> GetAttLeaveRecords(User user, DateTime from, DateTime to)
        {
            string uidLst = LORVIRO.DAL.Utils.GenUIDList(user);
            return GetAttLeaveRecords(uidLst, from, to);
        }

        /// <summary>
        /// Covers all users around one day. from is midnight at the start of the previous day, and
        /// to is 47.99999 hours after midnight of the given day, which is 47 h 59 min 59.964 s. For
        /// any time on day 10, the window runs from 00:00 on day 9 to just before midnight ending
        /// day 11. With the overlap test, leaves touching days 9, 10 or 11 are returned.
        /// </summary>
        public override List<AttLeaveRecord> GetAttLeaveRecords(DateTime day)
        {
            string uidLst = "*";
            DateTime from = day.Date.AddDays(-1);
            DateTime to = day.Date.AddHours(47.99999);
            return GetAttLeaveRecords(uidLst, from, to);
        }

        #endregion
        #endregion
        #region AttRecord
        /// <summary>
        /// Loads every attendance punch in the table with no filter or ordering, so the row order
        /// is whatever the database returns. Memory use grows with the full table size.
        /// </summary>
        public override List<AttRecord> GetAllRecord()
        {
            List<AttRecord> attRecords = new List<AttRecord>();
            using (DbConnection connection = this.Provider.CreateConnection())
            {
                connection.ConnectionString = this.ConnectionString;
                using (DbCommand cmd = connection.CreateCommand())
                {
                    #region sql select
                    string cmdText =
                          "SELECT [DN],[DIN],[Clock],[VerifyMode],[Action],[AttTypeId],[CollectDate],[JobCode],[AntiPassback],[LastUpdatedUID],[LastUpdatedDate],[Remark] FROM lorviro_AttRecord";

                    cmd.CommandText = cmdText;
                    cmd.CommandType = CommandType.Text;
                    #endregion

                    connection.Open();
                    using (DbDataReader reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            #region 读取有效数据到集合
                            int dN = reader.GetInt32(0);
                            // DIN is read as a decimal and converted to ulong. A fractional part
                            // is dropped, and a negative or too-large value throws
                            // OverflowException during the conversion.
                            ulong dIN = (ulong)reader.GetDecimal(1);
                            DateTime clock = reader.GetDateTime(2);
                            int verifyMode = reader.GetInt32(3);
                            // A NULL Action becomes 0, and a NULL Remark becomes an empty string.
                            // The other columns throw on NULL.
                            int action = reader.IsDBNull(4) ? 0 : reader.GetInt32(4);
                            string attTypeId = reader.GetString(5);
                            DateTime collectDate = reader.GetDateTime(6);
                            int jobCode = reader.GetInt32(7);
                            bool antiPassback = reader.GetBoolean(8);
                            int lastUpdatedUID = reader.GetInt32(9);
                            DateTime lastUpdatedDate = reader.GetDateTime(10);
                            string remark = reader.IsDBNull(11) ? string.Empty : reader.GetString(11);

                            AttRecord attRecord = new AttRecord();
                            attRecord.DN = dN;
                            attRecord.DIN = dIN;
                            attRecord.Clock = clock;
                            attRecord.VerifyMode = verifyMode;
                            attRecord.Action = action;

                            attRecord.CollectDate = collectDate;
                            attRecord.AttTypeId = attTypeId;
                            attRecord.JobCode = jobCode;
                            attRecord.AntiPassback = antiPassback;
                            attRecord.LastUpdatedUID = lastUpdatedUID;
                            attRecord.LastUpdatedDate = lastUpdatedDate;
                            attRecord.Remark = remark;

                            attRecords.Add(attRecord);
                            #endregion
                        }
                    }
                }
            }
            return attRecords;
        }

        /// <summary>
        /// Returns one page of punch rows. The "summarize" mode depends on PRecords, which
        /// GetAttRecordCount fills, so that call must come first with the same arguments, or the
        /// page comes from a stale or empty layout. Other kinds rebuild the full matching ID list
        /// on every call. page is 1-based in both modes.
        /// </summary>
        public override List<AttRecord> GetPageAttRecord(List<User> users, DateTime from, DateTime to, string kind,int page, int pageSize)    {
            List<AttRecord> rt = new List<AttRecord>();
            List<int> ids = new List<int>();
            // Summary pages were grouped by user and day inside GetAttRecordCount, so here only
            // the stored ID list is taken. When PRecords is empty, ids stays empty and an empty
            // list comes back. A page past the last stored one makes the indexer throw.
            if (kind.Contains("summarize")){                
                if (PRecords.Count > 0)
                    ids = PRecords[page - 1];               
            }
            else {                                
                List<int> allids = new List<int>();
                // allids is in the query's order, which is by department, PIN and Clock when users
                // are given, and by Clock alone otherwise. The page's IDs are chosen from it
                // through ProviderHelp.GetPageFilterID.
                allids = GetAttRecordID(users,  from,  to, kind);                                
                ids = Core.ProviderHelp.GetPageFilterID(allids, page, pageSize);
            }                   
            // With no users the row query skips the join to the user table. Rows then come back
            // ordered by din and Clock, without needing a matching user row.
            bool accessRecord= users.Count == 0;
            rt = GetAttRecordByID(ids,accessRecord);
            return rt;
        }


        /// <summary>
        /// In "summarize" mode, returns the number of distinct user-and-day groups of punches and
        /// rebuilds PRecords as page-sized lists of punch IDs. In any other mode, returns a plain
        /// row count from the database with kind added to the filter. So the meaning of the number
        /// depends on kind.
        /// </summary>
        public override int GetAttRecordCount(List<User> users, DateTime from, DateTime to, string kind)
        {
            int count = 0;
            // dinLst is pasted into the IN list of the summarize query, so it must be a
            // SQL-readable list of DIN values.
            string dinLst = LORVIRO.DAL.Utils.GetDinList(users);
            if (kind.Contains("summarize"))
            {                                             
                List<DinAndClock> attrecords = new List<DinAndClock>();                
                
                using (DbConnection connection = this.Provider.CreateConnection())
                {
                    connection.ConnectionString = this.ConnectionString;
                    using (DbCommand cmd = connection.CreateCommand())
                    {
                        #region sql select
                        // The inner join keeps only punches whose DIN belongs to a user row.
                        // Sorting by department, PIN and Clock places each user's punches together
                        // in time order, and the grouping loop below relies on that order. The
                        // bounds are inclusive at both ends.
                        string cmdText = "SELECT ID, a.DIN ,Clock,u.pin  FROM (lorviro_AttRecord a inner join lorviro_Users u On a.DIN =u.DIN )where (u.din in (" + dinLst + ") And a.Clock >= @From And a.Clock <= @To) order by u.deptId, u.pin, Clock";

                        cmd.CommandText = cmdText;
                        cmd.CommandType = CommandType.Text;

                        DbParameter dbParameter = Provider.CreateParameter();
                        dbParameter.ParameterName = "@From";
                        dbParameter.Value = from.ToString(DateTimeFormat);
                        cmd.Parameters.Add(dbParameter);

                        dbParameter = Provider.CreateParameter();
                        dbParameter.ParameterName = "@To";
                        dbParameter.Value = to.ToString(DateTimeFormat);
                        cmd.Parameters.Add(dbParameter);

                        if (cmdText.Contains("@CollectDate"))
                        {
                            dbParameter = Provider.CreateParameter();
                            dbParameter.ParameterName = "@CollectDate";
                            dbParameter.Value = Att.Date.MinDateValue.ToString(DateTimeFormat);
                            cmd.Parameters.Add(dbParameter);                            
                        }
                        #endregion
                        connection.Open();
                        using (DbDataReader reader = cmd.ExecuteReader())
                        {                                   
                            while (reader.Read())
                            {
                                // Only the ID, DIN and Clock of each row are kept; the fourth
                                // selected column (PIN) is not read.
                                DinAndClock dinAndClock = new DinAndClock();                                
                                dinAndClock.id= reader.GetInt32(0);                                
                                dinAndClock.Din = (ulong)reader.GetDecimal(1);
                                dinAndClock.Clocks = reader.GetDateTime(2);
                                attrecords.Add(dinAndClock);
                            }
                        }
                    }
                }
                // The previous page layout is dropped, so PRecords always reflects the latest
                // summarize count, even when its arguments differ from earlier calls.
                PRecords.Clear();
                    // Page size is counted in user-day groups, not rows. With ItemsPerPage of 30,
                    // a "view" kind allows 10 groups per page, using integer division.
                    int maxpageRecord = LORVIRO.DAL.Parameter.ItemsPerPage;                    
                    if (kind.Contains("view"))
                        maxpageRecord = maxpageRecord / 3;                    
                    // days counts the calendar days walked for each user. With from at 00:00 on
                    // day 1 and to at 23:59 on day 3, the span is 2 days 23:59, so Days is 2 and
                    // days is 3.
                    int days = (to - from).Days+1;
                    bool bAddRecord=false;                                        
                    List<int> ids= new List<int>();
                    int pageRecord=0;                    
                    // Distinct DINs are collected in first-seen order. Because the rows are sorted
                    // by department and PIN, this matches the order in which each user's rows
                    // appear in attrecords.
                    List<ulong> din = new List<ulong>();
                    foreach (DinAndClock att in attrecords)
                    {
                        if (!din.Contains(att.Din)) din.Add(att.Din);
                    }
                    // For each user and each day from 'from' onward, the loop takes that user's
                    // punches on that day from the head of attrecords, records their IDs, and
                    // removes them. The next group is then at the head for the next day or user.
                    foreach (ulong d in din) {
                        for (int i = 0; i < days; i++)
                        {
                            List<int> rmids = new List<int>();
                            // Scanning stops at the first row that is not this user on this day. A
                            // day with no punches therefore takes nothing, and the loop moves on
                            // with the head unchanged.
                            foreach (DinAndClock att in attrecords)
                            {
                                if ((att.Din == d) && (att.Clocks.Date == from.AddDays(i).Date))
                                {
                                    ids.Add(att.id);
                                    rmids.Add(att.id);                                    
                                    bAddRecord = true;
                                }
                                else
                                    break;
                            }
                            // Each consumed ID is located and removed from attrecords so that the
                            // next group starts at the head of the list. Removal is done after the
                            // scan so the list is not changed while it is being enumerated.
                            for (int j=0;j<rmids.Count;j++) {
                                DinAndClock rmAtt = new DinAndClock();
                                foreach (DinAndClock tmprmAtt in attrecords)
                                {
                                    if (tmprmAtt.id == rmids[j])
                                    {
                                        rmAtt = tmprmAtt;
                                        break;
                                    }
                                }                                                                        
                                attrecords.Remove(rmAtt);
                            }
                            // A user-day that took at least one punch counts as one summary row,
                            // both in the returned count and toward the current page.
                            if (bAddRecord)
                            {
                                pageRecord++;
                                count++;
                                bAddRecord = false;
                                // When the page is full, its IDs are copied into a new list before
                                // ids is cleared. Page i of the result then holds every punch ID
                                // of its groups; for example, with one group per page, user A with
                                // punches 5 and 6 on day 1 and punch 7 on day 2 gives pages [5,6]
                                // and [7], and a count of 2.
                                if (pageRecord == maxpageRecord)
                                {
                                    pageRecord = 0;
                                    List<int> addToList = new List<int>();
                                    foreach (int i2 in ids)
                                    {
                                        addToList.Add(i2);
                                    }
                                    ids.Clear();
                                    PRecords.Add(addToList);
                                }
                            }
                        }
                    }
                    //最后一页就算是不满也要添加进去
                    if (pageRecord > 0) {
                        pageRecord = 0;
                        // The trailing page is stored even when it is not full. For example, 25
                        // groups with 10 per page give pages of 10, 10 and 5 groups.
                        List<int> addToList = new List<int>();
                        foreach (int i22 in ids)
                        {
                            addToList.Add(i22);
                        }
                        ids.Clear();
                        PRecords.Add(addToList);
                    }
            }

            else
            {
                using (DbConnection connection = this.Provider.CreateConnection())
                {
                    connection.ConnectionString = this.ConnectionString;
                    using (DbCommand cmd = connection.CreateCommand())
                    {
                        #region sql select
                        // kind is spliced into the WHERE clause right after the Clock bounds, so
                        // in this mode it must be empty or a fragment that continues the
                        // condition, such as one starting with And. The bounds are inclusive.
                        string cmdText = "SELECT Count(1)  FROM lorviro_AttRecord where (DIN in(" + dinLst + ") And Clock >= @From And Clock <= @To   " + kind + ")";
                        // With no users the DIN filter is dropped, so every punch in the range is
                        // counted, including punches that match no user row.
                        if (users.Count == 0)
                            cmdText = "SELECT Count(1)  FROM lorviro_AttRecord where ( Clock >= @From And Clock <= @To   " + kind + ")";

                        cmd.CommandText = cmdText;
                        cmd.CommandType = CommandType.Text;

                        // @From and @To are added in the order they appear in the text, and any
                        // @CollectDate from kind comes after them. This keeps them matched for
                        // providers that bind parameters by position.
                        DbParameter dbParameter = Provider.CreateParameter();
                        dbParameter.ParameterName = "@From";
                        dbParameter.Value = from.ToString(DateTimeFormat);
                        cmd.Parameters.Add(dbParameter);

                        dbParameter = Provider.CreateParameter();
                        dbParameter.ParameterName = "@To";
                        dbParameter.Value = to.ToString(DateTimeFormat);
                        cmd.Parameters.Add(dbParameter);

                        // Only a kind fragment can bring @CollectDate into the text. When it does,
                        // the parameter receives Att.Date.MinDateValue in DateTimeFormat.
                        if (cmdText.Contains("@CollectDate"))
                        {
                            dbParameter = Provider.CreateParameter();
                            dbParameter.ParameterName = "@CollectDate";
                            dbParameter.Value = Att.Date.MinDateValue.ToString(DateTimeFormat);
                            cmd.Parameters.Add(dbParameter);                            
                        }
                        #endregion
                        connection.Open();
                        using (DbDataReader reader = cmd.ExecuteReader())
                        {
                            // Count(1) yields a single row, so count ends up as that value. If no
                            // row were read, count would stay 0.
                            while (reader.Read())
                            {
                                count = reader.GetInt32(0);
                            }
                        }
                    }
                }
            }
            return count;
        }

        /// <summary>
        /// Returns the IDs of every punch in the inclusive Clock range that passes the kind
        /// fragment, in the order the page loader later expects. No paging happens here; callers
        /// choose the page from this full list.
        /// </summary>
        private List<int> GetAttRecordID(List<User> users, DateTime from, DateTime to, string kind)
        {
            List<int> rt = new List<int>();
            string uidLst = LORVIRO.DAL.Utils.GetDinList(users);
            using (DbConnection connection = this.Provider.CreateConnection())
            {
                connection.ConnectionString = this.ConnectionString;
                using (DbCommand cmd = connection.CreateCommand())
                {
                    #region sql select
                    // When users are given, the join restricts the IDs to punches with a matching
                    // user and orders them by department, PIN and Clock. With no users there is no
                    // join, and the IDs are ordered by Clock only.
                    string cmdText = users.Count > 0 ? "SELECT ID  FROM (lorviro_AttRecord a inner join lorviro_Users u On u.DIN=a.DIN ) where (a.DIN in(" + uidLst + ") And Clock >= @From And Clock <= @To   " + kind + " ) Order By u.DeptId, u.PIN, Clock" : "SELECT ID  FROM lorviro_AttRecord  where ( Clock >= @From And Clock <= @To   " + kind + " ) Order By  Clock";

                    cmd.CommandText = cmdText;
                    cmd.CommandType = CommandType.Text;

                    DbParameter dbParameter = Provider.CreateParameter();
                    dbParameter.ParameterName = "@From";
                    dbParameter.Value = from.ToString(DateTimeFormat);
                    cmd.Parameters.Add(dbParameter);

                    dbParameter = Provider.CreateParameter();
                    dbParameter.ParameterName = "@To";
                    dbParameter.Value = to.ToString(DateTimeFormat);
                    cmd.Parameters.Add(dbParameter);

                    // As in the count query, @CollectDate is supplied only when the kind fragment
                    // refers to it.
                    if (cmdText.Contains("@CollectDate"))
                    {
                        dbParameter = Provider.CreateParameter();
                        dbParameter.ParameterName = "@CollectDate";
                        dbParameter.Value = Att.Date.MinDateValue.ToString(DateTimeFormat);
                        cmd.Parameters.Add(dbParameter);                        
                    }


                    #endregion
                    connection.Open();
                    using (DbDataReader reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            #region 读取有效数据到集合
              
                            int id = reader.GetInt32(0);                         
                            rt.Add(id);                         
                            #endregion
                        }
                    }
                }
                return rt;
            }


        }

        /// <summary>
        /// Loads full punch rows for the given IDs. accessRecord picks the query without the user
        /// join, which orders by din and Clock. The other query joins the user table, orders by
        /// department, PIN and Clock, and drops any ID whose DIN has no user row.
        /// </summary>
        private List<AttRecord> GetAttRecordByID(List<int> ids, bool accessRecord)
        {
            
            List<AttRecord> rt = new List<AttRecord>();
            // An empty ID list returns at once. Without this, strids would be empty and removing
            // its last character would throw, and IN () would also not be valid SQL.
            if (ids.Count == 0)
                return rt;
            string strids = string.Empty;
            // IDs are joined with commas and the trailing comma is removed; for example, 5, 6 and
            // 7 become "5,6,7". Order within the IN list does not matter, because the ORDER BY
            // sets the row order.
            foreach(int i in ids){
                strids = strids + i.ToString() + ",";
            }
            strids = strids.Remove(strids.Length - 1, 1);


            using (DbConnection connection = this.Provider.CreateConnection())
            {
                connection.ConnectionString = this.ConnectionString;
                using (DbCommand cmd = connection.CreateCommand())
                {
                    #region sql select

                        string cmdText = accessRecord?                  
                    "SELECT [DN],din,[Clock],[VerifyMode],[Action],[AttTypeId],[CollectDate],[JobCode],[AntiPassback],LastUpdatedUID,LastUpdatedDate,[Remark] " +
                    "FROM lorviro_AttRecord " +                    
                    " WHERE ID IN(" + strids + ") Order By din, Clock " :
                        "SELECT [DN],a.din,[Clock],[VerifyMode],[Action],[AttTypeId],[CollectDate],[JobCode],[AntiPassback],a.LastUpdatedUID,a.LastUpdatedDate,[Remark] " +
                    "FROM (lorviro_AttRecord a inner join lorviro_Users u On a.DIN =u.DIN )" +
                    " WHERE ID IN(" + strids + ") Order By  u.DeptId, u.PIN, Clock ";

                    cmd.CommandText = cmdText;
                    cmd.CommandType = CommandType.Text;

                    #endregion

                    connection.Open();
                    using (DbDataReader reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            #region 读取有效数据到集合
                            int dN = reader.GetInt32(0);
                            ulong dIN = (ulong)reader.GetDecimal(1);
                            DateTime clock = reader.GetDateTime(2);
                            int verifyMode = reader.GetInt32(3);
                            // Row mapping matches GetAllRecord: DIN is converted from decimal to
                            // ulong, a NULL Action becomes 0 and a NULL Remark becomes empty, and
                            // NULLs in other columns throw.
                            int action = reader.IsDBNull(4) ? 0 : reader.GetInt32(4);
                            string attTypeId = reader.GetString(5);
                            DateTime collectDate = reader.GetDateTime(6);
                            int jobCode = reader.GetInt32(7);
                            bool antiPassback = reader.GetBoolean(8);
                            int lastUpdatedUID = reader.GetInt32(9);
                            DateTime lastUpdatedDate = reader.GetDateTime(10);
                            string remark = reader.IsDBNull(11) ? string.Empty : reader.GetString(11);

                            AttRecord attRecord = new AttRecord();
                            attRecord.DN = dN;
                            attRecord.DIN = dIN;
                            attRecord.Clock = clock;
                            attRecord.VerifyMode = verifyMode;
                            attRecord.Action = action;

                            attRecord.CollectDate = collectDate;
                            attRecord.AttTypeId = attTypeId;
                            attRecord.JobCode = jobCode;
                            attRecord.AntiPassback = antiPassback;
                            attRecord.LastUpdatedUID = lastUpdatedUID;
                            attRecord.LastUpdatedDate = lastUpdatedDate;
                            attRecord.Remark = remark;

                            rt.Add(attRecord);
                            #endregion
                        }
                    }
                }
                return rt;
            }            
        }



        /// <summary>
        /// Writes one punch. A record not marked IsNew first has any row with the same DIN and
        /// Clock deleted, then the record is inserted. For existing records, that pair acts as the
        /// key and the save replaces the row. A new record is inserted without the delete.
        /// </summary>
        public override void SaveAttRecord(AttRecord attRecord)
        {
            // A null record throws before a connection is opened.
            if (attRecord == null)
                throw new ArgumentNullException("attRecord");

            using (DbConnection connection = this.Provider.CreateConnection())
            {
                connection.ConnectionString = this.ConnectionString;

                connection.Open();

                using (DbCommand cmd = connection.CreateCommand())
                {
                    // The delete matches Clock exactly on the DateTimeFormat text, so a stored
                    // Clock that differs from that text leaves the old row in place and the insert
                    // adds a second one.
                    string cmdText = "DELETE FROM lorviro_AttRecord Where [DIN]=" +
                        attRecord.DIN.ToString() +
                    " And [Clock]=#" + attRecord.Clock.ToString(DateTimeFormat) + "#";
                    cmd.CommandText = cmdText;
                    cmd.CommandType = CommandType.Text;

                    DbParameter dinParameter = Provider.CreateParameter();
                    dinParameter.ParameterName = "@DIN";
                    dinParameter.Value = attRecord.DIN;
                    cmd.Parameters.Add(dinParameter);
                    DbParameter clockParameter = Provider.CreateParameter();
                    clockParameter.ParameterName = "@Clock";
                    clockParameter.Value = attRecord.Clock.ToString();
                    cmd.Parameters.Add(clockParameter);
                    // The delete runs only for records not flagged new. A new record with the same
                    // DIN and Clock as a stored row is inserted alongside it unless the table
                    // itself refuses duplicates.
                    if (!attRecord.IsNew)
                    {
                        cmd.ExecuteNonQuery();
                    }
                    #region sql insert
                    // Values are written into the text. Dates use DateTimeFormat inside #
                    // delimiters, and text fields have each single quote doubled; a null AttTypeId
                    // or Remark becomes an empty string. AntiPassback is written as its bool text,
                    // True or False.
                    cmdText = "INSERT INTO lorviro_AttRecord ([DN], [DIN], [Clock], [VerifyMode], [Action], [AttTypeId], [CollectDate], [JobCode], [AntiPassback], [LastUpdatedUID], [LastUpdatedDate], [Remark]) VALUES (" +
                        attRecord.DN.ToString() + ", " +
                        attRecord.DIN.ToString() + ", #" +
                        attRecord.Clock.ToString(DateTimeFormat) + "#, " +
                        attRecord.VerifyMode.ToString() + ", " +
                        attRecord.Action.ToString() + ", '" +
                        (attRecord.AttTypeId ?? string.Empty).Replace("'", "''") + "', #" +
                        attRecord.CollectDate.ToString(DateTimeFormat) + "#, " +
                        attRecord.JobCode.ToString() + ", " +
                        attRecord.AntiPassback.ToString() + ", " +
                        attRecord.LastUpdatedUID.ToString() + ", #" +
                        attRecord.LastUpdatedDate.ToString(DateTimeFormat) + "#, '" +
                        (attRecord.Remark ?? string.Empty).Replace("'", "''") + "')";
                    cmd.CommandText = cmdText;
                    cmd.Parameters.Clear();
                    cmd.Parameters.Add(dinParameter);
                    cmd.Parameters.Add(clockParameter);
                    DbParameter dbParameter = Provider.CreateParameter();
                    dbParameter.ParameterName = "@DN";
                    dbParameter.Value = attRecord.DN;
                    cmd.Parameters.Add(dbParameter);
                    dbParameter = Provider.CreateParameter();
                    dbParameter.ParameterName = "@VerifyMode";
                    dbParameter.Value = attRecord.VerifyMode;
                    cmd.Parameters.Add(dbParameter);
                    dbParameter = Provider.CreateParameter();
                    dbParameter.ParameterName = "@Action";
                    dbParameter.Value = attRecord.Action;
                    cmd.Parameters.Add(dbParameter);
                    dbParameter = Provider.CreateParameter();
                    dbParameter.ParameterName = "@AttTypeId";
                    dbParameter.Value = attRecord.AttTypeId;
                    cmd.Parameters.Add(dbParameter);
                    dbParameter = Provider.CreateParameter();
                    dbParameter.ParameterName = "@CollectDate";
                    dbParameter.Value = attRecord.CollectDate.ToString();
                    cmd.Parameters.Add(dbParameter);
                    dbParameter = Provider.CreateParameter();
                    dbParameter.ParameterName = "@JobCode";
                    dbParameter.Value = attRecord.JobCode;
                    cmd.Parameters.Add(dbParameter);
                    dbParameter = Provider.CreateParameter();
                    dbParameter.ParameterName = "@AntiPassback";
                    dbParameter.Value = attRecord.AntiPassback;
                    cmd.Parameters.Add(dbParameter);
                    dbParameter = Provider.CreateParameter();
                    dbParameter.ParameterName = "@LastUpdatedUID";
                    dbParameter.Value = attRecord.LastUpdatedUID;
                    cmd.Parameters.Add(dbParameter);
                    dbParameter = Provider.CreateParameter();
                    dbParameter.ParameterName = "@LastUpdatedDate";
                    dbParameter.Value = attRecord.LastUpdatedDate.ToString();
                    cmd.Parameters.Add(dbParameter);
                    dbParameter = Provider.CreateParameter();
                    dbParameter.ParameterName = "@Remark";
                    dbParameter.Value = attRecord.Remark;
                    cmd.Parameters.Add(dbParameter);

                    // Runs the insert on the same open connection as the delete. If the insert
                    // fails after the delete ran, the old row is already gone, because the two
                    // statements share no transaction.
                    cmd.ExecuteNonQuery();
                    #endregion
                }
            }
        }

        /// <summary>
        /// Saves a list using the same delete-then-insert steps for each record over one shared
        /// connection and command. Records are written one by one with no transaction, so an error
        /// stops the loop and leaves the earlier records saved. An empty list opens the connection
        /// and writes nothing.
        /// </summary>
        public override void SaveAttRecord(List<AttRecord> attRecords)
        {
            // A null list throws ArgumentNullException, and its parameter name reads "attRecord".
            if (attRecords == null)
                throw new ArgumentNullException("attRecord");

            using (DbConnection connection = this.Provider.CreateConnection())
            {
                connection.ConnectionString = this.ConnectionString;

                connection.Open();

                using (DbCommand cmd = connection.CreateCommand())
                {
                    // A null element in the list throws when its DIN is read. The records before
                    // it have already been written.
                    foreach (AttRecord attRecord in attRecords)
                    {
                        string cmdText = "DELETE FROM lorviro_AttRecord Where [DIN]=" +
                            attRecord.DIN.ToString() +
                        " And [Clock]=#" + attRecord.Clock.ToString(DateTimeFormat) + "#";
                        cmd.CommandText = cmdText;
                        cmd.CommandType = CommandType.Text;

                        DbParameter dinParameter = Provider.CreateParameter();
                        dinParameter.ParameterName = "@DIN";
                        dinParameter.Value = attRecord.DIN;
                        cmd.Parameters.Add(dinParameter);
                        DbParameter clockParameter = Provider.CreateParameter();
                        clockParameter.ParameterName = "@Clock";
                        clockParameter.Value = attRecord.Clock.ToString();
                        cmd.Parameters.Add(clockParameter);
                        if (!attRecord.IsNew)
                        {
                            cmd.ExecuteNonQuery();
                        }
                        #region sql insert
                        // Built the same way as the single-record insert: date literals use
                        // DateTimeFormat in #, quotes in AttTypeId and Remark are doubled, and
                        // null text becomes empty.
                        cmdText = "INSERT INTO lorviro_AttRecord ([DN], [DIN], [Clock], [VerifyMode], [Action], [AttTypeId], [CollectDate],  [JobCode], [AntiPassback], [LastUpdatedUID], [LastUpdatedDate], [Remark]) VALUES (" +
                            attRecord.DN.ToString() + ", " +
                            attRecord.DIN.ToString() + ", #" +
                            attRecord.Clock.ToString(DateTimeFormat) + "#, " +
                            attRecord.VerifyMode.ToString() + ", " +
                            attRecord.Action.ToString() + ", '" +
                            (attRecord.AttTypeId ?? string.Empty).Replace("'", "''") + "', #" +
                            attRecord.CollectDate.ToString(DateTimeFormat) + "#, " +
                            attRecord.JobCode.ToString() + ", " +
                            attRecord.AntiPassback.ToString() + ", " +
                            attRecord.LastUpdatedUID.ToString() + ", #" +
                            attRecord.LastUpdatedDate.ToString(DateTimeFormat) + "#, '" +
                            (attRecord.Remark ?? string.Empty).Replace("'", "''") + "')";
                        cmd.CommandText = cmdText;
                        cmd.Parameters.Clear();
                        cmd.Parameters.Add(dinParameter);
                        cmd.Parameters.Add(clockParameter);
                        DbParameter dbParameter = Provider.CreateParameter();
                        dbParameter.ParameterName = "@DN";
                        dbParameter.Value = attRecord.DN;
                        cmd.Parameters.Add(dbParameter);
                        dbParameter = Provider.CreateParameter();
                        dbParameter.ParameterName = "@VerifyMode";
                        dbParameter.Value = attRecord.VerifyMode;
                        cmd.Parameters.Add(dbParameter);
                        dbParameter = Provider.CreateParameter();
                        dbParameter.ParameterName = "@Action";
                        dbParameter.Value = attRecord.Action;
                        cmd.Parameters.Add(dbParameter);
                        dbParameter = Provider.CreateParameter();
                        dbParameter.ParameterName = "@AttTypeId";
                        dbParameter.Value = attRecord.AttTypeId;
                        cmd.Parameters.Add(dbParameter);
                        dbParameter = Provider.CreateParameter();
                        dbParameter.ParameterName = "@CollectDate";
                        dbParameter.Value = attRecord.CollectDate.ToString();
                        cmd.Parameters.Add(dbParameter);
                        
                        dbParameter = Provider.CreateParameter();
                        dbParameter.ParameterName = "@JobCode";
                        dbParameter.Value = attRecord.JobCode;
                        cmd.Parameters.Add(dbParameter);
                        dbParameter = Provider.CreateParameter();
                        dbParameter.ParameterName = "@AntiPassback";
                        dbParameter.Value = attRecord.AntiPassback;
                        cmd.Parameters.Add(dbParameter);
                        dbParameter = Provider.CreateParameter();
                        dbParameter.ParameterName = "@LastUpdatedUID";
                        dbParameter.Value = attRecord.LastUpdatedUID;
                        cmd.Parameters.Add(dbParameter);
                        dbParameter = Provider.CreateParameter();
                        dbParameter.ParameterName = "@LastUpdatedDate";
                        dbParameter.Value = attRecord.LastUpdatedDate.ToString();
                        cmd.Parameters.Add(dbParameter);
                        dbParameter = Provider.CreateParameter();
                        dbParameter.ParameterName = "@Remark";
                        dbParameter.Value = attRecord.Remark;
                        cmd.Parameters.Add(dbParameter);

                        cmd.ExecuteNonQuery();
                        #endregion
                    }
                }
            }
        }


        /// <summary>
        /// Deletes the punch row whose DIN and Clock match the record's, using the same exact-match
        /// key as SaveAttRecord. A null record throws, and when no row matches, the method returns
        /// without error.
        /// </summary>
        public override void DelAttRecord(AttRecord attRecord)
        {
            if (attRecord == null)
                throw new ArgumentNullException("attrecord");
            using (DbConnection connection = this.Provider.CreateConnection())
            {
                connection.ConnectionString = this.ConnectionString;



                connection.Open();

                using (DbCommand cmd = connection.CreateCommand())
                {
                    string cmdText = "DELETE FROM lorviro_AttRecord Where [DIN]=" +
                        attRecord.DIN.ToString() +
                    " And [Clock]=#" + attRecord.Clock.ToString(DateTimeFormat) + "#";
                    cmd.CommandText = cmdText;
                    cmd.CommandType = CommandType.Text;

                    DbParameter dbParameter = Provider.CreateParameter();
                    dbParameter.ParameterName = "@DIN";
                    dbParameter.Value = attRecord.DIN;
                    cmd.Parameters.Add(dbParameter);
                    dbParameter = Provider.CreateParameter();
                    dbParameter.ParameterName = "@Clock";
                    dbParameter.Value = attRecord.Clock;
                    cmd.Parameters.Add(dbParameter);

                    cmd.ExecuteNonQuery();
                }
            }


        }

        /// <summary>
        /// [Clock]小于Clock
        /// </summary>
        public override bool DelAttRecords(DateTime Clock)
        {
            using (DbConnection connection = Provider.CreateConnection())
            {
                connection.ConnectionString = ConnectionString;
                connection.Open();

                using (DbCommand cmd = connection.CreateCommand())
                {
                    // The comparison is strict, so a punch at exactly the given Clock stays.
                    // Because no DIN filter is used, punches of every user before that time are
                    // removed.
                    string cmdText = "DELETE FROM lorviro_AttRecord Where [Clock]<#" + Clock.ToString(DateTimeFormat) + "#" ;

                    cmd.CommandText = cmdText;

                    cmd.CommandType = CommandType.Text;

                    cmd.ExecuteNonQuery();
                }
            }
            // True is returned whenever the delete finishes; failures come back as exceptions.
            return true;
        }

        /// <summary>
        /// Removes punches of all users whose Clock lies strictly between the two bounds; rows
        /// exactly at fromDate or toDate are kept. For example, with bounds 00:00 on day 1 and
        /// 00:00 on day 2, a punch at 08:30 on day 1 goes.
        /// </summary>
        public override bool DelAttRecords(DateTime fromDate, DateTime toDate)
        {
            using (DbConnection connection = Provider.CreateConnection())
            {
                connection.ConnectionString = ConnectionString;
                connection.Open();

                using (DbCommand cmd = connection.CreateCommand())
                {
                    string cmdText = "DELETE FROM lorviro_AttRecord Where [Clock]>#" + fromDate.ToString(DateTimeFormat) + "# AND [Clock]<#" + toDate.ToString(DateTimeFormat) + "#";

                    cmd.CommandText = cmdText;
                    cmd.CommandType = CommandType.Text;

                    cmd.ExecuteNonQuery();
                }
            }
            return true;            
        }

        #region 取得某段时间内的考勤记录


        /// <summary>
        /// Builds the UID list from the users and leaves the query to the string overload of
        /// GetAttRecords. Unlike the List&lt;User&gt; leave lookup, there is no empty-list shortcut
        /// here.
        /// </summary>
        public override List<AttRecord> GetAttRecords(List<User> users, DateTime from, DateTime to)
        {
            string uidLst = LORVIRO.DAL.Utils.GenUIDList(users);
            return GetAttRecords(uidLst, from, to);
        }

        /// <summary>
        /// String-ID form: GenUIDList formats the IDs, and the string overload runs the query.
        /// </summary>
        public override List<AttRecord> GetAttRecords(List<string> uids, DateTime from, DateTime to)
        {
            string uidLst = LORVIRO.DAL.Utils.GenUIDList(uids);
            return GetAttRecords(uidLst, from, to);
        }
        #endregion
        #endregion


    }
}
