/*
 * Reads and writes attendance data in SQL Server: shift records, key/value settings, users with
 * their extended profile rows, and per-user report column layouts. Each data method creates its
 * own connection from the SqlClientFactory exposed by Provider, assigns ConnectionString, runs one
 * or more commands and releases everything through using blocks, so no connection is held between
 * calls. The ConnectionString property is the shared entry point: on first use it resolves and
 * checks a connection string, may ask the user for another one, and if none is obtained it
 * switches the saved provider to Access and restarts the application. User lists are mapped by
 * ProviderHelp.GetUser. User saves go through two stored procedures, and their non-zero return
 * codes are shown to the user.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Text;
using System.Data.Common;
using LORVIRO.DAL;
using LORVIRO.Entity;
using System.Data.SqlClient;
using LORVIRO.Core;


namespace LORVIRO.Providers
{
    /// <summary>
    /// Att数据访问类
    /// </summary>
    public partial class SqlAttProvider : AttProvider
    {
        #region 删除班次记录  改动
        /// <summary>
        /// 删除班次记录
        /// </summary>
        /// <param name="shiftRecord">班次记录</param>
        public override void DelShiftRecord(ShiftRecord shiftRecord)
        {
            // The null check runs before any connection is created, so a null record throws
            // ArgumentNullException without touching the database.
            if (shiftRecord == null)
                throw new ArgumentNullException("shiftRecord");

            // Reading ConnectionString here can open the reconnect dialog or end the process, as
            // that property shows, so even this small delete can have UI side effects when the
            // database cannot be reached.
            using (DbConnection cnn = Provider.CreateConnection())
            {
                //打开连接
                cnn.ConnectionString = ConnectionString;
                cnn.Open();

                using (DbCommand cmd = cnn.CreateCommand())
                {
                    // The row is matched only by ID, and no other member of shiftRecord is read.
                    // If no row has that ID, ExecuteNonQuery affects zero rows, nothing checks
                    // that count, and no error is raised.
                    string strSql = "Delete From lorviro_ShiftRecord where ID = @ID";
                    cmd.CommandText = strSql;
                    cmd.CommandType = CommandType.Text;

                    //设置参数
                    DbParameter param = Provider.CreateParameter();
                    // The ID is passed as a parameter, so its value never becomes part of the SQL
                    // text.
                    param.ParameterName = "@ID";
                    param.Value = shiftRecord.ID;
                    cmd.Parameters.Add(param);

                    //执行SQL
                    cmd.ExecuteNonQuery();
                }
            }
        }
        #endregion

        #region 获取最后更新数据库的时间  改动
        /// <summary>
        /// Returns the stored _lastDatabaseUpdateDate field without querying the database, so the
        /// value is only as current as the last assignment to that field.
        /// </summary>
        public override DateTime LastDatabaseUpdatedDate
        {
            get { return _lastDatabaseUpdateDate; }
        }
        #endregion

        #region Att数据库SQL Server 连接信息  改动
        /// <summary>
        /// Att数据库连接信息
        /// </summary>
        public string ConnectionString
        {
            get
            {
                // The resolution below runs only while the cached string is null or empty. Once a
                // non-empty string is stored, later reads return it at once and CheckDatabase is
                // not run again.
                if (string.IsNullOrEmpty(connectionString))
                {
                    //取得SQL Server连接字符串
                    connectionString = SQLUtils.GetDefaultConnectiongString();

                    //检验并取得有效数据库
                    bool valid = SQLUtils.CheckDatabase(connectionString);
                    // The string is cleared before the dialog opens, so a cancelled dialog leaves
                    // it empty and the Access fallback further down is taken.
                    if (!valid) //无效
                    {
                        //清空原有的连接字符串
                        connectionString = string.Empty;

                        //询问重新连接数据库
                        SysForms.DbReconnect dlg = new SysForms.DbReconnect();
                        // Only an OK result replaces the string. The value from the dialog is used
                        // as given and does not go through CheckDatabase again.
                        if (DialogResult.OK.Equals(dlg.ShowDialog()))
                        {
                            connectionString = dlg.ConnectionString;
                        }
                        else //放弃改为使用Access数据库
                        {
                            // After this message the string is still empty, which leads directly
                            // into the fallback block below.
                            Utils.ShowMessage(Res.Messages.UseAccessDB, MessageBoxIcon.Asterisk);
                        }
                    }
                }

                // The test is an equality with string.Empty rather than IsNullOrEmpty. A null
                // string returned by the dialog skips this block, and null is then returned to the
                // caller.
                if (connectionString == string.Empty)
                {
                    // An empty provider info string together with defaultProvider set to
                    // AccessAttProvider makes the next start of the application use the Access
                    // provider instead of this one.
                    string providerInfo = string.Empty;

                    //还原到Access数据库
                    LORVIRO.DAL.Utils.SetProviderInfo(providerInfo, false);
                    LORVIRO.DAL.Utils.SaveSettings("defaultProvider", "AccessAttProvider");

                    // The new process starts on Access; this one ends here, as its caller has no
                    // connection to go on with.
                    Utils.RestartApplication();  //重新启动应用程序
                    Environment.Exit(0);

                }
                // Reached with a string that has passed CheckDatabase, with one taken from the
                // dialog, or with a string cached earlier. The empty case never gets here because
                // the process has already exited.
                return connectionString;
            }
        }
        #endregion

        #region 返回Sql Server访问工厂  改动
        /// <summary>
        /// 返回Sql Server访问工厂
        /// </summary>
        public SqlClientFactory Provider
        {
            get
            {
                // SqlClientFactory.Instance is the single shared factory of System.Data.SqlClient,
                // so every connection, command and parameter created through Provider in this
                // class is a SQL Server one.
                return SqlClientFactory.Instance;
            }
        }
        #endregion

        #region 加载装置的所有参数  改动
        /// <summary>
        /// 加载装置参数设置
        /// </summary>
        /// <returns></returns>
        public override StringDictionary LoadSettings()
        {
            // StringDictionary compares keys without regard to case and stores them in lower case.
            // The dictionary returned by this method therefore always has lower-case keys,
            // whatever case the Item column holds.
            StringDictionary settings = new StringDictionary();

            // ConnectionString is read outside the try block below. Any dialog or Access switch
            // that the getter triggers happens before the query and is not handled by the catch
            // here.
            using (DbConnection cnn = Provider.CreateConnection())
            {
                //连接字符串
                cnn.ConnectionString = ConnectionString;

                using (DbCommand cmd = cnn.CreateCommand())
                {
                    string strSql = "SELECT [Item], [ItemValue] FROM lorviro_SysSettings";

                    cmd.CommandText = strSql;
                    cmd.CommandType = CommandType.Text;

                    // The connection is opened before the try block. A failure to open propagates
                    // to the caller; only errors raised while executing the query or reading its
                    // rows reach the reconnect dialog in the catch.
                    cnn.Open();
                    try
                    {
                        using (DbDataReader dr = cmd.ExecuteReader())
                        {
                            while (dr.Read())
                            {
                                // GetString(0) requires a non-NULL Item. A NULL value throws
                                // inside the try and is handled as a read failure.
                                string name = dr.GetString(0);
                                // A NULL ItemValue becomes an empty string, so callers cannot tell
                                // a NULL value from an empty one.
                                string value = dr.IsDBNull(1) ? string.Empty : dr.GetString(1);

                                // StringDictionary.Add throws ArgumentException for a key that is
                                // already present. Because keys are compared without regard to
                                // case, two Item values that differ only in case, such as "Port"
                                // and "port", make the second Add throw and send control into the
                                // catch.
                                settings.Add(name, value);
                            }
                        }
                    }
                    catch (Exception)
                    {
                        //询问重新连接数据库
                        SysForms.DbReconnect dlg = new SysForms.DbReconnect();
                        // No Environment.Exit follows in this block, unlike in the
                        // ConnectionString getter. If control comes back, the method returns
                        // settings holding whatever rows were added before the failure.
                        if (DialogResult.OK.Equals(dlg.ShowDialog()))
                        {
                            // This assigns the backing field directly. The next ConnectionString
                            // read returns this string without checking it, because the getter
                            // only revalidates an empty value.
                            connectionString = dlg.ConnectionString;
                        }
                        else //放弃改为使用Access数据库
                        {
                            Utils.ShowMessage(Res.Messages.UseAccessDB, MessageBoxIcon.Asterisk);
                        }
                        if (connectionString == string.Empty)
                        {
                            string providerInfo = string.Empty;

                            //还原到Access数据库
                            LORVIRO.DAL.Utils.SetProviderInfo(providerInfo, false);
                            LORVIRO.DAL.Utils.SaveSettings("defaultProvider", "AccessAttProvider");

                            Utils.RestartApplication();  //重新启动应用程序

                        }
                    }
                }
            }
            return settings;
        }

        #endregion

        #region 保存装置参数
        /// <summary>
        /// 保存装置所有参数
        /// </summary>
        /// <param name="settings">参数集</param>
        public override void SaveSettings(StringDictionary settings)
        {
            if (settings == null)
                throw new ArgumentNullException("settings");

            // ConnectionString is read before Open, so the same dialog and Access fallback as in
            // every other method apply here.
            using (DbConnection cnn = Provider.CreateConnection())
            {
                //打开连接
                cnn.ConnectionString = ConnectionString;
                cnn.Open();

                using (DbCommand cmd = cnn.CreateCommand())
                {
                    //清除原来的数据
                    string strSql = "DELETE FROM lorviro_SysSettings";
                    // The table is emptied and then refilled key by key, so after a successful run
                    // it holds exactly the dictionary's entries. Keys missing from settings are
                    // gone afterwards, and an empty dictionary leaves the table empty.
                    cmd.CommandText = strSql;
                    cmd.CommandType = CommandType.Text;
                    cmd.ExecuteNonQuery();

                    //插入参数
                    foreach (string key in settings.Keys)
                    {
                        strSql = "INSERT INTO lorviro_SysSettings (Item, ItemValue) VALUES (@name, @value)";
                        cmd.CommandText = strSql;

                        // The same command object serves every insert. Clearing its parameters on
                        // each pass leaves only the current key's @name and @value, and without
                        // the Clear the second pass would add a duplicate @name.
                        cmd.Parameters.Clear();
                        DbParameter param = Provider.CreateParameter();
                        param.ParameterName = "@name";
                        // StringDictionary enumerates its keys in lower case, so Item is written
                        // in lower case. For example, a setting loaded as "ComPort" is saved back
                        // as "comport".
                        param.Value = key;
                        cmd.Parameters.Add(param);

                        param = Provider.CreateParameter();
                        param.ParameterName = "@value";
                        param.Value = settings[key];
                        cmd.Parameters.Add(param);

                        cmd.ExecuteNonQuery();
                    }
                }
            }
        }
        #endregion

        #region 返回所有用户

        /// <summary>
        /// 获取所有的用户
        /// </summary>
        /// <returns>用户集合</returns>
        public override List<User> GetAllUser()
        {
            List<User> users = new List<User>();

            using (DbConnection cnn = Provider.CreateConnection())
            {
                //连接字符串
                cnn.ConnectionString = ConnectionString;

                using (DbCommand cmd = cnn.CreateCommand())
                {
                    // The inner join drops any user who has no lorviro_UserEx row. UID appears in
                    // both tables, as the ON clause shows, which is why it needs the u. prefix.
                    // GetDeptUser and GetPageUser use the same 35-column list and pass their rows
                    // to the same ProviderHelp.GetUser, so a column change here should be repeated
                    // in both.
                    string strSql = "SELECT u.[UID], u.[DIN], [PIN], [UserName], [Sex], [Password], [PasswordQuestion], [PasswordAnswer], [IsApproved], [IsLockedOut], "
                                  + " [CreateDate], [LastLoginDate], [Comment], [DeptId], [AttId], [RuleId], [Email], [Birthday], [Title], [RegisterDate], [IDNumber], "
                                  + " [HomeAddress], [PhoneNumber], [WeekendId], [LastUpdatedDate], [AttType], [AccessControl], [ValidityPeriod], [UseUserGroupACTZ], [UseUserGroupVM], "
                                  + " [Department], [AccessTimeZone], [ValidDate], [InvalidDate], [UserGroup] "
                                  + "FROM (lorviro_Users u inner join lorviro_UserEx e On u.UID=e.UID) Order By DeptId, u.PIN";

                    cmd.CommandText = strSql;
                    cmd.CommandType = CommandType.Text;

                    cnn.Open();

                    using (DbDataReader dr = cmd.ExecuteReader())
                    {
                        while (dr.Read())
                        {
                            // Mapping a row to a User is left entirely to ProviderHelp.GetUser.
                            // The list keeps the query's order: DeptId first, then PIN within each
                            // department.
                            User user = ProviderHelp.GetUser(dr);

                            users.Add(user);
                        }
                    }
                }
            }
            return users;
        }
        #endregion

        #region 获取指定部门及锁定状态的用户数

        /// <summary>
        /// 获取指定部门及锁定状态的用户数
        /// </summary>
        /// <param name="deptId">部门ID</param>        
        /// <param name="isLockOut">是否锁定</param>
        /// <returns>用户数</returns>
        public override int GetUserCount(string deptId, bool isLockOut)
        {
            // The returned text is appended directly after the IsLockedOut comparison with no
            // separator, so it has to read as a continuation of that WHERE clause, or be empty
            // when no department filter applies.
            string strDept = Utils.GetDeptCondition(deptId);
            int userCount = 0;

            using (DbConnection cnn = Provider.CreateConnection())
            {
                //连接字符串
                cnn.ConnectionString = ConnectionString;

                using (DbCommand cmd = cnn.CreateCommand())
                {
                    // The flag is written into the text as a literal. isLockOut = true gives
                    // "WHERE IsLockedOut = 1" followed by the department condition. COUNT(UID)
                    // skips rows whose UID is NULL. Unlike the list queries, this one reads only
                    // lorviro_Users, with no join to lorviro_UserEx.
                    string strSql = "SELECT COUNT(UID) AS uid FROM lorviro_Users WHERE IsLockedOut = " + (isLockOut ? 1 : 0) + strDept;

                    cmd.CommandText = strSql;
                    cmd.CommandType = CommandType.Text;

                    cnn.Open();
                    using (DbDataReader dr = cmd.ExecuteReader())
                    {
                        // COUNT returns exactly one row, so this loop runs once. userCount stays 0
                        // only when that count is 0 or no row is read.
                        while (dr.Read())
                        {
                            userCount = dr.GetInt32(0);
                        }
                    }
                }
            }

            return userCount;
        }
        #endregion

        #region 获取指定部门及锁定状态的用户

        /// <summary>
        /// 获取指定部门及锁定状态的用户
        /// </summary>
        /// <param name="deptId">部门ID</param>        
        /// <param name="isLockOut">是否锁定</param>
        /// <param name="all">是否返回所有用户(包括锁定,未锁定)</param>
        /// <returns>用户集合</returns>
        public override List<User> GetDeptUser(string deptId, bool isLockOut, bool all)
        {
            List<User> users = new List<User>();

            string strDept = Utils.GetDeptCondition(deptId);
            // Despite its name, keyName holds a WHERE fragment rather than a column name: either
            // "IsLockedOut=1" or "IsLockedOut=0".
            string keyName = "IsLockedOut=" + (isLockOut ? 1 : 0);  //获取列名

            //表示取得无部门人员
            if (all)
            {
                // When all is true, the lock filter is dropped and the first four characters of
                // the department condition are removed, so the rest can follow "Where " directly.
                // Remove throws ArgumentOutOfRangeException if GetDeptCondition returns fewer than
                // four characters.
                strDept = strDept.Remove(0, 4);
                keyName = string.Empty;
            }

            using (DbConnection cnn = Provider.CreateConnection())
            {
                //连接字符串
                cnn.ConnectionString = ConnectionString;

                using (DbCommand cmd = cnn.CreateCommand())
                {
                    // The WHERE text is "Where " + keyName + strDept. With all = false and
                    // isLockOut = false it starts "Where IsLockedOut=0", followed by the
                    // department condition, and then the same DeptId, PIN ordering as GetAllUser.
                    string strSql = "SELECT u.[UID], u.[DIN], [PIN], [UserName], [Sex], [Password], [PasswordQuestion], [PasswordAnswer], [IsApproved], [IsLockedOut], "
                                  + " [CreateDate], [LastLoginDate], [Comment], [DeptId], [AttId], [RuleId], [Email], [Birthday], [Title], [RegisterDate], [IDNumber], "
                                  + " [HomeAddress], [PhoneNumber], [WeekendId], [LastUpdatedDate], [AttType], [AccessControl], [ValidityPeriod], [UseUserGroupACTZ], [UseUserGroupVM], "
                                  + " [Department], [AccessTimeZone], [ValidDate], [InvalidDate], [UserGroup] "
                                  + "FROM (lorviro_Users u inner join lorviro_UserEx e On u.UID=e.UID) Where " + keyName + strDept + " Order By DeptId, u.PIN";

                    cmd.CommandText = strSql;
                    cmd.CommandType = CommandType.Text;

                    cnn.Open();

                    using (DbDataReader dr = cmd.ExecuteReader())
                    {
                        while (dr.Read())
                        {
                            User user = ProviderHelp.GetUser(dr);

                            users.Add(user);
                        }
                    }
                }
            }
            return users;
        }
        #endregion

        #region 获取指定部门 状态 记录数 分页大小的用户

        /// <summary>
        /// 获取指定部门 状态 记录数 分页大小的用户
        /// </summary>
        /// <param name="deptId">部门标识</param>
        /// <param name="page">第几页</param>
        /// <param name="pageSize">一页多少条记录</param>
        /// <param name="isLockOut">是否锁定</param>
        /// <returns>用户集合</returns>
        public override List<User> GetPageUser(string deptId, int page, int pageSize, bool isLockOut)
        {
            List<User> users = new List<User>();
            // Built from the same parts as the GetUserCount filter, a literal IsLockedOut value
            // plus the department condition. Here the string is not executed directly; it is
            // passed to the paging procedure as an argument.
            string deptCondition = Utils.GetDeptCondition(deptId);

            // The join is given without FROM, and none of these strings is executed in this
            // method. They become arguments of lorviro_GetPagingRecord through
            // ProviderHelp.SetPageRecordParameter.
            string aTable = "lorviro_Users u inner join lorviro_UserEx e On u.UID=e.UID";//用到的数据表
            string keyName = "ID";//字段名
            string keyType = "int";//字段类型
            // Uses the same ordering as GetAllUser and GetDeptUser, department first and then PIN.
            // The leading spaces are part of the value as passed.
            string orderName = "  DeptId, u.PIN";//排序依据
            string columns = " u.[UID], u.[DIN], [PIN], [UserName], [Sex], [Password], [PasswordQuestion], [PasswordAnswer], [IsApproved], [IsLockedOut], "
                           + " [CreateDate], [LastLoginDate], [Comment], [DeptId], [AttId], [RuleId], [Email], [Birthday], [Title], [RegisterDate], [IDNumber], "
                           + " [HomeAddress], [PhoneNumber], [WeekendId], [LastUpdatedDate], [AttType], [AccessControl], [ValidityPeriod], [UseUserGroupACTZ], [UseUserGroupVM], "
                           + " [Department], [AccessTimeZone], [ValidDate], [InvalidDate], [UserGroup]";

            // Unlike GetDeptUser, there is no option to include both locked and unlocked users, so
            // the IsLockedOut filter is always applied here.
            string condition = " IsLockedOut = " + (isLockOut ? 1 : 0) + deptCondition;//查询条件

            using (DbConnection cnn = Provider.CreateConnection())
            {
                //连接字符串
                cnn.ConnectionString = ConnectionString;
                // An exception while paging reaches the caller.
                try
                {
                    DbCommand cmd = cnn.CreateCommand();
                    string strCommand = "lorviro_GetPagingRecord";

                    cmd.CommandText = strCommand;
                    cmd.CommandType = CommandType.StoredProcedure;
                    // The paging helper receives the command by ref and adds the table, key,
                    // order, page and column arguments that lorviro_GetPagingRecord expects.
                    ProviderHelp.SetPageRecordParameter(ref cmd, aTable, keyName, keyType, orderName, page, pageSize, columns, condition);

                    cnn.Open();

                    // Rows are mapped by ProviderHelp.GetUser, so the result set of the procedure
                    // must contain the columns that helper reads, as listed in columns above.
                    using (DbDataReader dr = cmd.ExecuteReader())
                    {
                        while (dr.Read())
                        {
                            User user = ProviderHelp.GetUser(dr);
                            users.Add(user);
                        }
                    }
                }
                catch (System.Exception)
                {
                    // A bare throw keeps the original stack trace, and the empty finally adds
                    // nothing. The connection is still closed by the outer using block.
                    throw;
                }
                finally
                {
                }
            }

            return users;
        }

        #endregion

        #region 保存用户

        /// <summary>
        /// 保存用户
        /// </summary>
        /// <param name="user">保存用户</param>
        public override void SaveUser(User user)
        {
            if (user == null)
                throw new ArgumentNullException("user");

            //打开连接
            using (DbConnection cnn = Provider.CreateConnection())
            {
                cnn.ConnectionString = ConnectionString;
                cnn.Open();

                using (DbCommand cmd = cnn.CreateCommand())
                {
                    // lorviro_UserInsert writes the lorviro_Users row, and then
                    // lorviro_UserExInsert writes the extended row. Both run on one connection and
                    // one command object, with the parameter list rebuilt between the two calls.
                    string strSql = "lorviro_UserInsert";
                    cmd.CommandText = strSql;
                    cmd.CommandType = CommandType.StoredProcedure;

                    //务必按照存储过程中的参数顺序--2014.11.30
                    //UID
                    DbParameter uidParam = Provider.CreateParameter();
                    // uidParam, isNewParam and returnParam are kept in their own variables because
                    // the same objects are added again to the parameter list of the second
                    // procedure.
                    uidParam.ParameterName = "@UID";
                    uidParam.Value = user.UID;
                    cmd.Parameters.Add(uidParam);

                    //DIN
                    DbParameter param = Provider.CreateParameter();
                    param.ParameterName = "@DIN";
                    // DIN is cast to long before assignment, so the parameter's type is inferred
                    // as a 64-bit integer whatever DIN's own type is.
                    param.Value = (long)user.DIN;
                    cmd.Parameters.Add(param);

                    //PIN
                    param = Provider.CreateParameter();
                    param.ParameterName = "@PIN";
                    param.Value = user.PIN;
                    cmd.Parameters.Add(param);

                    //UserName
                    param = Provider.CreateParameter();
                    param.ParameterName = "@UserName";
                    param.Value = user.UserName;
                    cmd.Parameters.Add(param);

                    //Sex
                    param = Provider.CreateParameter();
                    param.ParameterName = "@Sex";
                    param.Value = user.Sex;
                    cmd.Parameters.Add(param);

                    //Password
                    param = Provider.CreateParameter();
                    param.ParameterName = "@Password";
                    param.Value = user.Password;
                    cmd.Parameters.Add(param);

                    //PasswordQuestion
                    param = Provider.CreateParameter();
                    param.ParameterName = "@PasswordQuestion";
                    param.Value = user.PasswordQuestion;
                    cmd.Parameters.Add(param);

                    //PasswordAnswer
                    param = Provider.CreateParameter();
                    param.ParameterName = "@PasswordAnswer";
                    param.Value = user.PasswordAnswer;
                    cmd.Parameters.Add(param);

                    //IsApproved
                    param = Provider.CreateParameter();
                    param.ParameterName = "@IsApproved";
                    param.Value = user.IsApproved;
                    cmd.Parameters.Add(param);

                    //IsLockedOut
                    param = Provider.CreateParameter();
                    param.ParameterName = "@IsLockedOut";
                    param.Value = user.IsLockedOut;
                    cmd.Parameters.Add(param);

                    //CreateDate
                    param = Provider.CreateParameter();
                    param.ParameterName = "@CreateDate";
                    // These dates are sent as strings formatted with DateTimeFormat rather than as
                    // DateTime values, so SQL Server parses the text. The format must be one the
                    // server reads without ambiguity.
                    param.Value = user.CreateDate.ToString(DateTimeFormat);
                    cmd.Parameters.Add(param);

                    //LastLoginDate
                    param = Provider.CreateParameter();
                    param.ParameterName = "@LastLoginDate";
                    param.Value = user.LastLoginDate.ToString(DateTimeFormat);
                    cmd.Parameters.Add(param);

                    //DeptId
                    param = Provider.CreateParameter();
                    param.ParameterName = "@DeptId";
                    param.Value = user.DeptId;
                    cmd.Parameters.Add(param);

                    //AttId
                    param = Provider.CreateParameter();
                    param.ParameterName = "@AttId";
                    // A null AttId is sent as an empty string. The neighbouring string fields are
                    // assigned exactly as they are.
                    param.Value = user.AttId ?? string.Empty;
                    cmd.Parameters.Add(param);

                    //RuleId
                    param = Provider.CreateParameter();
                    param.ParameterName = "@RuleId";
                    param.Value = user.RuleId;
                    cmd.Parameters.Add(param);

                    //WeekendId
                    param = Provider.CreateParameter();
                    param.ParameterName = "@WeekendId";
                    param.Value = user.WeekendId;
                    cmd.Parameters.Add(param);

                    //LatestUpdatedUser
                    param = Provider.CreateParameter();
                    param.ParameterName = "@LastUpdatedUID";
                    param.Value = user.LastUpdatedUID;
                    cmd.Parameters.Add(param);

                    //LastUpdatedDate
                    param = Provider.CreateParameter();
                    param.ParameterName = "@LastUpdatedDate";
                    param.Value = user.LastUpdatedDate.ToString(DateTimeFormat);
                    cmd.Parameters.Add(param);

                    //Comment  --2014.11.30
                    param = Provider.CreateParameter();
                    param.ParameterName = "@Comment";
                    param.Value = user.Comment;
                    cmd.Parameters.Add(param);

                    //IsNew
                    DbParameter isNewParam = Provider.CreateParameter();
                    isNewParam.ParameterName = "@IsNew";
                    isNewParam.Value = user.IsNew;
                    cmd.Parameters.Add(isNewParam);
                    //返回值
                    DbParameter returnParam = Provider.CreateParameter();
                    returnParam.ParameterName = "@myReturn";
                    // As a ReturnValue parameter it receives the integer from the procedure's
                    // RETURN statement once execution finishes. The server does not match it by
                    // name.
                    returnParam.Direction = ParameterDirection.ReturnValue;
                    cmd.Parameters.Add(returnParam);

                    // A SQL error throws here and leaves the method, so lorviro_UserExInsert is
                    // not reached and no return code is shown.
                    cmd.ExecuteNonQuery();

                    //获取返回值
                    int myReturn = (int)cmd.Parameters["@myReturn"].Value;
                    // A non-zero code is passed with the user name to ShowDbOperatorMessage.
                    // Execution then continues into lorviro_UserExInsert, so the second procedure
                    // runs whatever the first one returned.
                    if (myReturn != 0)
                    {
                        string userName = user.UserName;
                        Utils.ShowDbOperatorMessage(myReturn, userName);
                    }

                    //保存用户信息到UserEx Table
                    strSql = "lorviro_UserExInsert";

                    // Only CommandText changes here. CommandType stays StoredProcedure from the
                    // first call.
                    cmd.CommandText = strSql;

                    // Clear detaches every parameter, including uidParam, isNewParam and
                    // returnParam. That is what allows those same objects to be added to this
                    // command again below.
                    cmd.Parameters.Clear();
                    // uidParam is the same object used by lorviro_UserInsert. After Clear it is
                    // re-added first, so both procedures receive the same UID.
                    cmd.Parameters.Add(uidParam);

                    //Email
                    param = Provider.CreateParameter();
                    param.ParameterName = "@Email";
                    param.Value = user.Email;
                    cmd.Parameters.Add(param);

                    //Birthday
                    param = Provider.CreateParameter();
                    param.ParameterName = "@Birthday";
                    // A Birthday equal to LORVIRO.Att.Date.MinDateValue is stored as NULL. Any
                    // other value is sent as the text from the parameterless ToString(), whose
                    // format follows the current culture.
                    if (user.Birthday == LORVIRO.Att.Date.MinDateValue)
                        param.Value = System.DBNull.Value;
                    else
                        param.Value = user.Birthday.ToString();
                    cmd.Parameters.Add(param);

                    //Title
                    param = Provider.CreateParameter();
                    param.ParameterName = "@Title";
                    param.Value = user.Title;
                    cmd.Parameters.Add(param);

                    //RegisterDate
                    param = Provider.CreateParameter();
                    param.ParameterName = "@RegisterDate";
                    // The same MinDateValue-to-NULL rule applies here, but a real date is
                    // formatted with DateTimeFormat, as the lorviro_Users dates are.
                    if (user.RegisterDate == LORVIRO.Att.Date.MinDateValue)
                        param.Value = System.DBNull.Value;
                    else
                        param.Value = user.RegisterDate.ToString(DateTimeFormat);
                    cmd.Parameters.Add(param);

                    //IDNumber
                    param = Provider.CreateParameter();
                    param.ParameterName = "@IDNumber";
                    param.Value = user.IDNumber;
                    cmd.Parameters.Add(param);

                    //HomeAddress
                    param = Provider.CreateParameter();
                    param.ParameterName = "@HomeAddress";
                    param.Value = user.HomeAddress;
                    cmd.Parameters.Add(param);

                    //PhoneNumber
                    param = Provider.CreateParameter();
                    param.ParameterName = "@PhoneNumber";
                    param.Value = user.PhoneNumber;
                    cmd.Parameters.Add(param);

                    //IsNew
                    cmd.Parameters.Add(isNewParam);

                    //AttType
                    param = Provider.CreateParameter();
                    param.ParameterName = "@AttType";
                    param.Value = user.AttType;
                    cmd.Parameters.Add(param);

                    //AccessControl
                    param = Provider.CreateParameter();
                    param.ParameterName = "@AccessControl";
                    param.Value = user.AccessControl;
                    cmd.Parameters.Add(param);

                    //ValidityPeriod
                    param = Provider.CreateParameter();
                    param.ParameterName = "@ValidityPeriod";
                    param.Value = user.ValidityPeriod;
                    cmd.Parameters.Add(param);

                    //UseUserGroupACTZ                   
                    param = Provider.CreateParameter();
                    param.ParameterName = "@UseUserGroupACTZ";
                    param.Value = user.UseUserGroupACTZ;
                    cmd.Parameters.Add(param);

                    //UseUserGroupVM
                    param = Provider.CreateParameter();
                    param.ParameterName = "@UseUserGroupVM";
                    param.Value = user.UseUserGroupVM;
                    cmd.Parameters.Add(param);

                    //Department
                    param = Provider.CreateParameter();
                    param.ParameterName = "@Department";
                    param.Value = user.Department;
                    cmd.Parameters.Add(param);

                    //AccessTimeZone
                    param = Provider.CreateParameter();
                    param.ParameterName = "@AccessTimeZone";
                    param.Value = user.AccessTimeZone;
                    cmd.Parameters.Add(param);

                    //ValidDate       
                    param = Provider.CreateParameter();
                    // ValidDate and InvalidDate are assigned as they are, with no MinDateValue
                    // test and no string conversion, so each parameter's database type is inferred
                    // from the property's runtime value.
                    param.ParameterName = "@ValidDate";
                    param.Value = user.ValidDate;
                    cmd.Parameters.Add(param);

                    //InvalidDate       
                    param = Provider.CreateParameter();
                    param.ParameterName = "@InvalidDate";
                    param.Value = user.InvalidDate;
                    cmd.Parameters.Add(param);

                    //UserGroup  
                    param = Provider.CreateParameter();
                    param.ParameterName = "@UserGroup";
                    param.Value = user.UserGroup;
                    cmd.Parameters.Add(param);

                    // The return-value parameter is added last. Its Direction, set before the
                    // first call, still holds, so it now receives this procedure's RETURN code.
                    cmd.Parameters.Add(returnParam);

                    cmd.ExecuteNonQuery();

                    // The same parameter object now holds the second procedure's code. The first
                    // code has already been shown, or was zero.
                    myReturn = (int)cmd.Parameters["@myReturn"].Value;
                    if (myReturn != 0)
                    {
                        string userName = user.UserName;
                        Utils.ShowDbOperatorMessage(myReturn, userName);
                    }
                }
            }
        }
        #endregion

        #region 用户信息更新

        /// <summary>
        /// 更新用户指定字段的值
        /// </summary>
        /// <param name="user">用户</param>
        /// <param name="keyName">字段名</param>
        /// <param name="keyValue">新值</param>
        public override void UpdateUser(User user, string keyName, object keyValue)
        {
            //参数合法性检测
            if (user == null || keyName == null)
                throw new ArgumentNullException("user");

            // keyName becomes part of the SQL text and names the column to set; only the new value
            // and the UID are parameters. For example, keyName "DeptId" gives "Update
            // lorviro_Users Set DeptId=@KeyValue Where [UID]=@UID". Only lorviro_Users can be
            // changed, so lorviro_UserEx columns cannot be set this way.
            using (DbConnection cnn = Provider.CreateConnection())
            {
                //打开连接
                cnn.ConnectionString = ConnectionString;
                cnn.Open();

                using (DbCommand cmd = cnn.CreateCommand())
                {
                    //用户
                    string strSql = "Update lorviro_Users Set " + keyName + "=@KeyValue Where [UID]=@UID";
                    cmd.CommandText = strSql;
                    cmd.CommandType = CommandType.Text;

                    DbParameter param = Provider.CreateParameter();
                    param.ParameterName = "@UID";
                    param.Value = user.UID;
                    cmd.Parameters.Add(param);

                    param = Provider.CreateParameter();
                    param.ParameterName = "@KeyValue";

                    // keyValue is passed as given, and its runtime type decides the parameter's
                    // database type.
                    param.Value = keyValue;
                    cmd.Parameters.Add(param);

                    cmd.ExecuteNonQuery();
                }
            }
        }
        #endregion

        #region 删除用户

        /// <summary>
        /// 删除用户
        /// </summary>
        /// <param name="user">用户</param>
        public override void DelUser(User user)
        {
            //参数合法性检测
            if (user == null)
                throw new ArgumentNullException("user");

            string strUID = user.UID.ToString();

            using (DbConnection cnn = Provider.CreateConnection())
            {
                //打开连接
                cnn.ConnectionString = ConnectionString;
                cnn.Open();

                using (DbCommand cmd = cnn.CreateCommand())
                {
                    // Attendance records and enrolment rows are removed by DIN, and then the user
                    // is removed through lorviro_UserDelete by UID. Each statement runs and
                    // completes on its own on the shared connection.
                    cmd.CommandType = CommandType.Text;

                    //删除考勤记录
                    string strSql = "DELETE FROM lorviro_AttRecord Where [DIN]=" + ((long)user.DIN).ToString();

                    // The DIN is cast to long and written into the text as digits. A DIN of 42
                    // gives "DELETE FROM lorviro_AttRecord Where [DIN]=42".
                    cmd.CommandText = strSql;
                    cmd.ExecuteNonQuery();

                    //删除指纹
                    strSql = "DELETE FROM lorviro_Enroll Where DIN=" + ((long)user.DIN).ToString();

                    cmd.CommandText = strSql;
                    cmd.ExecuteNonQuery();

                    // The same command switches to a stored procedure call. The two text deletes
                    // ran with no parameters, so @UID is the only parameter the procedure
                    // receives.
                    cmd.CommandType = CommandType.StoredProcedure;
                    //删除用户

                    strSql = "lorviro_UserDelete";

                    cmd.CommandText = strSql;
                    DbParameter param = Provider.CreateParameter();
                    param.ParameterName = "@UID";
                    param.Value = user.UID;
                    cmd.Parameters.Add(param);

                    // If either text delete throws, the method leaves before the procedure runs,
                    // and any rows already deleted stay deleted.
                    cmd.ExecuteNonQuery();
                }
            }
        }
        #endregion

        #region 块更新用户信息

        /// <summary>
        /// 块更新用户信息
        /// </summary>
        /// <param name="users">用户集合</param>
        /// <param name="table">表名</param>
        /// <param name="item">字段名</param>
        /// <param name="value">新值</param>
        public override void BatchUpdateUserInfo(List<User> users, string table, string item, string value)
        {
            //参数合法性检测
            if (users == null)
                throw new ArgumentNullException("users");

            // The UIDs become a comma-separated list with a comma after every element except the
            // last. UIDs 3, 7 and 9 give "3,7,9".
            StringBuilder UIDs = new StringBuilder();

            //取得所有要更新的人的UID
            int count = users.Count;
            // An empty users list leaves the string empty, so the statement ends in "in ()". SQL
            // Server does not accept that syntax, and ExecuteNonQuery then throws.
            for (int i = 0; i < count; i++)
            {
                if (i < count - 1)
                    UIDs.AppendFormat("{0},", users[i].UID);
                else
                    UIDs.Append(users[i].UID);
            }

            using (DbConnection cnn = Provider.CreateConnection())
            {
                //打开连接
                cnn.ConnectionString = ConnectionString;
                cnn.Open();

                using (DbCommand cmd = cnn.CreateCommand())
                {
                    // table is appended to tablePrefix, item is wrapped in brackets, and the UID
                    // list is inserted as text; only the value is a parameter. With item "DeptId"
                    // and UIDs "3,7", the text ends "SET [DeptId]=@value Where [UID] in (3,7)".
                    string strSql = string.Format("UPDATE {0}{1} SET [{2}]=@value Where [UID] in ({3})", tablePrefix, table, item, UIDs.ToString());

                    cmd.CommandText = strSql;
                    cmd.CommandType = CommandType.Text;

                    DbParameter param = Provider.CreateParameter();
                    param.ParameterName = "@value";
                    // A null value is stored as an empty string. The value is always sent as a
                    // string, whatever type the target column has.
                    param.Value = value ?? string.Empty;
                    cmd.Parameters.Add(param);

                    cmd.ExecuteNonQuery();
                }
            }
        }
        #endregion

        #region 获取所有UserColumn数据          
        /// <summary>
        /// 获取所有UserColumn数据
        /// </summary>
        /// <returns></returns>
        public override List<UserColumn> GetAllUserColumn()
        {
            List<UserColumn> userColumns = new List<UserColumn>();

            using (DbConnection cnn = Provider.CreateConnection())
            {
                //连接字符串
                cnn.ConnectionString = ConnectionString;

                using (DbCommand cmd = cnn.CreateCommand())
                {
                    // Sorted by UID, then ReportId, then ColumnName, so the column rows for one
                    // user and report are next to each other in the returned list.
                    string strSql = "Select [UserColumnId], [UID], [ReportId], [ColumnName], [Visible],[Width] From lorviro_UserColumns Order By [UID],[ReportId],[ColumnName] ASC";

                    cmd.CommandText = strSql;
                    cmd.CommandType = CommandType.Text;

                    cnn.Open();

                    using (DbDataReader dr = cmd.ExecuteReader())
                    {
                        while (dr.Read())
                        {
                            int userColumnId = dr.GetInt32(0);
                            int uid = dr.GetInt32(1);
                            string reportId = dr.GetString(2);
                            string columnName = dr.GetString(3);
                            bool visible = dr.GetBoolean(4);
                            // A NULL Width becomes 0. Visible must not be NULL, because GetBoolean
                            // throws on a NULL value.
                            int width = dr.IsDBNull(5) ? 0 : dr.GetInt32(5);

                            UserColumn userColumn = new UserColumn();
                            userColumn.ColumnName = columnName;
                            userColumn.UID = uid;
                            userColumn.ReportId = reportId;
                            userColumn.Visible = visible;
                            userColumn.Width = width;

                            userColumns.Add(userColumn);
                        }
                    }
                }
            }
            return userColumns;
        }
        #endregion

        #region 获取UID,ReportId匹配的UserColumn列          
        /// <summary>
        /// 获取UID,ReportId匹配的UserColumn列
        /// </summary>
        /// <returns></returns>
        public override List<UserColumn> GetUserReportColumn(int uid, string reportId)
        {
            List<UserColumn> userColumns = new List<UserColumn>();

            using (DbConnection cnn = Provider.CreateConnection())
            {
                //连接字符串
                cnn.ConnectionString = ConnectionString;

                using (DbCommand cmd = cnn.CreateCommand())
                {
                    string strSql = "Select [UserColumnId], [UID], [ReportId], [ColumnName], [Visible] ,[Width] From lorviro_UserColumns Where (UID =@UID and ReportId=@ReportId) Order By [UID],[ReportId],[ColumnName] ASC";

                    cmd.CommandText = strSql;
                    cmd.CommandType = CommandType.Text;

                    DbParameter param = Provider.CreateParameter();
                    param.ParameterName = "@UID";
                    param.Value = uid;
                    cmd.Parameters.Add(param);

                    param = Provider.CreateParameter();
                    param.ParameterName = "@ReportId";
                    // A null reportId is matched in SQL as an empty string.
                    param.Value = reportId ?? string.Empty;
                    cmd.Parameters.Add(param);

                    cnn.Open();

                    using (DbDataReader dr = cmd.ExecuteReader())
                    {
                        while (dr.Read())
                        {
                            int userColumnId = dr.GetInt32(0);
                            string columnName = dr.GetString(3);
                            bool visible = dr.GetBoolean(4);
                            int width = dr.IsDBNull(5) ? 0 : dr.GetInt32(5);

                            UserColumn userColumn = new UserColumn();
                            userColumn.ColumnName = columnName;
                            // UID and ReportId are copied from the arguments, not from the row.
                            // The WHERE clause makes them equal to the row's values, except that a
                            // null reportId argument stays null on the objects even though the
                            // query matched an empty string.
                            userColumn.UID = uid;
                            userColumn.ReportId = reportId;
                            userColumn.Visible = visible;
                            userColumn.Width = width;

                            userColumns.Add(userColumn);
                        }
                    }
                }
            }
            return userColumns;
        }
        #endregion

        #region 保存UserColumns数据
        /// <summary>
        /// 保存UserColumns集
        ///  对新加的用户，添加默认列表
        /// </summary>
        /// <param name="userColumns">保存UserColumns</param>
        public override void SaveUserColumns(List<UserColumn> userColumns)
        {
            // An empty list is rejected the same way as null, with an ArgumentNullException naming
            // "UserColumns".
            if (userColumns == null || userColumns.Count == 0)
                throw new ArgumentNullException("UserColumns");

            using (DbConnection cnn = Provider.CreateConnection())
            {
                //打开连接
                cnn.ConnectionString = ConnectionString;
                cnn.Open();

                using (DbCommand cmd = cnn.CreateCommand())
                {
                    // Each column is saved by a delete followed by an insert on its UID, ReportId
                    // and ColumnName. An existing row for that key is replaced, and a missing one
                    // is added.
                    for (int i = 0; i < userColumns.Count; i++)
                    {

                        //先删除相同UID、BaseReportId、ColumnName的数据
                        string strSql = "DELETE FROM lorviro_UserColumns Where UID=@UID and ReportId=@ReportId and ColumnName =@ColumnName";

                        //删除
                        cmd.Parameters.Clear();
                        // Clearing at the top of each pass removes the five parameters of the
                        // previous column before this column's three are added.
                        cmd.CommandText = strSql;
                        cmd.CommandType = CommandType.Text;

                        DbParameter param = Provider.CreateParameter();
                        param.ParameterName = "@UID";
                        param.Value = userColumns[i].UID;
                        cmd.Parameters.Add(param);

                        param = Provider.CreateParameter();
                        param.ParameterName = "@ReportId";
                        param.Value = userColumns[i].ReportId;
                        cmd.Parameters.Add(param);

                        param = Provider.CreateParameter();
                        param.ParameterName = "@ColumnName";
                        param.Value = userColumns[i].ColumnName;
                        cmd.Parameters.Add(param);

                        cmd.ExecuteNonQuery();


                        //再插入修改的信息
                        strSql = "INSERT INTO lorviro_UserColumns ([UID], [ReportId], [ColumnName], [Visible],[Width]) Values(@UID, @ReportId, @ColumnName, @Visible,@Width)";

                        // The insert reuses the three parameters still attached from the delete
                        // and adds @Visible and @Width to them.
                        cmd.CommandText = strSql;
                        param = Provider.CreateParameter();
                        param.ParameterName = "@Visible";
                        param.Value = userColumns[i].Visible;
                        cmd.Parameters.Add(param);

                        param = Provider.CreateParameter();
                        param.ParameterName = "@Width";
                        param.Value = userColumns[i].Width;
                        cmd.Parameters.Add(param);

                        cmd.ExecuteNonQuery();
                    }
                }
            }
        }
        #endregion
        #region 保存UserColumns数据
        /// <summary>
        /// 新加或编辑单条UserColumn
        ///  对新加的用户，添加默认列表
        /// </summary>
        /// <param name="userColumn">保存UserColumn</param>
        public override void SaveUserColumn(UserColumn userColumn)
        {
            if (userColumn == null)
                throw new ArgumentNullException("UserColumns");
            //先调用SaveUserColumns方法，用于自动添加用户操作
            List<UserColumn> userColumnList = new List<UserColumn>();
            userColumnList.Add(userColumn);
            // SaveUserColumns opens and closes its own connection before the connection below is
            // created, so the two connections never overlap. Any exception it throws leaves this
            // method before the second connection opens.
            SaveUserColumns(userColumnList);
            using (DbConnection cnn = Provider.CreateConnection())
            {
                //打开连接
                cnn.ConnectionString = ConnectionString;
                cnn.Open();

                using (DbCommand cmd = cnn.CreateCommand())
                {

                    //先删除相同UID、BaseReportId、ColumnName的数据
                    string strSql = "DELETE FROM lorviro_UserColumns Where UID=@UID and ReportId=@ReportId and ColumnName =@ColumnName";

                    //删除
                    cmd.CommandText = strSql;
                    cmd.CommandType = CommandType.Text;

                    DbParameter uidParam = Provider.CreateParameter();
                    uidParam.ParameterName = "@UID";
                    uidParam.Value = userColumn.UID;
                    cmd.Parameters.Add(uidParam);

                    DbParameter reportIdParam = Provider.CreateParameter();
                    reportIdParam.ParameterName = "@ReportId";
                    reportIdParam.Value = userColumn.ReportId;
                    cmd.Parameters.Add(reportIdParam);

                    DbParameter columnNameParam = Provider.CreateParameter();
                    columnNameParam.ParameterName = "@ColumnName";
                    columnNameParam.Value = userColumn.ColumnName;
                    cmd.Parameters.Add(columnNameParam);

                    cmd.ExecuteNonQuery();

                    //再插入修改的信息
                    strSql = "INSERT INTO lorviro_UserColumns ([UID], [ReportId], [ColumnName], [Visible],[Width]) Values(@UID, @ReportId, @ColumnName, @Visible,@Width)";

                    cmd.CommandText = strSql;
                    // After Clear, the three kept parameter objects are added back in the same
                    // order as for the delete, followed by the new @Visible and @Width.
                    cmd.Parameters.Clear();
                    cmd.Parameters.Add(uidParam);
                    cmd.Parameters.Add(reportIdParam);
                    cmd.Parameters.Add(columnNameParam);
                    DbParameter param = Provider.CreateParameter();
                    param.ParameterName = "@Visible";
                    param.Value = userColumn.Visible;
                    cmd.Parameters.Add(param);

                    param = Provider.CreateParameter();
                    param.ParameterName = "@Width";
                    param.Value = userColumn.Width;
                    cmd.Parameters.Add(param);

                    cmd.ExecuteNonQuery();
                }
            }
        }
        #endregion
        #region 删除UserColumns数据
        /// <summary>
        /// 删除UserColumns集
        /// </summary>
        /// <param name="userColumn">删除的UserColumn</param>
        public override void DelUserColumns(UserColumn userColumn)
        {
            // Rejects null with an ArgumentNullException naming "UserColumn", before any
            // connection is opened.
            if (userColumn == null)
                throw new ArgumentNullException("UserColumn");

            using (DbConnection cnn = Provider.CreateConnection())
            {
                //打开连接
                cnn.ConnectionString = ConnectionString;
                cnn.Open();

                using (DbCommand cmd = cnn.CreateCommand())
                {
                    //删除相关UID的数据
                    string strSql = "DELETE FROM lorviro_UserColumns Where UID=@UID and ReportId=@ReportId";

                    // The match uses only UID and ReportId, so every column row of that user's
                    // report is removed, not just the named column. The ColumnName, Visible and
                    // Width of userColumn are never read.
                    cmd.CommandText = strSql;
                    cmd.CommandType = CommandType.Text;

                    DbParameter param = Provider.CreateParameter();
                    param.ParameterName = "@UID";
                    param.Value = userColumn.UID;
                    cmd.Parameters.Add(param);

                    param = Provider.CreateParameter();
                    param.ParameterName = "@ReportId";
                    param.Value = userColumn.ReportId;
                    cmd.Parameters.Add(param);

                    cmd.ExecuteNonQuery();
                }
            }
        }
        #endregion
    }
}
