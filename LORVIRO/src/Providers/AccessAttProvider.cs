/*
 * Reads, saves and deletes area-time rows in the lorviro_AreaTime table of an Access database,
 * mapping each row to an AreaTime entity. Each method opens its own connection from Provider with
 * ConnectionString and disposes it before returning, so no state is carried between calls. Reading
 * turns the seven stored weekday numbers into GroupTime objects through GroupTime.GetGroupTime
 * with the row's DN. Saving writes each weekday's ID back, so the two directions round-trip
 * through those IDs. Saving replaces an existing row by deleting it on ID and DN and inserting it
 * again.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.OleDb;
using System.Collections.Generic;
using LORVIRO.Entity;

namespace LORVIRO.Providers
{
    /// <summary>
    /// Access考勤DAL
    /// </summary>
    public partial class AccessAttProvider : AttProvider
    {
        /// <summary>
        /// Settings kept with the provider: the OLE DB provider invariant name, the table name
        /// prefix and the parameter marker. The SQL below spells out "lorviro_" and "@" literally
        /// rather than building them from these constants.
        /// </summary>
        private const string providerName = "System.Data.OleDb";
        private const string tablePrefix = "lorviro_";
        private const string parmPrefix = "@";

        private string connectionString;


        #region 区域时间

        /// <summary>
        /// 取得所有区域时间信息
        /// </summary>
        public override List<AreaTime> GetAllAreaTime()
        {
            // Returned even when the table has no rows, so callers get an empty list, never null.
            List<AreaTime> areaTimeEntities = new List<AreaTime>();

            using (DbConnection connection = Provider.CreateConnection())
            {
                connection.ConnectionString = ConnectionString;

                using (DbCommand commandSelect = connection.CreateCommand())
                {
                    // The column order here fixes the ordinals read below (0 is ID, 10 is Remark),
                    // so adding or moving a column means renumbering every GetInt32 and GetString
                    // call. Rows come back sorted by ID.
                    string commandText = "SELECT [ID], [DN], [ItemName], [Sunday], [Monday], [Tuesday], [Wednesday], [Thursday], [Friday], [Saturday], [Remark] FROM lorviro_AreaTime Order By [ID]";
                    commandSelect.CommandText = commandText;
                    commandSelect.CommandType = CommandType.Text;
                    connection.Open();
                    using (DbDataReader areaTimeReader = commandSelect.ExecuteReader())
                    {
                        while (areaTimeReader.Read())
                        {
                            // ID and DN are read without a null check, so a NULL in either column
                            // makes GetInt32 throw.
                            int id = areaTimeReader.GetInt32(0);
                            int dn = areaTimeReader.GetInt32(1);
                            string itemName = areaTimeReader.IsDBNull(2) ? string.Empty : areaTimeReader.GetString(2);
                            // A NULL weekday becomes 0 before the lookup. For example, a row with
                            // DN 3 and an empty Monday calls GetGroupTime(3, 0).
                            int sunday = areaTimeReader.IsDBNull(3) ? 0 : areaTimeReader.GetInt32(3);
                            int monday = areaTimeReader.IsDBNull(4) ? 0 : areaTimeReader.GetInt32(4);
                            int tuesday = areaTimeReader.IsDBNull(5) ? 0 : areaTimeReader.GetInt32(5);
                            int wednesday = areaTimeReader.IsDBNull(6) ? 0 : areaTimeReader.GetInt32(6);
                            int thursday = areaTimeReader.IsDBNull(7) ? 0 : areaTimeReader.GetInt32(7);
                            int friday = areaTimeReader.IsDBNull(8) ? 0 : areaTimeReader.GetInt32(8);
                            int saturday = areaTimeReader.IsDBNull(9) ? 0 : areaTimeReader.GetInt32(9);
                            string remark = areaTimeReader.IsDBNull(10) ? string.Empty : areaTimeReader.GetString(10);

                            AreaTime areaTimeEntity = new AreaTime();
                            areaTimeEntity.ID = id;
                            areaTimeEntity.DN = dn;
                            areaTimeEntity.ItemName = itemName;
                            // Each weekday is resolved together with the row's DN, so the same
                            // stored number can map to different GroupTime values under different
                            // DN.
                            areaTimeEntity.Sunday = GroupTime.GetGroupTime(dn, sunday);
                            areaTimeEntity.Monday = GroupTime.GetGroupTime(dn, monday);
                            areaTimeEntity.Tuesday = GroupTime.GetGroupTime(dn, tuesday);
                            areaTimeEntity.Wednesday = GroupTime.GetGroupTime(dn, wednesday);
                            areaTimeEntity.Thursday = GroupTime.GetGroupTime(dn, thursday);
                            areaTimeEntity.Friday = GroupTime.GetGroupTime(dn, friday);
                            areaTimeEntity.Saturday = GroupTime.GetGroupTime(dn, saturday);
                            areaTimeEntity.Remark = remark;

                            areaTimeEntities.Add(areaTimeEntity);
                        }
                    }  // using areaTimeReader
                } // using
            } // using

            return areaTimeEntities;
        }

        /// <summary>
        /// 保存区域时间（在本地存在则更新，否则新建）
        /// </summary>
        public override void SaveAreaTime(AreaTime areaTime)
        {
            // Throws before any connection is opened.
            if (areaTime == null) throw new ArgumentNullException("areaTime");

            using (DbConnection connection = Provider.CreateConnection())
            {
                connection.ConnectionString = ConnectionString;

                // One command object serves both the delete and the insert, on a single connection
                // that is opened once.
                using (DbCommand commandDelete = connection.CreateCommand())
                {
                    string commandText = "Delete FROM lorviro_AreaTime where [ID]=@ID AND [DN]=@DN";
                    commandDelete.CommandText = commandText;
                    commandDelete.CommandType = CommandType.Text;
                    connection.Open();

                    DbParameter parameterDelID = Provider.CreateParameter();
                    parameterDelID.ParameterName = "@ID";
                    parameterDelID.Value = areaTime.ID;
                    commandDelete.Parameters.Add(parameterDelID);

                    DbParameter parameterDelDN = Provider.CreateParameter();
                    parameterDelDN.ParameterName = "@DN";
                    parameterDelDN.Value = areaTime.DN;
                    commandDelete.Parameters.Add(parameterDelDN);

                    // New entities skip the delete and are only inserted. Existing ones lose their
                    // stored row first, so the insert below acts as an update keyed on ID and DN.
                    if (!areaTime.IsNew) commandDelete.ExecuteNonQuery();


                    commandText = "INSERT INTO lorviro_AreaTime([ID], [DN], [ItemName], [Sunday], [Monday], [Tuesday], [Wednesday], [Thursday], [Friday], [Saturday], [Remark]) VALUES(@ID, @DN, @ItemName, @Sunday, @Monday, @Tuesday, @Wednesday, @Thursday, @Friday, @Saturday, @Remark)";
                    commandDelete.CommandText = commandText;
                    // Clearing the collection and re-adding the same ID and DN parameters keeps
                    // them first, matching the placeholder order in the INSERT. OLE DB binds
                    // parameters by position rather than by name, so the Add order must follow the
                    // column list exactly.
                    commandDelete.Parameters.Clear();
                    commandDelete.Parameters.Add(parameterDelID);
                    commandDelete.Parameters.Add(parameterDelDN);

                    DbParameter parameterItemName = Provider.CreateParameter();
                    parameterItemName.ParameterName = "@ItemName";
                    parameterItemName.Value = areaTime.ItemName;
                    commandDelete.Parameters.Add(parameterItemName);

                    DbParameter parameterSunday = Provider.CreateParameter();
                    parameterSunday.ParameterName = "@Sunday";
                    // Each weekday is stored as its GroupTime ID, the same value GetAllAreaTime
                    // later passes to GetGroupTime. A null weekday object here throws
                    // NullReferenceException after the delete has already run.
                    parameterSunday.Value = areaTime.Sunday.ID;
                    commandDelete.Parameters.Add(parameterSunday);

                    DbParameter parameterMonday = Provider.CreateParameter();
                    parameterMonday.ParameterName = "@Monday";
                    parameterMonday.Value = areaTime.Monday.ID;
                    commandDelete.Parameters.Add(parameterMonday);

                    DbParameter parameterTuesday = Provider.CreateParameter();
                    parameterTuesday.ParameterName = "@Tuesday";
                    parameterTuesday.Value = areaTime.Tuesday.ID;
                    commandDelete.Parameters.Add(parameterTuesday);

                    DbParameter parameterWednesday = Provider.CreateParameter();
                    parameterWednesday.ParameterName = "@Wednesday";
                    parameterWednesday.Value = areaTime.Wednesday.ID;
                    commandDelete.Parameters.Add(parameterWednesday);

                    DbParameter parameterThursday = Provider.CreateParameter();
                    parameterThursday.ParameterName = "@Thursday";
                    parameterThursday.Value = areaTime.Thursday.ID;
                    commandDelete.Parameters.Add(parameterThursday);

                    DbParameter parameterFriday = Provider.CreateParameter();
                    parameterFriday.ParameterName = "@Friday";
                    parameterFriday.Value = areaTime.Friday.ID;
                    commandDelete.Parameters.Add(parameterFriday);

                    DbParameter parameterSaturday = Provider.CreateParameter();
                    parameterSaturday.ParameterName = "@Saturday";
                    parameterSaturday.Value = areaTime.Saturday.ID;
                    commandDelete.Parameters.Add(parameterSaturday);

                    DbParameter parameterRemark = Provider.CreateParameter();
                    parameterRemark.ParameterName = "@Remark";
                    // ItemName and Remark are passed as they are. GetAllAreaTime reads a NULL in
                    // these columns back as an empty string.
                    parameterRemark.Value = areaTime.Remark;
                    commandDelete.Parameters.Add(parameterRemark);

                    // ID and DN are taken from the entity rather than generated by the database,
                    // so the caller chooses the key that later reads and deletes use.
                    commandDelete.ExecuteNonQuery();
                }
            }
        }


        /// <summary>
        /// 删除区域时间信息
        /// </summary>
        public override void DelAreaTime(AreaTime areaTime)
        {
            // Like SaveAreaTime, rejects null before any connection is opened.
            if (areaTime == null) throw new ArgumentNullException("areaTime");
            using (DbConnection connection = Provider.CreateConnection())
            {
                connection.ConnectionString = ConnectionString;
                using (DbCommand commandDelete = connection.CreateCommand())
                {
                    // Matches on both ID and DN, the same key SaveAreaTime deletes by. An entity
                    // whose pair has no row deletes nothing and raises no error.
                    string commandText = "DELETE FROM lorviro_AreaTime where [ID]=@ID AND [DN]=@DN";
                    commandDelete.CommandText = commandText;
                    commandDelete.CommandType = CommandType.Text;
                    connection.Open();

                    DbParameter parameterDelID = Provider.CreateParameter();
                    parameterDelID.ParameterName = "@ID";
                    parameterDelID.Value = areaTime.ID;
                    commandDelete.Parameters.Add(parameterDelID);

                    DbParameter parameterDelDN = Provider.CreateParameter();
                    parameterDelDN.ParameterName = "@DN";
                    parameterDelDN.Value = areaTime.DN;
                    commandDelete.Parameters.Add(parameterDelDN);

                    // The affected-row count is discarded, so callers cannot tell whether a row
                    // was removed.
                    commandDelete.ExecuteNonQuery();
                }
            }
        }

        #endregion


    }
}
