using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.OleDb;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using LORVIRO.Entity;
using LORVIRO.Providers;
using LORVIRO.Res;
using DFEnroll = DorroFen.Enroll;
using DFRecord = DorroFen.Record;
using DFStatus = DorroFen.Status;
using DFAccessControlSettings = DorroFen.AccessControlSettings;
using Enroll = LORVIRO.Entity.Enroll;
using User = LORVIRO.Entity.User;
using Device = LORVIRO.Entity.Device;
using AccessControlSettings = LORVIRO.Entity.AccessControlSettings;

namespace LORVIRO.Att
{
    /// <summary>
    /// The program's helper members: messages, language, binding of WinForms lists, conversions
    /// between the program's entities and the terminal layer (DorroFen), the terminal's byte
    /// tables, images, Excel through OleDb, and backup/restore of the Access database. The data
    /// members the providers call are in Utils.Data.cs; members that need the main window are in
    /// ../Utils.Forms.cs. LORVIRO.Utils (../Utils.cs) is a bare subclass, so both names reach
    /// the same members.
    /// </summary>
    public partial class Utils
    {
        #region Messages

        /// <summary>
        /// Size of the photo slot of a photo enrollment (BackupNumber 13): the image bytes start at
        /// offset 0 and its length is a ushort in the last two bytes.
        /// </summary>
        public const int maxPhotoLength = 16 * 1024;

        private static string MessageCaption
        {
            get
            {
                string caption = Application.ProductName;
                return string.IsNullOrEmpty(caption) ? "LORVIRO" : caption;
            }
        }

        public static DialogResult ShowMessage(string text, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(text, MessageCaption, buttons, icon);
        }

        public static DialogResult ShowMessage(string text, MessageBoxIcon icon)
        {
            return ShowMessage(text, MessageBoxButtons.OK, icon);
        }

        /// <summary>
        /// The int picks the icon by position: 0 none, 1 error, 2 warning, 3 information,
        /// 4 question.
        /// </summary>
        public static DialogResult ShowMessage(string text, int icon)
        {
            MessageBoxIcon[] icons = new MessageBoxIcon[] { MessageBoxIcon.None, MessageBoxIcon.Error,
                MessageBoxIcon.Warning, MessageBoxIcon.Information, MessageBoxIcon.Question };
            MessageBoxIcon chosen = (icon >= 0 && icon < icons.Length) ? icons[icon] : MessageBoxIcon.None;
            return ShowMessage(text, chosen);
        }

