/*
 * Holds user records in a 16-cell list view so they can be moved between the user store and
 * USB-disk files: OD_*.db files with one user each, and one AllEnrollData.fps or .dat file with
 * all users. Each row's Tag is the User it shows, and its cells are filled from that user's
 * EnrollsFromFile. Rows come from the user picker, from the file readers
 * (ZDC2911UserFileManagement and Utils.LoadUsbDataFile), and from the static User.Added, Changed
 * and Deleted events. The save handlers read the rows back out into DorroFen.Enroll lists. The
 * isFromFile flag records where the current rows came from and is passed on to UserForm; the
 * import flag mutes User_Added while an import dialog is open.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DorroFen;
using LORVIRO.Entity;
using LORVIRO.Att;
using LORVIRO.Controls;
using LORVIRO.Res;
using LORVIRO.DAL;

namespace LORVIRO.UserForms
{
    public partial class UDiskDataManagementForm : BaseForm
    {
        /// <summary>
        /// Picker for the Add button, rebuilt on each click; its SelectedUsers list is read after
        /// the modal dialog closes.
        /// </summary>
        private SelectUserAdvanceForm selectUserForm;
        /// <summary>
        /// Reads and writes the OD_*.db and AllEnrollData.fps files, turning them into
        /// DorroFen.Enroll lists and back. One instance serves the whole form.
        /// </summary>
        private ZDC2911UserFileManagement userFileMgr;
        /// <summary>
        /// True after either Open command and false after Add. It is handed to UserForm so a new or
        /// edited user can be checked against the rows loaded from file, and not against the store
        /// alone.
        /// </summary>
        private bool isFromFile=false;
        /// <summary>
        /// True only while ImportUserDataFromUDiskForm is open, so User_Added events raised during
        /// the import leave the list alone.
        /// </summary>
        private bool import = false;
        
        public UDiskDataManagementForm()
        {
            // InitializeComponent must run first, because Translate writes into the controls it
            // creates.
            InitializeComponent();
            Translate();
            userFileMgr = new ZDC2911UserFileManagement();
        }        

        /// <summary>
        /// Replaces the designer's fixed texts with localized labels. The fingerprint column
        /// headers are numbered 0–9, matching the backup numbers that BindUser maps onto them.
        /// </summary>
        protected override void Translate()
        {
            base.Translate();
            returnToolStripButton.Text = LORVIRO.Res.Labels.Return;
            returnToolStripButton.ToolTipText = LORVIRO.Res.Labels.Return;
            forwardToolStripSplitButton.Text = LORVIRO.Res.Labels.Forward;
            forwardToolStripSplitButton.ToolTipText = LORVIRO.Res.Labels.Forward;

            AddToolStripButton.Text = LORVIRO.Res.Labels.Add;
            AddToolStripButton.ToolTipText = LORVIRO.Res.Labels.Add;

            OpenToolStripDropDownButton.Text = LORVIRO.Res.Labels.OpenFile;
            OpenToolStripDropDownButton.ToolTipText = LORVIRO.Res.Labels.OpenFile;
            OpenToolStripMenuItem.Text = LORVIRO.Res.Labels.Open + LORVIRO.Res.Labels.DB;
            OpenToolStripMenuItem.ToolTipText = LORVIRO.Res.Labels.Open + LORVIRO.Res.Labels.DB;
            OpenAllToolStripMenuItem.Text = LORVIRO.Res.Labels.Open + LORVIRO.Res.Labels.FPS;
            OpenAllToolStripMenuItem.ToolTipText = LORVIRO.Res.Labels.Open + LORVIRO.Res.Labels.FPS;

            SaveToolStripDropDownButton.Text = LORVIRO.Res.Labels.Save;
            SaveToolStripDropDownButton.ToolTipText = LORVIRO.Res.Labels.Save;
            SaveToolStripMenuItem.Text = LORVIRO.Res.Labels.Save + LORVIRO.Res.Labels.DB;
            SaveToolStripMenuItem.ToolTipText = LORVIRO.Res.Labels.Save + LORVIRO.Res.Labels.DB;
            SaveAllToolStripMenuItem.Text = LORVIRO.Res.Labels.Save + LORVIRO.Res.Labels.FPS;
            SaveAllToolStripMenuItem.ToolTipText = LORVIRO.Res.Labels.Save + LORVIRO.Res.Labels.FPS;
            // Under any culture name containing "tr", the four file menu items get fixed texts
            // instead of the joined labels set just above, so this block must stay after those
            // lines.
            if (Parameter.CurrentUICulture.Contains("tr"))
            {
                SaveToolStripMenuItem.Text = "Kişisel Kayıt Verilerini Kaydet";
                SaveToolStripMenuItem.ToolTipText = "Kişisel Kayıt Verilerini Kaydet";
                SaveAllToolStripMenuItem.Text = "Tüm Kayıt Verilerini Kaydet";
                SaveAllToolStripMenuItem.ToolTipText = "Tüm Kayıt Verilerini Kaydet";
                OpenToolStripMenuItem.Text = "Kişisel Kayıt Verilerini Aç";
                OpenToolStripMenuItem.ToolTipText = "Kişisel Kayıt Verilerini Aç";
                OpenAllToolStripMenuItem.Text = "Tüm Kayıt Verilerini Aç";
                OpenAllToolStripMenuItem.ToolTipText = "Tüm Kayıt Verilerini Aç";
            }

            ImportToolStripDropDownButton.Text = LORVIRO.Res.Labels.Import;
            ImportToolStripDropDownButton.ToolTipText = LORVIRO.Res.Labels.Import;

            col_DIN.Text = LORVIRO.Res.Labels.DIN;
            col_UserName.Text = LORVIRO.Res.Labels.Username;
            col_Fingerprint1.Text = LORVIRO.Res.Labels.Fingerprint + " " + 0;
            col_Fingerprint2.Text = LORVIRO.Res.Labels.Fingerprint + " " + 1;
            col_Fingerprint3.Text = LORVIRO.Res.Labels.Fingerprint + " " + 2;
            col_Fingerprint4.Text = LORVIRO.Res.Labels.Fingerprint + " " +3;
            col_Fingerprint5.Text = LORVIRO.Res.Labels.Fingerprint + " " + 4;
            col_Fingerprint6.Text = LORVIRO.Res.Labels.Fingerprint + " " + 5;
            col_Fingerprint7.Text = LORVIRO.Res.Labels.Fingerprint + " " + 6;
            col_Fingerprint8.Text = LORVIRO.Res.Labels.Fingerprint + " " + 7;
            col_Fingerprint9.Text = LORVIRO.Res.Labels.Fingerprint + " " + 8;
            col_Fingerprint10.Text = LORVIRO.Res.Labels.Fingerprint + " " + 9;
            col_Password.Text = LORVIRO.Res.Labels.Password;
            col_Face.Text = LORVIRO.Res.Labels.Face;
            col_Card.Text = LORVIRO.Res.Labels.Card;
            col_Privilege.Text = LORVIRO.Res.Labels.Role;

            userNewToolStripMenuItem.Text = LORVIRO.Res.Labels.Add;
            userEditToolStripMenuItem.Text = LORVIRO.Res.Labels.Edit;
            delEnrollToolStripMenuItem.Text = LORVIRO.Res.Labels.DeleteEnroll;
            delToolStripMenuItem.Text = LORVIRO.Res.Labels.DeleteUser;
            importToolStripMenuItem.Text = LORVIRO.Res.Labels.Import;

            this.Text = LORVIRO.Res.Labels.UDiskTooltipText;
        }

        /// <summary>
        /// Turns a privilege flag value into a role label. Only 1, 2, 4, 8 and 16 have labels; 3
        /// and any other value give an empty string, so the role cell shows blank.
        /// </summary>
        private string BindUserRole(int privilege)
        {
            string permission = string.Empty;
            switch (privilege)
            {
                case 1: { permission = LORVIRO.Res.Labels.User; break; }
                case 2: { permission = LORVIRO.Res.Labels.EnrollUser; break; }
                case 4: { permission = LORVIRO.Res.Labels.ViewUser; break; }
                case 8: { permission = LORVIRO.Res.Labels.Administrator; break; }
                case 16: { permission = LORVIRO.Res.Labels.Customer; break; }
                case 3:
                    {
                        break;
                    }
            }
            return permission;
        }

        /// <summary>
        /// Answers Yes when an enrollment carries a non-empty fingerprint or password, and No
        /// otherwise. Other fields of the enrollment are not looked at.
        /// </summary>
        private string BindEnrollState(LORVIRO.Entity.Enroll enroll)
        {
            string isExit = Labels.No;
            if (!string.IsNullOrEmpty(enroll.Fingerprint)) { isExit = Labels.Yes; }
            if (!string.IsNullOrEmpty(enroll.Password)) { isExit = Labels.Yes; }
            return isExit;
        }

        /// <summary>
        /// Builds one row for a user and inserts it at the given position; the handlers below use
        /// this to swap a changed row without moving it. Cell 0 holds the DIN, cell 1 the name,
        /// cells 2–14 the fingerprint 0–9, password, card and face columns, and cell 15 the role.
        /// </summary>
        private void BindUser(User user, int index)
        {
            ListViewItem lvwItem = new ListViewItem(new string[]{user.DIN.ToString(),user.UserName,string.Empty, 
                                                                string.Empty, string.Empty, 
                                                                string.Empty, string.Empty,
                                                                string.Empty, string.Empty,
                                                                string.Empty, string.Empty,
                                                                string.Empty, string.Empty,
                                                                string.Empty, string.Empty, string.Empty});
            lvwItem.Tag = user;
            // The row is inserted before its cells are filled; each SubItems write changes the row
            // in place.
            lvw_UserList.Items.Insert(index, lvwItem);
            // Each enrollment lands in cell BackupNumber + 2. For example, backup 0 writes cell 2
            // (Fingerprint 0) and backup 10 writes cell 12 (the password column).
            foreach (LORVIRO.Entity.Enroll item in user.EnrollsFromFile)
            {
                lvwItem.SubItems[item.BackupNumber + 2].Text = BindEnrollState(item);
            }
            //Role
            if (user.EnrollsFromFile.Count > 0)
            {
                // The role comes from the first enrollment only. A user with no enrollments is
                // shown with the plain User label.
                lvwItem.SubItems[15].Text = BindUserRole(user.EnrollsFromFile[0].Privilege);
            }
            else
            {
                lvwItem.SubItems[15].Text = LORVIRO.Res.Labels.User;
            }

            // Any of cells 2–14 still empty gets No, so an enrollment slot that was never written
            // reads No and not blank.
            for (int i = 2; i <= 14; i++)
            {
                if (string.IsNullOrEmpty(lvwItem.SubItems[i].Text))
                {
                    lvwItem.SubItems[i].Text = LORVIRO.Res.Labels.No;
                }
            }
        }

        /// <summary>
        /// Appends one row per user at the end of the list, filling cells exactly as the
        /// single-user overload does.
        /// </summary>
        private void BindUser(List<LORVIRO.Entity.User> userList)
        {
            foreach (var user in userList)
            {
                ListViewItem lvwItem = new ListViewItem(new string[]{user.DIN.ToString(),user.UserName,string.Empty, 
                                                                string.Empty, string.Empty, 
                                                                string.Empty, string.Empty,
                                                                string.Empty, string.Empty,
                                                                string.Empty, string.Empty,
                                                                string.Empty, string.Empty,
                                                                string.Empty, string.Empty, string.Empty});
                lvwItem.Tag = user;
                lvw_UserList.Items.Add(lvwItem);
                foreach (LORVIRO.Entity.Enroll item in user.EnrollsFromFile)
                {
                    lvwItem.SubItems[item.BackupNumber + 2].Text = BindEnrollState(item);
                }
                //Role
                if (user.EnrollsFromFile.Count > 0)
                {
                    lvwItem.SubItems[15].Text = BindUserRole(user.EnrollsFromFile[0].Privilege);
                }
                else
                {
                    lvwItem.SubItems[15].Text = LORVIRO.Res.Labels.User;
                }

                for (int i = 2; i <= 14; i++)
                {
                    if (string.IsNullOrEmpty(lvwItem.SubItems[i].Text))
                    {
                        lvwItem.SubItems[i].Text = LORVIRO.Res.Labels.No;
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes to the static User events so saves made in UserForm or other windows reach
        /// this list.
        /// </summary>
        private void BindEvent()
        {
            User.Added += User_Added;
            User.Changed += User_Changed;
            User.Deleted += User_Deleted;
            // A closed form lets go of them, or a save elsewhere would still reach it.
            FormClosed += delegate
            {
                User.Added -= User_Added;
                User.Changed -= User_Changed;
                User.Deleted -= User_Deleted;
            };
        }

        /// <summary>
        /// Returns the Tag of every row in display order. UserForm gets this list when the rows
        /// came from a file.
        /// </summary>
        private List<User> GetAllUsers()
        {
            List<User> userList = new List<User>();
            foreach (ListViewItem item in lvw_UserList.Items)
            {
                User user = item.Tag as User;
                userList.Add(user);
            }
            return userList;
        }

        /// <summary>
        /// Delegate type used to re-enter User_Added on the UI thread.
        /// </summary>
        private delegate void UserAddedCallBack(object sender, EventArgs e);
        /// <summary>
        /// Runs when a user is added anywhere. While an import is running it does nothing.
        /// </summary>
        private void User_Added(object sender, EventArgs e)
        {
            if (!import)
            {
                if (this.InvokeRequired)
                {
                    UserAddedCallBack callback = new UserAddedCallBack(User_Added);
                    // Invoke blocks the raising thread until the handler has run on the form's own
                    // thread, because ListView may only be touched there.
                    this.Invoke(callback, new object[] { sender, e });
                }
                else
                {
                    bool isExit = false;
                    User user = sender as User;
                    // Copies Enrolls into EnrollsFromFile, since BindUser reads only
                    // EnrollsFromFile.
                    user.EnrollsFromFile = user.Enrolls;
                    for (int i = 0; i < lvw_UserList.Items.Count; i++)
                    {
                        User tempUser = lvw_UserList.Items[i].Tag as User;
                        // A row counts as the same user if either its DIN or its PIN matches. The
                        // first such row is replaced in place; if none matches, the user is
                        // appended at the end.
                        if (tempUser.DIN.Equals(user.DIN) || tempUser.PIN.Equals(user.PIN))
                        {
                            lvw_UserList.Items.RemoveAt(i);
                            BindUser(user, i);
                            isExit = true;
                            break;
                        }
                    }
                    if (!isExit)
                    {
                        List<User> userList = new List<User>();
                        userList.Add(user);
                        BindUser(userList);
                    }
                }
            }
        }

        private delegate void UserChangedCallBack(object sender, EventArgs e);
        /// <summary>
        /// Runs when a user is saved. It matches rows on UID only and replaces the first match at
        /// the same index; a user with no matching row is not added.
        /// </summary>
        private void User_Changed(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                UserChangedCallBack callback = new UserChangedCallBack(User_Changed);
                this.Invoke(callback, new object[] { sender, e });
            }
            else
            {
                LORVIRO.Entity.User user = sender as LORVIRO.Entity.User;
                user.EnrollsFromFile = user.Enrolls;
                for (int i = 0; i < lvw_UserList.Items.Count; i++)
                {
                    LORVIRO.Entity.User tempUser = lvw_UserList.Items[i].Tag as LORVIRO.Entity.User;
                    if (tempUser.UID.Equals(user.UID))
                    {
                        lvw_UserList.Items.RemoveAt(i);
                        BindUser(user, i);
                        break;
                    }
                }
            }
        }

        private delegate void UserDeletedCallBack(object sender, EventArgs e);
        /// <summary>
        /// Runs when a user is deleted. It removes rows whose Tag equals the sender, using
        /// User.Equals.
        /// </summary>
        private void User_Deleted(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                UserDeletedCallBack callback = new UserDeletedCallBack(User_Deleted);
                this.Invoke(callback, new object[] { sender, e });
            }
            else
            {
                User user = sender as User;
                for (int i = 0; i < lvw_UserList.Items.Count; i++)
                {
                    User tempUser = lvw_UserList.Items[i].Tag as User;
                    if (tempUser.Equals(user))
                    {
                        lvw_UserList.Items.RemoveAt(i);
                    }
                }
            }
        }

        /// <summary>
        /// SetLocation runs before CenterToScreen, so the final position is the screen center. The
        /// list starts empty; rows come only from the toolbar commands and the User events.
        /// </summary>
        private void UDiskDataManagementForm_Load(object sender, EventArgs e)
        {
            SetLocation();
            this.CenterToScreen();
            List<User> userList = User.AllUsers;
            userList = null;
            // Event subscription happens on Load, so the form reacts to User events only once it
            // is shown.
            BindEvent();
        }

        private void lvw_UserList_DoubleClick(object sender, EventArgs e)
        {
            // A double-click goes through the same path as the Edit menu item, including its
            // no-selection message.
            userEditToolStripMenuItem_Click(sender, e);
        }

        /// <summary>
        /// Ctrl+A selects every row. This works from any child control because the designer sets
        /// KeyPreview, which lets the form see keys first.
        /// </summary>
        private void UDiskDataManagementForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode.Equals(Keys.A))
            {
                foreach (ListViewItem item in lvw_UserList.Items)
                {
                    item.Selected = true;
                }
                lvw_UserList.Focus();
            }
        }

        private void returnToolStripButton_Click(object sender, EventArgs e)
        {
            // The owner is brought to the front only when it is a Guider; the form closes in every
            // case.
            if ((this.Owner != null) && (this.Owner is Guider))
            {
                this.Owner.Activate();
            }
            this.Close();
        }

        /// <summary>
        /// Replaces the whole list with the users chosen in the picker. If nothing is chosen, the
        /// current rows stay as they are.
        /// </summary>
        private void AddToolStripButton_Click(object sender, EventArgs e)
        {
            this.isFromFile = false;
            selectUserForm = new SelectUserAdvanceForm();
            selectUserForm.ShowDialog();
            if (selectUserForm.SelectedUsers.Count > 0)
            {
                lvw_UserList.Items.Clear();
                foreach (var USER in selectUserForm.SelectedUsers)
                {
                    // Copies Enrolls into EnrollsFromFile, so rows from the store display the same
                    // way as rows read from file.
                    USER.EnrollsFromFile = USER.Enrolls;
                }
                BindUser(selectUserForm.SelectedUsers);                
            }
        }

        /// <summary>
        /// Loads one or more single-user OD_*.db files and appends one row per file. The list is
        /// cleared once, before the loop.
        /// </summary>
        private void OpenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenFileDialog FileDialog = new OpenFileDialog();
            FileDialog.Filter = "db文件|OD_*.db";
            FileDialog.Multiselect = true;
            if (DialogResult.OK.Equals(FileDialog.ShowDialog()))
            {
                this.isFromFile = true;
                lvw_UserList.Items.Clear();

                foreach (var file in FileDialog.FileNames)
                {
                    List<DorroFen.Enroll> enrollFromfile = new List<DorroFen.Enroll>();
                    // A file that fails to open is skipped without a message; the others still
                    // load.
                    bool opened = userFileMgr.OpenUserFromFile(file, ref enrollFromfile);
                    if (opened)
                    {
                        LORVIRO.Entity.User user = new LORVIRO.Entity.User();
                        List<LORVIRO.Entity.Enroll> enrollsFromFile = new List<LORVIRO.Entity.Enroll>();
                        LORVIRO.Att.Utils.Convert(enrollsFromFile, enrollFromfile);
                        // User fields are taken from the file's first enrollment. UID -1 marks the
                        // user as not yet stored, and the Edit handler relies on this to choose
                        // Add mode.
                        LORVIRO.Att.Utils.Convert(user, enrollFromfile[0]);
                        user.UID = -1;
                        user.IsNew = true;
                        user.AttId = string.Empty;
                        user.RegisterDate = DateTime.Now;
                        user.Birthday = Date.MinDateValue;
                        user.RuleId = string.Empty;
                        user.IDNumber = string.Empty;
                        // The file holds no PIN; the DIN stands in for it, as for .dat files.
                        user.PIN = user.DIN.ToString();
                        
                        user.EnrollsFromFile = enrollsFromFile;
                        // Passing the current count as the index appends the row, keeping the rows
                        // in the order the files were selected.
                        BindUser(user, lvw_UserList.Items.Count);
                    }
                }
            }
        }

        /// <summary>
        /// Loads the combined file. The branch is chosen by the upper-cased file name: a name
        /// containing FPS goes through the enrollment reader, and anything else goes to
        /// Utils.LoadUsbDataFile.
        /// </summary>
        private void OpenAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenFileDialog FileDialog = new OpenFileDialog();
            FileDialog.Filter = "fps/dat|AllEnrollData.fps;AllEnrollData.dat";
            FileDialog.Multiselect = false;
            if (DialogResult.OK.Equals(FileDialog.ShowDialog()))
            {
                this.isFromFile = true;
                if (FileDialog.FileName.ToUpper().Contains("FPS"))
                {
                    List<DorroFen.Enroll> enrollFromfile = new List<DorroFen.Enroll>();
                    bool opened = userFileMgr.OpenAllUserFromFile(FileDialog.FileName, ref enrollFromfile);
                    if (opened)
                    {
                        // The file holds a flat list of enrollments, so they are grouped by DIN
                        // into one user each. For example, entries for DIN 5, 7 and 5 give two
                        // users: 5 with two enrollments and 7 with one.
                        Dictionary<UInt64, List<DorroFen.Enroll>> finData = new Dictionary<UInt64, List<DorroFen.Enroll>>();
                        foreach (DorroFen.Enroll item in enrollFromfile)
                        {
                            if (finData.ContainsKey(item.DIN))
                            {
                                finData[item.DIN].Add(item);
                            }
                            else
                            {
                                List<DorroFen.Enroll> enrollList = new List<DorroFen.Enroll>();
                                enrollList.Add(item);
                                finData.Add(item.DIN, enrollList);
                            }
                        }
                        List<User> userList = new List<User>();
                        foreach (KeyValuePair<UInt64, List<DorroFen.Enroll>> item in finData)
                        {
                            LORVIRO.Entity.User user = new LORVIRO.Entity.User();
                            user.UID = -1;
                            user.DIN = item.Key;
                            List<DorroFen.Enroll> enrollFromfileID = item.Value;
                            List<LORVIRO.Entity.Enroll> enrollsFromFile = new List<LORVIRO.Entity.Enroll>();
                            Utils.Convert(enrollsFromFile, enrollFromfileID);
                            // As in the single-file path, name and other user fields come from the
                            // first enrollment in each group.
                            LORVIRO.Att.Utils.Convert(user, enrollFromfileID[0]);
                            user.IsNew = true;
                            user.AttId = string.Empty;
                            user.RegisterDate = DateTime.Now;
                            user.Birthday = Date.MinDateValue;
                            user.RuleId = string.Empty;
                            user.IDNumber = string.Empty;
                            user.PIN = user.DIN.ToString();

                            user.EnrollsFromFile = enrollsFromFile;
                            userList.Add(user);
                        }
                        // The list is cleared only after the file was read and converted, so a
                        // failed open leaves the earlier rows in place.
                        lvw_UserList.Items.Clear();
                        BindUser(userList);

                    }
                }
                else
                {
                    List<User> userList = Utils.LoadUsbDataFile(FileDialog.FileName);
                    // A null result leaves the list unchanged; a non-null one, even if empty,
                    // replaces it.
                    if (userList != null)
                    {
                        lvw_UserList.Items.Clear();
                        BindUser(userList);
                    }
                }
            }
        }

        /// <summary>
        /// Writes each selected user to its own file at &lt;folder&gt;\UserData\OD_&lt;DIN&gt;.db.
        /// The DIN is zero-padded to 18 digits, so DIN 123 becomes OD_000000000000000123.db.
        /// </summary>
        private void SaveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (lvw_UserList.SelectedItems.Count == 0)
            {
                LORVIRO.Att.Utils.ShowMessage(LORVIRO.Res.Messages.UserAlarm, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
            }
            else
            {
                FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
                DialogResult result = DialogResult.OK;
                // result holds OK at this point, so this only checks whether the folder dialog was
                // confirmed.
                if (result.Equals(folderBrowserDialog.ShowDialog()))
                {
                    foreach (ListViewItem item in lvw_UserList.SelectedItems)
                    {
                        List<DorroFen.Enroll> enrollDataNew = new List<DorroFen.Enroll>();

                        LORVIRO.Entity.User user = item.Tag as LORVIRO.Entity.User;
                        string path = folderBrowserDialog.SelectedPath+@"\UserData";
                        // The UserData subfolder is created if it does not exist.
                        if (!System.IO.Directory.Exists(path)) { System.IO.Directory.CreateDirectory(path); }
                        path = path + @"\" + "OD_" + user.DIN.ToString().PadLeft(18,'0') + ".db";
                        if (System.IO.File.Exists(path))
                        {
                            result = DialogResult.No;
                            // Answering No skips only this user; the loop goes on with the next
                            // selected row.
                            if (DialogResult.No.Equals(LORVIRO.Att.Utils.ShowMessage(string.Format(LORVIRO.Res.Messages.FileExist, "OD_" + user.DIN.ToString().PadLeft(18,'0') + ".db"), System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Asterisk)))
                            {
                                lbl_Message.Text = LORVIRO.Res.Messages.OperateCompleted;
                                continue;
                            }
                        }
                        // A user with no file enrollments gets a default enrollment, so the file
                        // is never written with an empty list; otherwise the stored enrollments
                        // are converted.
                        if (user.EnrollsFromFile.Count == 0)
                        {
                            LORVIRO.Att.Utils.DefaultEnroll(enrollDataNew, user);
                        }
                        else
                        {
                            LORVIRO.Att.Utils.Convert(enrollDataNew, user.EnrollsFromFile);
                        }
                        // Applies the user's own fields onto the enrollment list just built, after
                        // the enrollments themselves are in it.
                        LORVIRO.Att.Utils.Convert(enrollDataNew, user);

                        bool isSaved = userFileMgr.SaveUserToFile(path, enrollDataNew);
                        if (isSaved)
                        {
                            // The status label is overwritten per user, so after a multi-row save
                            // it shows the result of the last file written.
                            lbl_Message.Text = LORVIRO.Res.Messages.OperateSuccess;
                        }
                        else
                        {
                            lbl_Message.Text = LORVIRO.Res.Messages.OperateFailure;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Writes every row, selected or not, into one AllEnrollData.fps under
        /// &lt;folder&gt;\UserData. With an empty list it does nothing.
        /// </summary>
        private void SaveAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (lvw_UserList.Items.Count == 0)
            {
            }
            else
            {
                // A single list gathers every user's enrollments, and it is built before the
                // folder is chosen.
                List<DorroFen.Enroll> enrollsAllID = new List<DorroFen.Enroll>();
                foreach (ListViewItem item in lvw_UserList.Items)
                {
                    LORVIRO.Entity.User user = item.Tag as LORVIRO.Entity.User;
                    if (user.EnrollsFromFile.Count == 0)
                    {
                        LORVIRO.Att.Utils.DefaultEnroll(enrollsAllID, user);
                    }
                    else
                    {
                        LORVIRO.Att.Utils.Convert(enrollsAllID, user.EnrollsFromFile);
                    }
                    // The whole gathered list is scanned each time, but only entries whose DIN
                    // matches the current user get that user's fields copied in. Entries of users
                    // handled earlier keep what they already have.
                    foreach (DorroFen.Enroll item2 in enrollsAllID)
                    {
                        if (item2.DIN == user.DIN)
                        {
                            LORVIRO.Att.Utils.Convert(item2, user);
                        }
                    }
                }

                FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
                if (DialogResult.OK.Equals(folderBrowserDialog.ShowDialog()))
                {
                    string path = folderBrowserDialog.SelectedPath + @"\UserData";
                    if (!System.IO.Directory.Exists(path)) { System.IO.Directory.CreateDirectory(path); }
                    path = path + @"\" + "AllEnrollData.fps";
                    // An existing file is replaced only after the user answers Yes; No ends the
                    // save and reports it as completed.
                    if (System.IO.File.Exists(path))
                    {
                        if (DialogResult.No.Equals(LORVIRO.Att.Utils.ShowMessage(string.Format(LORVIRO.Res.Messages.FileExist, "AllEnrollData.fps"), System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Asterisk)))
                        {
                            lbl_Message.Text = LORVIRO.Res.Messages.OperateCompleted;
                            return;
                        }
                    }


                    bool isSaved = userFileMgr.SaveAllUserToFile(path, enrollsAllID);
                    if (isSaved)
                    {
                        lbl_Message.Text = LORVIRO.Res.Messages.OperateSuccess;
                    }
                    else
                    {
                        lbl_Message.Text = LORVIRO.Res.Messages.OperateFailure;
                    }
                }
            }
        }

        /// <summary>
        /// Hands the selected rows' users to the import dialog. The import flag is set before the
        /// modal dialog and cleared after it closes, so adds raised during the import don't rebind
        /// rows.
        /// </summary>
        private void ImportToolStripDropDownButton_Click(object sender, EventArgs e)
        {
            if (lvw_UserList.SelectedItems.Count == 0)
            {
                LORVIRO.Att.Utils.ShowMessage(LORVIRO.Res.Messages.UserAlarm, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
            }
            else
            {
                import = true;
                List<User> userList = new List<User>();
                foreach (ListViewItem item in lvw_UserList.SelectedItems)
                {
                    User user = item.Tag as User;
                    userList.Add(user);
                }

                ImportUserDataFromUDiskForm frm = new ImportUserDataFromUDiskForm(userList);
                frm.ShowDialog();
                import = false;
            }
        }

        /// <summary>
        /// Opens a non-modal UserForm for a new user. When the list came from a file, the form also
        /// gets every listed user. The command state and edit fields are set after Show.
        /// </summary>
        private void userNewToolStripMenuItem_Click(object sender, EventArgs e)
        {
            UserForm userForm = new UserForm();
            userForm.IsFromFile = this.isFromFile;
            if (isFromFile)
            {
                userForm.UsersFromFile = GetAllUsers();
            }

            userForm.Show();
            userForm.cmdToolStrip.SetCommandState(UserCmdToolStrip.CmdState.Add);
            userForm.InitEditItems();
            userForm.EnableEditItems(true);
        }

        /// <summary>
        /// Edits the first selected row only. UID -1, the marker set for users read from file,
        /// opens the form in Add mode with IsNew true; any other UID opens Edit mode.
        /// </summary>
        private void userEditToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (lvw_UserList.SelectedItems.Count == 0)
            {
                LORVIRO.Att.Utils.ShowMessage(LORVIRO.Res.Messages.UserAlarm, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
            }
            else
            {
                ListViewItem item = lvw_UserList.SelectedItems[0];
                User user = item.Tag as User;
                UserForm userForm = new UserForm();
                userForm.IsFromFile = this.isFromFile;
                if (isFromFile)
                {
                    userForm.UsersFromFile = GetAllUsers();
                }
                // CurrentUser is the same object that is stored in the row's Tag, so setting IsNew
                // below changes that user as well.
                userForm.CurrentUser = user;
                if (-1 != user.UID)
                {
                    userForm.CurrentUser.IsNew = false;
                }
                else
                {
                    userForm.CurrentUser.IsNew = true;
                }
                userForm.Show();
                if (-1 != user.UID)
                {
                    userForm.cmdToolStrip.SetCommandState(UserCmdToolStrip.CmdState.Edit);
                }
                else
                {
                    userForm.cmdToolStrip.SetCommandState(UserCmdToolStrip.CmdState.Add);
                }
                userForm.EnableEditItems(true);
            }
        }

        /// <summary>
        /// Removes the selected rows from this list only, after an OK/Cancel question; nothing in
        /// this handler touches the files or the store.
        /// </summary>
        private void delToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (lvw_UserList.SelectedItems.Count == 0)
            {
                LORVIRO.Att.Utils.ShowMessage(LORVIRO.Res.Messages.DeleteRow, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else if (LORVIRO.Att.Utils.ShowMessage(LORVIRO.Res.Messages.DeleteItems, MessageBoxButtons.OKCancel, MessageBoxIcon.Question).Equals(DialogResult.OK))
            {
                // Goes backwards because each removal also drops the row from SelectedItems. Going
                // forward would shift the later rows down and skip every second one.
                for (int i = lvw_UserList.SelectedItems.Count - 1; i >= 0; i--)
                {
                    lvw_UserList.Items.Remove(lvw_UserList.SelectedItems[i]);
                }
            }

        }

        /// <summary>
        /// Opens the enrollment-removal dialog for the first selected user. Its index is saved
        /// first so the rebuilt row can go back in the same place.
        /// </summary>
        private void delEnrollToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (lvw_UserList.SelectedItems.Count == 0)
            {
                LORVIRO.Att.Utils.ShowMessage(LORVIRO.Res.Messages.UserAlarm, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
            }
            else
            {
                ListViewItem item = lvw_UserList.SelectedItems[0];
                int index = item.Index;
                User user = item.Tag as User;
                DeleteEnrollForm frmDeleteEnroll = new DeleteEnrollForm(user);
                frmDeleteEnroll.ShowDialog();
                // A null CurrentUser after the dialog leaves the row as it was; otherwise the old
                // row is swapped for one built from the returned user.
                if (frmDeleteEnroll.CurrentUser != null)
                {
                    this.lvw_UserList.Items.Remove(item);
                    BindUser(frmDeleteEnroll.CurrentUser, index);
                }
            }
        }
    }
}
