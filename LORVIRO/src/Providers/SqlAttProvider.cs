/*
 * Reads and writes attendance area-time schedules and leave records in SQL Server, as the
 * SqlAttProvider override of AttProvider. Each method opens its own connection from the Provider
 * factory with ConnectionString and runs either a stored procedure or an inline SQL text query.
 * Reader results are mapped onto entity objects by column position, so the column order on the
 * database side must match the indexes used here. The save methods read the procedure's return
 * value and pass any nonzero code to Utils.ShowDbOperatorMessage. The GetAttLeaveRecords overloads
 * turn users, UID strings or a single day into one UID list string and all end in the string
 * overload; every date is sent as a string formatted with DateTimeFormat.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using LORVIRO.Entity;
using LORVIRO.DAL;
using System.Text.RegularExpressions;
using System.Collections.Generic;
using System.Linq;
using System.Text;
namespace LORVIRO.Providers
{
    public partial class SqlAttProvider : AttProvider
    {
        #region 字段

        private const string providerName = "System.Data.SqlClient";
        private const string tablePrefix = "lorviro_";//数据表的前缀
        private const string parmPrefix = "@";//数据库查询条件的前缀
        private string connectionString;
        #endregion

        /// <summary>
        /// Builds one AreaTime per row returned by lorviro_AreaTimeSelectAll. An empty result gives
        /// an empty list, not null.
        /// </summary>
        public override List<AreaTime> GetAllAreaTime()
        {
            List<AreaTime> areaTimes = new List<AreaTime>();
            // Each call creates, opens and disposes its own connection inside this using block, so
            // the methods here share no open connection and can be called in any order.
            using (DbConnection conn = Provider.CreateConnection())
            {
                conn.ConnectionString = ConnectionString;

                using (DbCommand cmd = conn.CreateCommand())
                {
                    string storeName = "lorviro_AreaTimeSelectAll";
                    cmd.CommandText = storeName;
                    cmd.CommandType = CommandType.StoredProcedure;

                    conn.Open();
                    using (DbDataReader dr = cmd.ExecuteReader())
                    {
                        while (dr.Read())
                        {
                            #region read record.
                            // Columns 0 and 1 go through ToString and base-10 parsing, so any
                            // numeric column type converts. A NULL here becomes an empty string
                            // that cannot be parsed, so these two columns must not be NULL.
                            int id = Convert.ToInt32(dr.GetValue(0).ToString(), 10);
                            int DN = Convert.ToInt32(dr.GetValue(1).ToString(), 10);
                            string itemName = dr.IsDBNull(2) ? String.Empty : dr.GetString(2);
                            // Columns 3 to 9 hold the time IDs for Sunday through Saturday in that
                            // order. A NULL becomes ID 0 before the group lookup.
                            int sundayTimeID = dr.IsDBNull(3) ? 0 : dr.GetInt32(3);
                            int mondayTimeID = dr.IsDBNull(4) ? 0 : dr.GetInt32(4);
                            int tuesdayTimeID = dr.IsDBNull(5) ? 0 : dr.GetInt32(5);
                            int wednesdayTimeID = dr.IsDBNull(6) ? 0 : dr.GetInt32(6);
                            int thursdayTimeID = dr.IsDBNull(7) ? 0 : dr.GetInt32(7);
                            int fridayTimeID = dr.IsDBNull(8) ? 0 : dr.GetInt32(8);
                            int saturdayTimeID = dr.IsDBNull(9) ? 0 : dr.GetInt32(9);
                            string remark = dr.IsDBNull(10) ? String.Empty : dr.GetString(10);

                            AreaTime areaTime = new AreaTime();
                            areaTime.ID = id;
                            areaTime.DN = DN;
                            areaTime.ItemName = itemName;
                            // Each day's time ID is resolved together with the row's own DN, so a
                            // time ID is looked up only within that DN.
                            areaTime.Sunday = GroupTime.GetGroupTime(DN, sundayTimeID);
                            areaTime.Monday = GroupTime.GetGroupTime(DN, mondayTimeID);
                            areaTime.Tuesday = GroupTime.GetGroupTime(DN, tuesdayTimeID);
                            areaTime.Wednesday = GroupTime.GetGroupTime(DN, wednesdayTimeID);
                            areaTime.Thursday = GroupTime.GetGroupTime(DN, thursdayTimeID);
                            areaTime.Friday = GroupTime.GetGroupTime(DN, fridayTimeID);
                            areaTime.Saturday = GroupTime.GetGroupTime(DN, saturdayTimeID);
                            areaTime.Remark = remark;

                            areaTimes.Add(areaTime);
                            #endregion
                        }
                    }
                }

            }
            return areaTimes;
        }

        /// <summary>
        /// Sends every field plus the IsNew flag to lorviro_AreaTimeInsert in a single call. A
        /// nonzero return code is reported through Utils.ShowDbOperatorMessage and is not thrown.
        /// </summary>
        public override void SaveAreaTime(AreaTime areaTime)
        {
            if (areaTime == null)
                throw new ArgumentNullException("areaTime");

            using (DbConnection conn = Provider.CreateConnection())
            {
                conn.ConnectionString = ConnectionString;

                using (DbCommand cmd = conn.CreateCommand())
                {
                    string storeName = "lorviro_AreaTimeInsert";
                    cmd.CommandText = storeName;
                    cmd.CommandType = CommandType.StoredProcedure;
                    conn.Open();
                    #region set parameters


                    DbParameter parm = Provider.CreateParameter();
                    parm.ParameterName = parmPrefix + "ID";
                    parm.Value = areaTime.ID;
                    cmd.Parameters.Add(parm);
                    parm = Provider.CreateParameter();
                    parm.ParameterName = parmPrefix + "DN";
                    parm.Value = areaTime.DN;
                    cmd.Parameters.Add(parm);
                    parm = Provider.CreateParameter();
                    parm.ParameterName = parmPrefix + "ItemName";
                    parm.Value = areaTime.ItemName;
                    cmd.Parameters.Add(parm);
                    parm = Provider.CreateParameter();
                    parm.ParameterName = parmPrefix + "Sunday";
                    // Only the ID of each day's group is stored. Every day property from Sunday
                    // through Saturday must therefore be non-null, or building the parameters
                    // throws NullReferenceException.
                    parm.Value = areaTime.Sunday.ID;
                    cmd.Parameters.Add(parm);
                    parm = Provider.CreateParameter();
                    parm.ParameterName = parmPrefix + "Monday";
                    parm.Value = areaTime.Monday.ID;
                    cmd.Parameters.Add(parm);
                    parm = Provider.CreateParameter();
                    parm.ParameterName = parmPrefix + "Tuesday";
                    parm.Value = areaTime.Tuesday.ID;
                    cmd.Parameters.Add(parm);
                    parm = Provider.CreateParameter();
                    parm.ParameterName = parmPrefix + "Wednesday";
                    parm.Value = areaTime.Wednesday.ID;
                    cmd.Parameters.Add(parm);
                    parm = Provider.CreateParameter();
                    parm.ParameterName = parmPrefix + "Thursday";
                    parm.Value = areaTime.Thursday.ID;
                    cmd.Parameters.Add(parm);
                    parm = Provider.CreateParameter();
                    parm.ParameterName = parmPrefix + "Friday";
                    parm.Value = areaTime.Friday.ID;
                    cmd.Parameters.Add(parm);
                    parm = Provider.CreateParameter();
                    parm.ParameterName = parmPrefix + "Saturday";
                    parm.Value = areaTime.Saturday.ID;
                    cmd.Parameters.Add(parm);
                    parm = Provider.CreateParameter();
                    parm.ParameterName = parmPrefix + "Remark";
                    parm.Value = areaTime.Remark;
                    cmd.Parameters.Add(parm);

                    // A ReturnValue parameter carries no input. After execution it holds the
                    // procedure's RETURN status, which is read below.
                    parm = Provider.CreateParameter();
                    parm.ParameterName = parmPrefix + "myReturn";
                    parm.Direction = ParameterDirection.ReturnValue;
                    cmd.Parameters.Add(parm);

                    DbParameter parm2 = Provider.CreateParameter();
                    parm2.ParameterName = parmPrefix + "IsNew";
                    parm2.Value = areaTime.IsNew;
                    cmd.Parameters.Add(parm2);

                    #endregion
                    cmd.ExecuteNonQuery();

                    // The boxed value is unboxed straight to int, and 0 counts as success. Any
                    // other code, for example 1, is passed with the item name to
                    // Utils.ShowDbOperatorMessage, and the method then returns normally.
                    int retCode = (int)cmd.Parameters["@myReturn"].Value;
                    if (retCode != 0)
                    {
                        string name = areaTime.ItemName;
                        Utils.ShowDbOperatorMessage(retCode, name);
                    }
                }

            }
        }

        /// <summary>
        /// Deletes by the pair ID and DN, so both must match the stored row. No return value is
        /// read here.
        /// </summary>
        public override void DelAreaTime(AreaTime areaTime)
        {
            if (areaTime == null)
                throw new ArgumentNullException("areaTime");

            using (DbConnection conn = Provider.CreateConnection())
            {
                conn.ConnectionString = ConnectionString;

                using (DbCommand cmd = conn.CreateCommand())
                {
                    string storeName = "lorviro_AreaTimeDelete";
                    cmd.CommandText = storeName;
                    cmd.CommandType = CommandType.StoredProcedure;
                    conn.Open();

                    #region set parameters

                    DbParameter parm = Provider.CreateParameter();
                    parm.ParameterName = parmPrefix + "ID";
                    parm.Value = areaTime.ID;
                    cmd.Parameters.Add(parm);
                    #endregion
                    parm = Provider.CreateParameter();
                    parm.ParameterName = parmPrefix + "DN";
                    parm.Value = areaTime.DN;
                    cmd.Parameters.Add(parm);

                    cmd.ExecuteNonQuery();

                }

            }
        }

        /// <summary>
        /// Returns one page of leave records for the given users whose span overlaps the from–to
        /// range. It calls the generic lorviro_GetPagingRecord procedure with the table, key, sort,
        /// field and filter strings built below.
        /// </summary>
        public override List<AttLeaveRecord> GetPageLeaveRecord(List<User> users, DateTime from, DateTime to, string kind, int page, int pageSize)
        {
            List<AttLeaveRecord> records = new List<AttLeaveRecord>();
            // The UID list is placed directly into the filter text, so it must be a
            // comma-separated list of numeric UIDs, or a single UID.
            string uids = DAL.Utils.GenUIDList(users);
            string tables = "lorviro_AttLeaveRecord al inner join lorviro_Users u On al.UID =u.UID";
            string pk = "ID";
            string PKType = "int";
            // Sorts by department, then PIN, then leave start. GetKindLeaveRecordID uses the same
            // order.
            string sort = "   u.DeptId, u.PIN, FromDate";

            // The reader below works by position. The first eight fields must stay in this order,
            // because only indexes 0 to 7 are mapped onto AttLeaveRecord.
            string fields = " al.[UID], [FromDate], [ToDate], [AttTypeId], [ResultTime], al.[LastUpdatedUID], al.[LastUpdatedDate], [Remark], [PIN], [UserName], [DIN]";

            // Keeps a record when it starts on or before to and ends on or after from. For
            // example, a 1st–5th range keeps leave from the 4th to the 8th (4th ≤ 5th and 8th ≥
            // 1st) but not leave from the 6th to the 8th. Dates are written as quoted literals in
            // DateTimeFormat. kind is appended as raw SQL after a space, so it must be empty or a
            // full condition starting with a connector such as "and".
            string filter = " u.UID in (" + uids + ") and al.FromDate <= '" + to.ToString(DateTimeFormat) + "' And al.ToDate >= '" + from.ToString(DateTimeFormat) + "' " + kind;
            // Exactly one UID, meaning no comma and not empty, gives the equality form. For
            // example, uids "42" yields "u.UID =42 and …". An empty string keeps the IN form.
            if (!uids.Contains(",") && uids != string.Empty)
                filter = "  u.UID =" + uids + " and al.FromDate <= '" + to.ToString(DateTimeFormat) + "' And al.ToDate >= '" + from.ToString(DateTimeFormat) + "' " + kind;

            using (DbConnection conn = Provider.CreateConnection())
            {
                conn.ConnectionString = ConnectionString;

                using (DbCommand cmd = conn.CreateCommand())
                {
                    string storeName = "lorviro_GetPagingRecord";
                    cmd.CommandText = storeName;
                    cmd.CommandType = CommandType.StoredProcedure;
                    #region Paras

                    // Each name must match the paging procedure's parameter names, since SqlClient
                    // binds stored-procedure parameters by name.
                    DbParameter parm = Provider.CreateParameter();
                    parm.ParameterName = parmPrefix + "Tables";
                    parm.Value = tables;
                    cmd.Parameters.Add(parm);
                    parm = Provider.CreateParameter();
                    parm.ParameterName = parmPrefix + "PK";
                    parm.Value = pk;
                    cmd.Parameters.Add(parm);
                    parm = Provider.CreateParameter();
                    parm.ParameterName = parmPrefix + "PKType";
                    parm.Value = PKType;
                    cmd.Parameters.Add(parm);
                    parm = Provider.CreateParameter();
                    parm.ParameterName = parmPrefix + "Sort";
                    parm.Value = sort;
                    cmd.Parameters.Add(parm);
                    parm = Provider.CreateParameter();
                    parm.ParameterName = parmPrefix + "PageNumber";
                    parm.Value = page;
                    cmd.Parameters.Add(parm);
                    parm = Provider.CreateParameter();
                    parm.ParameterName = parmPrefix + "PageSize";
                    parm.Value = pageSize;
                    cmd.Parameters.Add(parm);
                    parm = Provider.CreateParameter();
                    parm.ParameterName = parmPrefix + "Fields";
                    parm.Value = fields;
                    cmd.Parameters.Add(parm);
                    parm = Provider.CreateParameter();
                    parm.ParameterName = parmPrefix + "Filter";
                    parm.Value = filter;
                    cmd.Parameters.Add(parm);
                    // Group is sent as DBNull and IsGetRecordCount as false. A matching total is
                    // available from GetLeaveRecordCount, which applies the same join, overlap
                    // test and kind clause.
                    parm = Provider.CreateParameter();
                    parm.ParameterName = parmPrefix + "Group";
                    parm.Value = DBNull.Value;
                    cmd.Parameters.Add(parm);
                    parm = Provider.CreateParameter();
                    parm.ParameterName = parmPrefix + "IsGetRecordCount";
                    parm.Value = false;
                    cmd.Parameters.Add(parm);

                    #endregion
                    conn.Open();
                    using (DbDataReader dr = cmd.ExecuteReader())
                    {
                        while (dr.Read())
                        {


                            // Columns 0 to 6 are read without NULL checks, so a NULL in any of
                            // them throws. Only Remark at index 7 falls back to an empty string.
                            int uid = dr.GetInt32(0);
                            DateTime fromDate = dr.GetDateTime(1);
                            DateTime toDate = dr.GetDateTime(2);
                            string attTypeId = dr.GetString(3);
                            // ResultTime arrives as decimal, and the cast truncates toward zero:
                            // 7.9 becomes 7 and -2.5 becomes -2.
                            int resultTime = (int)dr.GetDecimal(4);
                            int lastUpdatedUID = dr.GetInt32(5);
                            DateTime lastUpdatedDate = dr.GetDateTime(6);
                            string remark = dr.IsDBNull(7) ? String.Empty : dr.GetString(7);

                            AttLeaveRecord attLeaveRecord = new AttLeaveRecord();
                            attLeaveRecord.UID = uid;
                            attLeaveRecord.FromDate = fromDate;
                            attLeaveRecord.ToDate = toDate;
                            attLeaveRecord.AttTypeId = attTypeId;
                            attLeaveRecord.ResultTime = resultTime;
                            attLeaveRecord.LastUpdatedUID = lastUpdatedUID;
                            attLeaveRecord.LastUpdatedDate = lastUpdatedDate;
                            attLeaveRecord.Remark = remark;

                            records.Add(attLeaveRecord);
                        }
                    }
                }

            }
            return records;
        }

        /// <summary>
        /// Counts the leave records that GetPageLeaveRecord pages through, using inline SQL. The
        /// dates are bound as parameters here, while the UID list and kind are still concatenated
        /// into the text.
        /// </summary>
        public override int GetLeaveRecordCount(List<User> users, DateTime from, DateTime to, string kind)
        {
            int count = 0;
            string uids;
            uids = DAL.Utils.GenUIDList(users);
            // An empty user list is rejected before any SQL is built, with an
            // ArgumentNullException whose parameter name is "USERS".
            if (uids == String.Empty)
                throw new ArgumentNullException("USERS");

            using (DbConnection conn = Provider.CreateConnection())
            {
                conn.ConnectionString = ConnectionString;

                using (DbCommand cmd = conn.CreateCommand())
                {
                    string storeName = "SELECT  COUNT(ID) AS recordCount " +
                        " FROM (lorviro_AttLeaveRecord al inner join lorviro_Users u On al.UID =u.UID )";
                    // kind sits inside the parentheses after the overlap test, so the same rule
                    // applies: it must be empty or start with a connector such as "and".
                    storeName += "where (u.UID in (" + uids + ") and al.FromDate <= @ToDate And al.ToDate >= @FromDate " + kind +" )";

                    cmd.CommandText = storeName;
                    cmd.CommandType = CommandType.Text;
                    DbParameter dbp = Provider.CreateParameter();
                    dbp.ParameterName = "@FromDate";
                    // The dates are sent as formatted strings, and SQL Server converts them back
                    // for the comparison. DateTimeFormat must therefore produce text the server
                    // can read as a datetime.
                    dbp.Value = from.ToString(DateTimeFormat);
                    cmd.Parameters.Add(dbp);
                    dbp = Provider.CreateParameter();
                    dbp.ParameterName = "@ToDate";
                    dbp.Value = to.ToString(DateTimeFormat);
                    cmd.Parameters.Add(dbp);
                    conn.Open();
                    using (DbDataReader dr = cmd.ExecuteReader())
                    {
                        // COUNT yields a single row, and its first column is taken as the result.
                        // If no row were read, count would stay 0.
                        while (dr.Read())
                        {
                            count = dr.GetInt32(0);
                        }
                    }
                }
                return count;
            }
        }

        /// <summary>
        /// 获取找到的请假记录的ID.
        /// </summary>
        private List<int> GetKindLeaveRecordID(List<User> users, DateTime from, DateTime to, string kind)
        {
            // Collects the IDs of leave records for these users that overlap the range, in
            // department, PIN and start order. No rows gives an empty list.
            List<int> ids = new List<int>();
            string uids = DAL.Utils.GenUIDList(users);
            using (DbConnection conn = Provider.CreateConnection())
            {
                conn.ConnectionString = ConnectionString;

                using (DbCommand cmd = conn.CreateCommand())
                {
                    string storeName = string.Empty;
                    storeName = "SELECT al.ID " +
                        "FROM (lorviro_AttLeaveRecord al inner join lorviro_Users u On al.UID =u.UID )";
                    // The overlap test matches GetLeaveRecordCount, with the dates bound as the
                    // @ToDate and @FromDate parameters added below.
                    storeName += "where (u.UID in (" + uids + ") and al.FromDate <= @ToDate And al.ToDate >= @FromDate  ) order by u.DeptId, u.PIN, FromDate";
                    cmd.CommandText = storeName;
                    cmd.CommandType = CommandType.Text;
                    DbParameter dbp = Provider.CreateParameter();
                    dbp.ParameterName = "@FromDate";
                    dbp.Value = from.ToString(DateTimeFormat);
                    cmd.Parameters.Add(dbp);
                    dbp = Provider.CreateParameter();
                    dbp.ParameterName = "@ToDate";
                    dbp.Value = to.ToString(DateTimeFormat);
                    cmd.Parameters.Add(dbp);
                    conn.Open();
                    using (DbDataReader dr = cmd.ExecuteReader())
                    {
                        while (dr.Read())
                        {
                            int id = dr.GetInt32(0);
                            ids.Add(id);
                        }
                    }
                }
                return ids;
            }
        }

        /// <summary>
        /// Loads every leave record through lorviro_AttLeaveRecordSelectAll and maps each row like
        /// the other leave-record readers.
        /// </summary>
        public override List<AttLeaveRecord> GetAllAttLeaveRecord()
        {
            List<AttLeaveRecord> records = new List<AttLeaveRecord>();

            using (DbConnection conn = Provider.CreateConnection())
            {
                conn.ConnectionString = ConnectionString;

                using (DbCommand cmd = conn.CreateCommand())
                {
                    string storeName = "lorviro_AttLeaveRecordSelectAll";
                    cmd.CommandText = storeName;
                    cmd.CommandType = CommandType.StoredProcedure;
                    conn.Open();
                    using (DbDataReader dr = cmd.ExecuteReader())
                    {
                        while (dr.Read())
                        {
                            int uid = dr.GetInt32(0);
                            DateTime fromDate = dr.GetDateTime(1);
                            DateTime toDate = dr.GetDateTime(2);
                            string attTypeId = dr.GetString(3);
                            // Column 4 is read with GetInt32 here, so this procedure must return
                            // ResultTime as an int. The ranged readers read a decimal at the same
                            // index.
                            int resultTime = dr.GetInt32(4);
                            int lastUpdatedUID = dr.GetInt32(5);
                            DateTime lastUpdatedDate = dr.GetDateTime(6);
                            string remark = dr.IsDBNull(7) ? String.Empty : dr.GetString(7);

                            AttLeaveRecord attLeaveRecord = new AttLeaveRecord();
                            attLeaveRecord.UID = uid;
                            attLeaveRecord.FromDate = fromDate;
                            attLeaveRecord.ToDate = toDate;
                            attLeaveRecord.AttTypeId = attTypeId;
                            attLeaveRecord.ResultTime = resultTime;
                            attLeaveRecord.LastUpdatedUID = lastUpdatedUID;
                            attLeaveRecord.LastUpdatedDate = lastUpdatedDate;
                            attLeaveRecord.Remark = remark;

                            records.Add(attLeaveRecord);
                        }
                    }

                }

            }
            return records;
        }

        /// <summary>
        /// Writes one leave record through lorviro_AttLeaveRecordInsert and passes IsNew along with
        /// the fields. A nonzero return code is reported, not thrown.
        /// </summary>
        public override void SaveAttLeaveRecord(AttLeaveRecord attLeaveRecord)
        {
            if (attLeaveRecord == null)
                throw new ArgumentNullException("attLeaveRecord");

            using (DbConnection conn = Provider.CreateConnection())
            {
                conn.ConnectionString = ConnectionString;
                conn.Open();
                using (DbCommand cmd = conn.CreateCommand())
                {
                    string storeName = "lorviro_AttLeaveRecordInsert";
                    cmd.CommandText = storeName;
                    cmd.CommandType = CommandType.StoredProcedure;
                    #region set parameters

                    DbParameter parm = Provider.CreateParameter();
                    parm.ParameterName = parmPrefix + "UID";
                    parm.Value = attLeaveRecord.UID;
                    cmd.Parameters.Add(parm);
                    parm = Provider.CreateParameter();
                    parm.ParameterName = parmPrefix + "FromDate";
                    // Dates are sent as DateTimeFormat strings. DelAttLeaveRecord sends FromDate
                    // the same way, and it finds a record by UID and that string.
                    parm.Value = attLeaveRecord.FromDate.ToString(DateTimeFormat);
                    cmd.Parameters.Add(parm);
                    parm = Provider.CreateParameter();
                    parm.ParameterName = parmPrefix + "ToDate";
                    parm.Value = attLeaveRecord.ToDate.ToString(DateTimeFormat);
                    cmd.Parameters.Add(parm);
                    parm = Provider.CreateParameter();
                    parm.ParameterName = parmPrefix + "AttTypeId";
                    parm.Value = attLeaveRecord.AttTypeId;
                    cmd.Parameters.Add(parm);
                    parm = Provider.CreateParameter();
                    parm.ParameterName = parmPrefix + "ResultTime";
                    parm.Value = attLeaveRecord.ResultTime;
                    cmd.Parameters.Add(parm);
                    parm = Provider.CreateParameter();
                    parm.ParameterName = parmPrefix + "LastUpdatedUID";
                    parm.Value = attLeaveRecord.LastUpdatedUID;
                    cmd.Parameters.Add(parm);
                    parm = Provider.CreateParameter();
                    parm.ParameterName = parmPrefix + "LastUpdatedDate";
                    parm.Value = attLeaveRecord.LastUpdatedDate.ToString(DateTimeFormat);
                    cmd.Parameters.Add(parm);
                    parm = Provider.CreateParameter();
                    parm.ParameterName = parmPrefix + "Remark";
                    parm.Value = attLeaveRecord.Remark;
                    cmd.Parameters.Add(parm);
                    parm = Provider.CreateParameter();
                    parm.ParameterName = parmPrefix + "myReturn";
                    parm.Direction = ParameterDirection.ReturnValue;
                    cmd.Parameters.Add(parm);

                    DbParameter parm2 = Provider.CreateParameter();
                    parm2.ParameterName = parmPrefix + "IsNew";
                    parm2.Value = attLeaveRecord.IsNew;
                    cmd.Parameters.Add(parm2);

                    #endregion
                    cmd.ExecuteNonQuery();
                    // The return code is read only after ExecuteNonQuery completes, because before
                    // that the ReturnValue parameter holds no value.
                    int retCode = (int)cmd.Parameters["@myReturn"].Value;
                    if (retCode != 0)
                    {
                        // The message text joins the user name and the start time.
                        // attLeaveRecord.User must therefore be non-null whenever a nonzero code
                        // comes back, or this throws NullReferenceException.
                        string name = attLeaveRecord.User.UserName + attLeaveRecord.FromDate.ToString();
                        Utils.ShowDbOperatorMessage(retCode, name);
                    }
                }

            }


        }

        /// <summary>
        /// Deletes a single leave record identified by UID and FromDate. No return code is read.
        /// </summary>
        public override void DelAttLeaveRecord(AttLeaveRecord attLeaveRecord)
        {
            if (attLeaveRecord == null)
                throw new ArgumentNullException("attLeaveRecord");

            using (DbConnection conn = Provider.CreateConnection())
            {
                conn.ConnectionString = ConnectionString;
                conn.Open();
                using (DbCommand cmd = conn.CreateCommand())
                {

                    string storeName = "lorviro_AttLeaveRecordDelete";
                    cmd.CommandText = storeName;
                    cmd.CommandType = CommandType.StoredProcedure;
                    #region set parameters

                    DbParameter parm = Provider.CreateParameter();
                    parm.ParameterName = parmPrefix + "UID";
                    parm.Value = attLeaveRecord.UID;
                    cmd.Parameters.Add(parm);
                    parm = Provider.CreateParameter();
                    parm.ParameterName = parmPrefix + "FromDate";
                    parm.Value = attLeaveRecord.FromDate.ToString(DateTimeFormat);
                    cmd.Parameters.Add(parm);
                    #endregion
                    cmd.ExecuteNonQuery();
                }
            }

        }

        /// <summary>
        /// Deletes leave records up to toDate by calling the range overload with a fixed early
        /// timestamp as the lower bound. That result is discarded, and true is returned whenever no
        /// exception occurs.
        /// </summary>
        public override bool DelAttLeaveRecords(DateTime toDate)
        {
            DateTime from;

            from = DateTime.Parse("1988-08-08 08:08:08");
            DelAttLeaveRecords(from, toDate);

            return true;
        }


        /// <summary>
        /// Sends both bounds to lorviro_AttLeaveRecordDeleteSpanTime. The method returns true on
        /// every path that reaches the end; failures surface only as exceptions from Open or
        /// ExecuteNonQuery.
        /// </summary>
        public override bool DelAttLeaveRecords(DateTime fromDate, DateTime toDate)
        {
            using (DbConnection conn = Provider.CreateConnection())
            {
                conn.ConnectionString = ConnectionString;
                conn.Open();
                using (DbCommand cmd = conn.CreateCommand())
                {
                    string storeName = "lorviro_AttLeaveRecordDeleteSpanTime";
                    cmd.CommandText = storeName;
                    cmd.CommandType = CommandType.StoredProcedure;
                    #region set parameters

                    DbParameter parm = Provider.CreateParameter();
                    parm.ParameterName = parmPrefix + "FromDate";
                    parm.Value = fromDate.ToString(DateTimeFormat);
                    cmd.Parameters.Add(parm);
                    parm = Provider.CreateParameter();
                    parm.ParameterName = parmPrefix + "ToDate";
                    parm.Value = toDate.ToString(DateTimeFormat);
                    cmd.Parameters.Add(parm);

                    #endregion
                    cmd.ExecuteNonQuery();

                }

            }
            return true;
        }

        /// <summary>
        /// This overload and the List&lt;User&gt; and single-User overloads convert their input to
        /// a UID list string with GenUIDList. Each then delegates to the string overload, so all of
        /// them share one query path.
        /// </summary>
        public override List<AttLeaveRecord> GetAttLeaveRecords(List<string> uids, DateTime from, DateTime to)
        {
            string uidList = DAL.Utils.GenUIDList(uids);
            return GetAttLeaveRecords(uidList, from, to);
        }

        public override List<AttLeaveRecord> GetAttLeaveRecords(List<User> users, DateTime from, DateTime to)
        {
            string uidList = DAL.Utils.GenUIDList(users);
            return GetAttLeaveRecords(uidList, from, to);
        }

        /// <summary>
        /// Reads leave records for a comma-separated UID list, or for "*", whose span meets the
        /// range, through lorviro_AttLeaveRecordSelectUsersInSpanTime.
        /// </summary>
        public override List<AttLeaveRecord> GetAttLeaveRecords(string uidList, DateTime from, DateTime to)
        {
            List<AttLeaveRecord> records = new List<AttLeaveRecord>();
            using (DbConnection conn = Provider.CreateConnection())
            {
                conn.ConnectionString = ConnectionString;
                // A list with one entry gets ",-1" appended, so "12" becomes "12,-1" and an empty
                // string becomes ",-1". "*" and lists that already contain a comma pass unchanged.
                if (!uidList.Contains(",") && uidList != "*")
                    uidList += ",-1";
                using (DbCommand cmd = conn.CreateCommand())
                {
                    string storeName = "lorviro_AttLeaveRecordSelectUsersInSpanTime";
                    cmd.CommandText = storeName;
                    cmd.CommandType = CommandType.StoredProcedure;
                    #region set parameters

                    DbParameter parm = Provider.CreateParameter();
                    parm.ParameterName = parmPrefix + "UidList";
                    parm.Value = uidList;
                    cmd.Parameters.Add(parm);
                    parm = Provider.CreateParameter();
                    parm.ParameterName = parmPrefix + "FromDate";
                    parm.Value = from.ToString(DateTimeFormat);
                    cmd.Parameters.Add(parm);
                    parm = Provider.CreateParameter();
                    parm.ParameterName = parmPrefix + "ToDate";
                    parm.Value = to.ToString(DateTimeFormat);
                    cmd.Parameters.Add(parm);

                    #endregion
                    conn.Open();
                    using (DbDataReader dr = cmd.ExecuteReader())
                    {
                        while (dr.Read())
                        {
                            int uid = dr.GetInt32(0);
                            DateTime fromDate = dr.GetDateTime(1);
                            DateTime toDate = dr.GetDateTime(2);
                            string attTypeId = dr.GetString(3);

                            // As in the paging reader, ResultTime is read as decimal and truncated
                            // toward zero by the cast.
                            int resultTime = (int)dr.GetDecimal(4);
                            int lastUpdatedUID = dr.GetInt32(5);
                            DateTime lastUpdatedDate = dr.GetDateTime(6);
                            string remark = dr.IsDBNull(7) ? String.Empty : dr.GetString(7);

                            AttLeaveRecord record = new AttLeaveRecord();
                            record.UID = uid;
                            record.FromDate = fromDate;
                            record.ToDate = toDate;
                            record.AttTypeId = attTypeId;
                            record.ResultTime = resultTime;
                            record.LastUpdatedUID = lastUpdatedUID;
                            record.LastUpdatedDate = lastUpdatedDate;
                            record.Remark = remark;

                            records.Add(record);
                        }
                    }
                }

            }

            return records;
        }

        public override List<AttLeaveRecord> GetAttLeaveRecords(User user, DateTime from, DateTime to)
        {
            string uidList = DAL.Utils.GenUIDList(user);
            return GetAttLeaveRecords(uidList, from, to);
        }

        /// <summary>
        /// Covers all users ("*") over a three-day window centred on the given day.
        /// </summary>
        public override List<AttLeaveRecord> GetAttLeaveRecords(DateTime day)
        {
            string uidList = "*";
            // Date drops the time of day first. For day D at 10:30, from becomes D-1 at 00:00 and
            // to becomes D+1 at about 23:59:59.964, because 47.99999 hours is 172,799,964 ms after
            // D at 00:00.
            DateTime from = day.Date.AddDays(-1);
            DateTime to = day.Date.AddHours(47.99999);
            return GetAttLeaveRecords(uidList, from, to);
        }

        /// <summary>
        /// Returns a new empty list without opening a connection, so callers get an empty list and
        /// never null.
        /// </summary>
        public override List<AttRecord> GetAllRecord()
        {
            List<AttRecord> records = new List<AttRecord>();
            return records;
        }

        /// <summary>
        /// Loads attendance records for the given IDs in department, PIN and clock order.
        /// </summary>
        private List<AttRecord> GetAttRecordByID(List<int> ids)
        {
            List<AttRecord> records = new List<AttRecord>();
            // Returning early on an empty list keeps an empty "IN ()" out of the SQL.
            if (ids.Count == 0)
            {
                return records;
            }
            string idList = string.Empty;
            // Builds the IN list: for IDs [3, 7], the loop gives "3,7," and the Remove call drops
            // the trailing comma to give "3,7".
            foreach (int id in ids)
            {
                idList += id.ToString() + ",";
            }
            idList = idList.Remove(idList.Length - 1, 1);
            using (DbConnection conn = Provider.CreateConnection())
            {
                conn.ConnectionString = ConnectionString;
                using (DbCommand cmd = conn.CreateCommand())
                {
                    // Joins attendance rows to users on DIN so the results can be sorted by
                    // department and PIN. The reader maps the twelve selected columns by index, so
                    // their order here must stay in step with the reads below.
                    string str = "SELECT [DN],a.din,[Clock],[VerifyMode],[Action],[AttTypeId],[CollectDate],[JobCode],[AntiPassback],a.LastUpdatedUID,a.LastUpdatedDate,[Remark] FROM (lorviro_AttRecord a inner join lorviro_Users u On a.DIN =u.DIN ) WHERE ID IN(" + idList + ") Order By  u.DeptId, u.PIN, Clock ";
                    cmd.CommandText = str;
                    cmd.CommandType = CommandType.Text;
                    conn.Open();
                    using (DbDataReader dr = cmd.ExecuteReader())
                    {
                        while (dr.Read())
                        {
                            // Convert accepts whatever numeric type DN and VerifyMode are stored
                            // as. DIN is widened to an unsigned 64-bit value.
                            int DN = Convert.ToInt32(dr.GetValue(0));
                            UInt64 DIN = Convert.ToUInt64(dr.GetValue(1));
                            DateTime clock = dr.GetDateTime(2);
                            int verifyMode = Convert.ToInt32(dr.GetValue(3));
                            // Action and JobCode turn NULL into 0. The other non-Remark columns
                            // are read directly and throw on NULL.
                            int action = dr.IsDBNull(4) ? 0 : Convert.ToInt32(dr.GetValue(4));
                            string attTypeID = dr.GetString(5);
                            DateTime collectDate = dr.GetDateTime(6);
                            int jobCode = dr.IsDBNull(7) ? 0 : dr.GetInt32(7);
                            // Column 8 is [AntiPassback], read as a bool and stored in
                            // AntiPassback through the local isChecked.
                            bool isChecked = dr.GetBoolean(8);
                            int lastUpdatedUID = dr.GetInt32(9);
                            DateTime lastUpdatedDate = dr.GetDateTime(10);
                            string remark = dr.IsDBNull(11) ? String.Empty : dr.GetString(11);

                            AttRecord record = new AttRecord();
                            record.DN = DN;
                            record.DIN = DIN;
                            record.Clock = clock;
                            record.VerifyMode = verifyMode;
                            record.Action = action;
                            record.CollectDate = collectDate;
                            record.AttTypeId = attTypeID;
                            record.JobCode = jobCode;
                            record.AntiPassback = isChecked;
                            record.LastUpdatedUID = lastUpdatedUID;
                            record.LastUpdatedDate = lastUpdatedDate;
                            record.Remark = remark;

                            records.Add(record);
                        }
                    }
                }

            }
            return records;
        }
    }
}
