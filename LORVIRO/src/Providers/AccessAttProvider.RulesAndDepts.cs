/*
 * Reads and writes attendance records, rule lists, attendance types and type items, and
 * departments, through connections and parameters made by the class's Provider and
 * ConnectionString. Each method opens its own connection and command and binds values as
 * parameters. Readers map each row to an entity by column position, so SELECT column order and
 * reader indexes must stay aligned. Saves replace rows by deleting the old key and inserting
 * again. GetRuleListItems fills an AttRuleList's AttRule properties through reflection on read,
 * and SaveRuleList walks those properties back on write. SaveDept also rewrites department
 * references in the user tables and in the in-memory User.Users and UserDept.UserDepts lists.
 */
using System;
using System.Data.Common;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using LORVIRO.DAL;
using LORVIRO.Entity;
using LORVIRO.Att;
using LORVIRO.Res;

namespace LORVIRO.Providers
{
    /// <summary>
    /// Class AccessAttProvider.
    /// </summary>
    public partial class AccessAttProvider : AttProvider
    {
        /// <summary>
        /// Gets the attendance records from database.
        /// </summary>
        /// <param name="uidList">Specifies which users to fetch.</param>
        /// <param name="from">Specifies from which time to fetch.</param>
        /// <param name="to">Specifies to which time to fetch.</param>
        /// <returns>List&lt;AttRecord&gt;.</returns>
        public override List<AttRecord> GetAttRecords(String uidList, DateTime from, DateTime to)
        {
            // An empty list is rejected before any connection is opened; any other value except
            // the literal "*" must survive FormatUIDList further down.
            if (uidList == string.Empty)
                throw new ArgumentNullException("user");

            // Filled in reader order; a range with no matching rows yields an empty list, not
            // null.
            List<AttRecord> items = new List<AttRecord>();
            using (var cnDB = Provider.CreateConnection())
            {
                cnDB.ConnectionString = ConnectionString;
                using (var cmDB = cnDB.CreateCommand())
                {
                    string commandText = string.Empty;
                    // The literal "*" drops the user filter. Both queries inner-join lorviro_Users
                    // on DIN, so records whose DIN has no user row are left out. Results come
                    // sorted by department, then PIN, then clock time.
                    if(uidList.Equals("*"))
                    {
                        commandText = "SELECT [DN], a.[DIN], [Clock], [VerifyMode], [Action], [AttTypeId], [CollectDate], [JobCode], [AntiPassback], a.[LastUpdatedUID], a.[LastUpdatedDate], [Remark], [PIN], [UserName] FROM (lorviro_AttRecord a inner join lorviro_Users u On a.DIN =u.DIN )where (a.Clock >= @From And a.Clock <= @To) order by u.DeptId, u.PIN, Clock";
                    }
                    else
                    {
                        // A list inside IN (...) cannot be bound as one parameter, so the UIDs are
                        // spliced into the text after FormatUIDList has rebuilt them from parsed
                        // integers.
                        commandText = "SELECT [DN], a.[DIN], [Clock], [VerifyMode], [Action], [AttTypeId], [CollectDate], [JobCode], [AntiPassback], a.[LastUpdatedUID], a.[LastUpdatedDate], [Remark], [PIN], [UserName] FROM (lorviro_AttRecord a inner join lorviro_Users u On a.DIN =u.DIN )where (u.UID in (" + FormatUIDList(uidList) + ") And a.Clock >= @From And a.Clock <= @To) order by u.DeptId, u.PIN, Clock";
                    }

                    cmDB.CommandText = commandText;
                    cmDB.CommandType = System.Data.CommandType.Text;

                    var param1 = Provider.CreateParameter();
                    param1.ParameterName = "@From";
                    // Both bounds are bound as text formatted with DateTimeFormat, not as DateTime
                    // values. The query compares with >= and <=, so both ends are inclusive.
                    param1.Value = from.ToString(DateTimeFormat);
                    cmDB.Parameters.Add(param1);

                    var param2 = Provider.CreateParameter();
                    param2.ParameterName = "@To";
                    param2.Value = to.ToString(DateTimeFormat);
                    cmDB.Parameters.Add(param2);

                    // The connection is opened only after the command is fully built, and the
                    // enclosing using blocks close it again.
                    cnDB.Open();
                    using (var dr = cmDB.ExecuteReader())
                    {
                        // Indexes 0 to 11 follow the first twelve SELECT columns, so adding or
                        // reordering columns before them means renumbering every reader call
                        // below.
                        while (dr.Read())
                        {
                            int dn = dr.GetInt32(0);
                            // DIN is read as a decimal and narrowed to UInt64. The explicit
                            // conversion drops any fraction and throws OverflowException for a
                            // negative or too-large value.
                            UInt64 din = (UInt64)dr.GetDecimal(1);
                            DateTime clock = dr.GetDateTime(2);
                            int verifyMode = dr.GetInt32(3);
                            // Only Action and Remark are checked for DBNull: a null Action becomes
                            // 0 and a null Remark becomes an empty string, while the other columns
                            // are read directly.
                            int action = dr.IsDBNull(4) ? 0 : dr.GetInt32(4);
                            string typeId = dr.GetString(5);
                            DateTime collectDate = dr.GetDateTime(6);
                            int jobCode = dr.GetInt32(7);
                            bool antiPassback = dr.GetBoolean(8);
                            int lastUpdatedUID = dr.GetInt32(9);
                            DateTime lastUpdatedDate = dr.GetDateTime(10);
                            string remark = dr.IsDBNull(11) ? string.Empty : dr.GetString(11);

                            AttRecord item = new AttRecord();
                            item.DN = dn;
                            item.DIN = din;
                            item.Clock = clock;
                            item.VerifyMode = verifyMode;
                            item.Action = action;
                            item.AttTypeId = typeId;
                            item.CollectDate = collectDate;
                            item.JobCode = jobCode;
                            item.AntiPassback = antiPassback;
                            item.LastUpdatedUID = lastUpdatedUID;
                            item.LastUpdatedDate = lastUpdatedDate;
                            item.Remark = remark;

                            items.Add(item);
                        }
                    }
                }
                // Returning inside the using still disposes the connection once the list is handed
                // back.
                return items;
            }
        }

