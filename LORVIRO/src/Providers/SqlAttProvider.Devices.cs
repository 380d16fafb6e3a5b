/*
 * Stores and reloads devices with their door access settings, user enrolments, time groups and
 * holidays, and reads stored images, using the DbProviderFactory-style Provider to build
 * connections, commands and parameters. Every method opens its own connection from Provider and
 * ConnectionString (or the connectionString field) and disposes it with the command when the
 * method returns, so no connection or transaction is shared between calls. Most saves replace a
 * record by deleting the rows that match its key and then inserting fresh rows, and they skip the
 * delete when the entity reports IsNew. Reads map columns by position into new entity objects and
 * substitute defaults for some null columns. Dates are sent as text formatted with DateTimeFormat
 * rather than as DateTime values.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using LORVIRO.Entity;
using System.Data.Common;
using System.Collections.Generic;

namespace LORVIRO.Providers
{
    public partial class SqlAttProvider : AttProvider
    {
        #region Device
        /// <summary>
        /// Replaces one device row in lorviro_Device and its matching row in
        /// lorviro_AccessControlSettings, both keyed on the device's CreateDate text. Two deletes
        /// and two inserts run on the same command object, one after another, with its parameter
        /// collection reset between them.
        /// </summary>
        public override void SaveDevice(Device device)
        {
            if (device == null) throw new ArgumentNullException("device");

            // A new connection is created and opened for this call only. It is disposed when the
            // outer using block ends, even if a command throws.
            using (DbConnection conn = Provider.CreateConnection())
            {
                conn.ConnectionString = ConnectionString;
                conn.Open();

                using (DbCommand comm = conn.CreateCommand())
                {
                    // The device has no separate key here: CreateDate is the value that links a
                    // device row to its access-settings row, and both deletes match on it.
                    string commandText = "Delete From lorviro_Device where CreateDate=@CreateDate";

                    comm.CommandText = commandText;
                    comm.CommandType = CommandType.Text;
                    DbParameter pCreateDate = Provider.CreateParameter();
                    pCreateDate.ParameterName = "@CreateDate";
                    // The key is sent as text in DateTimeFormat. The match is on that text, so it
                    // finds the existing rows only if they were written with the same format from
                    // the same DateTime value.
                    pCreateDate.Value = device.CreateDate.ToString(DateTimeFormat); ;
                    comm.Parameters.Add(pCreateDate);
                    // A device flagged IsNew has no stored rows yet, so the delete is skipped. A
                    // device wrongly flagged IsNew would get a second row with the same CreateDate
                    // beside the old one.
                    if (!device.IsNew)
                    {
                        comm.ExecuteNonQuery();
                    }

                    // Only the SQL text changes. The @CreateDate parameter added above is still
                    // attached, so this delete uses the same key value.
                    commandText = "Delete From lorviro_AccessControlSettings where CreateDate=@CreateDate";

                    comm.CommandText = commandText;
                    comm.CommandType = CommandType.Text;

                    if (!device.IsNew)
                    {
                        comm.ExecuteNonQuery();
                    }

                    commandText = "INSERT INTO lorviro_Device([DN],[Communication],[Baudrate],[ComPort],[Password],[IpPort],[IpAddress],[SN],[Use],[Model],[CreateDate],[LastUpdatedDate],[LastUpdatedUID],[PlaceId], [Label])VALUES(@DN,@Communication,@Baudrate,@Comport,@Password,@IpPort,@IpAddress,@SN,@Use,@Model,@CreateDate,@LastUpdatedDate,@LastUpdatedUID,@PlaceId, @Label)";

                    comm.CommandText = commandText;
                    // Clearing removes @CreateDate as well. The same parameter object is added
                    // back further down, so the insert writes the very key text the deletes
                    // matched on.
                    comm.Parameters.Clear();

                    DbParameter pDN = Provider.CreateParameter();
                    pDN.ParameterName = "@DN";
                    pDN.Value = device.DN;
                    comm.Parameters.Add(pDN);

                    DbParameter pCommunication = Provider.CreateParameter();
                    pCommunication.ParameterName = "@Communication";
                    pCommunication.Value = device.Communication;
                    comm.Parameters.Add(pCommunication);

                    DbParameter pBaudrate = Provider.CreateParameter();
                    pBaudrate.ParameterName = "@Baudrate";
                    pBaudrate.Value = device.Baudrate;
                    comm.Parameters.Add(pBaudrate);

                    DbParameter pComport = Provider.CreateParameter();
                    pComport.ParameterName = "@ComPort";
                    pComport.Value = device.ComPort;
                    comm.Parameters.Add(pComport);

                    DbParameter pPassword = Provider.CreateParameter();
                    pPassword.ParameterName = "@Password";
                    pPassword.Value = device.Password;
                    comm.Parameters.Add(pPassword);

                    DbParameter pIpPort = Provider.CreateParameter();
                    pIpPort.ParameterName = "@IpPort";
                    pIpPort.Value = device.IpPort;
                    comm.Parameters.Add(pIpPort);

                    DbParameter pIpAddress = Provider.CreateParameter();
                    pIpAddress.ParameterName = "@IpAddress";
                    pIpAddress.Value = device.IpAddress;
                    comm.Parameters.Add(pIpAddress);

                    DbParameter pSN = Provider.CreateParameter();
                    pSN.ParameterName = "@SN";
                    pSN.Value = device.SN;
                    comm.Parameters.Add(pSN);


                    // This parameter carries device.Use into the [Use] column.
                    DbParameter pConnectState = Provider.CreateParameter();
                    pConnectState.ParameterName = "@Use";
                    pConnectState.Value = device.Use;
                    comm.Parameters.Add(pConnectState);

                    DbParameter pModel = Provider.CreateParameter();
                    pModel.ParameterName = "@Model";
                    pModel.Value = device.Model;
                    comm.Parameters.Add(pModel);

                    // The pCreateDate object is reused instead of a new parameter being built, so
                    // the inserted CreateDate and the delete key stay identical.
                    comm.Parameters.Add(pCreateDate);

                    DbParameter pLastUpdatedDate = Provider.CreateParameter();
                    pLastUpdatedDate.ParameterName = "@LastUpdatedDate";
                    pLastUpdatedDate.Value = device.LastUpdatedDate.ToString(DateTimeFormat);
                    comm.Parameters.Add(pLastUpdatedDate);

                    DbParameter pLastUpdatedUID = Provider.CreateParameter();
                    pLastUpdatedUID.ParameterName = "@LastUpdatedUID";
                    pLastUpdatedUID.Value = device.LastUpdatedUID;
                    comm.Parameters.Add(pLastUpdatedUID);

                    DbParameter pPlaceId = Provider.CreateParameter();
                    pPlaceId.ParameterName = "@PlaceId";
                    pPlaceId.Value = device.PlaceId;
                    comm.Parameters.Add(pPlaceId);

                    DbParameter pLabel = Provider.CreateParameter();
                    pLabel.ParameterName = "@Label";
                    pLabel.Value = device.Label;
                    comm.Parameters.Add(pLabel);

                    // The device row is committed before the settings row is built. If anything
                    // below throws, this row stays in the table without its settings row.
                    comm.ExecuteNonQuery();

                    ////门进出控制属性

                    commandText = "INSERT INTO lorviro_AccessControlSettings([CreateDate], [Wiegand], [HijackOpen], [HijackAlarm], [AntiPassback], [FireAlarm], [HijackFpNo], [EnableAntiHijack], [Lock2Control], [HijackPassword], [Lock1OpenDelay], [CheckDoor1Status], [Lock1OpenOvertimeAlarm], [Lock1IllegalOpenAlarm], [Lock2OpenDelay], [CheckDoor2Status], [Lock2OpenOvertimeAlarm], [Lock2IllegalOpenAlarm], [MultOpen], [LinkageOpen], [LinkageAlarm], [Unlock1PassGroup], [Unlock2PassGroup], [EnableRelayAlarm], [VerifyMode], [Res1], [Res2])  VALUES(@CreateDate, @Wiegand, @HijackOpen, @HijackAlarm, @AntiPassback, @FireAlarm, @HijackFpNo, @EnableAntiHijack, @Lock2Control, @HijackPassword, @Lock1OpenDelay, @CheckDoor1Status, @Lock1OpenOvertimeAlarm, @Lock1IllegalOpenAlarm, @Lock2OpenDelay, @CheckDoor2Status, @Lock2OpenOvertimeAlarm, @Lock2IllegalOpenAlarm, @MultOpen, @LinkageOpen, @LinkageAlarm, @Unlock1PassGroup, @Unlock2PassGroup, @EnableRelayAlarm, @VerifyMode, @Res1, @Res2)";

                    comm.CommandText = commandText;
                    comm.CommandType = CommandType.Text;

                    comm.Parameters.Clear();
                    // The settings row gets the same CreateDate text as the device row, and this
                    // shared value is what DelDevice and the next SaveDevice match on.
                    comm.Parameters.Add(pCreateDate);

                    // DoorAccessSettings is read without a null check. A null settings object
                    // throws a NullReferenceException at the first property read, after the device
                    // row has already been inserted.
                    AccessControlSettings acs = device.DoorAccessSettings;

                    DbParameter pWiegand = Provider.CreateParameter();
                    pWiegand.ParameterName = "@Wiegand";
                    pWiegand.Value = acs.Wiegand;
                    comm.Parameters.Add(pWiegand);

                    DbParameter pHijackOpen = Provider.CreateParameter();
                    pHijackOpen.ParameterName = "@HijackOpen";
                    pHijackOpen.Value = acs.HijackOpen;
                    comm.Parameters.Add(pHijackOpen);

                    DbParameter pHijackAlarm = Provider.CreateParameter();
                    pHijackAlarm.ParameterName = "@HijackAlarm";
                    pHijackAlarm.Value = acs.HijackAlarm;
                    comm.Parameters.Add(pHijackAlarm);

                    DbParameter pAntiPassback = Provider.CreateParameter();
                    pAntiPassback.ParameterName = "@AntiPassback";
                    pAntiPassback.Value = acs.AntiPassback;
                    comm.Parameters.Add(pAntiPassback);

                    DbParameter pFireAlarm = Provider.CreateParameter();
                    pFireAlarm.ParameterName = "@FireAlarm";
                    pFireAlarm.Value = acs.FireAlarm;
                    comm.Parameters.Add(pFireAlarm);

                    DbParameter pHijackFpNo = Provider.CreateParameter();
                    pHijackFpNo.ParameterName = "@HijackFpNo";
                    pHijackFpNo.Value = acs.HijackFpNo;
                    comm.Parameters.Add(pHijackFpNo);

                    DbParameter pEnableAntiHijack = Provider.CreateParameter();
                    pEnableAntiHijack.ParameterName = "@EnableAntiHijack";
                    pEnableAntiHijack.Value = acs.EnableAntiHijack;
                    comm.Parameters.Add(pEnableAntiHijack);

                    DbParameter pLock2Control = Provider.CreateParameter();
                    pLock2Control.ParameterName = "@Lock2Control";
                    pLock2Control.Value = acs.Lock2Control;
                    comm.Parameters.Add(pLock2Control);

                    DbParameter pHijackPassword = Provider.CreateParameter();
                    pHijackPassword.ParameterName = "@HijackPassword";
                    pHijackPassword.Value = acs.HijackPassword;
                    comm.Parameters.Add(pHijackPassword);

                    DbParameter pLock1OpenDelay = Provider.CreateParameter();
                    pLock1OpenDelay.ParameterName = "@Lock1OpenDelay";
                    pLock1OpenDelay.Value = acs.Lock1OpenDelay;
                    comm.Parameters.Add(pLock1OpenDelay);

                    DbParameter pCheckDoor1Status = Provider.CreateParameter();
                    pCheckDoor1Status.ParameterName = "@CheckDoor1Status";
                    pCheckDoor1Status.Value = acs.CheckDoor1Status;
                    comm.Parameters.Add(pCheckDoor1Status);

                    DbParameter pLock1OpenOvertimeAlarm = Provider.CreateParameter();
                    pLock1OpenOvertimeAlarm.ParameterName = "@Lock1OpenOvertimeAlarm";
                    pLock1OpenOvertimeAlarm.Value = acs.Lock1OpenOvertimeAlarm;
                    comm.Parameters.Add(pLock1OpenOvertimeAlarm);

                    DbParameter pLock1IllegalOpenAlarm = Provider.CreateParameter();
                    pLock1IllegalOpenAlarm.ParameterName = "@Lock1IllegalOpenAlarm";
                    pLock1IllegalOpenAlarm.Value = acs.Lock1IllegalOpenAlarm;
                    comm.Parameters.Add(pLock1IllegalOpenAlarm);

                    DbParameter pLock2OpenDelay = Provider.CreateParameter();
                    pLock2OpenDelay.ParameterName = "@Lock2OpenDelay";
                    pLock2OpenDelay.Value = acs.Lock2OpenDelay;
                    comm.Parameters.Add(pLock2OpenDelay);

                    DbParameter pCheckDoor2Status = Provider.CreateParameter();
                    pCheckDoor2Status.ParameterName = "@CheckDoor2Status";
                    pCheckDoor2Status.Value = acs.CheckDoor2Status;
                    comm.Parameters.Add(pCheckDoor2Status);

                    DbParameter pLock2OpenOvertimeAlarm = Provider.CreateParameter();
                    pLock2OpenOvertimeAlarm.ParameterName = "@Lock2OpenOvertimeAlarm";
                    pLock2OpenOvertimeAlarm.Value = acs.Lock2OpenOvertimeAlarm;
                    comm.Parameters.Add(pLock2OpenOvertimeAlarm);

                    DbParameter pLock2IllegalOpenAlarm = Provider.CreateParameter();
                    pLock2IllegalOpenAlarm.ParameterName = "@Lock2IllegalOpenAlarm";
                    pLock2IllegalOpenAlarm.Value = acs.Lock2IllegalOpenAlarm;
                    comm.Parameters.Add(pLock2IllegalOpenAlarm);

                    DbParameter pMultOpen = Provider.CreateParameter();
                    pMultOpen.ParameterName = "@MultOpen";
                    pMultOpen.Value = acs.MultOpen;
                    comm.Parameters.Add(pMultOpen);

                    DbParameter pLinkageOpen = Provider.CreateParameter();
                    pLinkageOpen.ParameterName = "@LinkageOpen";
                    pLinkageOpen.Value = acs.LinkageOpen;
                    comm.Parameters.Add(pLinkageOpen);

                    DbParameter pLinkageAlarm = Provider.CreateParameter();
                    pLinkageAlarm.ParameterName = "@LinkageAlarm";
                    pLinkageAlarm.Value = acs.LinkageAlarm;
                    comm.Parameters.Add(pLinkageAlarm);

                    DbParameter pUnlock1PassGroup = Provider.CreateParameter();
                    pUnlock1PassGroup.ParameterName = "@Unlock1PassGroup";
                    pUnlock1PassGroup.Value = acs.Unlock1PassGroup;
                    comm.Parameters.Add(pUnlock1PassGroup);

                    DbParameter pUnlock2PassGroup = Provider.CreateParameter();
                    pUnlock2PassGroup.ParameterName = "@Unlock2PassGroup";
                    pUnlock2PassGroup.Value = acs.Unlock2PassGroup;
                    comm.Parameters.Add(pUnlock2PassGroup);

                    DbParameter pEnableRelayAlarm = Provider.CreateParameter();
                    pEnableRelayAlarm.ParameterName = "@EnableRelayAlarm";
                    pEnableRelayAlarm.Value = acs.EnableRelayAlarm;
                    comm.Parameters.Add(pEnableRelayAlarm);

                    DbParameter pVerifyMode = Provider.CreateParameter();
                    pVerifyMode.ParameterName = "@VerifyMode";
                    // VerifyMode is always stored as 0, whatever the settings object holds.
                    pVerifyMode.Value = 0;
                    comm.Parameters.Add(pVerifyMode);

                    DbParameter pRes1 = Provider.CreateParameter();
                    pRes1.ParameterName = "@Res1";
                    pRes1.Value = acs.Res1;
                    comm.Parameters.Add(pRes1);

                    DbParameter pRes2 = Provider.CreateParameter();
                    pRes2.ParameterName = "@Res2";
                    pRes2.Value = acs.Res2;
                    comm.Parameters.Add(pRes2);

                    // No transaction wraps the four statements. Each one commits on its own, so a
                    // failure partway leaves the tables in whatever state the completed statements
                    // produced.
                    comm.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Removes a device's row and its access-settings row, both matched on the formatted
        /// CreateDate. Unlike SaveDevice, it runs both deletes whatever IsNew says. If no row
        /// matches, a delete affects zero rows and raises no error.
        /// </summary>
        public override void DelDevice(Device device)
        {
            if (device == null) throw new ArgumentNullException("device");

            using (DbConnection conn = Provider.CreateConnection())
            {
                conn.ConnectionString = connectionString;
                conn.Open();

                using (DbCommand comm = conn.CreateCommand())
                {
                    string commandText = "Delete From lorviro_Device where CreateDate=@CreateDate";

                    comm.CommandText = commandText;
                    comm.CommandType = CommandType.Text;
                    DbParameter pCreateDate = Provider.CreateParameter();
                    pCreateDate.ParameterName = "@CreateDate";
                    pCreateDate.Value = device.CreateDate.ToString(DateTimeFormat);
                    comm.Parameters.Add(pCreateDate);
                    comm.ExecuteNonQuery();

                    // The second statement reuses the @CreateDate parameter still attached to the
                    // command, so both tables are cleared for the same key.
                    commandText = "Delete From lorviro_AccessControlSettings where CreateDate=@CreateDate";

                    comm.CommandText = commandText;
                    comm.CommandType = CommandType.Text;
                    comm.ExecuteNonQuery();
                }
            }
        }
        #endregion
        #region Enroll
        /// <summary>
        /// Reads every enrolment through the lorviro_EnrollSelectAll procedure. Columns are read by
        /// position (0 DIN to 9 UnlockGroup), so the procedure's column order must match.
        /// </summary>
        public override List<Enroll> GetAllEnroll()
        {
            // If the procedure returns no rows, an empty list is returned, not null.
            List<Enroll> enrolls = new List<Enroll>();

            using (DbConnection conn = Provider.CreateConnection())
            {
                conn.ConnectionString = ConnectionString;

                using (DbCommand comm = conn.CreateCommand())
                {
                    string commandText = "lorviro_EnrollSelectAll";

                    comm.CommandText = commandText;
                    comm.CommandType = CommandType.StoredProcedure;
                    conn.Open();

                    using (DbDataReader dr = comm.ExecuteReader())
                    {
                        while (dr.Read())
                        {
                            // A row whose DIN column is null is skipped entirely, so it never
                            // appears in the result.
                            if (dr.IsDBNull(0)) continue;

                            // DIN is stored as a signed 64-bit value and reinterpreted as ulong. A
                            // stored -1 reads back as 18446744073709551615, which is the value
                            // SaveEnroll's (long) cast would have written as -1.
                            ulong DIN = (ulong)dr.GetInt64(0);
                            // BackupNumber and Privilege are read by turning the value into text
                            // and parsing it as base 10. These two columns have no null fallback,
                            // so a null reaches the parse as an empty string and throws.
                            int backupNumber = Convert.ToInt32(dr.GetValue(1).ToString(), 10);
                            int privilege = Convert.ToInt32(dr.GetValue(2).ToString(), 10);
                            string pass = dr.IsDBNull(3) ? string.Empty : dr.GetString(3);
                            // A null fingerprint stays null, while a null password becomes an
                            // empty string. SaveEnroll relies on this: it turns a null Fingerprint
                            // back into DBNull.
                            string fp = dr.IsDBNull(4) ? null : dr.GetString(4);
                            // The Enable column is read with no null check, so a null there
                            // throws.
                            bool enable = dr.GetBoolean(5);
                            int accessTimeZone = dr.IsDBNull(6) ? 0 : Convert.ToInt32(dr.GetValue(6).ToString(), 10);
                            // A missing valid or invalid date falls back to
                            // DorroFen.ZDC2911Utils.DeviceMinDateValue instead of
                            // DateTime.MinValue.
                            DateTime validDate = dr.IsDBNull(7) ? DorroFen.ZDC2911Utils.DeviceMinDateValue : dr.GetDateTime(7);
                            DateTime invalidDate = dr.IsDBNull(8) ? DorroFen.ZDC2911Utils.DeviceMinDateValue : dr.GetDateTime(8);
                            int unlockGroup = dr.IsDBNull(9) ? 0 : Convert.ToInt32(dr.GetValue(9).ToString(), 10);

                            Enroll enroll = new Enroll();
                            enroll.DIN = DIN;
                            enroll.BackupNumber = backupNumber;
                            enroll.Privilege = privilege;
                            enroll.Password = pass;
                            enroll.Fingerprint = fp;
                            enroll.Enable = enable;
                            enroll.AccessTimeZone = accessTimeZone;
                            enroll.ValidDate = validDate;
                            enroll.InvalidDate = invalidDate;
                            enroll.UnlockGroup = unlockGroup;

                            enrolls.Add(enroll);
                        }
                    }
                }
            }
            return enrolls;
        }

        /// <summary>
        /// Replaces one enrolment, identified by the pair DIN and BackupNumber. It deletes the
        /// matching row unless the enrolment is new, then inserts every field from the object.
        /// </summary>
        public override void SaveEnroll(Enroll enroll)
        {
            if (enroll == null) throw new ArgumentNullException("enroll");

            using (DbConnection conn = Provider.CreateConnection())
            {
                conn.ConnectionString = ConnectionString;
                conn.Open();

                using (DbCommand comm = conn.CreateCommand())
                {
                    string commandText = "DELETE FROM lorviro_Enroll Where DIN=@DIN And BackupNumber=@BackupNumber";
                    comm.CommandText = commandText;
                    comm.CommandType = CommandType.Text;

                    DbParameter pDIN = Provider.CreateParameter();
                    pDIN.ParameterName = "@DIN";
                    // The ulong DIN is cast to long for storage. Values up to long.MaxValue are
                    // stored unchanged, and larger ones are stored as negative numbers that
                    // GetAllEnroll casts back to the same ulong.
                    pDIN.Value = (long)enroll.DIN;
                    comm.Parameters.Add(pDIN);

                    DbParameter pDelBackupNumber = Provider.CreateParameter();
                    pDelBackupNumber.ParameterName = "@BackupNumber";
                    pDelBackupNumber.Value = enroll.BackupNumber;
                    comm.Parameters.Add(pDelBackupNumber);

                    // The delete runs only for enrolments that are already stored. Skipping it for
                    // a new one avoids a pointless statement, but an existing pair marked IsNew
                    // would be inserted a second time.
                    if (!enroll.IsNew)
                    {
                        comm.ExecuteNonQuery();
                    }

                    commandText = "INSERT INTO lorviro_Enroll ([DIN], [BackupNumber], [Privilege], [Password], [Fingerprint],[Enable], [AccessTimeZone], [ValidDate], [InvalidDate], [UnlockGroup]) VALUES (@DIN, @BackupNumber, @Privilege, @Password, @Fingerprint, @Enable, @AccessTimeZone, @ValidDate, @InvalidDate, @UnlockGroup)";

                    comm.CommandText = commandText;
                    // After Clear, the same DIN parameter object is added back, while BackupNumber
                    // gets a newly created parameter with the same value as the delete used.
                    comm.Parameters.Clear();
                    comm.Parameters.Add(pDIN);

                    DbParameter pBackupNumber = Provider.CreateParameter();
                    pBackupNumber.ParameterName = "@BackupNumber";
                    pBackupNumber.Value = enroll.BackupNumber;
                    comm.Parameters.Add(pBackupNumber);

                    DbParameter pPrivilege = Provider.CreateParameter();
                    pPrivilege.ParameterName = "@Privilege";
                    pPrivilege.Value = enroll.Privilege;
                    comm.Parameters.Add(pPrivilege);

                    DbParameter pPassword = Provider.CreateParameter();
                    pPassword.ParameterName = "@Password";
                    pPassword.Value = enroll.Password;
                    comm.Parameters.Add(pPassword);

                    DbParameter pFingerprint = Provider.CreateParameter();
                    pFingerprint.ParameterName = "@Fingerprint";
                    pFingerprint.Value = enroll.Fingerprint;
                    // A null Fingerprint is sent as DBNull.Value so the column stores SQL NULL,
                    // which GetAllEnroll reads back as null.
                    if (enroll.Fingerprint == null) pFingerprint.Value = DBNull.Value;
                    comm.Parameters.Add(pFingerprint);

                    DbParameter pEnable = Provider.CreateParameter();
                    pEnable.ParameterName = "@Enable";
                    pEnable.Value = enroll.Enable;
                    comm.Parameters.Add(pEnable);

                    DbParameter pAccessTimeZone = Provider.CreateParameter();
                    pAccessTimeZone.ParameterName = "@AccessTimeZone";
                    pAccessTimeZone.Value = enroll.AccessTimeZone;
                    comm.Parameters.Add(pAccessTimeZone);

                    DbParameter pValidDate = Provider.CreateParameter();
                    pValidDate.ParameterName = "@ValidDate";
                    // Both dates are sent as text in DateTimeFormat, and the database is left to
                    // convert that text into the column's date type.
                    pValidDate.Value = enroll.ValidDate.ToString(DateTimeFormat);
                    comm.Parameters.Add(pValidDate);

                    DbParameter pInvalidDate = Provider.CreateParameter();
                    pInvalidDate.ParameterName = "@InvalidDate";
                    pInvalidDate.Value = enroll.InvalidDate.ToString(DateTimeFormat);
                    comm.Parameters.Add(pInvalidDate);

                    DbParameter pUnlockGroup = Provider.CreateParameter();
                    pUnlockGroup.ParameterName = "@UnlockGroup";
                    pUnlockGroup.Value = enroll.UnlockGroup;
                    comm.Parameters.Add(pUnlockGroup);

                    comm.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Deletes one enrolment through lorviro_EnrollDelete, matched on DIN and BackupNumber. DIN is
        /// cast to long the same way as on save.
        /// </summary>
        public override void DelEnroll(Enroll enroll)
        {
            if (enroll == null) throw new ArgumentNullException("enroll");

            using (DbConnection conn = Provider.CreateConnection())
            {
                conn.ConnectionString = ConnectionString;
                conn.Open();

                using (DbCommand comm = conn.CreateCommand())
                {
                    // The delete runs through a stored procedure and not inline SQL, so the
                    // parameter names @DIN and @BackupNumber must match that procedure's
                    // parameters.
                    string commandText = "lorviro_EnrollDelete";

                    comm.CommandText = commandText;
                    comm.CommandType = CommandType.StoredProcedure;

                    DbParameter pDN = Provider.CreateParameter();
                    pDN.ParameterName = "@DIN";
                    pDN.Value = (long)enroll.DIN;
                    comm.Parameters.Add(pDN);

                    DbParameter pBackupNumber = Provider.CreateParameter();
                    pBackupNumber.ParameterName = "@BackupNumber";
                    pBackupNumber.Value = enroll.BackupNumber;
                    comm.Parameters.Add(pBackupNumber);

                    comm.ExecuteNonQuery();
                }
            }
        }
        #endregion
        #region GroupTime
        /// <summary>
        /// Loads every time group ordered by ID. Each group's ten pass-time slots are rebuilt from
        /// the IDs stored in the PassTime0 to PassTime9 columns.
        /// </summary>
        public override List<GroupTime> GetAllGroupTime()
        {
            List<GroupTime> groupTimes = new List<GroupTime>();

            using (DbConnection conn = Provider.CreateConnection())
            {
                conn.ConnectionString = connectionString;

                using (DbCommand comm = conn.CreateCommand())
                {
                    string commandText = "SELECT [ID], [DN], [ItemName], [PassTime0], [PassTime1], [PassTime2],[PassTime3], [PassTime4], [PassTime5], [PassTime6], [PassTime7], [PassTime8], [PassTime9], [Remark] FROM lorviro_GroupTime Order By ID";

                    comm.CommandText = commandText;
                    comm.CommandType = CommandType.Text;
                    conn.Open();

                    using (DbDataReader dr = comm.ExecuteReader())
                    {
                        while (dr.Read())
                        {
                            // ID and DN are parsed from their text form in base 10. Neither has a
                            // null fallback, so a null in either column makes the parse throw.
                            int id = Convert.ToInt32(dr.GetValue(0).ToString(), 10);
                            int dn = Convert.ToInt32(dr.GetValue(1).ToString(), 10);
                            string itemname = dr.IsDBNull(2) ? string.Empty : dr.GetString(2);
                            string remark = dr.IsDBNull(13) ? string.Empty : dr.GetString(13);

                            GroupTime groupTime = new GroupTime();
                            groupTime.ID = id;
                            groupTime.DN = dn;
                            groupTime.ItemName = itemname;
                            // The loop maps slot i to reader column i + 3. For example, i = 0
                            // reads column 3 ([PassTime0]) and i = 9 reads column 12
                            // ([PassTime9]), which is why Remark is read from column 13.
                            for (int i = 0; i < 10; i++)
                            {
                                // Only a pass-time ID is stored per slot. PassTime.GetPassTime
                                // turns it back into a PassTime object using the group's DN
                                // together with that ID. The column is read as Int32 without a
                                // null check, so a null slot throws.
                                groupTime.PassTimes[i] = PassTime.GetPassTime(dn, dr.GetInt32(i + 3));
                            }
                            groupTime.Remark = remark;

                            groupTimes.Add(groupTime);
                        }
                    }
                }
            }
            return groupTimes;
        }

        /// <summary>
        /// Replaces one time group keyed on the pair ID and DN. It deletes the old row unless the
        /// group is new, then inserts the current values.
        /// </summary>
        public override void SaveGroupTime(GroupTime groupTime)
        {
            if (groupTime == null) throw new ArgumentNullException("groupTime");

            using (DbConnection conn = Provider.CreateConnection())
            {
                conn.ConnectionString = connectionString;

                using (DbCommand comm = conn.CreateCommand())
                {
                    string commandText = "DELETE FROM lorviro_GroupTime where [ID]=@ID AND [DN]=@DN";

                    comm.CommandText = commandText;
                    comm.CommandType = CommandType.Text;
                    // The connection is opened only after the command text is set; it just has to
                    // be open before the first execute.
                    conn.Open();

                    DbParameter pID = Provider.CreateParameter();
                    pID.ParameterName = "@ID";
                    pID.Value = groupTime.ID;
                    comm.Parameters.Add(pID);

                    DbParameter pDN = Provider.CreateParameter();
                    pDN.ParameterName = "@DN";
                    pDN.Value = groupTime.DN;
                    comm.Parameters.Add(pDN);

                    // For a new group the delete is skipped, so an existing (ID, DN) pair marked
                    // IsNew would gain a duplicate row.
                    if (!groupTime.IsNew)
                    {
                        comm.ExecuteNonQuery();
                    }

                    commandText = "INSERT INTO lorviro_GroupTime([ID], [DN], [ItemName], [PassTime0], [PassTime1], [PassTime2],[PassTime3], [PassTime4], [PassTime5], [PassTime6], [PassTime7], [PassTime8], [PassTime9], [Remark]) values(@ID, @DN, @ItemName, @PassTime0, @PassTime1, @PassTime2, @PassTime3, @PassTime4, @PassTime5, @PassTime6, @PassTime7, @PassTime8, @PassTime9, @Remark)";

                    comm.CommandText = commandText;
                    // Clear removes the delete's parameters, and the same ID and DN parameter
                    // objects are added back so the insert writes the key the delete used.
                    comm.Parameters.Clear();
                    comm.Parameters.Add(pID);
                    comm.Parameters.Add(pDN);

                    // Each slot is written as the ID of its PassTime, which is the counterpart of
                    // GetAllGroupTime's GetPassTime lookup. For example, i = 3 creates @PassTime3
                    // holding PassTimes[3].ID. A null slot would throw here when its ID is read.
                    for (int i = 0; i < 10; i++)
                    {
                        DbParameter pPassTime = Provider.CreateParameter();
                        pPassTime.ParameterName = string.Format("@PassTime{0}", i);
                        pPassTime.Value = groupTime.PassTimes[i].ID;
                        comm.Parameters.Add(pPassTime);
                    }

                    // ItemName and Remark are added after the pass times, in a different order
                    // from the column list. The SQL refers to each value by its parameter name.
                    DbParameter pItemName = Provider.CreateParameter();
                    pItemName.ParameterName = "@ItemName";
                    pItemName.Value = groupTime.ItemName;
                    comm.Parameters.Add(pItemName);

                    DbParameter pRemark = Provider.CreateParameter();
                    pRemark.ParameterName = "@Remark";
                    pRemark.Value = groupTime.Remark;
                    comm.Parameters.Add(pRemark);

                    comm.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Deletes the time group matching both ID and DN. IsNew is not consulted, and if no row
        /// matches, the statement affects nothing and raises no error.
        /// </summary>
        public override void DelGroupTime(GroupTime groupTime)
        {
            if (groupTime == null) throw new ArgumentNullException("groupTime");

            using (DbConnection conn = Provider.CreateConnection())
            {
                conn.ConnectionString = connectionString;

                using (DbCommand comm = conn.CreateCommand())
                {
                    string commandText = "DELETE FROM lorviro_GroupTime where [ID]=@ID AND [DN]=@DN";

                    comm.CommandText = commandText;
                    comm.CommandType = CommandType.Text;
                    conn.Open();

                    DbParameter pID = Provider.CreateParameter();
                    pID.ParameterName = "@ID";
                    pID.Value = groupTime.ID;
                    comm.Parameters.Add(pID);

                    DbParameter pDN = Provider.CreateParameter();
                    pDN.ParameterName = "@DN";
                    pDN.Value = groupTime.DN;
                    comm.Parameters.Add(pDN);

                    comm.ExecuteNonQuery();
                }
            }
        }

        #endregion
        #region Holiday
        /// <summary>
        /// Reads all holidays through lorviro_HolidaySelectAll, by column position. ID, name, begin
        /// date and end date must be non-null. The other columns fall back to defaults.
        /// </summary>
        public override List<Holiday> GetAllHoliday()
        {
            // An empty list is returned when the procedure yields no rows.
            List<Holiday> holidays = new List<Holiday>();

            using (DbConnection conn = Provider.CreateConnection())
            {
                conn.ConnectionString = ConnectionString;

                using (DbCommand comm = conn.CreateCommand())
                {
                    string commandText = "lorviro_HolidaySelectAll";

                    comm.CommandText = commandText;
                    comm.CommandType = CommandType.StoredProcedure;
                    conn.Open();

                    using (DbDataReader dr = comm.ExecuteReader())
                    {
                        while (dr.Read())
                        {
                            // ID, name, begin date and end date are read with no null checks, so a
                            // null in any of the first four columns throws.
                            string id = dr.GetString(0);
                            string name = dr.GetString(1);
                            DateTime begindate = dr.GetDateTime(2);
                            DateTime enddate = dr.GetDateTime(3);
                            string remark = dr.IsDBNull(4) ? string.Empty : dr.GetString(4);
                            // A missing create or last-updated date becomes Att.Date.MinDateValue,
                            // and a missing LastUpdatedUID becomes 0.
                            DateTime createdate = dr.IsDBNull(5) ? Att.Date.MinDateValue : dr.GetDateTime(5);
                            DateTime lastupdateddate = dr.IsDBNull(6) ? Att.Date.MinDateValue : dr.GetDateTime(6);
                            int lastupdateduid = dr.IsDBNull(7) ? 0 : dr.GetInt32(7);

                            Holiday holiday = new Holiday();
                            holiday.ID = id;
                            holiday.Name = name;
                            holiday.BeginDate = begindate;
                            holiday.EndDate = enddate;
                            holiday.Remark = remark;
                            holiday.CreateDate = createdate;
                            holiday.LastUpdatedDate = lastupdateddate;
                            holiday.LastUpdatedUID = lastupdateduid;

                            holidays.Add(holiday);
                        }
                    }
                }
            }

            return holidays;
        }

        /// <summary>
        /// Saves a holiday through the lorviro_HolidayInsert procedure. The outcome is taken from
        /// the procedure's integer return value instead of a delete-then-insert done here.
        /// </summary>
        public override void SaveHoliday(Holiday holiday)
        {
            if (holiday == null) throw new ArgumentNullException("holiday");

            using (DbConnection conn = Provider.CreateConnection())
            {
                conn.ConnectionString = ConnectionString;
                conn.Open();

                using (DbCommand comm = conn.CreateCommand())
                {
                    string commandText = "lorviro_HolidayInsert";

                    comm.CommandText = commandText;
                    comm.CommandType = CommandType.StoredProcedure;

                    DbParameter pHolidayId = Provider.CreateParameter();
                    pHolidayId.ParameterName = "@HolidayId";
                    pHolidayId.Value = holiday.ID;
                    comm.Parameters.Add(pHolidayId);

                    DbParameter pHolidyName = Provider.CreateParameter();
                    // The parameter name is used exactly as written, so it has to match the
                    // procedure's parameter name for the value to bind.
                    pHolidyName.ParameterName = "@HolidyName";
                    pHolidyName.Value = holiday.Name;
                    comm.Parameters.Add(pHolidyName);

                    DbParameter pBeginDate = Provider.CreateParameter();
                    pBeginDate.ParameterName = "@BeginDate";
                    // Begin and end dates are sent as DateTimeFormat text, the same way the other
                    // save methods send dates.
                    pBeginDate.Value = holiday.BeginDate.ToString(DateTimeFormat);
                    comm.Parameters.Add(pBeginDate);

                    DbParameter pEndDate = Provider.CreateParameter();
                    pEndDate.ParameterName = "@EndDate";
                    pEndDate.Value = holiday.EndDate.ToString(DateTimeFormat);
                    comm.Parameters.Add(pEndDate);

                    DbParameter pRemark = Provider.CreateParameter();
                    pRemark.ParameterName = "@Remark";
                    pRemark.Value = holiday.Remark;
                    comm.Parameters.Add(pRemark);

                    DbParameter pCreateDate = Provider.CreateParameter();
                    pCreateDate.ParameterName = "@CreateDate";
                    pCreateDate.Value = holiday.CreateDate.ToString(DateTimeFormat);
                    comm.Parameters.Add(pCreateDate);

                    DbParameter pLastUpdatedDate = Provider.CreateParameter();
                    pLastUpdatedDate.ParameterName = "@LastUpdatedDate";
                    pLastUpdatedDate.Value = holiday.LastUpdatedDate.ToString(DateTimeFormat);
                    comm.Parameters.Add(pLastUpdatedDate);

                    DbParameter pLastUpdatedUID = Provider.CreateParameter();
                    pLastUpdatedUID.ParameterName = "@LastUpdatedUID";
                    pLastUpdatedUID.Value = holiday.LastUpdatedUID;
                    comm.Parameters.Add(pLastUpdatedUID);

                    DbParameter pIsNew = Provider.CreateParameter();
                    pIsNew.ParameterName = "@IsNew";
                    // IsNew is passed to the procedure as a value, whereas the other save methods
                    // in this class use it themselves to decide whether to delete.
                    pIsNew.Value = holiday.IsNew;
                    comm.Parameters.Add(pIsNew);

                    // This parameter receives the procedure's return value, which is read after
                    // the call completes.
                    DbParameter pReturnValue = Provider.CreateParameter();
                    pReturnValue.ParameterName = "@myReturn";
                    pReturnValue.Direction = ParameterDirection.ReturnValue;
                    comm.Parameters.Add(pReturnValue);

                    comm.ExecuteNonQuery();

                    // The value is cast straight to int. Zero is treated as success and shows
                    // nothing; any other code is handed to Utils.ShowDbOperatorMessage together
                    // with the holiday name. For example, a return of 1 for a holiday named "New
                    // Year" calls ShowDbOperatorMessage(1, "New Year").
                    int result = (int)comm.Parameters["@myReturn"].Value;
                    if (result != 0)
                    {
                        string remark = holiday.Name;
                        Utils.ShowDbOperatorMessage(result, remark);
                    }
                }
            }
        }

        /// <summary>
        /// Deletes by holiday ID only, through lorviro_HolidayDelete.
        /// </summary>
        public override void DelHoliday(Holiday holiday)
        {
            if (holiday == null) throw new ArgumentNullException("holiday");

            using (DbConnection conn = Provider.CreateConnection())
            {
                conn.ConnectionString = ConnectionString;
                conn.Open();

                using (DbCommand comm = conn.CreateCommand())
                {
                    string commandText = "lorviro_HolidayDelete";

                    comm.CommandText = commandText;
                    comm.CommandType = CommandType.StoredProcedure;

                    DbParameter pHolidayId = Provider.CreateParameter();
                    pHolidayId.ParameterName = "@HolidayId";
                    // Only the ID is sent. The other holiday fields and IsNew play no part in
                    // which row is removed.
                    pHolidayId.Value = holiday.ID;
                    comm.Parameters.Add(pHolidayId);

                    comm.ExecuteNonQuery();
                }
            }
        }
        #endregion
        #region ImageBin
        /// <summary>
        /// Lists the IDs of stored images that have data, which callers can then pass to
        /// GetImageBin one at a time.
        /// </summary>
        public override List<string> GetImageIds()
        {
            List<string> IDs = new List<string>();

            using (DbConnection conn = Provider.CreateConnection())
            {
                conn.ConnectionString = ConnectionString;

                using (DbCommand comm = conn.CreateCommand())
                {
                    // Rows whose ImageLength is zero or negative are left out. A row with a null
                    // ImageLength also fails the comparison and is left out.
                    string commandText = "select [ID] from lorviro_ImageBin where [ImageLength]>0";

                    comm.CommandText = commandText;
                    comm.CommandType = CommandType.Text;
                    conn.Open();

                    using (DbDataReader dr = comm.ExecuteReader())
                    {
                        while (dr.Read())
                        {
                            // A null ID is added as an empty string and not skipped, so the list
                            // can contain an empty entry.
                            string id = dr.IsDBNull(0) ? string.Empty : dr.GetString(0);
                            IDs.Add(id);
                        }
                    }
                }
            }

            return IDs;
        }

        /// <summary>
        /// Loads one image by ID. It returns an ImageBin in every case: a filled one if a row
        /// matches, otherwise a freshly constructed one with default property values.
        /// </summary>
        public override ImageBin GetImageBin(string id)
        {
            // Callers cannot tell "not found" from an empty result by null, because this object is
            // returned even when no row is read.
            ImageBin result = new ImageBin();

            using (DbConnection conn = Provider.CreateConnection())
            {
                conn.ConnectionString = ConnectionString;

                using (DbCommand comm = conn.CreateCommand())
                {
                    string commandText = "select [ID], [ImageData], [ImageName], [ImageType], [ImageLength], [CreateDate], [LastUpdatedUID], [LastUpdatedDate] from lorviro_ImageBin where [ID]=@ID";

                    comm.CommandText = commandText;
                    comm.CommandType = CommandType.Text;
                    DbParameter pID = Provider.CreateParameter();
                    pID.ParameterName = "@ID";
                    pID.Value = id;
                    comm.Parameters.Add(pID);
                    conn.Open();

                    using (DbDataReader dr = comm.ExecuteReader())
                    {
                        // Only the first matching row is read. Any further rows with the same ID
                        // are ignored.
                        if (dr.Read())
                        {
                            string ID = dr.IsDBNull(0) ? string.Empty : dr.GetString(0);
                            // The data column is cast with as, so a null column gives a null Data
                            // array instead of throwing.
                            byte[] Data = dr.GetValue(1) as byte[];
                            string Name = dr.IsDBNull(2) ? string.Empty : dr.GetString(2);
                            string Type = dr.IsDBNull(3) ? string.Empty : dr.GetString(3);
                            // Length, CreateDate, LastUpdatedUID and LastUpdatedDate have no null
                            // checks, so a null in any of these columns throws.
                            int Length = dr.GetInt32(4);
                            DateTime CreateDate = dr.GetDateTime(5);
                            int LastUpdatedUID = dr.GetInt32(6);
                            DateTime LastUpdatedDate = dr.GetDateTime(7);

                            result.ID = ID;
                            result.Data = Data;
                            result.Name = Name;
                            result.Type = Type;
                            result.Length = Length;
                            result.CreateDate = CreateDate;
                            result.LastUpdatedUID = LastUpdatedUID;
                            result.LastUpdatedDate = LastUpdatedDate;
                        }
                    }
                }
            }

            return result;
        }    
        #endregion
    }
}
