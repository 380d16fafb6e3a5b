/*
 * Reads and writes the user-to-department and user-to-role links, weekend patterns and per-user
 * settings, and checks a system-settings marker in the database. Every method opens its own
 * connection from this.Provider with ConnectionString and disposes it before it returns, so no
 * connection or transaction is shared between calls. The save methods for links and settings first
 * delete a user's existing rows and then insert the new ones one command at a time. Weekends go
 * through stored procedures, and the other tables use inline SQL text. Each read method builds
 * plain entity objects or a dictionary and leaves any caching to its callers.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Text;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data.SqlClient;

using System.Windows.Forms;

using LORVIRO.Entity;

namespace LORVIRO.Providers
{
	/// <summary>
	/// Data access class for SqlAtt
	/// </summary>
    public partial class SqlAttProvider : AttProvider
    {
        #region UserDept
        /// <summary>
        /// Returns every row of lorviro_UserDepts as a UserDept, in whatever order the server
        /// returns them, across all users. An empty table gives an empty list, never null.
        /// </summary>
        public override List<UserDept> GetAllUserDepts()
        {
            List<UserDept> UserDepts = new List<UserDept>();

            // The connection, command and reader are each disposed by their using blocks, so the
            // connection closes even if reading throws partway through.
            using (DbConnection connection = this.Provider.CreateConnection())
            {
                connection.ConnectionString = ConnectionString;

                using (DbCommand command = connection.CreateCommand())
                {
                    string query = "SELECT [UserDeptId], [UID], [DeptId] FROM lorviro_UserDepts ";
                    command.CommandText = query;
                    command.CommandType = CommandType.Text;

                    // The connection is opened only after the command is ready, just before
                    // ExecuteReader needs it.
                    connection.Open();

                    using (DbDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            // UserDeptId and UID are read with GetInt32 without a null check, so
                            // these columns must be non-null integers; a DBNull there makes the
                            // reader throw.
                            int userdeptId = reader.GetInt32(0);
                            int uid = reader.GetInt32(1);
                          
                            // DeptId is the only nullable column handled here; a NULL DeptId
                            // becomes an empty string, so callers never see null in DeptId.
                            string deptId = (reader.IsDBNull(2)) ? string.Empty : reader.GetString(2);
                  

                            // Create new UserDept object
                            UserDept userdept = new UserDept();
                            userdept.UserDeptId = userdeptId;
                            userdept.UID = uid;
                            userdept.DeptId = deptId;
                           

                            // Add UserDept object to list
                            UserDepts.Add(userdept);
                        }
                    }
                }
            }
            return UserDepts;
        }

        /// <summary>
        /// Replaces the department links of one user: it deletes that user's rows, then inserts one
        /// row per item, each as a separate command with no enclosing transaction.
        /// </summary>
        public override void SaveUserDepts(List<UserDept> items)
        {
            // A null list throws. An empty list passes this check but fails at items[0] with
            // ArgumentOutOfRangeException before anything is deleted.
            if (items == null)
                throw new ArgumentNullException("UserDept");

            using (DbConnection connection = this.Provider.CreateConnection())
            {
                connection.ConnectionString = ConnectionString;
                connection.Open();

                using (DbCommand command = connection.CreateCommand())
                {
                    string query = "DELETE FROM lorviro_UserDepts Where UID=@UID";
                    command.CommandText = query;
                    command.CommandType = CommandType.Text;

                    DbParameter UIDParam = this.Provider.CreateParameter();
                    UIDParam.ParameterName = "@UID";
                    // Only items[0].UID picks the rows to delete. For example, items for UID 7
                    // remove every UID 7 row first, while an item carrying a different UID is
                    // still inserted but none of its old rows are removed.
                    UIDParam.Value = items[0].UID;
                    command.Parameters.Add(UIDParam);

                    // Execute delete query
                    command.ExecuteNonQuery();

                    // The insert names only UID and DeptId, so UserDeptId is never supplied by
                    // this code.
                    query = "INSERT INTO lorviro_UserDepts (UID, DeptId) VALUES (@UID, @DeptId)";
                    for (int i = 0; i < items.Count; i++)
                    {
                        command.CommandText = query;

                        // Parameters are cleared on every pass so the reused UIDParam and a fresh
                        // @DeptId are added once each. Without this, the collection would hold
                        // duplicate parameter names from earlier passes.
                        command.Parameters.Clear();

                        // UIDParam is the same object used by the delete. Its value is overwritten
                        // per item, so each row gets its own item's UID.
                        UIDParam.Value = items[i].UID;
                        command.Parameters.Add(UIDParam);

                        DbParameter DeptIdParam = this.Provider.CreateParameter();
                        DeptIdParam.ParameterName = "@DeptId";
                        DeptIdParam.Value = items[i].DeptId;
                        command.Parameters.Add(DeptIdParam);
                    
                        // Execute the query
                        command.ExecuteNonQuery();
                    }
                }
            }
        }


        /// <summary>
        /// Removes all department links of the given user, matched on user.UID. A user with no rows
        /// simply deletes nothing. A null user throws before any connection is opened.
        /// </summary>
        public override void DelUserDepts(User user)
        {
            if (user == null)
                throw new ArgumentNullException("User");

            using (DbConnection connection = this.Provider.CreateConnection())
            {
                connection.ConnectionString = ConnectionString;
                connection.Open();

                using (DbCommand command = connection.CreateCommand())
                {
                    string query = "DELETE FROM lorviro_UserDepts Where UID=@UID";
                    command.CommandText = query;
                    command.CommandType = CommandType.Text;

                    DbParameter UIDParam = this.Provider.CreateParameter();
                    UIDParam.ParameterName = "@UID";
                    UIDParam.Value = user.UID;
                    command.Parameters.Add(UIDParam);

                    // Execute the query
                    command.ExecuteNonQuery();
                }
            }
        }

        #endregion

        #region UserRole

        /// <summary>
        /// Returns every row of lorviro_UserRoles as a UserRole for all users, or an empty list
        /// when the table is empty.
        /// </summary>
        public override List<UserRole> GetAllUserRoles()
        {
            List<UserRole> UserRoles = new List<UserRole>();

            using (DbConnection connection = this.Provider.CreateConnection())
            {
                connection.ConnectionString = ConnectionString;

                using (DbCommand command = connection.CreateCommand())
                {
                    string query = "SELECT [UserRoleId], [UID], [RoleId] FROM lorviro_UserRoles ";
                    command.CommandText = query;
                    command.CommandType = CommandType.Text;

                    connection.Open();

                    using (DbDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            int UserRoleId = reader.GetInt32(0);
                            int uid = reader.GetInt32(1);

                            // RoleId is read as a non-null integer, unlike DeptId in the
                            // department links, so a NULL RoleId makes GetInt32 throw.
                            int roleId = reader.GetInt32(2);


                            // Create new UserRole object
                            UserRole UserRole = new UserRole();
                            UserRole.UserRoleId = UserRoleId;
                            UserRole.UID = uid;
                            UserRole.RoleId = roleId;


                            // Add UserRole object to list
                            UserRoles.Add(UserRole);
                        }
                    }
                }
            }
            return UserRoles;
        }

        /// <summary>
        /// Replaces one user's roles the same way SaveUserDepts replaces departments: delete by the
        /// first item's UID, then insert each item separately, with no enclosing transaction.
        /// </summary>
        public override void SaveUserRoles(List<UserRole> items)
        {
            // An empty list passes this null check and then throws at items[0] before the delete
            // runs.
            if (items == null)
                throw new ArgumentNullException("UserRoles");

            using (DbConnection connection = this.Provider.CreateConnection())
            {
                connection.ConnectionString = ConnectionString;
                connection.Open();

                using (DbCommand command = connection.CreateCommand())
                {
                    string query = "DELETE FROM lorviro_UserRoles Where UID=@UID";
                    command.CommandText = query;
                    command.CommandType = CommandType.Text;

                    DbParameter UIDParam = this.Provider.CreateParameter();
                    UIDParam.ParameterName = "@UID";
                    // The delete key comes only from items[0].UID, so every item is expected to
                    // carry that same UID.
                    UIDParam.Value = items[0].UID;
                    command.Parameters.Add(UIDParam);

                    // Execute delete query
                    command.ExecuteNonQuery();

                    query = "INSERT INTO lorviro_UserRoles (UID, RoleId) VALUES (@UID, @RoleId)";
                    for (int i = 0; i < items.Count; i++)
                    {
                        command.CommandText = query;

                        // Clearing before re-adding UIDParam keeps exactly two parameters, @UID
                        // and @RoleId, on each insert.
                        command.Parameters.Clear();

                        UIDParam.Value = items[i].UID;
                        command.Parameters.Add(UIDParam);

                        DbParameter roleIdParam = this.Provider.CreateParameter();
                        roleIdParam.ParameterName = "@RoleId";
                        roleIdParam.Value = items[i].RoleId;
                        command.Parameters.Add(roleIdParam);

                        // Execute the query
                        command.ExecuteNonQuery();
                    }
                }
            }
        }


        /// <summary>
        /// Deletes every role row for user.UID. It is the role-table counterpart of DelUserDepts.
        /// </summary>
        public override void DelUserRoles(User user)
        {
            if (user == null)
                throw new ArgumentNullException("User");

            using (DbConnection connection = this.Provider.CreateConnection())
            {
                connection.ConnectionString = ConnectionString;
                connection.Open();

                using (DbCommand command = connection.CreateCommand())
                {
                    string query = "DELETE FROM lorviro_UserRoles Where UID=@UID";
                    command.CommandText = query;
                    command.CommandType = CommandType.Text;

                    DbParameter UIDParam = this.Provider.CreateParameter();
                    UIDParam.ParameterName = "@UID";
                    UIDParam.Value = user.UID;
                    command.Parameters.Add(UIDParam);

                    // Execute the query
                    command.ExecuteNonQuery();
                }
            }
        }

        #endregion
        #region Database
        /// <summary>
        /// Returns true only when lorviro_SysSettings holds an item 'systemname' whose value equals
        /// "RAMS", ignoring case. Connection and SQL errors are passed to Utils.ExceptionManage and
        /// give false. Other exception types still propagate.
        /// </summary>
        public override bool CheckDatabase(string dbFile)
        {
            // res starts false and is set true only when the marker matches, so any handled error
            // leaves it false.
            bool res = false;

          
            using (DbConnection connection = this.Provider.CreateConnection())
            {
                connection.ConnectionString = ConnectionString;

                // The generic connection is cast to SqlConnection so SqlCommand and SqlException
                // can be used. Both using blocks dispose the same connection instance.
                using (SqlConnection sqlconn = connection as SqlConnection)
                using (SqlCommand command = sqlconn.CreateCommand())
                {
                    string query = "SELECT [ItemValue] FROM lorviro_SysSettings Where [Item]='systemname'";
                    command.CommandText = query;
                    command.CommandType = CommandType.Text;

                    try
                    {
                        sqlconn.Open();
                       
                        // With no matching row, ExecuteScalar returns null, the cast gives null,
                        // and res stays false. With several rows, only the first row's value is
                        // used.
                        string val = (string)command.ExecuteScalar();

                        // The comparison uses OrdinalIgnoreCase, so stored values in any letter
                        // case match. The IsNullOrEmpty test keeps a null or empty value from
                        // reaching Equals.
                        if (!string.IsNullOrEmpty(val) && val.Equals("RAMS", StringComparison.OrdinalIgnoreCase))
                        {
                            res = true;
                        }
                    }
                    catch (System.InvalidOperationException ex)
                    {
                        Utils.ExceptionManage(ex);
                    }
                    catch (SqlException ex)
                    {
                            Utils.ExceptionManage(ex);
                    }
                    
                }
            }
           
            return res;
        }

        /// <summary>
        /// Takes a path from the connection string and passes both the string and the path to
        /// SQLUtils.RepairDatabase.
        /// </summary>
        public override void CompactDatabase()
        {
            string myConnstring = ConnectionString;

            // The path is whatever follows the last '='. For example, "Server=a;Database=b" splits
            // into "Server", "a;Database" and "b", so "b" is used. A string without '=' yields the
            // whole string.
            string[] connStrings = myConnstring.Split('=');

            // The @ prefix only escapes the identifier. It still refers to the same connStrings
            // array and changes nothing about the value.
            string myDBpath = @connStrings[connStrings.Length - 1];

            LORVIRO.DAL.SQLUtils.RepairDatabase(myConnstring, myDBpath);
        }

        #endregion

        #region Weekend
        /// <summary>
        /// Retrieves a list object of Weekend
        /// that are read from the database
        /// </summary>
        public override List<Weekend> GetAllWeekend()
        {
            // Reads all rows from the lorviro_WeekendSelectAll stored procedure, turning each row
            // into a Weekend by column position.
            List<Weekend> Weekends = new List<Weekend>();

            using (DbConnection connection = this.Provider.CreateConnection())
            {
                connection.ConnectionString = ConnectionString;
                using (DbCommand command = connection.CreateCommand())
                {
                    string query = "lorviro_WeekendSelectAll";
                    command.CommandText = query;
                    // Columns are read by ordinal from 0 to 19, so the procedure's result set must
                    // keep this exact column order: ID, name, fourteen AM/PM flags from Monday to
                    // Sunday, create date, last-updated date, last-updated UID and remark.
                    command.CommandType = CommandType.StoredProcedure;
                    connection.Open();

                    using (DbDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            // Columns 0 to 15 have no null checks, so ID, name and every half-day
                            // flag must be non-null; GetString and GetBoolean throw on DBNull.
                            string _weekendId = reader.GetString(0);
                            string _weekendName = reader.GetString(1);
                            bool _MonAm = reader.GetBoolean(2);
                            bool _MonPm = reader.GetBoolean(3);
                            bool _TueAm = reader.GetBoolean(4);
                            bool _TuePm = reader.GetBoolean(5);
                            bool _WedAm = reader.GetBoolean(6);
                            bool _WedPm = reader.GetBoolean(7);
                            bool _ThurAm = reader.GetBoolean(8);
                            bool _ThurPm = reader.GetBoolean(9);
                            bool _FriAm = reader.GetBoolean(10);
                            bool _FriPm = reader.GetBoolean(11);
                            bool _SatAm = reader.GetBoolean(12);
                            bool _SatPm = reader.GetBoolean(13);
                            bool _SunAm = reader.GetBoolean(14);
                            bool _SunPm = reader.GetBoolean(15);
                            // A NULL create or update date becomes the current time at read, so
                            // two reads of the same row can give different dates.
                            DateTime _CreateDate = (reader.IsDBNull(16)) ? DateTime.Now : reader.GetDateTime(16);
                            DateTime _lastUpdatedDate = (reader.IsDBNull(17)) ? DateTime.Now : reader.GetDateTime(17);
                            // A NULL last-updated UID becomes 0, and a NULL remark becomes an
                            // empty string.
                            int _lastUpdatedUid = (reader.IsDBNull(18)) ? 0 : reader.GetInt32(18);
                            string remark = (reader.IsDBNull(19)) ? string.Empty : reader.GetString(19);

                            // Create new weekend object
                            Weekend weekend = new Weekend();
                            weekend.ID = _weekendId;
                            weekend.Name = _weekendName;
                            weekend.MonAm = _MonAm;
                            weekend.MonPm = _MonPm;
                            weekend.TueAm = _TueAm;
                            weekend.TuePm = _TuePm;
                            weekend.WedAm = _WedAm;
                            weekend.WedPm = _WedPm;
                            weekend.ThurAm = _ThurAm;
                            weekend.ThurPm = _ThurPm;
                            weekend.FriAm = _FriAm;
                            weekend.FriPm = _FriPm;
                            weekend.SatAm = _SatAm;
                            weekend.SatPm = _SatPm;
                            weekend.SunAm = _SunAm;
                            weekend.SunPm = _SunPm;
                            weekend.Remark = remark;
                            weekend.CreateDate = _CreateDate;
                            weekend.LastUpdatedDate = _lastUpdatedDate;
                            weekend.LastUpdatedUID = _lastUpdatedUid;

                            // Add weekend object to list
                            Weekends.Add(weekend);
                        }
                    }
                }
            }
            return Weekends;
        }

        /// <summary>
        /// Persists a Weekend to database
        /// </summary>
        /// <param name="weekend">The Weekend instance to save</param>
        public override void SaveWeekend(Weekend weekend)
        {
            // A null weekend throws before any connection is opened.
            if (weekend == null)
                throw new ArgumentNullException("weekend");

            using (DbConnection connection = this.Provider.CreateConnection())
            {
                connection.ConnectionString = ConnectionString;
                connection.Open();

                using (DbCommand command = connection.CreateCommand())
                {
                    // A single procedure, lorviro_WeekendInsert, handles the save. The entity's
                    // IsNew flag is passed to it as @IsNew together with every field.
                    string query = "lorviro_WeekendInsert";
                    command.CommandText = query;
                    command.CommandType = CommandType.StoredProcedure;

                    DbParameter WeekendIdParam = Provider.CreateParameter();
                    WeekendIdParam.ParameterName = "@WeekendId";
                    WeekendIdParam.Value = weekend.ID;
                    command.Parameters.Add(WeekendIdParam);


                    DbParameter WeekendNameParam = Provider.CreateParameter();
                    WeekendNameParam.ParameterName = "@WeekendName";
                    WeekendNameParam.Value = weekend.Name;
                    command.Parameters.Add(WeekendNameParam);

                    DbParameter MonAmParam = Provider.CreateParameter();
                    MonAmParam.ParameterName = "@MonAm";
                    MonAmParam.Value = weekend.MonAm;
                    command.Parameters.Add(MonAmParam);

                    DbParameter MonPmParam = Provider.CreateParameter();
                    MonPmParam.ParameterName = "@MonPm";
                    MonPmParam.Value = weekend.MonPm;
                    command.Parameters.Add(MonPmParam);

                    DbParameter TueAmParam = Provider.CreateParameter();
                    TueAmParam.ParameterName = "@TueAm";
                    TueAmParam.Value = weekend.TueAm;
                    command.Parameters.Add(TueAmParam);

                    DbParameter TuePmParam = Provider.CreateParameter();
                    TuePmParam.ParameterName = "@TuePm";
                    TuePmParam.Value = weekend.TuePm;
                    command.Parameters.Add(TuePmParam);

                    DbParameter WedAmParam = Provider.CreateParameter();
                    WedAmParam.ParameterName = "@WedAm";
                    WedAmParam.Value = weekend.WedAm;
                    command.Parameters.Add(WedAmParam);

                    DbParameter WedPmParam = Provider.CreateParameter();
                    WedPmParam.ParameterName = "@WedPm";
                    WedPmParam.Value = weekend.WedPm;
                    command.Parameters.Add(WedPmParam);

                    DbParameter ThurAmParam = Provider.CreateParameter();
                    ThurAmParam.ParameterName = "@ThurAm";
                    ThurAmParam.Value = weekend.ThurAm;
                    command.Parameters.Add(ThurAmParam);

                    DbParameter ThurPmParam = Provider.CreateParameter();
                    ThurPmParam.ParameterName = "@ThurPm";
                    ThurPmParam.Value = weekend.ThurPm;
                    command.Parameters.Add(ThurPmParam);

                    DbParameter FriAmParam = Provider.CreateParameter();
                    FriAmParam.ParameterName = "@FriAm";
                    FriAmParam.Value = weekend.FriAm;
                    command.Parameters.Add(FriAmParam);

                    DbParameter FriPmParam = Provider.CreateParameter();
                    FriPmParam.ParameterName = "@FriPm";
                    FriPmParam.Value = weekend.FriPm;
                    command.Parameters.Add(FriPmParam);

                    DbParameter SatAmParam = Provider.CreateParameter();
                    SatAmParam.ParameterName = "@SatAm";
                    SatAmParam.Value = weekend.SatAm;
                    command.Parameters.Add(SatAmParam);

                    DbParameter SatPmParam = Provider.CreateParameter();
                    SatPmParam.ParameterName = "@SatPm";
                    SatPmParam.Value = weekend.SatPm;
                    command.Parameters.Add(SatPmParam);

                    DbParameter SunAmParam = Provider.CreateParameter();
                    SunAmParam.ParameterName = "@SunAm";
                    SunAmParam.Value = weekend.SunAm;
                    command.Parameters.Add(SunAmParam);

                    DbParameter SunPmParam = Provider.CreateParameter();
                    SunPmParam.ParameterName = "@SunPm";
                    SunPmParam.Value = weekend.SunPm;
                    command.Parameters.Add(SunPmParam);


                    DbParameter RemarkParam = Provider.CreateParameter();
                    RemarkParam.ParameterName = "@Remark";
                    RemarkParam.Value = weekend.Remark;
                    command.Parameters.Add(RemarkParam);

                    DbParameter CreateDateParam = Provider.CreateParameter();
                    CreateDateParam.ParameterName = "@CreateDate";
                    // Both dates are sent as strings produced with DateTimeFormat rather than as
                    // DateTime values, so the procedure receives text in that format.
                    CreateDateParam.Value = weekend.CreateDate.ToString(DateTimeFormat);
                    command.Parameters.Add(CreateDateParam);

                    DbParameter LastUpdatedDateParam = Provider.CreateParameter();
                    LastUpdatedDateParam.ParameterName = "@LastUpdatedDate";
                    LastUpdatedDateParam.Value = weekend.LastUpdatedDate.ToString(DateTimeFormat);
                    command.Parameters.Add(LastUpdatedDateParam);

                    DbParameter LastUpdatedUIDParam = Provider.CreateParameter();
                    LastUpdatedUIDParam.ParameterName = "@LastUpdatedUID";
                    LastUpdatedUIDParam.Value = weekend.LastUpdatedUID;
                    command.Parameters.Add(LastUpdatedUIDParam);

                    // This parameter has no input value. It receives the procedure's return code
                    // once the command has run.
                    DbParameter returnVal = Provider.CreateParameter();
                    returnVal.ParameterName = "@myReturn";
                    returnVal.Direction = ParameterDirection.ReturnValue;
                    command.Parameters.Add(returnVal);

                    DbParameter IsNewParam = Provider.CreateParameter();
                    IsNewParam.ParameterName = "@IsNew";
                    IsNewParam.Value = weekend.IsNew;
                    command.Parameters.Add(IsNewParam);

                    // Execute the query
                    command.ExecuteNonQuery();
                    // The return code is read only after ExecuteNonQuery. Zero ends the method
                    // quietly, and any other code is shown through ShowDbOperatorMessage along
                    // with the weekend's name.
                    int result = (int)command.Parameters["@myReturn"].Value;
                    if (result != 0)
                    {
                        string userName = weekend.Name;
                        LORVIRO.Entity.Utils.ShowDbOperatorMessage(result, userName);
                    }
                }
            }
        }

        /// <summary>
        /// Deletes the specified Weekend from the database
        /// </summary>
        /// <param name="weekend">The Weekend instance to delete from persistance store</param>
        /// 
        public override void DelWeekend(Weekend weekend)
        {
            // A null weekend throws. Only weekend.ID goes to lorviro_WeekendDelete, so the other
            // fields play no part in the delete.
            if (weekend == null)
                throw new ArgumentNullException("weekend");

            using (DbConnection connection = this.Provider.CreateConnection())
            {
                connection.ConnectionString = ConnectionString;
                connection.Open();

                using (DbCommand command = connection.CreateCommand())
                {

                    string query = "lorviro_WeekendDelete";
                    command.CommandText = query;
                    command.CommandType = CommandType.StoredProcedure;

                    DbParameter WeekendIdParam = Provider.CreateParameter();
                    WeekendIdParam.ParameterName = "@WeekendId";
                    WeekendIdParam.Value = weekend.ID;
                    command.Parameters.Add(WeekendIdParam);

                    // Execute the query
                    command.ExecuteNonQuery();

                }
            }
        }

        #endregion

        #region LoadSysSettings
        /// <summary>
        /// Builds a StringDictionary of one user's settings from lorviro_UserSettings, mapping Item
        /// to ItemValue. A user with no rows gets an empty dictionary.
        /// </summary>
        public override StringDictionary LoadSettings(int uid)
        {
            StringDictionary dict = new StringDictionary();
           
            using (DbConnection connection = this.Provider.CreateConnection())
            {
                connection.ConnectionString = ConnectionString;

                using (DbCommand command = connection.CreateCommand())
                {
                    // uid is an int formatted into the SQL text, so the query holds only digits
                    // and an optional minus sign for it.
                    string query = "SELECT [Item], [ItemValue] FROM lorviro_UserSettings WHERE UID=" + uid.ToString();
                    command.CommandText = query;
                    command.CommandType = CommandType.Text;

                    connection.Open();
                    // Only reading is inside the try block. A failure in Open above propagates to
                    // the caller, while errors during reading are shown instead.
                    try
                    {
                        using (DbDataReader reader = command.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                string key = reader.GetString(0);
                                string val = (reader.IsDBNull(1)) ? string.Empty : reader.GetString(1);

                                // StringDictionary stores keys in lower case, so two items that
                                // differ only in case count as the same key. A duplicate makes Add
                                // throw ArgumentException, which the catch below handles.
                                dict.Add(key, val);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // After a reading error the message is shown in a dialog, and the
                        // dictionary is returned with only the rows read before the error.
                        MessageBox.Show(ex.Message);
                    }
                   
                }
            }
            return dict;
        }


        /// <summary>
        /// Replaces a user's stored settings with those in the dictionary. The delete runs first,
        /// and then one insert per key, with no enclosing transaction.
        /// </summary>
        public override void SaveSettings(StringDictionary settings, int uid)
        {
            if (settings == null)
                throw new ArgumentNullException("settings");

            using (DbConnection connection = this.Provider.CreateConnection())
            {
                connection.ConnectionString = ConnectionString;
                connection.Open();

                using (DbCommand command = connection.CreateCommand())
                {
                    string query = "DELETE FROM lorviro_UserSettings Where UID=" + uid.ToString();
                    // The delete's scope depends on the key count. For example, for uid 5, one key
                    // "theme" deletes only the UID 5 row for item "theme", while two or more keys
                    // delete every UID 5 row. Zero keys also delete every row and then insert
                    // none.
                    if (settings.Keys.Count == 1)
                    {
                        foreach (string key in settings.Keys)
                        {
                            query = "DELETE FROM lorviro_UserSettings Where UID=" + uid.ToString() + " And Item =@Item";

                            DbParameter itemParam = Provider.CreateParameter();
                            itemParam.ParameterName = "@Item";
                            itemParam.Value = key;
                            command.Parameters.Add(itemParam);
                        }
                    }
                    // CommandText is set after the branch so the narrowed query replaces the
                    // default one, and @Item is attached only when exactly one key exists.
                    command.CommandText = query;
                    command.CommandType = CommandType.Text;
                    command.ExecuteNonQuery();
                   
                    // Keys come from a StringDictionary, so they are inserted in lower case
                    // whatever case the caller used.
                    foreach (string key in settings.Keys)
                    {
                        query = "INSERT INTO lorviro_UserSettings (UID,Item, ItemValue) VALUES (@UID, @name, @value)";
                        command.CommandText = query;

                        // Clearing removes @Item from the delete along with earlier insert
                        // parameters, leaving exactly @UID, @name and @value on each insert.
                        command.Parameters.Clear();

                        DbParameter UIDParam = Provider.CreateParameter();
                        UIDParam.ParameterName = "@UID";
                        UIDParam.Value = uid;
                        command.Parameters.Add(UIDParam);

                        DbParameter nameParam = Provider.CreateParameter();
                        nameParam.ParameterName = "@name";
                        nameParam.Value = key;
                        command.Parameters.Add(nameParam);

                        DbParameter valueParam = Provider.CreateParameter();
                        valueParam.ParameterName = "@value";
                        valueParam.Value = settings[key];
                        command.Parameters.Add(valueParam);

                        // Execute the query
                        command.ExecuteNonQuery();
                    }
                }
            }
        }

        /// <summary>
        /// Deletes all of a user's setting rows, so a later LoadSettings for that uid returns an
        /// empty dictionary.
        /// </summary>
        public override void DefaultSettings(int uid)
        {
            using (DbConnection connection = this.Provider.CreateConnection())
            {
                connection.ConnectionString = ConnectionString;
                connection.Open();

                using (DbCommand command = connection.CreateCommand())
                {
                    string query = "DELETE FROM lorviro_UserSettings Where UID=" + uid.ToString();

                    command.CommandText = query;
                    command.CommandType = CommandType.Text;
                    command.ExecuteNonQuery();
                }
            }
        }

        #endregion 

        /// <summary>
        /// A nested list of integer lists, created empty with each provider instance.
        /// </summary>
        List<List<int>> PRecords = new List<List<int>>();

      
        DateTime _lastDatabaseUpdateDate = new DateTime(2015, 11, 16);

     

        /// <summary>
        /// A private holder pairing an integer id, an unsigned 64-bit Din value and a Clocks
        /// timestamp, all as public fields.
        /// </summary>
        private class DinAndClock
        {
            public int id;
            public ulong Din;
            public DateTime Clocks;
        }
	}
}
