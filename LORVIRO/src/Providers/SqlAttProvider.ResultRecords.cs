/*
 * Reads, writes and deletes attendance result rows in lorviro_AttResultRecord, and loads or
 * deletes attendance rule lists. Every method that touches the database creates its own provider
 * connection from ConnectionString. The record readers build one column layout: five fixed
 * columns, then one column per key of a fresh AttResultRecord's Values. Result column i+5 is
 * mapped back to Values[i], so key order ties the SELECT lists, the INSERT and the read loops
 * together. User filters come from Utils.GenUIDList and are spliced into IN lists, while date
 * bounds are formatted with DateTimeFormat. Rule lists are filled by a second query whose rows are
 * matched to AttRuleList properties by name through reflection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using System.Reflection;

using LORVIRO.Entity;
using LORVIRO.DAL;

namespace LORVIRO.Providers
{
    public partial class SqlAttProvider : AttProvider
    {
        #region AttResultRecord

        /// <summary>
        ///Used to page query
        /// </summary>
        /// <param name="page"></param>
        /// <param name="pageSize"></param>
        public override List<AttResultRecord> GetPageRecords(List<User> users, System.DateTime from, System.DateTime to, string kind, int page, int pageSize)
        {
            // Fetches one page of result records through the lorviro_GetPagingRecord stored
            // procedure, which receives the table expression, key, sort, column list and WHERE
            // text as strings; rows are mapped the same way as in GetKindRecords.
            List<AttResultRecord> records = new List<AttResultRecord>();
            string uidList = Utils.GenUIDList(users);
             
            // The users join supplies DeptId and PIN for the sort order; no user columns are
            // selected.
            string tables = "lorviro_AttResultRecord a left join lorviro_Users u On u.UID=a.UID";
            string pk = "ID";
            string pkType = "int";
            // Paging sorts by department, then date, then PIN, unlike the department, PIN, date
            // order of GetKindRecords and GetAttResultRecords, so paged and unpaged results of one
            // filter can be ordered differently.
            string sortStr = "  u.DeptId, a.AttDate, u.PIN ";
            // The five fixed columns come first and are read by position 0 to 4 below; the
            // trailing comma and space join them to the generated value columns.
            string strFields = "a.[UID], a.[AttDate], a.[AttId], a.[TimeString], a.[Remark], "; //Must ordered as table fields sequence!      
            StringBuilder sb = new StringBuilder();
            // A fresh record is built only to read its Values keys; their order decides the order
            // of the value columns and must match the order in which the read loop assigns
            // Values[i]. Example: keys K1, K2 append a.[K1], a.[K2] after a.[Remark].
            AttResultRecord arr = new AttResultRecord();
            int count = arr.Values.Count;
            string[] keys = new string[count];
            arr.Values.Keys.CopyTo(keys, 0);
            for (int i = 0; i < count; i++)
            {
                sb.Append(string.Format("a.[{0}]", keys[i]));
                if (i < count - 1) sb.Append(", ");
            }
            
            strFields = strFields + sb.ToString();           
           
            // The filter is WHERE text without the WHERE keyword: the dates are inlined as quoted
            // DateTimeFormat strings and kind is appended verbatim, so kind must be empty or a
            // fragment that continues the condition, such as a further AND clause.
            string strFilter = " a.uid in(" + uidList + ")" + "AND AttDate >= '" + from.ToString(DateTimeFormat) + "' And AttDate <= '" + to.ToString(DateTimeFormat) + "' " +kind;
            using (DbConnection pConnection = Provider.CreateConnection())
            {
                pConnection.ConnectionString = ConnectionString;
                using (DbCommand procCmd = pConnection.CreateCommand())
                {
                    // Parameters are set by name; page and pageSize go to the procedure unchanged,
                    // so their base and valid range are defined there.
                    procCmd.CommandText = "lorviro_GetPagingRecord";
                    procCmd.CommandType = System.Data.CommandType.StoredProcedure;
                    var tPar = Provider.CreateParameter();
                    tPar.ParameterName = "@Tables";
                    tPar.Value = tables;
                    procCmd.Parameters.Add(tPar);
                    var pPar = Provider.CreateParameter();
                    pPar.ParameterName = "@PK";
                    pPar.Value = pk;
                    procCmd.Parameters.Add(pPar);
                    var pkPar = Provider.CreateParameter();
                    pkPar.ParameterName = "@PKType";
                    pkPar.Value = pkType;
                    procCmd.Parameters.Add(pkPar);
                    var spPar = Provider.CreateParameter();
                    spPar.ParameterName = "@Sort";
                    spPar.Value = sortStr;
                    procCmd.Parameters.Add(spPar);
                    var pnPar = Provider.CreateParameter();
                    pnPar.ParameterName = "@PageNumber";
                    pnPar.Value = page;
                    procCmd.Parameters.Add(pnPar);
                    var psPar = Provider.CreateParameter();
                    psPar.ParameterName = "@PageSize";
                    psPar.Value = pageSize;
                    procCmd.Parameters.Add(psPar);
                    var fPar = Provider.CreateParameter();
                    fPar.ParameterName = "@Fields";
                    fPar.Value = strFields;
                    procCmd.Parameters.Add(fPar);
                    var ftPar = Provider.CreateParameter();
                    ftPar.ParameterName = "@Filter";
                    ftPar.Value = strFilter;
                    procCmd.Parameters.Add(ftPar);
                    var grPar = Provider.CreateParameter();
                    grPar.ParameterName = "@Group";
                    // No grouping is requested and the total count is not asked for;
                    // GetRecordsCount supplies the count separately with the same user, date and
                    // kind filter.
                    grPar.Value = DBNull.Value;
                    procCmd.Parameters.Add(grPar);
                    var cntPar = Provider.CreateParameter();
                    cntPar.ParameterName = "@IsGetRecordCount";
                    cntPar.Value = false;
                    procCmd.Parameters.Add(cntPar);
                    try
                    {
                        pConnection.Open();
                        using (DbDataReader dr = procCmd.ExecuteReader())
                        {
                            while (dr.Read())
                            {
                                // UID and AttDate are read without null checks, while the three
                                // text columns fall back to an empty string when NULL.
                                int uid = dr.GetInt32(0);
                                DateTime attDate = dr.GetDateTime(1);
                                string attId = dr.IsDBNull(2) ? string.Empty : dr.GetString(2);
                                string timeString = dr.IsDBNull(3) ? string.Empty : dr.GetString(3);
                                string remark = dr.IsDBNull(4) ? string.Empty : dr.GetString(4);

                                AttResultRecord record = new AttResultRecord();
                                record.UID = uid;
                                record.AttDate = attDate;
                                record.AttId = attId;
                                record.TimeString = timeString;
                                record.Remark = remark;
                                // Column i + 5 holds the value for the i-th key because the value
                                // columns were listed right after the five fixed ones. A NULL
                                // becomes 0, so with two keys and a NULL in the second value
                                // column, Values[1] is 0m.
                                for (int i = 0, k = record.Values.Count; i < k; i++)
                                {
                                    object t = dr.GetValue(i + 5);
                                    if (dr.IsDBNull(i + 5))
                                    {
                                        t = 0;                                       
                                    }
                                    // The invariant culture only matters if a column comes back as
                                    // a string; a decimal value passes through unchanged.
                                    record.Values[i] = Convert.ToDecimal(t, System.Globalization.CultureInfo.InvariantCulture);
                                }

                                records.Add(record);
                            }
                        }
                    }
                    catch (Exception)
                    {
                        throw;
                    }
                }
            }
           
            return records;
        }

        /// <summary>
        /// Counts result rows for the users in the date range, with both dates inclusive and the
        /// same trailing kind condition as the record readers.
        /// </summary>
        public override int GetRecordsCount(List<User> users, System.DateTime from, System.DateTime to, string kind)
        {
            int result=0;
            string uidList;
            uidList = Utils.GenUIDList(users);

            // An empty id list would make the IN list empty and the SQL invalid, so it is rejected
            // before any connection is opened.
            if (uidList == string.Empty)
                throw new ArgumentNullException("USERS");

            using (DbConnection conn = Provider.CreateConnection())
            {
                conn.ConnectionString = ConnectionString;
                using (DbCommand cmd = conn.CreateCommand())
                {
                    // Here the dates are bound as parameters holding DateTimeFormat strings, and
                    // kind again follows the date condition verbatim.
                    string sql = "SELECT COUNT(ID) AS recordCount FROM lorviro_AttResultRecord"
                                  + " WHERE UID IN (" + uidList + ")"
                                  + " AND AttDate >= @FromDate"
                                  + " And AttDate <= @ToDate " + " " +kind;
                    cmd.CommandText = sql;
                    cmd.CommandType = System.Data.CommandType.Text;
                    var fromDate = Provider.CreateParameter();
                    fromDate.ParameterName = "@FromDate";
                    fromDate.Value = from.ToString(DateTimeFormat);
                    cmd.Parameters.Add(fromDate);
                    var toDate = Provider.CreateParameter();
                    toDate.ParameterName = "@ToDate";
                    toDate.Value = to.ToString(DateTimeFormat);
                    cmd.Parameters.Add(toDate);

                    conn.Open();
                    using (DbDataReader dr = cmd.ExecuteReader())
                    {
                        // COUNT returns a single row, so the loop runs once; result stays 0 only
                        // if the reader yields nothing.
                        while (dr.Read())
                        {
                            result= dr.GetInt32(0);
                        }
                    }
                }
                return result;
            }
        }


        /// <summary>
        /// Loads all result records for the users in the inclusive date range plus the kind
        /// condition, ordered by department, PIN and date; the users table is joined only to supply
        /// DeptId and PIN for that ordering.
        /// </summary>
        public override List<AttResultRecord> GetKindRecords(List<User> users, System.DateTime from, System.DateTime to, string kind)
        {
            string uidList = Utils.GenUIDList(users);
            List<AttResultRecord> datas = new List<AttResultRecord>();
          
            using (DbConnection conn = Provider.CreateConnection())
            {
                conn.ConnectionString = ConnectionString;
                using (DbCommand cmd = conn.CreateCommand())
                {
                    string sql = "SELECT a.[UID], a.[AttDate], a.[AttId], a.[TimeString], a.[Remark], "; //Must ordered as table fields sequence!      
                    StringBuilder sb = new StringBuilder();
                    AttResultRecord arr = new AttResultRecord();
                    int count = arr.Values.Count;
                    string[] keys = new string[count];
                    arr.Values.Keys.CopyTo(keys, 0);
                    for (int i = 0; i < count; i++)
                    {
                        sb.Append(string.Format("a.[{0}]", keys[i]));
                        if (i < count - 1) sb.Append(", ");
                    }
                    // kind is placed inside the parenthesised WHERE group, after the date bounds
                    // and before ORDER BY, so it must not contain ORDER BY or leave parentheses
                    // unbalanced.
                    sql = sql + sb.ToString() + " FROM (lorviro_AttResultRecord a left join " +
                        "lorviro_Users u On u.UID=a.UID ) where (a.UID in(" + uidList
                         + ")" + " And AttDate >= @From And AttDate <= @To " + " " + kind + " ) " + " Order By u.DeptId, u.PIN, a.AttDate" ;
                    cmd.CommandText = sql;
                    cmd.CommandType = System.Data.CommandType.Text;
                    var fromDate = Provider.CreateParameter();
                    fromDate.ParameterName = "@From";
                    fromDate.Value = from.ToString(DateTimeFormat);
                    cmd.Parameters.Add(fromDate);
                    var toDate = Provider.CreateParameter();
                    toDate.ParameterName = "@To";
                    toDate.Value = to.ToString(DateTimeFormat);
                    cmd.Parameters.Add(toDate);

                    conn.Open();
                    using (DbDataReader dr = cmd.ExecuteReader())
                    {
                        while (dr.Read())
                        {
                            // Mapping matches GetPageRecords: fixed fields at columns 0 to 4, and
                            // Values[i] from column i + 5 with NULL read as 0.
                            int uid = dr.GetInt32(0);
                            DateTime attDate = dr.GetDateTime(1);
                            string attId = dr.IsDBNull(2) ? string.Empty : dr.GetString(2);
                            string timeString = dr.IsDBNull(3) ? string.Empty : dr.GetString(3);
                            string remark = dr.IsDBNull(4) ? string.Empty : dr.GetString(4);

                            AttResultRecord record = new AttResultRecord();
                            record.UID = uid;
                            record.AttDate = attDate;
                            record.AttId = attId;
                            record.TimeString = timeString;
                            record.Remark = remark;
                            for (int i = 0, k = record.Values.Count; i < k; i++)
                            {
                                object t = dr.GetValue(i + 5);
                                if (dr.IsDBNull(i + 5))
                                {
                                    t = 0;
                                }
                                record.Values[i] = Convert.ToDecimal(t, System.Globalization.CultureInfo.InvariantCulture);
                            }

                            datas.Add(record);
                        }
                    }
                }
                return datas;
            }
        }
        /// <summary>
        /// 單個欄位查詢..即key,通用方法
        /// </summary>
        /// <param name="users"></param>
        /// <param name="from"></param>
        /// <param name="to"></param>
        /// <param name="kind"></param>
        /// <param name="key"></param>
        /// <returns></returns>
        private List<object> GetSingleKeyValue(List<User> users, System.DateTime from, System.DateTime to, string kind, string key)
        {
            // Returns one boxed integer per matching record for a single selected expression,
            // using the same join, filter and ordering as GetKindRecords.
            List<object> result = new List<object>();
            string uidList = Utils.GenUIDList(users);
            

            using (DbConnection conn = Provider.CreateConnection())
            {
                conn.ConnectionString = ConnectionString;
                using (DbCommand cmd = conn.CreateCommand())
                {
                    // key is placed straight into the SELECT list, but only column 0 is read and
                    // it is read with GetInt32, so the expression must yield a non-null int.
                    string sql = "SELECT " + key + " FROM (lorviro_AttResultRecord a left join " +
                        "lorviro_Users u On u.UID=a.UID ) where (a.UID in(" + uidList
                         + ")" + " And AttDate >= @From And AttDate <= @To   " + " " + kind + " ) " + " Order By u.DeptId, u.PIN, a.AttDate";
                    cmd.CommandText = sql;
                    cmd.CommandType = System.Data.CommandType.Text;
                    var fromDate = Provider.CreateParameter();
                    fromDate.ParameterName = "@From";
                    fromDate.Value = from.ToString(DateTimeFormat);
                    cmd.Parameters.Add(fromDate);
                    var toDate = Provider.CreateParameter();
                    toDate.ParameterName = "@To";
                    toDate.Value = to.ToString(DateTimeFormat);
                    cmd.Parameters.Add(toDate);

                    conn.Open();
                    using (DbDataReader dr = cmd.ExecuteReader())
                    {
                        while (dr.Read())
                        {
                            int uid = dr.GetInt32(0);
                            result.Add(uid);
                        }
                    }
                }
                return result;
            }
        }

        public override List<int> GetKindUserUid(List<User> users, System.DateTime from, System.DateTime to, string kind)
        {
            // Selects a.[UID] through GetSingleKeyValue, so the list has one entry per result
            // record, not per user: a user with records on three dates in the range appears three
            // times, in department, PIN, date order.
            string key = "a.[UID]";
            List<int> uIds = new List<int>();
            List<object> po = GetSingleKeyValue(users, from, to, kind, key);
            foreach (var p in po)
            {
                // The unboxing cast succeeds because GetSingleKeyValue stores the ints read by
                // GetInt32.
                uIds.Add((int)p);
            }
            return uIds;
        }

        public override void SaveAttResultRecord(List<AttResultRecord> records)
        {
            // Null or empty input is rejected before a connection is opened.
            if (records == null || records.Count == 0)
                throw new ArgumentNullException("AttResultRecord");

            // All records are written on one connection inside one transaction; if any statement
            // throws, the transaction is disposed without Commit, and the earlier deletes and
            // inserts of the batch are rolled back.
            using (DbConnection pConnection = Provider.CreateConnection())
            {
                pConnection.ConnectionString = ConnectionString;
                pConnection.Open();
                using (DbTransaction tran = pConnection.BeginTransaction())
                using (DbCommand procCmd = pConnection.CreateCommand())
                {
                    procCmd.Transaction = tran;
                    procCmd.CommandType = System.Data.CommandType.Text;
                    foreach (AttResultRecord record in records)
                    {
                        // For a record that is not new, its existing row for the same UID and
                        // AttDate is deleted and a fresh row inserted, so saving replaces the row;
                        // for a new record the DELETE text is set but not executed.
                        string sql1 = "DELETE FROM lorviro_AttResultRecord Where [UID]=" + record.UID.ToString() + " And [AttDate]= @AttDate ";
                        procCmd.CommandText = sql1;
                        // The same command object is reused for every record, so its parameters
                        // are cleared each time; the @AttDate parameter added here is also used by
                        // the INSERT that follows.
                        procCmd.Parameters.Clear();
                        var uidPar = Provider.CreateParameter();
                        uidPar.ParameterName = "@UID";
                        uidPar.Value = record.UID;
                        procCmd.Parameters.Add(uidPar);
                        var attPar = Provider.CreateParameter();
                        attPar.ParameterName = "@AttDate";
                        attPar.Value = record.AttDate;
                        procCmd.Parameters.Add(attPar);
                        if (!record.IsNew)
                        {
                            procCmd.ExecuteNonQuery();
                        }
                        StringBuilder sb = new StringBuilder();
                        var count = record.Values.Count;
                        // The INSERT names the five fixed columns, then one column per Values key,
                        // with the table name built from tablePrefix.
                        sb.Append(string.Format("INSERT INTO {0}AttResultRecord "
                                + "([UID], [AttDate], [AttId], [TimeString], [Remark], ", tablePrefix));
                        string[] keys = new string[count];
                        record.Values.Keys.CopyTo(keys, 0);
                        for (int i = 0; i < count; i++)
                        {
                            sb.Append(string.Format("[{0}]", keys[i]));
                            if (i < count - 1) sb.Append(", ");
                        }
                        // UID and the decimal values are written as literals, while AttDate and
                        // the three text fields are bound parameters.
                        sb.Append(") Values(");
                        sb.Append(record.UID);
                        sb.Append(", @AttDate");
                        sb.Append(", @AttId");
                        sb.Append(", @TimeString");
                        sb.Append(", @Remark");
                        sb.Append(", ");
                        // Keys and values are copied from the same Values collection, so position
                        // i pairs column keys[i] with values[i]. Example: UID 7 with keys K1, K2
                        // holding 2.5 and 0 gives Values(7, @AttDate, @AttId, @TimeString,
                        // @Remark, 2.5, 0).
                        decimal[] values = new decimal[count];
                        record.Values.Values.CopyTo(values, 0);
                        for (int i = 0; i < count; i++)
                        {
                            // The invariant culture keeps a period as the decimal separator, so
                            // 2.5 is written as 2.5 and never as 2,5, which SQL would read as two
                            // values.
                            sb.Append(values[i].ToString(InvariantCulture));
                            if (i < count - 1) sb.Append(", ");
                        }
                        sb.Append(")");
                        var idPar = Provider.CreateParameter();
                        idPar.ParameterName = "@AttId";
                        // Null text fields are stored as empty strings.
                        idPar.Value = record.AttId ?? string.Empty;
                        procCmd.Parameters.Add(idPar);
                        var ttPar = Provider.CreateParameter();
                        ttPar.ParameterName = "@TimeString";
                        ttPar.Value = record.TimeString ?? string.Empty;
                        procCmd.Parameters.Add(ttPar);
                        var rmPar = Provider.CreateParameter();
                        rmPar.ParameterName = "@Remark";
                        rmPar.Value = record.Remark ?? string.Empty;
                        procCmd.Parameters.Add(rmPar);
                        procCmd.CommandText = sb.ToString();


                        try
                        {
                            procCmd.ExecuteNonQuery();
                        }
                        catch (Exception ex)
                        {
                            throw ex;
                        }
                    }
                    // Commit runs only after every record's statements succeeded.
                    tran.Commit();
                }
            }
        }

        /// <summary>
        /// Saves one record through the lorviro_AttResultRecordInsert stored procedure, passing
        /// record.IsNew along with the fields, and reports any return code other than 1.
        /// </summary>
        public override void SaveAttResultRecord(AttResultRecord record)
        {
            if (record == null)
                throw new ArgumentNullException("AttResultRecord");

            using (DbConnection pConnection = Provider.CreateConnection())
            {
                pConnection.ConnectionString = ConnectionString;
                pConnection.Open();
                using (DbCommand procCmd = pConnection.CreateCommand())
                {
                    procCmd.CommandText = "lorviro_AttResultRecordInsert";
                    procCmd.CommandType = System.Data.CommandType.StoredProcedure;
                    var uidPar = Provider.CreateParameter();
                    uidPar.ParameterName = "@UID";
                    uidPar.Value = record.UID;
                    procCmd.Parameters.Add(uidPar);
                    var attPar = Provider.CreateParameter();
                    attPar.ParameterName = "@AttDate";
                    // Unlike the batch save, AttDate is sent as a DateTimeFormat string rather
                    // than as a DateTime.
                    attPar.Value =record.AttDate.ToString(DateTimeFormat);
                    procCmd.Parameters.Add(attPar);
                    int count = record.Values.Count;
                    string[] fields = new string[count];
                    record.Values.Keys.CopyTo(fields, 0);
                    decimal[] values = new decimal[count];
                    record.Values.Values.CopyTo(values, 0);
                    var idPar = Provider.CreateParameter();
                    idPar.ParameterName = "@AttId";
                    // AttId and TimeString are passed as they are, while an empty or null Remark
                    // is sent as an empty string.
                    idPar.Value = record.AttId;
                    procCmd.Parameters.Add(idPar);
                    var ttPar = Provider.CreateParameter();
                    ttPar.ParameterName = "@TimeString";
                    ttPar.Value = record.TimeString;
                    procCmd.Parameters.Add(ttPar);
                    var rmPar = Provider.CreateParameter();
                    rmPar.ParameterName = "@Remark";
                    rmPar.Value = string.IsNullOrEmpty(record.Remark) ? string.Empty : record.Remark;
                    procCmd.Parameters.Add(rmPar);
                    // Each value becomes a parameter named after its key, so key K1 with value 2.5
                    // is sent as @K1 = "2.5". The procedure must declare a parameter for every
                    // key, or the call fails.
                    for (int i = 0; i < count; i++)
                    {
                        var foPar = Provider.CreateParameter();
                        foPar.ParameterName = "@" + fields[i];
                        foPar.Value = values[i].ToString(InvariantCulture);
                        procCmd.Parameters.Add(foPar);
                    }
                    // The ReturnValue parameter receives the procedure's RETURN code after
                    // execution.
                    var outPar = Provider.CreateParameter();
                    outPar.ParameterName="@myReturn";
                    outPar.Direction=System.Data.ParameterDirection.ReturnValue;
                    procCmd.Parameters.Add(outPar);
                    var newPar = Provider.CreateParameter();
                    newPar.ParameterName="@IsNew";
                    newPar.Value=record.IsNew;
                    procCmd.Parameters.Add(newPar);

                    try
                    {
                        procCmd.ExecuteNonQuery();
                    }
                    catch (Exception ex)
                    {
                        throw ex;
                    }
                    // The cast expects an int return code. Any code other than 1 goes to
                    // Utils.ShowDbOperatorMessage with the user's name and the date, which needs
                    // record.User to be set, otherwise reading UserName throws.
                    int result = (int)procCmd.Parameters["@myReturn"].Value;
                    if (result != 1)
                    {
                        string msg = record.User.UserName + record.AttDate.ToString();
                        Utils.ShowDbOperatorMessage(result, msg);
                    }
                }
            }
        }

        public override void DelAttResultRecord(AttResultRecord attResultRecord)
        {

        }


        /// <summary>
        /// Deletes every result record dated strictly before attDate, for all users, and returns
        /// true whenever no exception is thrown.
        /// </summary>
        public override bool DelAttResultRecords(System.DateTime attDate)
        {
            using (DbConnection pConnection = Provider.CreateConnection())
            {
                pConnection.ConnectionString = ConnectionString;
                pConnection.Open();
                using (DbCommand procCmd = pConnection.CreateCommand())
                {
                    string sql = "DELETE FROM lorviro_AttResultRecord Where [AttDate]<@AttDate";
                    procCmd.CommandText = sql;
                    procCmd.CommandType = System.Data.CommandType.Text;
                    var attPar = Provider.CreateParameter();
                    attPar.ParameterName = "@AttDate";
                    attPar.Value = attDate.ToString(DateTimeFormat);
                    procCmd.Parameters.Add(attPar);
                    procCmd.ExecuteNonQuery();
                }
            }
            return true;
        }

        /// <summary>
        /// Deletes records with fromDate &lt;= AttDate &lt; toDate for all users; the upper bound
        /// is exclusive here, unlike in DelAttResultRecordsInUsers.
        /// </summary>
        public override bool DelAttResultRecords(System.DateTime fromDate, System.DateTime toDate)
        {
                using (DbConnection pConnection = Provider.CreateConnection())
                {
                    pConnection.ConnectionString = ConnectionString;
                    pConnection.Open();
                    using (DbCommand procCmd = pConnection.CreateCommand())
                    {
                        string sql = "DELETE FROM lorviro_AttResultRecord Where [AttDate]>=@From AND [AttDate]<@To";
                        procCmd.CommandText = sql;
                        procCmd.CommandType = System.Data.CommandType.Text;
                        var fromDatePar = Provider.CreateParameter();
                        fromDatePar.ParameterName = "@From";
                        fromDatePar.Value = fromDate.ToString(DateTimeFormat);
                        procCmd.Parameters.Add(fromDatePar);
                        var toDatePar = Provider.CreateParameter();
                        toDatePar.ParameterName = "@To";
                        toDatePar.Value = toDate.ToString(DateTimeFormat);
                        procCmd.Parameters.Add(toDatePar);
                        procCmd.ExecuteNonQuery();
                    }
                }
                return true;
            
        }

        /// <summary>
        /// Deletes only the given users' records in the range, with both bounds inclusive, and
        /// returns true when no exception is thrown.
        /// </summary>
        public override bool DelAttResultRecordsInUsers(List<User> users, System.DateTime fromDate, System.DateTime toDate)
        {
            string uidList;
            uidList = Utils.GenUIDList(users);


            // The IN list needs at least one entry: an empty list becomes -1, and a single id such
            // as 5 becomes 5,-1, while a list that already contains a comma is left unchanged.
            if (!uidList.Contains(","))
            {

                if (uidList == string.Empty)
                    uidList = "-1";
                else
                    uidList += ",-1";
            }
            using (DbConnection conn = Provider.CreateConnection())
            {
                conn.ConnectionString = ConnectionString;
                using (DbCommand cmd = conn.CreateCommand())
                {
                    string sql = "	DELETE FROM lorviro_AttResultRecord"
                                  + " where (UID in (" + uidList + ")"
                                  + " And AttDate >= @FromDate And AttDate <= @ToDate  " + ")";
                    cmd.CommandText = sql;
                    cmd.CommandType = System.Data.CommandType.Text;
                    var fromDatePar = Provider.CreateParameter();
                    fromDatePar.ParameterName = "@FromDate";
                    fromDatePar.Value = fromDate.ToString(DateTimeFormat);
                    cmd.Parameters.Add(fromDatePar);
                    var toDatePar = Provider.CreateParameter();
                    toDatePar.ParameterName = "@ToDate";
                    toDatePar.Value = toDate.ToString(DateTimeFormat);
                    cmd.Parameters.Add(toDatePar);
                    conn.Open();
                    cmd.ExecuteNonQuery();
                }
            }
            return true;
        }

        #endregion

        /// <summary>
        /// Adds a money column to lorviro_AttResultRecord named after item.ID; a null ID gives an
        /// empty name.
        /// </summary>
        public override bool AddAttResultRecordColumn(AttTypeItem item)
        {
            var result = 0;
            using (DbConnection pConnection = Provider.CreateConnection())
            {
                pConnection.ConnectionString = ConnectionString;
                using (DbCommand procCmd = pConnection.CreateCommand())
                {

                    pConnection.Open();
                    // Doubling every ] keeps the whole ID inside the bracketed name, so ab]c
                    // becomes [ab]]c].
                    string sql = "Alter Table lorviro_AttResultRecord Add [" + (item.ID ?? string.Empty).Replace("]", "]]") + "] money ";
                    procCmd.CommandText = sql;
                    // Any failure, such as the column already existing, is swallowed and reported
                    // only as a false return.
                    try
                    {
                        procCmd.ExecuteNonQuery();
                        result = 1;
                    }
                    catch (Exception)
                    {
                        
                    }

                   
                }
            }
            return result>0;
        }


        /// <summary>
        /// 
        /// </summary>
        /// <param name="users"></param>
        /// <param name="from"></param>
        /// <param name="to"></param>
        /// <returns></returns>
        public override List<AttResultRecord> GetAttResultRecords(List<User> users, System.DateTime from, System.DateTime to)
        {
            // The List<User>, List<string> and single User overloads only turn their input into an
            // id list with the matching Utils.GenUIDList overload and defer to the string
            // overload.
            string uidList = Utils.GenUIDList(users);

            return GetAttResultRecords(uidList, from, to);
        }
        public override List<AttResultRecord> GetAttResultRecords(List<string> uids, System.DateTime from, System.DateTime to)
        {
            string uidList = Utils.GenUIDList(uids);

            return GetAttResultRecords(uidList, from, to);
        }
        /// <summary>
        /// Loads records for a comma-separated id list in the inclusive date range, ordered by
        /// department, PIN and date. It uses the same column layout and mapping as GetKindRecords,
        /// but with no kind condition.
        /// </summary>
        public override List<AttResultRecord> GetAttResultRecords(string uidList, System.DateTime from, System.DateTime to)
        {
            List<AttResultRecord> records = new List<AttResultRecord>();

            // An empty list becomes the marker *, which selects a query with no UID condition, so
            // every user's records in the range are returned; a single id such as 5 becomes 5,-1.
            if (!uidList.Contains(","))
            {

                if (uidList == string.Empty)
                    uidList = "*";
                else
                    uidList += ",-1";
            }
            using (DbConnection conn = Provider.CreateConnection())
            {
                conn.ConnectionString = ConnectionString;
                using (DbCommand cmd = conn.CreateCommand())
                {
                    string sql = "SELECT a.[UID], a.[AttDate], a.[AttId], a.[TimeString], a.[Remark], "; //Must ordered as table fields sequence!      
                    StringBuilder sb = new StringBuilder();
                    AttResultRecord arr = new AttResultRecord();
                    int count = arr.Values.Count;
                    string[] keys = new string[count];
                    arr.Values.Keys.CopyTo(keys, 0);
                    for (int i = 0; i < count; i++)
                    {
                        sb.Append(string.Format("a.[{0}]", keys[i]));
                        if (i < count - 1) sb.Append(", ");
                    }
                    sql = sql + sb.ToString() + " FROM (lorviro_AttResultRecord a left join ";
                    string query = sql + "lorviro_Users u On u.UID=a.UID ) where (a.UID in(" + uidList
                         + ")" + " And AttDate >= @From And AttDate <= @To) " + " Order By u.DeptId, u.PIN, a.AttDate";
                    // An empty input list, or a caller passing * directly, reaches this branch,
                    // which replaces the query with one that drops the UID filter but keeps the
                    // dates and ordering.
                    if (uidList.Equals("*"))
                    {
                        query = sql + "lorviro_Users u On u.UID=a.UID ) where (AttDate >= @From And AttDate <= @To) " + " Order By u.DeptId, u.PIN, a.AttDate";
                    }
                    cmd.CommandText = query;
                    cmd.CommandType = System.Data.CommandType.Text;
                    var fromDate = Provider.CreateParameter();
                    fromDate.ParameterName = "@From";
                    fromDate.Value = from.ToString(DateTimeFormat);
                    cmd.Parameters.Add(fromDate);
                    var toDate = Provider.CreateParameter();
                    toDate.ParameterName = "@To";
                    toDate.Value = to.ToString(DateTimeFormat);
                    cmd.Parameters.Add(toDate);

                    conn.Open();
                    using (DbDataReader dr = cmd.ExecuteReader())
                    {
                        while (dr.Read())
                        {
                            // Mapping matches GetPageRecords: fixed fields at columns 0 to 4, and
                            // Values[i] from column i + 5 with NULL read as 0.
                            int uid = dr.GetInt32(0);
                            DateTime attDate = dr.GetDateTime(1);
                            string attId = dr.IsDBNull(2) ? string.Empty : dr.GetString(2);
                            string timeString = dr.IsDBNull(3) ? string.Empty : dr.GetString(3);
                            string remark = dr.IsDBNull(4) ? string.Empty : dr.GetString(4);

                            AttResultRecord record = new AttResultRecord();
                            record.UID = uid;
                            record.AttDate = attDate;
                            record.AttId = attId;
                            record.TimeString = timeString;
                            record.Remark = remark;
                            for (int i = 0, k = record.Values.Count; i < k; i++)
                            {
                                object t = dr.GetValue(i + 5);
                                if (dr.IsDBNull(i + 5))
                                {
                                    t = 0;
                                }
                                record.Values[i] = Convert.ToDecimal(t, System.Globalization.CultureInfo.InvariantCulture);
                            }
                            records.Add(record);
                        }
                    }
                }
                return records;
            }
        }
          
              
        public override List<AttResultRecord> GetAttResultRecords(User user, System.DateTime from, System.DateTime to)
        {
            string uidList = Utils.GenUIDList(user);

            return GetAttResultRecords(uidList, from, to);
        }

        /// <summary>
        /// Loads every rule list header from lorviro_RuleListSelectAll and fills each with its
        /// rules. GetRuleListItems opens its own connection, so it can run while this reader is
        /// still open, at the cost of one extra query per list.
        /// </summary>
        public override List<AttRuleList> GetAllAttRuleList()
        {
            List<AttRuleList> lists = new List<AttRuleList>();

            using (DbConnection pConnection = Provider.CreateConnection())
            {
                pConnection.ConnectionString = ConnectionString;
                using (DbCommand procCmd = pConnection.CreateCommand())
                {
                    procCmd.CommandText = "lorviro_RuleListSelectAll";
                    procCmd.CommandType = System.Data.CommandType.StoredProcedure;
                    pConnection.Open();
                    using (DbDataReader dr = procCmd.ExecuteReader())
                    {
                        while (dr.Read())
                        {
                            // Id, name and the two flags are read without null checks; only Remark
                            // may be NULL.
                            string id = dr.GetString(0);
                            string name = dr.GetString(1);
                            bool isVoid = dr.GetBoolean(2);
                            bool isDefault = dr.GetBoolean(3);
                            string remark = dr.IsDBNull(4) ? string.Empty : dr.GetString(4);
                            AttRuleList list = new AttRuleList();
                            list.ID = id;
                            list.Name = name;
                            list.IsVoid = isVoid;
                            list.IsDefault = isDefault;
                            list.Remark = remark;
                            GetRuleListItems(list);
                            lists.Add(list);
                        }
                    }
                }
            }
            return lists;
        }

        /// <summary>
        /// Gets one attendance rule list with its items, or null when no list has the id.
        /// </summary>
        public override AttRuleList GetRuleList(string ruleId)
        {
            AttRuleList list = null;

            using (DbConnection pConnection = Provider.CreateConnection())
            {
                pConnection.ConnectionString = ConnectionString;
                using (DbCommand cmd = pConnection.CreateCommand())
                {
                    cmd.CommandText = "SELECT [RuleId], [RuleName], [IsVoid], [IsDefault], [Remark] FROM lorviro_RuleList WHERE [RuleId] = @RuleId";
                    cmd.CommandType = System.Data.CommandType.Text;
                    DbParameter pRuleId = Provider.CreateParameter();
                    pRuleId.ParameterName = "@RuleId";
                    // A null ruleId is sent as an empty string.
                    pRuleId.Value = ruleId ?? string.Empty;
                    cmd.Parameters.Add(pRuleId);
                    pConnection.Open();
                    using (DbDataReader dr = cmd.ExecuteReader())
                    {
                        if (dr.Read())
                        {
                            list = new AttRuleList();
                            list.ID = dr.GetString(0);
                            list.Name = dr.GetString(1);
                            list.IsVoid = dr.GetBoolean(2);
                            list.IsDefault = dr.GetBoolean(3);
                            list.Remark = dr.IsDBNull(4) ? string.Empty : dr.GetString(4);
                        }
                    }
                }
            }
            // Items are loaded only after the header reader and its connection are closed, and
            // only when a header was found.
            if (list != null) GetRuleListItems(list);
            return list;
        }

        /// <summary>
        /// Fills an AttRuleList's properties with AttRule objects from lorviro_RuleSelectAll. Each
        /// row's name is compared, ignoring case, with the list type's public property names, and
        /// the first match receives a new AttRule built from that row.
        /// </summary>
        private void GetRuleListItems(AttRuleList items)
        {
            using (DbConnection pConnection = Provider.CreateConnection())
            {
                pConnection.ConnectionString = ConnectionString;
                using (DbCommand procCmd = pConnection.CreateCommand())
                {
                    procCmd.CommandText = "lorviro_RuleSelectAll";
                    procCmd.CommandType = System.Data.CommandType.StoredProcedure;
                    procCmd.Parameters.Clear();
                    var rPar = Provider.CreateParameter();
                    rPar.ParameterName = "@RuleId";
                    rPar.Value = items.ID;
                    procCmd.Parameters.Add(rPar);
                    pConnection.Open();
                    using (DbDataReader dr = procCmd.ExecuteReader())
                    {
                        // Reflection uses the runtime type, so properties declared on a derived
                        // list type are matched as well.
                        Type tp = items.GetType();
                        while (dr.Read())
                        {
                            string ruleId = dr.GetString(0);
                            string name = dr.GetString(1);
                            // The rule value is kept as the raw provider object, so its type
                            // depends on the column; the remaining columns are read without null
                            // checks.
                            object value = dr.GetValue(2);
                            bool isValid = dr.GetBoolean(3);
                            DateTime lastUpdateDate = dr.GetDateTime(4);
                            int lastUpdateUID = dr.GetInt32(5);
                            // A row whose name matches no property is dropped without notice.
                            // Example: a row named abc sets a property named ABC, and a later row
                            // with the same name overwrites it.
                            foreach (PropertyInfo p in tp.GetProperties())
                            {
                                if (p.Name.Equals(name, StringComparison.OrdinalIgnoreCase))
                                {
                                    AttRule rule = new AttRule();
                                    rule.RuleId = ruleId;
                                    rule.Name = name;
                                    rule.Value = value;
                                    rule.IsValid = isValid;
                                    rule.LastUpdateDate = lastUpdateDate;
                                    rule.LastUpdateUID = lastUpdateUID;
                                    try
                                    {
                                        // Errors from SetValue, such as a read-only property or
                                        // one whose type cannot hold an AttRule, are swallowed and
                                        // leave that property unchanged.
                                        p.SetValue(items, rule, null);
                                    }
                                    catch
                                    {
                                    }
                                    // break stops at the first matching property, so each row sets
                                    // at most one property.
                                    break;
                                }
                            }
                        }

                    }
                }
            }

        }

        public override void DelRuleList(AttRuleList ruleList)
        {
            // A null list is rejected before a connection is opened; otherwise
            // lorviro_RuleListDelete is called with only the list's ID.
            if (ruleList == null)
                throw new ArgumentNullException("AttRuleList");
            using (DbConnection pConnection = Provider.CreateConnection())
            {
                pConnection.ConnectionString = ConnectionString;
                pConnection.Open();
                using (DbCommand procCmd = pConnection.CreateCommand())
                {
                    procCmd.CommandText = "lorviro_RuleListDelete";
                    procCmd.CommandType = System.Data.CommandType.StoredProcedure;

                    var idPar = Provider.CreateParameter();
                    idPar.ParameterName = "@RuleId";
                    idPar.Value = ruleList.ID;
                    procCmd.Parameters.Add(idPar);

                    procCmd.ExecuteNonQuery();
                }
            }
        }
    }
}
