/*
 * Reads and writes attendance data in an Access database: shift assignments per duty day,
 * per-report column layouts for each user, the departments and roles linked to a user, computed
 * attendance result rows, and the resource links of a role. Most methods create a connection
 * through Provider, set it to ConnectionString, run one or more commands and let the using blocks
 * close everything. No state is shared between calls beyond those members and DateTimeFormat. Save
 * methods clear the matching rows and insert fresh ones instead of updating in place. Two further
 * methods check that a chosen file is this application's database and compact the current database
 * file.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.OleDb;
using System.Text;
using System.Windows.Forms;

using LORVIRO.Core;
using LORVIRO.DAL;
using LORVIRO.Entity;

namespace LORVIRO.Providers
{
    public partial class AccessAttProvider : AttProvider
    {
        #region "public virtual void DelRoleResources( Role role )"
        /// <summary>
        /// Removes every lorviro_RoleResources row whose RoleId equals the role's id. Other tables
        /// that refer to the role are left untouched.
        /// </summary>
        public override void DelRoleResources(Role role)
        {
            // A null role is rejected before any connection is opened, so nothing is written.
            if (role == null) throw new ArgumentNullException("Role");

            using (DbConnection conn = Provider.CreateConnection())
            {
                conn.ConnectionString = ConnectionString;
                conn.Open();

                using (DbCommand cmd = conn.CreateCommand())
                {
                    // The role id is passed as a parameter instead of being put into the SQL text.
                    string sqlCmd = "DELETE FROM lorviro_RoleResources Where RoleId=@RoleId";
                    cmd.CommandText = sqlCmd;
                    cmd.CommandType = CommandType.Text;

                    DbParameter param;

                    param = Provider.CreateParameter();
                    param.ParameterName = "@RoleId";
                    param.Value = role.RoleId;
                    cmd.Parameters.Add(param);

                    cmd.ExecuteNonQuery();
                }
            }
        }
        #endregion

        #region "public virtual List<ShiftRecord> GetAllShiftRecords()"
        /// <summary>
        /// Loads the whole lorviro_ShiftRecord table, ordered by ID, into new ShiftRecord objects.
        /// Returns an empty list when the table has no rows.
        /// </summary>
        public override List<ShiftRecord> GetAllShiftRecords()
        {
            List<ShiftRecord> results = new List<ShiftRecord>();

            using (DbConnection conn = Provider.CreateConnection())
            {
                conn.ConnectionString = ConnectionString;

                using (DbCommand cmd = conn.CreateCommand())
                {
                    // The reader below reads columns by position, so this column order must stay
                    // as it is. Columns read without an IsDBNull check must have a value in every
                    // row, or the typed Get call throws.
                    string commandText = "Select [ID], [UID], [DutyDay], [ShiftId], [CreateUID], [CreateDate], [LastUpdatedDate], [LastUpdatedUID] from lorviro_ShiftRecord Order By ID ASC";
                    cmd.CommandText = commandText;
                    cmd.CommandType = CommandType.Text;

                    conn.Open();

                    using (DbDataReader reader = cmd.ExecuteReader())
                    {
                        // Each row becomes one ShiftRecord, with fields copied one to one from
                        // ordinals 0 to 7.
                        while (reader.Read())
                        {
                            int c1 = reader.GetInt32(0);
                            int c2 = reader.GetInt32(1);
                            DateTime c3 = reader.GetDateTime(2);
                            string c4 = reader.GetString(3);
                            int c5 = reader.GetInt32(4);
                            DateTime c6 = reader.GetDateTime(5);
                            DateTime c7 = reader.GetDateTime(6);
                            int c8 = reader.GetInt32(7);

                            ShiftRecord item = new ShiftRecord();
                            item.ID = c1;
                            item.UID = c2;
                            item.DutyDay = c3;
                            item.ShiftId = c4;
                            item.CreateUID = c5;
                            item.CreateDate = c6;
                            item.LastUpdatedDate = c7;
                            item.LastUpdatedUID = c8;

                            results.Add(item);
                        }
                    }
                }
            }

            return results;
        }
        #endregion

        #region "public virtual List<ShiftRecord> GetShiftRecords( User user, DateTime fromDate, DateTime toDate )"
        /// <summary>
        /// Wraps the single user in a one-item list and hands it to the list overload, so both
        /// overloads run the same query.
        /// </summary>
        public override List<ShiftRecord> GetShiftRecords(User user, DateTime fromDate, DateTime toDate)
        {
            if (user == null) throw new ArgumentNullException("user");

            List<User> users = new List<User>();
            users.Add(user);
            List<ShiftRecord> results = new List<ShiftRecord>();
            // The list created just above is replaced by the one the list overload returns.
            results = GetShiftRecords(users, fromDate, toDate);
            return results;
        }
        #endregion

        #region "public virtual List<ShiftRecord> GetShiftRecords( List<User> users, DateTime fromDate, DateTime toDate )"
        /// <summary>
        /// 从数据库中获取指定人员、指定时间范围的班组设置记录
        /// </summary>
        /// <param name="users">人员</param>
        /// <param name="fromDate">起始日期</param>
        /// <param name="toDate">结束日期</param>
        /// <returns>符合查询条件的班组设置记录</returns>
        public override List<ShiftRecord> GetShiftRecords(List<User> users, DateTime fromDate, DateTime toDate)
        {
            // Utils.GenUIDList turns the users into the UID text placed inside the IN (...)
            // clause. No placeholder is added here, so its text is used as it is.
            string strUIDs = Utils.GenUIDList(users);
            List<ShiftRecord> results = new List<ShiftRecord>();

            using (DbConnection conn = Provider.CreateConnection())
            {
                conn.ConnectionString = ConnectionString;

                using (DbCommand cmd = conn.CreateCommand())
                {
                    // Both bounds are inclusive. The dates are written as Access date literals
                    // wrapped in '#' and formatted with DateTimeFormat, so that format must be one
                    // the database parses as a date. For example, fromDate 1 March and toDate 31
                    // March keep rows whose DutyDay falls in that range and whose UID is in the
                    // list.
                    string commandText = "Select [ID], [UID], [DutyDay], [ShiftId], [CreateUID], [CreateDate], [LastUpdatedDate], [LastUpdatedUID] from lorviro_ShiftRecord Where [DutyDay]>= #" + fromDate.ToString(DateTimeFormat) + "# AND [DutyDay]<=#" + toDate.ToString(DateTimeFormat) + " #and UID in (" + strUIDs + " )";
                    cmd.CommandText = commandText;
                    cmd.CommandType = CommandType.Text;

                    conn.Open();

                    using (DbDataReader reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            // Same positional mapping as GetAllShiftRecords. No ORDER BY is given,
                            // so rows come back in whatever order the database returns them.
                            int c1 = reader.GetInt32(0);
                            int c2 = reader.GetInt32(1);
                            DateTime c3 = reader.GetDateTime(2);
                            string c4 = reader.GetString(3);
                            int c5 = reader.GetInt32(4);
                            DateTime c6 = reader.GetDateTime(5);
                            DateTime c7 = reader.GetDateTime(6);
                            int c8 = reader.GetInt32(7);

                            ShiftRecord item = new ShiftRecord();
                            item.ID = c1;
                            item.UID = c2;
                            item.DutyDay = c3;
                            item.ShiftId = c4;
                            item.CreateUID = c5;
                            item.CreateDate = c6;
                            item.LastUpdatedDate = c7;
                            item.LastUpdatedUID = c8;

                            results.Add(item);
                        }
                    }
                }
            }
            return results;
        }
        #endregion

        #region "public virtual List<ShiftRecord> GetShiftRecords( DateTime fromDate, DateTime toDate )"
        /// <summary>
        /// 从数据库中获取指定时间范围的班组设置记录（所有人）
        /// </summary>
        /// <param name="fromDate">起始日期</param>
        /// <param name="toDate">结束日期</param>
        /// <returns>符合查询条件的班组设置记录</returns>
        public override List<ShiftRecord> GetShiftRecords(DateTime fromDate, DateTime toDate)
        {
            // Same query as the user-filtered overload without the UID condition, so it returns
            // the shift records of every user within the inclusive date range.
            List<ShiftRecord> results = new List<ShiftRecord>();

            using (DbConnection conn = Provider.CreateConnection())
            {
                conn.ConnectionString = ConnectionString;

                using (DbCommand cmd = conn.CreateCommand())
                {
                    // The '#' delimiters make the formatted dates Access date literals. Unlike
                    // GetAllShiftRecords, this query has no ORDER BY.
                    string commandText = "Select [ID], [UID], [DutyDay], [ShiftId], [CreateUID], [CreateDate], [LastUpdatedDate], [LastUpdatedUID] from lorviro_ShiftRecord Where [DutyDay]>= #" + fromDate.ToString(DateTimeFormat) + "# AND [DutyDay]<=#" + toDate.ToString(DateTimeFormat) + " #";
                    cmd.CommandText = commandText;
                    cmd.CommandType = CommandType.Text;

                    conn.Open();

                    using (DbDataReader reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            int c1 = reader.GetInt32(0);
                            int c2 = reader.GetInt32(1);
                            DateTime c3 = reader.GetDateTime(2);
                            string c4 = reader.GetString(3);
                            int c5 = reader.GetInt32(4);
                            DateTime c6 = reader.GetDateTime(5);
                            DateTime c7 = reader.GetDateTime(6);
                            int c8 = reader.GetInt32(7);

                            ShiftRecord item = new ShiftRecord();
                            item.ID = c1;
                            item.UID = c2;
                            item.DutyDay = c3;
                            item.ShiftId = c4;
                            item.CreateUID = c5;
                            item.CreateDate = c6;
                            item.LastUpdatedDate = c7;
                            item.LastUpdatedUID = c8;

                            results.Add(item);
                        }
                    }
                }
            }
            return results;
        }
        #endregion

        #region "public virtual void SaveShiftRecord( ShiftRecord shiftRecord )"
        /// <summary>
        /// 保存指定的班组设置记录至数据库中
        /// </summary>
        /// <param name="shiftRecord">班组设置记录对象</param>
        public override void SaveShiftRecord(ShiftRecord shiftRecord)
        {
            // Saves by deleting and then inserting, keyed on shiftRecord.ID. The record's own ID
            // is written back, so IDs are not generated by the database here.
            if (shiftRecord == null) throw new ArgumentNullException("shiftRecord");

            using (DbConnection conn = Provider.CreateConnection())
            {
                conn.ConnectionString = ConnectionString;
                conn.Open();

                using (DbCommand cmd = conn.CreateCommand())
                {
                    // The delete statement is prepared first but only runs for records that are
                    // not new, because a new record has no stored row to remove.
                    string sqlCmd = "Delete From lorviro_ShiftRecord where ID = " + shiftRecord.ID.ToString();
                    cmd.CommandText = sqlCmd;

                    // For an existing record the old row goes first, so the insert below does not
                    // collide with it on ID.
                    if (!shiftRecord.IsNew)
                    {
                        cmd.ExecuteNonQuery();
                    }

                    // A ShiftId equal to string.Empty skips the insert. Saving an existing record
                    // with an empty ShiftId therefore only deletes it, which is how a shift
                    // assignment is cleared. A null ShiftId is not equal to string.Empty, so it
                    // still reaches the insert.
                    if (!(shiftRecord.ShiftId == string.Empty))
                    {
                        // Numeric fields and the three dates are written straight into the SQL
                        // text, with the dates as '#' literals. Only ShiftId goes through a
                        // parameter.
                        sqlCmd = "INSERT INTO lorviro_ShiftRecord([ID], [UID], [DutyDay], [ShiftId], [CreateUID], [CreateDate], [LastUpdatedDate], [LastUpdatedUID]) Values(" + shiftRecord.ID.ToString() + ", " + shiftRecord.UID.ToString() + ", #" + shiftRecord.DutyDay.ToString(DateTimeFormat) + "#, @ShiftId, " + shiftRecord.CreateUID.ToString() + ", #" + shiftRecord.CreateDate.ToString(DateTimeFormat) + "#, #" + shiftRecord.LastUpdatedDate.ToString(DateTimeFormat) + "#, " + shiftRecord.LastUpdatedUID.ToString() + ")";
                        cmd.CommandText = sqlCmd;

                        DbParameter param = Provider.CreateParameter();
                        param.ParameterName = "@ShiftId";
                        // A null ShiftId is stored as an empty string.
                        param.Value = shiftRecord.ShiftId ?? string.Empty;
                        cmd.Parameters.Add(param);

                        cmd.ExecuteNonQuery();
                    }
                }
            }
        }
        #endregion

        #region "public virtual void DelShiftRecord( ShiftRecord shiftRecord )"
        /// <summary>
        /// 从数据库中删除指定的班组设置记录
        /// </summary>
        /// <param name="shiftRecord">班组设置记录对象</param>
        public override void DelShiftRecord(ShiftRecord shiftRecord)
        {
            // Deletes the single lorviro_ShiftRecord row whose ID matches the record. The other
            // fields of the record are not consulted.
            if (shiftRecord == null) throw new ArgumentNullException("shiftRecord");

            using (DbConnection conn = Provider.CreateConnection())
            {
                conn.ConnectionString = ConnectionString;
                conn.Open();

                using (DbCommand cmd = conn.CreateCommand())
                {
                    // The ID is written straight into the SQL text.
                    string sqlCmd = "Delete From lorviro_ShiftRecord where ID = " + shiftRecord.ID.ToString();
                    cmd.CommandText = sqlCmd;
                    cmd.CommandType = CommandType.Text;
                    DbParameter param;

                    param = Provider.CreateParameter();
                    param.ParameterName = "@ID";
                    param.Value = shiftRecord.ID;
                    cmd.Parameters.Add(param);

                    cmd.ExecuteNonQuery();
                }
            }
        }
        #endregion
                
        #region "public virtual List<UserColumn> GetAllUserColumn()"
        /// <summary>
        /// 获取所有的栏目设置记录
        /// </summary>
        /// <returns>符合查询条件的栏目设置记录</returns>
        public override List<UserColumn> GetAllUserColumn()
        {
            // Loads every user column setting, ordered by UID, then ReportId, then ColumnName. The
            // order groups the settings of each user and report together.
            List<UserColumn> results = new List<UserColumn>();

            using (DbConnection conn = Provider.CreateConnection())
            {
                conn.ConnectionString = ConnectionString;

                using (DbCommand cmd = conn.CreateCommand())
                {
                    // Ordinal 0 (UserColumnId) is read but not copied onto the item. Ordinals 1 to
                    // 5 fill UID, ReportId, ColumnName, Visible and Width.
                    string commandText = "Select [UserColumnId], [UID], [ReportId], [ColumnName], [Visible],[Width]"
                        + "  From lorviro_UserColumns Order By [UID],[ReportId],[ColumnName] ASC";
                    cmd.CommandText = commandText;
                    cmd.CommandType = CommandType.Text;

                    conn.Open();

                    using (DbDataReader reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            int c1 = reader.GetInt32(0);
                            int c2 = reader.GetInt32(1);
                            string c3 = reader.GetString(2);
                            string c4 = reader.GetString(3);
                            bool c5 = reader.GetBoolean(4);
                            // A null Width is read as 0, so callers see 0 where the database has
                            // no width.
                            int c6 = (reader.IsDBNull(5)) ? 0 : reader.GetInt32(5);

                            UserColumn item = new UserColumn();
                            item.ColumnName = c4;
                            item.UID = c2;
                            item.ReportId = c3;
                            item.Visible = c5;
                            item.Width = c6;

                            results.Add(item);
                        }
                    }
                }
            }

            return results;
        }
        #endregion

        #region "public virtual List<UserColumn> GetUserReportColumn( int uid, string reportId )"
        /// <summary>
        /// 获取指定人员、指定报表的栏目设置记录
        /// </summary>
        /// <returns>符合查询条件的栏目设置记录</returns>
        public override List<UserColumn> GetUserReportColumn(int uid, string reportId)
        {
            // Returns the column settings of one user for one report, ordered by column name. An
            // unknown uid or report gives an empty list.
            List<UserColumn> results = new List<UserColumn>();

            using (DbConnection conn = Provider.CreateConnection())
            {
                conn.ConnectionString = ConnectionString;

                using (DbCommand cmd = conn.CreateCommand())
                {
                    // uid is an int, so it goes straight into the SQL text as digits. The report
                    // id is passed as the @ReportId parameter.
                    string commandText = "Select [UserColumnId], [UID], [ReportId], [ColumnName], [Visible] ,[Width]"
                        + " From lorviro_UserColumns Where (UID =" + uid.ToString() + " and ReportId=@ReportId) Order By [UID],[ReportId],[ColumnName] ASC";
                    cmd.CommandText = commandText;
                    cmd.CommandType = CommandType.Text;

                    DbParameter param = Provider.CreateParameter();
                    param.ParameterName = "@ReportId";
                    // A null reportId is sent as an empty string, so it only matches rows stored
                    // with an empty ReportId.
                    param.Value = reportId ?? string.Empty;
                    cmd.Parameters.Add(param);

                    conn.Open();

                    using (DbDataReader reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            int c1 = reader.GetInt32(0);
                            string c4 = reader.GetString(3);
                            bool c5 = reader.GetBoolean(4);
                            int c6 = (reader.IsDBNull(5)) ? 0 : reader.GetInt32(5);

                            UserColumn item = new UserColumn();
                            item.ColumnName = c4;
                            // UID and ReportId are taken from the arguments instead of the reader,
                            // because the WHERE clause already fixes them. Only ordinals 3 to 5
                            // are copied from each row.
                            item.UID = uid;
                            item.ReportId = reportId;
                            item.Visible = c5;
                            item.Width = c6;

                            results.Add(item);
                        }
                    }
                }
            }

            return results;
        }
        #endregion

        #region "public virtual void SaveUserColumns( List<UserColumn> userColumns )"
        /// <summary>
        /// 保存指定的栏目设置记录至数据库中
        /// </summary>
        public override void SaveUserColumns(List<UserColumn> userColumns)
        {
            // An empty list is refused in the same way as null, both with ArgumentNullException,
            // so at least one column must be passed.
            if (userColumns == null || userColumns.Count == 0) throw new ArgumentNullException("UserColumns");

            using (DbConnection conn = Provider.CreateConnection())
            {
                conn.ConnectionString = ConnectionString;
                conn.Open();

                // A single command object is reused for every column. Its text and parameters are
                // reset at the start of each pass.
                using (DbCommand cmd = conn.CreateCommand())
                {
                    for (int i = 0; i < userColumns.Count; i++)
                    {
                        // Each column is saved on its own: any row with the same UID, ReportId and
                        // ColumnName is removed, then one row is inserted. The key (UID, ReportId,
                        // ColumnName) therefore holds at most one row after a save through this
                        // method.
                        string sqlCmd = "DELETE FROM lorviro_UserColumns Where UID=@UID and ReportId=@ReportId and ColumnName =@ColumnName";
                        // Clearing drops the five parameters left over from the previous column's
                        // insert before the delete parameters are added.
                        cmd.Parameters.Clear();
                        cmd.CommandText = sqlCmd;
                        cmd.CommandType = CommandType.Text;
                        //要使用参数化查询
                        DbParameter param;

                        param = Provider.CreateParameter();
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

                        // Each column runs its own statements, so if a later column fails, the
                        // columns saved before it stay saved.
                        cmd.ExecuteNonQuery();

                        // The insert keeps the @UID, @ReportId and @ColumnName parameters already
                        // on the command and appends @Visible and @Width. The parameter collection
                        // then follows the order of the VALUES list.
                        sqlCmd = "INSERT INTO lorviro_UserColumns ([UID], [ReportId], [ColumnName], [Visible],[Width]) Values(@UID, @ReportId, @ColumnName, @Visible,@Width)";
                        cmd.CommandText = sqlCmd;

                        param = Provider.CreateParameter();
                        param.ParameterName = "@Visible";
                        param.Value = userColumns[i].Visible;
                        cmd.Parameters.Add(param);

                        param = Provider.CreateParameter();
                        param.ParameterName = "@Width";
                        param.Value = userColumns[i].Width;
                        cmd.Parameters.Add(param);

                        // Each pass executes two statements, so n columns cost 2n commands on one
                        // open connection.
                        cmd.ExecuteNonQuery();
                    }
                }
            }
        }
        #endregion



        #region "public virtual void SaveUserColumn( UserColumn userColumn )"
        /// <summary>
        /// 保存指定的栏目设置记录至数据库中
        /// </summary>
        /// <param name="userColumn">栏目设置记录对象</param>
        public override void SaveUserColumn(UserColumn userColumn)
        {
            // Wraps the single column in a list so it takes the same delete-then-insert path as
            // SaveUserColumns. The null check here keeps a null item out of that list.
            if (userColumn == null) throw new ArgumentNullException("UserColumns");
            List<UserColumn> userColumns = new List<UserColumn>();
            userColumns.Add(userColumn);
            SaveUserColumns(userColumns);
        }
        #endregion

        #region "public virtual void DelUserColumns( UserColumn userColumn )"
        /// <summary>
        /// 从数据库中删除指定的栏目设置记录
        /// </summary>
        /// <param name="userColumn">栏目设置记录对象</param>
        public override void DelUserColumns(UserColumn userColumn)
        {
            // Removes every column setting of the given user for the given report. ColumnName is
            // not part of the condition, so the whole report layout for that user is cleared.
            if (userColumn == null) throw new ArgumentNullException("UserColumn");

            using (DbConnection conn = Provider.CreateConnection())
            {
                conn.ConnectionString = ConnectionString;
                conn.Open();

                using (DbCommand cmd = conn.CreateCommand())
                {
                    // Only UID and ReportId are matched. One call resets all of the user's columns
                    // for that report.
                    string sqlCmd = "DELETE FROM lorviro_UserColumns Where UID=@UID and ReportId=@ReportId";
                    cmd.CommandText = sqlCmd;
                    cmd.CommandType = CommandType.Text;
                    //要使用参数化查询
                    DbParameter param;

                    param = Provider.CreateParameter();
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

        #region "public virtual List<UserDept> GetAllUserDepts()"
        /// <summary>
        /// 获取所有的人员部门管辖数据
        /// </summary>
        public override List<UserDept> GetAllUserDepts()
        {
            // Loads every user-to-department link without filtering or ordering.
            List<UserDept> results = new List<UserDept>();

            using (DbConnection conn = Provider.CreateConnection())
            {
                conn.ConnectionString = ConnectionString;

                using (DbCommand cmd = conn.CreateCommand())
                {
                    string commandText = "SELECT [UserDeptId], [UID], [DeptId] FROM lorviro_UserDepts ";
                    cmd.CommandText = commandText;
                    cmd.CommandType = CommandType.Text;

                    conn.Open();

                    using (DbDataReader reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            int c1 = reader.GetInt32(0);
                            int c2 = reader.GetInt32(1);
                            // DeptId is text, and a null value is returned as string.Empty instead
                            // of null.
                            string c9 = (reader.IsDBNull(2)) ? string.Empty : reader.GetString(2);

                            UserDept item = new UserDept();
                            item.UserDeptId = c1;
                            item.UID = c2;
                            item.DeptId = c9;

                            results.Add(item);
                        }
                    }
                }
            }

            return results;
        }
        #endregion

        #region "public virtual void SaveUserDepts( List<UserDept> items )"
        /// <summary>
        /// 保存指定的人员部门管辖数据至数据库中
        /// </summary>
        /// <param name="items">人员部门管辖数据</param>
        public override void SaveUserDepts(List<UserDept> items)
        {
            // Replaces the department links of one user. All rows of that user are deleted, then
            // one row is inserted per item.
            if (items == null) throw new ArgumentNullException("UserDept");

            using (DbConnection conn = Provider.CreateConnection())
            {
                conn.ConnectionString = ConnectionString;
                conn.Open();

                using (DbCommand cmd = conn.CreateCommand())
                {
                    string sqlCmd = "DELETE FROM lorviro_UserDepts Where UID=@UID";
                    cmd.CommandText = sqlCmd;
                    cmd.CommandType = CommandType.Text;
                    //要使用参数化查询
                    DbParameter param;

                    param = Provider.CreateParameter();
                    param.ParameterName = "@UID";
                    // Only the first item's UID decides which rows are cleared, so the items are
                    // expected to share one UID. The list must hold at least one item, because
                    // items[0] is read even though only null is checked above.
                    param.Value = items[0].UID;
                    cmd.Parameters.Add(param);

                    cmd.ExecuteNonQuery();

                    sqlCmd = "INSERT INTO lorviro_UserDepts (UID, DeptId) VALUES (@UID, @DeptId)";

                    // The delete parameter object is reused: after Clear it gets each item's UID
                    // and is added back ahead of a new @DeptId parameter, matching the column
                    // order of the insert.
                    for (int i = 0; i < items.Count; i++)
                    {
                        cmd.CommandText = sqlCmd;
                        // Clear also removes the @DeptId of the previous pass, so each insert
                        // carries exactly two parameters.
                        cmd.Parameters.Clear();
                        param.Value = items[i].UID;
                        cmd.Parameters.Add(param);

                        DbParameter deptParam = Provider.CreateParameter();
                        deptParam.ParameterName = "@DeptId";
                        deptParam.Value = items[i].DeptId;
                        cmd.Parameters.Add(deptParam);
                        cmd.ExecuteNonQuery();
                    }
                }
            }
        }
        #endregion

        #region "public virtual void DelUserDepts( User user )"
        /// <summary>
        /// 删除指定的人员部门管辖数据至数据库中
        /// </summary>
        /// <param name="user">人员对象</param>
        public override void DelUserDepts(User user)
        {
            // Deletes all department links of the user, keyed on UID.
            if (user == null) throw new ArgumentNullException("User");

            using (DbConnection conn = Provider.CreateConnection())
            {
                conn.ConnectionString = ConnectionString;
                conn.Open();

                using (DbCommand cmd = conn.CreateCommand())
                {
                    string sqlCmd = "DELETE FROM lorviro_UserDepts Where UID=@UID";
                    cmd.CommandText = sqlCmd;
                    cmd.CommandType = CommandType.Text;
                    //要使用参数化查询
                    DbParameter param;

                    param = Provider.CreateParameter();
                    param.ParameterName = "@UID";
                    param.Value = user.UID;
                    cmd.Parameters.Add(param);

                    cmd.ExecuteNonQuery();
                }
            }
        }
        #endregion



        #region "public virtual List<UserRole> GetAllUserRoles()"
        /// <summary>
        /// 获取所有的人员角色数据
        /// </summary>
        public override List<UserRole> GetAllUserRoles()
        {
            // Loads every user-to-role link without filtering or ordering. Unlike departments,
            // RoleId is an integer and is read without a null check.
            List<UserRole> results = new List<UserRole>();

            using (DbConnection conn = Provider.CreateConnection())
            {
                conn.ConnectionString = ConnectionString;

                using (DbCommand cmd = conn.CreateCommand())
                {
                    string commandText = "SELECT [UserRoleId], [UID], [RoleId] FROM lorviro_UserRoles ";
                    cmd.CommandText = commandText;
                    cmd.CommandType = CommandType.Text;

                    conn.Open();

                    using (DbDataReader reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            int c1 = reader.GetInt32(0);
                            int c2 = reader.GetInt32(1);
                            // RoleId is an int column here. A null value would make GetInt32
                            // throw.
                            int c9 = reader.GetInt32(2);

                            UserRole item = new UserRole();
                            item.UserRoleId = c1;
                            item.UID = c2;
                            item.RoleId = c9;

                            results.Add(item);
                        }
                    }
                }
            }

            return results;
        }
        #endregion

        #region "public virtual void SaveUserRoles( List<UserRole> items )"
        /// <summary>
        /// 保存指定的人员角色数据至数据库中
        /// </summary>
        /// <param name="items">人员角色数据</param>
        public override void SaveUserRoles(List<UserRole> items)
        {
            // Same replace pattern as SaveUserDepts: every role row of the first item's UID is
            // deleted, then one row per item is inserted.
            if (items == null) throw new ArgumentNullException("UserRoles");

            using (DbConnection conn = Provider.CreateConnection())
            {
                conn.ConnectionString = ConnectionString;
                conn.Open();

                using (DbCommand cmd = conn.CreateCommand())
                {
                    string sqlCmd = "DELETE FROM lorviro_UserRoles Where UID=@UID";
                    cmd.CommandText = sqlCmd;
                    cmd.CommandType = CommandType.Text;
                    //要使用参数化查询
                    DbParameter param;

                    param = Provider.CreateParameter();
                    param.ParameterName = "@UID";
                    // The role rows cleared are those of items[0].UID, so the list must hold at
                    // least one item, all for the same user.
                    param.Value = items[0].UID;
                    cmd.Parameters.Add(param);

                    cmd.ExecuteNonQuery();

                    sqlCmd = "INSERT INTO lorviro_UserRoles (UID, RoleId) VALUES (@UID, @RoleId)";

                    for (int i = 0; i < items.Count; i++)
                    {
                        cmd.CommandText = sqlCmd;
                        cmd.Parameters.Clear();
                        // The @UID parameter from the delete is reused, with each item's UID set
                        // on it before it is added back ahead of the new @RoleId.
                        param.Value = items[i].UID;
                        cmd.Parameters.Add(param);

                        DbParameter roleParam = Provider.CreateParameter();
                        roleParam.ParameterName = "@RoleId";
                        roleParam.Value = items[i].RoleId;
                        cmd.Parameters.Add(roleParam);
                        cmd.ExecuteNonQuery();
                    }
                }
            }
        }
        #endregion

        #region "public virtual void DelUserRoles( User user )"
        /// <summary>
        /// 删除指定的人员角色数据
        /// </summary>
        /// <param name="user">人员对象</param>
        public override void DelUserRoles(User user)
        {
            // Deletes all role links of the user, keyed on UID.
            if (user == null) throw new ArgumentNullException("User");

            using (DbConnection conn = Provider.CreateConnection())
            {
                conn.ConnectionString = ConnectionString;
                conn.Open();

                using (DbCommand cmd = conn.CreateCommand())
                {
                    string sqlCmd = "DELETE FROM lorviro_UserRoles Where UID=@UID";
                    cmd.CommandText = sqlCmd;
                    cmd.CommandType = CommandType.Text;
                    //要使用参数化查询
                    DbParameter param;

                    param = Provider.CreateParameter();
                    param.ParameterName = "@UID";
                    param.Value = user.UID;
                    cmd.Parameters.Add(param);

                    cmd.ExecuteNonQuery();
                }
            }
        }
        #endregion



        #region "public override bool CheckDatabase(string dbFile)"
        /// <summary>
        /// Reports whether dbFile is a database of this system: it opens the file directly,
        /// ignoring ConnectionString, reads the 'systemname' setting and compares it with a fixed
        /// name. The result is false when the value differs, is empty or is missing, or when
        /// opening or querying fails with one of the caught exceptions.
        /// </summary>
        public override bool CheckDatabase(string dbFile)
        {
            bool result = false;
            using (DbConnection conn = Provider.CreateConnection())
            {
                // The OLE DB provider follows Utils.Is64bitOS: ACE 12.0 when it returns true, Jet
                // 4.0 otherwise. The same password is supplied in both cases.
                if (Utils.Is64bitOS())
                {
                    conn.ConnectionString = string.Format("Provider=Microsoft.ACE.OLEDB.12.0;Data Source={0};Jet OLEDB:Database Password={1}", dbFile, "<database-password>");
                }
                else
                {
                    conn.ConnectionString = string.Format("Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0};Jet OLEDB:Database Password={1}", dbFile, "<database-password>");
                }
                // The connection is used through its OleDbConnection type so that OleDbCommand and
                // OleDbException apply.
                using (OleDbConnection oleConn = conn as OleDbConnection)
                {
                    using (OleDbCommand cmd = oleConn.CreateCommand())
                    {
                        string commandText = "SELECT [ItemValue] FROM lorviro_SysSettings Where [Item]='systemname'";
                        cmd.CommandText = commandText;
                        cmd.CommandType = CommandType.Text;
                        try
                        {
                            oleConn.Open();
                            string systemName = (string)cmd.ExecuteScalar();
                            // The comparison ignores case. A missing row makes ExecuteScalar
                            // return null, which the IsNullOrEmpty check turns into false.
                            if (!string.IsNullOrEmpty(systemName) && systemName.Equals("RAMS", StringComparison.OrdinalIgnoreCase))
                            {
                                result = true;
                            }
                        }
                        catch (InvalidOperationException ex)
                        {
                            // InvalidOperationException and OleDbException, for example a missing
                            // or locked file, are passed to Utils.ExceptionManage and the result
                            // stays false. Any other exception reaches the caller.
                            Utils.ExceptionManage(ex);
                        }
                        catch (OleDbException ex)
                        {
                            Utils.ExceptionManage(ex);
                        }
                    }
                }
            }
            // Only the successful match above sets this to true.
            return result;
        }
        #endregion

        #region "public override void CompactDatabase()"

        /// <summary>
        /// Compacts the database: JRO's JetEngine writes a compacted copy to tempdb.mdb in the temp
        /// folder, then the database file is deleted and the copy is moved into its place.
        /// LORVIRO.DAL.Utils.DatabaseFile must name the same file ConnectionString points to,
        /// because the connection string is what gets compacted and the file is what gets replaced.
        /// </summary>
        public override void CompactDatabase()
        {
            string tempFile;
            string connStr = ConnectionString;
            string sourceFile = LORVIRO.DAL.Utils.DatabaseFile;
            object[] Parameters;
            object objJRO = new JRO.JetEngine();
            //获取临时文件夹路径
            tempFile = Environment.GetEnvironmentVariable("TEMP");
            // The TEMP environment variable is used when it is set. Otherwise the path comes from
            // Path.GetTempPath.
            if (string.IsNullOrEmpty(tempFile)) tempFile = System.IO.Path.GetTempPath();
            // For example, TEMP = C:\Temp gives C:\Temp\tempdb.mdb.
            tempFile = string.Format("{0}\\tempdb.mdb", tempFile);
            // The target connection string uses the same provider choice as CheckDatabase: ACE
            // 12.0 when Utils.Is64bitOS returns true, Jet 4.0 otherwise. The compacted copy keeps
            // the database password.
            if (Utils.Is64bitOS())
            {
                Parameters = new object[] { connStr, string.Format("Provider=Microsoft.ACE.OLEDB.12.0;Data Source={0};Jet OLEDB:Database Password={1}", tempFile, "<database-password>") };
            }
            else
            {
                Parameters = new object[] { connStr, string.Format("Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0};Jet OLEDB:Database Password={1}", tempFile, "<database-password>") };
            }
            // JetEngine.CompactDatabase is called late-bound through reflection with (source
            // connection string, target connection string). If it throws, the steps below do not
            // run and the source file is left as it was.
            objJRO.GetType().InvokeMember("CompactDatabase", System.Reflection.BindingFlags.InvokeMethod, null, objJRO, Parameters);

            // The source is deleted only after the compacted copy exists. Between the delete and
            // the move, no file is at the database path.
            System.IO.File.Delete(sourceFile);
            System.IO.File.Move(tempFile, sourceFile);
            objJRO = null;
        }

        #endregion

        #region "统计报表及自定义报表"
        /// <summary>
        /// Returns null rather than a list. Callers get no records from this method.
        /// </summary>
        public override List<AttResultRecord> GetAllAttResultRecord()
        {
            return null;
        }
        /// <summary>
        /// 保存考勤记录
        /// </summary>
        /// <param name="records">考勤记录集合</param>
        public override void SaveAttResultRecord(List<AttResultRecord> records)
        {
            // An empty list is refused in the same way as null. Each record is deleted (unless
            // new) and inserted on one shared connection.
            if (records == null || records.Count == 0) throw new ArgumentNullException("AttResultRecord");

            using (DbConnection conn = Provider.CreateConnection())
            {
                conn.ConnectionString = ConnectionString;
                conn.Open();
                using (DbCommand cmd = conn.CreateCommand())
                {
                    cmd.CommandType = CommandType.Text;
                    foreach (AttResultRecord item in records)
                    {
                        // The record's UID and AttDate are written into the SQL text, so one
                        // delete clears every row of that user on that date.
                        string strSQL = "DELETE FROM lorviro_AttResultRecord Where [UID]=" + item.UID.ToString() + " And [AttDate]=#" + item.AttDate.ToString(DateTimeFormat) + "#";
                        cmd.CommandText = strSQL;
                        cmd.Parameters.Clear();
                        DbParameter param;
                        param = Provider.CreateParameter();
                        param.ParameterName = "@UID";
                        param.Value = item.UID;
                        cmd.Parameters.Add(param);

                        param = Provider.CreateParameter();
                        param.ParameterName = "@AttDate";
                        param.Value = item.AttDate;
                        cmd.Parameters.Add(param);

                        // New records skip the delete, because there is no stored row for them
                        // yet.
                        if (!item.IsNew)
                        {
                            cmd.ExecuteNonQuery();
                        }
                        StringBuilder strSB = new StringBuilder();
                        // The insert is built from item.Values: each key becomes an extra column
                        // name and each value the matching decimal, after the five fixed columns.
                        int count = item.Values.Count;
                        // The table name is tablePrefix followed by AttResultRecord.
                        strSB.Append(string.Format("INSERT INTO {0}AttResultRecord ([UID], [AttDate], [AttId], [TimeString], [Remark], ", tablePrefix));
                        string[] arr1 = new string[count];
                        // Keys and Values are copied into two arrays with the same count, and the
                        // two loops read them at the same index j, so column j is paired with
                        // value j.
                        item.Values.Keys.CopyTo(arr1, 0);
                        for (int j = 0; j < count; j++)
                        {
                            strSB.Append(string.Format("[{0}]", arr1[j]));
                            if (j < count - 1) strSB.Append(", ");
                        }
                        strSB.Append(") Values(");
                        strSB.Append(item.UID);
                        strSB.Append(", #");
                        strSB.Append(item.AttDate.ToString(DateTimeFormat));
                        strSB.Append("#, @AttId, @TimeString, @Remark, ");
                        decimal[] arr2 = new decimal[count];
                        item.Values.Values.CopyTo(arr2, 0);
                        for (int j = 0; j < count; j++)
                        {
                            // Values use InvariantCulture, so a decimal such as 1.5 is written
                            // with a dot whatever the machine's locale. For example, Values {Late:
                            // 2, Early: 0.5} for UID 7 gives "..., [Remark], [Late], [Early])
                            // Values(7, #date#, @AttId, @TimeString, @Remark, 2, 0.5)".
                            strSB.Append(arr2[j].ToString(InvariantCulture));
                            if (j < count - 1) strSB.Append(", ");
                        }
                        strSB.Append(")");
                        cmd.CommandText = strSB.ToString();

                        cmd.Parameters.Clear();
                        param = Provider.CreateParameter();
                        param.ParameterName = "@AttId";
                        // Null text fields are stored as empty strings. The parameters are added
                        // in the order @AttId, @TimeString, @Remark, the same order as in the
                        // VALUES text.
                        param.Value = (object)item.AttId ?? string.Empty;
                        cmd.Parameters.Add(param);

                        param = Provider.CreateParameter();
                        param.ParameterName = "@TimeString";
                        param.Value = (object)item.TimeString ?? string.Empty;
                        cmd.Parameters.Add(param);

                        param = Provider.CreateParameter();
                        param.ParameterName = "@Remark";
                        param.Value = (object)item.Remark ?? string.Empty;
                        cmd.Parameters.Add(param);

                        try
                        {
                            cmd.ExecuteNonQuery();
                        }
                        catch (Exception ex)
                        {
                            throw ex;
                        }

                    }
                }
            }
        }

        /// <summary>
        /// 获取指定页码的记录
        /// </summary>
        /// <param name="users">人员集合</param>
        /// <param name="from">查询的开始日期</param>
        /// <param name="to">查询的结束日期</param>
        /// <param name="kind">过滤选项（如过滤合格、不合格、缺勤等）</param>
        /// <param name="page">页码</param>
        /// <param name="pageSize">页大小（每页记录数）</param>
        /// <returns>符合查询条件的记录集合</returns>
        public override List<AttResultRecord> GetPageRecords(List<User> users, DateTime from, DateTime to, string kind, int page, int pageSize)
        {
            // Paging happens in memory: every matching record ID is fetched, the page is cut from
            // that ID list, and only those records are loaded.
            List<AttResultRecord> results = new List<AttResultRecord>();
            List<int> selectId = new List<int>();
            List<int> alFilterID = new List<int>();

            // GetKindRecordID applies the users, the date range and the kind filter to produce the
            // full list of matching record IDs.
            alFilterID = GetKindRecordID(users, from, to, kind);

            // ProviderHelp.GetPageFilterID picks the IDs of the requested page from that list
            // using page and pageSize. GetRecordByID then loads just those records.
            selectId = ProviderHelp.GetPageFilterID(alFilterID, page, pageSize);
            results = GetRecordByID(selectId);
            return results;
        }


        /// <summary>
        /// 统计指定条件的记录的数量
        /// </summary>
        /// <param name="users">人员集合</param>
        /// <param name="from">查询的开始日期</param>
        /// <param name="to">查询的结束日期</param>
        /// <param name="kind">过滤选项（如过滤合格、不合格、缺勤等）</param>
        /// <returns></returns>
        public override int GetRecordsCount(List<User> users, DateTime from, DateTime to,
            string kind)
        {
            int result = 0;
            // The UID text is padded so the IN list is never empty and always contains a comma.
            // For example, "" becomes "-1" and "5" becomes "5,-1", while "5,6" is left unchanged.
            string strUIDs = Utils.GenUIDList(users);
            if (!strUIDs.Contains(","))
            {
                if (strUIDs == string.Empty)
                    strUIDs = "-1";
                else
                    strUIDs += ",-1";
            }

            using (DbConnection conn = Provider.CreateConnection())
            {
                conn.ConnectionString = ConnectionString;
                using (DbCommand cmd = conn.CreateCommand())
                {
                    // kind is appended to the SQL as it is, right after the date condition. It
                    // must therefore be empty or a complete extra condition that starts with its
                    // own AND, such as " AND ...".
                    string strSQL = "SELECT COUNT(1) AS recordCount FROM lorviro_AttResultRecord "
                         + "WHERE UID IN ("
                         + strUIDs
                         + ") AND AttDate >= @FromDate And AttDate <= @ToDate  " + kind;

                    cmd.CommandText = strSQL;
                    cmd.CommandType = CommandType.Text;

                    DbParameter param;

                    param = Provider.CreateParameter();
                    param.ParameterName = "@FromDate";
                    // The dates are sent as strings formatted with DateTimeFormat. The database
                    // must convert them when comparing with AttDate, and both bounds are
                    // inclusive.
                    param.Value = from.ToString(DateTimeFormat);
                    cmd.Parameters.Add(param);

                    param = Provider.CreateParameter();
                    param.ParameterName = "@ToDate";
                    param.Value = to.ToString(DateTimeFormat);
                    cmd.Parameters.Add(param);

                    conn.Open();

                    // COUNT returns a single row, so the loop runs once. result stays 0 only if no
                    // row is read at all.
                    using (DbDataReader reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            result = reader.GetInt32(0);
                        }
                    }
                }
                // The count is returned from inside the using block, so the connection is closed
                // before the value reaches the caller.
                return result;
            }
        }

        #endregion

    }
}
