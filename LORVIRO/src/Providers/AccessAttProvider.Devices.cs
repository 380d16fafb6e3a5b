/*
 * Moves three kinds of records between the database and entity objects: devices with their door
 * access-control settings, enrollments, and holidays. Each method creates, opens and disposes its
 * own connection and runs plain-text SQL, so calls share nothing but Provider, the connection
 * string and DateTimeFormat. Every save is delete-then-insert: for a stored record (IsNew false)
 * the old row is removed by its key, then a complete row is inserted, while new records skip the
 * delete. A device spans two tables linked only by CreateDate, so that value must stay unchanged
 * for later saves, deletes and reads to find both rows. Reads fill nullable columns with fixed
 * defaults.
 */
using LORVIRO.Entity;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.OleDb;

namespace LORVIRO.Providers
{
    /// <summary>
    /// 门禁考勤提供者类。
    /// </summary>
    public partial class AccessAttProvider : AttProvider
    {
        /// <summary>
        /// 从数据库中查询所有设备。
        /// </summary>
        /// <returns>查询到的全部设备。</returns>
        public override List<Device> GetAllDevice()
        {
            // Collects one Device per joined row. An empty table yields an empty list, not null.
            List<Device> list = new List<Device>();

            // A new connection is created for this call and disposed by the using block, so no
            // connection is held between calls.
            using (DbConnection connection = Provider.CreateConnection())
            {
                connection.ConnectionString = ConnectionString;

                using (DbCommand command = connection.CreateCommand())
                {
                    // The column order here fixes the ordinals read below: indexes 0–14 come from
                    // lorviro_Device and 15–40 from lorviro_AccessControlSettings, so inserting or
                    // moving a column shifts every later GetXxx index. CreateDate is qualified
                    // with d. because both tables have that column. The left join keeps devices
                    // with no settings row; for them every settings column is DBNull and the
                    // defaults below apply. Results are sorted by DN.
                    string sql = "SELECT "
                                + "[DN]"
                                + ", [Communication]"
                                + ", [Baudrate]"
                                + ", [ComPort]"
                                + ", [Password]"
                                + ", [IpPort]"
                                + ", [IpAddress]"
                                + ", [SN]"
                                + ", [Use]"
                                + ", [Model]"
                                + ", d.[CreateDate]"
                                + ", [LastUpdatedDate]"
                                + ", [LastUpdatedUID]"
                                + ", [PlaceId]"
                                + ", [Label]"
                                + ", [Wiegand]"
                                + ", [HijackOpen]"
                                + ", [HijackAlarm]"
                                + ", [AntiPassback]"
                                + ", [FireAlarm]"
                                + ", [HijackFpNo]"
                                + ", [EnableAntiHijack]"
                                + ", [Lock2Control]"
                                + ", [HijackPassword]"
                                + ", [Lock1OpenDelay]"
                                + ", [CheckDoor1Status]"
                                + ", [Lock1OpenOvertimeAlarm]"
                                + ", [Lock1IllegalOpenAlarm]"
                                + ", [Lock2OpenDelay]"
                                + ", [CheckDoor2Status]"
                                + ", [Lock2OpenOvertimeAlarm]"
                                + ", [Lock2IllegalOpenAlarm]"
                                + ", [MultOpen]"
                                + ", [LinkageOpen]"
                                + ", [LinkageAlarm]"
                                + ", [Unlock1PassGroup]"
                                + ", [Unlock2PassGroup]"
                                + ", [EnableRelayAlarm]"
                                + ", [VerifyMode]"
                                + ", [Res1]"
                                + ", [Res2]"
                                + " from (lorviro_Device d"
                                + " left join lorviro_AccessControlSettings a"
                                + " on d.CreateDate=a.CreateDate) Order By d.[DN]";

                    command.CommandText = sql;
                    command.CommandType = CommandType.Text;
                    // The connection is opened only after the command text is set; the query
                    // itself runs at ExecuteReader.
                    connection.Open();

                    using (DbDataReader reader = command.ExecuteReader())
                    {
                        // One Device is produced per joined row, so if several settings rows share
                        // a device's CreateDate, that device appears once for each of them.
                        while (reader.Read())
                        {
                            // Columns 0–6 and 8–13 are read without a DBNull check, so a null in
                            // any of them makes the Get call throw and ends the whole read. Only
                            // SN and Label fall back to an empty string.
                            int DN = reader.GetInt32(0);
                            int Communication = reader.GetInt32(1);
                            int Baudrate = reader.GetInt32(2);
                            int ComPort = reader.GetInt32(3);
                            int Password = reader.GetInt32(4);
                            int IpPort = reader.GetInt32(5);
                            string IpAddress = reader.GetString(6);
                            string SN = reader.IsDBNull(7) ? string.Empty : reader.GetString(7);
                            int Use = reader.GetInt32(8);
                            string Model = reader.GetString(9);
                            DateTime CreateDate = reader.GetDateTime(10);
                            DateTime LastUpdatedDate = reader.GetDateTime(11);
                            int LastUpdatedUID = reader.GetInt32(12);
                            string PlaceId = reader.GetString(13);
                            string Label = reader.IsDBNull(14) ? string.Empty : reader.GetString(14);

                            // These defaults apply when the device has no settings row or a column
                            // is null: Wiegand and HijackOpen become 1; HijackFpNo, Lock2Control
                            // and LinkageAlarm become 2; both open delays become 5; HijackPassword
                            // becomes empty; every other setting becomes 0. For example, a device
                            // with no matching CreateDate in lorviro_AccessControlSettings comes
                            // back with Lock1OpenDelay 5 and AntiPassback 0.
                            int Wiegand = reader.IsDBNull(15) ? 1 : reader.GetInt32(15);
                            int HijackOpen = reader.IsDBNull(16) ? 1 : reader.GetInt32(16);
                            int HijackAlarm = reader.IsDBNull(17) ? 0 : reader.GetInt32(17);
                            int AntiPassback = reader.IsDBNull(18) ? 0 : reader.GetInt32(18);
                            int FireAlarm = reader.IsDBNull(19) ? 0 : reader.GetInt32(19);
                            int HijackFpNo = reader.IsDBNull(20) ? 2 : reader.GetInt32(20);
                            int EnableAntiHijack = reader.IsDBNull(21) ? 0 : reader.GetInt32(21);
                            int Lock2Control = reader.IsDBNull(22) ? 2 : reader.GetInt32(22);
                            string HijackPassword = reader.IsDBNull(23) ? string.Empty : reader.GetString(23);
                            int Lock1OpenDelay = reader.IsDBNull(24) ? 5 : reader.GetInt32(24);
                            int CheckDoor1Status = reader.IsDBNull(25) ? 0 : reader.GetInt32(25);
                            int Lock1OpenOvertimeAlarm = reader.IsDBNull(26) ? 0 : reader.GetInt32(26);
                            int Lock1IllegalOpenAlarm = reader.IsDBNull(27) ? 0 : reader.GetInt32(27);
                            int Lock2OpenDelay = reader.IsDBNull(28) ? 5 : reader.GetInt32(28);
                            int CheckDoor2Status = reader.IsDBNull(29) ? 0 : reader.GetInt32(29);
                            int Lock2OpenOvertimeAlarm = reader.IsDBNull(30) ? 0 : reader.GetInt32(30);
                            int Lock2IllegalOpenAlarm = reader.IsDBNull(31) ? 0 : reader.GetInt32(31);
                            int MultOpen = reader.IsDBNull(32) ? 0 : reader.GetInt32(32);
                            int LinkageOpen = reader.IsDBNull(33) ? 0 : reader.GetInt32(33);
                            int LinkageAlarm = reader.IsDBNull(34) ? 2 : reader.GetInt32(34);
                            int Unlock1PassGroup = reader.IsDBNull(35) ? 0 : reader.GetInt32(35);
                            int Unlock2PassGroup = reader.IsDBNull(36) ? 0 : reader.GetInt32(36);
                            int EnableRelayAlarm = reader.IsDBNull(37) ? 0 : reader.GetInt32(37);
                            int VerifyMode = reader.IsDBNull(38) ? 0 : reader.GetInt32(38);
                            int Res1 = reader.IsDBNull(39) ? 0 : reader.GetInt32(39);
                            int Res2 = reader.IsDBNull(40) ? 0 : reader.GetInt32(40);

                            // The Device receives only the values from lorviro_Device; the
                            // settings are attached as a separate object below.
                            Device device = new Device();
                            device.DN = DN;
                            device.Communication = Communication;
                            device.Baudrate = Baudrate;
                            device.ComPort = ComPort;
                            device.Password = Password;
                            device.IpPort = IpPort;
                            device.IpAddress = IpAddress;
                            device.SN = SN;
                            device.Use = Use;
                            device.Model = Model;
                            device.CreateDate = CreateDate;
                            device.LastUpdatedDate = LastUpdatedDate;
                            device.LastUpdatedUID = LastUpdatedUID;
                            device.PlaceId = PlaceId;
                            device.Label = Label;

                            // A settings object is built for every row, even when the join found
                            // no settings row, so DoorAccessSettings is set on every device this
                            // method returns.
                            AccessControlSettings settings = new AccessControlSettings();
                            settings.Wiegand = Wiegand;
                            settings.HijackOpen = HijackOpen;
                            settings.HijackAlarm = HijackAlarm;
                            settings.AntiPassback = AntiPassback;
                            settings.FireAlarm = FireAlarm;
                            settings.HijackFpNo = HijackFpNo;
                            settings.EnableAntiHijack = EnableAntiHijack;
                            settings.Lock2Control = Lock2Control;
                            settings.HijackPassword = HijackPassword;
                            settings.Lock1OpenDelay = Lock1OpenDelay;
                            settings.CheckDoor1Status = CheckDoor1Status;
                            settings.Lock1OpenOvertimeAlarm = Lock1OpenOvertimeAlarm;
                            settings.Lock1IllegalOpenAlarm = Lock1IllegalOpenAlarm;
                            settings.Lock2OpenDelay = Lock2OpenDelay;
                            settings.CheckDoor2Status = CheckDoor2Status;
                            settings.Lock2OpenOvertimeAlarm = Lock2OpenOvertimeAlarm;
                            settings.Lock2IllegalOpenAlarm = Lock2IllegalOpenAlarm;
                            settings.MultOpen = MultOpen;
                            settings.LinkageOpen = LinkageOpen;
                            settings.LinkageAlarm = LinkageAlarm;
                            settings.Unlock1PassGroup = Unlock1PassGroup;
                            settings.Unlock2PassGroup = Unlock2PassGroup;
                            settings.EnableRelayAlarm = EnableRelayAlarm;
                            settings.Res1 = Res1;
                            settings.Res2 = Res2;
                            device.DoorAccessSettings = settings;

                            list.Add(device);
                        }
                    }
                }
            }

            return list;
        }