        /// <summary>
        /// Gets the attendance records.
        /// </summary>
        /// <param name="user">The user.</param>
        /// <param name="from">From.</param>
        /// <param name="to">To.</param>
        /// <returns>List&lt;AttRecord&gt;.</returns>
        public override List<AttRecord> GetAttRecords(User user, DateTime from, DateTime to)
        {
            // The user is turned into the comma-separated UID text the string overload expects, so
            // both overloads share one query path and its validation.
            string uidList=LORVIRO.DAL.Utils.GenUIDList(user);
            return GetAttRecords(uidList,from, to);
        }

        /// <summary>
        /// Splits on commas, trims each part, parses it as an invariant-culture long and joins the
        /// canonical numbers back with commas. For example, "+5, 012" becomes "5,12". Any part that
        /// fails to parse throws ArgumentException, including the empty part in "1,,2" or a
        /// trailing comma, so only integers reach the SQL text.
        /// </summary>
        private static string FormatUIDList(string uidList)
        {
            List<string> ids = new List<string>();
            foreach (string part in uidList.Split(','))
            {
                long uid;
                if (!long.TryParse(part.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out uid))
                    throw new ArgumentException("uidList");
                ids.Add(uid.ToString(CultureInfo.InvariantCulture));
            }
            return string.Join(",", ids);
        }

