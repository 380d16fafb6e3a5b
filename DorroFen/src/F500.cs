/*
 * Reads and writes user, log, bell and door data on one terminal through the static Sapi calls,
 * converting between the device's packed values and the shared Enroll, Record and Status objects.
 * Methods ending in O use the connection as it stands, so the caller must open it first. The
 * others either always open and close their own connection, or take an isOpened flag and open and
 * close only when it is false. Templates are exchanged through one pinned int buffer owned by the
 * instance and are stored as hex strings of 8 digits per int. Status queries and connecting run
 * under a private lock.
 */
using Riss.Devices;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;

namespace DorroFen
{
    /// <summary>
    /// Every override talks to the device identified by base.DN, which OpenDevice may replace when
    /// connecting peer-to-peer.
    /// </summary>
    [Serializable]
    public class F500 : Device, IDisposable
    {
        /// <summary>
        /// Fixed validity window written into every Enroll that GetEnrollO fills, because
        /// GetEnrollData1 hands back no dates.
        /// </summary>
        public static readonly DateTime DeviceMinDateValue = new DateTime(2010, 1, 1, 0, 0, 0);
        public static readonly DateTime DeviceMaxDateValue = new DateTime(2099, 12, 31, 23, 59, 59);
        /// <summary>
        /// Static server host and port, used only by the peer-to-peer branch of OpenDevice
        /// (connection type 3) and shared by every instance.
        /// </summary>
        public static string P2pServerIpAddress = "203.0.113.10";
        public static int P2pServerPort = 4000;
        /// <summary>
        /// Serializes GetStatusO, the log-count methods and connecting; the other Sapi calls run
        /// outside this lock.
        /// </summary>
        private object lockObject = new object();
        /// <summary>
        /// Template length in ints for backup numbers below 10; MakeStringFingerprint turns 354
        /// ints into 354 × 8 = 2832 hex characters.
        /// </summary>
        int DATASIZE = 354;
        /// <summary>
        /// Template length in ints for backup number 17, and the length of gTemplngEnrollData, so
        /// no copy into that buffer may exceed it; 6917 ints become 55336 hex characters.
        /// </summary>
        int DATASIZE_FACE = 6917;
        private int NAMESIZE = 54;
        /// <summary>
        /// Pinned and passed to GetEnrollData1 and SetEnrollData1; it is reused by every call on
        /// the instance.
        /// </summary>
        int[] gTemplngEnrollData;
        byte[] gbytEnrollData;
        byte[] gbytEnrollData1;
        int[] gTempEnrollName;
        /// <summary>
        /// Holds the password of the Enroll being written in SetEnrollO's loop; it is passed to
        /// SetEnrollData1.
        /// </summary>
        int glngEnrollPData;
        System.Text.ASCIIEncoding ascii;

        /// <summary>
        /// Allocates the buffers once per instance: two byte arrays of 5 × 6917 = 34585 bytes, the
        /// 6917-int template buffer and the 54-int name buffer.
        /// </summary>
        public F500()
        {
            this.gbytEnrollData = new byte[DATASIZE_FACE * 5];
            this.gbytEnrollData1 = new byte[DATASIZE_FACE * 5];
            this.gTemplngEnrollData = new int[DATASIZE_FACE];
            this.gTempEnrollName = new int[NAMESIZE];
            this.ascii = new System.Text.ASCIIEncoding();
        }

        /// <summary>
        /// Queries counters 1, 2, 3, 4, 6, 7, 9 and 11 in turn and copies each into the inherited
        /// Status. A counter whose query fails keeps whatever value Status already held, so the
        /// returned object can mix fresh and earlier numbers.
        /// </summary>
        public override Status GetStatusO()
        {
            lock (this.lockObject)
            {
                // Convert.ToInt32 on this uint throws OverflowException for any value above
                // int.MaxValue.
                uint statusValue = 0;
                bool flag = Sapi.GetDeviceStatus(base.DN, 1, out statusValue);
                if (flag)
                {
                    this.Status.Managers = Convert.ToInt32(statusValue);
                }
                flag = Sapi.GetDeviceStatus(base.DN, 2, out statusValue);
                if (flag)
                {
                    this.Status.Users = Convert.ToInt32(statusValue);
                }
                flag = Sapi.GetDeviceStatus(base.DN, 3, out statusValue);
                if (flag)
                {
                    this.Status.Fingerprints = Convert.ToInt32(statusValue);
                }
                flag = Sapi.GetDeviceStatus(base.DN, 4, out statusValue);
                if (flag)
                {
                    this.Status.Passwords = Convert.ToInt32(statusValue);
                }
                flag = Sapi.GetDeviceStatus(base.DN, 6, out statusValue);
                if (flag)
                {
                    this.Status.AllAttendance = Convert.ToInt32(statusValue);
                }
                flag = Sapi.GetDeviceStatus(base.DN, 7, out statusValue);
                if (flag)
                {
                    this.Status.Cards = Convert.ToInt32(statusValue);
                }
                flag = Sapi.GetDeviceStatus(base.DN, 9, out statusValue);
                if (flag)
                {
                    //人脸
                    this.Status.Face = Convert.ToInt32(statusValue);
                }
                flag = Sapi.GetDeviceStatus(base.DN, 11, out statusValue);
                if (flag)
                {
                    this.Status.NewlyAttendance = Convert.ToInt32(statusValue);
                }

                return this.Status;
            }
        }

