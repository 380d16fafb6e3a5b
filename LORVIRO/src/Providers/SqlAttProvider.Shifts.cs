/*
 * Reads and writes attendance scheduling data: role-resource rows, shift segments, shifts, shift
 * groups and per-user shift records. Every method opens its own connection from Provider and
 * ConnectionString, runs stored procedures or parameterised SQL, and closes the connection when
 * its using block ends; no transaction is opened, so each statement commits on its own. Saves send
 * an @IsNew flag and read an integer @myReturn; a non-zero value goes with an item name to
 * Utils.ShowDbOperatorMessage, and the method then goes on. Shifts and groups load in two passes,
 * headers first and then each header's member IDs, resolved through Segment.GetSegment or
 * Shift.GetShift. Saving a shift or group rewrites its membership rows by deleting them and
 * inserting them again.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Text;
using LORVIRO.Att;
using LORVIRO.Entity;
using System.Data.OleDb;
using LORVIRO.DAL;
using System.Globalization;

namespace LORVIRO.Providers
{
    public partial class SqlAttProvider : AttProvider
    {
        /// <summary>
        /// Replaces every resource row of one role with the rows in items, with a delete followed
        /// by one insert per item. The list must hold at least one item: an empty list fails at
        /// items[0] before anything is deleted. Each statement runs on its own, so a failure
        /// partway through the inserts leaves the role with only the rows inserted so far.
        /// </summary>
        public override void SaveRoleResources(List<RoleResource> items)
        {
            if (items == null)
                throw new ArgumentNullException("RoleResource");

            using (DbConnection conn = Provider.CreateConnection())
            {
                conn.ConnectionString = ConnectionString;
                conn.Open();
                using (DbCommand comm = conn.CreateCommand())
                {
                    // The delete runs before any insert, so rows from earlier saves are removed
                    // and only the rows in items remain when the loop completes.
                    string strSql = "DELETE FROM lorviro_RoleResources Where RoleId=@RoleId";
                    comm.CommandText = strSql;
                    comm.CommandType = CommandType.Text;

                    DbParameter paraRoleId = Provider.CreateParameter();
                    paraRoleId.ParameterName = "@RoleId";
                    // The role is taken from the first item only. This same parameter object is
                    // added again to each insert, so every inserted row gets items[0].RoleId,
                    // whatever RoleId the later items carry.
                    paraRoleId.Value = items[0].RoleId;
                    comm.Parameters.Add(paraRoleId);
                    comm.ExecuteNonQuery();

                    strSql = "INSERT INTO lorviro_RoleResources ([RoleId], [ResourceId], [OperLevel]) Values(@RoleId, @ResourceId, @OperLevel)";
                    for (int i = 0; i < items.Count; i++)
                    {
                        comm.CommandText = strSql;

                        // The command is reused for every insert. Clearing its parameters stops
                        // @ResourceId and @OperLevel from piling up under duplicate names across
                        // iterations.
                        comm.Parameters.Clear();

                        // The @RoleId parameter left over from the delete is added back unchanged.
                        // It still holds items[0].RoleId.
                        comm.Parameters.Add(paraRoleId);

                        DbParameter paraResourceId = Provider.CreateParameter();
                        paraResourceId.ParameterName = "@ResourceId";
                        paraResourceId.Value = items[i].ResourceId;
                        comm.Parameters.Add(paraResourceId);

                        DbParameter paraOperLevel = Provider.CreateParameter();
                        paraOperLevel.ParameterName = "@OperLevel";
                        paraOperLevel.Value = items[i].OperLevel;
                        comm.Parameters.Add(paraOperLevel);
                        // Runs once per item, so for three items the table ends with three rows
                        // for the role, in list order.
                        comm.ExecuteNonQuery();
                    }
                }
            }
        }


        /// <summary>
        /// Removes every lorviro_RoleResources row whose RoleId equals role.RoleId. This is the
        /// same delete that SaveRoleResources runs before it inserts. A role that has no rows is
        /// not an error; the delete simply affects nothing.
        /// </summary>
        public override void DelRoleResources(Role role)
        {
            if (role == null)
                throw new ArgumentNullException("Role");

            using (DbConnection conn = Provider.CreateConnection())
            {
                conn.ConnectionString = ConnectionString;
                conn.Open();
                using (DbCommand comm = conn.CreateCommand())
                {
                    string strSql = "DELETE FROM lorviro_RoleResources Where RoleId=@RoleId";
                    comm.CommandText = strSql;
                    comm.CommandType = CommandType.Text;

                    DbParameter paraRoleId = Provider.CreateParameter();
                    paraRoleId.ParameterName = "@RoleId";
                    paraRoleId.Value = role.RoleId;
                    comm.Parameters.Add(paraRoleId);
                    comm.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Builds each segment from lorviro_ShiftSegmentSelectAll by column position, so the
        /// procedure's column order must match the indexes 0 to 18.
        /// </summary>
        public override List<Segment> GetAllSegment()
        {
            List<Segment> segmentList = new List<Segment>();
            using (DbConnection conn = Provider.CreateConnection())
            {
                conn.ConnectionString = ConnectionString;
                using (DbCommand comm = conn.CreateCommand())
                {
                    string strSql = "lorviro_ShiftSegmentSelectAll";
                    comm.CommandText = strSql;
                    comm.CommandType = CommandType.StoredProcedure;

                    conn.Open();
                    using (IDataReader reader = comm.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            // Columns read with GetString or GetBoolean have no IsDBNull check, so
                            // a null in any of them makes the read throw. Only columns 14, 15, 16
                            // and 18 are allowed to be null.
                            string id = reader.GetString(0);
                            string name = reader.GetString(1);
                            string typeId = reader.GetString(2);
                            string beginAttTime = reader.GetString(3);
                            string endAttTime = reader.GetString(4);
                            string startWorkTime = reader.GetString(5);
                            string offWorkTime = reader.GetString(6);
                            bool toPunchIn = reader.GetBoolean(7);
                            bool toPunchOut = reader.GetBoolean(8);
                            bool calcBeLate = reader.GetBoolean(9);
                            bool calcLeaveEarly = reader.GetBoolean(10);
                            bool calcAbsence = reader.GetBoolean(11);
                            bool calcStayAway = reader.GetBoolean(12);
                            bool crossDays = reader.GetBoolean(13);
                            // Hours and days are turned to text and parsed again with the
                            // invariant culture, so a '.' separator is expected whatever the
                            // machine's culture is. A null becomes 0.
                            decimal resultHours = reader.IsDBNull(14) ? 0 : Convert.ToDecimal((reader.GetValue(14)).ToString(), CultureInfo.InvariantCulture);
                            decimal resultDays = reader.IsDBNull(15) ? 0 : Convert.ToDecimal((reader.GetValue(15)).ToString(), CultureInfo.InvariantCulture);

                            // Unlike columns 14 and 15, the raw value is handed straight to
                            // Convert.ToDecimal without going through a string first. A null still
                            // gives 0.
                            decimal DeductMinutes = reader.IsDBNull(16) ? 0 : Convert.ToDecimal((reader.GetValue(16)), CultureInfo.InvariantCulture);
                            string color = reader.GetString(17);
                            // A null remark becomes an empty string, so Segment.Remark is never
                            // null after a load.
                            string remark = reader.IsDBNull(18) ? String.Empty : reader.GetString(18);

                            Segment segment = new Segment();
                            segment.ID = id;

                            segment.Name = name;
                            segment.TypeId = typeId;
                            // The stored times are bare time-of-day text. Every one is joined to
                            // the same fixed date, so segments compare by time of day only. For
                            // example, "08:30" becomes 08:30 on that date.
                            segment.StartWorkTime = DateTime.Parse("1985-02-24 " + startWorkTime);
                            segment.OffWorkTime = DateTime.Parse("1985-02-24 " + offWorkTime);
                            // Both window bounds stored as "00:00" mean "use the default window":
                            // half an hour before start of work and half an hour after the end.
                            // With start 09:00 and off 18:00 this gives 08:30 to 18:30. A start of
                            // 00:15 would give 23:45 on the day before the fixed date.
                            if (beginAttTime == "00:00" && endAttTime == "00:00")
                            {
                                double defInterval = 0.5;
                                segment.BeginAttTime = segment.StartWorkTime.AddHours(-defInterval);
                                segment.EndAttTime = segment.OffWorkTime.AddHours(defInterval);
                            }
                            else
                            {
                                // An empty bound is not parsed. It becomes Att.Date.MinDateValue
                                // or Att.Date.MaxDateValue, which leaves that side of the window
                                // open.
                                segment.BeginAttTime = String.IsNullOrEmpty(beginAttTime) ? Att.Date.MinDateValue : DateTime.Parse("1985-02-24 " + beginAttTime);
                                segment.EndAttTime = String.IsNullOrEmpty(endAttTime) ? Att.Date.MaxDateValue : DateTime.Parse("1985-02-24 " + endAttTime);
                            }
                            segment.ToPunchIn = toPunchIn;
                            segment.ToPunchOut = toPunchOut;
                            segment.CalcBeLate = calcBeLate;
                            segment.CalcLeaveEarly = calcLeaveEarly;
                            segment.CalcAbsence = calcAbsence;
                            segment.CalcStayAway = calcStayAway;
                            segment.ResultHours = resultHours;
                            segment.ResultDays = resultDays;
                            segment.DeductMinutes = DeductMinutes;
                            segment.Color = color;
                            segment.Remark = remark;
                            segment.CrossDays = crossDays;
                            segmentList.Add(segment);
                        }
                    }
                }
            }
            return segmentList;
        }

        /// <summary>
        /// Writes one segment through lorviro_ShiftSegmentInsert, passing every field along with
        /// IsNew. All DateTime fields are sent as "HH:mm" text and the decimals as strings. The
        /// procedure's return value is checked, and a non-zero result is reported but not thrown.
        /// </summary>
        public override void SaveSegment(Segment segment)
        {
            if (segment == null)
                throw new ArgumentNullException("segment");

            using (DbConnection conn = Provider.CreateConnection())
            {
                conn.ConnectionString = ConnectionString;
                conn.Open();
                using (DbCommand comm = conn.CreateCommand())
                {
                    string strSql = "lorviro_ShiftSegmentInsert";
                    comm.CommandText = strSql;
                    comm.CommandType = CommandType.StoredProcedure;
                    DbParameter paraSegmentId = Provider.CreateParameter();
                    paraSegmentId.ParameterName = "@SegmentId";
                    paraSegmentId.Value = segment.ID;
                    comm.Parameters.Add(paraSegmentId);

                    DbParameter paraSegmentName = Provider.CreateParameter();
                    paraSegmentName.ParameterName = "@SegmentName";
                    paraSegmentName.Value = segment.Name;
                    comm.Parameters.Add(paraSegmentName);

                    DbParameter paraSegementTypeId = Provider.CreateParameter();
                    paraSegementTypeId.ParameterName = "@TypeId";
                    paraSegementTypeId.Value = segment.TypeId;
                    comm.Parameters.Add(paraSegementTypeId);

                    DbParameter paraBeginAttTime = Provider.CreateParameter();
                    paraBeginAttTime.ParameterName = "@BeginAttTime";
                    // Only the time of day is stored; the fixed date that GetAllSegment adds is
                    // dropped here. A default window loaded as 08:30 to 18:30 is saved back as
                    // those real times, not as "00:00".
                    paraBeginAttTime.Value = segment.BeginAttTime.ToString("HH:mm");
                    comm.Parameters.Add(paraBeginAttTime);

                    DbParameter paraEndAttTime = Provider.CreateParameter();
                    paraEndAttTime.ParameterName = "@EndAttTime";
                    paraEndAttTime.Value = segment.EndAttTime.ToString("HH:mm");
                    comm.Parameters.Add(paraEndAttTime);

                    DbParameter paraStartWorkTime = Provider.CreateParameter();
                    paraStartWorkTime.ParameterName = "@StartWorkTime";
                    paraStartWorkTime.Value = segment.StartWorkTime.ToString("HH:mm");
                    comm.Parameters.Add(paraStartWorkTime);

                    DbParameter paraOffWorkTime = Provider.CreateParameter();
                    paraOffWorkTime.ParameterName = "@OffWorkTime";
                    paraOffWorkTime.Value = segment.OffWorkTime.ToString("HH:mm");
                    comm.Parameters.Add(paraOffWorkTime);

                    DbParameter paraToPunchIn = Provider.CreateParameter();
                    paraToPunchIn.ParameterName = "@ToPunchIn";
                    paraToPunchIn.Value = segment.ToPunchIn;
                    comm.Parameters.Add(paraToPunchIn);

                    DbParameter paraToPunchOut = Provider.CreateParameter();
                    paraToPunchOut.ParameterName = "@ToPunchOut";
                    paraToPunchOut.Value = segment.ToPunchOut;
                    comm.Parameters.Add(paraToPunchOut);

                    DbParameter paraCalcBeLate = Provider.CreateParameter();
                    paraCalcBeLate.ParameterName = "@CalcBeLate";
                    paraCalcBeLate.Value = segment.CalcBeLate;
                    comm.Parameters.Add(paraCalcBeLate);

                    DbParameter paraCalcLeaveEarly = Provider.CreateParameter();
                    paraCalcLeaveEarly.ParameterName = "@CalcLeaveEarly";
                    paraCalcLeaveEarly.Value = segment.CalcLeaveEarly;
                    comm.Parameters.Add(paraCalcLeaveEarly);

                    DbParameter paraCalcAbsence = Provider.CreateParameter();
                    paraCalcAbsence.ParameterName = "@CalcAbsence";
                    paraCalcAbsence.Value = segment.CalcAbsence;
                    comm.Parameters.Add(paraCalcAbsence);

                    DbParameter paraCalcStayAway = Provider.CreateParameter();
                    paraCalcStayAway.ParameterName = "@CalcStayAway";
                    paraCalcStayAway.Value = segment.CalcStayAway;
                    comm.Parameters.Add(paraCalcStayAway);

                    DbParameter paraResultHours = Provider.CreateParameter();
                    paraResultHours.ParameterName = "@ResultHours";
                    // These decimals are formatted with InvariantCulture. GetAllSegment parses
                    // them back with CultureInfo.InvariantCulture, so both sides use the same
                    // separator.
                    paraResultHours.Value = segment.ResultHours.ToString(InvariantCulture);
                    comm.Parameters.Add(paraResultHours);

                    DbParameter paraResultDays = Provider.CreateParameter();
                    paraResultDays.ParameterName = "@ResultDays";
                    paraResultDays.Value = segment.ResultDays.ToString(InvariantCulture);
                    comm.Parameters.Add(paraResultDays);

                    DbParameter paraDeductMinutes = Provider.CreateParameter();
                    paraDeductMinutes.ParameterName = "@DeductMinutes";
                    paraDeductMinutes.Value = segment.DeductMinutes.ToString(InvariantCulture);
                    comm.Parameters.Add(paraDeductMinutes);

                    DbParameter paraColor = Provider.CreateParameter();
                    paraColor.ParameterName = "@Color";
                    paraColor.Value = segment.Color;
                    comm.Parameters.Add(paraColor);

                    DbParameter paraRemark = Provider.CreateParameter();
                    paraRemark.ParameterName = "@Remark";
                    paraRemark.Value = segment.Remark;
                    comm.Parameters.Add(paraRemark);

                    DbParameter paraCrossDays = Provider.CreateParameter();
                    paraCrossDays.ParameterName = "@CrossDays";
                    paraCrossDays.Value = segment.CrossDays;
                    comm.Parameters.Add(paraCrossDays);

                    DbParameter paraIsNew = Provider.CreateParameter();
                    paraIsNew.ParameterName = "@IsNew";
                    paraIsNew.Value = segment.IsNew;
                    comm.Parameters.Add(paraIsNew);

                    // A ReturnValue parameter receives the integer that the stored procedure
                    // RETURNs. Its value can be read only once ExecuteNonQuery has finished.
                    DbParameter prarReturn = Provider.CreateParameter();
                    prarReturn.ParameterName = "@myReturn";
                    prarReturn.Direction = ParameterDirection.ReturnValue;
                    comm.Parameters.Add(prarReturn);
                    comm.ExecuteNonQuery();

                    // The value is cast straight to int, so a procedure that returns no value
                    // would make this cast throw. Zero counts as success; any other code is shown
                    // together with the segment name, and the method still returns normally.
                    int result = (int)comm.Parameters["@myReturn"].Value;
                    if (result != 0)
                    {
                        string itemName = segment.Name;
                        Utils.ShowDbOperatorMessage(result, itemName);
                    }
                }
            }
        }

        /// <summary>
        /// Deletes a segment by ID only. What happens to shifts that list it is up to
        /// lorviro_ShiftSegmentDelete.
        /// </summary>
        public override void DelSegment(Segment segment)
        {
            if (segment == null)
                throw new ArgumentNullException("segment");

            using (DbConnection conn = Provider.CreateConnection())
            {
                conn.ConnectionString = ConnectionString;
                conn.Open();
                using (DbCommand comm = conn.CreateCommand())
                {
                    string strSql = "lorviro_ShiftSegmentDelete";
                    comm.CommandText = strSql;
                    comm.CommandType = CommandType.StoredProcedure;

                    DbParameter paraSegmentId = Provider.CreateParameter();
                    paraSegmentId.ParameterName = "@SegmentId";
                    paraSegmentId.Value = segment.ID;
                    comm.Parameters.Add(paraSegmentId);
                    comm.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Builds every shift with its ordered list of segments. First it reads all headers from
        /// lorviro_ShiftSelectAll. Then, for each shift, it runs lorviro_SegmentListSelect once and
        /// resolves each segment ID through Segment.GetSegment. With N shifts this makes N + 1
        /// procedure calls.
        /// </summary>
        public override List<Shift> GetAllShift()
        {
            List<Shift> shiftList = new List<Shift>();
            List<Shift> shiftListTemp = new List<Shift>();
            using (DbConnection conn = Provider.CreateConnection())
            {
                conn.ConnectionString = ConnectionString;
                using (DbCommand comm = conn.CreateCommand())
                {
                    string strSql = "lorviro_ShiftSelectAll";
                    comm.CommandText = strSql;
                    comm.CommandType = CommandType.StoredProcedure;

                    conn.Open();
                    Shift shift;
                    using (IDataReader reader = comm.ExecuteReader())
                    {

                        while (reader.Read())
                        {
                            string id = reader.GetString(0);
                            string name = reader.GetString(1);
                            // A null remark becomes an empty string here, just as it does for
                            // segments.
                            string remark = reader.IsDBNull(2) ? String.Empty : reader.GetString(2);
                            shift = new Shift();
                            shift.ID = id;
                            shift.Name = name;
                            shift.Remark = remark;
                            shiftList.Add(shift);
                        }
                    }
                    // The first reader is already disposed at this point. The connection is closed
                    // here and then opened and closed again around each shift's query in the loop
                    // below.
                    conn.Close();
                    // @ShiftId is added only after the header query has run, because
                    // lorviro_ShiftSelectAll takes no parameters. The one parameter object is
                    // reused for every shift, and only its Value changes.
                    DbParameter paraShiftId = Provider.CreateParameter();
                    paraShiftId.ParameterName = "@ShiftId";
                    comm.Parameters.Add(paraShiftId);

                    foreach (Shift shiftInList in shiftList)
                    {
                        // Command text and type are set again on every pass, although they stay
                        // the same from one shift to the next.
                        strSql = "lorviro_SegmentListSelect";
                        comm.CommandText = strSql;
                        comm.CommandType = CommandType.StoredProcedure;

                        conn.Open();

                        paraShiftId.Value = shiftInList.ID;
                        using (IDataReader reader2 = comm.ExecuteReader())
                        {
                            while (reader2.Read())
                            {
                                string segmentId = reader2.GetString(0);
                                // Segments are added in the order the procedure returns the rows.
                                // The order of shift.Segments therefore comes from
                                // lorviro_SegmentListSelect.
                                shiftInList.Segments.Add(Segment.GetSegment(segmentId));
                            }

                            // shiftListTemp is filled with the same Shift objects as shiftList,
                            // each added after its segments are loaded. A shift with no segment
                            // rows is still added, with an empty Segments list.
                            shiftListTemp.Add(shiftInList);
                        }
                        conn.Close();
                    }
                }
            }
            return shiftListTemp;
        }

        /// <summary>
        /// Saves the shift header, then rewrites its segment membership in lorviro_SegmentList.
        /// Membership order follows shift.Segments.
        /// </summary>
        public override void SaveShift(Shift shift)
        {
            if (shift == null)
                throw new ArgumentNullException("Shift");
            using (DbConnection conn = Provider.CreateConnection())
            {
                conn.ConnectionString = ConnectionString;
                conn.Open();
                using (DbCommand comm = conn.CreateCommand())
                {
                    string strSql = "lorviro_ShiftInsert";
                    comm.CommandText = strSql;
                    comm.CommandType = CommandType.StoredProcedure;
                    DbParameter paraShiftId = Provider.CreateParameter();
                    paraShiftId.ParameterName = "@ShiftId";
                    paraShiftId.Value = shift.ID;
                    comm.Parameters.Add(paraShiftId);

                    DbParameter paraShiftName = Provider.CreateParameter();
                    paraShiftName.ParameterName = "@ShiftName";
                    paraShiftName.Value = shift.Name;
                    comm.Parameters.Add(paraShiftName);

                    DbParameter paraRemark = Provider.CreateParameter();
                    paraRemark.ParameterName = "@Remark";
                    paraRemark.Value = shift.Remark;
                    comm.Parameters.Add(paraRemark);

                    DbParameter paraIsNew = Provider.CreateParameter();
                    paraIsNew.ParameterName = "@IsNew";
                    paraIsNew.Value = shift.IsNew;
                    comm.Parameters.Add(paraIsNew);

                    DbParameter paraReturn = Provider.CreateParameter();
                    paraReturn.ParameterName = "@myReturn";
                    paraReturn.Direction = ParameterDirection.ReturnValue;
                    comm.Parameters.Add(paraReturn);
                    comm.ExecuteNonQuery();

                    // A non-zero header result is shown to the user, but the method goes on to
                    // rewrite the membership rows anyway.
                    int result = (int)comm.Parameters["@myReturn"].Value;
                    if (result != 0)
                    {
                        string itemName = shift.Name;
                        Utils.ShowDbOperatorMessage(result, itemName);
                    }

                    // The command switches from a stored procedure to inline SQL for the
                    // membership rows. The procedure's parameters are cleared, and only @ShiftId,
                    // which still holds shift.ID, is kept.
                    comm.CommandType = CommandType.Text;
                    strSql = "DELETE FROM lorviro_SegmentList where ShiftId = @ShiftId";
                    comm.CommandText = strSql;
                    comm.Parameters.Clear();
                    comm.Parameters.Add(paraShiftId);
                    // The old membership rows are deleted only for an existing shift. When IsNew
                    // is true the delete is skipped and the inserts run directly.
                    if (!shift.IsNew)
                    {
                        comm.ExecuteNonQuery();
                    }

                    // One lorviro_SegmentList row is inserted per entry in shift.Segments. A
                    // segment listed twice gets two inserts. An empty list leaves an existing
                    // shift with no membership rows.
                    strSql = "INSERT INTO lorviro_SegmentList ([SegmentId], [ShiftId]) VALUES(@SegmentId, @ShiftId)";
                    for (int i = 0; i < shift.Segments.Count; i++)
                    {
                        comm.CommandText = strSql;
                        // The parameters are cleared on each pass so that only one @SegmentId
                        // exists. The shared @ShiftId object is then added again.
                        comm.Parameters.Clear();
                        DbParameter paraSegmentId = Provider.CreateParameter();
                        paraSegmentId.ParameterName = "@SegmentId";
                        paraSegmentId.Value = shift.Segments[i].ID;
                        comm.Parameters.Add(paraSegmentId);
                        comm.Parameters.Add(paraShiftId);
                        comm.ExecuteNonQuery();
                    }
                }
            }
        }

        /// <summary>
        /// Deletes a shift by ID. Clearing its membership rows is left to lorviro_ShiftDelete.
        /// </summary>
        public override void DelShift(Shift shift)
        {
            if (shift == null)
                throw new ArgumentNullException("Shift");

            using (DbConnection conn = Provider.CreateConnection())
            {
                conn.ConnectionString = ConnectionString;
                conn.Open();
                using (DbCommand comm = conn.CreateCommand())
                {
                    string strSql = "lorviro_ShiftDelete";
                    comm.CommandText = strSql;
                    comm.CommandType = CommandType.StoredProcedure;

                    DbParameter paraShiftId = Provider.CreateParameter();
                    paraShiftId.ParameterName = "@ShiftId";
                    paraShiftId.Value = shift.ID;
                    comm.Parameters.Add(paraShiftId);
                    comm.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Loads all shift groups, then adds the shifts of each group with one lorviro_ShiftListSelect
        /// call per group, resolving each ID through Shift.GetShift.
        /// </summary>
        public override List<ShiftGroup> GetAllShiftGroup()
        {
            // shiftGroupList holds the headers while they are read. shiftGroupListTemp receives
            // each group after its shifts are attached, and it is the list returned.
            List<ShiftGroup> shiftGroupList = new List<ShiftGroup>();
            List<ShiftGroup> shiftGroupListTemp = new List<ShiftGroup>();
            using (DbConnection conn = Provider.CreateConnection())
            {
                conn.ConnectionString = ConnectionString;
                using (DbCommand comm = conn.CreateCommand())
                {
                    string strSql = "lorviro_ShiftGroupSelectAll";
                    comm.CommandText = strSql;
                    comm.CommandType = CommandType.StoredProcedure;

                    conn.Open();
                    ShiftGroup shiftGroup;
                    using (IDataReader reader = comm.ExecuteReader())
                    {

                        while (reader.Read())
                        {
                            string id = reader.GetString(0);
                            string name = reader.GetString(1);
                            // A null remark becomes an empty string.
                            string remark = reader.IsDBNull(2) ? String.Empty : reader.GetString(2);
                            shiftGroup = new ShiftGroup();
                            shiftGroup.ID = id;
                            shiftGroup.Name = name;
                            shiftGroup.Remark = remark;
                            shiftGroupList.Add(shiftGroup);
                        }
                    }
                    // The variable is named paraShiftId, but the parameter it holds is @GroupId.
                    // It is added after the header reader is disposed and is reused for every
                    // group.
                    DbParameter paraShiftId = Provider.CreateParameter();
                    paraShiftId.ParameterName = "@GroupId";
                    comm.Parameters.Add(paraShiftId);

                    foreach (ShiftGroup shiftGroupInList in shiftGroupList)
                    {
                        strSql = "lorviro_ShiftListSelect";
                        comm.CommandText = strSql;
                        comm.CommandType = CommandType.StoredProcedure;

                        paraShiftId.Value = shiftGroupInList.ID;
                        // Unlike GetAllShift, the connection stays open for all groups. Each
                        // reader is disposed before the next ExecuteReader, so only one is open at
                        // a time.
                        using (IDataReader reader2 = comm.ExecuteReader())
                        {
                            while (reader2.Read())
                            {
                                string shiftId = reader2.GetString(0);
                                // Shifts are added in the order lorviro_ShiftListSelect returns
                                // them. Each is the object that Shift.GetShift returns for that
                                // ID.
                                shiftGroupInList.Shifts.Add(Shift.GetShift(shiftId));
                            }
                        }
                        // A group is added even when the procedure returns no shift rows for it.
                        shiftGroupListTemp.Add(shiftGroupInList);
                    }
                }
            }
            return shiftGroupListTemp;
        }

        /// <summary>
        /// Saves the group header, then replaces its shift membership in lorviro_ShiftList in the same
        /// way SaveShift replaces segments.
        /// </summary>
        public override void SaveShiftGroup(ShiftGroup shiftGroup)
        {
            if (shiftGroup == null)
                throw new ArgumentNullException("ShiftGroup");

            using (DbConnection conn = Provider.CreateConnection())
            {
                conn.ConnectionString = ConnectionString;
                conn.Open();
                using (DbCommand comm = conn.CreateCommand())
                {
                    string strSql = "lorviro_ShiftGroupInsert";
                    comm.CommandText = strSql;
                    comm.CommandType = CommandType.StoredProcedure;
                    DbParameter paraShiftId = Provider.CreateParameter();
                    paraShiftId.ParameterName = "@GroupId";
                    paraShiftId.Value = shiftGroup.ID;
                    comm.Parameters.Add(paraShiftId);

                    DbParameter paraShiftName = Provider.CreateParameter();
                    paraShiftName.ParameterName = "@GroupName";
                    paraShiftName.Value = shiftGroup.Name;
                    comm.Parameters.Add(paraShiftName);

                    DbParameter paraRemark = Provider.CreateParameter();
                    paraRemark.ParameterName = "@Remark";
                    paraRemark.Value = shiftGroup.Remark;
                    comm.Parameters.Add(paraRemark);

                    DbParameter paraIsNew = Provider.CreateParameter();
                    paraIsNew.ParameterName = "@IsNew";
                    paraIsNew.Value = shiftGroup.IsNew;
                    comm.Parameters.Add(paraIsNew);

                    DbParameter paraReturn = Provider.CreateParameter();
                    paraReturn.ParameterName = "@myReturn";
                    paraReturn.Direction = ParameterDirection.ReturnValue;
                    comm.Parameters.Add(paraReturn);
                    comm.ExecuteNonQuery();

                    // As in SaveShift, a non-zero result is shown, and the membership rewrite
                    // below still runs.
                    int result = (int)comm.Parameters["@myReturn"].Value;
                    if (result != 0)
                    {
                        string itemName = shiftGroup.Name;
                        Utils.ShowDbOperatorMessage(result, itemName);
                    }

                    // Switches to inline SQL. The only parameter kept is the @GroupId object,
                    // which still holds shiftGroup.ID.
                    comm.CommandType = CommandType.Text;
                    strSql = "Delete From lorviro_ShiftList where GroupId = @GroupId";
                    comm.CommandText = strSql;
                    comm.Parameters.Clear();
                    comm.Parameters.Add(paraShiftId);
                    // The delete is skipped for a new group, so only existing groups have their
                    // old lorviro_ShiftList rows removed.
                    if (!shiftGroup.IsNew)
                    {
                        comm.ExecuteNonQuery();
                    }

                    // One row is inserted per entry in shiftGroup.Shifts, in list order. Each pass
                    // clears the parameters, adds a fresh @ShiftId and adds the shared @GroupId
                    // again.
                    strSql = "INSERT INTO lorviro_ShiftList ([ShiftId], [GroupId]) VALUES(@ShiftId, @GroupId)";
                    for (int i = 0; i < shiftGroup.Shifts.Count; i++)
                    {
                        comm.CommandText = strSql;
                        comm.Parameters.Clear();
                        DbParameter paraShiftListId = Provider.CreateParameter();
                        paraShiftListId.ParameterName = "@ShiftId";
                        paraShiftListId.Value = shiftGroup.Shifts[i].ID;
                        comm.Parameters.Add(paraShiftListId);
                        comm.Parameters.Add(paraShiftId);
                        comm.ExecuteNonQuery();
                    }
                }
            }
        }

        /// <summary>
        /// Deletes a group by ID. Removing its member rows is left to lorviro_ShiftGroupDelete.
        /// </summary>
        public override void DelShiftGroup(ShiftGroup shiftGroup)
        {
            if (shiftGroup == null)
                throw new ArgumentNullException("ShiftGroup");

            using (DbConnection conn = Provider.CreateConnection())
            {
                conn.ConnectionString = ConnectionString;
                conn.Open();
                using (DbCommand comm = conn.CreateCommand())
                {
                    string strSql = "lorviro_ShiftGroupDelete";
                    comm.CommandText = strSql;
                    comm.CommandType = CommandType.StoredProcedure;

                    DbParameter paraShiftGroupId = Provider.CreateParameter();
                    paraShiftGroupId.ParameterName = "@GroupId";
                    paraShiftGroupId.Value = shiftGroup.ID;
                    comm.Parameters.Add(paraShiftGroupId);
                    comm.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Returns every shift record in ascending ID order. The query is inline SQL, not a stored
        /// procedure.
        /// </summary>
        public override List<ShiftRecord> GetAllShiftRecords()
        {
            List<ShiftRecord> shiftRecordList = new List<ShiftRecord>();
            using (DbConnection conn = Provider.CreateConnection())
            {
                conn.ConnectionString = ConnectionString;
                using (DbCommand comm = conn.CreateCommand())
                {
                    // The column order in this SELECT must match the positional reads below,
                    // indexes 0 to 7.
                    string strSql = "Select [ID], [UID], [DutyDay], [ShiftId], [CreateUID], [CreateDate], [LastUpdatedDate], [LastUpdatedUID] from lorviro_ShiftRecord Order By ID ASC";
                    comm.CommandText = strSql;
                    comm.CommandType = CommandType.Text;

                    conn.Open();
                    using (IDataReader reader = comm.ExecuteReader())
                    {

                        while (reader.Read())
                        {
                            // None of these reads checks for null, so every one of the eight
                            // columns must hold a value in every row. IDs and user IDs are read as
                            // Int32, and ShiftId is read as a string.
                            int id = reader.GetInt32(0);
                            int uid = reader.GetInt32(1);
                            DateTime dutyDay = reader.GetDateTime(2);
                            string shiftId = reader.GetString(3);
                            int createUID = reader.GetInt32(4);
                            DateTime createDate = reader.GetDateTime(5);
                            DateTime lastUpdatedDate = reader.GetDateTime(6);
                            int lastUpdatedUID = reader.GetInt32(7);

                            ShiftRecord shiftRecord = new ShiftRecord();
                            shiftRecord.ID = id;
                            shiftRecord.UID = uid;
                            shiftRecord.DutyDay = dutyDay;
                            shiftRecord.ShiftId = shiftId;
                            shiftRecord.CreateUID = createUID;
                            shiftRecord.CreateDate = createDate;
                            shiftRecord.LastUpdatedDate = lastUpdatedDate;
                            shiftRecord.LastUpdatedUID = lastUpdatedUID;
                            shiftRecordList.Add(shiftRecord);
                        }
                    }
                }
            }
            return shiftRecordList;
        }

        /// <summary>
        /// Wraps the single user in a one-element list and delegates to the list overload. A null
        /// user is rejected here, before the list is built.
        /// </summary>
        public override List<ShiftRecord> GetShiftRecords(User user, DateTime fromDate, DateTime toDate)
        {
            if (user == null)
                throw new ArgumentNullException("user");

            List<ShiftRecord> shiftRecordList = new List<ShiftRecord>();

            List<User> users = new List<User>();
            users.Add(user);
            shiftRecordList = GetShiftRecords(users, fromDate, toDate);
            return shiftRecordList;
        }

        /// <summary>
        /// Loads the shift records of the given users for a date span through
        /// lorviro_ShiftRecordSelectInSpanTime. The users are passed as one comma-separated string,
        /// and the dates as text formatted with DateTimeFormat. Rows are read by position, in the
        /// same column order as GetAllShiftRecords.
        /// </summary>
        public override List<ShiftRecord> GetShiftRecords(List<User> users, DateTime fromDate, DateTime toDate)
        {
            string uidList = DAL.Utils.GenUIDList(users);
            // A list string with no comma is changed before it is sent. An empty string becomes
            // "*", and a single ID such as "12" becomes "12,-1". Lists that already contain a
            // comma, such as "3,7", are sent unchanged. The no-user overload reaches the "*" case
            // when GenUIDList returns an empty string.
            if (!uidList.Contains(",")) { if (uidList == String.Empty) uidList = "*"; else uidList += ",-1"; }

            List<ShiftRecord> shiftRecordList = new List<ShiftRecord>();
            using (DbConnection conn = Provider.CreateConnection())
            {
                conn.ConnectionString = ConnectionString;
                using (DbCommand comm = conn.CreateCommand())
                {
                    string strSql = "lorviro_ShiftRecordSelectInSpanTime";
                    comm.CommandText = strSql;
                    comm.CommandType = CommandType.StoredProcedure;

                    DbParameter paraUidList = Provider.CreateParameter();
                    paraUidList.ParameterName = "@UidList";
                    paraUidList.Value = uidList;
                    comm.Parameters.Add(paraUidList);

                    DbParameter paraFromDate = Provider.CreateParameter();
                    paraFromDate.ParameterName = "@FromDate";
                    // Both ends of the span are sent as text in DateTimeFormat. How the bounds are
                    // compared, inclusive or not, is decided inside the procedure.
                    paraFromDate.Value = fromDate.ToString(DateTimeFormat);
                    comm.Parameters.Add(paraFromDate);

                    DbParameter paraToDate = Provider.CreateParameter();
                    paraToDate.ParameterName = "@ToDate";
                    paraToDate.Value = toDate.ToString(DateTimeFormat);
                    comm.Parameters.Add(paraToDate);

                    conn.Open();
                    using (IDataReader reader = comm.ExecuteReader())
                    {
                        // The positional reads expect the procedure to return the same eight
                        // columns, in the same order, as the SELECT in GetAllShiftRecords, with no
                        // nulls.
                        while (reader.Read())
                        {
                            int id = reader.GetInt32(0);
                            int uid = reader.GetInt32(1);
                            DateTime dutyDay = reader.GetDateTime(2);
                            string shiftId = reader.GetString(3);
                            int createUID = reader.GetInt32(4);
                            DateTime createDate = reader.GetDateTime(5);
                            DateTime lastUpdatedDate = reader.GetDateTime(6);
                            int lastUpdatedUID = reader.GetInt32(7);

                            ShiftRecord shiftRecord = new ShiftRecord();
                            shiftRecord.ID = id;
                            shiftRecord.UID = uid;
                            shiftRecord.DutyDay = dutyDay;
                            shiftRecord.ShiftId = shiftId;
                            shiftRecord.CreateUID = createUID;
                            shiftRecord.CreateDate = createDate;
                            shiftRecord.LastUpdatedDate = lastUpdatedDate;
                            shiftRecord.LastUpdatedUID = lastUpdatedUID;
                            shiftRecordList.Add(shiftRecord);
                        }
                    }
                }
            }
            return shiftRecordList;
        }

        public override List<ShiftRecord> GetShiftRecords(DateTime fromDate, DateTime toDate)
        {
            List<User> users = new List<User>();
            List<ShiftRecord> shiftRecordList = new List<ShiftRecord>();
            shiftRecordList = GetShiftRecords(users, fromDate, toDate);
            return shiftRecordList;
        }


        /// <summary>
        /// Writes one shift record through lorviro_ShiftRecordInsert, passing IsNew with all eight
        /// fields. DutyDay and both timestamps are sent as DateTimeFormat text. A non-zero return
        /// value is reported and not thrown.
        /// </summary>
        public override void SaveShiftRecord(ShiftRecord shiftRecord)
        {
            if (shiftRecord == null)
                throw new ArgumentNullException("shiftRecord");
            using (DbConnection conn = Provider.CreateConnection())
            {
                conn.ConnectionString = ConnectionString;
                conn.Open();
                using (DbCommand comm = conn.CreateCommand())
                {
                    string strSql = "lorviro_ShiftRecordInsert";
                    comm.CommandText = strSql;
                    comm.CommandType = CommandType.StoredProcedure;
                    DbParameter paraID = Provider.CreateParameter();
                    paraID.ParameterName = "@ID";
                    paraID.Value = shiftRecord.ID;
                    comm.Parameters.Add(paraID);

                    DbParameter paraUID = Provider.CreateParameter();
                    paraUID.ParameterName = "@UID";
                    paraUID.Value = shiftRecord.UID;
                    comm.Parameters.Add(paraUID);

                    DbParameter paraDutyDay = Provider.CreateParameter();
                    paraDutyDay.ParameterName = "@DutyDay";
                    // The date fields are passed as strings in DateTimeFormat rather than as
                    // DateTime values. The procedure receives text and converts it itself.
                    paraDutyDay.Value = shiftRecord.DutyDay.ToString(DateTimeFormat);
                    comm.Parameters.Add(paraDutyDay);

                    DbParameter paraShiftId = Provider.CreateParameter();
                    paraShiftId.ParameterName = "@ShiftId";
                    paraShiftId.Value = shiftRecord.ShiftId;
                    comm.Parameters.Add(paraShiftId);

                    DbParameter paraCreateUID = Provider.CreateParameter();
                    paraCreateUID.ParameterName = "@CreateUID";
                    paraCreateUID.Value = shiftRecord.CreateUID;
                    comm.Parameters.Add(paraCreateUID);

                    DbParameter paraCreateDate = Provider.CreateParameter();
                    paraCreateDate.ParameterName = "@CreateDate";
                    paraCreateDate.Value = shiftRecord.CreateDate.ToString(DateTimeFormat);
                    comm.Parameters.Add(paraCreateDate);


                    DbParameter paraLastUpdatedDate = Provider.CreateParameter();
                    paraLastUpdatedDate.ParameterName = "@LastUpdatedDate";
                    paraLastUpdatedDate.Value = shiftRecord.LastUpdatedDate.ToString(DateTimeFormat);
                    comm.Parameters.Add(paraLastUpdatedDate);

                    DbParameter paraLastUpdatedUID = Provider.CreateParameter();
                    paraLastUpdatedUID.ParameterName = "@LastUpdatedUID";
                    paraLastUpdatedUID.Value = shiftRecord.LastUpdatedUID;
                    comm.Parameters.Add(paraLastUpdatedUID);

                    DbParameter paraIsNew = Provider.CreateParameter();
                    paraIsNew.ParameterName = "@IsNew";
                    paraIsNew.Value = shiftRecord.IsNew;
                    comm.Parameters.Add(paraIsNew);

                    DbParameter paraReturn = Provider.CreateParameter();
                    paraReturn.ParameterName = "@myReturn";
                    paraReturn.Direction = ParameterDirection.ReturnValue;
                    comm.Parameters.Add(paraReturn);
                    comm.ExecuteNonQuery();

                    // The cast needs the procedure to RETURN an integer. Zero counts as success.
                    int result = (int)comm.Parameters["@myReturn"].Value;
                    if (result != 0)
                    {
                        // The name shown with the error is ShiftId followed directly by the
                        // formatted DutyDay, with no separator between them.
                        string itemName = shiftRecord.ShiftId + shiftRecord.DutyDay.ToString(DateTimeFormat);
                        Utils.ShowDbOperatorMessage(result, itemName);
                    }
                }
            }
        }
    }
}
