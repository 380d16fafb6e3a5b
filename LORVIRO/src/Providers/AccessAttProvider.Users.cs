/*
 * Reads, saves and deletes employee records and weekend definitions in an Access database, using
 * ADO.NET connections, commands and parameters created by Provider and pointed at
 * ConnectionString. An employee is stored as two rows, one in lorviro_Users and one in
 * lorviro_UserEx, and every read joins them on UID and maps each row through ProviderHelp.GetUser.
 * Paging runs in two steps: GetUserID fetches only the ordered UIDs, one page of them is cut out,
 * and GetUserByUID reloads the full rows for those IDs. Saving an existing user or weekend deletes
 * its rows and inserts them again. Each method opens and disposes its own connection, so calls
 * share no connection or transaction.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Data.Common;
using LORVIRO.Att;
using LORVIRO.Core;
using LORVIRO.Entity;
using System.Text;
using System.Text.RegularExpressions;

namespace LORVIRO.Providers
{
    /// <summary>
    /// Microsoft Access   provider
    /// </summary>
    public partial class AccessAttProvider : AttProvider
    {
        /// <summary>
        /// 获得单位下员工
        /// </summary>
        /// <param name="deptId">单位ID</param>
        /// <returns>员工泛型列表</returns>
        public override List<User> GetDeptUser(string deptId, bool isLockOut, bool all)
        {
            List<User> users = new List<User>();
            // con comes from Utils.GetDeptCondition and is appended directly after temp in the
            // WHERE clause, so it has to start with its own joining text.
            string con = Utils.GetDeptCondition(deptId);
            // bool.ToString gives "True" or "False", which Access SQL reads as boolean literals,
            // so the lock state goes into the text without a parameter.
            string temp = "IsLockedOut=" + isLockOut.ToString();
            // With all set, the first four characters of con are cut off and the lock filter is
            // emptied, so only the department test follows Where. Remove throws
            // ArgumentOutOfRangeException if con is shorter than four characters.
            if (all)
            {
                con = con.Remove(0, 4);
                temp = string.Empty;  //不要锁定不锁定。。。
            }
            using (DbConnection cnn = Provider.CreateConnection())
            {
                cnn.ConnectionString = ConnectionString;
                using (DbCommand cmd = cnn.CreateCommand())
                {
                    // UID is qualified with the u alias because it is the join column and so
                    // exists in both tables. This column list is the same as the one in
                    // GetUserByUID, so both reads hand GetUser rows of the same shape.
                    string cmdText = "SELECT u.[UID], u.[DIN], [PIN], [UserName], [Sex], [Password], [PasswordQuestion], [PasswordAnswer], [IsApproved], [IsLockedOut], " +
                    " [CreateDate], [LastLoginDate], [Comment], [DeptId], [AttId], [RuleId], [Email], [Birthday], [Title], [RegisterDate], [IDNumber], " +
                    " [HomeAddress], [PhoneNumber], [WeekendId], [LastUpdatedDate], [AttType], [AccessControl], [ValidityPeriod], [UseUserGroupACTZ], [UseUserGroupVM], [Department], [AccessTimeZone], [ValidDate], [InvalidDate], [UserGroup] FROM (lorviro_Users u inner join lorviro_UserEx e On u.UID = e.UID) Where " + temp + con + " Order By DeptId, u.PIN";
                    cmd.CommandText = cmdText;
                    cmd.CommandType = CommandType.Text;
                    // The connection is opened only after the command is built. Every row is read
                    // inside the using blocks, so the connection is closed before the list is
                    // returned.
                    cnn.Open();
                    using (DbDataReader reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            // One User is built per joined row, and the list keeps the DeptId,
                            // then PIN, order of the query.
                            User user = ProviderHelp.GetUser(reader);
                            users.Add(user);
                        }
                    }
                }
            }

            return users;
        }

        /// <summary>
        /// 分页获得单位下员工
        /// </summary>
        /// <param name="deptId">单位Id</param>
        /// <param name="page">当前页</param>
        /// <param name="pageSize">页大小</param>
        /// <returns>员工泛型列表</returns>
        /// <remarks>
        /// 先选出全部员工ID之后再分页
        /// </remarks>
        public override List<User> GetPageUser(string deptId, int page, int pageSize, bool isLockOut)
        {
            List<User> users = new List<User>();
            // GetUserID applies the same department and lock filter and the same DeptId, PIN
            // ordering as the full read, so positions in this list match the order in which users
            // appear.
            List<int> uids = this.GetUserID(deptId, isLockOut);    //只获得UID字段值，以节省传输量。

            // The full ordered UID list is narrowed to the IDs of the requested page. Only those
            // IDs are then turned into the comma-separated text that GetUserByUID places in its IN
            // clause.
            List<int> pageFilterIds = ProviderHelp.GetPageFilterID(uids, page, pageSize);
            string temp = ProviderHelp.TranslateListToString(pageFilterIds);
            // GetUserByUID orders by DeptId and PIN again, so the page comes back in the same
            // order as the ID list, whatever order the IN list has.
            users = this.GetUserByUID(temp);

            return users;
        }

        /// <summary>
        /// 获得一个部门下的员工的用户ID
        /// </summary>
        /// <param name="deptId">部门ID</param>
        /// <returns>该部门下员工的用户ID</returns>
        private List<int> GetUserID(string deptId, bool isLockOut)
        {
            // Unlike GetDeptUser, this method has no "all" switch: the IsLockedOut filter is
            // always applied, and con is used as returned, including its leading joining text.
            string con = Utils.GetDeptCondition(deptId);
            List<int> uids = new List<int>();
            using (DbConnection cnn = Provider.CreateConnection())
            {
                cnn.ConnectionString = ConnectionString;
                using (DbCommand cmd = cnn.CreateCommand())
                {
                    // The join to lorviro_UserEx is kept even though only UID is read. It limits
                    // the IDs to users that also have an extended row, which are the only users
                    // GetUserByUID can return, so page sizes stay consistent.
                    string cmdText = "SELECT u.UID FROM (lorviro_Users u inner join lorviro_UserEx e On u.UID=e.UID) WHERE IsLockedOut = " + isLockOut.ToString() + con + " Order By DeptId, u.PIN";
                    cmd.CommandText = cmdText;
                    cmd.CommandType = CommandType.Text;
                    cnn.Open();
                    using (DbDataReader reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            // GetInt32 requires UID to be stored as a 32-bit integer. Another
                            // column type raises InvalidCastException here.
                            int uid = reader.GetInt32(0);
                            uids.Add(uid);
                        }
                    }

                }
            }
            return uids;
        }

        /// <summary>
        /// 根据用户uid获得用户
        /// </summary>
        /// <param name="uids">用户ID字符串,用逗号分隔开</param>
        /// <returns>员工泛型列表</returns>
        private List<User> GetUserByUID(string uids)
        {
            List<User> users = new List<User>();
            using (DbConnection cnn = Provider.CreateConnection())
            {
                cnn.ConnectionString = ConnectionString;
                using (DbCommand cmd = cnn.CreateCommand())
                {
                    // uids is placed verbatim between the parentheses of IN, so it must be a
                    // comma-separated list of numeric IDs, for example "3,7,12". The result
                    // contains only users whose IDs appear in that list and that have rows in both
                    // tables.
                    string cmdText = "SELECT u.[UID], u.[DIN], [PIN], [UserName], [Sex], [Password], [PasswordQuestion], [PasswordAnswer], [IsApproved], [IsLockedOut], " +
                    " [CreateDate], [LastLoginDate], [Comment], [DeptId], [AttId], [RuleId], [Email], [Birthday], [Title], [RegisterDate], [IDNumber], " +
                    " [HomeAddress], [PhoneNumber], [WeekendId], [LastUpdatedDate], [AttType], [AccessControl], [ValidityPeriod], [UseUserGroupACTZ], [UseUserGroupVM], [Department], [AccessTimeZone], [ValidDate], [InvalidDate], [UserGroup] FROM (lorviro_Users u inner join lorviro_UserEx e On u.UID=e.UID) Where u.UID IN (" + uids + ") Order By DeptId, u.PIN";
                    cmd.CommandText = cmdText;
                    cmd.CommandType = CommandType.Text;
                    cnn.Open();
                    using (DbDataReader reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            User user = ProviderHelp.GetUser(reader);
                            users.Add(user);
                        }
                    }
                }
            }

            return users;
        }

        /// <summary>
        /// 保存员工信息
        /// </summary>
        /// <param name="user">要保存的User</param>
        public override void SaveUser(User user)
        {
            // A null user is rejected before any connection is opened.
            if (user == null) throw new ArgumentNullException("user");
            using (DbConnection cnn = Provider.CreateConnection())
            {
                cnn.ConnectionString = ConnectionString;
                cnn.Open();
                using (DbCommand cmd = cnn.CreateCommand())
                {
                    // The DELETE text and the @UID parameter p0 are prepared together. For a new
                    // user the DELETE is never run, and p0 is only reused by the two inserts
                    // below.
                    string cmdText = "DELETE FROM lorviro_Users Where [UID]=@UID";
                    cmd.CommandText = cmdText;
                    cmd.CommandType = CommandType.Text;
                    DbParameter p0 = Provider.CreateParameter();
                    p0.ParameterName = "@UID";
                    p0.Value = user.UID;
                    cmd.Parameters.Add(p0);
                    // For an existing user both rows are removed so that the two inserts recreate
                    // them. Saving is therefore delete then insert, not an UPDATE. Each statement
                    // runs on its own, so an error after the deletes leaves the user without rows.
                    if (!user.IsNew)    //如果不是新增员工
                    {
                        cmd.ExecuteNonQuery();
                        cmdText = "DELETE FROM lorviro_UserEx Where [UID]=@UID";
                        cmd.CommandText = cmdText;
                        cmd.ExecuteNonQuery();
                    }

                    // lorviro_Users is written before lorviro_UserEx, matching the two-table inner join
                    // used when users are read back. A user missing either row would not be
                    // returned by the queries in this class.
                    cmdText = "INSERT INTO lorviro_Users (UID, DIN, PIN, [UserName], Sex, [Password], " +
                      "PasswordQuestion, PasswordAnswer, " +
                      " IsApproved, IsLockedOut, CreateDate, LastLoginDate, Comment, " +
                      "DeptId, AttId, RuleId, WeekendId, LastUpdatedUID, LastUpdatedDate) " +
                      "VALUES (@UID, @DIN, @PIN, @UserName, @Sex, @Password, " +
                      "@PasswordQuestion, @PasswordAnswer, " +
                      "@IsApproved, @IsLockedOut, @CreateDate, @LastLoginDate, @Comment, " +
                      "@DeptId, @AttId, @RuleId, @WeekendId, @LastUpdatedUID, @LastUpdatedDate)";
                    cmd.CommandText = cmdText;
                    // The parameter collection is emptied and p0 added first. Every later Add
                    // follows the order of the VALUES list one for one, because the parameters are
                    // matched to the text by position.
                    cmd.Parameters.Clear();
                    cmd.Parameters.Add(p0);
                    DbParameter p1 = Provider.CreateParameter();
                    p1.ParameterName = "@DIN";
                    p1.Value = user.DIN;
                    cmd.Parameters.Add(p1);
                    DbParameter p2 = Provider.CreateParameter();
                    p2.ParameterName = "@PIN";
                    p2.Value = user.PIN;
                    cmd.Parameters.Add(p2);
                    DbParameter p3 = Provider.CreateParameter();
                    p3.ParameterName = "@UserName";
                    p3.Value = user.UserName;
                    cmd.Parameters.Add(p3);
                    DbParameter p4 = Provider.CreateParameter();
                    p4.ParameterName = "@Sex";
                    p4.Value = user.Sex;
                    cmd.Parameters.Add(p4);
                    DbParameter p5 = Provider.CreateParameter();
                    p5.ParameterName = "@Password";
                    p5.Value = user.Password;
                    cmd.Parameters.Add(p5);
                    DbParameter pp6 = Provider.CreateParameter();
                    pp6.ParameterName = "@PasswordQuestion";
                    pp6.Value = user.PasswordQuestion;
                    cmd.Parameters.Add(pp6);
                    DbParameter p7 = Provider.CreateParameter();
                    p7.ParameterName = "@PasswordAnswer";
                    p7.Value = user.PasswordAnswer;
                    cmd.Parameters.Add(p7);
                    DbParameter p8 = Provider.CreateParameter();
                    p8.ParameterName = "@IsApproved";
                    p8.Value = user.IsApproved;
                    cmd.Parameters.Add(p8);
                    DbParameter p9 = Provider.CreateParameter();
                    p9.ParameterName = "@IsLockedOut";
                    p9.Value = user.IsLockedOut;
                    cmd.Parameters.Add(p9);
                    DbParameter p10 = Provider.CreateParameter();
                    p10.ParameterName = "@CreateDate";
                    // Dates are sent as text formatted with DateTimeFormat, not as DateTime
                    // values. CreateDate, LastLoginDate and LastUpdatedDate follow this rule.
                    p10.Value = user.CreateDate.ToString(DateTimeFormat);
                    cmd.Parameters.Add(p10);
                    DbParameter p11 = Provider.CreateParameter();
                    p11.ParameterName = "@LastLoginDate";
                    p11.Value = user.LastLoginDate.ToString(DateTimeFormat);
                    cmd.Parameters.Add(p11);
                    DbParameter p12 = Provider.CreateParameter();
                    p12.ParameterName = "@Comment";
                    p12.Value = user.Comment;
                    cmd.Parameters.Add(p12);
                    DbParameter p13 = Provider.CreateParameter();
                    p13.ParameterName = "@DeptId";
                    p13.Value = user.DeptId;
                    cmd.Parameters.Add(p13);
                    DbParameter p14 = Provider.CreateParameter();
                    p14.ParameterName = "@AttId";
                    // A null AttId is stored as an empty string. A parameter whose Value is null,
                    // rather than DBNull.Value, counts as not supplied when the command runs.
                    p14.Value = user.AttId == null ? string.Empty : user.AttId;
                    cmd.Parameters.Add(p14);
                    DbParameter p15 = Provider.CreateParameter();
                    p15.ParameterName = "@RuleId";
                    p15.Value = user.RuleId;
                    cmd.Parameters.Add(p15);
                    DbParameter p16 = Provider.CreateParameter();
                    p16.ParameterName = "@WeekendId";
                    p16.Value = user.WeekendId;
                    cmd.Parameters.Add(p16);
                    DbParameter p17 = Provider.CreateParameter();
                    p17.ParameterName = "@LastUpdatedUID";
                    // LastUpdatedUID is written to lorviro_Users, but the read queries in this
                    // class do not select it.
                    p17.Value = user.LastUpdatedUID;
                    cmd.Parameters.Add(p17);
                    DbParameter p18 = Provider.CreateParameter();
                    p18.ParameterName = "@LastUpdatedDate";
                    p18.Value = user.LastUpdatedDate.ToString(DateTimeFormat);
                    cmd.Parameters.Add(p18);
                    // This call writes the lorviro_Users row. The lorviro_UserEx row follows on
                    // the same command object.
                    cmd.ExecuteNonQuery();

                    cmdText = "INSERT INTO lorviro_UserEx (UID, Email, Birthday, [Title], RegisterDate, IDNumber, HomeAddress, PhoneNumber," +
                     "AttType, AccessControl, ValidityPeriod, " +
                     "UseUserGroupACTZ, UseUserGroupVM, Department, AccessTimeZone, " +
                     "ValidDate, InvalidDate, UserGroup) " +
                     "VALUES (@UID, @Email, @Birthday, @Title, @RegisterDate, @IDNumber, @HomeAddress, @PhoneNumber, @AttType, @AccessControl," +
                     "@ValidityPeriod, " +
                     "@UseUserGroupACTZ, @UseUserGroupVM, @Department, @AccessTimeZone, " +
                     "@ValidDate, @InvalidDate, @UserGroup)";
                    cmd.CommandText = cmdText;
                    // Cleared again so p0 is the first parameter, matching @UID in the first
                    // VALUES position of the lorviro_UserEx insert.
                    cmd.Parameters.Clear();
                    cmd.Parameters.Add(p0);
                    DbParameter p19 = Provider.CreateParameter();
                    p19.ParameterName = "@Email";
                    p19.Value = user.Email;
                    cmd.Parameters.Add(p19);
                    DbParameter p20 = Provider.CreateParameter();
                    p20.ParameterName = "@Birthday";
                    // A Birthday equal to Date.MinDateValue is treated as "no birthday" and stored
                    // as NULL. Other values go through the default DateTime.ToString, not
                    // DateTimeFormat, so their text depends on the current culture.
                    if (user.Birthday == Date.MinDateValue)
                        p20.Value = DBNull.Value;
                    else
                        p20.Value = user.Birthday.ToString();
                    cmd.Parameters.Add(p20);
                    DbParameter p21 = Provider.CreateParameter();
                    p21.ParameterName = "@Title";
                    p21.Value = user.Title;
                    cmd.Parameters.Add(p21);
                    DbParameter p22 = Provider.CreateParameter();
                    p22.ParameterName = "@RegisterDate";
                    // RegisterDate uses the same sentinel: Date.MinDateValue becomes NULL, and any
                    // other value is formatted with DateTimeFormat like the dates in
                    // lorviro_Users.
                    if (user.RegisterDate == Date.MinDateValue)
                        p22.Value = DBNull.Value;
                    else
                        p22.Value = user.RegisterDate.ToString(DateTimeFormat);
                    cmd.Parameters.Add(p22);
                    DbParameter p23 = Provider.CreateParameter();
                    p23.ParameterName = "@IDNumber";
                    p23.Value = user.IDNumber;
                    cmd.Parameters.Add(p23);
                    DbParameter p24 = Provider.CreateParameter();
                    p24.ParameterName = "@HomeAddress";
                    p24.Value = user.HomeAddress;
                    cmd.Parameters.Add(p24);
                    DbParameter p25 = Provider.CreateParameter();
                    p25.ParameterName = "@PhoneNumber";
                    p25.Value = user.PhoneNumber;
                    cmd.Parameters.Add(p25);
                    DbParameter p26 = Provider.CreateParameter();
                    p26.ParameterName = "@AttType";
                    p26.Value = user.AttType;
                    cmd.Parameters.Add(p26);
                    DbParameter p27 = Provider.CreateParameter();
                    p27.ParameterName = "@AccessControl";
                    p27.Value = user.AccessControl;
                    cmd.Parameters.Add(p27);
                    DbParameter p28 = Provider.CreateParameter();
                    p28.ParameterName = "@ValidityPeriod";
                    p28.Value = user.ValidityPeriod;
                    cmd.Parameters.Add(p28);
                    DbParameter p29 = Provider.CreateParameter();
                    p29.ParameterName = "@UseUserGroupACTZ";
                    p29.Value = user.UseUserGroupACTZ;
                    cmd.Parameters.Add(p29);
                    DbParameter p30 = Provider.CreateParameter();
                    p30.ParameterName = "@UseUserGroupVM";
                    p30.Value = user.UseUserGroupVM;
                    cmd.Parameters.Add(p30);
                    DbParameter p31 = Provider.CreateParameter();
                    p31.ParameterName = "@Department";
                    p31.Value = user.Department;
                    cmd.Parameters.Add(p31);
                    DbParameter p32 = Provider.CreateParameter();
                    p32.ParameterName = "@AccessTimeZone";
                    p32.Value = user.AccessTimeZone;
                    cmd.Parameters.Add(p32);
                    DbParameter p33 = Provider.CreateParameter();
                    p33.ParameterName = "@ValidDate";
                    // ValidDate and InvalidDate are passed as the raw property values, with no
                    // sentinel check and no formatting, unlike Birthday and RegisterDate.
                    p33.Value = user.ValidDate;
                    cmd.Parameters.Add(p33);
                    DbParameter p34 = Provider.CreateParameter();
                    p34.ParameterName = "@InvalidDate";
                    p34.Value = user.InvalidDate;
                    cmd.Parameters.Add(p34);
                    DbParameter p35 = Provider.CreateParameter();
                    p35.ParameterName = "@UserGroup";
                    p35.Value = user.UserGroup;
                    cmd.Parameters.Add(p35);
                    // The extended row is inserted last. If this call throws, the lorviro_Users
                    // row written above stays, and the joined reads will not return that user.
                    cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// 更新员工信息
        /// </summary>
        /// <param name="user">User</param>
        /// <param name="keyName">员工表字段名</param>
        /// <param name="keyValue">员工表字段值</param>
        public override void UpdateUser(User user, string keyName, object keyValue)
        {
            // A null user and a null keyName both raise ArgumentNullException naming "user".
            if (user == null || keyName == null)
                throw new ArgumentNullException("user");
            // keyName is inserted into the SQL text, so it must be one word of letters, digits or
            // underscores, optionally in square brackets. For example, "Comment" and "[Comment]"
            // pass, while "Comment=1" or "Comment, PIN" are rejected with ArgumentException.
            if (!Regex.IsMatch(keyName, @"^\[?\w+\]?$"))
                throw new ArgumentException("Invalid field name.", "keyName");
            using (DbConnection cnn = Provider.CreateConnection())
            {
                cnn.ConnectionString = ConnectionString;
                cnn.Open();
                using (DbCommand cmd = cnn.CreateCommand())
                {
                    // Only lorviro_Users is updated here, so keyName must be a column of that table
                    // and not one of lorviro_UserEx.
                    string cmdText = "Update lorviro_Users Set " + keyName + "=@KeyValue Where [UID]=@UID";
                    cmd.CommandText = cmdText;
                    cmd.CommandType = CommandType.Text;
                    DbParameter p0 = Provider.CreateParameter();
                    p0.ParameterName = "@UID";
                    p0.Value = user.UID;
                    DbParameter p1 = Provider.CreateParameter();
                    p1.ParameterName = "@KeyValue";
                    // keyValue is bound unchanged, so its type must suit the target column. The
                    // call does not convert dates to DateTimeFormat text the way SaveUser does.
                    p1.Value = keyValue;
                    // @KeyValue is added before @UID because it comes first in the command text,
                    // and the parameters are bound in the order they were added.
                    cmd.Parameters.Add(p1);
                    cmd.Parameters.Add(p0);
                    cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// 删除员工信息
        /// </summary>
        /// <param name="user">要删除的User</param>
        public override void DelUser(User user)
        {
            if (user == null)
                throw new ArgumentNullException("user");
            // The UID and DIN values are joined into each DELETE as text, so they go through their
            // default ToString formatting.
            string uid = user.UID.ToString();
            using (DbConnection cnn = Provider.CreateConnection())
            {
                cnn.ConnectionString = ConnectionString;
                cnn.Open();
                using (DbCommand cmd = cnn.CreateCommand())
                {
                    // Records in the dependent tables are removed first and the lorviro_Users row
                    // last. Attendance records and enrollments are keyed by DIN, the other tables
                    // by UID. Log entries written by this user as operator are removed as well.
                    string cmdText = "DELETE FROM lorviro_AttLeaveRecord Where [UID]=" + uid;
                    // All twelve deletes reuse one command with no parameters, changing only
                    // CommandText. They are not wrapped in a transaction, so if one fails, the
                    // tables deleted before it stay deleted.
                    cmd.CommandText = cmdText;
                    cmd.CommandType = CommandType.Text;
                    cmd.ExecuteNonQuery();
                    cmdText = "DELETE FROM lorviro_AttRecord Where [DIN]=" + user.DIN;
                    cmd.CommandText = cmdText;
                    cmd.ExecuteNonQuery();
                    cmdText = "DELETE FROM lorviro_AttResultRecord Where [UID]=" + uid;
                    cmd.CommandText = cmdText;
                    cmd.ExecuteNonQuery();
                    cmdText = "DELETE FROM lorviro_ShiftRecord Where [UID]=" + uid;
                    cmd.CommandText = cmdText;
                    cmd.ExecuteNonQuery();
                    cmdText = "DELETE FROM lorviro_UserDepts Where [UID]=" + uid;
                    cmd.CommandText = cmdText;
                    cmd.ExecuteNonQuery();
                    cmdText = "DELETE FROM lorviro_UserRoles Where [UID]=" + uid;
                    cmd.CommandText = cmdText;
                    cmd.ExecuteNonQuery();
                    cmdText = "DELETE FROM lorviro_UserColumns Where [UID]=" + uid;
                    cmd.CommandText = cmdText;
                    cmd.ExecuteNonQuery();
                    cmdText = "DELETE FROM lorviro_Enroll Where DIN=" + user.DIN.ToString();
                    cmd.CommandText = cmdText;
                    cmd.ExecuteNonQuery();
                    // The extended row is removed before lorviro_Users, and the lorviro_Users row
                    // is always the last to go.
                    cmdText = "DELETE FROM lorviro_UserEx Where [UID]=" + uid;
                    cmd.CommandText = cmdText;
                    cmd.ExecuteNonQuery();
                    cmdText = "DELETE FROM lorviro_UserSettings Where [UID]=" + uid;
                    cmd.CommandText = cmdText;
                    cmd.ExecuteNonQuery();
                    cmdText = "DELETE FROM lorviro_Log Where [OperateUID]=" + uid;
                    cmd.CommandText = cmdText;
                    cmd.ExecuteNonQuery();
                    cmdText = "DELETE FROM lorviro_Users Where [UID]=" + uid;
                    cmd.CommandText = cmdText;
                    cmd.ExecuteNonQuery();
                }
            }
        }


        /// <summary>
        /// 批量更新用户身份表个人信息
        /// </summary>
        /// <param name="users">用户</param>
        /// <param name="table">更新表</param>
        /// <param name="item">更新项</param>
        /// <param name="value">更新值</param>
        public override void BatchUpdateUserInfo(List<User> users, string table, string item, string value)
        {
            // A null list throws. An empty list gets past this point and leaves the ID string
            // empty.
            if (users == null)
                throw new ArgumentNullException("users");
            // table and item are placed in the SQL text, so each must be a non-empty run of
            // letters, digits or underscores. A null name is tested as an empty string and
            // rejected.
            if (!Regex.IsMatch(table ?? string.Empty, @"^\w+$") || !Regex.IsMatch(item ?? string.Empty, @"^\w+$"))
                throw new ArgumentException("Invalid table or item name.");
            // Builds the IN list with commas only between IDs. For example, users with UIDs 4, 9
            // and 15 give "4,9,15", and a single user with UID 4 gives "4".
            StringBuilder userId = new StringBuilder();
            int count = users.Count;
            for (int i = 0; i < count; i++)
            {
                if (i < count - 1)
                    userId.AppendFormat("{0},", users[i].UID);
                else
                    userId.Append(users[i].UID);
            }
            using (DbConnection cnn = Provider.CreateConnection())
            {
                cnn.ConnectionString = ConnectionString;
                cnn.Open();
                using (DbCommand cmd = cnn.CreateCommand())
                {
                    // The table name is tablePrefix followed by table, so callers pass the name
                    // without the prefix. item is wrapped in square brackets, and the same value
                    // goes to every listed UID in one statement.
                    string cmdText = string.Format("UPDATE {0}{1} SET [{2}]=@Value Where [UID] in ({3})", tablePrefix, table, item, userId.ToString());
                    cmd.CommandText = cmdText;
                    cmd.CommandType = CommandType.Text;
                    DbParameter p0 = Provider.CreateParameter();
                    p0.ParameterName = "@Value";
                    // A null value is stored as an empty string, because a null parameter Value
                    // would count as not supplied.
                    p0.Value = value ?? string.Empty;
                    cmd.Parameters.Add(p0);
                    cmd.ExecuteNonQuery();

                }
            }
        }


        #region 周末

        /// <summary>
        /// 获得所有周末
        /// </summary>
        /// <returns></returns>
        public override List<Weekend> GetAllWeekend()
        {
            List<Weekend> weekends = new List<Weekend>();

            using (DbConnection cnn = Provider.CreateConnection())
            {
                cnn.ConnectionString = ConnectionString;
                using (DbCommand cmd = cnn.CreateCommand())
                {
                    // Columns are read back by ordinal position 0 to 19 below, so this select list
                    // and those indexes must change together.
                    string cmdText = "SELECT [WeekendId], [WeekendName], [MonAm], [MonPm], [TueAm], TuePm, WedAm, WedPm, ThurAm, ThurPm, FriAm, FriPm, SatAm, SatPm, SunAm, SunPm, [Remark], [CreateDate], [LastUpdatedDate], [LastUpdatedUID] FROM lorviro_Weekend Order By [WeekendId]";
                    cmd.CommandText = cmdText;
                    cmd.CommandType = CommandType.Text;
                    cnn.Open();
                    using (DbDataReader reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            // WeekendId is read as a string, so the column must be text. The same
                            // ID is bound as the key in SaveWeekend and DelWeekend.
                            string id = reader.GetString(0);
                            string name = reader.GetString(1);
                            bool monAm = reader.GetBoolean(2);
                            bool monPm = reader.GetBoolean(3);
                            bool tueAm = reader.GetBoolean(4);
                            bool tuePm = reader.GetBoolean(5);
                            bool wedAm = reader.GetBoolean(6);
                            bool wedPm = reader.GetBoolean(7);
                            bool thurAm = reader.GetBoolean(8);
                            bool thurPm = reader.GetBoolean(9);
                            bool friAm = reader.GetBoolean(10);
                            bool friPm = reader.GetBoolean(11);
                            bool satAm = reader.GetBoolean(12);
                            bool satPm = reader.GetBoolean(13);
                            bool sunAm = reader.GetBoolean(14);
                            bool sunPm = reader.GetBoolean(15);
                            // Only Remark is checked for NULL. The other columns use typed
                            // getters, which throw if they meet a NULL value.
                            string remark = reader.IsDBNull(16) ? string.Empty : reader.GetString(16);
                            DateTime createDate = reader.GetDateTime(17);
                            DateTime lastUpdatedDate = reader.GetDateTime(18);
                            int lastUpdatedUID = reader.GetInt32(19);
                            // The values are first read into locals and then copied into a new
                            // Weekend, one object for each row, in WeekendId order.
                            Weekend weekend = new Weekend();
                            weekend.ID = id;
                            weekend.Name = name;
                            weekend.MonAm = monAm;
                            weekend.MonPm = monPm;
                            weekend.TueAm = tueAm;
                            weekend.TuePm = tuePm;
                            weekend.WedAm = wedAm;
                            weekend.WedPm = wedPm;
                            weekend.ThurAm = thurAm;
                            weekend.ThurPm = thurPm;
                            weekend.FriAm = friAm;
                            weekend.FriPm = friPm;
                            weekend.SatAm = satAm;
                            weekend.SatPm = satPm;
                            weekend.SunAm = sunAm;
                            weekend.SunPm = sunPm;
                            weekend.Remark = remark;
                            weekend.CreateDate = createDate;
                            weekend.LastUpdatedDate = lastUpdatedDate;
                            weekend.LastUpdatedUID = lastUpdatedUID;
                            weekends.Add(weekend);
                        }
                    }
                }
            }

            return weekends;
        }

        /// <summary>
        /// 保存周末
        /// </summary>
        /// <param name="weekend">要保存的Weekend</param>
        public override void SaveWeekend(Weekend weekend)
        {
            if (weekend == null)
                throw new ArgumentNullException("weekend");
            using (DbConnection cnn = Provider.CreateConnection())
            {
                cnn.ConnectionString = ConnectionString;
                cnn.Open();
                using (DbCommand cmd = cnn.CreateCommand())
                {
                    string cmdText = "DELETE FROM lorviro_Weekend Where WeekendId=@WeekendId";
                    cmd.CommandText = cmdText;
                    cmd.CommandType = CommandType.Text;
                    DbParameter p0 = Provider.CreateParameter();
                    p0.ParameterName = "@WeekendId";
                    p0.Value = weekend.ID;
                    cmd.Parameters.Add(p0);
                    // The same delete-then-insert pattern as SaveUser: an existing weekend's row
                    // is removed first, and a new weekend skips the DELETE. The two steps are not
                    // run in a transaction.
                    if (!weekend.IsNew)
                    {
                        cmd.ExecuteNonQuery();
                    }
                    cmdText = "INSERT INTO lorviro_Weekend ([WeekendId], [WeekendName], " +
                     "MonAm, MonPm, TueAm, TuePm, WedAm, WedPm, ThurAm, ThurPm, FriAm, FriPm, " +
                     "SatAm, SatPm, SunAm, SunPm, [Remark], [CreateDate], [LastUpdatedDate], [LastUpdatedUID]) " +
                     "VALUES (@WeekendId, @WeekendName, " +
                     "@MonAm, @MonPm, @TueAm, @TuePm, @WedAm, @WedPm, @ThurAm, @ThurPm, @FriAm, @FriPm, " +
                     "@SatAm, @SatPm, @SunAm, @SunPm, @Remark, @CreateDate, @LastUpdatedDate, @LastUpdatedUID)";
                    cmd.CommandText = cmdText;
                    // p0 is re-added first so @WeekendId takes the first VALUES position. The Add
                    // calls that follow mirror the column order of the insert.
                    cmd.Parameters.Clear();
                    cmd.Parameters.Add(p0);
                    DbParameter p1 = Provider.CreateParameter();
                    p1.ParameterName = "@WeekendName";
                    p1.Value = weekend.Name;
                    cmd.Parameters.Add(p1);
                    DbParameter p2 = Provider.CreateParameter();
                    p2.ParameterName = "@MonAm";
                    p2.Value = weekend.MonAm;
                    cmd.Parameters.Add(p2);
                    DbParameter p3 = Provider.CreateParameter();
                    p3.ParameterName = "@MonPm";
                    p3.Value = weekend.MonPm;
                    cmd.Parameters.Add(p3);
                    DbParameter p4 = Provider.CreateParameter();
                    p4.ParameterName = "@TueAm";
                    p4.Value = weekend.TueAm;
                    cmd.Parameters.Add(p4);
                    DbParameter p5 = Provider.CreateParameter();
                    p5.ParameterName = "@TuePm";
                    p5.Value = weekend.TuePm;
                    cmd.Parameters.Add(p5);
                    DbParameter p6 = Provider.CreateParameter();
                    p6.ParameterName = "@WedAm";
                    p6.Value = weekend.WedAm;
                    cmd.Parameters.Add(p6);
                    DbParameter p7 = Provider.CreateParameter();
                    p7.ParameterName = "@WedPm";
                    p7.Value = weekend.WedPm;
                    cmd.Parameters.Add(p7);
                    DbParameter p8 = Provider.CreateParameter();
                    p8.ParameterName = "@ThurAm";
                    p8.Value = weekend.ThurAm;
                    cmd.Parameters.Add(p8);
                    DbParameter p9 = Provider.CreateParameter();
                    p9.ParameterName = "@ThurPm";
                    p9.Value = weekend.ThurPm;
                    cmd.Parameters.Add(p9);
                    DbParameter p10 = Provider.CreateParameter();
                    p10.ParameterName = "@FriAm";
                    p10.Value = weekend.FriAm;
                    cmd.Parameters.Add(p10);
                    DbParameter p11 = Provider.CreateParameter();
                    p11.ParameterName = "@FriPm";
                    p11.Value = weekend.FriPm;
                    cmd.Parameters.Add(p11);
                    DbParameter p12 = Provider.CreateParameter();
                    p12.ParameterName = "@SatAm";
                    p12.Value = weekend.SatAm;
                    cmd.Parameters.Add(p12);
                    DbParameter p13 = Provider.CreateParameter();
                    p13.ParameterName = "@SatPm";
                    p13.Value = weekend.SatPm;
                    cmd.Parameters.Add(p13);
                    DbParameter p14 = Provider.CreateParameter();
                    p14.ParameterName = "@SunAm";
                    p14.Value = weekend.SunAm;
                    cmd.Parameters.Add(p14);
                    DbParameter p15 = Provider.CreateParameter();
                    p15.ParameterName = "@SunPm";
                    p15.Value = weekend.SunPm;
                    cmd.Parameters.Add(p15);
                    // The variable names jump from p15 to p17, but the Add order still matches the
                    // VALUES list, with Remark following SunPm.
                    DbParameter p17 = Provider.CreateParameter();
                    p17.ParameterName = "@Remark";
                    p17.Value = weekend.Remark;
                    cmd.Parameters.Add(p17);
                    DbParameter p18 = Provider.CreateParameter();
                    p18.ParameterName = "@CreateDate";
                    // As with users, CreateDate and LastUpdatedDate are stored as text formatted
                    // with DateTimeFormat.
                    p18.Value = weekend.CreateDate.ToString(DateTimeFormat);
                    cmd.Parameters.Add(p18);
                    DbParameter p19 = Provider.CreateParameter();
                    p19.ParameterName = "@LastUpdatedDate";
                    p19.Value = weekend.LastUpdatedDate.ToString(DateTimeFormat);
                    cmd.Parameters.Add(p19);
                    DbParameter p20 = Provider.CreateParameter();
                    p20.ParameterName = "@LastUpdatedUID";
                    p20.Value = weekend.LastUpdatedUID;
                    cmd.Parameters.Add(p20);
                    cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// 删除周末
        /// </summary>
        /// <param name="weekend">要删除的Weekend</param>
        public override void DelWeekend(Weekend weekend)
        {
            if (weekend == null)
                throw new ArgumentNullException("weekend");
            using (DbConnection cnn = Provider.CreateConnection())
            {
                cnn.ConnectionString = ConnectionString;
                cnn.Open();
                using (DbCommand cmd = cnn.CreateCommand())
                {
                    // Deletes only the lorviro_Weekend row. Users whose WeekendId refers to it are
                    // left unchanged.
                    string cmdText = "DELETE FROM lorviro_Weekend Where WeekendId=@WeekendId";
                    cmd.CommandText = cmdText;
                    cmd.CommandType = CommandType.Text;
                    DbParameter p0 = Provider.CreateParameter();
                    p0.ParameterName = "@WeekendId";
                    p0.Value = weekend.ID;
                    cmd.Parameters.Add(p0);
                    // If no row has this WeekendId, the DELETE affects nothing and no error is
                    // raised.
                    cmd.ExecuteNonQuery();
                }
            }
        }
        #endregion
        /// <summary>
        /// Each provider instance gets its own empty list of integer lists when it is created.
        /// </summary>
        List<List<int>> PRecords = new List<List<int>>();
        /// <summary>
        /// A private nested holder that pairs an id with a DIN, stored as ulong, and a single clock
        /// time. Its fields are public so the enclosing class can set them directly.
        /// </summary>
        class DinAndClock
        {
            public int id;
            public ulong Din;
            public DateTime Clocks;
        }
        /// <summary>
        /// A private DateTime field that starts at a fixed value each time a provider instance is
        /// created.
        /// </summary>
        private DateTime _lastDatabaseUpdateDate = new DateTime(2015, 11, 16);
    }
}