        /// <summary>
        /// Ignores the date list and refreshes only NewlyAttendance, taking it from counter 6;
        /// every other Status field keeps its earlier value.
        /// </summary>
        public override Status GetGeneralLogCountO(List<DateTime> date)
        {
            lock (this.lockObject)
            {
                uint statusValue = 0;
                bool flag = Sapi.GetDeviceStatus(base.DN, 6, out statusValue);
                if (flag)
                {
                    this.Status.NewlyAttendance = Convert.ToInt32(statusValue);
                }
                return this.Status;
            }
        }

        /// <summary>
        /// Ignores the date list and refreshes only NewlyAttendance from counter 11, the same
        /// counter GetStatusO reads for that field.
        /// </summary>
        public override Status GetNewlyGeneralLogCountO(List<DateTime> date)
        {
            lock (this.lockObject)
            {
                uint statusValue = 0u;
                bool flag = Sapi.GetDeviceStatus(base.DN, 11, out statusValue);
                if (flag)
                {
                    this.Status.NewlyAttendance = Convert.ToInt32(statusValue);
                }
                return this.Status;
            }
        }

        /// <summary>
        /// Fetches one log entry into the caller's Record and returns the Sapi flag; on failure the
        /// Record is left untouched. The class value from the device is discarded.
        /// </summary>
        public override bool GetGeneralLogDataO(Record record)
        {
            int dn = 0;
            int userId = 0;
            int className = 0;
            int action = 0;
            int year = 0;
            int month = 0;
            int day = 0;
            int hour = 0;
            int minute = 0;
            int second = 0;
            bool flag = Sapi.GetGeneralLogData(base.DN, out dn, out userId, out className, out action, out year, out month, out day, out hour, out minute, out second);
            if (flag)
            {
                // The action value packs three fields: the part at or above 65536 is the
                // antipassback flag, the next byte is the verify status and the low byte is the
                // action code. Example: 66306 gives 66306 / 65536 = 1, remainder 770; 770 / 256 =
                // 3 and 770 % 256 = 2, so VerifyMode = GetVerifyMode(2, 3) = 4, Action =
                // GetAction(2) = 2 and Antipassback = true.
                int num = 65536;
                int num2 = action / num;
                action %= num;
                int num3 = action / 256;
                action %= 256;
                int action2 = action;
                record.DN = base.DN;
                record.DIN = Convert.ToUInt64(userId);
                // The DateTime constructor throws ArgumentOutOfRangeException if the device
                // returns an impossible date, such as month 0.
                record.Clock = new DateTime(year, month, day, hour, minute, second);
                record.VerifyMode = F500.GetVerifyMode(action2, num3);
                record.Action = F500.GetAction(action2);
                record.Antipassback = (num2 != 0);
            }
            return flag;
        }
        /// <summary>
        /// First maps the verify status: 0 to 3 become 1 to 4, 4 becomes 6, 5 stays 5, and anything
        /// else gives 0. Then action codes 12, 14, 20, 21 and 22 override that with 13, 16, 19, 20
        /// and 21. Example: (12, 0) returns 13, while (11, 0) stays 1, because codes 10 to 23 other
        /// than those five keep the status mapping.
        /// </summary>
        static int GetVerifyMode(int action, int status)
        {
            int verifyMode = 0;
            if (status == 0) verifyMode = 1;
            else if (status == 1) verifyMode = 2;
            else if (status == 2) verifyMode = 3;
            else if (status == 3) verifyMode = 4;
            else if (status == 4) verifyMode = 6;
            else if (status == 5) verifyMode = 5;
            if (action >= 10 && action <= 23)
            {
                if (action == 12)
                {
                    verifyMode = 13;
                }
                else if (action == 14)
                {
                    verifyMode = 16;
                }
                else if (action == 20)
                {
                    verifyMode = 19;
                }
                else if (action == 21)
                {
                    verifyMode = 20;
                }
                else if (action == 22)
                {
                    verifyMode = 21;
                }
            }
            return verifyMode;
        }
        /// <summary>
        /// Maps the low byte of the log action. Codes 1, 2 and 3, and the same codes plus 50, 100
        /// or 150, give 1, 2 and 4. Code 4 gives 5, 5 gives 3, 6 and 7 are unchanged, and 30 to 34
        /// give 16, 20, 18, 22 and 17. Anything else gives 0, so 152 returns 2 and 8 returns 0.
        /// </summary>
        static int GetAction(int action)
        {
            int actionValue = 0;
            switch (action)
            {
                case 1:
                case 51:
                case 101:
                case 151:
                    actionValue = 1;
                    break;
                case 2:
                case 52:
                case 102:
                case 152:
                    actionValue = 2;
                    break;
                case 3:
                case 53:
                case 103:
                case 153:
                    actionValue = 4;
                    break;
                case 4:
                    actionValue = 5;
                    break;
                case 5:
                    actionValue = 3;
                    break;
                case 6:
                    actionValue = 6;
                    break;
                case 7:
                    actionValue = 7;
                    break;
                case 30:
                    actionValue = 16;
                    break;
                case 31:
                    actionValue = 20;
                    break;
                case 32:
                    actionValue = 18;
                    break;
                case 33:
                    actionValue = 22;
                    break;
                case 34:
                    actionValue = 17;
                    break;
                default:
                    break;
            }
            return actionValue;
        }