        /// <summary>
        /// Asks before a delete. Callers go on only on OK.
        /// </summary>
        public static DialogResult ShowDelAlertMessage()
        {
            return ShowMessage(Messages.DeleteAlarm, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
        }

        public static void ShowInsufficientPermissionsMessage()
        {
            ShowMessage(Messages.InsufficientPermissions, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// Appends a time-stamped line to Log\yyyyMMdd.log beside the program.
        /// </summary>
        public static void WriteLog(string message)
        {
            try
            {
                string folder = Path.Combine(Application.StartupPath, "Log");
                if (!Directory.Exists(folder)) Directory.CreateDirectory(folder);
                string file = Path.Combine(folder, DateTime.Now.ToString("yyyyMMdd") + ".log");
                File.AppendAllText(file, string.Format("{0:yyyy-MM-dd HH:mm:ss} {1}{2}", DateTime.Now, message, Environment.NewLine));
            }
            catch (IOException)
            {
            }
            catch (UnauthorizedAccessException)
            {
            }
        }

        #endregion

        #region Environment, language and settings

        /// <summary>
        /// True on Windows Vista or later (NT 6+).
        /// </summary>
        public static bool IsVistaOS()
        {
            OperatingSystem os = Environment.OSVersion;
            return os.Platform == PlatformID.Win32NT && os.Version.Major >= 6;
        }

        /// <summary>
        /// The culture chosen in the settings (Properties.Settings Language: "Auto" or a culture
        /// name such as "en" or "zh-CN"). "Auto" and an unknown name give the system's UI culture.
        /// </summary>
        private static CultureInfo GetSettingCulture()
        {
            string name = Properties.Settings.Default.Language;
            if (string.IsNullOrEmpty(name) || name.Equals("Auto", StringComparison.OrdinalIgnoreCase))
                return CultureInfo.InstalledUICulture;
            try
            {
                return CultureInfo.GetCultureInfo(name);
            }
            catch (ArgumentException)
            {
                return CultureInfo.InstalledUICulture;
            }
        }

        /// <summary>
        /// Sets the current thread's UI culture from the language setting. Worker threads call it
        /// first, since a new thread starts with the system culture.
        /// </summary>
        public static void SetCurrentUICulture()
        {
            Thread.CurrentThread.CurrentUICulture = GetSettingCulture();
        }

        /// <summary>
        /// True when the chosen language is Chinese.
        /// </summary>
        public static bool IsCH()
        {
            return GetSettingCulture().Name.StartsWith("zh", StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Checks the item of the language menu whose Tag is the current language setting.
        /// </summary>
        public static void BindLanguageSettings(ToolStripMenuItem languageMenu)
        {
            string current = Properties.Settings.Default.Language;
            if (string.IsNullOrEmpty(current)) current = "Auto";
            foreach (ToolStripItem item in languageMenu.DropDownItems)
            {
                ToolStripMenuItem menu = item as ToolStripMenuItem;
                if (menu == null || menu.Tag == null) continue;
                menu.Checked = string.Equals(menu.Tag.ToString(), current, StringComparison.OrdinalIgnoreCase);
            }
        }

        /// <summary>
        /// Stores the language of the chosen item, moves the check mark to it and offers to
        /// restart, since open windows keep the texts they were built with.
        /// </summary>
        public static void ChangeLanguage(ToolStripMenuItem chosen, ToolStripMenuItem languageMenu)
        {
            if (chosen == null || chosen.Tag == null) return;
            Properties.Settings.Default.Language = chosen.Tag.ToString();
            Properties.Settings.Default.Save();
            BindLanguageSettings(languageMenu);
            SetCurrentUICulture();
            if (ShowMessage(Messages.RestarSoftware, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                RestartApplication();
        }

        /// <summary>
        /// Saves the operator's settings and the application settings; called on exit.
        /// </summary>
        public static void SaveSettings()
        {
            try
            {
                UserSettings.Instance.Save();
            }
            catch (Exception ex)
            {
                WriteLog(ex.Message);
            }
            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Brings the database up to the current version (tables and seed rows the program
        /// creates itself) before anything reads data, once per database: only while its recorded
        /// update date is older than the provider's, which is recorded afterwards. A new SQL Server
        /// database gets its tables, the settings among them, from the update's scripts (which
        /// may run again), so there it runs at every start.
        /// </summary>
        public static void AutoUpdateDatabase()
        {
            if (IsAccess && SysSettings.Instance.LastDatabaseUpdatedDate >= AttService.LastDatabaseUpdatedDate)
                return;
            AttService.DatabaseUpdateProcess();
            SysSettings.Instance.LastDatabaseUpdatedDate = AttService.LastDatabaseUpdatedDate;
            SysSettings.Instance.Save();
        }

        /// <summary>
        /// Points the program at another provider: isSql picks SqlAttProvider with the given
        /// (encrypted) connection string, otherwise the Access provider.
        /// </summary>
        public static void ChangeProviderInfo(string connectionString, bool isSql)
        {
            LORVIRO.DAL.Utils.SetProviderInfo(connectionString, isSql);
        }

        /// <summary>
        /// Starts a new instance and ends this one. Under Mono the program is started again
        /// through the mono runtime (the environment, such as MONO_IOMAP, is passed on). As on the
        /// main window's exit, its tray icon is hidden (Mono's NotifyIcon ignores the container, so
        /// disposing the window leaves it) and the window disposed, which ends the program's loop.
        /// </summary>
        public static void RestartApplication()
        {
            if (Type.GetType("Mono.Runtime") == null)
            {
                Application.Restart();
                return;
            }
            ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + Application.ExecutablePath + "\"");
            start.UseShellExecute = false;
            start.WorkingDirectory = Environment.CurrentDirectory;
            Process.Start(start);
            Guider guider = Application.OpenForms["Guider"] as Guider;
            if (guider != null)
            {
                guider.GuiderNotifyIcon.Visible = false;
                guider.Dispose();
            }
            Application.Exit();
        }

        /// <summary>
        /// First IPv4 address of this machine that is not a loopback address, or null.
        /// </summary>
        public static IPAddress GetLocalIpAddress()
        {
            try
            {
                foreach (IPAddress address in Dns.GetHostAddresses(Dns.GetHostName()))
                {
                    if (address.AddressFamily == AddressFamily.InterNetwork && !IPAddress.IsLoopback(address))
                        return address;
                }
            }
            catch (SocketException)
            {
            }
            return null;
        }

        /// <summary>
        /// The local IPv4 address as text, 127.0.0.1 when there is none.
        /// </summary>
        public static string GetLocalIPAddress()
        {
            IPAddress address = GetLocalIpAddress();
            return address == null ? IPAddress.Loopback.ToString() : address.ToString();
        }

        /// <summary>
        /// Token for the web pushes: the text encrypted with the program's key (Core.Encrypt).
        /// </summary>
        public static string Encrypt(string text)
        {
            return LORVIRO.Core.Encrypt.EncryptUTF8String(text ?? string.Empty);
        }

        /// <summary>
        /// Asks the update address (app setting "UpdateUrl") for the latest version, a reply of
        /// the form "version|download url|notes url". Returns true when it is newer than this
        /// program; message then holds "text|url|url". No address configured means no update.
        /// </summary>
        public static bool CheckForSysUpdates(bool silent, ref string message)
        {
            message = string.Empty;
            string url = System.Configuration.ConfigurationManager.AppSettings["UpdateUrl"];
            if (string.IsNullOrEmpty(url)) return false;
            string reply;
            try
            {
                using (WebClient client = new WebClient())
                {
                    client.Encoding = Encoding.UTF8;
                    reply = client.DownloadString(url);
                }
            }
            catch (WebException)
            {
                if (!silent) ShowMessage(Messages.GetRemoteDataFailed, MessageBoxIcon.Warning);
                return false;
            }
            string[] parts = (reply ?? string.Empty).Trim().Split('|');
            Version latest;
            if (parts.Length == 0 || !Version.TryParse(parts[0].Trim(), out latest)) return false;
            Version current;
            string productVersion = Application.ProductVersion.Split('+', '-', ' ')[0];
            if (Version.TryParse(productVersion, out current) && latest <= current) return false;
            string text = string.Format(Messages.SysFoundNewVersion, Application.ProductName, latest);
            string download = parts.Length > 1 ? parts[1].Trim() : string.Empty;
            string notes = parts.Length > 2 ? parts[2].Trim() : download;
            message = string.Format("{0}|{1}|{2}", text, download, notes);
            return true;
        }

        /// <summary>
        /// Checks for updates on request and tells the result; on a newer version the download
        /// address is opened when the user agrees.
        /// </summary>
        public static void CheckForSysUpdates()
        {
            string message = string.Empty;
            if (CheckForSysUpdates(false, ref message))
            {
                string[] parts = message.Split('|');
                if (ShowMessage(parts[0], MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {
                    Uri uri;
                    if (parts.Length > 1 && Uri.TryCreate(parts[1], UriKind.Absolute, out uri)
                        && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps))
                        Process.Start(uri.AbsoluteUri);
                }
            }
            else
            {
                ShowMessage(string.Format(Messages.SysNoNewVersion, Application.ProductName), MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Plays the notify sound of the settings (a .wav file), or the system sound when none is
        /// set. Nothing plays when the setting is off.
        /// </summary>
        public static void PlayMonitoringSound()
        {
            if (!UserSettings.Instance.PlayNotifySound) return;
            string file = UserSettings.Instance.NotifySound;
            try
            {
                if (!string.IsNullOrEmpty(file) && File.Exists(file))
                {
                    using (System.Media.SoundPlayer player = new System.Media.SoundPlayer(file))
                    {
                        player.Play();
                    }
                }
                else
                {
                    System.Media.SystemSounds.Asterisk.Play();
                }
            }
            catch (Exception ex)
            {
                WriteLog(ex.Message);
            }
        }

        #endregion

        #region Binding WinForms controls

        /// <summary>
        /// One entry of a bound list: the shown text and the stored value (an ID).
        /// </summary>
        private class ListItem
        {
            public ListItem(string text, string value)
            {
                Text = text;
                Value = value;
            }

            public string Text { get; set; }
            public string Value { get; set; }

            public override string ToString()
            {
                return Text;
            }
        }

        /// <summary>
        /// Binds items to the box with Text shown and Value as SelectedValue. With addEmpty the
        /// list starts with a blank entry whose value is the empty string.
        /// </summary>
        private static void BindItems(ComboBox comboBox, List<ListItem> items, bool addEmpty)
        {
            if (addEmpty) items.Insert(0, new ListItem(string.Empty, string.Empty));
            // A box not yet on a form has no binding context, and a data source fills it only
            // once it has one; give it its own so the entries are there at once.
            if (comboBox.BindingContext == null) comboBox.BindingContext = new BindingContext();
            comboBox.DataSource = null;
            comboBox.Items.Clear();
            comboBox.DisplayMember = "Text";
            comboBox.ValueMember = "Value";
            comboBox.DataSource = items;
        }

        /// <summary>
        /// Selects the entry whose value is id. Returns false when there is none.
        /// </summary>
        private static bool SelectValue(ComboBox comboBox, string id)
        {
            if (id == null) return false;
            for (int i = 0; i < comboBox.Items.Count; i++)
            {
                ListItem item = comboBox.Items[i] as ListItem;
                string value = item != null ? item.Value : GetIdOf(comboBox.Items[i]);
                if (value != null && value == id)
                {
                    comboBox.SelectedIndex = i;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// The department tree: one node per department under its parent, node Name = DeptId.
        /// </summary>
        public static void BindDeptTreeView(TreeView treeView)
        {
            treeView.BeginUpdate();
            treeView.Nodes.Clear();
            List<Dept> depts = Dept.Depts;
            BindDeptNode(treeView.Nodes, depts, string.Empty, false);
            treeView.EndUpdate();
        }

        /// <summary>
        /// Adds the departments whose parent is parentId, each with its children below it. A
        /// department whose parent is missing from the list is treated as a root when parentId is
        /// empty. With check, the nodes start checked.
        /// </summary>
        public static void BindDeptNode(TreeNodeCollection nodes, List<Dept> depts, string parentId, bool check)
        {
            parentId = parentId ?? string.Empty;
            foreach (Dept dept in depts)
            {
                string parent = dept.ParentId ?? string.Empty;
                bool isChild;
                if (parentId.Length == 0)
                    isChild = parent.Length == 0 || parent == dept.ID || !depts.Exists(delegate (Dept d) { return d.ID == parent; });
                else
                    isChild = parent == parentId && dept.ID != parentId;
                if (!isChild) continue;
                TreeNode node = new TreeNode(dept.Name);
                node.Name = dept.ID;
                node.Tag = dept;
                node.Checked = check;
                nodes.Add(node);
                BindDeptNode(node.Nodes, depts, dept.ID, check);
            }
        }

        /// <summary>
        /// Finds the node whose Name is deptId anywhere below nodes and returns it in selected
        /// (left unchanged when there is none).
        /// </summary>
        public static void SetDeptTreeViewSelectedValue(TreeNodeCollection nodes, string deptId, ref TreeNode selected)
        {
            foreach (TreeNode node in nodes)
            {
                if (node.Name == deptId)
                {
                    selected = node;
                    return;
                }
                TreeNode found = null;
                SetDeptTreeViewSelectedValue(node.Nodes, deptId, ref found);
                if (found != null)
                {
                    selected = found;
                    return;
                }
            }
        }

        /// <summary>
        /// Gives every node below node the check state.
        /// </summary>
        public static void SelectedChildNode(TreeNode node, bool check)
        {
            foreach (TreeNode child in node.Nodes)
            {
                child.Checked = check;
                SelectedChildNode(child, check);
            }
        }

        /// <summary>
        /// Gives the parents of node the check state, up to the root.
        /// </summary>
        public static void SelectedParentNodes(TreeNode node, bool check)
        {
            TreeNode parent = node.Parent;
            while (parent != null)
            {
                parent.Checked = check;
                parent = parent.Parent;
            }
        }

        public static void BindAttRuleList(ComboBox comboBox, bool addEmpty)
        {
            List<ListItem> items = new List<ListItem>();
            foreach (AttRuleList rule in AttRuleList.RuleLists)
            {
                if (rule.IsVoid) continue;
                items.Add(new ListItem(rule.Name, rule.ID));
            }
            BindItems(comboBox, items, addEmpty);
        }

        public static void SetAttRuleListId(ComboBox comboBox, string ruleId)
        {
            SelectValue(comboBox, ruleId);
        }

        public static void BindWeekendList(ComboBox comboBox, bool addEmpty)
        {
            List<ListItem> items = new List<ListItem>();
            foreach (Weekend weekend in Weekend.Weekends)
                items.Add(new ListItem(weekend.Name, weekend.ID));
            BindItems(comboBox, items, addEmpty);
        }

        public static void SetWeekendSelectedValue(ComboBox comboBox, string weekendId)
        {
            SelectValue(comboBox, weekendId);
        }

        /// <summary>
        /// Sex codes are stored as "M" and "F".
        /// </summary>
        public static void BindSexData(ComboBox comboBox, bool addEmpty)
        {
            List<ListItem> items = new List<ListItem>();
            items.Add(new ListItem(Labels.Male, "M"));
            items.Add(new ListItem(Labels.Female, "F"));
            BindItems(comboBox, items, addEmpty);
        }

        public static void SetSexSelectedValue(ComboBox comboBox, string sex)
        {
            SelectValue(comboBox, string.IsNullOrEmpty(sex) ? sex : sex.ToUpper());
        }

        /// <summary>
        /// The ID of a segment, shift, shift group, place, area time or list item.
        /// </summary>
        private static string GetIdOf(object item)
        {
            Segment segment = item as Segment;
            if (segment != null) return segment.ID;
            Shift shift = item as Shift;
            if (shift != null) return shift.ID;
            ShiftGroup group = item as ShiftGroup;
            if (group != null) return group.ID;
            ListItem listItem = item as ListItem;
            if (listItem != null) return listItem.Value;
            return null;
        }

        /// <summary>
        /// Fills valueBox with the segments (index 0 of typeBox, IDs starting with E), shifts
        /// (index 1, S) or shift groups (index 2, G), after a blank first entry that stands for no
        /// choice. SelectedValue is the ID.
        /// </summary>
        public static void BindDefaultAttData(ComboBox typeBox, ComboBox valueBox)
        {
            List<ListItem> items = new List<ListItem>();
            switch (typeBox.SelectedIndex)
            {
                case 1:
                    foreach (Shift shift in Shift.Shifts)
                        items.Add(new ListItem(shift.Name, shift.ID));
                    break;
                case 2:
                    foreach (ShiftGroup group in ShiftGroup.ShiftGroups)
                        items.Add(new ListItem(group.Name, group.ID));
                    break;
                default:
                    foreach (Segment segment in Segment.Segments)
                        items.Add(new ListItem(segment.Name, segment.ID));
                    break;
            }
            BindItems(valueBox, items, true);
        }

        /// <summary>
        /// Selects the segment, shift or group attId in the value box; an empty attId selects the
        /// box's empty first entry. False when the box holds no such entry.
        /// </summary>
        public static bool SetShiftSegmentSelectedValue(ComboBox comboBox, string attId)
        {
            if (attId == null) return false;
            return SelectValue(comboBox, attId);
        }

        /// <summary>
        /// Shows the times of the chosen segment, shift or shift group under the value box; null
        /// clears the tip.
        /// </summary>
        public static void SetAttTypeValueTip(Label label, object item)
        {
            label.Text = string.Empty;
            if (item == null) return;
            string id = GetIdOf(item);
            if (string.IsNullOrEmpty(id)) return;
            Segment segment = Segment.GetSegment(id);
            if (segment != null)
            {
                SetAttTypeSegmentText(segment, label);
                return;
            }
            Shift shift = Shift.GetShift(id);
            if (shift != null)
            {
                foreach (Segment s in shift.Segments)
                    SetAttTypeSegmentText(s, label);
                return;
            }
            ShiftGroup group = ShiftGroup.GetShiftGroup(id);
            if (group != null)
            {
                foreach (Shift s in group.Shifts)
                    SetAttTypeShiftText(s, label);
            }
        }

        private static void AppendLine(Label label, string line)
        {
            if (string.IsNullOrEmpty(label.Text))
                label.Text = line;
            else
                label.Text = label.Text + Environment.NewLine + line;
        }

        /// <summary>
        /// Appends the working time of the segment, "HH:mm-HH:mm", as a line of the label.
        /// </summary>
        public static void SetAttTypeSegmentText(Segment segment, Label label)
        {
            if (segment == null) return;
            string format = Res.Att.ShortTimeFormat;
            AppendLine(label, string.Format("{0}-{1}", segment.StartWorkTime.ToString(format), segment.OffWorkTime.ToString(format)));
        }

        /// <summary>
        /// Appends the shift's name and the working times of its segments as one line.
        /// </summary>
        public static void SetAttTypeShiftText(Shift shift, Label label)
        {
            if (shift == null) return;
            string format = Res.Att.ShortTimeFormat;
            StringBuilder sb = new StringBuilder(shift.Name);
            sb.Append(':');
            foreach (Segment segment in shift.Segments)
                sb.AppendFormat(" {0}-{1}", segment.StartWorkTime.ToString(format), segment.OffWorkTime.ToString(format));
            AppendLine(label, sb.ToString());
        }

        /// <summary>
        /// The name shown for an attendance type item; H27 and H28 have user-defined names.
        /// </summary>
        internal static string GetAttTypeItemName(AttTypeItem item)
        {
            if (item.ID == "H27") return GetUserDefinedString(1);
            if (item.ID == "H28") return GetUserDefinedString(2);
            return item.Name;
        }

        private static void BindAttTypeItems(ComboBox comboBox, bool addEmpty, params string[] typeIds)
        {
            List<ListItem> items = new List<ListItem>();
            foreach (string typeId in typeIds)
            {
                foreach (AttTypeItem item in AttTypeItem.GetAttTypeItems(typeId))
                    items.Add(new ListItem(GetAttTypeItemName(item), item.ID));
            }
            BindItems(comboBox, items, addEmpty);
        }

        /// <summary>
        /// The punch types of attendance records (type H).
        /// </summary>
        public static void BindAttItemID(ComboBox comboBox, bool addEmpty)
        {
            BindAttTypeItems(comboBox, addEmpty, "H");
        }

        /// <summary>
        /// The types a segment can count as: normal work (A), overtime (B) and not counted (C).
        /// </summary>
        public static void BindAttType(ComboBox comboBox, bool addEmpty)
        {
            BindAttTypeItems(comboBox, addEmpty, "A", "B", "C");
        }

        /// <summary>
        /// The types of leave and special attendance records: overtime (B), leave (D), and the
        /// business trip and outing types (E, F).
        /// </summary>
        public static void BindAttTypeName(ComboBox comboBox, bool addEmpty)
        {
            BindAttTypeItems(comboBox, addEmpty, "B", "D", "E", "F");
        }

        public static void SetAttTypeId(ComboBox comboBox, string attTypeId)
        {
            SelectValue(comboBox, attTypeId);
        }

        public static void SetLeaveAttTypeId(ComboBox comboBox, string attTypeId)
        {
            SelectValue(comboBox, attTypeId);
        }

        public static void BindPlace(ComboBox comboBox, bool addEmpty)
        {
            List<ListItem> items = new List<ListItem>();
            foreach (Place place in Place.Places)
                items.Add(new ListItem(place.Name, place.ID));
            BindItems(comboBox, items, addEmpty);
        }

        public static void SetPlaceSelectedValue(ComboBox comboBox, string placeId)
        {
            SelectValue(comboBox, placeId);
        }

        /// <summary>
        /// Roles by name; the items are the Role objects (also used with a CheckedListBox).
        /// </summary>
        public static void BindRoleList(ListBox listBox)
        {
            listBox.DataSource = null;
            listBox.Items.Clear();
            listBox.DisplayMember = "RoleName";
            listBox.ValueMember = "RoleId";
            foreach (Role role in Role.Roles)
                listBox.Items.Add(role);
        }

        /// <summary>
        /// The operable resources (program functions) in Resource.Resources order, shown by their
        /// caption: the label of that name, else the remark, else the name.
        /// </summary>
        public static void BindResourcesList(CheckedListBox listBox)
        {
            listBox.Items.Clear();
            foreach (Resource resource in Resource.Resources)
            {
                string caption = Labels.ResourceManager.GetString(resource.ResourceName ?? string.Empty);
                if (string.IsNullOrEmpty(caption)) caption = string.IsNullOrEmpty(resource.Remark) ? resource.ResourceName : resource.Remark;
                listBox.Items.Add(caption, false);
            }
        }

        /// <summary>
        /// Access time zones by name ("Passes"/"NoEntry" shown by their texts); the items are the
        /// AreaTime objects in list order.
        /// </summary>
        public static void BindAreaTimeList(ComboBox comboBox, List<AreaTime> areaTimes, bool addEmpty)
        {
            comboBox.DataSource = null;
            comboBox.Items.Clear();
            if (addEmpty) comboBox.Items.Add(string.Empty);
            foreach (AreaTime areaTime in areaTimes)
            {
                string name = areaTime.ItemName;
                if (name == "Passes" || name == "NoEntry")
                    name = Res.Att.ResourceManager.GetString(name);
                comboBox.Items.Add(name);
            }
        }

        /// <summary>
        /// The filter entries of a report, keyed by item ID with the shown name as value: "All"
        /// (key "", so it sorts first), the result items (isAtt) or the leave and special
        /// attendance types, and the "And" switch (key "And").
        /// </summary>
        public static void BindFilter(SortedList filters, bool isAtt)
        {
            filters.Clear();
            filters.Add(string.Empty, Labels.All);
            List<AttTypeItem> items = new List<AttTypeItem>();
            if (isAtt)
            {
                items.AddRange(AttResultRecord.GetResultTypeItems());
            }
            else
            {
                foreach (string typeId in new string[] { "B", "D", "E", "F" })
                    items.AddRange(AttTypeItem.GetAttTypeItems(typeId));
            }
            foreach (AttTypeItem item in items)
            {
                if (!filters.ContainsKey(item.ID))
                    filters.Add(item.ID, GetAttTypeItemName(item));
            }
            filters.Add("And", Labels.And);
        }

        /// <summary>
        /// Selects the entry (a column name of the imported sheet) that matches the caption of a
        /// field, ignoring case, spaces and a trailing colon; the blank entry when none matches.
        /// </summary>
        public static void SetSelectedValue(ComboBox comboBox, string caption)
        {
            string wanted = NormalizeCaption(caption);
            for (int i = 0; i < comboBox.Items.Count; i++)
            {
                string text = NormalizeCaption(System.Convert.ToString(comboBox.Items[i]));
                if (text.Length > 0 && text == wanted)
                {
                    comboBox.SelectedIndex = i;
                    return;
                }
            }
            if (comboBox.Items.Count > 0) comboBox.SelectedIndex = 0;
        }

        private static string NormalizeCaption(string caption)
        {
            if (caption == null) return string.Empty;
            return caption.Replace(" ", string.Empty).Replace("：", string.Empty).TrimEnd(':').Trim().ToUpperInvariant();
        }

        #endregion

        #region Conversions between entities and the terminal layer

        /// <summary>
        /// Copies the counters the terminal reported.
        /// </summary>
        public static void Convert(DeviceStatus status, DFStatus source)
        {
            if (status == null || source == null) return;
            status.Managers = source.Managers;
            status.Users = source.Users;
            status.Fingerprints = source.Fingerprints;
            status.Passwords = source.Passwords;
            status.Cards = source.Cards;
            status.NewlyManagement = source.NewlyManagement;
            status.NewlyAttendance = source.NewlyAttendance;
            status.AllAttendance = source.AllAttendance;
            status.AllManagement = source.AllManagement;
            status.Face = source.Face;
        }

        /// <summary>
        /// Copies only the count of all attendance logs (the other counters keep their values).
        /// </summary>
        public static void ConvertAllAttendance(DeviceStatus status, DFStatus source)
        {
            if (status == null || source == null) return;
            status.AllAttendance = source.AllAttendance;
        }

        /// <summary>
        /// Copies only the count of attendance logs not yet downloaded.
        /// </summary>
        public static void ConvertNewlyAttendance(DeviceStatus status, DFStatus source)
        {
            if (status == null || source == null) return;
            status.NewlyAttendance = source.NewlyAttendance;
        }

        /// <summary>
        /// The date range of a log query: the list the terminal layer takes, from then to.
        /// </summary>
        public static List<DateTime> GetDateTimeList(DateTime from, DateTime to)
        {
            List<DateTime> list = new List<DateTime>();
            list.Add(from);
            list.Add(to);
            return list;
        }

        /// <summary>
        /// Card and password enrollments carry their number in Password: 10 is the password,
        /// 11 the card. Numbers below 10 are fingerprint slots, 13 the photo.
        /// </summary>
        private static bool IsNumberEnroll(int backupNumber)
        {
            return backupNumber == 10 || backupNumber == 11;
        }

        /// <summary>
        /// A terminal enrollment as the program stores it. Password and card numbers (backup
        /// numbers 10 and 11) become decimal text in Password; fingerprint and photo data stay in
        /// Fingerprint as text. supportIC tells whether the terminal reads IC cards; both card
        /// kinds carry the card number as the same decimal value, so it does not change the
        /// result.
        /// </summary>
        public static void Convert(Enroll enroll, DFEnroll source, bool supportIC)
        {
            enroll.DIN = source.DIN;
            enroll.BackupNumber = source.BackupNumber;
            enroll.Privilege = source.Privilege;
            enroll.Enable = source.Enable;
            enroll.ValidDate = source.ValidDate;
            enroll.InvalidDate = source.InvalidDate;
            enroll.AccessTimeZone = source.TimeAccessZone;
            enroll.UnlockGroup = source.UnlockGroup;
            enroll.UserExtInfo = source.UserExtInfo;
            if (IsNumberEnroll(source.BackupNumber))
            {
                enroll.Password = source.Password.ToString(CultureInfo.InvariantCulture);
                enroll.Fingerprint = string.Empty;
            }
            else
            {
                enroll.Password = string.Empty;
                enroll.Fingerprint = source.Fingerprint == null ? string.Empty : source.Fingerprint.ToString();
            }
        }

        /// <summary>
        /// A stored enrollment in terminal form; the reverse of Convert(Enroll, DorroFen.Enroll,
        /// bool). A password or card number that is not a number in the terminal's range is
        /// sent as 0.
        /// </summary>
        public static void Convert(DFEnroll enroll, Enroll source, bool supportIC)
        {
            enroll.DIN = source.DIN;
            enroll.BackupNumber = source.BackupNumber;
            enroll.Privilege = source.Privilege;
            enroll.Enable = source.Enable;
            enroll.ValidDate = source.ValidDate;
            enroll.InvalidDate = source.InvalidDate;
            enroll.TimeAccessZone = source.AccessTimeZone;
            enroll.UnlockGroup = source.UnlockGroup;
            enroll.UserExtInfo = source.UserExtInfo;
            if (IsNumberEnroll(source.BackupNumber))
            {
                uint number;
                uint.TryParse((source.Password ?? string.Empty).Trim(), NumberStyles.None, CultureInfo.InvariantCulture, out number);
                enroll.Password = number;
                enroll.Fingerprint = string.Empty;
            }
            else
            {
                enroll.Password = 0;
                enroll.Fingerprint = source.Fingerprint ?? string.Empty;
            }
        }

        /// <summary>
        /// Applies the user's own fields (name and the terminal's user settings) to a terminal
        /// enrollment; called after the enrollment conversion, so these win.
        /// </summary>
        public static void Convert(DFEnroll enroll, User user)
        {
            enroll.DIN = user.DIN;
            enroll.UserName = user.UserName;
            enroll.AttType = user.AttType;
            enroll.AccessControl = user.AccessControl;
            enroll.ValidityPeriod = user.ValidityPeriod;
            enroll.UseUserGroupACTZ = user.UseUserGroupACTZ;
            enroll.UseUserGroupVM = user.UseUserGroupVM;
            enroll.Department = user.Department;
            enroll.UserGroup = user.UserGroup;
            enroll.TimeAccessZone = user.AccessTimeZone;
            enroll.ValidDate = user.ValidDate;
            enroll.InvalidDate = user.InvalidDate;
        }

        /// <summary>
        /// Applies the user to every entry of the list (the list holds that user's entries; the
        /// entries take the user's DIN).
        /// </summary>
        public static void Convert(List<DFEnroll> enrolls, User user)
        {
            foreach (DFEnroll enroll in enrolls)
                Convert(enroll, user);
        }

        /// <summary>
        /// Makes the enrollment a blank one, carrying no fingerprint, password or card, so that
        /// a user without enrollments still reaches the terminal with its name.
        /// </summary>
        public static void Convert(DFEnroll enroll)
        {
            enroll.BackupNumber = 0;
            enroll.Fingerprint = string.Empty;
            enroll.Password = 0;
            enroll.Privilege = 0;
            enroll.Enable = true;
            enroll.ValidDate = DorroFen.ZDC2911Utils.DeviceMinDateValue;
            enroll.InvalidDate = DorroFen.ZDC2911Utils.DeviceMaxDateValue;
        }

        /// <summary>
        /// Appends a blank enrollment of the user to the list (see Convert(DorroFen.Enroll)).
        /// </summary>
        public static void DefaultEnroll(List<DFEnroll> enrolls, User user)
        {
            DFEnroll enroll = new DFEnroll();
            Convert(enroll);
            Convert(enroll, user);
            enrolls.Add(enroll);
        }

        /// <summary>
        /// A user read from a terminal file or download, from its first enrollment.
        /// </summary>
        public static void Convert(User user, DFEnroll source)
        {
            user.DIN = source.DIN;
            user.UserName = string.IsNullOrEmpty(source.UserName) ? source.DIN.ToString() : source.UserName;
            user.AttType = source.AttType;
            user.AccessControl = source.AccessControl;
            user.ValidityPeriod = source.ValidityPeriod;
            user.UseUserGroupACTZ = source.UseUserGroupACTZ;
            user.UseUserGroupVM = source.UseUserGroupVM;
            user.Department = source.Department;
            user.UserGroup = source.UserGroup;
            user.AccessTimeZone = source.TimeAccessZone;
            user.ValidDate = source.ValidDate;
            user.InvalidDate = source.InvalidDate;
        }

        /// <summary>
        /// Appends the terminal enrollments to the stored list, converted.
        /// </summary>
        public static void Convert(List<Enroll> enrolls, List<DFEnroll> source)
        {
            foreach (DFEnroll item in source)
            {
                Enroll enroll = new Enroll();
                Convert(enroll, item, false);
                enrolls.Add(enroll);
            }
        }

        /// <summary>
        /// Appends the stored enrollments to the terminal list, converted.
        /// </summary>
        public static void Convert(List<DFEnroll> enrolls, List<Enroll> source)
        {
            foreach (Enroll item in source)
            {
                DFEnroll enroll = new DFEnroll();
                Convert(enroll, item, false);
                enrolls.Add(enroll);
            }
        }

        /// <summary>
        /// A downloaded or live log as an attendance record; its type comes from the verify mode.
        /// </summary>
        public static void Convert(AttRecord record, DFRecord source)
        {
            record.DN = source.DN;
            record.DIN = source.DIN;
            record.Clock = source.Clock;
            record.VerifyMode = source.VerifyMode;
            record.Action = source.Action;
            record.JobCode = source.JobCode;
            record.AntiPassback = source.Antipassback;
            record.AttTypeId = GetAttTypeIdByVerifyMode(source.VerifyMode);
            // A live punch carries the terminal's MAC, which the monitors show and post.
            if (source.ExtInfo != null)
                record.Remark = source.ExtInfo;
        }

        /// <summary>
        /// The punch type (an H item) of a terminal verify mode: the H item whose Remark holds
        /// the terminal's code, H01 (a plain duty punch) when none does.
        /// </summary>
        private static string GetAttTypeIdByVerifyMode(int verifyMode)
        {
            string code = verifyMode.ToString(CultureInfo.InvariantCulture);
            foreach (AttTypeItem item in AttTypeItem.GetAttTypeItems("H"))
            {
                if (item.Remark != null && item.Remark.Trim() == code) return item.ID;
            }
            return "H01";
        }

        /// <summary>
        /// Sets the type of a record read from a USB-disk log file. The file's letter codes are
        /// read as verify modes 30 to 35: S on duty (H05), E off duty (H06), A overtime in (H07),
        /// F overtime out (H08), I back from going out (H10), O going out (H09). Other modes are
        /// looked up like downloaded logs.
        /// </summary>
        public static void SetUsbDataAttType(AttRecord record)
        {
            switch (record.VerifyMode)
            {
                case 30: record.AttTypeId = "H05"; break;
                case 31: record.AttTypeId = "H06"; break;
                case 32: record.AttTypeId = "H07"; break;
                case 33: record.AttTypeId = "H08"; break;
                case 34: record.AttTypeId = "H10"; break;
                case 35: record.AttTypeId = "H09"; break;
                default: record.AttTypeId = GetAttTypeIdByVerifyMode(record.VerifyMode); break;
            }
        }

        /// <summary>
        /// How a punch was verified. The action is a set of bits: 1 fingerprint, 2 password,
        /// 4 card, 16 face; 0 is unknown.
        /// </summary>
        public static string GetAction(int action)
        {
            List<string> parts = new List<string>();
            if ((action & 1) != 0) parts.Add(Labels.Fingerprint);
            if ((action & 2) != 0) parts.Add(Labels.Password);
            if ((action & 4) != 0) parts.Add(Labels.Card);
            if ((action & 16) != 0) parts.Add(Labels.Face);
            if (parts.Count == 0) return Labels.Unknown;
            return string.Join("+", parts.ToArray());
        }

        /// <summary>
        /// The names of the user-defined punch types H27 (1) and H28 (2), as stored.
        /// </summary>
        public static string GetUserDefinedString(int index)
        {
            string id = index == 1 ? "H27" : "H28";
            AttTypeItem item = AttTypeItem.GetAttTypeItem(id);
            if (item != null && !string.IsNullOrEmpty(item.Name)) return item.Name;
            return Res.Att.ResourceManager.GetString(id);
        }

        /// <summary>
        /// Copies the door settings read from or written to a terminal into the device's cached
        /// copy.
        /// </summary>
        public static void Convert(AccessControlSettings settings, DFAccessControlSettings source)
        {
            settings.Wiegand = source.Wiegand;
            settings.HijackOpen = source.HijackOpen;
            settings.HijackAlarm = source.HijackAlarm;
            settings.AntiPassback = source.AntiPassback;
            settings.FireAlarm = source.FireAlarm;
            settings.HijackFpNo = source.HijackFpNo;
            settings.EnableAntiHijack = source.EnableAntiHijack;
            settings.Lock2Control = source.Lock2Control;
            settings.HijackPassword = source.HijackPassword;
            settings.Lock1OpenDelay = source.Lock1OpenDelay;
            settings.CheckDoor1Status = source.CheckDoor1Status;
            settings.Lock1OpenOvertimeAlarm = source.Lock1OpenOvertimeAlarm;
            settings.Lock1IllegalOpenAlarm = source.Lock1IllegalOpenAlarm;
            settings.Lock2OpenDelay = source.Lock2OpenDelay;
            settings.CheckDoor2Status = source.CheckDoor2Status;
            settings.Lock2OpenOvertimeAlarm = source.Lock2OpenOvertimeAlarm;
            settings.Lock2IllegalOpenAlarm = source.Lock2IllegalOpenAlarm;
            settings.MultOpen = source.MultOpen;
            settings.LinkageOpen = source.LinkageOpen;
            settings.LinkageAlarm = source.LinkageAlarm;
            settings.Unlock1PassGroup = source.Unlock1PassGroup;
            settings.Unlock2PassGroup = source.Unlock2PassGroup;
            settings.EnableRelayAlarm = source.EnableRelayAlarm;
            settings.Res1 = source.Res1;
            settings.Res2 = source.Res2;
        }

        #endregion

        #region Terminal byte tables: pass times, group times, time zones, messages

        // A terminal holds 32 pass times, 32 groups and 32 weekly zones, numbered 0 to 31, which
        // are the IDs of the stored PassTime, GroupTime and AreaTime of the device. Number 0 is
        // "Passes" (all day) and 31 "NoEntry". An entry the device does not use is 00:00-00:00
        // for a pass time, and points at NoEntry (31) for a group slot or a zone day.
        //   pass times: 64 TimeSpans, start and end of pass time i at 2i and 2i+1;
        //   groups: 320 bytes, 10 pass-time numbers per group, group g at bytes 10g..10g+9;
        //   zones: 224 bytes, 7 group numbers per zone (Sunday first), zone z at bytes 7z..7z+6.
        private const int TableSize = 32;
        private const int PassesId = 0;
        private const int NoEntryId = 31;
        private const int GroupSlots = 10;
        private const int WeekDays = 7;

        private static string DefaultItemName(int id, string label)
        {
            if (id == PassesId) return "Passes";
            if (id == NoEntryId) return "NoEntry";
            return string.Format("{0} {1}", label, id);
        }

        /// <summary>
        /// The pass times of a device in terminal form (64 start/end times).
        /// </summary>
        public static void Convert(List<TimeSpan> times, List<PassTime> passTimes)
        {
            times.Clear();
            for (int i = 0; i < TableSize * 2; i++) times.Add(TimeSpan.Zero);
            foreach (PassTime passTime in passTimes)
            {
                if (passTime == null || passTime.ID < 0 || passTime.ID >= TableSize) continue;
                times[passTime.ID * 2] = new TimeSpan(passTime.StartTime.Hour, passTime.StartTime.Minute, 0);
                times[passTime.ID * 2 + 1] = new TimeSpan(passTime.EndTime.Hour, passTime.EndTime.Minute, 0);
            }
        }

        /// <summary>
        /// Stores the pass times read from terminal dn: used entries are saved (keeping the
        /// names already given), unused ones are removed; Passes and NoEntry always stay.
        /// </summary>
        public static void ConvertToPassTime(List<TimeSpan> times, int dn)
        {
            for (int id = 0; id < TableSize && id * 2 + 1 < times.Count; id++)
            {
                TimeSpan start = times[id * 2];
                TimeSpan end = times[id * 2 + 1];
                PassTime existing = PassTime.GetPassTime(dn, id);
                bool used = id == PassesId || id == NoEntryId || start != TimeSpan.Zero || end != TimeSpan.Zero;
                if (!used)
                {
                    if (existing != null) existing.Delete();
                    continue;
                }
                PassTime passTime = existing;
                if (passTime == null)
                {
                    passTime = new PassTime();
                    passTime.DN = dn;
                    passTime.ID = id;
                    passTime.ItemName = DefaultItemName(id, Labels.PassSegment);
                }
                passTime.StartTime = DateTime.Today.Add(new TimeSpan(start.Hours, start.Minutes, 0));
                passTime.EndTime = DateTime.Today.Add(new TimeSpan(end.Hours, end.Minutes, 0));
                passTime.IsNew = false;
                passTime.Save();
            }
        }

        /// <summary>
        /// The groups of a device in terminal form (320 bytes).
        /// </summary>
        public static void Convert(byte[] bytes, List<GroupTime> groupTimes)
        {
            for (int i = 0; i < bytes.Length; i++) bytes[i] = NoEntryId;
            foreach (GroupTime groupTime in groupTimes)
            {
                if (groupTime == null || groupTime.ID < 0 || groupTime.ID >= TableSize) continue;
                for (int slot = 0; slot < GroupSlots; slot++)
                {
                    int index = groupTime.ID * GroupSlots + slot;
                    if (index >= bytes.Length) break;
                    PassTime passTime = groupTime.PassTimes[slot];
                    bytes[index] = (byte)(passTime != null && passTime.ID >= 0 && passTime.ID < TableSize ? passTime.ID : NoEntryId);
                }
            }
        }

        /// <summary>
        /// Stores the groups read from terminal dn (after its pass times). A group whose slots
        /// all point at NoEntry is unused and removed, except the groups Passes and NoEntry. A
        /// slot naming a pass time the device has not stored points at NoEntry.
        /// </summary>
        public static void ConvertToGroupTime(byte[] bytes, int dn)
        {
            PassTime noEntry = PassTime.GetPassTime(dn, NoEntryId);
            for (int id = 0; id < TableSize && (id + 1) * GroupSlots <= bytes.Length; id++)
            {
                bool used = id == PassesId || id == NoEntryId;
                for (int slot = 0; slot < GroupSlots && !used; slot++)
                    used = bytes[id * GroupSlots + slot] != NoEntryId;
                GroupTime existing = GroupTime.GetGroupTime(dn, id);
                if (!used)
                {
                    if (existing != null) existing.Delete();
                    continue;
                }
                GroupTime groupTime = existing;
                if (groupTime == null)
                {
                    groupTime = new GroupTime();
                    groupTime.DN = dn;
                    groupTime.ID = id;
                    groupTime.ItemName = DefaultItemName(id, Labels.PassGroup);
                }
                bool complete = true;
                for (int slot = 0; slot < GroupSlots; slot++)
                {
                    PassTime passTime = PassTime.GetPassTime(dn, bytes[id * GroupSlots + slot]) ?? noEntry;
                    if (passTime == null) complete = false;
                    groupTime.PassTimes[slot] = passTime;
                }
                if (!complete) continue;
                groupTime.IsNew = false;
                groupTime.Save();
            }
        }

        private static GroupTime[] GetWeek(AreaTime areaTime)
        {
            return new GroupTime[] { areaTime.Sunday, areaTime.Monday, areaTime.Tuesday, areaTime.Wednesday,
                areaTime.Thursday, areaTime.Friday, areaTime.Saturday };
        }

        /// <summary>
        /// The weekly access time zones of a device in terminal form (224 bytes).
        /// </summary>
        public static void Convert(byte[] bytes, List<AreaTime> areaTimes)
        {
            for (int i = 0; i < bytes.Length; i++) bytes[i] = NoEntryId;
            foreach (AreaTime areaTime in areaTimes)
            {
                if (areaTime == null || areaTime.ID < 0 || areaTime.ID >= TableSize) continue;
                GroupTime[] week = GetWeek(areaTime);
                for (int day = 0; day < WeekDays; day++)
                {
                    int index = areaTime.ID * WeekDays + day;
                    if (index >= bytes.Length) break;
                    GroupTime group = week[day];
                    bytes[index] = (byte)(group != null && group.ID >= 0 && group.ID < TableSize ? group.ID : NoEntryId);
                }
            }
        }

        /// <summary>
        /// Stores the weekly zones read from terminal dn (after its groups). A zone whose days all
        /// point at NoEntry is unused and removed, except the zones Passes and NoEntry.
        /// </summary>
        public static void ConvertToAreaTime(byte[] bytes, int dn)
        {
            List<AreaTime> stored = AreaTime.GetAreaTimes(dn);
            GroupTime noEntry = GroupTime.GetGroupTime(dn, NoEntryId);
            for (int id = 0; id < TableSize && (id + 1) * WeekDays <= bytes.Length; id++)
            {
                bool used = id == PassesId || id == NoEntryId;
                for (int day = 0; day < WeekDays && !used; day++)
                    used = bytes[id * WeekDays + day] != NoEntryId;
                AreaTime existing = stored.Find(delegate (AreaTime a) { return a.ID == id; });
                if (!used)
                {
                    if (existing != null) existing.Delete();
                    continue;
                }
                AreaTime areaTime = existing;
                if (areaTime == null)
                {
                    areaTime = new AreaTime();
                    areaTime.DN = dn;
                    areaTime.ID = id;
                    areaTime.ItemName = DefaultItemName(id, Labels.PassZone);
                }
                GroupTime[] week = new GroupTime[WeekDays];
                bool complete = true;
                for (int day = 0; day < WeekDays; day++)
                {
                    week[day] = GroupTime.GetGroupTime(dn, bytes[id * WeekDays + day]) ?? noEntry;
                    if (week[day] == null) complete = false;
                }
                if (!complete) continue;
                areaTime.Sunday = week[0];
                areaTime.Monday = week[1];
                areaTime.Tuesday = week[2];
                areaTime.Wednesday = week[3];
                areaTime.Thursday = week[4];
                areaTime.Friday = week[5];
                areaTime.Saturday = week[6];
                areaTime.IsNew = false;
                areaTime.Save();
            }
        }

        // The message table is 10 messages of 84 bytes:
        //   0 valid (0/1), 1 type (0 everyone, 1 one person), 2 sound, 3 reserved,
        //   4..11 the person's DIN (little-endian), 12..17 start and 18..23 end as
        //   year-2000, month, day, hour, minute, second, 24..83 the text, UTF-16LE, 30 characters.
        private const int MessageSize = 84;
        private const int MessageTextOffset = 24;
        private const int MessageTextChars = 30;

        private static void WriteMessageDate(byte[] data, int offset, DateTime value)
        {
            data[offset] = (byte)Math.Max(0, Math.Min(255, value.Year - 2000));
            data[offset + 1] = (byte)value.Month;
            data[offset + 2] = (byte)value.Day;
            data[offset + 3] = (byte)value.Hour;
            data[offset + 4] = (byte)value.Minute;
            data[offset + 5] = (byte)value.Second;
        }

        private static DateTime ReadMessageDate(byte[] data, int offset)
        {
            try
            {
                return new DateTime(2000 + data[offset], data[offset + 1], data[offset + 2],
                    data[offset + 3], data[offset + 4], data[offset + 5]);
            }
            catch (ArgumentOutOfRangeException)
            {
                return DorroFen.ZDC2911Utils.DeviceMinDateValue;
            }
        }

        /// <summary>
        /// Reads the terminal's message table into the messages (as many as both hold).
        /// </summary>
        public static void Convert(DeviceMessage[] messages, byte[] data)
        {
            for (int i = 0; i < messages.Length && (i + 1) * MessageSize <= data.Length; i++)
            {
                int offset = i * MessageSize;
                DeviceMessage message = messages[i] ?? new DeviceMessage();
                message.Valid = data[offset] != 0;
                message.Type = data[offset + 1];
                message.Sound = data[offset + 2];
                message.Belong = BitConverter.ToUInt64(data, offset + 4);
                message.StartTime = ReadMessageDate(data, offset + 12);
                message.EndTime = ReadMessageDate(data, offset + 18);
                string text = Encoding.Unicode.GetString(data, offset + MessageTextOffset, MessageTextChars * 2);
                int end = text.IndexOf('\0');
                message.Content = end >= 0 ? text.Substring(0, end) : text;
                messages[i] = message;
            }
        }

        /// <summary>
        /// Writes the messages into the terminal's message table (840 bytes for 10).
        /// </summary>
        public static void Convert(ref byte[] data, DeviceMessage[] messages)
        {
            if (data == null || data.Length < messages.Length * MessageSize)
                data = new byte[messages.Length * MessageSize];
            Array.Clear(data, 0, data.Length);
            for (int i = 0; i < messages.Length; i++)
            {
                DeviceMessage message = messages[i];
                if (message == null) continue;
                int offset = i * MessageSize;
                data[offset] = (byte)(message.Valid ? 1 : 0);
                data[offset + 1] = (byte)message.Type;
                data[offset + 2] = (byte)message.Sound;
                Array.Copy(BitConverter.GetBytes(message.Belong), 0, data, offset + 4, 8);
                WriteMessageDate(data, offset + 12, message.StartTime);
                WriteMessageDate(data, offset + 18, message.EndTime);
                string text = message.Content ?? string.Empty;
                if (text.Length > MessageTextChars) text = text.Substring(0, MessageTextChars);
                byte[] textBytes = Encoding.Unicode.GetBytes(text);
                Array.Copy(textBytes, 0, data, offset + MessageTextOffset, textBytes.Length);
            }
        }

        #endregion

        #region Text, IDs and lookups

        /// <summary>
        /// A decimal card number as hex (upper case); text that is not a number comes back as is.
        /// </summary>
        public static string DecToHex(string value)
        {
            ulong number;
            if (ulong.TryParse((value ?? string.Empty).Trim(), NumberStyles.None, CultureInfo.InvariantCulture, out number))
                return number.ToString("X");
            return value;
        }

        /// <summary>
        /// A hex card number as decimal; text that is not hex comes back as is.
        /// </summary>
        public static string HexToDec(string value)
        {
            ulong number;
            if (ulong.TryParse((value ?? string.Empty).Trim(), NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out number))
                return number.ToString(CultureInfo.InvariantCulture);
            return value;
        }

        /// <summary>
        /// The bytes as hex pairs separated by spaces, for log lines.
        /// </summary>
        public static string ConvertByteToHex(byte[] bytes)
        {
            if (bytes == null) return string.Empty;
            return BitConverter.ToString(bytes).Replace('-', ' ');
        }

        /// <summary>
        /// The name of the segment, shift or shift group a user's AttId names; empty when none.
        /// </summary>
        public static string GetDefaultAttTypeValueName(string attId)
        {
            if (string.IsNullOrEmpty(attId)) return string.Empty;
            Segment segment = Segment.GetSegment(attId);
            if (segment != null) return segment.Name;
            Shift shift = Shift.GetShift(attId);
            if (shift != null) return shift.Name;
            ShiftGroup group = ShiftGroup.GetShiftGroup(attId);
            if (group != null) return group.Name;
            return string.Empty;
        }

        /// <summary>
        /// The ID of the segment with this name, "" when there is none.
        /// </summary>
        public static string GetShiftID(string name)
        {
            foreach (Segment segment in Segment.Segments)
            {
                if (segment.Name == name) return segment.ID;
            }
            return string.Empty;
        }

        /// <summary>
        /// Looks a default attendance value (segment, shift or shift group) up by name, or by ID
        /// when the text is one. asId gives its ID for storing; otherwise its name as checked
        /// text. Unknown text gives "".
        /// </summary>
        public static string GetShiftValue(string text, bool asId)
        {
            string value = (text ?? string.Empty).Trim();
            if (value.Length == 0) return string.Empty;
            foreach (Segment segment in Segment.Segments)
            {
                if (segment.Name == value || segment.ID == value) return asId ? segment.ID : segment.Name;
            }
            foreach (Shift shift in Shift.Shifts)
            {
                if (shift.Name == value || shift.ID == value) return asId ? shift.ID : shift.Name;
            }
            foreach (ShiftGroup group in ShiftGroup.ShiftGroups)
            {
                if (group.Name == value || group.ID == value) return asId ? group.ID : group.Name;
            }
            return string.Empty;
        }

        /// <summary>
        /// The ID of the department with this name (or this ID). An unknown name gives the root
        /// department with fallbackToRoot, "" without.
        /// </summary>
        public static string GetDeptValue(string name, bool fallbackToRoot)
        {
            string value = (name ?? string.Empty).Trim();
            foreach (Dept dept in Dept.Depts)
            {
                if (dept.Name == value || dept.ID == value) return dept.ID;
            }
            if (!fallbackToRoot) return string.Empty;
            foreach (Dept dept in Dept.Depts)
            {
                if (string.IsNullOrEmpty(dept.ParentId) || dept.ParentId == dept.ID) return dept.ID;
            }
            return Dept.Depts.Count > 0 ? Dept.Depts[0].ID : string.Empty;
        }

        /// <summary>
        /// The shift the user is scheduled for on that day, "" when not scheduled.
        /// </summary>
        public static string GetShiftRecordShiftId(DateTime day, User user, List<ShiftRecord> shiftRecords)
        {
            if (user == null || shiftRecords == null) return string.Empty;
            foreach (ShiftRecord record in shiftRecords)
            {
                if (record.UID == user.UID && record.DutyDay.Date == day.Date) return record.ShiftId;
            }
            return string.Empty;
        }

        /// <summary>
        /// The column settings of a report for a user (-65535: the defaults); onlyVisible keeps
        /// the shown columns.
        /// </summary>
        public static List<UserColumn> GetColumnValues(int uid, string reportId, bool onlyVisible)
        {
            List<UserColumn> columns = AttService.GetUserReportColumn(uid, reportId) ?? new List<UserColumn>();
            if (onlyVisible) columns = columns.FindAll(delegate (UserColumn c) { return c.Visible; });
            return columns;
        }

        #endregion

        #region User lists

        /// <summary>
        /// The users whose lock-out (resigned) state is isLockOut.
        /// </summary>
        public static List<User> FilterUsers(List<User> users, bool isLockOut)
        {
            List<User> result = new List<User>();
            if (users == null) return result;
            foreach (User user in users)
            {
                if (user.IsLockedOut == isLockOut) result.Add(user);
            }
            return result;
        }

        /// <summary>
        /// users with those of added that are not in it yet (by DIN) appended.
        /// </summary>
        public static List<User> MergeUsers(List<User> users, List<User> added)
        {
            List<User> result = new List<User>(users);
            foreach (User user in added)
            {
                if (!result.Exists(delegate (User u) { return u.DIN == user.DIN; })) result.Add(user);
            }
            return result;
        }

        /// <summary>
        /// users without those that are in removed (by DIN).
        /// </summary>
        public static List<User> DeleteContainUser(List<User> users, List<User> removed)
        {
            return users.FindAll(delegate (User u) { return !removed.Exists(delegate (User r) { return r.DIN == u.DIN; }); });
        }

        /// <summary>
        /// Copies of the users (new objects with the same field values, a shallow copy), so the
        /// list can be changed without touching the cached users; each copy has LastUpdatedUID 3.
        /// </summary>
        public static List<User> GetCopyUsers(List<User> users)
        {
            System.Reflection.MethodInfo clone = typeof(object).GetMethod("MemberwiseClone",
                System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
            List<User> result = new List<User>();
            foreach (User user in users)
            {
                User copy = (User)clone.Invoke(user, null);
                copy.LastUpdatedUID = 3;
                result.Add(copy);
            }
            return result;
        }

        /// <summary>
        /// The users whose UID is in uids.
        /// </summary>
        public static List<User> GetFitterUser(List<int> uids, List<User> users)
        {
            List<User> result = new List<User>();
            foreach (User user in users)
            {
                if (uids.Contains(user.UID)) result.Add(user);
            }
            return result;
        }

        /// <summary>
        /// The number of result days that count neither as attendance nor as absence: days with
        /// nothing scheduled (an empty AttId) or with every result value zero (no work, leave or
        /// absence). The statistics take them off the days of the period.
        /// </summary>
        public static int GetNotAbsenceRecordsCount(List<AttResultRecord> records)
        {
            int count = 0;
            foreach (AttResultRecord record in records)
            {
                if (string.IsNullOrEmpty(record.AttId))
                {
                    count++;
                    continue;
                }
                bool allZero = true;
                foreach (System.Collections.DictionaryEntry entry in record.Values)
                {
                    decimal value;
                    if (entry.Value != null && decimal.TryParse(System.Convert.ToString(entry.Value, CultureInfo.InvariantCulture),
                        NumberStyles.Number, CultureInfo.InvariantCulture, out value) && value != decimal.Zero)
                    {
                        allZero = false;
                        break;
                    }
                }
                if (allZero) count++;
            }
            return count;
        }

        /// <summary>
        /// The terminal numbers of the place at a position of the place filter: 1..n are the
        /// places in Place.Places order, n+1 ("Unknown") the terminals of no known place.
        /// </summary>
        public static List<int> GetDnList(int placeIndex)
        {
            List<int> dns = new List<int>();
            List<Place> places = Place.Places;
            foreach (Device device in Device.Devices)
            {
                bool match;
                if (placeIndex >= 1 && placeIndex <= places.Count)
                    match = device.PlaceId == places[placeIndex - 1].ID;
                else
                    match = !places.Exists(delegate (Place p) { return p.ID == device.PlaceId; });
                if (match) dns.Add(device.DN);
            }
            return dns;
        }

        /// <summary>
        /// A new user for a DIN first seen on a terminal: in the root department, with the
        /// default rule list and weekend.
        /// </summary>
        private static User NewTerminalUser(ulong din)
        {
            User user = new User();
            user.IsNew = true;
            user.DIN = din;
            user.PIN = din.ToString(CultureInfo.InvariantCulture);
            user.UserName = din.ToString(CultureInfo.InvariantCulture);
            user.DeptId = GetDeptValue(string.Empty, true);
            AttRuleList rule = AttRuleList.GetDefaultRuleList();
            if (rule != null) user.RuleId = rule.ID;
            Weekend weekend = Weekend.GetDefaultWeekend();
            if (weekend != null) user.WeekendId = weekend.ID;
            return user;
        }

        /// <summary>
        /// Saves the user of a downloaded enrollment: a DIN not known yet becomes a new user; a
        /// known user takes the terminal's name (when it has one) and user settings.
        /// </summary>
        public static void SaveUserInfo(DFEnroll enroll)
        {
            if (enroll == null) return;
            User user = User.GetUserByDIN(enroll.DIN);
            if (user == null) user = NewTerminalUser(enroll.DIN);
            string oldName = user.UserName;
            Convert(user, enroll);
            if (string.IsNullOrEmpty(enroll.UserName) && !string.IsNullOrEmpty(oldName)) user.UserName = oldName;
            user.Save();
        }

        /// <summary>
        /// Saves a user reported by a terminal over the network (name and comment).
        /// </summary>
        public static void SaveUserInfo(Riss.Devices.User deviceUser)
        {
            if (deviceUser == null) return;
            User user = User.GetUserByDIN(deviceUser.DIN);
            if (user == null) user = NewTerminalUser(deviceUser.DIN);
            if (!string.IsNullOrEmpty(deviceUser.UserName)) user.UserName = deviceUser.UserName;
            if (deviceUser.Comment != null) user.Comment = deviceUser.Comment;
            user.Save();
        }

        #endregion

        #region Images and photos

        /// <summary>
        /// The image fitted into width x height (aspect kept, white margins), with the caption
        /// written along the bottom when there is one.
        /// </summary>
        public static Image ChangeImageSizes(Image image, int width, int height, string caption)
        {
            Bitmap result = new Bitmap(Math.Max(1, width), Math.Max(1, height));
            using (Graphics g = Graphics.FromImage(result))
            {
                g.Clear(Color.White);
                g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                if (image != null && image.Width > 0 && image.Height > 0)
                {
                    float scale = Math.Min((float)width / image.Width, (float)height / image.Height);
                    int w = (int)(image.Width * scale);
                    int h = (int)(image.Height * scale);
                    g.DrawImage(image, (width - w) / 2, (height - h) / 2, w, h);
                }
                if (!string.IsNullOrEmpty(caption))
                {
                    using (Font font = new Font(FontFamily.GenericSansSerif, Math.Max(6f, height / 16f), GraphicsUnit.Pixel))
                    using (SolidBrush back = new SolidBrush(Color.FromArgb(160, Color.Black)))
                    {
                        SizeF size = g.MeasureString(caption, font, width);
                        float top = height - size.Height;
                        g.FillRectangle(back, 0, top, width, size.Height);
                        g.DrawString(caption, font, Brushes.White, new RectangleF(0, top, width, size.Height));
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Writes the image of the stream to outFile as a JPEG fitted into width x height, lowering
        /// the quality until the file is at most maxBytes (or the lowest quality is reached).
        /// </summary>
        public static bool GetPicThumbnail(Stream stream, string outFile, int width, int height, int maxBytes)
        {
            try
            {
                stream.Position = 0;
                using (Image source = Image.FromStream(stream))
                using (Image fitted = ChangeImageSizes(source, width, height, null))
                {
                    ImageCodecInfo jpeg = null;
                    foreach (ImageCodecInfo codec in ImageCodecInfo.GetImageEncoders())
                    {
                        if (codec.FormatID == ImageFormat.Jpeg.Guid) jpeg = codec;
                    }
                    byte[] bytes = null;
                    for (long quality = 90; quality >= 5; quality -= 10)
                    {
                        using (MemoryStream ms = new MemoryStream())
                        {
                            if (jpeg != null)
                            {
                                EncoderParameters parameters = new EncoderParameters(1);
                                parameters.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, quality);
                                fitted.Save(ms, jpeg, parameters);
                            }
                            else
                            {
                                fitted.Save(ms, ImageFormat.Jpeg);
                            }
                            bytes = ms.ToArray();
                        }
                        if (bytes.Length <= maxBytes || jpeg == null) break;
                    }
                    File.WriteAllBytes(outFile, bytes);
                    return bytes.Length <= maxBytes;
                }
            }
            catch (Exception ex)
            {
                WriteLog(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Lets the user pick an image file and puts it into the image, cut down to the avatar
        /// size. Nothing changes when the dialog is cancelled or the file is not an image.
        /// </summary>
        public static void SelectUserImage(ImageBin imageBin)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = "Image files (*.jpg;*.jpeg;*.png;*.bmp;*.gif)|*.jpg;*.jpeg;*.png;*.bmp;*.gif";
                if (dialog.ShowDialog() != DialogResult.OK) return;
                try
                {
                    using (Image image = Image.FromFile(dialog.FileName))
                    using (Image avatar = ImageBin.ConvertImageToAvatarSize(image, 480, 640))
                    using (MemoryStream ms = new MemoryStream())
                    {
                        avatar.Save(ms, ImageFormat.Jpeg);
                        byte[] data = ms.ToArray();
                        imageBin.Data = data;
                        imageBin.Length = data.Length;
                    }
                }
                catch (Exception ex)
                {
                    ShowMessage(Messages.OpenFileFailed + Environment.NewLine + ex.Message, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// The photo slot as enrollment text: little-endian 32-bit words as 8 hex digits and a
        /// space each, the form fingerprint templates use.
        /// </summary>
        public static string MakeLongePhoto_2(byte[] photo)
        {
            byte[] padded = new byte[(photo.Length + 3) / 4 * 4];
            Array.Copy(photo, padded, photo.Length);
            StringBuilder sb = new StringBuilder(padded.Length / 4 * 9);
            for (int i = 0; i < padded.Length; i += 4)
            {
                sb.Append(BitConverter.ToInt32(padded, i).ToString("X8"));
                sb.Append(' ');
            }
            return sb.ToString();
        }

        /// <summary>
        /// The photo slot (maxPhotoLength bytes) back from its enrollment text; the reverse of
        /// MakeLongePhoto_2. Missing words are zero.
        /// </summary>
        public static byte[] GetByteOffPhoto_2(string text)
        {
            byte[] result = new byte[maxPhotoLength];
            if (string.IsNullOrEmpty(text)) return result;
            string[] words = text.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            for (int i = 0; i < words.Length && i * 4 < result.Length; i++)
            {
                int word = int.Parse(words[i], NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture);
                byte[] bytes = BitConverter.GetBytes(word);
                Array.Copy(bytes, 0, result, i * 4, Math.Min(4, result.Length - i * 4));
            }
            return result;
        }

        /// <summary>
        /// Fetches the operated terminal's photo of a punch and stores it where the punch photos
        /// are kept (AttImage: UserData\photo-log\yyyy\MM\dd\yyMMdd-HHmmss-DIN.jpg), asking the
        /// terminal for it by that file name. False when the terminal has no photo of it.
        /// </summary>
        public static bool SaveUserPhoto(AttRecord record)
        {
            DorroFen.Device terminal = Device.Operate;
            if (terminal == null || record == null) return false;
            string folder = Path.Combine(Path.Combine(Path.Combine(AttImage.PhotoFolder, record.Clock.Year.ToString(CultureInfo.InvariantCulture)),
                record.Clock.ToString("MM", CultureInfo.InvariantCulture)), record.Clock.ToString("dd", CultureInfo.InvariantCulture));
            string name = string.Format(CultureInfo.InvariantCulture, "{0:yyMMdd-HHmmss}-{1}.jpg", record.Clock, record.DIN);
            try
            {
                byte[] data = terminal.GetAttImage(name);
                if (data == null || data.Length == 0) return false;
                if (!Directory.Exists(folder)) Directory.CreateDirectory(folder);
                File.WriteAllBytes(Path.Combine(folder, name), data);
                return true;
            }
            catch (Exception ex)
            {
                WriteLog(ex.Message);
                return false;
            }
        }

        #endregion

        #region Excel and text export

        /// <summary>
        /// OLE DB connection string of an Excel file (the first row holds the column names).
        /// </summary>
        private static string GetExcelConnectionString(string file)
        {
            string provider = Is64bitOS() ? "Microsoft.ACE.OLEDB.12.0" : "Microsoft.Jet.OLEDB.4.0";
            string version = Is64bitOS() ? "Excel 12.0" : "Excel 8.0";
            return string.Format("Provider={0};Data Source={1};Extended Properties='{2};HDR=Yes'", provider, file, version);
        }

        /// <summary>
        /// A column name usable in Excel SQL: no brackets, dots or quotes, unique in the sheet.
        /// </summary>
        private static string GetExcelColumnName(string header, List<string> used)
        {
            string name = (header ?? string.Empty).Replace("[", string.Empty).Replace("]", string.Empty)
                .Replace(".", string.Empty).Replace("'", string.Empty).Replace("`", string.Empty).Trim();
            if (name.Length == 0) name = "Column" + (used.Count + 1);
            string unique = name;
            for (int i = 2; used.Contains(unique); i++) unique = name + i;
            used.Add(unique);
            return unique;
        }

        /// <summary>
        /// Creates the sheet in the Excel file and returns the INSERT command with one parameter
        /// per column, in order; the command has no connection yet.
        /// </summary>
        private static OleDbCommand CreateExcelTable(List<string> headers, string connectionString)
        {
            List<string> names = new List<string>();
            StringBuilder create = new StringBuilder("CREATE TABLE [Sheet1] (");
            StringBuilder insert = new StringBuilder("INSERT INTO [Sheet1] VALUES (");
            OleDbCommand command = new OleDbCommand();
            for (int i = 0; i < headers.Count; i++)
            {
                string name = GetExcelColumnName(headers[i], names);
                if (i > 0)
                {
                    create.Append(", ");
                    insert.Append(", ");
                }
                create.AppendFormat("[{0}] Text", name);
                string parameterName = "@p" + i;
                insert.Append(parameterName);
                OleDbParameter parameter = new OleDbParameter();
                parameter.ParameterName = parameterName;
                parameter.Value = DBNull.Value;
                command.Parameters.Add(parameter);
            }
            create.Append(")");
            insert.Append(")");
            using (OleDbConnection connection = new OleDbConnection(connectionString))
            {
                connection.Open();
                using (OleDbCommand createCommand = new OleDbCommand())
                {
                    createCommand.Connection = connection;
                    createCommand.CommandText = create.ToString();
                    createCommand.ExecuteNonQuery();
                }
            }
            command.CommandText = insert.ToString();
            return command;
        }

        /// <summary>
        /// Creates an Excel file whose sheet has a column per visible grid column (header texts)
        /// and returns the INSERT command whose parameters take the visible columns' values in
        /// order; connectionString opens the file. Null when the file cannot be made.
        /// </summary>
        public static OleDbCommand CreateExcelTable(DataGridView grid, out string connectionString, string file)
        {
            connectionString = GetExcelConnectionString(file);
            try
            {
                string folder = Path.GetDirectoryName(LocalPath(file));
                if (!string.IsNullOrEmpty(folder) && !Directory.Exists(folder)) Directory.CreateDirectory(folder);
                List<string> headers = new List<string>();
                foreach (DataGridViewColumn column in grid.Columns)
                {
                    if (column.Visible) headers.Add(column.HeaderText);
                }
                return CreateExcelTable(headers, connectionString);
            }
            catch (Exception ex)
            {
                WriteLog(ex.Message);
                return null;
            }
        }

        /// <summary>
        /// The names of the sheets of an open Excel connection, first sheet first.
        /// </summary>
        private static string GetFirstSheetName(DbConnection connection)
        {
            try
            {
                DataTable tables = connection.GetSchema("Tables");
                foreach (DataRow row in tables.Rows)
                {
                    string name = System.Convert.ToString(row["TABLE_NAME"]);
                    if (!string.IsNullOrEmpty(name)) return name.Trim('\'');
                }
            }
            catch (Exception ex)
            {
                WriteLog(ex.Message);
            }
            return "Sheet1$";
        }

        /// <summary>
        /// The first sheet of an Excel file, its first row giving the column names.
        /// </summary>
        public static DataTable GetExcelTable(string file)
        {
            DataTable table = new DataTable();
            using (OleDbConnection connection = new OleDbConnection(GetExcelConnectionString(file)))
            {
                connection.Open();
                string sheet = GetFirstSheetName(connection);
                using (OleDbCommand command = new OleDbCommand())
                {
                    command.Connection = connection;
                    command.CommandText = string.Format("SELECT * FROM [{0}]", sheet);
                    using (OleDbDataAdapter adapter = new OleDbDataAdapter(command))
                    {
                        adapter.Fill(table);
                    }
                }
            }
            return table;
        }

        /// <summary>
        /// The column names (header row) of the first sheet of an Excel file.
        /// </summary>
        public static List<string> GetExcelTableSchema(string file)
        {
            List<string> columns = new List<string>();
            foreach (DataColumn column in GetExcelTable(file).Columns)
                columns.Add(column.ColumnName);
            return columns;
        }

        /// <summary>
        /// The visible columns chosen for a text export: all visible ones when columns is empty,
        /// otherwise those whose index (as ReportBaseUC passes them, "0,1,4"), Name or header
        /// text is in the comma-separated list.
        /// </summary>
        private static List<DataGridViewColumn> GetSelectedColumns(DataGridView grid, string columns)
        {
            List<string> chosen = new List<string>();
            foreach (string name in (columns ?? string.Empty).Split(','))
            {
                if (name.Trim().Length > 0) chosen.Add(name.Trim());
            }
            List<DataGridViewColumn> result = new List<DataGridViewColumn>();
            foreach (DataGridViewColumn column in grid.Columns)
            {
                if (!column.Visible) continue;
                if (chosen.Count == 0 || chosen.Contains(column.Index.ToString(CultureInfo.InvariantCulture))
                    || chosen.Contains(column.Name) || chosen.Contains(column.HeaderText))
                    result.Add(column);
            }
            return result;
        }

        /// <summary>
        /// The header line of a text export: the chosen columns' header texts, tab-separated.
        /// </summary>
        public static string GetDataGridViewHeadInfo(DataGridView grid, string columns)
        {
            List<string> headers = new List<string>();
            foreach (DataGridViewColumn column in GetSelectedColumns(grid, columns))
                headers.Add(column.HeaderText);
            return string.Join("\t", headers.ToArray());
        }

        /// <summary>
        /// One line of a text export, ending with a line break: the values (laid out by grid
        /// column index) of the chosen columns, tab-separated.
        /// </summary>
        public static string GetUserSelectedColumnInfo(ArrayList values, DataGridView grid, string columns)
        {
            List<string> cells = new List<string>();
            foreach (DataGridViewColumn column in GetSelectedColumns(grid, columns))
            {
                object value = column.Index < values.Count ? values[column.Index] : null;
                cells.Add(value == null ? string.Empty : System.Convert.ToString(value).Replace('\t', ' ').Replace(Environment.NewLine, " "));
            }
            return string.Join("\t", cells.ToArray()) + Environment.NewLine;
        }

        /// <summary>
        /// The cells of an attendance record in the order of the REP10001 columns (see
        /// Report.CreateRep10001Columns): department, PIN, name, DIN, date, time, punch type,
        /// verification, terminal number, place, remark.
        /// </summary>
        public static ArrayList GetRecordsInfo(AttRecord record)
        {
            User user = record.User;
            string dept = string.Empty;
            string pin = string.Empty;
            string name = string.Empty;
            if (user != null)
            {
                dept = user.Dept == null ? string.Empty : user.Dept.Name;
                pin = user.PIN;
                name = user.UserName;
            }
            string type = Res.Att.ResourceManager.GetString(record.AttTypeId ?? string.Empty);
            if (record.AttTypeId == "H27") type = GetUserDefinedString(1);
            else if (record.AttTypeId == "H28") type = GetUserDefinedString(2);
            string place = string.Empty;
            Device device = Device.GetDevice(record.DN);
            if (device != null)
            {
                Place p = Place.GetPlace(device.PlaceId);
                if (p != null) place = p.Name;
            }
            ArrayList list = new ArrayList();
            list.AddRange(new object[] { dept, pin, name, record.DIN, record.Clock.ToString("yyyy-MM-dd"),
                record.Clock.ToString(Res.Att.FullTimeFormat), type ?? string.Empty, GetAction(record.Action),
                record.DN, place, record.Remark ?? string.Empty });
            return list;
        }

        /// <summary>
        /// The cells of a user in the order of the user export: department, name, PIN, DIN,
        /// card, rule, default attendance value, weekend, sex, register date, title, birthday,
        /// ID number, phone, email, address.
        /// </summary>
        private static object[] GetUserExportRow(User user)
        {
            string card = string.Empty;
            foreach (Enroll enroll in user.Enrolls)
            {
                if (enroll.BackupNumber == 11)
                {
                    card = enroll.Password;
                    break;
                }
            }
            if (!string.IsNullOrEmpty(card) && SysSettings.Instance.HexCardNo) card = DecToHex(card);
            AttRuleList rule = AttRuleList.GetRuleList(user.RuleId);
            Weekend weekend = Weekend.GetWeekend(user.WeekendId);
            string sex = "F".Equals(user.Sex, StringComparison.OrdinalIgnoreCase) ? Labels.Female : Labels.Male;
            return new object[] { user.Dept == null ? string.Empty : user.Dept.Name, user.UserName, user.PIN,
                user.DIN.ToString(CultureInfo.InvariantCulture), card, rule == null ? string.Empty : rule.Name,
                GetDefaultAttTypeValueName(user.AttId), weekend == null ? string.Empty : weekend.Name, sex,
                user.RegisterDate.ToShortDateString(), user.Title, user.Birthday.ToShortDateString(), user.IDNumber,
                user.PhoneNumber, user.Email, user.HomeAddress };
        }

        /// <summary>
        /// Writes the users to an Excel file, a row each under a header row with the captions
        /// the user import recognises. False when the file cannot be written.
        /// </summary>
        public static bool UserExcelExport(List<User> users, string file)
        {
            List<string> headers = new List<string>(new string[] { Labels.Dept.Replace(".", string.Empty), Labels.Username,
                Labels.PIN, Labels.DIN, Labels.CardNumber.Replace(".", string.Empty), Labels.AttRule,
                Labels.DefaultAttTypeValue.Replace(".", string.Empty), Labels.DefaultWeekend, Labels.Sex, Labels.RegisterDate,
                Labels.Title, Labels.Birthday, Labels.IDNumber.Replace(".", string.Empty), Labels.Phone, "Email", Labels.HomeAddress });
            try
            {
                if (File.Exists(file)) File.Delete(file);
                string connectionString = GetExcelConnectionString(file);
                using (OleDbCommand command = CreateExcelTable(headers, connectionString))
                using (OleDbConnection connection = new OleDbConnection(connectionString))
                {
                    command.Connection = connection;
                    connection.Open();
                    foreach (User user in users)
                    {
                        object[] row = GetUserExportRow(user);
                        for (int i = 0; i < row.Length; i++)
                            command.Parameters[i].Value = System.Convert.ToString(row[i]);
                        command.ExecuteNonQuery();
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                WriteLog(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Users of a USB-disk user file (.dat): one user a line, tab-separated DIN, name,
        /// privilege, card number, password (the last three optional). A card or password gives
        /// the user an enrollment (11 card, 10 password). Null when the file cannot be read.
        /// </summary>
        public static List<User> LoadUsbDataFile(string file)
        {
            try
            {
                List<User> users = new List<User>();
                foreach (string line in File.ReadAllLines(file))
                {
                    string[] fields = line.Split('\t');
                    ulong din;
                    if (fields.Length == 0 || !ulong.TryParse(fields[0].Trim(), out din) || din == 0) continue;
                    User user = new User();
                    user.UID = -1;
                    user.IsNew = true;
                    user.DIN = din;
                    user.PIN = din.ToString(CultureInfo.InvariantCulture);
                    user.UserName = fields.Length > 1 && fields[1].Trim().Length > 0 ? fields[1].Trim() : user.PIN;
                    user.AttId = string.Empty;
                    user.RegisterDate = DateTime.Now;
                    int privilege = 0;
                    if (fields.Length > 2) int.TryParse(fields[2].Trim(), out privilege);
                    if (fields.Length > 3 && fields[3].Trim().Length > 0)
                        user.EnrollsFromFile.Add(NewNumberEnroll(din, 11, fields[3].Trim(), privilege));
                    if (fields.Length > 4 && fields[4].Trim().Length > 0)
                        user.EnrollsFromFile.Add(NewNumberEnroll(din, 10, fields[4].Trim(), privilege));
                    users.Add(user);
                }
                return users;
            }
            catch (Exception ex)
            {
                WriteLog(ex.Message);
                return null;
            }
        }

        private static Enroll NewNumberEnroll(ulong din, int backupNumber, string number, int privilege)
        {
            Enroll enroll = new Enroll();
            enroll.DIN = din;
            enroll.BackupNumber = backupNumber;
            enroll.Password = number;
            enroll.Fingerprint = string.Empty;
            enroll.Privilege = privilege;
            enroll.Enable = true;
            return enroll;
        }

        #endregion

        #region Backup and restore of the database

        /// <summary>
        /// The path with the separators of this system: callers build paths with '\\', which
        /// is no separator where the system uses '/'.
        /// </summary>
        private static string LocalPath(string path)
        {
            if (string.IsNullOrEmpty(path) || Path.DirectorySeparatorChar == '\\') return path;
            return path.Replace('\\', Path.DirectorySeparatorChar);
        }

        /// <summary>
        /// The database file of the Access provider (the Data Source of its connection string).
        /// </summary>
        private static string GetAccessDatabaseFile()
        {
            DbConnectionStringBuilder builder = new DbConnectionStringBuilder();
            builder.ConnectionString = LORVIRO.DAL.Utils.ConnectionString;
            object source;
            if (builder.TryGetValue("Data Source", out source)) return System.Convert.ToString(source);
            return string.Empty;
        }

        /// <summary>
        /// A backup file name in the folder: RAMS_AutoBackup_yyyyMMddHHmmssfff.rdb (.bak in SQL
        /// Server mode).
        /// </summary>
        private static string GetBackupFileName(string folder)
        {
            string extension = IsAccess ? ".rdb" : ".bak";
            return Path.Combine(folder, "RAMS_AutoBackup_" + DateTime.Now.ToString("yyyyMMddHHmmssfff") + extension);
        }

        /// <summary>
        /// Backs the database up to path: a copy of the database file (.rdb) for Access, a
        /// SQL Server backup (.bak) otherwise. A folder or empty path gets a time-stamped file
        /// name (empty: AutoBackup beside the program). The backup is logged (LD04) with its
        /// path, which the restore list offers. False when it fails.
        /// </summary>
        public static bool BackupDatabase(string path)
        {
            string target = LocalPath(path);
            if (string.IsNullOrEmpty(target))
                target = GetBackupFileName(Path.Combine(Application.StartupPath, "AutoBackup"));
            else if (Directory.Exists(target) || target.EndsWith(Path.DirectorySeparatorChar.ToString()) || target.EndsWith("/"))
                target = GetBackupFileName(target);
            bool result = false;
            try
            {
                string folder = Path.GetDirectoryName(target);
                if (!string.IsNullOrEmpty(folder) && !Directory.Exists(folder)) Directory.CreateDirectory(folder);
                if (IsAccess)
                {
                    string source = GetAccessDatabaseFile();
                    if (File.Exists(source))
                    {
                        File.Copy(source, target, true);
                        result = true;
                    }
                }
                else
                {
                    result = LORVIRO.DAL.SQLUtils.BackUpDatabase(target, false);
                }
            }
            catch (Exception ex)
            {
                WriteLog(string.Format(Messages.BackupDatabaseError, ex.Message));
                result = false;
            }
            LogBackup(target, result);
            return result;
        }

        /// <summary>
        /// Logs a database backup (LD04) with its path, which the restore list offers.
        /// </summary>
        internal static void LogBackup(string target, bool result)
        {
            Log log = new Log();
            log.IsNew = true;
            log.UID = Guider.Operator == null ? -65535 : Guider.Operator.UID;
            log.LogDates = DateTime.Now;
            log.TypeId = "LD04";
            log.Contents = target;
            log.OperateResult = result;
            try
            {
                log.Save();
            }
            catch (Exception ex)
            {
                WriteLog(ex.Message);
            }
        }

        /// <summary>
        /// Manual backup: asks where to write it, backs up and tells the result.
        /// </summary>
        public static void BackupDatabase()
        {
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.Title = Messages.DatabaseBackupDialogTitle;
                dialog.Filter = IsAccess ? "RAMS Database(.rdb)|*.rdb" : "RAMS Database(.bak)|*.bak";
                dialog.DefaultExt = IsAccess ? "rdb" : "bak";
                dialog.FileName = Path.GetFileName(GetBackupFileName(string.Empty));
                if (dialog.ShowDialog() != DialogResult.OK) return;
                if (BackupDatabase(dialog.FileName))
                    ShowMessage(Messages.DatabaseBackupSuccess, MessageBoxIcon.Information);
                else
                    ShowMessage(Messages.DatabaseBackupFailed, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// True when the file starts like a database file: an SQLite file (the stand-in's Access
        /// databases) or a Jet/ACE file.
        /// </summary>
        private static bool IsDatabaseFile(string file)
        {
            byte[] head = new byte[32];
            int read;
            using (FileStream stream = new FileStream(file, FileMode.Open, FileAccess.Read))
            {
                read = stream.Read(head, 0, head.Length);
            }
            string text = Encoding.ASCII.GetString(head, 0, read);
            return text.StartsWith("SQLite format 3") || text.Contains("Standard Jet DB") || text.Contains("Standard ACE DB");
        }

        /// <summary>
        /// Puts the backup file in place of the Access database file. False when the file is
        /// missing or not a database file; the database is then left as it was.
        /// </summary>
        internal static bool RestoreAccessDatabase(string file)
        {
            if (string.IsNullOrEmpty(file) || !File.Exists(file) || !IsDatabaseFile(file)) return false;
            string target = GetAccessDatabaseFile();
            if (string.Equals(Path.GetFullPath(target), Path.GetFullPath(file), StringComparison.OrdinalIgnoreCase))
                return true;
            File.Copy(file, target, true);
            return true;
        }

        /// <summary>
        /// Restores the database from a backup: the file replaces the Access database file (after
        /// checking it is a database), or SQL Server restores the .bak. The caller backs up first
        /// and restarts after. Tells the result; false when the file is not a backup or the
        /// restore fails.
        /// </summary>
        public static bool RestoreDatabase(string file)
        {
            if (string.IsNullOrEmpty(file) || !File.Exists(file) || (IsAccess && !IsDatabaseFile(file)))
            {
                ShowMessage(Messages.InvalidDatabaseBackupFile, MessageBoxIcon.Error);
                return false;
            }
            bool result = false;
            try
            {
                result = IsAccess ? RestoreAccessDatabase(file) : LORVIRO.DAL.SQLUtils.RestoreDatabase(file);
            }
            catch (Exception ex)
            {
                WriteLog(ex.Message);
                result = false;
            }
            if (result)
                ShowMessage(string.Format(Messages.DatabaseRestoreSuccess, file, Environment.NewLine), MessageBoxIcon.Information);
            else
                ShowMessage(Messages.DatabaseRestoreFailed, MessageBoxIcon.Error);
            return result;
        }

        /// <summary>
        /// Restore on request: asks for the backup file, backs the current database up into
        /// AutoBackup, restores and restarts the program.
        /// </summary>
        public static void RestoreDatabase()
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Title = Messages.DatabaseRestoreDialogTitle;
                dialog.Filter = IsAccess ? "RAMS Database(.rdb)|*.rdb" : "RAMS Database(.bak)|*.bak";
                dialog.DefaultExt = IsAccess ? "rdb" : "bak";
                if (dialog.ShowDialog() != DialogResult.OK) return;
                if (!BackupDatabase(string.Empty))
                {
                    ShowMessage(Messages.DatabaseBackupFailed, MessageBoxIcon.Error);
                    return;
                }
                if (RestoreDatabase(dialog.FileName)) RestartApplication();
            }
        }

        #endregion
    }
}
