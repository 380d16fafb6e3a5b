// Stand-in for the terminal maker's SDK (Riss.Devices), which can't be had here.
// TerminalFile simulates the terminals themselves: one terminal is one XML file in the terminals
// folder (DeviceConnection.TerminalsFolder, else the appSettings key "TerminalsFolder", else
// "Terminals" beside the program; a relative folder counts from the program's folder). The file
// name follows the link: "<ip>_<port>.xml" (TCP), "COM<n>.xml" (serial), "USB.xml" (USB),
// "<serial number>.xml" (P2P). Layout, every part optional:
// <Terminal DN="1" Password="0" ProductCode="ZDC2911" ClockOffset="seconds" Mac="0A-1B-2C-3D-4E-5F"
//           Off="false" Restarts="0" DisplayEncoding="0">
//   <Users><User DIN=".." UserName=".." Comment=".." Privilege=".." ... Enable="true"
//               ValidDate="2024-01-01 00:00:00" InvalidDate="...">
//     <Enroll EnrollType="mask" Password="digits" CardID="digits" Fingerprint="base64"/></User></Users>
//   <Records><Record DN="1" DIN="5" Clock="2024-01-02 08:30:00" Verify="1" Action="0"
//               JobCode="0" Antipassback="0" New="true"/></Records>  (New: not yet downloaded; default true)
//   <AdminRecords><Record ... MDIN="1"/></AdminRecords>
//   <Tables><Table Selector="68">base64 of the table string's UTF-16 code units</Table></Tables>
//   <Doors><Door Index="40" Status="0"/></Doors>
// </Terminal>
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace Riss.Devices
{
    internal class TerminalFile
    {
        /// <summary>Serialises every read-modify-write of terminal files in this process.</summary>
        internal static readonly object Sync = new object();

        private const string DateFormat = "yyyy-MM-dd HH:mm:ss";

        private readonly string path;
        internal readonly XElement Root;

        private TerminalFile(string path, XElement root)
        {
            this.path = path;
            this.Root = root;
        }

        internal static string Folder()
        {
            string folder = DeviceConnection.TerminalsFolder;
            if (String.IsNullOrEmpty(folder))
                folder = ConfigurationManager.AppSettings["TerminalsFolder"];
            if (String.IsNullOrEmpty(folder))
                folder = "Terminals";
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, folder);
        }

        /// <summary>The file of the terminal a link reaches, or null when the link names none.</summary>
        internal static string PathFor(Device device)
        {
            string name = null;
            switch (device.CommunicationType)
            {
                case CommunicationType.Serial: name = "COM" + device.SerialPort; break;
                case CommunicationType.Tcp: name = device.IpAddress + "_" + device.IpPort; break;
                case CommunicationType.Usb: name = "USB"; break;
                case CommunicationType.P2p: name = device.SerialNumber; break;
            }
            if (String.IsNullOrEmpty(name) || name.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
                return null;
            return Path.Combine(Folder(), name + ".xml");
        }

        /// <summary>Reads a terminal; null when the file is missing or unreadable.</summary>
        internal static TerminalFile Load(string path)
        {
            if (path == null || !File.Exists(path))
                return null;
            try
            {
                return new TerminalFile(path, XDocument.Load(path).Root);
            }
            catch (Exception)
            {
                return null;
            }
        }

        internal void Save()
        {
            new XDocument(Root).Save(path);
        }

        internal string Password
        {
            get { return NormalizePassword(Text(Root, "Password")); }
        }

        internal static string NormalizePassword(string password)
        {
            password = (password ?? "").Trim().TrimStart('0');
            return password.Length == 0 ? "0" : password;
        }

        internal XElement Child(string name)
        {
            XElement e = Root.Element(name);
            if (e == null)
            {
                e = new XElement(name);
                Root.Add(e);
            }
            return e;
        }

        internal List<XElement> Users()
        {
            return Child("Users").Elements("User").ToList();
        }

        internal XElement FindUser(ulong din)
        {
            return Users().FirstOrDefault(u => ULong(u, "DIN") == din);
        }

        /// <summary>The user's credential mask (from its first Enroll).</summary>
        internal static int Mask(XElement user)
        {
            XElement e = user.Element("Enroll");
            return e == null ? 0 : Int(e, "EnrollType");
        }

        /// <summary>A table string (selector 60-72), zero-filled to sizeInBytes when never written.</summary>
        internal string Table(int selector, int sizeInBytes)
        {
            XElement t = Child("Tables").Elements("Table").FirstOrDefault(x => Int(x, "Selector") == selector);
            if (t == null)
                return new string('\0', sizeInBytes / 2);
            byte[] bytes = Convert.FromBase64String(t.Value.Trim());
            char[] chars = new char[bytes.Length / 2];
            for (int i = 0; i < chars.Length; i++)
                chars[i] = (char)(bytes[2 * i] | (bytes[2 * i + 1] << 8));
            return new string(chars);
        }

        /// <summary>Keeps the string's UTF-16 code units as given, lone surrogates included.</summary>
        internal void SetTable(int selector, string value)
        {
            byte[] bytes = new byte[value.Length * 2];
            for (int i = 0; i < value.Length; i++)
            {
                bytes[2 * i] = (byte)value[i];
                bytes[2 * i + 1] = (byte)(value[i] >> 8);
            }
            XElement tables = Child("Tables");
            tables.Elements("Table").Where(x => Int(x, "Selector") == selector).Remove();
            tables.Add(new XElement("Table", new XAttribute("Selector", selector), Convert.ToBase64String(bytes)));
        }

        #region Users and records as XML (shared with Zd2911EnrollFileManagement)

        internal static XElement WriteUser(XElement e, User user)
        {
            e.Elements("Enroll").Remove();
            e.SetAttributeValue("DIN", user.DIN);
            e.SetAttributeValue("UserName", user.UserName ?? "");
            e.SetAttributeValue("Comment", user.Comment ?? "");
            e.SetAttributeValue("Privilege", user.Privilege);
            e.SetAttributeValue("AccessControl", user.AccessControl);
            e.SetAttributeValue("AccessTimeZone", user.AccessTimeZone);
            e.SetAttributeValue("AttType", user.AttType);
            e.SetAttributeValue("Department", user.Department);
            e.SetAttributeValue("UserGroup", user.UserGroup);
            e.SetAttributeValue("Enable", user.Enable);
            e.SetAttributeValue("ValidityPeriod", user.ValidityPeriod);
            e.SetAttributeValue("UseUserGroupACTZ", user.UseUserGroupACTZ);
            e.SetAttributeValue("UseUserGroupVM", user.UseUserGroupVM);
            e.SetAttributeValue("ValidDate", DateText(user.ValidDate));
            e.SetAttributeValue("InvalidDate", DateText(user.InvalidDate));
            foreach (Enroll enroll in user.Enrolls)
            {
                XElement x = new XElement("Enroll", new XAttribute("EnrollType", (int)enroll.EnrollType));
                if (enroll.Password != null)
                    x.SetAttributeValue("Password", enroll.Password);
                if (enroll.CardID != null)
                    x.SetAttributeValue("CardID", enroll.CardID);
                if (enroll.Fingerprint != null)
                    x.SetAttributeValue("Fingerprint", Convert.ToBase64String(enroll.Fingerprint));
                e.Add(x);
            }
            return e;
        }

        internal static User ReadUser(XElement e)
        {
            User user = new User();
            user.DIN = ULong(e, "DIN");
            user.UserName = Text(e, "UserName");
            user.Comment = Text(e, "Comment");
            user.Privilege = Int(e, "Privilege");
            user.AccessControl = Int(e, "AccessControl");
            user.AccessTimeZone = Int(e, "AccessTimeZone");
            user.AttType = Int(e, "AttType");
            user.Department = Int(e, "Department");
            user.UserGroup = Int(e, "UserGroup");
            user.Enable = Text(e, "Enable") == null || Bool(e, "Enable");
            user.ValidityPeriod = Bool(e, "ValidityPeriod");
            user.UseUserGroupACTZ = Bool(e, "UseUserGroupACTZ");
            user.UseUserGroupVM = Bool(e, "UseUserGroupVM");
            user.ValidDate = Date(e, "ValidDate");
            user.InvalidDate = Date(e, "InvalidDate");
            foreach (XElement x in e.Elements("Enroll"))
            {
                Enroll enroll = new Enroll();
                enroll.DIN = user.DIN;
                enroll.EnrollType = (EnrollType)Int(x, "EnrollType");
                enroll.Password = Text(x, "Password");
                enroll.CardID = Text(x, "CardID");
                string fp = Text(x, "Fingerprint");
                enroll.Fingerprint = fp == null ? null : Convert.FromBase64String(fp);
                user.Enrolls.Add(enroll);
            }
            return user;
        }

        /// <summary>A punch; without its own DN it carries the terminal's (Terminal DN=, default 1).</summary>
        internal Record ReadRecord(XElement e)
        {
            Record r = new Record();
            r.DN = Text(e, "DN") != null ? Int(e, "DN") : (Text(Root, "DN") != null ? Int(Root, "DN") : 1);
            r.DIN = ULong(e, "DIN");
            r.Clock = Date(e, "Clock");
            r.Verify = Int(e, "Verify");
            r.Action = Int(e, "Action");
            r.JobCode = Int(e, "JobCode");
            r.Antipassback = Int(e, "Antipassback");
            r.MDIN = ULong(e, "MDIN");
            return r;
        }

        #endregion

        #region Attribute helpers

        internal static string Text(XElement e, string name)
        {
            XAttribute a = e.Attribute(name);
            return a == null ? null : a.Value;
        }

        /// <summary>A punch is new (not yet downloaded) unless its New attribute says false.</summary>
        internal static bool IsNew(XElement record)
        {
            return Text(record, "New") == null || Bool(record, "New");
        }

        internal static int Int(XElement e, string name)
        {
            string s = Text(e, name);
            return String.IsNullOrEmpty(s) ? 0 : Int32.Parse(s, CultureInfo.InvariantCulture);
        }

        internal static ulong ULong(XElement e, string name)
        {
            string s = Text(e, name);
            return String.IsNullOrEmpty(s) ? 0UL : UInt64.Parse(s, CultureInfo.InvariantCulture);
        }

        internal static bool Bool(XElement e, string name)
        {
            string s = Text(e, name);
            return s != null && (s.Trim().ToLowerInvariant() == "true" || s.Trim() == "1");
        }

        internal static DateTime Date(XElement e, string name)
        {
            string s = Text(e, name);
            return String.IsNullOrEmpty(s) ? DateTime.MinValue : DateTime.Parse(s, CultureInfo.InvariantCulture);
        }

        internal static string DateText(DateTime value)
        {
            return value.ToString(DateFormat, CultureInfo.InvariantCulture);
        }

        #endregion
    }
}