        /// <summary>
        /// Same decoding as GetGeneralLogDataO, applied to the entry returned by
        /// Sapi.GetAllGLogData.
        /// </summary>
        public override bool GetAllGLogDataO(Record record)
        {
            int dn = 0;
            int userId = 0;
            int className = 0;
            int action = 0;
            int year = 0;
            int month = 0;
            int day = 0;
            int hour = 0;
            int minute = 0;
            int second = 0;
            bool flag = Sapi.GetAllGLogData(base.DN, out dn, out userId, out className, out action, out year, out month, out day, out hour, out minute, out second);
            if (flag)
            {
                int num = 65536;
                int num2 = action / num;
                action %= num;
                int num3 = action / 256;
                action %= 256;
                // Worked example of the split: 770 is 3 × 256 + 2, giving verify status 3 and
                // action code 2.
                int action2 = action;// action % 256
                record.DN = base.DN;
                record.DIN = Convert.ToUInt64(userId);
                record.Clock = new DateTime(year, month, day, hour, minute, second);
                record.VerifyMode = F500.GetVerifyMode(action2, num3);
                record.Action = F500.GetAction(action2);
                record.Antipassback = (num2 != 0);
            }
            return flag;
        }

        /// <summary>
        /// The date list is ignored; the device is always asked with the fixed argument 1.
        /// </summary>
        public override bool ReadGeneralLogData(List<DateTime> date)
        {
            return Sapi.ReadGeneralLogData(base.DN, 1);
        }

        /// <summary>
        /// The date list is ignored.
        /// </summary>
        public override bool ReadAllGLogData(List<DateTime> date)
        {
            return Sapi.ReadAllGLogData(base.DN);
        }

        /// <summary>
        /// Writes each of the first size ints as 8 uppercase hex digits, with negatives in two's
        /// complement: 255 gives "000000FF" and -1 gives "FFFFFFFF". It throws
        /// IndexOutOfRangeException if size exceeds the array length.
        /// </summary>
        public static string MakeStringFingerprint(int[] fingerprint, int size)
        {
            StringBuilder stringBuilder = new StringBuilder();
            for (int i = 0; i < size; i++)
            {
                stringBuilder.Append(fingerprint[i].ToString("X").PadLeft(8, '0'));
            }
            return stringBuilder.ToString();
        }