        /// <summary>
        /// 将指定的设备保存到数据库。
        /// </summary>
        /// <param name="device">将要保存的设备。</param>
        public override void SaveDevice(Device device)
        {
            // Null is rejected before any connection is opened, so the database is not touched.
            if (device == null) throw new ArgumentNullException("device");

            using (DbConnection connection = Provider.CreateConnection())
            {
                connection.ConnectionString = ConnectionString;
                // The connection is opened up front because both deletes and both inserts below
                // run on this one connection and command.
                connection.Open();

                using (DbCommand command = connection.CreateCommand())
                {
                    // Deletes the device row by CreateDate, the key shared by both tables. The
                    // date is written inline between # signs using DateTimeFormat, so it must
                    // match the stored value exactly for the row to be found. Matching nothing
                    // deletes nothing and raises no error.
                    string sql = "Delete From lorviro_Device where CreateDate=#" + device.CreateDate.ToString(DateTimeFormat) + "#";

                    command.CommandText = sql;
                    command.CommandType = CommandType.Text;

                    // This parameter object is added again after Parameters.Clear as the first
                    // insert parameter, so the same instance carries DN into the INSERT.
                    DbParameter dn = Provider.CreateParameter();
                    dn.ParameterName = "@DN";
                    dn.Value = device.DN;
                    command.Parameters.Add(dn);

                    // Only a stored record (IsNew false) has an old row to remove, so for a new
                    // device the delete is skipped and the insert runs directly. If a row with the
                    // same CreateDate already exists while IsNew is true, whether the insert fails
                    // depends on the table's constraints, which this code does not check.
                    if (!device.IsNew) command.ExecuteNonQuery();

                    // The settings row carries the device's CreateDate, so it is removed with the
                    // same key. The command object is reused with only its text changed.
                    sql = "Delete From lorviro_AccessControlSettings where CreateDate=#" + device.CreateDate.ToString(DateTimeFormat) + "#";

                    command.CommandText = sql;
                    command.CommandType = CommandType.Text;

                    // The same IsNew test as the device delete means the two tables are cleared
                    // together or not at all.
                    if (!device.IsNew) command.ExecuteNonQuery();

                    // All fifteen device columns are written, and the placeholders follow the
                    // column list one for one. Parameters are added below in that same order,
                    // which matters for providers that bind by position, as OleDb does. When
                    // adding a column, add its parameter at the matching place.
                    sql = "INSERT INTO lorviro_Device("
                                + "[DN],"
                                + "[Communication],"
                                + "[Baudrate],"
                                + "[ComPort],"
                                + "[Password],"
                                + "[IpPort],"
                                + "[IpAddress],"
                                + "[SN],"
                                + "[Use],"
                                + "[Model],"
                                + "[CreateDate],"
                                + "[LastUpdatedDate],"
                                + "[LastUpdatedUID],"
                                + "[PlaceId], "
                                + "[Label]"
                                + ")"
                                + "VALUES("
                                + "@DN,"
                                + "@Communication,"
                                + "@Baudrate,"
                                + "@Comport,"
                                + "@Password,"
                                + "@IpPort,"
                                + "@IpAddress,"
                                + "@SN,"
                                + "@Use,"
                                + "@Model,"
                                + "@CreateDate,"
                                + "@LastUpdatedDate,"
                                + "@LastUpdatedUID,"
                                + "@PlaceId, "
                                + "@Label"
                                + ")";

                    command.CommandText = sql;
                    // Clearing drops what the deletes used so the insert's list starts empty. Then
                    // dn is re-added first to match [DN], the first column.
                    command.Parameters.Clear();

                    command.Parameters.Add(dn);

                    DbParameter communication = Provider.CreateParameter();
                    communication.ParameterName = "@Communication";
                    communication.Value = device.Communication;
                    command.Parameters.Add(communication);

                    DbParameter baudrate = Provider.CreateParameter();
                    baudrate.ParameterName = "@Baudrate";
                    baudrate.Value = device.Baudrate;
                    command.Parameters.Add(baudrate);

                    DbParameter comPort = Provider.CreateParameter();
                    comPort.ParameterName = "@ComPort";
                    comPort.Value = device.ComPort;
                    command.Parameters.Add(comPort);

                    DbParameter password = Provider.CreateParameter();
                    password.ParameterName = "@Password";
                    password.Value = device.Password;
                    command.Parameters.Add(password);

                    DbParameter ipPort = Provider.CreateParameter();
                    ipPort.ParameterName = "@IpPort";
                    ipPort.Value = device.IpPort;
                    command.Parameters.Add(ipPort);

                    DbParameter ipAddress = Provider.CreateParameter();
                    ipAddress.ParameterName = "@IpAddress";
                    ipAddress.Value = device.IpAddress;
                    command.Parameters.Add(ipAddress);

                    DbParameter sn = Provider.CreateParameter();
                    sn.ParameterName = "@SN";
                    sn.Value = device.SN;
                    command.Parameters.Add(sn);

                    DbParameter use = Provider.CreateParameter();
                    use.ParameterName = "@Use";
                    use.Value = device.Use;
                    command.Parameters.Add(use);

                    DbParameter model = Provider.CreateParameter();
                    model.ParameterName = "@Model";
                    model.Value = device.Model;
                    command.Parameters.Add(model);

                    DbParameter createDate = Provider.CreateParameter();
                    createDate.ParameterName = "@CreateDate";
                    // Dates are bound as text formatted with DateTimeFormat, the same format the
                    // deletes put inside their # literals. A later save or delete therefore builds
                    // the same text for this CreateDate.
                    createDate.Value = device.CreateDate.ToString(DateTimeFormat);
                    command.Parameters.Add(createDate);

                    DbParameter lastUpdatedDate = Provider.CreateParameter();
                    lastUpdatedDate.ParameterName = "@LastUpdatedDate";
                    lastUpdatedDate.Value = device.LastUpdatedDate.ToString(DateTimeFormat);
                    command.Parameters.Add(lastUpdatedDate);

                    DbParameter lastUpdatedUid = Provider.CreateParameter();
                    lastUpdatedUid.ParameterName = "@LastUpdatedUID";
                    lastUpdatedUid.Value = device.LastUpdatedUID;
                    command.Parameters.Add(lastUpdatedUid);

                    DbParameter placeId = Provider.CreateParameter();
                    placeId.ParameterName = "@PlaceId";
                    placeId.Value = device.PlaceId;
                    command.Parameters.Add(placeId);

                    DbParameter label = Provider.CreateParameter();
                    label.ParameterName = "@Label";
                    label.Value = device.Label;
                    command.Parameters.Add(label);

                    // The device row is inserted before the settings row. No transaction wraps
                    // these statements, so if the settings insert throws, the earlier deletes and
                    // this device row stay in effect.
                    command.ExecuteNonQuery();

                    // The settings row starts with CreateDate, which is how the left join in
                    // GetAllDevice finds it again. Twenty-six setting columns follow, and the
                    // placeholders are in the same order as the parameters added below.
                    sql = "INSERT INTO lorviro_AccessControlSettings("
                            + "[CreateDate], "
                            + "[Wiegand], "
                            + "[HijackOpen], "
                            + "[HijackAlarm], "
                            + "[AntiPassback], "
                            + "[FireAlarm], "
                            + "[HijackFpNo], "
                            + "[EnableAntiHijack], "
                            + "[Lock2Control], "
                            + "[HijackPassword], "
                            + "[Lock1OpenDelay], "
                            + "[CheckDoor1Status], "
                            + "[Lock1OpenOvertimeAlarm], "
                            + "[Lock1IllegalOpenAlarm], "
                            + "[Lock2OpenDelay], "
                            + "[CheckDoor2Status], "
                            + "[Lock2OpenOvertimeAlarm], "
                            + "[Lock2IllegalOpenAlarm], "
                            + "[MultOpen], "
                            + "[LinkageOpen], "
                            + "[LinkageAlarm], "
                            + "[Unlock1PassGroup], "
                            + "[Unlock2PassGroup], "
                            + "[EnableRelayAlarm], "
                            + "[VerifyMode], "
                            + "[Res1], "
                            + "[Res2])"
                            + "  VALUES("
                            + "@CreateDate, "
                            + "@Wiegand, "
                            + "@HijackOpen, "
                            + "@HijackAlarm, "
                            + "@AntiPassback, "
                            + "@FireAlarm, "
                            + "@HijackFpNo, "
                            + "@EnableAntiHijack, "
                            + "@Lock2Control, "
                            + "@HijackPassword, "
                            + "@Lock1OpenDelay, "
                            + "@CheckDoor1Status, "
                            + "@Lock1OpenOvertimeAlarm, "
                            + "@Lock1IllegalOpenAlarm, "
                            + "@Lock2OpenDelay, "
                            + "@CheckDoor2Status, "
                            + "@Lock2OpenOvertimeAlarm, "
                            + "@Lock2IllegalOpenAlarm, "
                            + "@MultOpen, "
                            + "@LinkageOpen, "
                            + "@LinkageAlarm, "
                            + "@Unlock1PassGroup, "
                            + "@Unlock2PassGroup, "
                            + "@EnableRelayAlarm, "
                            + "@VerifyMode, "
                            + "@Res1, "
                            + "@Res2)";

                    command.CommandText = sql;
                    command.CommandType = CommandType.Text;
                    command.Parameters.Clear();
                    // The createDate parameter from the device insert is reused as the first
                    // value, so both rows get exactly the same formatted CreateDate text.
                    command.Parameters.Add(createDate);

                    // DoorAccessSettings must not be null here: reading settings.Wiegand would
                    // then throw NullReferenceException after the device row was already inserted.
                    // Devices returned by GetAllDevice always have it set.
                    AccessControlSettings settings = device.DoorAccessSettings;

                    DbParameter wiegand = Provider.CreateParameter();
                    wiegand.ParameterName = "@Wiegand";
                    wiegand.Value = settings.Wiegand;
                    command.Parameters.Add(wiegand);

                    DbParameter hijackOpen = Provider.CreateParameter();
                    hijackOpen.ParameterName = "@HijackOpen";
                    hijackOpen.Value = settings.HijackOpen;
                    command.Parameters.Add(hijackOpen);

                    DbParameter hijackAlarm = Provider.CreateParameter();
                    hijackAlarm.ParameterName = "@HijackAlarm";
                    hijackAlarm.Value = settings.HijackAlarm;
                    command.Parameters.Add(hijackAlarm);

                    DbParameter antiPassback = Provider.CreateParameter();
                    antiPassback.ParameterName = "@AntiPassback";
                    antiPassback.Value = settings.AntiPassback;
                    command.Parameters.Add(antiPassback);

                    DbParameter fireAlarm = Provider.CreateParameter();
                    fireAlarm.ParameterName = "@FireAlarm";
                    fireAlarm.Value = settings.FireAlarm;
                    command.Parameters.Add(fireAlarm);

                    DbParameter hijackFpNo = Provider.CreateParameter();
                    hijackFpNo.ParameterName = "@HijackFpNo";
                    hijackFpNo.Value = settings.HijackFpNo;
                    command.Parameters.Add(hijackFpNo);

                    DbParameter enableAntiHijack = Provider.CreateParameter();
                    enableAntiHijack.ParameterName = "@EnableAntiHijack";
                    enableAntiHijack.Value = settings.EnableAntiHijack;
                    command.Parameters.Add(enableAntiHijack);

                    DbParameter lock2Control = Provider.CreateParameter();
                    lock2Control.ParameterName = "@Lock2Control";
                    lock2Control.Value = settings.Lock2Control;
                    command.Parameters.Add(lock2Control);

                    DbParameter hijackPassword = Provider.CreateParameter();
                    hijackPassword.ParameterName = "@HijackPassword";
                    hijackPassword.Value = settings.HijackPassword;
                    command.Parameters.Add(hijackPassword);

                    DbParameter lock1OpenDelay = Provider.CreateParameter();
                    lock1OpenDelay.ParameterName = "@Lock1OpenDelay";
                    lock1OpenDelay.Value = settings.Lock1OpenDelay;
                    command.Parameters.Add(lock1OpenDelay);

                    DbParameter checkDoor1Status = Provider.CreateParameter();
                    checkDoor1Status.ParameterName = "@CheckDoor1Status";
                    checkDoor1Status.Value = settings.CheckDoor1Status;
                    command.Parameters.Add(checkDoor1Status);

                    DbParameter lock1OpenOvertimeAlarm = Provider.CreateParameter();
                    lock1OpenOvertimeAlarm.ParameterName = "@Lock1OpenOvertimeAlarm";
                    lock1OpenOvertimeAlarm.Value = settings.Lock1OpenOvertimeAlarm;
                    command.Parameters.Add(lock1OpenOvertimeAlarm);

                    DbParameter lock1IllegalOpenAlarm = Provider.CreateParameter();
                    lock1IllegalOpenAlarm.ParameterName = "@Lock1IllegalOpenAlarm";
                    lock1IllegalOpenAlarm.Value = settings.Lock1IllegalOpenAlarm;
                    command.Parameters.Add(lock1IllegalOpenAlarm);

                    DbParameter lock2OpenDelay = Provider.CreateParameter();
                    lock2OpenDelay.ParameterName = "@Lock2OpenDelay";
                    lock2OpenDelay.Value = settings.Lock2OpenDelay;
                    command.Parameters.Add(lock2OpenDelay);

                    DbParameter checkDoor2Status = Provider.CreateParameter();
                    checkDoor2Status.ParameterName = "@CheckDoor2Status";
                    checkDoor2Status.Value = settings.CheckDoor2Status;
                    command.Parameters.Add(checkDoor2Status);

                    DbParameter lock2OpenOvertimeAlarm = Provider.CreateParameter();
                    lock2OpenOvertimeAlarm.ParameterName = "@Lock2OpenOvertimeAlarm";
                    lock2OpenOvertimeAlarm.Value = settings.Lock2OpenOvertimeAlarm;
                    command.Parameters.Add(lock2OpenOvertimeAlarm);

                    DbParameter lock2IllegalOpenAlarm = Provider.CreateParameter();
                    lock2IllegalOpenAlarm.ParameterName = "@Lock2IllegalOpenAlarm";
                    lock2IllegalOpenAlarm.Value = settings.Lock2IllegalOpenAlarm;
                    command.Parameters.Add(lock2IllegalOpenAlarm);

                    DbParameter multOpen = Provider.CreateParameter();
                    multOpen.ParameterName = "@MultOpen";
                    multOpen.Value = settings.MultOpen;
                    command.Parameters.Add(multOpen);

                    DbParameter linkageOpen = Provider.CreateParameter();
                    linkageOpen.ParameterName = "@LinkageOpen";
                    linkageOpen.Value = settings.LinkageOpen;
                    command.Parameters.Add(linkageOpen);

                    DbParameter linkageAlarm = Provider.CreateParameter();
                    linkageAlarm.ParameterName = "@LinkageAlarm";
                    linkageAlarm.Value = settings.LinkageAlarm;
                    command.Parameters.Add(linkageAlarm);

                    DbParameter unlock1PassGroup = Provider.CreateParameter();
                    unlock1PassGroup.ParameterName = "@Unlock1PassGroup";
                    unlock1PassGroup.Value = settings.Unlock1PassGroup;
                    command.Parameters.Add(unlock1PassGroup);

                    DbParameter unlock2PassGroup = Provider.CreateParameter();
                    unlock2PassGroup.ParameterName = "@Unlock2PassGroup";
                    unlock2PassGroup.Value = settings.Unlock2PassGroup;
                    command.Parameters.Add(unlock2PassGroup);

                    DbParameter enableRelayAlarm = Provider.CreateParameter();
                    enableRelayAlarm.ParameterName = "@EnableRelayAlarm";
                    enableRelayAlarm.Value = settings.EnableRelayAlarm;
                    command.Parameters.Add(enableRelayAlarm);

                    DbParameter verifyMode = Provider.CreateParameter();
                    verifyMode.ParameterName = "@VerifyMode";
                    // VerifyMode is stored as the constant 0 on every save.
                    verifyMode.Value = 0;
                    command.Parameters.Add(verifyMode);

                    DbParameter res1 = Provider.CreateParameter();
                    res1.ParameterName = "@Res1";
                    res1.Value = settings.Res1;
                    command.Parameters.Add(res1);

                    DbParameter res2 = Provider.CreateParameter();
                    res2.ParameterName = "@Res2";
                    res2.Value = settings.Res2;
                    command.Parameters.Add(res2);

                    // After this call both rows exist with the same CreateDate, the pairing
                    // GetAllDevice expects.
                    command.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// 删除指定的设备。
        /// </summary>
        /// <param name="device">将要删除的设备。</param>
        public override void DelDevice(Device device)
        {
            // Null is rejected before any database work starts.
            if (device == null) throw new ArgumentNullException("device");

            using (DbConnection connection = Provider.CreateConnection())
            {
                connection.ConnectionString = connectionString;
                connection.Open();

                using (DbCommand command = connection.CreateCommand())
                {
                    // Removes the device row by its CreateDate literal, the same way the delete in
                    // SaveDevice does. IsNew is not consulted here, and a device with no stored
                    // row simply affects no rows.
                    string sql = "Delete From lorviro_Device where CreateDate=#" + device.CreateDate.ToString(DateTimeFormat) + "#";

                    command.CommandText = sql;
                    command.CommandType = CommandType.Text;

                    DbParameter dn = Provider.CreateParameter();
                    dn.ParameterName = "@DN";
                    dn.Value = device.DN;
                    command.Parameters.Add(dn);

                    command.ExecuteNonQuery();

                    // The settings row with the same CreateDate is removed second. If the first
                    // delete throws, this one never runs.
                    sql = "Delete From lorviro_AccessControlSettings where CreateDate=#" + device.CreateDate.ToString(DateTimeFormat) + "#";

                    command.CommandText = sql;
                    command.CommandType = CommandType.Text;

                    command.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// 从数据库中查询所有登记数据。
        /// </summary>
        /// <returns>登记数据。</returns>
        public override List<Enroll> GetAllEnroll()
        {
            // Filled with one Enroll per row that has a DIN. An empty table yields an empty list.
            List<Enroll> list = new List<Enroll>();

            using (DbConnection connection = Provider.CreateConnection())
            {
                connection.ConnectionString = ConnectionString;

                using (DbCommand command = connection.CreateCommand())
                {
                    // Rows are sorted by DIN, then BackupNumber, so all rows for one DIN are
                    // adjacent and in backup-number order.
                    string sql = "SELECT "
                                    + "[DIN]"
                                    + ", [BackupNumber]"
                                    + ", [Privilege]"
                                    + ", [Password]"
                                    + ", [Fingerprint]"
                                    + ", [Enable]"
                                    + ", [AccessTimeZone]"
                                    + ", [ValidDate]"
                                    + ", [InvalidDate]"
                                    + ", [UnlockGroup] "
                                    + "FROM lorviro_Enroll "
                                    + "Order By [DIN], [BackupNumber]";

                    command.CommandText = sql;
                    command.CommandType = CommandType.Text;
                    connection.Open();

                    using (DbDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            // Rows with a null DIN are skipped rather than failing the read, so
                            // they never appear in the result.
                            if (reader.IsDBNull(0)) continue;

                            // The DIN column is read as decimal and converted to ulong. A
                            // fractional part is dropped toward zero, so 12345.7 becomes 12345,
                            // and a negative or too-large value throws OverflowException, ending
                            // the whole read.
                            ulong DIN = (ulong)reader.GetDecimal(0);
                            // BackupNumber and Privilege here, and Enable below, are read without
                            // null checks, so a null in any of them throws.
                            int BackupNumber = reader.GetInt32(1);
                            int Privilege = reader.GetInt32(2);
                            // A null password becomes an empty string, but a null fingerprint
                            // stays null. Callers can therefore tell a missing fingerprint apart
                            // from an empty one.
                            string Password = reader.IsDBNull(3) ? string.Empty : reader.GetString(3);
                            string Fingerprint = reader.IsDBNull(4) ? null : reader.GetString(4);
                            bool Enable = reader.GetBoolean(5);
                            int AccessTimeZone = reader.IsDBNull(6) ? 0 : reader.GetInt32(6);
                            // Missing validity dates are replaced by
                            // DorroFen.ZDC2911Utils.DeviceMinDateValue, not DateTime.MinValue, so
                            // checks for "no date" must compare against that value.
                            DateTime ValidDate = reader.IsDBNull(7) ? DorroFen.ZDC2911Utils.DeviceMinDateValue : reader.GetDateTime(7);
                            DateTime InvalidDate = reader.IsDBNull(8) ? DorroFen.ZDC2911Utils.DeviceMinDateValue : reader.GetDateTime(8);
                            int UnlockGroup = reader.IsDBNull(9) ? 0 : reader.GetInt32(9);

                            Enroll enroll = new Enroll();
                            enroll.DIN = DIN;
                            enroll.BackupNumber = BackupNumber;
                            enroll.Privilege = Privilege;
                            enroll.Password = Password;
                            enroll.Fingerprint = Fingerprint;
                            enroll.Enable = Enable;
                            enroll.AccessTimeZone = AccessTimeZone;
                            enroll.ValidDate = ValidDate;
                            enroll.InvalidDate = InvalidDate;
                            enroll.UnlockGroup = UnlockGroup;

                            list.Add(enroll);
                        }
                    }
                }
            }

            return list;
        }

        /// <summary>
        /// 将指定的登记保存到数据库。
        /// </summary>
        /// <param name="enroll">将要保存的登记。</param>
        public override void SaveEnroll(Enroll enroll)
        {
            // Null is rejected before any connection is opened.
            if (enroll == null) throw new ArgumentNullException("enroll");

            using (DbConnection connection = Provider.CreateConnection())
            {
                connection.ConnectionString = ConnectionString;
                connection.Open();

                using (DbCommand command = connection.CreateCommand())
                {
                    // The old row is identified by the pair DIN and BackupNumber, written as plain
                    // numbers into the text. For DIN 1001 and BackupNumber 2 the statement ends
                    // "Where DIN=1001 And BackupNumber=2". One DIN can have several rows, one per
                    // backup number, and only the matching one is replaced.
                    string sql = "DELETE FROM lorviro_Enroll Where DIN="
                        + enroll.DIN.ToString() + " And BackupNumber=" + enroll.BackupNumber.ToString();

                    command.CommandText = sql;
                    command.CommandType = CommandType.Text;

                    // This parameter object is kept for the insert below, where it is re-added
                    // first after the list is cleared.
                    DbParameter din = Provider.CreateParameter();
                    din.ParameterName = "@DIN";
                    din.Value = enroll.DIN;
                    command.Parameters.Add(din);

                    // The delete is skipped for a new enrollment, the same IsNew rule that
                    // SaveDevice follows.
                    if (!enroll.IsNew) command.ExecuteNonQuery();

                    // Ten columns, with placeholders in the same order; the parameters below are
                    // added in that order too.
                    sql = "INSERT INTO lorviro_Enroll ([DIN], [BackupNumber], [Privilege], [Password], [Fingerprint],[Enable], [AccessTimeZone], [ValidDate], [InvalidDate], [UnlockGroup]) " +
                        " VALUES (@DIN, @BackupNumber, @Privilege, @Password, @Fingerprint, @Enable, @AccessTimeZone, @ValidDate, @InvalidDate, @UnlockGroup)";

                    command.CommandText = sql;
                    command.Parameters.Clear();

                    command.Parameters.Add(din);

                    DbParameter backupNumber = Provider.CreateParameter();
                    backupNumber.ParameterName = "@BackupNumber";
                    backupNumber.Value = enroll.BackupNumber;
                    command.Parameters.Add(backupNumber);

                    DbParameter privilege = Provider.CreateParameter();
                    privilege.ParameterName = "@Privilege";
                    privilege.Value = enroll.Privilege;
                    command.Parameters.Add(privilege);

                    DbParameter password = Provider.CreateParameter();
                    password.ParameterName = "@Password";
                    password.Value = enroll.Password;
                    command.Parameters.Add(password);

                    DbParameter fingerprint = Provider.CreateParameter();
                    fingerprint.ParameterName = "@Fingerprint";
                    // Fingerprint may be null here, since GetAllEnroll leaves it null when the
                    // column is empty; the value is handed to the parameter unchanged.
                    fingerprint.Value = enroll.Fingerprint;
                    command.Parameters.Add(fingerprint);

                    DbParameter enable = Provider.CreateParameter();
                    enable.ParameterName = "@Enable";
                    enable.Value = enroll.Enable;
                    command.Parameters.Add(enable);

                    DbParameter accessTimeZone = Provider.CreateParameter();
                    accessTimeZone.ParameterName = "@AccessTimeZone";
                    accessTimeZone.Value = enroll.AccessTimeZone;
                    command.Parameters.Add(accessTimeZone);

                    DbParameter validDate = Provider.CreateParameter();
                    validDate.ParameterName = "@ValidDate";
                    // Formatted with DateTimeFormat like the device dates. A date that
                    // GetAllEnroll defaulted to DeviceMinDateValue is written back as that date,
                    // not as null.
                    validDate.Value = enroll.ValidDate.ToString(DateTimeFormat);
                    command.Parameters.Add(validDate);

                    DbParameter invalidDate = Provider.CreateParameter();
                    invalidDate.ParameterName = "@InvalidDate";
                    invalidDate.Value = enroll.InvalidDate.ToString(DateTimeFormat);
                    command.Parameters.Add(invalidDate);

                    DbParameter unlockGroup = Provider.CreateParameter();
                    unlockGroup.ParameterName = "@UnlockGroup";
                    unlockGroup.Value = enroll.UnlockGroup;
                    command.Parameters.Add(unlockGroup);

                    // The insert runs after the delete with no transaction, so if it throws, the
                    // old row of a stored enrollment is already gone.
                    command.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// 删除指定的登记。
        /// </summary>
        /// <param name="enroll">将要删除的登记。</param>
        public override void DelEnroll(Enroll enroll)
        {
            // Null is rejected before any database work starts.
            if (enroll == null) throw new ArgumentNullException("enroll");

            using (DbConnection connection = Provider.CreateConnection())
            {
                connection.ConnectionString = ConnectionString;
                connection.Open();

                using (DbCommand command = connection.CreateCommand())
                {
                    // Removes only the row for this DIN and backup number; rows with other backup
                    // numbers for the same DIN remain. A pair with no stored row affects no rows.
                    string sql = "DELETE FROM lorviro_Enroll Where DIN="
                        + enroll.DIN.ToString() + " And [BackupNumber]=" + enroll.BackupNumber.ToString();

                    command.CommandText = sql;
                    command.CommandType = CommandType.Text;

                    DbParameter din = Provider.CreateParameter();
                    din.ParameterName = "@DIN";
                    din.Value = enroll.DIN;
                    command.Parameters.Add(din);

                    DbParameter backupNumber = Provider.CreateParameter();
                    backupNumber.ParameterName = "@BackupNumber";
                    backupNumber.Value = enroll.BackupNumber;
                    command.Parameters.Add(backupNumber);

                    command.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// 从数据库中查询所有节假日数据。
        /// </summary>
        /// <returns>查询到的全部节假日。</returns>
        public override List<Holiday> GetAllHoliday()
        {
            // Filled with one Holiday per row. An empty table yields an empty list.
            List<Holiday> list = new List<Holiday>();

            using (DbConnection connection = Provider.CreateConnection())
            {
                connection.ConnectionString = ConnectionString;

                using (DbCommand command = connection.CreateCommand())
                {
                    // The column name HolidyName is used exactly as the table spells it, in this
                    // SELECT, the INSERT and its parameter, so a rename must change all of them.
                    // Rows are sorted by HolidayId, which is read as a string, so the order is
                    // textual: "10" comes before "2".
                    string sql = "SELECT "
                                    + "[HolidayId]"
                                    + ", [HolidyName]"
                                    + ", [BeginDate]"
                                    + ", [EndDate]"
                                    + ", [Remark]"
                                    + ", [CreateDate]"
                                    + ", [LastUpdatedDate]"
                                    + ", [LastUpdatedUID]"
                                    + " FROM lorviro_Holiday Order By [HolidayId]";

                    command.CommandText = sql;
                    command.CommandType = CommandType.Text;
                    connection.Open();

                    using (DbDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            // Every column except Remark is read without a null check, so a null
                            // in any of them throws and stops the read. Remark falls back to an
                            // empty string.
                            string id = reader.GetString(0);
                            string name = reader.GetString(1);
                            DateTime beginDate = reader.GetDateTime(2);
                            DateTime endDate = reader.GetDateTime(3);
                            string remark = reader.IsDBNull(4) ? string.Empty : reader.GetString(4);
                            DateTime createDate = reader.GetDateTime(5);
                            DateTime lastUpdatedDate = reader.GetDateTime(6);
                            int lastUpdatedUid = reader.GetInt32(7);

                            Holiday holiday = new Holiday();
                            holiday.ID = id;
                            holiday.Name = name;
                            holiday.BeginDate = beginDate;
                            holiday.EndDate = endDate;
                            holiday.Remark = remark;
                            holiday.CreateDate = createDate;
                            holiday.LastUpdatedDate = lastUpdatedDate;
                            holiday.LastUpdatedUID = lastUpdatedUid;

                            list.Add(holiday);
                        }
                    }
                }
            }

            return list;
        }

        /// <summary>
        /// 将指定的节假日保存到数据库。
        /// </summary>
        /// <param name="holiday">将要保存的节假日。</param>
        public override void SaveHoliday(Holiday holiday)
        {
            // Null is rejected before any connection is opened.
            if (holiday == null) throw new ArgumentNullException("holiday");

            using (DbConnection connection = Provider.CreateConnection())
            {
                connection.ConnectionString = ConnectionString;
                connection.Open();

                using (DbCommand command = connection.CreateCommand())
                {
                    // This delete binds the key through @HolidayId, and the same parameter object
                    // is reused as the first value of the insert.
                    string sql = "DELETE FROM lorviro_Holiday Where HolidayId=@HolidayId";

                    command.CommandText = sql;
                    command.CommandType = CommandType.Text;

                    DbParameter id = Provider.CreateParameter();
                    id.ParameterName = "@HolidayId";
                    id.Value = holiday.ID;
                    command.Parameters.Add(id);

                    // Only a stored holiday (IsNew false) has its old row removed. A new one goes
                    // straight to the insert.
                    if (!holiday.IsNew) command.ExecuteNonQuery();

                    // Eight columns, with placeholders in the same order; the parameters below are
                    // added in that order.
                    sql = "INSERT INTO lorviro_Holiday (HolidayId, HolidyName, BeginDate, EndDate, Remark, CreateDate, LastUpdatedDate, LastUpdatedUID)"
                                + " VALUES (@HolidayId, @HolidyName, @BeginDate, @EndDate, @Remark, @CreateDate, @LastUpdatedDate, @LastUpdatedUID)";

                    command.CommandText = sql;
                    command.Parameters.Clear();

                    command.Parameters.Add(id);

                    DbParameter name = Provider.CreateParameter();
                    name.ParameterName = "@HolidyName";
                    name.Value = holiday.Name;
                    command.Parameters.Add(name);

                    DbParameter beginDate = Provider.CreateParameter();
                    beginDate.ParameterName = "@BeginDate";
                    // BeginDate and EndDate are converted with the parameterless ToString, which
                    // follows the current culture's default date format. CreateDate and
                    // LastUpdatedDate below use DateTimeFormat instead.
                    beginDate.Value = holiday.BeginDate.ToString();
                    command.Parameters.Add(beginDate);

                    DbParameter endDate = Provider.CreateParameter();
                    endDate.ParameterName = "@EndDate";
                    endDate.Value = holiday.EndDate.ToString();
                    command.Parameters.Add(endDate);

                    DbParameter remark = Provider.CreateParameter();
                    remark.ParameterName = "@Remark";
                    remark.Value = holiday.Remark;
                    command.Parameters.Add(remark);

                    DbParameter createDate = Provider.CreateParameter();
                    createDate.ParameterName = "@CreateDate";
                    createDate.Value = holiday.CreateDate.ToString(DateTimeFormat);
                    command.Parameters.Add(createDate);

                    DbParameter lastUpdatedDate = Provider.CreateParameter();
                    lastUpdatedDate.ParameterName = "@LastUpdatedDate";
                    lastUpdatedDate.Value = holiday.LastUpdatedDate.ToString(DateTimeFormat);
                    command.Parameters.Add(lastUpdatedDate);

                    DbParameter lastUpdatedUid = Provider.CreateParameter();
                    lastUpdatedUid.ParameterName = "@LastUpdatedUID";
                    lastUpdatedUid.Value = holiday.LastUpdatedUID;
                    command.Parameters.Add(lastUpdatedUid);

                    // Runs after the optional delete with no transaction, so a failure here leaves
                    // a stored holiday deleted.
                    command.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// 删除指定的节假日。
        /// </summary>
        /// <param name="holiday">将要删除的节假日。</param>
        public override void DelHoliday(Holiday holiday)
        {
            // Null is rejected before any database work starts.
            if (holiday == null) throw new ArgumentNullException("holiday");

            using (DbConnection connection = Provider.CreateConnection())
            {
                connection.ConnectionString = ConnectionString;
                connection.Open();

                using (DbCommand command = connection.CreateCommand())
                {
                    // Deleting a holiday whose ID has no stored row affects no rows and raises no
                    // error.
                    string sql = "DELETE FROM lorviro_Holiday Where HolidayId=@HolidayId";

                    command.CommandText = sql;
                    command.CommandType = CommandType.Text;

                    DbParameter id = Provider.CreateParameter();
                    id.ParameterName = "@HolidayId";
                    id.Value = holiday.ID;
                    command.Parameters.Add(id);

                    command.ExecuteNonQuery();
                }
            }
        }
    }
}
