/*
 * Reads and writes the records for time-slot groups, time slots, stored images, roles,
 * role-to-resource links, places and resources, with one database table per kind. Each method
 * opens its own connection from Provider using the class's connection string. It then runs one or
 * more text commands and disposes of the connection, command and reader through using blocks.
 * Reads map each row into a new entity object, and most NULL text columns become empty strings.
 * Most saves delete the stored row when the entity is not new and then insert it again, so an edit
 * replaces the row instead of running an UPDATE. Saving a role also moves the link tables to the
 * role's new key.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.OleDb;
using System.Data.Common;
using LORVIRO.Entity;
namespace LORVIRO.Providers
{
    public partial class AccessAttProvider : AttProvider
    {
        #region 时段组合管理
        /// <summary>
        /// Loads every row of lorviro_GroupTime, ordered by ID, into GroupTime objects and returns
        /// an empty list when the table has no rows. Each row stores ten time-slot ids. Each id is
        /// resolved through PassTime.GetPassTime together with the row's DN, so the returned
        /// objects hold PassTime values and not raw ids.
        /// </summary>
        public override List<GroupTime> GetAllGroupTime()
        {
            List<GroupTime> list = new List<GroupTime>();
            using (DbConnection cnn = Provider.CreateConnection())
            {
                cnn.ConnectionString = this.connectionString;
                using (DbCommand cmm = cnn.CreateCommand())
                {
                    // The column order in this SELECT fixes the ordinals read below: 0 is ID, 1 is
                    // DN, 2 is ItemName, 3 to 12 are PassTime0 to PassTime9, and 13 is Remark.
                    // Adding or moving a column means shifting those indexes.
                    String sql = "SELECT [ID], [DN], [ItemName], [PassTime0], [PassTime1], [PassTime2],"
                        + "[PassTime3], [PassTime4], [PassTime5], [PassTime6], [PassTime7], [PassTime8], [PassTime9], [Remark]"
                        + " FROM lorviro_GroupTime Order By ID";
                    cmm.CommandText = sql;
                    cmm.CommandType = System.Data.CommandType.Text;
                    cnn.Open();
                    using (DbDataReader rdr = cmm.ExecuteReader())
                    {
                        while (rdr.Read())
                        {
                            // ID and DN are read with GetInt32 and no null check, so both columns
                            // must hold non-NULL integers in every row.
                            int id = rdr.GetInt32(0);
                            int dn = rdr.GetInt32(1);
                            // A NULL ItemName or Remark becomes an empty string, so callers never
                            // get null for either field.
                            String itemName = (rdr.IsDBNull(2)) ? string.Empty : rdr.GetString(2);
                            String remark = (rdr.IsDBNull(13)) ? string.Empty : rdr.GetString(13);

                            GroupTime m = new GroupTime();
                            m.ID = id;
                            m.DN = dn;
                            m.ItemName = itemName;

                            // Ordinal i + 3 maps slot i to column PassTime{i}: slot 0 reads column
                            // 3 and slot 9 reads column 12. The loop writes into m.PassTimes by
                            // index, so a new GroupTime must already provide at least ten slots.
                            // All ten columns must also be non-NULL integers.
                            for (int i = 0; i < 10; i++)
                            {
                                m.PassTimes[i] = PassTime.GetPassTime(dn, rdr.GetInt32(i + 3));
                            }
                            m.Remark = remark;
                            list.Add(m);
                        }
                        
                    }
                }
            }
            return list;
        }

        /// <summary>
        /// Replaces the stored row for this (ID, DN) pair. For an existing group the matching row
        /// is deleted first, and then a fresh row with every field is inserted. A new group skips
        /// the delete and goes straight to the insert. A null argument throws ArgumentNullException
        /// before any connection is opened.
        /// </summary>
        public override void SaveGroupTime(GroupTime groupTime)
        {
            if (groupTime == null)
                throw new ArgumentNullException("groupTime");
            using (DbConnection cnn = Provider.CreateConnection())
            {
                cnn.ConnectionString = this.connectionString;
                using (DbCommand cmm = cnn.CreateCommand())
                {
                    // The @ID and @DN parameter objects are created once and used by both the
                    // DELETE and the INSERT. After Parameters.Clear they are added back for the
                    // second statement.
                    String strDel = "DELETE FROM lorviro_GroupTime where [ID]=@ID AND [DN]=@DN";
                    cmm.CommandText = strDel;
                    cmm.CommandType = System.Data.CommandType.Text;
                    cnn.Open();
                    DbParameter paramId = this.Provider.CreateParameter();
                    paramId.ParameterName = "@ID";
                    paramId.Value = groupTime.ID;
                    cmm.Parameters.Add(paramId);
                    DbParameter paramDn = this.Provider.CreateParameter();
                    paramDn.ParameterName = "@DN";
                    paramDn.Value = groupTime.DN;
                    cmm.Parameters.Add(paramDn);

                    // IsNew decides only whether the delete runs; the insert below runs in both
                    // cases.
                    if (!groupTime.IsNew)
                    {
                        cmm.ExecuteNonQuery();
                    }
                    String strSql = "INSERT INTO lorviro_GroupTime([ID], [DN], [ItemName], [PassTime0], [PassTime1], [PassTime2],"
                        + "[PassTime3], [PassTime4], [PassTime5], [PassTime6], [PassTime7], [PassTime8], [PassTime9], [Remark])"
                        + " values(@ID, @DN, @ItemName, @PassTime0, @PassTime1, @PassTime2, @PassTime3, @PassTime4, @PassTime5, @PassTime6, @PassTime7, @PassTime8, @PassTime9, @Remark)";

                    // The ten time-slot ids are written into the SQL text itself instead of being
                    // bound as parameters. For example, if PassTimes[3].ID is 7, the marker
                    // @PassTime3 is replaced by the literal 7 inside VALUES. After the loop only
                    // four markers remain: @ID, @DN, @ItemName and @Remark. Each PassTimes slot
                    // must be non-null because its ID is read. The suffixes are single digits, so
                    // no marker matches inside another.
                    for (int i = 0; i < 10; i++)
                    {
                        String id = groupTime.PassTimes[i].ID.ToString();
                        strSql = strSql.Replace(string.Format("@PassTime{0}", i), id);
                    }
                    cmm.CommandText = strSql;
                    // Clearing removes the delete's parameter list. ID and DN go back first, so
                    // the parameters follow the order of the markers left in VALUES: ID, DN,
                    // ItemName, Remark.
                    cmm.Parameters.Clear();
                    cmm.Parameters.Add(paramId);
                    cmm.Parameters.Add(paramDn);
                    DbParameter paramItemName = this.Provider.CreateParameter();
                    paramItemName.ParameterName = "@ItemName";
                    paramItemName.Value = groupTime.ItemName;
                    cmm.Parameters.Add(paramItemName);
                    DbParameter paramRemark = this.Provider.CreateParameter();
                    paramRemark.ParameterName = "@Remark";
                    paramRemark.Value = groupTime.Remark;
                    cmm.Parameters.Add(paramRemark);
                    cmm.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Deletes the row whose ID and DN both match the given group. If no row matches, the
        /// command affects zero rows and the method returns normally.
        /// </summary>
        public override void DelGroupTime(GroupTime groupTime)
        {
            if (groupTime == null)
                throw new ArgumentNullException("groupTime");
            using (DbConnection cnn = Provider.CreateConnection())
            {
                cnn.ConnectionString = this.connectionString;

                using (DbCommand cmm = cnn.CreateCommand())
                {
                    String strSql = "DELETE FROM lorviro_GroupTime where [ID]=@ID AND [DN]=@DN";
                    cmm.CommandText = strSql;
                    cmm.CommandType = System.Data.CommandType.Text;
                    cnn.Open();
                    DbParameter paramID = this.Provider.CreateParameter();
                    paramID.ParameterName = "@ID";
                    paramID.Value = groupTime.ID;
                    cmm.Parameters.Add(paramID);
                    DbParameter paramDN = this.Provider.CreateParameter();
                    paramDN.ParameterName = "@DN";
                    paramDN.Value = groupTime.DN;
                    cmm.Parameters.Add(paramDN);
                    cmm.ExecuteNonQuery();
                }
            }
        }
        #endregion

        #region 照片管理
        /// <summary>
        /// Returns the ids of image rows whose ImageLength is greater than zero. Rows with a zero
        /// or NULL length are left out, because a NULL comparison is never true in SQL. The query
        /// has no ORDER BY, so the list follows whatever order the database returns.
        /// </summary>
        public override List<string> GetImageIds()
        {
            var ids = new List<string>();
            using (DbConnection cnn = Provider.CreateConnection())
            {
                cnn.ConnectionString = this.ConnectionString;
                using (DbCommand cmm = cnn.CreateCommand())
                {
                    String sql = "select [ID] from lorviro_ImageBin where [ImageLength]>0";
                    cmm.CommandText = sql;
                    cmm.CommandType = System.Data.CommandType.Text;
                    cnn.Open();
                    using (DbDataReader rdr = cmm.ExecuteReader())
                    {
                        while (rdr.Read())
                        {
                            // A NULL ID is added to the list as an empty string, so the list can
                            // contain an entry that matches no lookup by ID.
                            String sID = (rdr.IsDBNull(0)) ? String.Empty : rdr.GetString(0);
                            ids.Add(sID);
                        }
                    }
                }
            }
            return ids;
        }

        /// <summary>
        /// Looks up one image row by its string ID. When no row matches, the ImageBin created at
        /// the start is returned with its default values instead of null. Callers therefore cannot
        /// detect a missing image with a null check.
        /// </summary>
        public override ImageBin GetImageBin(string id)
        {
            var item = new ImageBin();
            using (DbConnection cnn = Provider.CreateConnection())
            {
                cnn.ConnectionString = this.ConnectionString;

                using (DbCommand cmm = cnn.CreateCommand())
                {
                    String sql = "select [ID], [ImageData], [ImageName], [ImageType], [ImageLength], [CreateDate], [LastUpdatedUID], [LastUpdatedDate] from lorviro_ImageBin where [ID]=@ID";
                    cmm.CommandText = sql;
                    cmm.CommandType = System.Data.CommandType.Text;
                    var p = Provider.CreateParameter();
                    p.ParameterName = "@ID";
                    p.Value = id;
                    cmm.Parameters.Add(p);
                    cnn.Open();
                    using (DbDataReader rdr = cmm.ExecuteReader())
                    {
                        if (rdr.Read())
                        {
                            string sID = (rdr.IsDBNull(0)) ? String.Empty : rdr.GetString(0);
                            // The as cast yields null when ImageData is NULL, because the reader
                            // then returns DBNull. In that case item.Data is null while the other
                            // fields are still filled in.
                            byte[] data = (rdr.GetValue(1) as byte[]);
                            string name = (rdr.IsDBNull(2)) ? String.Empty : rdr.GetString(2);
                            string type = (rdr.IsDBNull(3)) ? String.Empty : rdr.GetString(3);
                            // ImageLength, CreateDate, LastUpdatedUID and LastUpdatedDate are read
                            // without null checks, so a NULL in any of them makes its typed getter
                            // throw.
                            int length = rdr.GetInt32(4);
                            DateTime createDate = rdr.GetDateTime(5);
                            int updatedUID = rdr.GetInt32(6);
                            DateTime updatedDate = rdr.GetDateTime(7);

                            item.ID = sID;
                            item.Data = data;
                            item.Name = name;
                            item.Type = type;
                            item.Length = length;
                            item.CreateDate = createDate;
                            item.LastUpdatedUID = updatedUID;
                            item.LastUpdatedDate = updatedDate;
                        }
                    }
                }
            }
            return item;
        }

        /// <summary>
        /// Uses the same replace pattern as the other saves: the row with this ID is deleted unless
        /// the image is new, and then the full record is inserted. ImageData is bound as binary,
        /// and both dates are sent as text formatted with DateTimeFormat.
        /// </summary>
        public override void SaveImageBin(ImageBin imageBin)
        {
            if (imageBin == null)
                throw new ArgumentNullException("imageBin");
            using (DbConnection cnn = Provider.CreateConnection())
            {
                cnn.ConnectionString = this.ConnectionString;
                using (DbCommand cmm = cnn.CreateCommand())
                {
                    String sql = "Delete FROM lorviro_ImageBin where [ID]=@ID ";
                    cmm.CommandText = sql;
                    cmm.CommandType = System.Data.CommandType.Text;
                    cnn.Open();

                    var spID = Provider.CreateParameter();
                    spID.ParameterName = "@ID";
                    spID.Value = imageBin.ID;
                    cmm.Parameters.Add(spID);
                    // A new image skips the delete. The spID parameter created above is still
                    // reused for the insert.
                    if (!imageBin.IsNew)
                    {
                        cmm.ExecuteNonQuery();
                    }

                    sql = "insert into lorviro_ImageBin ([ID], [ImageData], [ImageName], [ImageType], [ImageLength], [CreateDate], [LastUpdatedUID], [LastUpdatedDate]) VALUES"
                    + "(@ID, @ImageData, @ImageName, @ImageType, @ImageLength, @CreateDate, @LastUpdatedUID, @LastUpdatedDate)";
                    cmm.CommandText = sql;

                    // After clearing, spID is added back first, and the remaining parameters are
                    // added in the same order as the markers in VALUES.
                    cmm.Parameters.Clear();
                    cmm.Parameters.Add(spID);
                    var spImage = Provider.CreateParameter();
                    spImage.ParameterName = "@ImageData";
                    // DbType.Binary is set explicitly so the byte array is sent as binary data.
                    // The other parameters leave the provider to infer the type from the value.
                    spImage.DbType = DbType.Binary;
                    spImage.Value = imageBin.Data;
                    cmm.Parameters.Add(spImage);
                    var spName = Provider.CreateParameter();
                    spName.ParameterName = "@ImageName";
                    spName.Value = imageBin.Name;
                    cmm.Parameters.Add(spName);
                    var spType = Provider.CreateParameter();
                    spType.ParameterName = "@ImageType";
                    spType.Value = imageBin.Type;
                    cmm.Parameters.Add(spType);
                    var spLength = Provider.CreateParameter();
                    spLength.ParameterName = "@ImageLength";
                    spLength.Value = imageBin.Length;
                    cmm.Parameters.Add(spLength);
                    var spCreateDate = Provider.CreateParameter();
                    spCreateDate.ParameterName = "@CreateDate";
                    // An unset CreateDate (DateTime.MinValue) is replaced with the current local
                    // time on the caller's own object. After the call, imageBin.CreateDate
                    // therefore matches what was stored. LastUpdatedDate gets no such default and
                    // is written exactly as given.
                    if (imageBin.CreateDate == DateTime.MinValue) imageBin.CreateDate = DateTime.Now;
                    spCreateDate.Value = imageBin.CreateDate.ToString(DateTimeFormat);
                    cmm.Parameters.Add(spCreateDate);
                    var spLastUpdatedUID = Provider.CreateParameter();
                    spLastUpdatedUID.ParameterName = "@LastUpdatedUID";
                    spLastUpdatedUID.Value = imageBin.LastUpdatedUID;
                    cmm.Parameters.Add(spLastUpdatedUID);
                    var spLastUpdatedDate = Provider.CreateParameter();
                    spLastUpdatedDate.ParameterName = "@LastUpdatedDate";
                    spLastUpdatedDate.Value = imageBin.LastUpdatedDate.ToString(DateTimeFormat);
                    cmm.Parameters.Add(spLastUpdatedDate);

                    cmm.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Deletes the image row by ID alone. If no row matches, nothing changes and no error is
        /// raised.
        /// </summary>
        public override void DelImageBin(ImageBin imageBin)
        {
            if (imageBin == null)
                throw new ArgumentNullException("imageBin");
            using (DbConnection cnn = Provider.CreateConnection())
            {
                cnn.ConnectionString = this.ConnectionString;
                using (DbCommand cmm = cnn.CreateCommand())
                {
                    String sql = "Delete from lorviro_ImageBin where [ID]=@ID";
                    cmm.CommandText = sql;
                    cmm.CommandType = System.Data.CommandType.Text;
                    cnn.Open();
                    var paramID = Provider.CreateParameter();
                    paramID.ParameterName = "@ID";
                    paramID.Value = imageBin.ID;
                    cmm.Parameters.Add(paramID);
                    cmm.ExecuteNonQuery();
                }
            }
        }
        #endregion

        /// <summary>
        /// Loads every row of lorviro_PassTime, ordered by ID. Only ItemName falls back to an empty
        /// string. StartTime, EndTime and Remark are read without null checks, so every row needs
        /// non-NULL values in those columns.
        /// </summary>
        public override List<PassTime> GetAllPassTime()
        {
            List<PassTime> list = new List<PassTime>();
            using (DbConnection cnn = Provider.CreateConnection())
            {
                cnn.ConnectionString = this.connectionString;
                using (DbCommand cmm = cnn.CreateCommand())
                {
                    String sql = "SELECT [ID], [DN], [ItemName], [StartTime], [EndTime], [Remark] FROM lorviro_PassTime Order By ID";
                    cmm.CommandText = sql;
                    cmm.CommandType = System.Data.CommandType.Text;
                    cnn.Open();
                    using (DbDataReader rdr = cmm.ExecuteReader())
                    {
                        while (rdr.Read())
                        {
                            int id = rdr.GetInt32(0);
                            int dn = rdr.GetInt32(1);
                            String itemName = (rdr.IsDBNull(2)) ? string.Empty : rdr.GetString(2);
                            DateTime startTime = rdr.GetDateTime(3);
                            DateTime endTime = rdr.GetDateTime(4);
                            String remark = rdr.GetString(5);

                            PassTime m = new PassTime();
                            m.ID = id;
                            m.DN = dn;
                            m.ItemName = itemName;
                            m.StartTime = startTime;
                            m.EndTime = endTime;
                            m.Remark = remark;
                            list.Add(m);
                        }
                    }
                }
            }
            return list;
        }

        /// <summary>
        /// Replaces the time-slot row keyed by ID and DN: the existing row is deleted unless the
        /// slot is new, and then the row is reinserted with all six columns. The start and end
        /// times are written as text formatted with DateTimeFormat.
        /// </summary>
        public override void SavePassTime(PassTime passTime)
        {
            if (passTime == null)
                throw new ArgumentNullException("passTime");
            using (DbConnection cnn = Provider.CreateConnection())
            {
                cnn.ConnectionString = this.connectionString;
                cnn.Open();
                using (DbCommand cmm = cnn.CreateCommand())
                {
                    String strDel = "DELETE FROM lorviro_PassTime where [ID]=@ID AND [DN]=@DN";
                    cmm.CommandText = strDel;
                    cmm.CommandType = System.Data.CommandType.Text;
                    DbParameter paramId = this.Provider.CreateParameter();
                    paramId.ParameterName = String.Format("{0}ID", passTime.ToString());
                    paramId.Value = passTime.ID;
                    cmm.Parameters.Add(paramId);
                    DbParameter paramDn = this.Provider.CreateParameter();
                    paramDn.ParameterName = "@DN";
                    paramDn.Value = passTime.DN;
                    cmm.Parameters.Add(paramDn);

                    // The delete runs only for an existing slot. The insert below always runs.
                    if (!passTime.IsNew)
                    {
                        cmm.ExecuteNonQuery();
                    }
                    // paramId and paramDn come over from the delete and are added back first,
                    // ahead of ItemName, StartTime, EndTime and Remark. This keeps the parameter
                    // order the same as the marker order in VALUES.
                    String strSql = "INSERT INTO lorviro_PassTime([ID], [DN], [ItemName], [StartTime], [EndTime], [Remark])"
                        + "VALUES(@ID, @DN, @ItemName, @StartTime, @EndTime, @Remark)";
                    cmm.CommandText = strSql;
                    cmm.Parameters.Clear();
                    cmm.Parameters.Add(paramId);
                    cmm.Parameters.Add(paramDn);
                    DbParameter paramItemName = this.Provider.CreateParameter();
                    paramItemName.ParameterName = "@ItemName";
                    paramItemName.Value = passTime.ItemName;
                    cmm.Parameters.Add(paramItemName);
                    DbParameter paramStartTime = this.Provider.CreateParameter();
                    paramStartTime.ParameterName = "@StartTime";
                    paramStartTime.Value = passTime.StartTime.ToString(DateTimeFormat);
                    cmm.Parameters.Add(paramStartTime);
                    DbParameter paramEndTime = this.Provider.CreateParameter();
                    paramEndTime.ParameterName = "@EndTime";
                    paramEndTime.Value = passTime.EndTime.ToString(DateTimeFormat);
                    cmm.Parameters.Add(paramEndTime);
                    DbParameter paramRemark = this.Provider.CreateParameter();
                    paramRemark.ParameterName = "@Remark";
                    paramRemark.Value = passTime.Remark;
                    cmm.Parameters.Add(paramRemark);
                    cmm.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Deletes the time-slot row whose ID and DN both match. The connection is opened after the
        /// command text is set, and that order has no effect on the result.
        /// </summary>
        public override void DelPassTime(PassTime passTime)
        {
            if (passTime == null)
                throw new ArgumentNullException("passTime");
            using (DbConnection cnn = Provider.CreateConnection())
            {
                cnn.ConnectionString = this.connectionString;

                using (DbCommand cmm = cnn.CreateCommand())
                {
                    String strSql = "DELETE FROM lorviro_PassTime where [ID]=@ID AND [DN]=@DN";
                    cmm.CommandText = strSql;
                    cmm.CommandType = System.Data.CommandType.Text;
                    cnn.Open();
                    DbParameter paramID = this.Provider.CreateParameter();
                    paramID.ParameterName = String.Format("{0}ID", passTime.ToString());
                    paramID.Value = passTime.ID;
                    cmm.Parameters.Add(paramID);
                    DbParameter paramDN = this.Provider.CreateParameter();
                    paramDN.ParameterName = "@DN";
                    paramDN.Value = passTime.DN;
                    cmm.Parameters.Add(paramDN);
                    cmm.ExecuteNonQuery();
                }
            }
        }
        #region Roles
        /// <summary>
        /// Reads all roles. The query has no ORDER BY, so the list follows the database's order.
        /// RoleId must be a non-NULL integer, and a NULL name or remark becomes an empty string.
        /// </summary>
        public override List<Role> GetAllRoles()
        {
            List<Role> list = new List<Role>();
            using (DbConnection cnn = Provider.CreateConnection())
            {
                cnn.ConnectionString = this.ConnectionString;
                using (DbCommand cmm = cnn.CreateCommand())
                {
                    String sql = "SELECT [RoleId], [RoleName], [Remark] FROM lorviro_Roles ";
                    cmm.CommandText = sql;
                    cmm.CommandType = System.Data.CommandType.Text;
                    cnn.Open();
                    using (DbDataReader rdr = cmm.ExecuteReader())
                    {
                        while (rdr.Read())
                        {
                            int roleId = rdr.GetInt32(0);
                            String roleName = (rdr.IsDBNull(1)) ? string.Empty : rdr.GetString(1);
                            String remark = (rdr.IsDBNull(2)) ? string.Empty : rdr.GetString(2);

                            Role m = new Role();
                            m.RoleId = roleId;
                            m.RoleName = roleName;
                            m.Remark = remark;
                            list.Add(m);
                        }
                    }
                }
            }
            return list;
        }
        /// <summary>
        /// Saving a role always lets the database assign its key. The old row is deleted unless the
        /// role is new, a row with only name and remark is inserted, and the new key is read back
        /// into role.RoleId. Rows in lorviro_RoleResources and lorviro_UserRoles that pointed at
        /// the old key are then moved to the new one. For example, saving role 5 deletes row 5,
        /// inserts a row the database numbers 12, sets role.RoleId to 12, and re-points every link
        /// row with RoleId 5 to 12.
        /// </summary>
        public override void SaveRole(Role role)
        {
            if (role == null)
                throw new ArgumentNullException("role");
            using (DbConnection cnn = Provider.CreateConnection())
            {
                cnn.ConnectionString = this.ConnectionString;
                cnn.Open();
                using (DbCommand cmm = cnn.CreateCommand())
                {
                    String strSql = "DELETE FROM lorviro_Roles Where RoleId=@RoleId";
                    cmm.CommandText = strSql;
                    cmm.CommandType = System.Data.CommandType.Text;
                    DbParameter paramId = Provider.CreateParameter();
                    paramId.ParameterName = "@RoleId";
                    paramId.Value = role.RoleId;
                    cmm.Parameters.Add(paramId);
                    // A new role has no row to remove. paramId is still created, because it is
                    // reused later for the link-table updates.
                    if (!role.IsNew)
                    {
                        cmm.ExecuteNonQuery();
                    }

                    // RoleId is left out of the column list, so the database supplies the key for
                    // the inserted row.
                    strSql = "INSERT INTO lorviro_Roles (RoleName, Remark) VALUES (@RoleName, @Remark)";
                    cmm.CommandText = strSql;
                    cmm.Parameters.Clear();
                    DbParameter paramRoleName = Provider.CreateParameter();
                    paramRoleName.ParameterName = "@RoleName";
                    paramRoleName.Value = role.RoleName;
                    cmm.Parameters.Add(paramRoleName);
                    DbParameter paramRemark = Provider.CreateParameter();
                    paramRemark.ParameterName = "@Remark";
                    paramRemark.Value = role.Remark;
                    cmm.Parameters.Add(paramRemark);
                    cmm.ExecuteNonQuery();

                    // The INSERT leaves RoleId to the database, so the new key is read back by
                    // name. If several rows share the name, the highest key is the one just
                    // inserted.
                    strSql = "Select Max(roleId) from lorviro_Roles Where RoleName=@RoleName";
                    cmm.CommandText = strSql;
                    cmm.Parameters.Clear();
                    cmm.Parameters.Add(paramRoleName);
                    // The previous key is saved before role.RoleId is overwritten, because the
                    // link rows are still found by the old value. For a new role this is whatever
                    // RoleId held before the save, and link rows carrying that value are
                    // re-pointed too.
                    int oldRoleId = role.RoleId;
                    // Convert.ToInt32 accepts whichever numeric type the scalar comes back as. It
                    // also writes the key back onto the caller's object.
                    role.RoleId = Convert.ToInt32(cmm.ExecuteScalar());

                    strSql = "Update lorviro_RoleResources Set RoleId=@RoleId Where RoleId=@OldRoleId";
                    cmm.CommandText = strSql;
                    cmm.Parameters.Clear();
                    // paramId is reused with its value changed to the new key. It is added before
                    // the old-key parameter because @RoleId comes before @OldRoleId in the
                    // statement.
                    paramId.Value = role.RoleId;
                    cmm.Parameters.Add(paramId);
                    var paramOldRoleId = Provider.CreateParameter();
                    paramOldRoleId.ParameterName = "@OldRoleId";
                    paramOldRoleId.Value = oldRoleId;
                    cmm.Parameters.Add(paramOldRoleId);
                    cmm.ExecuteNonQuery();

                    // The same two parameters, new key then old key, serve the user-role update,
                    // so both link tables end up on the same new RoleId.
                    strSql = "Update lorviro_UserRoles Set RoleId=@RoleId Where RoleId=@OldRoleId";
                    cmm.CommandText = strSql;
                    cmm.Parameters.Clear();
                    cmm.Parameters.Add(paramId);
                    cmm.Parameters.Add(paramOldRoleId);
                    cmm.ExecuteNonQuery();
                }
            }
        }
        public override void DelRole(Role role)
        {
            if (role == null)
                throw new ArgumentNullException("role");
            using (DbConnection cnn = Provider.CreateConnection())
            {
                cnn.ConnectionString = this.ConnectionString;
                cnn.Open();
                using (DbCommand cmm = cnn.CreateCommand())
                {
                    String strSql = "DELETE FROM lorviro_Roles Where RoleId=@RoleId";
                    cmm.CommandText = strSql;
                    cmm.CommandType = System.Data.CommandType.Text;
                    DbParameter p = Provider.CreateParameter();
                    p.ParameterName = "@RoleId";
                    p.Value = role.RoleId;
                    cmm.Parameters.Add(p);
                    cmm.ExecuteNonQuery();

                    strSql = "DELETE FROM lorviro_UserRoles Where RoleId=@RoleId";
                    cmm.CommandText = strSql;
                    cmm.ExecuteNonQuery();

                    strSql = "DELETE FROM lorviro_RoleResources Where RoleId=@RoleId";
                    cmm.CommandText = strSql;
                    cmm.ExecuteNonQuery();
                }
            }
        }
        #endregion
        #region 角色资源管理
        /// <summary>
        /// Reads every role-resource link with no ORDER BY. The first three columns must be
        /// non-NULL integers.
        /// </summary>
        public override List<RoleResource> GetAllRoleResources()
        {
            List<RoleResource> list = new List<RoleResource>();
            using (DbConnection cnn = Provider.CreateConnection())
            {
                cnn.ConnectionString = this.ConnectionString;
                using (DbCommand cmm = cnn.CreateCommand())
                {
                    String sql = "SELECT [RoleResourceId], [RoleId], [ResourceId], [OperLevel] FROM lorviro_RoleResources ";
                    cmm.CommandText = sql;
                    cmm.CommandType = System.Data.CommandType.Text;
                    cnn.Open();
                    using (DbDataReader rdr = cmm.ExecuteReader())
                    {
                        while (rdr.Read())
                        {
                            int roleResourceId = rdr.GetInt32(0);
                            int roleId = rdr.GetInt32(1);
                            int resourceId = rdr.GetInt32(2);
                            // OperLevel is read through GetValue and Convert.ToInt32, so any
                            // numeric column type works, for example a byte or a short. A NULL
                            // value makes Convert throw InvalidCastException.
                            int operLevel = Convert.ToInt32(rdr.GetValue(3));

                            RoleResource m = new RoleResource();
                            m.RoleResourceId = roleResourceId;
                            m.RoleId = roleId;
                            m.ResourceId = resourceId;
                            m.OperLevel = operLevel;
                            list.Add(m);
                        }
                    }
                }
            }
            return list;
        }
        /// <summary>
        /// Rewrites one role's resource set. Every existing link for the role given by
        /// items[0].RoleId is deleted, and then one row is inserted per item. items must hold at
        /// least one entry, because items[0] is read first; an empty list throws
        /// ArgumentOutOfRangeException there. Every inserted row takes the first item's RoleId,
        /// whatever the later items carry. For example, items for role 3 with resources 10 and 11
        /// leave exactly two rows, (3, 10) and (3, 11). RoleResourceId is not inserted, so the
        /// database assigns it.
        /// </summary>
        public override void SaveRoleResources(List<RoleResource> items)
        {
            if (items == null)
                throw new ArgumentNullException("RoleResource");
            using (DbConnection cnn = Provider.CreateConnection())
            {
                cnn.ConnectionString = this.ConnectionString;
                cnn.Open();
                using (DbCommand cmm = cnn.CreateCommand())
                {
                    // No IsNew check is made here: the role's links are always cleared before the
                    // inserts.
                    String strSql = "DELETE FROM lorviro_RoleResources Where RoleId=@RoleId";
                    cmm.CommandText = strSql;
                    cmm.CommandType = System.Data.CommandType.Text;
                    DbParameter paramRoleId = Provider.CreateParameter();
                    paramRoleId.ParameterName = "@RoleId";
                    paramRoleId.Value = items[0].RoleId;
                    cmm.Parameters.Add(paramRoleId);
                    cmm.ExecuteNonQuery();

                    strSql = "INSERT INTO lorviro_RoleResources ([RoleId], [ResourceId], [OperLevel]) Values(@RoleId, @ResourceId, @OperLevel)";
                    // Each item's own RoleId and RoleResourceId are not read inside the loop; only
                    // ResourceId and OperLevel come from items[i].
                    for (int i = 0; i < items.Count; i++)
                    {
                        // Each pass clears the parameters and adds paramRoleId back first,
                        // followed by fresh ResourceId and OperLevel parameters, matching the
                        // VALUES order.
                        cmm.CommandText = strSql;
                        cmm.Parameters.Clear();
                        cmm.Parameters.Add(paramRoleId);
                        DbParameter paramResourceId = Provider.CreateParameter();
                        paramResourceId.ParameterName = "@ResourceId";
                        paramResourceId.Value = items[i].ResourceId;
                        cmm.Parameters.Add(paramResourceId);
                        DbParameter paramOperLevel = Provider.CreateParameter();
                        paramOperLevel.ParameterName = "@OperLevel";
                        paramOperLevel.Value = items[i].OperLevel;
                        cmm.Parameters.Add(paramOperLevel);
                        cmm.ExecuteNonQuery();
                    }
                }
            }
        }
        #endregion

        #region 区域管理
        /// <summary>
        /// Loads all places ordered by PlaceId. PlaceId is read with GetString, so it is text and
        /// sorts as a string: "10" comes before "9". PlaceId, PlaceName, LastUpdatedDate and
        /// LastUpdatedUID have no null checks, while DeptId and Remark fall back to empty strings.
        /// </summary>
        public override List<Place> GetAllPlace()
        {
            List<Place> list = new List<Place>();
            using (DbConnection cnn = Provider.CreateConnection())
            {
                cnn.ConnectionString = this.ConnectionString;
                using (DbCommand cmm = cnn.CreateCommand())
                {
                    String sql = "SELECT [PlaceId], [PlaceName], [DeptId], [LastUpdatedDate], [LastUpdatedUID], [Remark] FROM lorviro_Place Order By [PlaceId]";
                    cmm.CommandText = sql;
                    cmm.CommandType = System.Data.CommandType.Text;
                    cnn.Open();
                    using (DbDataReader rdr = cmm.ExecuteReader())
                    {
                        while (rdr.Read())
                        {
                            String placeID = rdr.GetString(0);
                            String placeName = rdr.GetString(1);
                            String deptID = (rdr.IsDBNull(2)) ? string.Empty : rdr.GetString(2);
                            DateTime lastDate = rdr.GetDateTime(3);
                            int lastUID = rdr.GetInt32(4);
                            String remark = (rdr.IsDBNull(5)) ? string.Empty : rdr.GetString(5);

                            Place m = new Place();
                            m.ID = placeID;
                            m.Name = placeName;
                            m.DeptId = deptID;
                            m.LastUpdatedDate = lastDate;
                            m.LastUpdatedUID = lastUID;
                            m.Remark = remark;
                            list.Add(m);
                        }
                    }
                }
            }
            return list;
        }

        /// <summary>
        /// Replaces a place by its string PlaceId: the existing row is deleted unless the place is
        /// new, and then all six columns are inserted. PlaceId is part of the insert, so unlike
        /// roles and resources the place keeps its key across saves. LastUpdatedDate is written as
        /// text via DateTimeFormat, and an unset value is not given a default.
        /// </summary>
        public override void SavePlace(Place place)
        {
            if (place == null)
                throw new ArgumentNullException("place");
            using (DbConnection cnn = Provider.CreateConnection())
            {
                cnn.ConnectionString = this.ConnectionString;
               
                cnn.Open();
                using (DbCommand cmm = cnn.CreateCommand())
                {
                    String strSql = "DELETE FROM lorviro_Place Where PlaceId=@PlaceId";
                    cmm.CommandText = strSql;
                    cmm.CommandType = System.Data.CommandType.Text;
                    DbParameter paramId = Provider.CreateParameter();
                    paramId.ParameterName = "@PlaceId";
                    paramId.Value = place.ID;
                    cmm.Parameters.Add(paramId);
                    // The delete runs only for an existing place. A new place whose PlaceId
                    // already exists in the table reaches the insert with the old row still
                    // present.
                    if (!place.IsNew)
                    {
                        cmm.ExecuteNonQuery();
                    }

                    strSql = "INSERT INTO lorviro_Place ([PlaceId], [PlaceName], [DeptId], [LastUpdatedDate], [LastUpdatedUID], [Remark]) VALUES (@PlaceId, @PlaceName, @DeptId, @LastUpdatedDate, @LastUpdatedUID, @Remark)";
                    cmm.CommandText = strSql;
                    cmm.Parameters.Clear();
                    // paramId comes over from the delete and is added back first, matching
                    // @PlaceId at the start of VALUES. The remaining parameters follow in column
                    // order.
                    cmm.Parameters.Add(paramId);
                    DbParameter paramPlaceName = Provider.CreateParameter();
                    paramPlaceName.ParameterName = "@PlaceName";
                    paramPlaceName.Value = place.Name;
                    cmm.Parameters.Add(paramPlaceName);
                    DbParameter paramDeptId = Provider.CreateParameter();
                    paramDeptId.ParameterName = "@DeptId";
                    paramDeptId.Value = place.DeptId;
                    cmm.Parameters.Add(paramDeptId);
                    DbParameter paramLastDate = Provider.CreateParameter();
                    paramLastDate.ParameterName = "@LastUpdatedDate";
                    paramLastDate.Value = place.LastUpdatedDate.ToString(DateTimeFormat);
                    cmm.Parameters.Add(paramLastDate);
                    DbParameter paramLastUID = Provider.CreateParameter();
                    paramLastUID.ParameterName = "@LastUpdatedUID";
                    paramLastUID.Value = place.LastUpdatedUID;
                    cmm.Parameters.Add(paramLastUID);
                    DbParameter paramRemark = Provider.CreateParameter();
                    paramRemark.ParameterName = "@Remark";
                    paramRemark.Value = place.Remark;
                    cmm.Parameters.Add(paramRemark);
                    cmm.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Deletes the place row by PlaceId. No other table is changed here.
        /// </summary>
        public override void DelPlace(Place place)
        {
            if (place == null)
                throw new ArgumentNullException("place");
            using (DbConnection cnn = Provider.CreateConnection())
            {
                cnn.ConnectionString = this.ConnectionString;
               
                cnn.Open();
                using (DbCommand cmm = cnn.CreateCommand())
                {
                    String strSql = "DELETE FROM lorviro_Place Where PlaceId=@PlaceId";
                    cmm.CommandText = strSql;
                    cmm.CommandType = System.Data.CommandType.Text;
                    DbParameter paramId = Provider.CreateParameter();
                    paramId.ParameterName = "@PlaceId";
                    paramId.Value = place.ID;
                    cmm.Parameters.Add(paramId);
                    cmm.ExecuteNonQuery();
                }
            }
        }
        #endregion

        #region 资源管理
        /// <summary>
        /// Loads all resources ordered by TypeId, a text column read with GetString. The order of
        /// resources within one type is left to the database. ResourceId must be a non-NULL
        /// integer, and the three text columns fall back to empty strings.
        /// </summary>
        public override List<Resource> GetAllResources()
        {
            List<Resource> list = new List<Resource>();
            using (DbConnection cnn = Provider.CreateConnection())
            {
                cnn.ConnectionString = this.ConnectionString;
                using (DbCommand cmm = cnn.CreateCommand())
                {
                    String sql = "SELECT [ResourceId], [TypeId], [ResourceName], [Remark] FROM lorviro_Resources Order By TypeId";
                    cmm.CommandText = sql;
                    cmm.CommandType = System.Data.CommandType.Text;
                    cnn.Open();
                    using (DbDataReader rdr = cmm.ExecuteReader())
                    {
                        while (rdr.Read())
                        {
                            int resourceID = rdr.GetInt32(0);
                            String resourceTypeID = (rdr.IsDBNull(1)) ? string.Empty : rdr.GetString(1);
                            String resourceName = (rdr.IsDBNull(2)) ? string.Empty : rdr.GetString(2);
                            String resourceRemark = (rdr.IsDBNull(3)) ? string.Empty : rdr.GetString(3);

                            Resource m = new Resource();
                            m.ResourceId = resourceID;
                            m.TypeId = resourceTypeID;
                            m.ResourceName = resourceName;
                            m.Remark = resourceRemark;
                            list.Add(m);
                        }
                    }
                }
            }
            return list;
        }

        /// <summary>
        /// Deletes the stored row unless the resource is new, then inserts TypeId, ResourceName and
        /// Remark. ResourceId is left out of the insert, so the database assigns a new key. Unlike
        /// SaveRole, the new key is not read back: resource.ResourceId still holds the value it had
        /// before the call, and no link table is updated here.
        /// </summary>
        public override void SaveResources(Resource resource)
        {
            if (resource == null)
                throw new ArgumentNullException("resource");
            using (DbConnection cnn = Provider.CreateConnection())
            {
                cnn.ConnectionString = this.ConnectionString;
                
                cnn.Open();
                using (DbCommand cmm = cnn.CreateCommand())
                {
                    String strSql = "DELETE FROM lorviro_Resources Where ResourceId=@ResourceId";
                    cmm.CommandText = strSql;
                    cmm.CommandType = System.Data.CommandType.Text;
                    DbParameter paramResourceId = Provider.CreateParameter();
                    paramResourceId.ParameterName = "@ResourceId";
                    paramResourceId.Value = resource.ResourceId;
                    cmm.Parameters.Add(paramResourceId);
                    // For a new resource the delete is skipped. paramResourceId is dropped by the
                    // Clear below, because the insert has no key column.
                    if (!resource.IsNew)
                    {
                        cmm.ExecuteNonQuery();
                    }

                    strSql = "INSERT INTO lorviro_Resources (TypeId, ResourceName, Remark) VALUES (@TypeId, @ResourceName, @Remark)";
                    cmm.CommandText = strSql;
                    cmm.Parameters.Clear();
                    DbParameter paramTypeId = Provider.CreateParameter();
                    paramTypeId.ParameterName = "@TypeId";
                    paramTypeId.Value = resource.TypeId;
                    cmm.Parameters.Add(paramTypeId);
                    DbParameter paramResourceName = Provider.CreateParameter();
                    paramResourceName.ParameterName = "@ResourceName";
                    paramResourceName.Value = resource.ResourceName;
                    cmm.Parameters.Add(paramResourceName);
                    DbParameter paramRemark = Provider.CreateParameter();
                    paramRemark.ParameterName = "@Remark";
                    paramRemark.Value = resource.Remark;
                    cmm.Parameters.Add(paramRemark);
                    cmm.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Deletes the resource row by ResourceId. Only lorviro_Resources is changed; unlike
        /// DelRole, no link table is cleared here.
        /// </summary>
        public override void DelResources(Resource resource)
        {
            if (resource == null)
                throw new ArgumentNullException("resource");
            using (DbConnection cnn = Provider.CreateConnection())
            {
                cnn.ConnectionString = this.ConnectionString;

                cnn.Open();
                using (DbCommand cmm = cnn.CreateCommand())
                {
                    String strSql = "DELETE FROM lorviro_Resources Where ResourceId=@ResourceId";
                    cmm.CommandText = strSql;
                    cmm.CommandType = System.Data.CommandType.Text;
                    DbParameter paramResourceId = Provider.CreateParameter();
                    paramResourceId.ParameterName = "@ResourceId";
                    paramResourceId.Value = resource.ResourceId;
                    cmm.Parameters.Add(paramResourceId);
                    cmm.ExecuteNonQuery();
                }
            }
        }
        #endregion    
    }
}