        /// <summary>
        /// Inverse of MakeStringFingerprint: Convert.ToInt32 with base 16 reads "FFFFFFFF" back as
        /// -1, so values round-trip. The string needs at least size × 8 characters, or Substring
        /// throws ArgumentOutOfRangeException; a null string throws NullReferenceException.
        /// </summary>
        public static int[] GetArrayIntFingerprint(string fingerprint, int size)
        {
            int[] array = new int[size];
            int startIndex;
            for (int i = 0; i < size; i++)
            {
                startIndex = i * 8;
                array[i] = Convert.ToInt32(fingerprint.Substring(startIndex, 8), 16);
            }
            return array;
        }

        /// <summary>
        /// Reads only the first Enroll in the list, so an empty list throws
        /// ArgumentOutOfRangeException. On success the template string length depends on the backup
        /// number: 17 gives 6917 ints, below 10 gives 354, and any other number gives an empty
        /// string.
        /// </summary>
        public override bool GetEnrollO(ref List<Enroll> enrollList)
        {
            bool flag = false;
            Enroll enroll = enrollList[0];
            // Pinning gives the native call a fixed address. The handle is freed right after the
            // call, because the result is then read through the managed array itself.
            GCHandle gCHandle = GCHandle.Alloc(this.gTemplngEnrollData, GCHandleType.Pinned);
            IntPtr address = gCHandle.AddrOfPinnedObject();
            // Convert.ToInt32 on the ulong DIN throws OverflowException above int.MaxValue.
            int userId = Convert.ToInt32(enroll.DIN);
            int verifyValue = 0;
            int password = 0;
            flag = Sapi.GetEnrollData1(base.DN, userId, enroll.BackupNumber, out verifyValue, address, out password);
            gCHandle.Free();
            if (flag)
            {
                if (enroll.BackupNumber == 17)
                {
                    enroll.Fingerprint = F500.MakeStringFingerprint(this.gTemplngEnrollData, this.DATASIZE_FACE);
                }
                else if (enroll.BackupNumber < 10)
                {
                    enroll.Fingerprint = F500.MakeStringFingerprint(this.gTemplngEnrollData, this.DATASIZE);
                }
                else
                {
                    enroll.Fingerprint = string.Empty;
                }
                enroll.Privilege = verifyValue;
                enroll.Password = (uint)password;
                enroll.DIN = Convert.ToUInt64(userId);
                enroll.ValidDate = F500.DeviceMinDateValue;
                enroll.InvalidDate = F500.DeviceMaxDateValue;
            }
            return flag;
        }

        /// <summary>
        /// Writes every Enroll in turn but returns only the result of the last write, so earlier
        /// failures are not reported. For backup numbers other than 17 or below 10, the buffer is
        /// sent without being refilled.
        /// </summary>
        public override bool SetEnrollO(List<Enroll> enrollList)
        {
            bool falg = false;
            int userId;
            int[] intTemp = null;
            int j;
            int k;
            foreach (Enroll item in enrollList)
            {
                userId = Convert.ToInt32(item.DIN);
                // The unchecked cast wraps passwords above int.MaxValue into negative ints.
                glngEnrollPData = (int)item.Password;
                intTemp = null;
                if (item.BackupNumber == 17)
                {
                    // The Fingerprint string must carry at least 6917 × 8 = 55336 hex characters
                    // here, and 2832 in the branch below.
                    intTemp = GetArrayIntFingerprint(item.Fingerprint.ToString(), this.DATASIZE_FACE);
                    for (j = 0; j < this.DATASIZE_FACE; j++)
                    {
                        this.gTemplngEnrollData[j] = intTemp[j];
                    }
                }
                else if (item.BackupNumber < 10)
                {
                    intTemp = GetArrayIntFingerprint(item.Fingerprint.ToString(), this.DATASIZE);
                    for (k = 0; k < this.DATASIZE; k++)
                    {
                        this.gTemplngEnrollData[k] = intTemp[k];
                    }
                }
                GCHandle gCHandle = GCHandle.Alloc(this.gTemplngEnrollData, GCHandleType.Pinned);
                IntPtr address = gCHandle.AddrOfPinnedObject();
                falg = Sapi.SetEnrollData1(base.DN, userId, item.BackupNumber, item.Privilege, address, glngEnrollPData);
                gCHandle.Free();
            }
            // Runs after all template writes and uses only the first entry's name; its result does
            // not affect the return value. An empty list throws here.
            this.SetUserNameO(enrollList[0]);
            return falg;
        }

