/*
 * Reads and writes attendance result rows, per-user settings and leave records in a database
 * reached through the shared Provider factory and ConnectionString, building SQL text and
 * embedding dates as #...# literals. Result rows have five fixed columns (UID, AttDate, AttId,
 * TimeString, Remark) followed by one numeric column per key in AttResultRecord.Values, so every
 * reader and writer derives its column list from a fresh record's Values keys. Each method opens
 * its own connection and command and disposes them before returning. The paged leave query runs in
 * two steps: first it collects the matching IDs in display order, then it loads only the IDs for
 * the requested page.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Globalization;
using System.Collections.Specialized;
using System.Text;
using System.Web;

using LORVIRO.Entity;
using LORVIRO.DAL;

namespace LORVIRO.Providers
{
    public partial class AccessAttProvider : AttProvider
    {
        #region for ATTRESULT & RECORD
        /// <summary>
        /// Returns result rows for the given users whose AttDate lies within from..to inclusive,
        /// filtered further by kind and sorted by department, PIN and date. The kind text is
        /// spliced into the WHERE clause just before its closing parenthesis, so it must be empty
        /// or begin with a connective such as "And".
        /// </summary>
        public override List<AttResultRecord> GetKindRecords(List<User> users, DateTime from, DateTime to, string kind)
        {
            List<AttResultRecord> records = new List<AttResultRecord>();
            // The UID text is pasted straight into an IN (...) list; only the two dates are sent
            // as parameters.
            string uids = Utils.GenUIDList(users);
            using (DbConnection conn = Provider.CreateConnection())
            {
                conn.ConnectionString = ConnectionString;
                using (DbCommand comm = conn.CreateCommand())
                {
                    string sql = "SELECT a.[UID], a.[AttDate], a.[AttId], a.[TimeString], a.[Remark], ";
                    StringBuilder str = new StringBuilder();
                    AttResultRecord record = new AttResultRecord();
                    //                                     record.UID, record.AttDate, record.AttId, record.TimeString, record.Remark
                    //                                     0           1               2             3                   4
                    int count = record.Values.Count;
                    // The key order copied here fixes the order of the dynamic SELECT columns, and
                    // the read loop below depends on that same order.
                    string[] keys = new string[count];
                    record.Values.Keys.CopyTo(keys, 0);

                    // Joins the keys with ", " and no trailing comma; for example, keys X and Y
                    // give "a.[X], a.[Y]".
                    for (int i = 0; i < count; i++)
                    {
                        str.Append(string.Format("a.[{0}]", keys[i]));
                        if (i < count - 1)
                            str.Append(", ");
                    }
                    // A left join keeps result rows whose UID has no user row; such rows still
                    // come back, sorted by null DeptId and PIN.
                    sql = sql + str.ToString() + " FROM (lorviro_AttResultRecord a left join ";
                    sql += "lorviro_Users u On u.UID=a.UID ) where (a.UID in(" + uids + ") And AttDate >= @From And AttDate <= @To " + kind + " ) Order By u.DeptId, u.PIN, a.AttDate";

                    comm.CommandText = sql;
                    comm.CommandType = System.Data.CommandType.Text;
                    // Both dates are sent as strings formatted with DateTimeFormat, not as
                    // DateTime values, so the database has to compare them after converting the
                    // text.
                    DbParameter fromParam = Provider.CreateParameter();
                    fromParam.ParameterName = "@From";
                    fromParam.Value = from.ToString(DateTimeFormat);
                    comm.Parameters.Add(fromParam);

                    DbParameter toParam = Provider.CreateParameter();
                    toParam.ParameterName = "@To";
                    toParam.Value = to.ToString(DateTimeFormat);
                    comm.Parameters.Add(toParam);

                    conn.Open();
                    using (DbDataReader reader = comm.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            // UID and AttDate are read without a null check, so a null in either
                            // column makes the typed getter throw. The three text columns fall
                            // back to string.Empty.
                            int uid = reader.GetInt32(0);
                            DateTime attDate = reader.GetDateTime(1);
                            string attid = reader.IsDBNull(2) ? string.Empty : reader.GetString(2);
                            string timestr = reader.IsDBNull(3) ? string.Empty : reader.GetString(3);
                            string remark = reader.IsDBNull(4) ? string.Empty : reader.GetString(4);

                            AttResultRecord record1 = new AttResultRecord();
                            record1.UID = uid;
                            record1.AttDate = attDate;
                            record1.AttId = attid;
                            record1.TimeString = timestr;
                            record1.Remark = remark;

                            // Dynamic columns begin at reader ordinal 5, straight after the five
                            // fixed ones. Value i is stored by position, which assumes
                            // record1.Values uses the same key order as the keys used to build the
                            // SELECT.
                            int count1 = record1.Values.Count;
                            for (int i = 0; i < count1; i++)
                            {
                                // A NULL value is read as 0 and every value becomes a decimal. For
                                // example, a NULL column stores 0m and a Double 1.5 stores 1.5m.
                                object val = reader.GetValue(i + 5);
                                if (reader.IsDBNull(i + 5))
                                {
                                    val = 0;
                                }
                                record1.Values[i] = Convert.ToDecimal(val, CultureInfo.InvariantCulture);
                            }

                            records.Add(record1);
                        }
                    }
                }
                return records;
            }
        }
        /// <summary>
        /// Runs the same users, date range and kind filter as GetKindRecords but selects only the
        /// expression in key. It always reads ordinal 0 as Int32, so key must yield an integer as
        /// its first column, and the result keeps the sort order of the query.
        /// </summary>
        private List<object> GetSingleKeyValue(List<User> users, DateTime from, DateTime to, string kind, string key)
        {
            List<object> values = new List<object>();
            string uids = Utils.GenUIDList(users);
            using (DbConnection conn = Provider.CreateConnection())
            {
                conn.ConnectionString = ConnectionString;
                using (DbCommand comm = conn.CreateCommand())
                {
                    // Both key and kind are concatenated into the SQL as raw text.
                    string sql = "SELECT " + key + " FROM (lorviro_AttResultRecord a left join ";
                    sql += "lorviro_Users u On u.UID=a.UID ) where (a.UID in(" + uids + ") And AttDate >= @From And AttDate <= @To  " + kind + " ) Order By u.DeptId, u.PIN, a.AttDate";
                    comm.CommandText = sql;
                    comm.CommandType = System.Data.CommandType.Text;
                    DbParameter fromParam = Provider.CreateParameter();
                    fromParam.ParameterName = "@From";
                    fromParam.Value = from.ToString(DateTimeFormat);
                    comm.Parameters.Add(fromParam);

                    DbParameter toParam = Provider.CreateParameter();
                    toParam.ParameterName = "@To";
                    toParam.Value = to.ToString(DateTimeFormat);
                    comm.Parameters.Add(toParam);

                    conn.Open();
                    using (DbDataReader reader = comm.ExecuteReader())
                    {
                        while (reader.Read())
                        {

                            // Each value is boxed as an int inside a List<object>, which is why
                            // callers cast it back with (int).
                            int uid = reader.GetInt32(0);
                            values.Add(uid);
                        }
                    }
                }
                return values;
            }

        }
        /// <summary>
        /// Returns one UID per matching result row, not one per user, so a user with several rows
        /// in the range appears several times, in department, PIN and date order.
        /// </summary>
        public override List<int> GetKindUserUid(List<User> users, DateTime from, DateTime to, string kind)
        {
            string key = "a.[UID]";
            List<int> uids = new List<int>();
            List<object> values = GetSingleKeyValue(users, from, to, kind, key);
            foreach (object uid in values)
            {
                uids.Add((int)uid);
            }
            return uids;
        }
        /// <summary>
        /// Same filter, but it collects the row ID column so rows can be loaded later by ID through
        /// GetRecordByID.
        /// </summary>
        private List<int> GetKindRecordID(List<User> users, DateTime from, DateTime to, string kind)
        {
            string key = "ID";
            List<int> ids = new List<int>();
            List<object> values = GetSingleKeyValue(users, from, to, kind, key);
            foreach (object id in values)
            {
                ids.Add((int)id);
            }
            return ids;
        }
        /// <summary>
        /// Loads result rows by primary ID and returns them in department, PIN and date order
        /// rather than in the order of ids.
        /// </summary>
        private List<AttResultRecord> GetRecordByID(List<int> ids)
        {
            // An empty list throws here, whereas GetLeaveRecordByID returns an empty list for the
            // same input.
            if (ids.Count == 0)
                throw new ArgumentNullException("ID can't be empty");
            List<AttResultRecord> records = new List<AttResultRecord>();
            string id_str = string.Empty;
            // Builds "id,id,...," and then cuts the last character; for example, [4, 9] gives
            // "4,9,", which becomes "4,9".
            foreach (int id in ids)
            {
                id_str += id.ToString() + ",";
            }
            id_str = id_str.Remove(id_str.Length - 1, 1);
            using (DbConnection conn = Provider.CreateConnection())
            {
                conn.ConnectionString = ConnectionString;
                using (DbCommand comm = conn.CreateCommand())
                {
                    string sql = "SELECT a.[UID], a.[AttDate], a.[AttId], a.[TimeString], a.[Remark], ";
                    StringBuilder str = new StringBuilder();

                    // This builds the same column list and mapping as GetKindRecords; only the
                    // WHERE clause differs.
                    AttResultRecord record = new AttResultRecord();
                    //                                     record.UID, record.AttDate, record.AttId, record.TimeString, record.Remark
                    //                                     0           1               2             3                   4
                    int count = record.Values.Count;
                    string[] keys = new string[count];
                    record.Values.Keys.CopyTo(keys, 0);

                    for (int i = 0; i < count; i++)
                    {
                        str.Append(string.Format("a.[{0}]", keys[i]));
                        if (i < count - 1)
                            str.Append(", ");
                    }
                    sql = sql + str.ToString() + " FROM (lorviro_AttResultRecord a left join ";
                    // The filter is on ID alone, so no date range or kind applies here.
                    sql += "lorviro_Users u On u.UID=a.UID ) where (ID in(" + id_str + ") ) Order By u.DeptId, u.PIN, a.AttDate";
                    comm.CommandText = sql;
                    comm.CommandType = System.Data.CommandType.Text;
                    // Rows are mapped exactly as in GetKindRecords: NULL text becomes empty and
                    // NULL numbers become 0.
                    conn.Open();
                    using (DbDataReader reader = comm.ExecuteReader())
                    {
                        while (reader.Read())
                        {

                            int uid = reader.GetInt32(0);
                            DateTime attDate = reader.GetDateTime(1);
                            string attid = reader.IsDBNull(2) ? string.Empty : reader.GetString(2);
                            string timestr = reader.IsDBNull(3) ? string.Empty : reader.GetString(3);
                            string remark = reader.IsDBNull(4) ? string.Empty : reader.GetString(4);

                            AttResultRecord record1 = new AttResultRecord();
                            record1.UID = uid;
                            record1.AttDate = attDate;
                            record1.AttId = attid;
                            record1.TimeString = timestr;
                            record1.Remark = remark;

                            int count1 = record1.Values.Count;
                            for (int i = 0; i < count1; i++)
                            {
                                object val = reader.GetValue(i + 5);
                                if (reader.IsDBNull(i + 5))
                                {
                                    val = 0;
                                }
                                record1.Values[i] = Convert.ToDecimal(val, CultureInfo.InvariantCulture);
                            }

                            records.Add(record1);
                        }
                    }
                }
                return records;
            }
        }
        /// <summary>
        /// Writes one result row keyed by UID and AttDate. For a record that is not new, any row
        /// with the same UID and AttDate is deleted first and then a fresh row is inserted, so
        /// saving replaces the row instead of updating its columns. For a new record no delete
        /// runs.
        /// </summary>
        public override void SaveAttResultRecord(AttResultRecord record)
        {
            if (record == null) throw new ArgumentNullException("AttResultRecord");
            using (DbConnection conn = Provider.CreateConnection())
            {
                conn.ConnectionString = ConnectionString;
                conn.Open();
                using (DbCommand comm = conn.CreateCommand())
                {
                    // UID and the date literal formatted with DateTimeFormat are embedded in the
                    // SQL text itself. The parameters added below do not appear in this statement.
                    string sql = "DELETE FROM lorviro_AttResultRecord Where [UID]=" + record.UID + " And [AttDate]=#" + record.AttDate.ToString(DateTimeFormat) + "#";
                    comm.CommandText = sql;
                    comm.CommandType = System.Data.CommandType.Text;
                    DbParameter UID = Provider.CreateParameter();
                    UID.ParameterName = "@UID";
                    UID.Value = record.UID;
                    comm.Parameters.Add(UID);
                    DbParameter AttDate = Provider.CreateParameter();
                    AttDate.ParameterName = "@AttDate";
                    AttDate.Value = record.AttDate;
                    comm.Parameters.Add(AttDate);
                    // IsNew decides whether the delete runs; the insert always follows on the same
                    // open connection.
                    if (!record.IsNew)
                    {
                        comm.ExecuteNonQuery();
                    }
                    StringBuilder str = new StringBuilder();
                    // This count drives both the column list and the value list, so the two stay
                    // the same length.
                    int count = record.Values.Count;

                    // 添加删掉相同记录
                    str.Append(string.Format("INSERT INTO {0}AttResultRecord ([UID], [AttDate], [AttId], [TimeString], [Remark], ", tablePrefix));
                    // Column names come from Values.Keys and the values from Values.Values. The
                    // insert lines each name up with its number only because both collections
                    // enumerate in the same order.
                    string[] keys = new string[count];
                    record.Values.Keys.CopyTo(keys, 0);
                    for (int i = 0; i < count; i++)
                    {
                        str.Append(string.Format("[{0}]", keys[i]));
                        if (i < count - 1)
                            str.Append(", ");
                    }

                    // UID and AttDate are written as literals; only the three text fields go
                    // through parameters.
                    str.Append(") Values(");
                    str.Append(record.UID);
                    str.Append(", #");
                    // The #...# delimiters make the formatted text a date literal in Access SQL.
                    str.Append(record.AttDate.ToString(DateTimeFormat));
                    str.Append("#, @AttId, @TimeString, @Remark, ");

                    // Each decimal is formatted with InvariantCulture, so the decimal separator is
                    // always '.'. Under a culture using ',' the value 1.5 would otherwise read as
                    // "1,5" and split into two values.
                    decimal[] values = new decimal[count];
                    record.Values.Values.CopyTo(values, 0);
                    for (int i = 0; i < count; ++i)
                    {
                        str.Append(values[i].ToString(InvariantCulture));
                        if (i < count - 1)
                            str.Append(", ");
                    }
                    str.Append(")");
                    comm.CommandText = str.ToString();

                    // Clears the two parameters still attached from the delete command, then adds
                    // @AttId, @TimeString and @Remark in the same order their placeholders appear.
                    comm.Parameters.Clear();
                    DbParameter AttId = Provider.CreateParameter();
                    AttId.ParameterName = "@AttId";
                    // A null text field is stored as an empty string, which matches how the
                    // readers turn NULL into string.Empty.
                    AttId.Value = (object)record.AttId ?? string.Empty;
                    comm.Parameters.Add(AttId);
                    DbParameter TimeString = Provider.CreateParameter();
                    TimeString.ParameterName = "@TimeString";
                    TimeString.Value = (object)record.TimeString ?? string.Empty;
                    comm.Parameters.Add(TimeString);
                    DbParameter Remark = Provider.CreateParameter();
                    Remark.ParameterName = "@Remark";
                    Remark.Value = (object)record.Remark ?? string.Empty;
                    comm.Parameters.Add(Remark);

                    // Any failure of the insert reaches the caller. If the delete already ran, the
                    // old row is gone by then, because the two statements are not in a
                    // transaction.
                    try
                    {
                        comm.ExecuteNonQuery();
                    }
                    catch (Exception e1)
                    {
                        throw e1;
                    }

                }
            }
        }
        public override void DelAttResultRecord(AttResultRecord attResultRecord)
        {

        }
        /// <summary>
        /// Deletes every result row whose AttDate is strictly earlier than attDate. It returns true
        /// whenever the statement does not throw, including when no rows matched.
        /// </summary>
        public override bool DelAttResultRecords(DateTime attDate)
        {
            using (DbConnection conn = Provider.CreateConnection())
            {
                conn.ConnectionString = ConnectionString;
                conn.Open();
                using (DbCommand comm = conn.CreateCommand())
                {
                    // This date literal uses the parameterless DateTime.ToString(), that is the
                    // current culture's format, not DateTimeFormat.
                    string sql = "DELETE FROM lorviro_AttResultRecord Where [AttDate]<#" + attDate.ToString() + "#";

                    comm.CommandText = sql;
                    comm.CommandType = System.Data.CommandType.Text;
                    comm.ExecuteNonQuery();
                }
            }
            return true;
        }
        /// <summary>
        /// Deletes result rows in the half-open range [fromDate, toDate). For example, midnight on
        /// the 1st to midnight on the 8th removes the 1st through the 7th and keeps the 8th.
        /// </summary>
        public override bool DelAttResultRecords(DateTime fromDate, DateTime toDate)
        {
            using (DbConnection conn = Provider.CreateConnection())
            {
                conn.ConnectionString = ConnectionString;
                conn.Open();
                using (DbCommand comm = conn.CreateCommand())
                {
                    // Both literals use the current-culture ToString(), as in the single-date
                    // overload.
                    string sql = "DELETE FROM lorviro_AttResultRecord Where [AttDate]>=#" + fromDate.ToString() + "# AND [AttDate]<#" + toDate.ToString() + "#";

                    comm.CommandText = sql;
                    comm.CommandType = System.Data.CommandType.Text;
                    comm.ExecuteNonQuery();
                }
            }
            return true;
        }
        /// <summary>
        /// Removes result rows for the given users only, in the same half-open date range as the
        /// overload above, and returns true unless the statement throws.
        /// </summary>
        public override bool DelAttResultRecordsInUsers(List<User> users, DateTime fromDate, DateTime toDate)
        {
            string uids;

            uids = Utils.GenUIDList(users);
            // A list with no comma gets -1 added so the IN list always holds something. For
            // example, "" becomes "-1", which matches only UID -1, and "7" becomes "7,-1".
            if (!uids.Contains(","))
            {
                if (uids == string.Empty)
                    uids = "-1";
                else
                    uids += ",-1";
            }

            using (DbConnection conn = Provider.CreateConnection())
            {
                conn.ConnectionString = ConnectionString;
                conn.Open();
                using (DbCommand comm = conn.CreateCommand())
                {
                    // The UID list and the two current-culture date literals are all part of the
                    // SQL text.
                    string sql = "	DELETE FROM lorviro_AttResultRecord where (UID in (" + uids + " ) And  [AttDate]>=#" + fromDate.ToString() + "# AND [AttDate]<#" + toDate.ToString() + "#)";
                    comm.CommandText = sql;
                    comm.CommandType = System.Data.CommandType.Text;
                    comm.ExecuteNonQuery();
                }
            }
            return true;
        }

        /// <summary>
        /// Adds a Double column to the result table, named after item.ID, so a new attendance type
        /// gets its own value column. It returns true only if the ALTER TABLE succeeded.
        /// </summary>
        public override bool AddAttResultRecordColumn(AttTypeItem item)
        {
            int ret = 0;
            using (DbConnection conn = Provider.CreateConnection())
            {
                conn.ConnectionString = ConnectionString;
                using (DbCommand comm = conn.CreateCommand())
                {
                    conn.Open();
                    // item.ID is used as the column name without brackets.
                    string sql = "Alter Table lorviro_AttResultRecord Add " + item.ID + " Double ";
                    comm.CommandText = sql;
                    // Any exception, for example from a column that already exists or an invalid
                    // name, is swallowed and becomes false; nothing is logged.
                    try
                    {
                        comm.ExecuteNonQuery();
                        ret = 1;
                    }
                    catch (Exception)
                    { }
                }
            }
            return ret > 0;
        }

        /// <summary>
        /// Converts the users to UID list text and delegates to the string overload.
        /// </summary>
        public override List<AttResultRecord> GetAttResultRecords(List<User> users, DateTime from, DateTime to)
        {
            string uids = Utils.GenUIDList(users);
            return GetAttResultRecords(uids, from, to);
        }
        /// <summary>
        /// This overload builds the list text from UID strings and then delegates the same way.
        /// </summary>
        public override List<AttResultRecord> GetAttResultRecords(List<string> uids, DateTime from, DateTime to)
        {
            string suids = Utils.GenUIDList(uids);
            return GetAttResultRecords(suids, from, to);
        }
        /// <summary>
        /// Loads result rows for a UID list within from..to inclusive. The special value "*"
        /// removes the UID filter so all users are included, and the dates are written as #...#
        /// literals with DateTimeFormat instead of as parameters.
        /// </summary>
        public override List<AttResultRecord> GetAttResultRecords(string uidList, DateTime from, DateTime to)
        {
            List<AttResultRecord> records = new List<AttResultRecord>();

            using (DbConnection conn = Provider.CreateConnection())
            {
                conn.ConnectionString = ConnectionString;
                using (DbCommand comm = conn.CreateCommand())
                {
                    string sql = "SELECT a.[UID], a.[AttDate], a.[AttId], a.[TimeString], a.[Remark], ";
                    StringBuilder str = new StringBuilder();
                    AttResultRecord record = new AttResultRecord();
                    //                                     record.UID, record.AttDate, record.AttId, record.TimeString, record.Remark
                    //                                     0           1               2             3                   4
                    int count = record.Values.Count;
                    string[] keys = new string[count];
                    record.Values.Keys.CopyTo(keys, 0);

                    for (int i = 0; i < count; i++)
                    {
                        str.Append(string.Format("a.[{0}]", keys[i]));
                        if (i < count - 1)
                            str.Append(", ");
                    }
                    sql = sql + str.ToString() + " FROM (lorviro_AttResultRecord a left join ";
                    // Keeps the SELECT ... left join prefix so the "*" branch can swap in a WHERE
                    // clause without the IN list.
                    string selectHead = sql;
                    sql += "lorviro_Users u On u.UID=a.UID ) where (a.UID in(" + uidList + ") And AttDate >= #" + from.ToString(DateTimeFormat) + "# And AttDate <= #" + to.ToString(DateTimeFormat) + "#) Order By u.DeptId, u.PIN, a.AttDate";
                    // Only the exact string "*" takes this branch; any other value, including an
                    // empty string, goes into IN (...) as it is.
                    if (uidList.Equals("*"))
                    {
                        sql = selectHead + "lorviro_Users u On u.UID=a.UID ) where (AttDate >= #" + from.ToString(DateTimeFormat) + "# And AttDate <= #" + to.ToString(DateTimeFormat) + "#) Order By u.DeptId, u.PIN, a.AttDate";
                    }

                    comm.CommandText = sql;
                    comm.CommandType = System.Data.CommandType.Text;
                    conn.Open();
                    using (DbDataReader reader = comm.ExecuteReader())
                    {
                        while (reader.Read())
                        {

                            // The per-row mapping matches GetKindRecords: dynamic values start at
                            // ordinal 5, and a NULL becomes 0 before the decimal conversion.
                            int uid = reader.GetInt32(0);
                            DateTime attDate = reader.GetDateTime(1);
                            string attid = reader.IsDBNull(2) ? string.Empty : reader.GetString(2);
                            string timestr = reader.IsDBNull(3) ? string.Empty : reader.GetString(3);
                            string remark = reader.IsDBNull(4) ? string.Empty : reader.GetString(4);

                            AttResultRecord record1 = new AttResultRecord();
                            record1.UID = uid;
                            record1.AttDate = attDate;
                            record1.AttId = attid;
                            record1.TimeString = timestr;
                            record1.Remark = remark;

                            int count1 = record1.Values.Count;
                            for (int i = 0; i < count1; i++)
                            {
                                object val = reader.GetValue(i + 5);
                                if (reader.IsDBNull(i + 5))
                                {
                                    val = 0;
                                }
                                record1.Values[i] = Convert.ToDecimal(val, CultureInfo.InvariantCulture);
                            }

                            records.Add(record1);
                        }
                    }
                }
                return records;
            }
        }
        public override List<AttResultRecord> GetAttResultRecords(User user, DateTime from, DateTime to)
        {
            string uids = Utils.GenUIDList(user);
            return GetAttResultRecords(uids, from, to);
        }
        #endregion

        #region for Settings
        /// <summary>
        /// Loads all Item/ItemValue pairs stored for uid. StringDictionary stores keys in
        /// lowercase, so lookups on the result ignore case.
        /// </summary>
        public override StringDictionary LoadSettings(int uid)
        {
            StringDictionary settings = new StringDictionary();
            using (DbConnection conn = Provider.CreateConnection())
            {
                conn.ConnectionString = ConnectionString;
                using (DbCommand comm = conn.CreateCommand())
                {
                    // uid is an int, so the concatenated text can only be a number.
                    string sql = "SELECT [Item], [ItemValue] FROM lorviro_UserSettings WHERE UID=" + uid;
                    comm.CommandText = sql;
                    comm.CommandType = System.Data.CommandType.Text;
                    conn.Open();
                    // Any failure while reading goes to Utils.ExceptionManage and is not rethrown,
                    // so the method returns whatever pairs were added before the error.
                    try
                    {
                        using (DbDataReader reader = comm.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                string key = reader.GetString(0);
                                string value = reader.IsDBNull(1) ? string.Empty : reader.GetString(1);
                                // StringDictionary.Add throws on a duplicate key. Because keys are
                                // lowercased, two Items that differ only in case also count as
                                // duplicates, and reading stops at the catch.
                                settings.Add(key, value);
                            }
                        }
                    }
                    catch (Exception e1)
                    {
                        Utils.ExceptionManage(e1);
                    }
                }
            }
            return settings;
        }
        /// <summary>
        /// Upserts each setting for uid by deleting the row with that Item name and inserting it
        /// again. Settings not in the dictionary keep their stored rows, and an empty dictionary
        /// writes nothing.
        /// </summary>
        public override void SaveSettings(StringDictionary settings, int uid)
        {
            if (settings == null) throw new ArgumentNullException("settings");
            using (DbConnection conn = Provider.CreateConnection())
            {
                conn.ConnectionString = ConnectionString;
                conn.Open();
                using (DbCommand comm = conn.CreateCommand())
                {
                    string sql = "DELETE FROM lorviro_UserSettings Where uid=" + uid;
                    // All deletes run before any insert. Keys from a StringDictionary come back
                    // lowercased, so both the delete match and the stored Item use the lowercase
                    // name.
                    foreach (string key in settings.Keys)
                    {
                        sql = "DELETE FROM lorviro_UserSettings Where uid=" + uid + " And Item =@name";
                        comm.CommandText = sql;
                        comm.CommandType = System.Data.CommandType.Text;

                        comm.Parameters.Clear();
                        DbParameter nameParam = Provider.CreateParameter();
                        nameParam.ParameterName = "@name";
                        nameParam.Value = key;
                        comm.Parameters.Add(nameParam);
                        comm.ExecuteNonQuery();
                    }
                    // Parameters are cleared and rebuilt for each key, so each INSERT carries
                    // exactly @UID, @name and @value.
                    foreach (string key in settings.Keys)
                    {
                        sql = "INSERT INTO lorviro_UserSettings (UID,Item, ItemValue) VALUES (@UID, @name, @value)";
                        comm.CommandText = sql;

                        comm.Parameters.Clear();
                        DbParameter param = Provider.CreateParameter();
                        param.ParameterName = "@UID";
                        param.Value = uid;
                        comm.Parameters.Add(param);

                        DbParameter param1 = Provider.CreateParameter();
                        param1.ParameterName = "@name";
                        param1.Value = key;
                        comm.Parameters.Add(param1);

                        DbParameter param2 = Provider.CreateParameter();
                        param2.ParameterName = "@value";
                        param2.Value = settings[key];
                        comm.Parameters.Add(param2);
                        comm.ExecuteNonQuery();
                    }
                }
            }
        }
        /// <summary>
        /// Deletes every stored setting for uid, so a later LoadSettings for that uid returns an
        /// empty dictionary.
        /// </summary>
        public override void DefaultSettings(int uid)
        {
            using (DbConnection conn = Provider.CreateConnection())
            {
                conn.ConnectionString = ConnectionString;
                conn.Open();
                using (DbCommand comm = conn.CreateCommand())
                {
                    string sql = "DELETE FROM lorviro_UserSettings Where uid=" + uid;
                    comm.CommandText = sql;
                    comm.CommandType = System.Data.CommandType.Text;
                    comm.ExecuteNonQuery();
                }
            }
        }
        #endregion

        #region for leave record
        /// <summary>
        /// Runs the paged leave query in two steps: it finds every matching leave ID in display
        /// order, narrows that list with ProviderHelp.GetPageFilterID using page and pageSize, and
        /// then loads full records for the IDs that remain.
        /// </summary>
        public override List<AttLeaveRecord> GetPageLeaveRecord(List<User> users, DateTime from, DateTime to, string kind, int page, int pageSize)
        {
            List<AttLeaveRecord> LeaveRecord = new List<AttLeaveRecord>();
            List<int> ids = new List<int>();
            List<int> finds = new List<int>();
            finds = GetKindLeaveRecordID(users, from, to, kind);

            // Paging works on the ordered ID list in memory, so the full list of matching IDs is
            // fetched on every page request.
            ids = LORVIRO.Core.ProviderHelp.GetPageFilterID(finds, page, pageSize);
            // A page with no IDs gives an empty list, because GetLeaveRecordByID returns early
            // when it has no IDs.
            LeaveRecord = GetLeaveRecordByID(ids);
            return LeaveRecord;
        }
        /// <summary>
        /// Counts the leave records of the given users that overlap from..to, filtered further by
        /// kind. It has no join to users, unlike GetKindLeaveRecordID, so leave rows whose UID has
        /// no user row are still counted.
        /// </summary>
        public override int GetLeaveRecordCount(List<User> users, DateTime from, DateTime to, string kind)
        {
            int rt = 0;
            string uids;
            uids = Utils.GenUIDList(users);
            // An empty user list throws instead of returning 0.
            if (uids == string.Empty)
                throw new ArgumentNullException("USERS");

            using (DbConnection conn = Provider.CreateConnection())
            {
                conn.ConnectionString = ConnectionString;
                using (DbCommand comm = conn.CreateCommand())
                {
                    // The overlap test is FromDate <= to and ToDate >= from. For example, a leave
                    // from the 3rd to the 5th matches a query from the 5th to the 10th, while one
                    // ending on the 4th does not.
                    string sql = "SELECT  COUNT(1) AS recordCount  FROM lorviro_AttLeaveRecord where (UID in (" + uids + ") and FromDate <= #" + to.ToString(DateTimeFormat) + "# And ToDate >= #" + from.ToString(DateTimeFormat) + "# " + kind + " )";
                    comm.CommandText = sql;
                    comm.CommandType = System.Data.CommandType.Text;
                    conn.Open();
                    using (DbDataReader reader = comm.ExecuteReader())
                    {
                        // COUNT returns a single row, so the loop assigns rt once. An Int32 read
                        // is used for the count.
                        while (reader.Read())
                        {
                            rt = reader.GetInt32(0);
                        }
                    }
                }
                return rt;
            }
        }
        /// <summary>
        /// Returns the IDs of leave records that overlap from..to for the given users, with kind
        /// appended to the WHERE clause. The IDs are ordered by department, PIN and FromDate, and
        /// the inner join drops leave rows whose UID has no user row.
        /// </summary>
        private List<int> GetKindLeaveRecordID(List<User> users, DateTime from, DateTime to, string kind)
        {
            List<int> ids = new List<int>();
            string uids = Utils.GenUIDList(users);
            string KIND = kind;
            using (DbConnection conn = Provider.CreateConnection())
            {
                conn.ConnectionString = ConnectionString;
                using (DbCommand comm = conn.CreateCommand())
                {
                    // kind is copied into KIND and concatenated as raw SQL, so it must be empty or
                    // begin with a connective.
                    string sql = "SELECT al.ID FROM (lorviro_AttLeaveRecord al inner join lorviro_Users u On al.UID =u.UID )" +
                        "where (u.UID in (" + uids + ") and al.FromDate <= #" + to.ToString(DateTimeFormat) + "# And al.ToDate >= #" + from.ToString(DateTimeFormat) + "# " + KIND + " ) order by u.DeptId, u.PIN, FromDate";
                    comm.CommandText = sql;
                    comm.CommandType = System.Data.CommandType.Text;
                    conn.Open();
                    using (DbDataReader reader = comm.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            // The local named uid holds al.ID, the record ID, not a user ID.
                            int uid = reader.GetInt32(0);
                            ids.Add(uid);
                        }
                    }
                }
                return ids;
            }

        }

        /// <summary>
        /// Loads full leave records for the given IDs in department, PIN and FromDate order; an
        /// empty list returns an empty result without querying.
        /// </summary>
        private List<AttLeaveRecord> GetLeaveRecordByID(List<int> ids)
        {
            List<AttLeaveRecord> LeaveRecord = new List<AttLeaveRecord>();
            // The IDs are joined the same way as in GetRecordByID, for example [12, 15] giving
            // "12,15".
            if (ids.Count == 0)
                return LeaveRecord;
            string id_str = string.Empty;
            foreach (int id in ids)
            {
                id_str += id.ToString() + ",";
            }
            id_str = id_str.Remove(id_str.Length - 1, 1);
            using (DbConnection conn = Provider.CreateConnection())
            {
                conn.ConnectionString = ConnectionString;
                using (DbCommand comm = conn.CreateCommand())
                {
                    string sql = "SELECT al.[UID], [FromDate], [ToDate], [AttTypeId], [ResultTime], al.[LastUpdatedUID], al.[LastUpdatedDate], [Remark], [PIN], [UserName], [DIN] " +
                        "FROM (lorviro_AttLeaveRecord al inner join lorviro_Users u On al.UID =u.UID )" +
                        "where (al.ID in (" + id_str + ")) order by u.DeptId, u.PIN, FromDate";
                    // With a single ID the text has no comma, so the query uses "=" in place of
                    // IN; the rows and order are the same either way.
                    if (!id_str.Contains(","))
                        sql = "SELECT al.[UID], [FromDate], [ToDate], [AttTypeId], [ResultTime], al.[LastUpdatedUID], al.[LastUpdatedDate], [Remark], [PIN], [UserName], [DIN] " +
                       "FROM (lorviro_AttLeaveRecord al inner join lorviro_Users u On al.UID =u.UID )" +
                       "where (al.ID =" + id_str + ") order by u.DeptId, u.PIN, FromDate";
                    comm.CommandText = sql;
                    comm.CommandType = System.Data.CommandType.Text;
                    conn.Open();
                    using (DbDataReader reader = comm.ExecuteReader())
                    {
                        while (reader.Read())
                        {

                            int uid = reader.GetInt32(0);
                            DateTime fromDate = reader.GetDateTime(1);
                            DateTime toDate = reader.GetDateTime(2);
                            // Only Remark is checked for NULL. A NULL in AttTypeId, ResultTime,
                            // LastUpdatedUID or either date makes the typed getter throw.
                            string attTypeId = reader.GetString(3);
                            int resultTime = reader.GetInt32(4);
                            int lastUpdatedUID = reader.GetInt32(5);
                            DateTime lastUpdatedDate = reader.GetDateTime(6);
                            string remark = reader.IsDBNull(7) ? string.Empty : reader.GetString(7);

                            AttLeaveRecord leaveRecord = new AttLeaveRecord();

                            leaveRecord.UID = uid;
                            leaveRecord.FromDate = fromDate;
                            leaveRecord.ToDate = toDate;
                            leaveRecord.AttTypeId = attTypeId;
                            leaveRecord.ResultTime = resultTime;
                            leaveRecord.LastUpdatedUID = lastUpdatedUID;
                            leaveRecord.LastUpdatedDate = lastUpdatedDate;
                            leaveRecord.Remark = remark;
                            LeaveRecord.Add(leaveRecord);
                        }
                    }
                }
                return LeaveRecord;
            }
        }
        /// <summary>
        /// Reads every leave record in the table, with no user filter, no join and no ORDER BY, so
        /// the row order is whatever the database returns. The column mapping and NULL handling
        /// match GetLeaveRecordByID.
        /// </summary>
        public override List<AttLeaveRecord> GetAllAttLeaveRecord()
        {
            List<AttLeaveRecord> records = new List<AttLeaveRecord>();
            using (DbConnection conn = Provider.CreateConnection())
            {
                conn.ConnectionString = ConnectionString;
                using (DbCommand comm = conn.CreateCommand())
                {
                    // Without the user join, records whose UID has no user row are included here,
                    // unlike the paged query.
                    string sql = "SELECT [UID],[FromDate],[ToDate],[AttTypeId],[ResultTime],[LastUpdatedUID],[LastUpdatedDate],[Remark] FROM lorviro_AttLeaveRecord";
                    comm.CommandText = sql;
                    comm.CommandType = System.Data.CommandType.Text;
                    conn.Open();
                    using (DbDataReader reader = comm.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            int uid = reader.GetInt32(0);
                            DateTime fromDate = reader.GetDateTime(1);
                            DateTime toDate = reader.GetDateTime(2);
                            string attTypeId = reader.GetString(3);
                            int resultTime = reader.GetInt32(4);
                            int lastUpdatedUID = reader.GetInt32(5);
                            DateTime lastUpdatedDate = reader.GetDateTime(6);
                            string remark = reader.IsDBNull(7) ? string.Empty : reader.GetString(7);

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
        /// <summary>
        /// Writes one leave record keyed by UID and FromDate. For a record that is not new, the
        /// stored row with that key is deleted first and a fresh row is inserted; for a new record
        /// only the insert runs.
        /// </summary>
        public override void SaveAttLeaveRecord(AttLeaveRecord attLeaveRecord)
        {
            if (attLeaveRecord == null) throw new ArgumentNullException("attLeaveRecord");
            using (DbConnection conn = Provider.CreateConnection())
            {
                conn.ConnectionString = ConnectionString;
                conn.Open();
                using (DbCommand comm = conn.CreateCommand())
                {
                    // The key values are embedded as literals in the delete; the @UID and
                    // @FromDate parameters created next are reused by the insert.
                    string sql = "DELETE FROM lorviro_AttLeaveRecord Where [UID]=" + attLeaveRecord.UID + " And [FromDate]=#" + attLeaveRecord.FromDate.ToString(DateTimeFormat) + "#";
                    comm.CommandText = sql;
                    comm.CommandType = System.Data.CommandType.Text;
                    DbParameter UID = Provider.CreateParameter();
                    UID.ParameterName = "@UID";
                    UID.Value = attLeaveRecord.UID;
                    comm.Parameters.Add(UID);
                    DbParameter FromDate = Provider.CreateParameter();
                    FromDate.ParameterName = "@FromDate";
                    FromDate.Value = attLeaveRecord.FromDate.ToString(DateTimeFormat);
                    comm.Parameters.Add(FromDate);
                    // Delete and insert are separate statements without a transaction, so if the
                    // insert fails after the delete, the old row is already gone.
                    if (!attLeaveRecord.IsNew)
                    {
                        comm.ExecuteNonQuery();
                    }
                    // Unlike the delete, the insert takes every value as a parameter, in the same
                    // order as its column list.
                    sql = "INSERT INTO lorviro_AttLeaveRecord([UID], [FromDate], [ToDate], [AttTypeId], [ResultTime], [LastUpdatedUID], [LastUpdatedDate], [Remark])" +
                        "VALUES (@UID, @FromDate, @ToDate, @AttTypeId, @ResultTime, @LastUpdatedUID, @LastUpdatedDate, @Remark)";
                    comm.CommandText = sql;
                    // Clearing and adding the same UID and FromDate parameter objects again keeps
                    // them first, in the order the VALUES list expects.
                    comm.Parameters.Clear();

                    comm.Parameters.Add(UID);
                    comm.Parameters.Add(FromDate);

                    DbParameter ToDate = Provider.CreateParameter();
                    ToDate.ParameterName = "@ToDate";
                    ToDate.Value = attLeaveRecord.ToDate.ToString(DateTimeFormat);
                    comm.Parameters.Add(ToDate);
                    DbParameter AttTypeId = Provider.CreateParameter();
                    AttTypeId.ParameterName = "@AttTypeId";
                    AttTypeId.Value = attLeaveRecord.AttTypeId;
                    comm.Parameters.Add(AttTypeId);
                    DbParameter ResultTime = Provider.CreateParameter();
                    ResultTime.ParameterName = "@ResultTime";
                    ResultTime.Value = attLeaveRecord.ResultTime;
                    comm.Parameters.Add(ResultTime);
                    DbParameter LastUpdatedUID = Provider.CreateParameter();
                    LastUpdatedUID.ParameterName = "@LastUpdatedUID";
                    LastUpdatedUID.Value = attLeaveRecord.LastUpdatedUID;
                    comm.Parameters.Add(LastUpdatedUID);
                    DbParameter LastUpdatedDate = Provider.CreateParameter();
                    LastUpdatedDate.ParameterName = "@LastUpdatedDate";
                    // The dates are sent as strings: ToDate and FromDate formatted with
                    // DateTimeFormat, but LastUpdatedDate with the current-culture ToString().
                    LastUpdatedDate.Value = attLeaveRecord.LastUpdatedDate.ToString();
                    comm.Parameters.Add(LastUpdatedDate);
                    DbParameter Remark = Provider.CreateParameter();
                    Remark.ParameterName = "@Remark";
                    Remark.Value = attLeaveRecord.Remark;
                    comm.Parameters.Add(Remark);

                    comm.ExecuteNonQuery();
                }
            }
        }
        #endregion
    }

}