        /// <summary>
        /// Fetches every user's records over a three-day window around the given day, ignoring its
        /// time of day. For a day of the 10th at 14:30, from is the 9th at 00:00. To is the 10th at
        /// 00:00 plus 47.99999 hours, which is about 36 ms before midnight at the end of the 11th.
        /// </summary>
        public override List<AttRecord> GetAttRecords(DateTime day)
        {
            string uidList = "*";
            DateTime from = day.Date.AddDays(-1.0);
            DateTime to = day.Date.AddHours(47.99999);
            return GetAttRecords(uidList, from, to );
        }
        /// <summary>
        /// Gets the ACS attendance records from database.
        /// </summary>
        /// <param name="from">Specifies from which time to fetch.</param>
        /// <param name="to">Specifies to which time to fetch.</param>
        /// <returns>List&lt;AttRecord&gt;.</returns>
        public override List<AttRecord> GetAcsAttRecords(DateTime from, DateTime to)
        {
            // Rows are mapped with the same index layout as the user-filtered query, minus PIN and
            // UserName, so both readers need the same change when columns change.
            List<AttRecord> items = new List<AttRecord>();
            using (var cnDB = Provider.CreateConnection())
            {
                cnDB.ConnectionString = ConnectionString;
                using (var cmDB = cnDB.CreateCommand())
                {
                    // Unlike the user-filtered query, this reads lorviro_AttRecord alone, so records
                    // with no matching user are still returned, ordered by clock time only.
                    string commandText = "SELECT [DN], [DIN], [Clock], [VerifyMode], [Action], [AttTypeId], [CollectDate], [JobCode], [AntiPassback], [LastUpdatedUID], [LastUpdatedDate], [Remark] FROM lorviro_AttRecord  where ( Clock >= @From And Clock <= @To) order by Clock";

                    cmDB.CommandText = commandText;
                    cmDB.CommandType = System.Data.CommandType.Text;
				
                    var param1= Provider.CreateParameter();
                    param1.ParameterName="@From";
                    param1.Value=from.ToString(DateTimeFormat);
                    cmDB.Parameters.Add(param1);

                    var param2=Provider.CreateParameter();
                    param2.ParameterName="@To";
                    param2.Value=to.ToString(DateTimeFormat);
                    cmDB.Parameters.Add(param2);

                    cnDB.Open();
                    using (var dr = cmDB.ExecuteReader())
                    {
                        while (dr.Read())
                        {
                            int dn = dr.GetInt32(0);
                            UInt64 din = (UInt64)dr.GetDecimal(1);
                            DateTime clock = dr.GetDateTime(2);
                            int verifyMode = dr.GetInt32(3);
                            int action = dr.IsDBNull(4) ? 0 : dr.GetInt32(4);
                            string typeId = dr.GetString(5);
                            DateTime collectDate = dr.GetDateTime(6);
                            int jobCode = dr.GetInt32(7);
                            bool antiPassback = dr.GetBoolean(8);
                            int lastUpdatedUID = dr.GetInt32( 9);
                            DateTime lastUpdatedDate = dr.GetDateTime(10);
                            string remark = dr.IsDBNull(11) ? string.Empty : dr.GetString(11);

                            AttRecord item = new AttRecord();
                            item.DN = dn;
                            item.DIN = din;
                            item.Clock = clock;
                            item.VerifyMode = verifyMode;
                            item.Action = action;
                            item.AttTypeId = typeId;
                            item.CollectDate = collectDate;
                            item.JobCode = jobCode;
                            item.AntiPassback = antiPassback;
                            item.LastUpdatedUID = lastUpdatedUID;
                            item.LastUpdatedDate = lastUpdatedDate;
                            item.Remark = remark;

                            items.Add(item);
                        }
                    }
                }

                return items;
            }
        }
        /// <summary>
        /// Gets all attendance rule list from database.
        /// </summary>
        /// <returns>List&lt;AttRuleList&gt;.</returns>
        public override List<AttRuleList> GetAllAttRuleList()
        {
            // Returns every row of lorviro_RuleList, void or not, in whatever order the database
            // yields, since the query has no ORDER BY.
            List<AttRuleList> items = new List<AttRuleList>();
            using (var cnDB = Provider.CreateConnection())
            {
                cnDB.ConnectionString = ConnectionString;
                using (var cmDB = cnDB.CreateCommand())
                {
                    string commandText = "SELECT [RuleId], [RuleName], [IsVoid], [IsDefault], [Remark] FROM lorviro_RuleList";

                    cmDB.CommandText = commandText;
                    cmDB.CommandType = System.Data.CommandType.Text;

                    cnDB.Open();
                    using (var dr = cmDB.ExecuteReader())
                    {
                        while (dr.Read())
                        {
                            string ruleId = dr.GetString(0);
                            string name = dr.GetString(1);
                            bool isVoid = dr.GetBoolean(2);
                            bool isDefault = dr.GetBoolean(3);
                            string remark = dr.IsDBNull(4) ? string.Empty : dr.GetString(4);

                            AttRuleList item = new AttRuleList();
                            item.ID = ruleId;
                            item.Name = name;
                            item.IsVoid = isVoid;
                            item.IsDefault = isDefault;
                            item.Remark = remark;

                            // GetRuleListItems opens its own connection and runs one more query
                            // per list while this reader is still open.
                            GetRuleListItems(item);
                            items.Add(item);
                        }
                    }
                }
            }
            return items;
        }
        /// <summary>
        /// Gets one attendance rule list with its items, or null when no list has the id.
        /// </summary>
        public override AttRuleList GetRuleList(string ruleId)
        {
            // Stays null unless a row matches; if several rows match, only the first is used.
            AttRuleList item = null;
            using (var cnDB = Provider.CreateConnection())
            {
                cnDB.ConnectionString = ConnectionString;
                using (var cmDB = cnDB.CreateCommand())
                {
                    string commandText = "SELECT [RuleId], [RuleName], [IsVoid], [IsDefault], [Remark] FROM lorviro_RuleList Where RuleId=@RuleId";

                    cmDB.CommandText = commandText;
                    cmDB.CommandType = System.Data.CommandType.Text;

                    var param1 = Provider.CreateParameter();
                    param1.ParameterName = "@RuleId";
                    // A null id is bound as an empty string, so no null value reaches the
                    // parameter.
                    param1.Value = ruleId ?? string.Empty;
                    cmDB.Parameters.Add(param1);

                    cnDB.Open();
                    using (var dr = cmDB.ExecuteReader())
                    {
                        if (dr.Read())
                        {
                            item = new AttRuleList();
                            item.ID = dr.GetString(0);
                            item.Name = dr.GetString(1);
                            item.IsVoid = dr.GetBoolean(2);
                            item.IsDefault = dr.GetBoolean(3);
                            item.Remark = dr.IsDBNull(4) ? string.Empty : dr.GetString(4);
                        }
                    }
                }
            }
            // Items are loaded only after this method's reader and connection are closed, so just
            // one connection is open at a time, unlike in GetAllAttRuleList.
            if (item != null) GetRuleListItems(item);
            return item;
        }
        /// <summary>
        /// Gets all items of the attendance rule list from database.
        /// </summary>
        /// <param name="items">The attendance rule list.</param>
        private void GetRuleListItems(AttRuleList items)
        {
            // Fills the list's properties in place. Each lorviro_Rule row whose Item text equals a
            // property name of the AttRuleList's runtime type, ignoring case, becomes an AttRule
            // assigned to that property.
            using (var cnDB = Provider.CreateConnection())
            {
                cnDB.ConnectionString = ConnectionString;
                using (var cmDB = cnDB.CreateCommand())
                {
                    string commandText = "Select [RuleId], [Item], [ItemValue], [IsValid], [LastUpdatedDate], [LastUpdatedUID] FROM lorviro_Rule Where RuleId=@RuleId";

                    cmDB.CommandText = commandText;
                    cmDB.Parameters.Clear();

                    var param1 = Provider.CreateParameter();
                    param1.ParameterName = "@RuleId";
                    param1.Value = items.ID;
                    cmDB.Parameters.Add(param1);

                    cnDB.Open();
                    using (var dr = cmDB.ExecuteReader())
                    {
                        // The runtime type is used, so properties declared on a derived type are
                        // matched as well.
                        Type type = items.GetType();
                        while (dr.Read())
                        {
                            string ruleId = dr.GetString(0);
                            string name = dr.GetString(1);
                            // The value stays untyped as GetValue returns it, so a database null
                            // arrives as DBNull.Value inside the AttRule rather than as null.
                            Object value = dr.GetValue(2);
                            bool isValid = dr.GetBoolean(3);
                            DateTime lastUpdateDate = dr.GetDateTime(4);
                            int lastUpdateUID = dr.GetInt32(5);
                            foreach (System.Reflection.PropertyInfo pro in type.GetProperties())
                            {
                                // The first property whose name matches wins and the loop breaks.
                                // Rows whose Item matches no property are dropped without error.
                                if (pro.Name.Equals(name, StringComparison.OrdinalIgnoreCase))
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
                                        // An exception from the assignment, for example on a
                                        // property that cannot take an AttRule or has no setter,
                                        // is caught and ignored, leaving that property unchanged.
                                        pro.SetValue(items, rule, null);
                                    }
                                    catch
                                    { 
                                    
                                    }
                                    break;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Deletes the  attendance rule list from the database.
        /// </summary>
        /// <param name="ruleList">The attendance rule list.</param>
        /// <exception cref="System.ArgumentNullException"></exception>
        public override void DelRuleList(AttRuleList ruleList)
        {
            if (ruleList == null)
                throw new ArgumentNullException("AttRuleList");

            using (var cnDB = Provider.CreateConnection())
            {
                cnDB.ConnectionString = ConnectionString;
                cnDB.Open();
                using (var cmDB = cnDB.CreateCommand())
                {
                    // The list row is deleted first and its rule rows second. Both statements use
                    // the same @RuleId parameter, which stays in the collection when only
                    // CommandText changes.
                    string commandText = "DELETE FROM lorviro_RuleList Where RuleId=@RuleId";

                    cmDB.CommandText = commandText;
                    cmDB.CommandType = System.Data.CommandType.Text;
                    var param1 = Provider.CreateParameter();
                    param1.ParameterName = "@RuleId";
                    param1.Value = ruleList.ID;
                    cmDB.Parameters.Add(param1);
                    cmDB.ExecuteNonQuery();

                    commandText = "DELETE FROM lorviro_Rule Where RuleId=@RuleId";
                    cmDB.CommandText = commandText;
                    cmDB.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Saves the attendance rule list to the database.
        /// </summary>
        /// <param name="ruleList">The attendance rule list.</param>
        /// <exception cref="System.ArgumentNullException"></exception>
        public override void SaveRuleList(AttRuleList ruleList)
        {
            if (ruleList == null)
                throw new ArgumentNullException("ruleList");

            using (var cnDB = Provider.CreateConnection())
            {
                cnDB.ConnectionString = ConnectionString;
                cnDB.Open();
                using (var cmDB = cnDB.CreateCommand())
                {
                    // Saving replaces rather than updates. The list row is deleted by id and
                    // reinserted from the object; then all its rule rows are deleted and rewritten
                    // from its AttRule properties. For a new list the first DELETE affects no
                    // rows, so one path serves new and existing lists.
                    string commandText = "DELETE FROM lorviro_RuleList Where RuleId=@RuleId";

                    cmDB.CommandText = commandText;
                    cmDB.CommandType = System.Data.CommandType.Text;
                    var param1 = Provider.CreateParameter();
                    param1.ParameterName = "@RuleId";
                    param1.Value = ruleList.ID;
                    cmDB.Parameters.Add(param1);
                    cmDB.ExecuteNonQuery();

                    commandText = "INSERT INTO lorviro_RuleList (RuleId, RuleName, IsVoid, IsDefault, Remark) VALUES (@RuleId, @RuleName, @IsVoid, @IsDefault, @Remark)";
                    cmDB.CommandText = commandText;
                    // Clearing and re-adding param1 keeps its name and value and places it first.
                    // Every parameter is added in the order its placeholder appears in the INSERT
                    // text, which matters for providers that bind by position.
                    cmDB.Parameters.Clear();

                    cmDB.Parameters.Add(param1);
                    var param2 = Provider.CreateParameter();
                    param2.ParameterName = "@RuleName";
                    param2.Value = ruleList.Name;
                    cmDB.Parameters.Add(param2);
                    var param3 = Provider.CreateParameter();
                    param3.ParameterName = "@IsVoid";
                    param3.Value = ruleList.IsVoid;
                    cmDB.Parameters.Add(param3);
                    var param4 = Provider.CreateParameter();
                    param4.ParameterName = "@IsDefault";
                    param4.Value = ruleList.IsDefault;
                    cmDB.Parameters.Add(param4);
                    var param5 = Provider.CreateParameter();
                    param5.ParameterName = "@Remark";
                    param5.Value = ruleList.Remark;
                    cmDB.Parameters.Add(param5);

                    cmDB.ExecuteNonQuery();

                    // This DELETE names only @RuleId, which is still first in the collection. The
                    // other four parameters left over from the INSERT are carried along but not
                    // referenced.
                    commandText = "DELETE FROM lorviro_Rule Where RuleId=@RuleId";
                    cmDB.CommandText = commandText;
                    cmDB.ExecuteNonQuery();

                    Type type = ruleList.GetType();
                    // Every public property of the runtime type is read. Those holding an AttRule
                    // become rows; null values and other types fail the is test and are skipped.
                    foreach (System.Reflection.PropertyInfo pro in type.GetProperties())
                    {
                        // RuleLists is skipped by name, so its getter never runs here.
                        if(pro.Name=="RuleLists") continue;
                        Object obj=pro.GetValue(ruleList, null);
                        if(obj is AttRule)
                        {
                        AttRule rule=(AttRule)obj;
                        commandText = "INSERT INTO lorviro_Rule (RuleId, Item, ItemValue, IsValid, LastUpdatedDate, LastUpdatedUID) VALUES (@RuleId, @Item, @ItemValue, @IsValid, @LastUpdatedDate, @LastUpdatedUID)";
                        cmDB.CommandText = commandText;
                        cmDB.Parameters.Clear();

                        param1 = Provider.CreateParameter();
                        param1.ParameterName = "@RuleId";
                        // Each row takes the AttRule's own RuleId rather than ruleList.ID, while
                        // GetRuleListItems and the DELETE above find rows by ruleList.ID.
                        param1.Value = rule.RuleId;
                        cmDB.Parameters.Add(param1);

                        var param6 = Provider.CreateParameter();
                        param6.ParameterName = "@Item";
                        param6.Value = rule.Name;
                        cmDB.Parameters.Add(param6);

                        var param7 = Provider.CreateParameter();
                        param7.ParameterName = "@ItemValue";
                        // ItemValue is bound as the stored object itself, so its database type
                        // depends on what the property's AttRule holds.
                        param7.Value = rule.Value;
                        cmDB.Parameters.Add(param7);

                        var param8 = Provider.CreateParameter();
                        param8.ParameterName = "@IsValid";
                        param8.Value = rule.IsValid;
                        cmDB.Parameters.Add(param8);

                        var param9 = Provider.CreateParameter();
                        param9.ParameterName = "@LastUpdatedDate";
                        // Dates go out as text formatted with DateTimeFormat, like the query
                        // bounds in GetAttRecords.
                        param9.Value = rule.LastUpdateDate.ToString(DateTimeFormat);
                        cmDB.Parameters.Add(param9);
                        var param10 = Provider.CreateParameter();
                        param10.ParameterName = "@LastUpdatedUID";
                        param10.Value = rule.LastUpdateUID;
                        cmDB.Parameters.Add(param10);
                        
                        cmDB.ExecuteNonQuery();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Gets all attendance types from database.
        /// </summary>
        /// <returns>List&lt;AttType&gt;.</returns>
        public override List<AttType> GetAllAttType()
        {
            List<AttType> items = new List<AttType>();
            using (var cnDB = Provider.CreateConnection())
            {
                cnDB.ConnectionString = ConnectionString;
                using (var cmDB = cnDB.CreateCommand())
                {
                    // Sorted by TypeId; a null Remark becomes an empty string.
                    string commandText = "SELECT [TypeId], [TypeName], [Remark] FROM lorviro_AttType Order By [TypeId]";

                    cmDB.CommandText = commandText;
                    cmDB.CommandType = System.Data.CommandType.Text;

                    cnDB.Open();
                    using (var dr = cmDB.ExecuteReader())
                    {
                        while (dr.Read())
                        {
                            string id = dr.GetString(0);
                            string name = dr.GetString(1);
                            string remark = dr.IsDBNull(2) ? string.Empty : dr.GetString(2);

                            AttType item = new AttType();
                            item.ID = id;
                            item.Name = name;
                            item.Remark = remark;

                            items.Add(item);
                        }
                    }
                }
            }
            return items;
        }

        /// <summary>
        /// Gets all attendance type items from database.
        /// </summary>
        /// <returns>List&lt;AttTypeItem&gt;.</returns>
        public override List<AttTypeItem> GetAllAttTypeItem()
        {
            List<AttTypeItem> items = new List<AttTypeItem>();
            using (var cnDB = Provider.CreateConnection())
            {
                cnDB.ConnectionString = ConnectionString;
                using (var cmDB = cnDB.CreateCommand())
                {
                    // Rows come grouped by TypeId, then ItemId, and reader indexes 0 to 11 follow
                    // this column order.
                    string commandText = "SELECT [TypeId], [ItemId], ItemName, [Unit],[ShowTimes], MiniCalcValue, RoundType, Symbol, [Remark], [CreateDate], [LastUpdatedDate], [LastUpdatedUID] FROM lorviro_AttTypeItem order by [TypeId], [ItemId]";

                    cmDB.CommandText = commandText;
                    cmDB.CommandType = System.Data.CommandType.Text;

                    cnDB.Open();
                    using (var dr = cmDB.ExecuteReader())
                    {
                        while (dr.Read())
                        {
                            string typeId = dr.GetString(0);
                            string id = dr.GetString(1);
                            string name = dr.GetString(2);
                            int unit = dr.GetInt32(3);
                            // A null ShowTimes reads as false instead of throwing.
                            bool showTimes = !dr.IsDBNull(4) && dr.GetBoolean(4);
                            // MiniCalcValue is read as a single-precision float and converted to
                            // decimal, which keeps at most seven significant digits.
                            decimal miniCalcValue = (decimal)dr.GetFloat(5);
                            int roundType = dr.GetInt32(6);
                            string symbol = dr.IsDBNull(7) ? string.Empty : dr.GetString(7);
                            string remark = dr.IsDBNull(8) ? string.Empty : dr.GetString(8);
                            DateTime createDate = dr.GetDateTime(9);
                            DateTime lastUpdatedDate = dr.GetDateTime(10);
                            // A null LastUpdatedUID is replaced by -65535. The returned item
                            // carries this value, and it also triggers the name check below.
                            int lastUpdatedUID = dr.IsDBNull(11) ? -65535 : dr.GetInt32(11);

                            AttTypeItem item = new AttTypeItem();
                            item.TypeId = typeId;
                            item.ID = id;
                            item.Name = name;
                            // The integer codes are cast to the AttUnit and RoundType enums
                            // without range checks, so an undefined code passes through as an
                            // unnamed enum value.
                            item.Unit = (AttUnit)unit;
                            item.ShowTimes = showTimes;
                            item.MiniCalcValue = miniCalcValue;
                            item.RoundType = (RoundType)roundType;
                            item.Symbol = symbol;
                            item.Remark = remark;
                            item.CreateDate = createDate;
                            item.LastUpdatedDate = lastUpdatedDate;
                            item.LastUpdatedUID = lastUpdatedUID;
                            // Items with the null marker, or with a last-update date before the
                            // fixed cutoff, take their name from the LORVIRO.Res.Att resources
                            // keyed by ItemId. The stored name is kept when no resource exists.
                            // The cutoff literal is parsed with the current culture on every row.
                            if (item.LastUpdatedUID == -65535 || item.LastUpdatedDate < DateTime.Parse("2010-10-10 10:10:10"))
                                item.Name = LORVIRO.Res.Att.ResourceManager.GetString(item.ID) ?? item.Name;

                            items.Add(item);
                        }
                    }
                }
            }
            return items;
        }

        /// <summary>
        /// Saves the attendance type for item to database.
        /// </summary>
        /// <param name="attTypeItem">The attendance type for item.</param>
        /// <exception cref="System.ArgumentNullException"></exception>
        public override void SaveAttTypeItem(AttTypeItem attTypeItem)
        {
            if (attTypeItem == null)
                throw new ArgumentNullException("attTypeItem");

            using (var cnDB = Provider.CreateConnection())
            {
                cnDB.ConnectionString = ConnectionString;
                cnDB.Open();
                using (var cmDB = cnDB.CreateCommand())
                {
                    // Saving replaces the row. For an existing item, the old row is deleted by
                    // ItemId alone, across every TypeId, before a fresh row is inserted. A new
                    // item skips the delete and goes straight to the INSERT.
                    string commandText = "DELETE FROM lorviro_attTypeItem Where [ItemId]=@ItemId";

                    cmDB.CommandText = commandText;
                    cmDB.CommandType = System.Data.CommandType.Text;

                    var paramId = Provider.CreateParameter();
                    paramId.ParameterName = "@ItemId";
                    paramId.Value = attTypeItem.ID.ToString();
                    cmDB.Parameters.Add(paramId);

                    if(!attTypeItem.IsNew)
                    {
                        cmDB.ExecuteNonQuery();
                    }
                    commandText = "INSERT INTO lorviro_AttTypeItem ([TypeId], [ItemId], [ItemName], [Unit], [ShowTimes],[MiniCalcValue], [RoundType], [Symbol], [Remark],  [CreateDate], [LastUpdatedDate], [LastUpdatedUID]) VALUES (@TypeId, @ItemId, @ItemName, @Unit,@ShowTimes, @MiniCalcValue, @RoundType, @Symbol, @Remark, @CreateDate, @LastUpdatedDate, @LastUpdatedUID)";

                    cmDB.CommandText = commandText;
                    // The delete parameter is discarded, and each INSERT parameter is added in the
                    // order its placeholder appears.
                    cmDB.Parameters.Clear();
					
                    var param1=Provider.CreateParameter();
                    param1.ParameterName="@TypeId";
                    param1.Value=attTypeItem.TypeId;
                    cmDB.Parameters.Add(param1);
					
                    var param2=Provider.CreateParameter();
                    param2.ParameterName="@ItemId";
                    param2.Value=attTypeItem.ID;
                    cmDB.Parameters.Add(param2);
					
                    var param3=Provider.CreateParameter();
                    param3.ParameterName="@ItemName";
                    param3.Value=attTypeItem.Name;
                    cmDB.Parameters.Add(param3);

                    var param4=Provider.CreateParameter();
                    param4.ParameterName="@Unit";
                    param4.Value=(int)attTypeItem.Unit;
                    cmDB.Parameters.Add(param4);

                    var param5=Provider.CreateParameter();
                    param5.ParameterName="@ShowTimes";
                    param5.Value=attTypeItem.ShowTimes;
                    cmDB.Parameters.Add(param5);

                    var param6=Provider.CreateParameter();
                    param6.ParameterName="@MiniCalcValue";
                    // MiniCalcValue is sent as text from decimal.ToString, which uses the current
                    // culture's decimal separator.
                    param6.Value=attTypeItem.MiniCalcValue.ToString();
                    cmDB.Parameters.Add(param6);
					
                    var param7=Provider.CreateParameter();
                    param7.ParameterName="@RoundType";
                    param7.Value=(int)attTypeItem.RoundType;
                    cmDB.Parameters.Add(param7);
					
                    var param8=Provider.CreateParameter();
                    param8.ParameterName="@Symbol";
                    param8.Value=attTypeItem.Symbol;
                    cmDB.Parameters.Add(param8);
					
                    var param9=Provider.CreateParameter();
                    param9.ParameterName="@Remark";
                    param9.Value=attTypeItem.Remark;
                    cmDB.Parameters.Add(param9);
					
                    var param10=Provider.CreateParameter();
                    param10.ParameterName="@CreateDate";
                    // Both dates are sent as text formatted with DateTimeFormat.
                    param10.Value=attTypeItem.CreateDate.ToString(DateTimeFormat);
                    cmDB.Parameters.Add(param10);
					
                    var param11=Provider.CreateParameter();
                    param11.ParameterName="@LastUpdatedDate";
                    param11.Value=attTypeItem.LastUpdatedDate.ToString(DateTimeFormat);
                    cmDB.Parameters.Add(param11);
					
                    var param12=Provider.CreateParameter();
                    param12.ParameterName="@LastUpdatedUID";
                    param12.Value=attTypeItem.LastUpdatedUID;
                    cmDB.Parameters.Add(param12);
					
                    cmDB.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Deletes by ItemId only, so every row sharing that ItemId goes, whatever its TypeId. An
        /// id with no row deletes nothing and raises no error.
        /// </summary>
        public override void DelAttTypeItem(AttTypeItem attTypeItem)
        {
            if (attTypeItem == null)
                throw new ArgumentNullException("attTypeItem");

            using (var cnDB = Provider.CreateConnection())
            {
                cnDB.ConnectionString = ConnectionString;
                cnDB.Open();
                using (var cmDB = cnDB.CreateCommand())
                {
                    string commandText = "DELETE FROM lorviro_attTypeItem Where [ItemId]=@ItemId";

                    cmDB.CommandText = commandText;

                    var paramId = Provider.CreateParameter();
                    paramId.ParameterName = "@ItemId";
                    paramId.Value = attTypeItem.ID.ToString();
                    cmDB.Parameters.Add(paramId);

                    cmDB.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Gets all departments from database.
        /// </summary>
        /// <returns>List&lt;Dept&gt;.</returns>
        public override List<Dept> GetAllDept()
        {
            List<Dept> items = new List<Dept>();
            using (var cnDB = Provider.CreateConnection())
            {
                cnDB.ConnectionString = ConnectionString;
                using (var cmDB = cnDB.CreateCommand())
                {
                    // Sorted by DeptId. A null ParentId or Remark becomes an empty string, so a
                    // department without a parent comes back with an empty ParentId.
                    string commandText = "SELECT [DeptId], [ParentId], [DeptName], [Remark] FROM lorviro_Dept Order By DeptId";

                    cmDB.CommandText = commandText;
                    cmDB.CommandType = System.Data.CommandType.Text;

                    cnDB.Open();
                    using (var dr = cmDB.ExecuteReader())
                    {
                        while (dr.Read())
                        {
                            string id = dr.GetString(0);
                            string parentId = dr.IsDBNull(1) ? string.Empty : dr.GetString(1);
                            string name = dr.GetString(2);
                            string remark = dr.IsDBNull(3) ? string.Empty : dr.GetString(3);

                            Dept item = new Dept();
                            item.ID = id;
                            item.Name = name;
                            item.ParentId = parentId;
                            item.Remark = remark;

                            items.Add(item);
                        }
                    }
                }
            }
            return items;
        }

        /// <summary>
        /// Saves the department to database.
        /// </summary>
        /// <param name="dept">The department.</param>
        /// <exception cref="System.ArgumentNullException"></exception>
        public override void SaveDept(Dept dept)
        {
            if (dept == null)
                throw new ArgumentNullException("dept");

            using (var cnDB = Provider.CreateConnection())
            {
                cnDB.ConnectionString = ConnectionString;
                cnDB.Open();
                using (var cmDB = cnDB.CreateCommand())
                {
                    // The delete targets OldID, not ID, so when the two differ the row under the
                    // old key is removed before the new one is inserted. A new department skips
                    // the delete.
                    string commandText = "DELETE FROM lorviro_Dept Where DeptId=@DeptId";

                    cmDB.CommandText = commandText;
                    cmDB.CommandType = System.Data.CommandType.Text;

                    var param1 = Provider.CreateParameter();
                    param1.ParameterName = "@DeptId";
                    param1.Value = dept.OldID;
                    cmDB.Parameters.Add(param1);

                    if (!dept.IsNew)
                    {
                        cmDB.ExecuteNonQuery();
                    }

                    commandText = "INSERT INTO lorviro_Dept (DeptId, ParentId, DeptName, Remark) VALUES (@DeptId, @ParentId, @DeptName, @Remark)";

                    cmDB.CommandText = commandText;
                    cmDB.Parameters.Clear();

                    // param1 keeps its @DeptId name but now carries the new ID for the INSERT.
                    param1.Value=dept.ID;
                    cmDB.Parameters.Add(param1);

                    var param2 = Provider.CreateParameter();
                    param2.ParameterName = "@ParentId";
                    param2.Value = dept.ParentId;
                    cmDB.Parameters.Add(param2);

                    var param3 = Provider.CreateParameter();
                    param3.ParameterName = "@DeptName";
                    param3.Value = dept.Name;
                    cmDB.Parameters.Add(param3);

                    var param4 = Provider.CreateParameter();
                    param4.ParameterName = "@Remark";
                    param4.Value = dept.Remark;
                    cmDB.Parameters.Add(param4);

                    cmDB.ExecuteNonQuery();

                    // References in users and user-department links move from OldID to ID. For
                    // example, renaming D01 to D02 deletes D01, inserts D02, then points every
                    // user and link holding D01 at D02. When ID equals OldID, these updates change
                    // nothing.
                    commandText = "Update lorviro_Users Set DeptId = @DeptId where DeptId = @OldID";

                    cmDB.CommandText = commandText;
                    cmDB.CommandType = System.Data.CommandType.Text;
                    cmDB.Parameters.Clear();

                    // Parameters are added in the order their placeholders appear, @DeptId before
                    // @OldID.
                    var param5 = Provider.CreateParameter();
                    param5.ParameterName = "@DeptId";
                    param5.Value = dept.ID;
                    cmDB.Parameters.Add(param5);

                    var param6 = Provider.CreateParameter();
                    param6.ParameterName = "@OldID";
                    param6.Value = dept.OldID;
                    cmDB.Parameters.Add(param6);

                    cmDB.ExecuteNonQuery();

                    // Runs with the same two parameters still in place, since only CommandText
                    // changes.
                    commandText = "Update lorviro_UserDepts Set DeptId = @DeptId where DeptId = @OldID";

                    cmDB.CommandText = commandText;
                    cmDB.ExecuteNonQuery();

                    // update User.Users variable
                    List <User> items= User.Users;
                    // The in-memory lists are patched with the same OldID-to-ID rule, so loaded
                    // objects match the renamed rows without a reload.
                    foreach (User item in items)
                    {
                        if(item.DeptId==dept.OldID)
                        {
                            item.DeptId=dept.ID;
                        }
                    }
                    foreach (UserDept item in UserDept.UserDepts)
                    {
                        if (item.DeptId == dept.OldID)
                        {
                            item.DeptId = dept.ID;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Deletes the department from database.
        /// </summary>
        /// <param name="dept">The department.</param>
        /// <exception cref="System.ArgumentNullException"></exception>
        public override void DelDept(Dept dept)
        {
            if (dept == null)
                throw new ArgumentNullException("dept");

            using (var cnDB = Provider.CreateConnection())
            {
                cnDB.ConnectionString = ConnectionString;
                cnDB.Open();
                using (var cmDB = cnDB.CreateCommand())
                {
                    // Links in lorviro_UserDepts are removed first, then the department row; users
                    // whose DeptId still points at this department are left as they are.
                    string commandText = "DELETE FROM lorviro_UserDepts Where DeptId=@DeptId";

                    cmDB.CommandText = commandText;
                    cmDB.CommandType = System.Data.CommandType.Text;

                    var param1 = Provider.CreateParameter();
                    param1.ParameterName = "@DeptId";
                    param1.Value = dept.ID;
                    cmDB.Parameters.Add(param1);

                    cmDB.ExecuteNonQuery();

                    // The same @DeptId parameter serves both deletes, since only CommandText
                    // changes between them.
                    commandText = "DELETE FROM lorviro_Dept Where DeptId=@DeptId";

                    cmDB.CommandText = commandText;
                    cmDB.CommandType = System.Data.CommandType.Text;
                    cmDB.ExecuteNonQuery();
                }
            }
        }
        
    }
}