        /// <summary>
        /// Opens and closes only when isOpened is false, and returns false without throwing if
        /// opening fails. base.DN and the constant 12 are passed as they stand; the unchecked int
        /// cast truncates large DIN values.
        /// </summary>
        public override bool DelEnroll(Enroll enroll, bool isOpened)
        {
            bool result = false;
            bool flag = isOpened;
            if (!isOpened)
            {
                flag = this.OpenDevice();
            }
            if (flag)
            {
                result = Sapi.DeleteEnrollData(base.DN, (int)enroll.DIN, base.DN, 12);
                if (!isOpened)
                {
                    this.CloseDevice();
                }
            }
            return result;
        }

        /// <summary>
        /// isOpened is fixed at false, so this always opens and closes its own connection. If
        /// ReadAllUserID fails, the loop never runs and the list is empty. Otherwise each
        /// successful GetAllUserID adds one Enroll, and the first false result ends the loop.
        /// Enable is true only for the value 1.
        /// </summary>
        public override List<Enroll> GetAllEnroll()
        {
            List<Enroll> list = new List<Enroll>();
            bool flag = false;
            bool isOpened = false;
            bool flag2 = isOpened;
            if (!isOpened)
            {
                flag2 = this.OpenDevice();
            }
            if (flag2)
            {
                flag = Sapi.ReadAllUserID(base.DN);
                int userId = 0;
                int dn = 0;
                int backupNumber = 0;
                int privilege = 0;
                int enable = 0;
                while (flag)
                {
                    flag = Sapi.GetAllUserID(base.DN, out userId, out dn, out backupNumber, out privilege, out enable);
                    if (flag)
                    {
                        Enroll item = new Enroll
                        {
                            DN = dn,
                            DIN = Convert.ToUInt64(userId),
                            BackupNumber = backupNumber,
                            Privilege = privilege,
                            Enable = (enable == 1)
                        };
                        list.Add(item);
                    }
                }
                if (!isOpened)
                {
                    this.CloseDevice();
                }
            }
            return list;
        }

        /// <summary>
        /// Same listing as GetAllEnroll, but the caller must already hold an open connection.
        /// </summary>
        public override List<Enroll> GetAllEnrollO()
        {
            List<Enroll> list = new List<Enroll>();
            bool flag = Sapi.ReadAllUserID(base.DN);
            int userId = 0;
            int dn = 0;
            int backupNumber = 0;
            int privilege = 0;
            int enable = 0;
            while (flag)
            {
                flag = Sapi.GetAllUserID(base.DN, out userId, out dn, out backupNumber, out privilege, out enable);
                if (flag)
                {
                    Enroll item = new Enroll
                    {
                        DN = dn,
                        DIN = Convert.ToUInt64(userId),
                        BackupNumber = backupNumber,
                        Privilege = privilege,
                        Enable = (enable == 1)
                    };
                    list.Add(item);
                }
            }
            return list;
        }

        /// <summary>
        /// Throws if the device cannot be opened. Status is refreshed while the connection is still
        /// open, and only when emptying succeeded.
        /// </summary>
        public override bool EmptyAllEnroll()
        {
            bool flag = OpenDevice();
            bool flag2 = false;
            if (flag)
            {
                flag2 = Sapi.EmptyEnrollData(base.DN);
                if (flag2)
                {
                    this.GetStatusO();
                }
                this.CloseDevice();
            }
            else
            {
                throw new Exception("Open Device Failed!");
            }
            return flag2;
        }

        /// <summary>
        /// Unlike DelEnroll, a failed open throws instead of returning false. UserName is changed
        /// only when the read succeeds.
        /// </summary>
        public override bool GetUserName(Enroll enroll, bool isOpened)
        {
            bool flag = isOpened;
            if (!isOpened)
            {
                flag = this.OpenDevice();
            }
            bool result = false;
            if (flag)
            {
                string buffer = string.Empty;
                int userId = Convert.ToInt32(enroll.DIN);
                result = Sapi.GetUserName1(base.DN, userId, out buffer);
                if (result)
                {
                    enroll.UserName = buffer;
                }
                if (!isOpened)
                {
                    this.CloseDevice();
                }
            }
            else
            {
                throw new Exception("Open Device Failed!");
            }
            return result;
        }

        /// <summary>
        /// A null or empty name returns true without touching the device. Otherwise it always opens
        /// its own connection; a failed open returns false, and errors while closing are swallowed.
        /// </summary>
        public override bool SetUserName(Enroll enroll)
        {
            bool flag = true;
            string userName = enroll.UserName;
            if (!string.IsNullOrEmpty(userName))
            {
                flag = this.OpenDevice();
                if (flag)
                {
                    int userId = Convert.ToInt32(enroll.DIN);
                    flag = Sapi.SetUserName1(base.DN, userId, userName);
                    try
                    {
                        this.CloseDevice();
                    }
                    catch
                    {

                    }
                }
            }
            return flag;
        }

