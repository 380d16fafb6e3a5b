// Stand-in for the terminal maker's SDK (Riss.Devices), which can't be had here.
// DeviceConnection talks to a simulated terminal: no socket or serial port is opened; the
// connection reads and writes the terminal's file (see TerminalFile.cs). Open() succeeds when the
// file exists, the terminal is not switched off and the password matches. Every Get reads the
// file as it is now and every Set writes the change back.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace Riss.Devices
{
    public class DeviceConnection
    {
        /// <summary>Table selector and size in bytes (0 = any size) of each table property.</summary>
        private static readonly Dictionary<DeviceProperty, int[]> Tables = new Dictionary<DeviceProperty, int[]>
        {
            { DeviceProperty.BackupAll, new[] { 60, 0 } },
            { DeviceProperty.RestoreAll, new[] { 61, 0 } },
            { DeviceProperty.FunctionGenVerify, new[] { 64, 840 } },
            { DeviceProperty.AutoResetCounter, new[] { 65, 192 } },
            { DeviceProperty.AutoDSM, new[] { 66, 96 } },
            { DeviceProperty.TemplateZoneTime, new[] { 68, 128 } },
            { DeviceProperty.TemplateGroup, new[] { 69, 320 } },
            { DeviceProperty.TemplateUnlock, new[] { 70, 224 } },
            { DeviceProperty.TemplateUnlockCom, new[] { 71, 40 } },
            { DeviceProperty.TemplateOptions, new[] { 72, 32 } },
        };

        private const int FingerprintSlots = 10;
        private const int FingerprintSize = 498;

        private readonly Device device;
        private readonly string path;
        private bool opened;

        /// <summary>
        /// Folder of the terminal files; when empty, the appSettings key "TerminalsFolder", else
        /// "Terminals" beside the program.
        /// </summary>
        public static string TerminalsFolder { get; set; }

        private DeviceConnection(Device device)
        {
            this.device = device;
            this.path = TerminalFile.PathFor(device);
        }

        public static DeviceConnection CreateConnection(ref Device device)
        {
            return device == null ? null : new DeviceConnection(device);
        }

        /// <summary>Returns 1 when the terminal answers and accepts the password, else 0.</summary>
        public int Open()
        {
            lock (TerminalFile.Sync)
            {
                TerminalFile t = TerminalFile.Load(path);
                opened = t != null && !TerminalFile.Bool(t.Root, "Off")
                    && t.Password == TerminalFile.NormalizePassword(device.Password);
                return opened ? 1 : 0;
            }
        }

        public void Close()
        {
            opened = false;
        }

        private TerminalFile Current()
        {
            return opened ? TerminalFile.Load(path) : null;
        }

        public bool GetProperty(DeviceProperty property, object extra, ref Device device, ref object value)
        {
            lock (TerminalFile.Sync)
            {
                TerminalFile t = Current();
                if (t == null)
                    return false;
                switch (property)
                {
                    case DeviceProperty.NumOfUsersMgrFp:
                        value = Counts(t);
                        return true;
                    case DeviceProperty.LogCount:
                        value = SelectLogs(t, "Records", extra is bool && (bool)extra, value as List<DateTime>).Count;
                        return true;
                    case DeviceProperty.GeneralLogData:
                    case DeviceProperty.AdminLogData:
                        {
                            List<bool> flags = extra as List<bool>;
                            bool newOnly = flags != null && flags.Count > 0 && flags[0];
                            bool clearNew = flags != null && flags.Count > 1 && flags[1];
                            List<XElement> logs = SelectLogs(t, property == DeviceProperty.GeneralLogData ? "Records" : "AdminRecords", newOnly, value as List<DateTime>);
                            value = logs.Select(t.ReadRecord).ToList();
                            if (clearNew && logs.Any(TerminalFile.IsNew))
                            {
                                logs.ForEach(x => x.SetAttributeValue("New", false));
                                t.Save();
                            }
                            return true;
                        }
                    case DeviceProperty.DelUser:
                        {
                            // The user list with each user's credential mask; 0UL means all users.
                            ulong din = extra is ulong ? (ulong)extra : 0UL;
                            List<User> users = new List<User>();
                            foreach (XElement e in t.Users().Where(u => din == 0UL || TerminalFile.ULong(u, "DIN") == din))
                            {
                                User user = TerminalFile.ReadUser(e);
                                user.Enrolls.Clear();
                                Enroll enroll = new Enroll();
                                enroll.DIN = user.DIN;
                                enroll.EnrollType = (EnrollType)TerminalFile.Mask(e);
                                user.Enrolls.Add(enroll);
                                users.Add(user);
                            }
                            value = users;
                            return true;
                        }
                    case DeviceProperty.RealTime:
                        value = DateTime.Now.AddSeconds(TerminalFile.Int(t.Root, "ClockOffset"));
                        return true;
                    case DeviceProperty.AutoFROCounter:
                        value = TerminalFile.Text(t.Root, "ProductCode") ?? "";
                        return true;
                    case DeviceProperty.FunctionLedStatus:
                        {
                            byte[] index = value as byte[];
                            if (index == null || index.Length < 4)
                                return false;
                            XElement door = FindDoor(t, BitConverter.ToUInt32(index, 0));
                            value = BitConverter.GetBytes(door == null ? 0u : (uint)TerminalFile.ULong(door, "Status"));
                            return true;
                        }
                    default:
                        int[] table;
                        if (!Tables.TryGetValue(property, out table))
                            return false;
                        value = t.Table(table[0], table[1]);
                        return true;
                }
            }
        }

        public bool SetProperty(DeviceProperty property, object extra, Device device, object value)
        {
            lock (TerminalFile.Sync)
            {
                TerminalFile t = Current();
                if (t == null)
                    return false;
                switch (property)
                {
                    case DeviceProperty.AutoLink:
                        return true;
                    case DeviceProperty.GeneralLogData:
                        t.Child("Records").RemoveAll();
                        break;
                    case DeviceProperty.AdminLogData:
                        t.Child("AdminRecords").RemoveAll();
                        break;
                    case DeviceProperty.DelUser:
                        {
                            // One user by DIN, or every user for 0UL.
                            if (!(value is ulong))
                                return false;
                            ulong din = (ulong)value;
                            List<XElement> users = t.Users().Where(u => din == 0UL || TerminalFile.ULong(u, "DIN") == din).ToList();
                            if (din != 0UL && users.Count == 0)
                                return false;
                            users.ForEach(u => u.Remove());
                            break;
                        }
                    case DeviceProperty.RealTime:
                        // The terminal takes the PC's time.
                        t.Root.SetAttributeValue("ClockOffset", 0);
                        break;
                    case DeviceProperty.FunctionShutdown:
                        {
                            // Int32 1 + action code: 2 restarts the terminal (counted in Restarts), any
                            // other code switches it off until its file says Off="false".
                            byte[] bytes = value as byte[];
                            if (bytes == null || bytes.Length < 8 || BitConverter.ToInt32(bytes, 0) != 1)
                                return false;
                            if (BitConverter.ToInt32(bytes, 4) == 2)
                                t.Root.SetAttributeValue("Restarts", TerminalFile.Int(t.Root, "Restarts") + 1);
                            else
                                t.Root.SetAttributeValue("Off", true);
                            opened = false;
                            break;
                        }
                    case DeviceProperty.FunctionLedStatus:
                        {
                            // UInt32 lock index (40 lock 1, 42 lock 2) + UInt32 state.
                            byte[] bytes = value as byte[];
                            if (bytes == null || bytes.Length < 8)
                                return false;
                            uint index = BitConverter.ToUInt32(bytes, 0);
                            XElement door = FindDoor(t, index);
                            if (door == null)
                            {
                                door = new XElement("Door", new XAttribute("Index", index));
                                t.Child("Doors").Add(door);
                            }
                            door.SetAttributeValue("Status", BitConverter.ToUInt32(bytes, 4));
                            break;
                        }
                    case DeviceProperty.DisplayEncoding:
                        if (!(value is int))
                            return false;
                        t.Root.SetAttributeValue("DisplayEncoding", (int)value);
                        break;
                    default:
                        {
                            int[] table;
                            string text = value as string;
                            if (!Tables.TryGetValue(property, out table) || text == null)
                                return false;
                            if (table[1] > 0 && text.Length * 2 != table[1])
                                return false;
                            t.SetTable(table[0], text);
                            break;
                        }
                }
                t.Save();
                return true;
            }
        }

        public bool GetProperty(UserProperty property, object extra, ref User user, ref object value)
        {
            lock (TerminalFile.Sync)
            {
                TerminalFile t = Current();
                XElement e = t == null || user == null ? null : t.FindUser(user.DIN);
                if (e == null)
                    return false;
                // Every read hands back all user fields; Enroll adds the credentials, whatever mask
                // was asked for: fingerprint slots in a 4980-byte buffer, password and card as
                // digits or null.
                User found = TerminalFile.ReadUser(e);
                Enroll enroll = found.Enrolls.FirstOrDefault() ?? new Enroll();
                found.Enrolls.Clear();
                if (property == UserProperty.Enroll)
                {
                    byte[] fingerprint = new byte[FingerprintSlots * FingerprintSize];
                    if (enroll.Fingerprint != null)
                        Array.Copy(enroll.Fingerprint, fingerprint, Math.Min(enroll.Fingerprint.Length, fingerprint.Length));
                    enroll.DIN = found.DIN;
                    enroll.Fingerprint = fingerprint;
                    enroll.Password = Digits(enroll.Password);
                    enroll.CardID = Digits(enroll.CardID);
                    found.Enrolls.Add(enroll);
                }
                user = found;
                return true;
            }
        }

        public bool SetProperty(UserProperty property, object extra, User user, object value)
        {
            lock (TerminalFile.Sync)
            {
                TerminalFile t = Current();
                if (t == null || user == null)
                    return false;
                // Enrolment at the terminal needs a finger on its sensor; nothing simulates that.
                if (property == UserProperty.ExtendRight)
                    return false;
                XElement e = t.FindUser(user.DIN);
                if (e == null)
                {
                    e = new XElement("User");
                    t.Child("Users").Add(e);
                }
                User stored = TerminalFile.ReadUser(e);
                stored.DIN = user.DIN;
                switch (property)
                {
                    case UserProperty.Enroll:
                        stored = Upload(user);
                        break;
                    case UserProperty.UserName:
                        stored.Comment = user.Comment;
                        break;
                    case UserProperty.UserInfo:
                        stored.UserName = user.UserName;
                        break;
                    case UserProperty.Privilege:
                        stored.Privilege = user.Privilege;
                        break;
                    case UserProperty.UnlockSetting:
                        stored.AccessControl = user.AccessControl;
                        stored.ValidityPeriod = user.ValidityPeriod;
                        stored.AccessTimeZone = user.AccessTimeZone;
                        stored.ValidDate = user.ValidDate;
                        stored.InvalidDate = user.InvalidDate;
                        stored.UserGroup = user.UserGroup;
                        stored.Enable = user.Enable;
                        break;
                    case UserProperty.Birthday:
                        if (!(value is DateTime))
                            return false;
                        TerminalFile.WriteUser(e, stored);
                        e.SetAttributeValue("Birthday", TerminalFile.DateText((DateTime)value));
                        e.SetAttributeValue("BirthdayFlag", extra is int ? (int)extra : 0);
                        t.Save();
                        return true;
                }
                TerminalFile.WriteUser(e, stored);
                t.Save();
                return true;
            }
        }

        /// <summary>
        /// An uploaded user replaces the stored one: its fields, and the credentials its first
        /// Enroll's mask names (fingerprint slots, password, card).
        /// </summary>
        private static User Upload(User user)
        {
            User stored = new User();
            stored.DIN = user.DIN;
            stored.UserName = user.UserName;
            stored.Comment = user.Comment;
            stored.Privilege = user.Privilege;
            stored.AccessControl = user.AccessControl;
            stored.AccessTimeZone = user.AccessTimeZone;
            stored.AttType = user.AttType;
            stored.Department = user.Department;
            stored.UserGroup = user.UserGroup;
            stored.Enable = user.Enable;
            stored.ValidityPeriod = user.ValidityPeriod;
            stored.UseUserGroupACTZ = user.UseUserGroupACTZ;
            stored.UseUserGroupVM = user.UseUserGroupVM;
            stored.ValidDate = user.ValidDate;
            stored.InvalidDate = user.InvalidDate;
            Enroll given = user.Enrolls.FirstOrDefault();
            if (given != null)
            {
                int mask = (int)given.EnrollType;
                Enroll enroll = new Enroll();
                enroll.DIN = user.DIN;
                enroll.EnrollType = given.EnrollType;
                if ((mask & 0x3FF) != 0 && given.Fingerprint != null)
                {
                    enroll.Fingerprint = new byte[FingerprintSlots * FingerprintSize];
                    for (int i = 0; i < FingerprintSlots; i++)
                    {
                        int length = Math.Min(FingerprintSize, given.Fingerprint.Length - i * FingerprintSize);
                        if ((mask & (1 << i)) != 0 && length > 0)
                            Array.Copy(given.Fingerprint, i * FingerprintSize, enroll.Fingerprint, i * FingerprintSize, length);
                    }
                }
                enroll.Password = (mask & (1 << 10)) != 0 ? given.Password : null;
                enroll.CardID = (mask & (1 << 11)) != 0 ? given.CardID : null;
                stored.Enrolls.Add(enroll);
            }
            return stored;
        }

        /// <summary>Passwords and card numbers are digits; anything else reads as none (null).</summary>
        private static string Digits(string text)
        {
            return String.IsNullOrEmpty(text) || !text.All(c => c >= '0' && c <= '9') ? null : text;
        }

        /// <summary>users, managers (privilege above 1, a normal user's), fingerprints, cards, passwords, new/all admin logs, new/all punches.</summary>
        private static UInt32[] Counts(TerminalFile t)
        {
            UInt32[] counts = new UInt32[9];
            foreach (XElement user in t.Users())
            {
                int mask = TerminalFile.Mask(user);
                counts[0]++;
                if (TerminalFile.Int(user, "Privilege") > 1)
                    counts[1]++;
                for (int i = 0; i < FingerprintSlots; i++)
                {
                    if ((mask & (1 << i)) != 0)
                        counts[2]++;
                }
                if ((mask & (1 << 11)) != 0)
                    counts[3]++;
                if ((mask & (1 << 10)) != 0)
                    counts[4]++;
            }
            counts[5] = (UInt32)SelectLogs(t, "AdminRecords", true, null).Count;
            counts[6] = (UInt32)SelectLogs(t, "Records", true, null).Count;
            counts[7] = (UInt32)SelectLogs(t, "AdminRecords", false, null).Count;
            counts[8] = (UInt32)SelectLogs(t, "Records", false, null).Count;
            return counts;
        }

        /// <summary>Logs whose clock lies in [span[0], span[1]] (no span: all), optionally only new ones.</summary>
        private static List<XElement> SelectLogs(TerminalFile t, string kind, bool newOnly, List<DateTime> span)
        {
            return t.Child(kind).Elements("Record").Where(x =>
            {
                DateTime clock = TerminalFile.Date(x, "Clock");
                return (!newOnly || TerminalFile.IsNew(x))
                    && (span == null || span.Count < 2 || (clock >= span[0] && clock <= span[1]));
            }).ToList();
        }

        private static XElement FindDoor(TerminalFile t, uint index)
        {
            return t.Child("Doors").Elements("Door").FirstOrDefault(d => TerminalFile.ULong(d, "Index") == index);
        }
    }
}