        /// <summary>
        /// Same as SetUserName on an already-open connection; a null or empty name returns true.
        /// </summary>
        public override bool SetUserNameO(Enroll enroll)
        {
            bool flag = true;
            string userName = enroll.UserName;
            if (!string.IsNullOrEmpty(userName))
            {
                int userId = Convert.ToInt32(enroll.DIN);
                flag = Sapi.SetUserName1(base.DN, userId, userName);
            }
            return flag;
        }

        /// <summary>
        /// Same open, act, refresh, close pattern as EmptyAllEnroll, applied to the general log.
        /// </summary>
        public override bool EmptyAllRecords()
        {
            bool flag = OpenDevice();
            bool flag2 = false;
            if (flag)
            {
                flag2 = Sapi.EmptyGeneralLogData(base.DN);
                if (flag2)
                {
                    this.GetStatusO();
                }
                this.CloseDevice();
            }
            else
            {
                throw new Exception("Open Device Failed!");
            }
            return flag2;
        }

        /// <summary>
        /// Unlike EmptyAllRecords, Status is not refreshed afterwards.
        /// </summary>
        public override bool EmptyAllSuperRecords()
        {
            bool flag = OpenDevice();
            bool flag2 = false;
            if (flag)
            {
                flag2 = Sapi.EmptySuperLogData(base.DN);
                this.CloseDevice();
            }
            else
            {
                throw new Exception("Open Device Failed!");
            }
            return flag2;
        }

        /// <summary>
        /// Uses the inherited Communication value as the connection type.
        /// </summary>
        public override bool OpenDevice()
        {
            return OpenDevice(Communication);
        }
        /// <summary>
        /// Connection types: 0 is serial with ComPort and Baudrate, 1 is TCP/IP, 2 is serial with
        /// both arguments 0, and 3 is peer-to-peer. Any other value returns false without
        /// contacting the device.
        /// </summary>
        private bool OpenDevice(int connectionType)
        {
            lock (this.lockObject)
            {
                bool flag = false;
                if (1 == connectionType)
                {
                    // A host name is resolved to its first address and stored back into IpAddress,
                    // so later opens skip the lookup. A failed lookup is rethrown with the host in
                    // the message.
                    if (!Device.IsIpAddress(IpAddress))
                    {
                        try
                        {
                            System.Net.IPHostEntry hostEntry = System.Net.Dns.GetHostEntry(IpAddress);
                            IpAddress = hostEntry.AddressList[0].ToString();
                        }
                        catch (Exception ex)
                        {
                            throw new Exception(string.Format("Can not reach {0}.", IpAddress), ex);
                        }
                    }
                    flag = Sapi.ConnectTcpip(base.DN, IpAddress, IpPort, Password);
                }
                else if (3 == connectionType)
                {
                    int result = 0;
                    // The peer-to-peer connect replaces base.DN, and every later Sapi call uses
                    // that value; 0 means failure, and result codes 1 to 3 select the exception
                    // message.
                    base.DN = DorroFen.Sapi.ConnectP2p( SerialNumber, P2pServerIpAddress, P2pServerPort, Password, out result);
                    if (base.DN != 0)
                    {
                        flag = true;
                    }
                    else
                    {
                        if (result == 1)
                        {
                            throw new Exception("Cannot Connect To Server!");
                        }
                        if (result == 2)
                        {
                            throw new Exception("Device Not Found!");
                        }
                        if (result == 3)
                        {
                            throw new Exception("Password Mismatched!");
                        }
                        throw new Exception("Unknown Error!");
                    }
                }
                else if (2 == connectionType)
                {
                    flag = Sapi.ConnectSerial(base.DN, 0, 0);
                }
                else if (connectionType == 0)
                {
                    flag = Sapi.ConnectSerial(base.DN, ComPort, Baudrate);
                }
                return flag;
            }
        }

        /// <summary>
        /// Always returns true; any exception from Disconnect is discarded.
        /// </summary>
        public override bool CloseDevice()
        {
            try
            {
                Sapi.Disconnect(base.DN);
            }
            catch
            {

            }
            return true;
        }

        /// <summary>
        /// Only a device number is passed, so the time value sent is chosen inside
        /// Sapi.SetDeviceTime.
        /// </summary>
        public override bool SetDateTime(bool isOpened)
        {
            bool flag = isOpened;
            if (!isOpened)
            {
                flag = this.OpenDevice();
            }
            bool flag2 = false;
            if (flag)
            {
                flag2 = Sapi.SetDeviceTime(base.DN);
                if (!isOpened)
                {
                    this.CloseDevice();
                }
            }
            return flag2;
        }

        /// <summary>
        /// The action argument is ignored; the device is always powered off through PowerOffDevice.
        /// </summary>
        public override bool Shutdown(int action)
        {
            bool flag = OpenDevice();
            bool flag2 = false;
            if (flag)
            {
                flag2 = Sapi.PowerOffDevice(base.DN);
                this.CloseDevice();
            }
            else
            {
                throw new Exception("Open Device Failed!");
            }
            return flag2;
        }

        /// <summary>
        /// Throws if the device cannot be opened; Status is refreshed only after a successful
        /// clear.
        /// </summary>
        public override bool ClearKeeperData()
        {
            bool flag = OpenDevice();
            bool flag2 = false;
            if (flag)
            {
                flag2 = Sapi.ClearKeeperData(base.DN);
                if (flag2)
                {
                    this.GetStatusO();
                }
                this.CloseDevice();
            }
            else
            {
                throw new Exception("Open Device Failed!");
            }
            return flag2;
        }

        /// <summary>
        /// Needs an open connection; base.DN is passed twice, and the DIN is cast to int without
        /// checks.
        /// </summary>
        public override bool ModifyPrivilegeO(Enroll enroll)
        {
            return Sapi.ModifyPrivilege(base.DN, (int)enroll.DIN, base.DN, enroll.BackupNumber, enroll.Privilege);
        }

        const int MAX_BELLCOUNT_DAY = 24;     //每天24个

        /// <summary>
        /// Three 24-byte blocks, 3 × 24 = 72.
        /// </summary>
        const int BellDataLen = 72;
        /// <summary>
        /// bellRepeatTimes is never assigned; the repeat count is instead copied into byte 3 of
        /// each enabled slot. If the read fails, bytes keeps its previous value.
        /// </summary>
        public override bool GetBellTime(ref byte[] bytes, ref int bellRepeatTimes, bool isOpened)
        {
            bool falg = false;
            bool flag = isOpened;
            if (!isOpened)
            {
                flag = this.OpenDevice();
            }
            if (flag)
            {
                //bellData,存储时钟数据的缓冲区，长度72.其中前24个为长短响时钟， 第2个24 短响数据， 最后是长响数据。
                byte[] bellData = new byte[BellDataLen];
                GCHandle gCHandle = GCHandle.Alloc(bellData, GCHandleType.Pinned);
                IntPtr address = gCHandle.AddrOfPinnedObject();

                int bellRepeatTime = 0;
                //获取当前打铃数据
                falg = Sapi.GetBellTime(base.DN, out bellRepeatTime, address);
                if (falg)
                {
                    // Output uses 8 bytes per slot: [0] and [1] from the second and third blocks,
                    // [2] zero, [3] the shared repeat count, or zero for a disabled slot.
                    bytes = new byte[MAX_BELLCOUNT_DAY * 8];
                    // Example: with block one [5] = 1, block two [5] = 8, block three [5] = 30 and
                    // a repeat count of 2, bytes[40..43] become 8, 30, 0, 2. Bytes 4 to 7 of every
                    // slot stay zero.
                    for (int i = 0; i < MAX_BELLCOUNT_DAY; i++)
                    {
                        bytes[i * 8] = bellData[MAX_BELLCOUNT_DAY + i];
                        bytes[i * 8 + 1] = bellData[MAX_BELLCOUNT_DAY + MAX_BELLCOUNT_DAY + i];
                        bytes[i * 8 + 2] = 0;
                        bytes[i * 8 + 3] = bellData[i] == 0 ? (byte)0 : (byte)bellRepeatTime;
                    }
                }
                gCHandle.Free();
                if (!isOpened)
                {
                    this.CloseDevice();
                }
            }
            return falg;
        }

        /// <summary>
        /// Inverse of GetBellTime: bytes must hold at least 23 × 8 + 4 = 188 entries.
        /// bellRepeatTimes is ignored, and the repeat sent is the first nonzero byte 3 across all
        /// slots.
        /// </summary>
        public override bool SetBellTime(byte[] bytes, int bellRepeatTimes, bool isOpened)
        {
            bool flag = false;
            bool flag2 = isOpened;
            if (!isOpened)
            {
                flag2 = OpenDevice();
            }
            if (flag2)
            {
                int bellRepeat = 0;
                byte[] dataBuf = new byte[BellDataLen];
                //解析待设置的数据
                for (int i = 0; i < MAX_BELLCOUNT_DAY; i++)
                {
                    // && binds tighter than ||, so a slot is disabled when both time bytes are
                    // zero or its repeat byte is zero.
                    if (bytes[i * 8] == 0 && bytes[i * 8 + 1] == 0 || bytes[i * 8 + 3] == 0)
                    {
                        dataBuf[i] = 0;
                    }
                    else
                    {
                        dataBuf[i] = 1;
                    }
                    dataBuf[MAX_BELLCOUNT_DAY + i] = bytes[i * 8];
                    dataBuf[MAX_BELLCOUNT_DAY + MAX_BELLCOUNT_DAY + i] = bytes[i * 8 + 1];
                    // The repeat is taken even from a disabled slot: a slot holding 0, 0, x, 3 is
                    // stored as disabled yet sets bellRepeat to 3.
                    if (bellRepeat == 0 && bytes[i * 8 + 3] != 0)
                    {
                        bellRepeat = bytes[i * 8 + 3];
                    }
                }
                //调用实际设置打铃时间接口
                GCHandle gCHandle = GCHandle.Alloc(dataBuf, GCHandleType.Pinned);
                IntPtr address = gCHandle.AddrOfPinnedObject();
                flag = Sapi.SetBellTime(base.DN, bellRepeat, address);
                gCHandle.Free();
                if (!isOpened)
                {
                    this.CloseDevice();
                }
            }
            return flag;
        }

        #region GetDoorStatus
        /// <summary>
        /// Always uses its own connection and throws if opening fails; value is filled by the Sapi
        /// call.
        /// </summary>
        public override bool GetDoorStatus(ref int value)
        {
            bool flag = OpenDevice();
            bool flag2 = false;
            if (flag)
            {
                flag2 = Sapi.GetDoorStatus(base.DN, out value);
                this.CloseDevice();
            }
            else
            {
                throw new Exception("Open Device Failed!");
            }
            return flag2;
        }
        #endregion

        #region SetDoorStatus
        /// <summary>
        /// paramIndex is ignored. paramValue is remapped 1→3, 2→4, 3→1, 4→2, 5→6; any other value
        /// passes through unchanged, so 6 is sent as 6.
        /// </summary>
        public override bool SetDoorStatus(uint paramIndex, uint paramValue, bool isOpened)
        {
            bool flag = isOpened;
            if (!isOpened)
            {
                flag = OpenDevice();
            }
            bool flag2 = false;
            if (flag)
            {
                int paramVal;
                paramVal = (int)paramValue;
                if (paramValue == 1)//开门/检查
                {
                    paramVal = 3;
                }
                else if (paramValue == 3)//正常开门
                {
                    paramVal = 1;
                }
                else if (paramValue == 4)//设置常门
                {
                    paramVal = 2;
                }
                else if (paramValue == 5)//常开返回
                {
                    paramVal = 6;
                }
                else if (paramValue == 2)//常闭返回
                {
                    paramVal = 4;
                }
                flag2 = Sapi.SetDoorStatus(base.DN,  paramVal);
                if (!isOpened)
                {
                    this.CloseDevice();
                }
            }
            return flag2;
        }
        #endregion

        /// <summary>
        /// NUL characters are stripped, so "ABC\0\0" becomes "ABC"; code is left unchanged when the
        /// read fails.
        /// </summary>
        public override bool GetProductCode(ref string code, bool isOpened)
        {
            bool flag = isOpened;
            if (!isOpened)
            {
                flag = this.OpenDevice();
            }
            bool flag2 = false;
            if (flag)
            {
                string text = string.Empty;
                flag2 = Sapi.GetProductCode(base.DN, out text);
                if (flag2)
                {
                    code = text.Replace("\0","");
                }
                if (!isOpened)
                {
                    this.CloseDevice();
                }
            }
            return flag2;
        }

        /// <summary>
        /// Errors from closing are discarded, so disposing never throws.
        /// </summary>
        public void Dispose()
        {
            try { this.CloseDevice(); }
            catch { }
        }
    }
}
