/*
 * Shows one user record at a time in a three-page editor. It walks either the stored user list
 * (User.AllUsers) or the list in UsersFromFile, chosen by IsFromFile, and a 1-based index field
 * tracks the position. BindUserInfo copies a User and its Enroll entries into the controls.
 * SaveUser and SetCurrentUserInfo copy them back, writing password, card and photo as Enroll
 * entries with backup numbers 10, 11 and 13. The toolbar's Save command acts as the
 * unsaved-changes flag: navigation, closing, keyboard shortcuts and the remote buttons check it
 * before acting. Background workers fetch the user's enrolls from the first sorted device and then
 * re-bind the form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Lang = LORVIRO.Res;
using LORVIRO.Controls;
using LORVIRO.Entity;
using LORVIRO.Res;
using RIMS.Controls;
using System.Drawing;
using System.IO;
using System.Drawing.Imaging;
using System.Text.RegularExpressions;
using ZDC2911Utils = DorroFen.ZDC2911Utils;

namespace LORVIRO.UserForms
{
    public partial class UserForm : LorviroForm
    {
        #region Members

        /// <summary>
        /// Users loaded from a file. They are navigated instead of User.AllUsers when IsFromFile is
        /// true, and SaveUser updates them in place.
        /// </summary>
        public List<User> UsersFromFile;

        /// <summary>
        /// Selects which list navigation, binding and enroll lookup use. AddCmd_Click resets it to
        /// false, so a newly added user is looked up in the stored list afterwards.
        /// </summary>
        public bool IsFromFile = false;

        /// <summary>
        /// 1-based position of the shown user in the active list; 0 means no position yet. Both
        /// navigation methods read the list at index - 1.
        /// </summary>
        private int index;

        /// <summary>
        /// Department picked in the tree. It is refreshed on every tree selection and whenever a
        /// stored user is bound.
        /// </summary>
        private Dept CurrentDept;

        /// <summary>
        /// The user being displayed or edited. InitEditItems, BindUserInfo and the duplicate
        /// dialogs in SaveUser replace it.
        /// </summary>
        public User CurrentUser;

        public AttRecord CurrentRecord;

        public AttLeaveRecord CurrentLeave;

        /// <summary>
        /// Names longer than this are only coloured on leaving the name box; the box itself accepts
        /// up to 24 characters.
        /// </summary>
        internal const int MaxUserNameLength = 12;

        /// <summary>
        /// Backing field for UserImage, which creates an empty image on first read, so setting this
        /// to null is a reset.
        /// </summary>
        private ImageBin userImage;

        private FingerprintReaderForm fpReaderForm;

        /// <summary>
        /// Device chosen by OperateStart for remote operations; its IsBusy and IsOnline flags are
        /// updated around the work.
        /// </summary>
        public Device CurrentDevice;

        #endregion

        /// <summary>
        /// Translate needs the controls created by InitializeComponent. BindEvent wires the toolbar
        /// buttons, which are not hooked up in InitializeComponent.
        /// </summary>
        public UserForm()
        {
            InitializeComponent();
            Translate();
            BindEvent();
        }

        /// <summary>
        /// Replaces the fixed texts with localized resources. Item order in the combo boxes
        /// matters. BindUserInfo selects attTypeComboBox positions 0, 1 and 2 from AttId letters E,
        /// S and G. GetUserPrivilege and BindUserPrivilege tie authorityComboBox positions 0 to 4
        /// to privilege flags.
        /// </summary>
        protected override void Translate()
        {
            base.Translate();
            Text = Lang.Labels.UserInformation;

            baseUserInfoTabPage.Text = Lang.Labels.BasicInfo;
            userExTabPage.Text = Lang.Labels.ExtendInfo;
            attRuleTabPage.Text = Lang.Labels.AttRuleOptions;

            passwordLabel.Text = Lang.Labels.Password;
            deptLabel.Text = Lang.Labels.Dept;
            dinLabel.Text = Lang.Labels.DIN;
            usernameLabel.Text = Lang.Labels.Username;
            pinLabel.Text = Lang.Labels.PIN;
            genderLabel.Text = Lang.Labels.Sex;
            defaultAttLabel.Text = Lang.Labels.DefaultAttTypeValue;
            cardNoLabel.Text = Lang.Labels.CardNumber;
            deviceAccessLabel.Text = Lang.Labels.DeviceAccess;

            registerLabel.Text = Lang.Labels.RegisterDate;
            registerDatePicker.CustomFormat = Lang.Att.DateFormat;
            birthdayLabel.Text = Lang.Labels.Birthday;
            birthdayDateTimePicker.CustomFormat = Lang.Att.DateFormat;
            phoneLabel.Text = Lang.Labels.Phone;
            addressLabel.Text = Lang.Labels.HomeAddress;
            titleLabel.Text = Lang.Labels.Title;
            idNumberLabel.Text = Lang.Labels.IDNumber;

            attRuleLabel.Text = Lang.Labels.AttRule;
            defaultWeekendLabel.Text = Lang.Labels.DefaultWeekend;
            defaultAttLabel.Text = Lang.Labels.DefaultAttTypeValue;

            // The list is cleared first so repeated calls do not stack duplicate entries.
            attTypeComboBox.Items.Clear();
            attTypeComboBox.Items.AddRange(new string[] { Lang.Labels.AttSegment,
                Lang.Labels.AttShift, Lang.Labels.AttShiftGroup });

            authorityLabel.Text = Lang.Labels.Role;

            authorityComboBox.Items.Clear();
            authorityComboBox.Items.AddRange(new string[] { Lang.Labels.User, 
                Lang.Labels.EnrollUser, Lang.Labels.ViewUser, Lang.Labels.Administrator, Lang.Labels.Customer});
            // Position 0 is the default role, which GetUserPrivilege turns into privilege 1.
            authorityComboBox.SelectedIndex = 0;

            BaseFormToolTip.SetToolTip(pictureButton, Res.Labels.UserPictureTip);


            lbl_AttType.Text = Res.Labels.AttendanceType;
            lbl_Department.Text = Res.Labels.Department;
            lbl_UserGroup.Text = Res.Labels.DeviceUserGroup;
            lbl_AccessTimeZone.Text = Res.Labels.AcTimezone;

            lbl_ValidDate.Text = Res.Labels.ValidDate;
            lbl_InvalidDate.Text = Res.Labels.InvalidDate;
            validDateLabel.Text = Res.Labels.ValidDate;
            invalidDateLabel.Text = Res.Labels.InvalidDate;
            chk_AccessControl1.Text = Res.Labels.AccessControl1;
            chk_AccessControl2.Text = Res.Labels.AccessControl2;
            chk_ValidityPeriod.Text = Res.Labels.ValidityPeriod;
            chk_UseUserGroupACTZ.Text = Res.Labels.UseUserGroupACTZ;
            chk_UseUserGroupVM.Text = Res.Labels.UseUserGroupVM;

            lbl_DefaultParam.Text = Res.Labels.DeviceParam;

            changePictureToolStripMenuItem.Text = Res.Labels.ChangeImage;
            removePictureToolStripMenuItem.Text = Res.Labels.RemoveImage;

            enrollFpButton.Text = Res.Labels.EnrollFingerprint;
            captureImageButton.Text = Res.Labels.CaptureImage;
        }

        /// <summary>
        /// Attaches the toolbar handlers once, from the constructor; each further call would attach
        /// every handler again, so each click would run twice.
        /// </summary>
        private void BindEvent()
        {
            cmdToolStrip.PreviousCmd.Click += new EventHandler(PreviousCmd_Click);
            cmdToolStrip.NextCmd.Click += new EventHandler(NextCmd_Click);
            cmdToolStrip.AddCmd.Click += new EventHandler(AddCmd_Click);
            cmdToolStrip.EditCmd.Click += new EventHandler(EditCmd_Click);
            cmdToolStrip.CancelCmd.Click += new EventHandler(CancelCmd_Click);
            cmdToolStrip.SaveCmd.Click += new EventHandler(SaveCmd_Click);
            cmdToolStrip.DelCmd.Click += new EventHandler(DelCmd_Click);
            cmdToolStrip.ReturnCmd.Click += new EventHandler(ReturnCmd_Click);
        }

        /// <summary>
        /// Fills the department tree and preselects the first root. This sets CurrentDept and
        /// SelectedNode before SetCurrentUserInfo reads SelectedNode.Name.
        /// </summary>
        private void BindDeptTree()
        {
            Att.Utils.BindDeptTreeView(deptTreeView);
            deptTreeView.ExpandAll();
            // With no departments nothing is selected and CurrentDept stays null.
            if (deptTreeView.Nodes.Count > 0)
            {
                deptTreeView.SelectedNode = deptTreeView.Nodes[0];
                CurrentDept = Dept.GetDept(deptTreeView.SelectedNode.Name);
            }
        }

        private void BindSexComboBoxData()
        {
            Att.Utils.BindSexData(sexComboBox, true);
            // Preselects the second entry as the default for new users.
            sexComboBox.SelectedIndex = 1;
        }

        private void BindWeekendList()
        {
            Att.Utils.BindWeekendList(weekendComboBox, true);
        }

        /// <summary>
        /// Fills the rule list without an empty entry and preselects the ID of the default rule
        /// list.
        /// </summary>
        private void BindAttRuleList()
        {
            Att.Utils.BindAttRuleList(attRulecListCmboBox, false);
            Att.Utils.SetAttRuleListId(attRulecListCmboBox, AttRuleList.GetDefaultRuleList().ID);
        }

        #region Event
        /// <summary>
        /// When Save is enabled there are unsaved edits, so closing asks first; answering Cancel
        /// sets e.Cancel and keeps the form open.
        /// </summary>
        private void UserForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (cmdToolStrip.SaveCmd.Enabled)
            {
                DialogResult result = Utils.ShowMessage(Messages.ConfirmQuit,
                MessageBoxButtons.OKCancel, MessageBoxIcon.Question);

                if (result == DialogResult.OK)
                {
                    // The handler is removed before Return because Return calls Close, which would
                    // raise FormClosing again and re-enter this method.
                    FormClosing -= new FormClosingEventHandler(UserForm_FormClosing);
                    Return();
                }
                else
                {
                    e.Cancel = true;
                }
            }
            else
            {
                FormClosing -= new FormClosingEventHandler(UserForm_FormClosing);
                Return();
            }
        }

        /// <summary>
        /// The order matters: toolbar state, list controls, date ranges, locked fields, then
        /// binding the given user, which can re-enable navigation.
        /// </summary>
        private void UserForm_Load(object sender, EventArgs e)
        {
            // The device parameter panel is created hidden and is made visible here.
            userDeviceParamPanel.Visible = true;

            if (IsFromFile)
            {
                if (UsersFromFile.Count == 0)
                {
                    cmdToolStrip.PreviousCmd.Enabled = false;
                    cmdToolStrip.NextCmd.Enabled = false;
                }
                // index is still 0 at this point, so both navigation buttons start disabled;
                // BindUserInfo enables them once the user's position is known.
                if (index == 0)
                {
                    cmdToolStrip.PreviousCmd.Enabled = false;
                    cmdToolStrip.NextCmd.Enabled = false;
                }
            }
            else
            {
                if (User.AllUsers.Count == 0)
                {
                    cmdToolStrip.PreviousCmd.Enabled = false;
                    cmdToolStrip.NextCmd.Enabled = false;
                }
                if (index == 0)
                {
                    cmdToolStrip.PreviousCmd.Enabled = false;
                    cmdToolStrip.NextCmd.Enabled = false;
                }
            }

            cmdToolStrip.SetCommandState(UserCmdToolStrip.CmdState.Normal);

            BindDeptTree();
            BindSexComboBoxData();
            Att.Utils.BindDefaultAttData(attTypeComboBox, attTypeValueComboBox);
            BindWeekendList();
            BindAttRuleList();

            // MinDate and MaxDate are set before Value so the default lies inside the device's
            // allowed range; DateTimePicker throws on a Value outside its range.
            dtp_ValidDate.MinDate = ZDC2911Utils.DeviceMinDateValue;
            dtp_ValidDate.MaxDate = ZDC2911Utils.DeviceMaxDateValue;
            dtp_ValidDate.Value = ZDC2911Utils.DeviceMinDateValue;

            dtp_InvalidDate.MinDate = ZDC2911Utils.DeviceMinDateValue;
            dtp_InvalidDate.MaxDate = ZDC2911Utils.DeviceMaxDateValue;
            dtp_InvalidDate.Value = ZDC2911Utils.DeviceMaxDateValue;

            validDateTimePicker.MinDate = ZDC2911Utils.DeviceMinDateValue;
            validDateTimePicker.MaxDate = ZDC2911Utils.DeviceMaxDateValue;
            validDateTimePicker.Value = ZDC2911Utils.DeviceMinDateValue;

            invalidDateTimePicker.MinDate = ZDC2911Utils.DeviceMinDateValue;
            invalidDateTimePicker.MaxDate = ZDC2911Utils.DeviceMaxDateValue;
            invalidDateTimePicker.Value = ZDC2911Utils.DeviceMaxDateValue;

            // Fields stay locked until Add or Edit is clicked.
            EnableEditItems(false);

            // An existing stored user with a PIN is shown immediately.
            if (CurrentUser != null && !CurrentUser.IsNew && !String.IsNullOrEmpty(CurrentUser.PIN))
            {
                BindUserInfo(CurrentUser);
            }

            // A new user read from a file, recognised by UID -1, is also shown, so the file list
            // can be browsed before anything is saved.
            if (IsFromFile && CurrentUser != null && CurrentUser.IsNew && CurrentUser.UID==-1)
            {
                BindUserInfo(CurrentUser);
            }
        }

        /// <summary>
        /// Keeps CurrentDept and the read-only department box in step with the tree selection.
        /// </summary>
        private void deptTreeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            CurrentDept = Dept.GetDept(deptTreeView.SelectedNode.Name);
            deptTextBox.Text = CurrentDept.Name;
        }

        /// <summary>
        /// Returns the 1-based position of the first file user with this DIN. For DINs [5, 7, 9]
        /// and din 7, the loop counts 1, then 2, and stops, so it returns 2. With no match the loop
        /// runs to the end and the list's count is returned.
        /// </summary>
        private int GetUserIndexFromFileByDIN(ulong din)
        {
            int index = 0;
            foreach (User user in UsersFromFile)
            {
                index++;
                if (user.DIN == din)
                    break;
            }
            return index;
        }

        /// <summary>
        /// Steps back one user. From index 3 it goes to 2, binds list[1] and leaves Previous on.
        /// From index 2 it goes to 1, which turns Previous off. Next is always re-enabled because a
        /// later user now exists.
        /// </summary>
        private void PreviousUser()
        {
            if (index > 0)
            {
                index--;
                if (index == 1)
                    cmdToolStrip.PreviousCmd.Enabled = false;
                cmdToolStrip.NextCmd.Enabled = true;

                User user;
                if (IsFromFile)
                    user = UsersFromFile[index - 1];
                else
                    user = User.AllUsers[index - 1];
                BindUserInfo(user);
            }
        }

        /// <summary>
        /// Unsaved edits are dropped only after confirmation; answering Cancel keeps both the
        /// position and the edits.
        /// </summary>
        private void PreviousCmd_Click(object sender, EventArgs e)
        {
            if (cmdToolStrip.SaveCmd.Enabled)
            {
                DialogResult result = Utils.ShowMessage(Messages.ConfirmQuit,
                MessageBoxButtons.OKCancel, MessageBoxIcon.Question);

                if (result.Equals(DialogResult.OK))
                {
                    PreviousUser();
                }
            }
            else
            {
                PreviousUser();
            }
        }

        /// <summary>
        /// Steps forward one user within the active list. With 4 users and index 3, index becomes
        /// 4, which equals the count, so Next is disabled and list[3] is bound.
        /// </summary>
        private void NextUser()
        {
            int userCount;
            if (IsFromFile)
                userCount = UsersFromFile.Count;
            else
                userCount = User.AllUsers.Count;

            if (index < userCount)
            {
                index++;
                cmdToolStrip.PreviousCmd.Enabled = true;
                if (index == userCount)
                    cmdToolStrip.NextCmd.Enabled = false;

                User user;
                if (IsFromFile)
                    user = UsersFromFile[index - 1];
                else
                    user = User.AllUsers[index - 1];
                BindUserInfo(user);
            }
        }

        /// <summary>
        /// Same confirmation rule as PreviousCmd_Click, followed by one step forward.
        /// </summary>
        private void NextCmd_Click(object sender, EventArgs e)
        {
            if (cmdToolStrip.SaveCmd.Enabled)
            {
                DialogResult result = Utils.ShowMessage(Messages.ConfirmQuit,
                MessageBoxButtons.OKCancel, MessageBoxIcon.Question);

                if (result.Equals(DialogResult.OK))
                {
                    NextUser();
                }
            }
            else
            {
                NextUser();
            }
        }

        private void DelCmd_Click(object sender, EventArgs e)
        {
            DelUser();
        }

        private void SaveCmd_Click(object sender, EventArgs e)
        {
            SaveUser();
        }

        /// <summary>
        /// Discards edits by locking the fields and re-binding the stored values. For a new or
        /// PIN-less user the fields are only locked and the typed values remain.
        /// </summary>
        private void CancelCmd_Click(object sender, EventArgs e)
        {
            EnableEditItems(false);
            if (CurrentUser != null && !CurrentUser.IsNew && !String.IsNullOrEmpty(CurrentUser.PIN))
            {
                BindUserInfo(CurrentUser);
            }
        }

        /// <summary>
        /// Marking the user as not new makes NoUserImage depend only on the shown picture, so the
        /// change/remove photo menu becomes available.
        /// </summary>
        private void EditCmd_Click(object sender, EventArgs e)
        {
            CurrentUser.IsNew = false;
            EnableEditItems(true);
        }

        /// <summary>
        /// Resets the fields to a fresh User with the next DIN and unlocks them. After this, saving
        /// and navigation work on the stored list, not UsersFromFile.
        /// </summary>
        private void AddCmd_Click(object sender, EventArgs e)
        {
            InitEditItems();
            EnableEditItems(true);
            IsFromFile = false;
        }

        /// <summary>
        /// Works like FormClosing, except that answering Cancel simply leaves the form open.
        /// </summary>
        private void ReturnCmd_Click(object sender, EventArgs e)
        {
            if (cmdToolStrip.SaveCmd.Enabled)
            {
                DialogResult result = Utils.ShowMessage(Messages.ConfirmQuit,
                                    MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                if (result == DialogResult.OK)
                {
                    FormClosing -= new FormClosingEventHandler(UserForm_FormClosing);
                    Return();
                }
            }
            else
            {
                FormClosing -= new FormClosingEventHandler(UserForm_FormClosing);
                Return();
            }
        }

        

        #endregion

        #region Method

        /// <summary>
        /// Deletion runs only when CurrentUser.IsLockedOut is true. Otherwise the UserDelete
        /// message is shown and the toolbar returns to Select state. A confirmed delete removes the
        /// user and the image, then resets the form to a blank new user.
        /// </summary>
        private void DelUser()
        {
            if (!CurrentUser.IsLockedOut)
            {
                Utils.ShowMessage(Messages.UserDelete,
                                            MessageBoxButtons.OK,
                                            MessageBoxIcon.Exclamation);
                cmdToolStrip.SetCommandState(UserCmdToolStrip.CmdState.Select);
            }
            else
            {
                DialogResult result = Utils.ShowDelAlertMessage();
                if (result == DialogResult.OK)
                {
                    CurrentUser.Delete();
                    UserImage.Delete();
                    InitEditItems();
                }
            }
        }

        /// <summary>
        /// Maps the role position to a single bit flag: 0→1, 1→2, 2→4, 3→8, 4→16. With no selection
        /// (index -1) no case matches and 0 is returned. BindUserPrivilege does the reverse.
        /// </summary>
        private int GetUserPrivilege()
        {
            int privilege = 0;
            switch (authorityComboBox.SelectedIndex)
            {
                case 0: privilege = 1;
                    break;
                case 1: privilege = 2;
                    break;
                case 2: privilege = 4;
                    break;
                case 3: privilege = 8;
                    break;
                case 4: privilege = 16;
                    break;
            }
            return privilege;
        }

        /// <summary>
        /// 从列表中获得指定的登记信息列表
        /// </summary>
        /// <param name="din"></param>
        /// <returns></returns>
        private List<Enroll> GetEnrollsFromFileByDin(ulong din)
        {
            // Starts with an empty list, so a DIN that is absent from the file gives no enrolls
            // rather than null.
            List<Enroll> enrolls = new List<Enroll>();
            foreach (User user in UsersFromFile)
            {
                if (user.DIN.Equals(din))
                {
                    // Only the first user with a matching DIN is used.
                    enrolls = user.EnrollsFromFile;
                    break;
                }
            }
            return enrolls;
        }

        /// <summary>
        /// Copies the form into CurrentUser and writes its Enroll entries. Validation errors stop a
        /// stored-list save. In file mode, a stored user sharing the DIN or PIN is offered in
        /// UserDetailForm, and the save continues with the user picked there. Password, card and
        /// photo are then written or removed, every other enroll gets the current privilege, and
        /// the user is saved and re-bound.
        /// </summary>
        private void SaveUser()
        {
            SetCurrentUserInfo();
            // Only the first error message is shown.
            if (CurrentUser.Err.Count > 0)
            {
                Utils.ShowMessage(CurrentUser.Err[0], MessageBoxIcon.Error);
                // Add state keeps the form editable so the input can be corrected.
                cmdToolStrip.SetCommandState(UserCmdToolStrip.CmdState.Add);

                if (IsFromFile)
                {
                    // DIN duplication
                    User userWithSameDin = User.GetUserByDIN(CurrentUser.DIN);
                    if (userWithSameDin != null)
                    {
                        // Cancelling this dialog, or the PIN dialog below, aborts the whole save.
                        UserDetailForm dinDuplicatedForm = new UserDetailForm(CurrentUser);
                        if (dinDuplicatedForm.ShowDialog().Equals(DialogResult.OK))
                        {
                            CurrentUser = dinDuplicatedForm.SelectedUser;
                        }
                        else
                        {
                            return;
                        }
                    }
                    // PIN duplication
                    userWithSameDin = User.GetUserByPIN(CurrentUser.PIN);
                    if (userWithSameDin != null)
                    {
                        UserDetailForm pinDuplicatedForm = new UserDetailForm(CurrentUser);
                        if (pinDuplicatedForm.ShowDialog().Equals(DialogResult.OK))
                        {
                            CurrentUser = pinDuplicatedForm.SelectedUser;
                        }
                        else
                        {
                            return;
                        }
                    }
                }
                else
                {
                    return;
                }
            }
            try
            {
                // The raw box texts are read here; cardNo may be rewritten from hex below.
                string password = passwordTextBox.Text;
                string cardNo = cardNoTextBox.Text;
                Enroll enroll = new Enroll();

                // These are the enrolls that may be deleted or re-privileged; file mode uses the
                // enrolls the user carried in from the file.
                List<Enroll> enrolls = Enroll.GetEnrolls(CurrentUser.DIN);
                if (IsFromFile)
                {
                    enrolls = CurrentUser.EnrollsFromFile;
                }

                // A non-empty password is stored as backup number 10 with no fingerprint data. An
                // empty one deletes the first backup-10 entry found.
                if (!String.IsNullOrEmpty(password))
                {
                    enroll.DIN = CurrentUser.DIN;
                    enroll.Enable = true;
                    enroll.Fingerprint = String.Empty;
                    enroll.IsNew = false;
                    enroll.Password = password;
                    enroll.BackupNumber = 10;
                    enroll.Privilege = GetUserPrivilege();
                    enroll.Save();
                }
                else
                {
                    if (enrolls != null)
                    {
                        foreach (Enroll en in enrolls)
                        {
                            if (en.BackupNumber == 10)
                            {
                                en.Delete();
                                break;
                            }
                        }
                    }

                }

                // With hex card numbers enabled, the box holds hex digits and is converted to the
                // decimal string that is stored; BindUserInfo converts back with DecToHex.
                if (!String.IsNullOrEmpty(cardNo) && SysSettings.Instance.HexCardNo)
                {
                    cardNo = Utils.HexToDec(cardNo);
                }
                
                if (!String.IsNullOrEmpty(cardNo))
                {
                    bool cardNoIsUsed = false;
                    
                    // The card number is refused when any enroll of another DIN already has the
                    // same Password value. A warning names that DIN, and the card enroll is left
                    // as it is.
                    List<Enroll> all_enrolls = Enroll.Enrolls;
                    foreach (Enroll en in all_enrolls)
                    {
                        if (en.Password == cardNo  && en.DIN != CurrentUser.DIN)
                        {
                            Utils.ShowMessage(String.Format(Messages.CardNoInUsed, cardNo, en.DIN), MessageBoxIcon.Warning);
                            cardNoIsUsed = true;
                            break;
                        }
                    }

                    // The card is stored as backup number 11, with the number in the Password
                    // field.
                    if (!cardNoIsUsed)
                    {
                        enroll = new Enroll();
                        enroll.DIN = CurrentUser.DIN;
                        enroll.Enable = true;
                        enroll.Fingerprint = String.Empty;
                        enroll.IsNew = false;
                        enroll.Password = cardNo;
                        enroll.BackupNumber = 11;
                        enroll.Privilege = GetUserPrivilege();
                        enroll.Save();
                    }
                }
                else
                {
                    if (enrolls != null)
                    {
                        foreach (Enroll en in enrolls)
                        {
                            if (en.BackupNumber == 11)
                            {
                                en.Delete();
                                break;
                            }
                        }
                    }
                }
                
                // The photo must leave the last two bytes of the fixed buffer free for its length.
                // Empty or larger images go to the delete branch.
                if (UserImage.Length > 0 && UserImage.Length <= Utils.maxPhotoLength - 2)
                {
                    // Packs the photo into a fixed buffer: image bytes from offset 0 and the
                    // length as a ushort in the last two bytes. For a 5000-byte image, bytes 0 to
                    // 4999 hold the image and the final two bytes hold 5000. BindUserInfo reads
                    // that length back to cut the image out.
                    byte[] userPic = new byte[Utils.maxPhotoLength];
                    Array.Copy(UserImage.Data, userPic, UserImage.Length);
                    Array.Copy(BitConverter.GetBytes((ushort)UserImage.Length), 0, userPic,
                        Utils.maxPhotoLength - 2, 2);

                    enroll = new Enroll();
                    enroll.DIN = CurrentUser.DIN;
                    enroll.Enable = true;
                    // MakeLongePhoto_2 turns the packed buffer into text, which is stored in the
                    // Fingerprint field under backup number 13.
                    enroll.Fingerprint = Utils.MakeLongePhoto_2(userPic);
                    enroll.IsNew = false;
                    enroll.Password = String.Empty;
                    enroll.BackupNumber = 13;
                    enroll.Privilege = GetUserPrivilege();
                    enroll.Save();
                }
                else
                {
                    if (enrolls != null)
                    {
                        foreach (Enroll en in enrolls)
                        {
                            // Unlike password and card, every backup-13 entry is deleted, not only
                            // the first one.
                            if (en.BackupNumber == 13)
                            {
                                en.Delete();
                            }
                        }
                    }
                }

                // The remaining enrolls, such as fingerprints, keep their data but take the newly
                // chosen privilege, so a role change reaches them too.
                if (enrolls != null)
                {
                    foreach (Enroll en in enrolls)
                    {
                        if (en.BackupNumber == 10 || en.BackupNumber == 11 ||
                            en.BackupNumber == 13)
                            continue;
                        en.Privilege = GetUserPrivilege();
                        en.Save();
                    }
                }

                // The user record is saved after its enrolls.
                CurrentUser.Save();

                if (IsFromFile)
                {
                    // In file mode, the saved user replaces the first file entry with the same DIN
                    // or PIN, or is appended when none matches, so navigation sees the saved
                    // version.
                    User userByDIN = UsersFromFile.Find(u => u.DIN == CurrentUser.DIN || u.PIN == CurrentUser.PIN);
                    if (userByDIN == null)  // add new user
                    {
                        UsersFromFile.Add(CurrentUser);
                    }
                    else    // modify the existing user
                    {
                        for (int i = 0; i < UsersFromFile.Count; i++)
                        {
                            if (userByDIN.DIN.Equals(UsersFromFile[i].DIN) || userByDIN.PIN.Equals(UsersFromFile[i].PIN))
                            {
                                UsersFromFile[i] = CurrentUser;
                                break;
                            }
                        }
                    }
                }
                // Re-binding refreshes the status icons and navigation buttons and returns the
                // form to read-only Select state.
                BindUserInfo(CurrentUser);
            }
            catch (Exception exp)
            {
                // Any failure leaves the form editable with the entered values and shows the
                // exception text.
                cmdToolStrip.SetCommandState(UserCmdToolStrip.CmdState.Add);
                Utils.ShowMessage(exp.Message, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Copies every control into CurrentUser after clearing earlier errors; SaveUser checks
        /// CurrentUser.Err right after this call. It reads deptTreeView.SelectedNode.Name, so a
        /// department node must be selected.
        /// </summary>
        private void SetCurrentUserInfo()
        {
            CurrentUser.ClearErr();
            CurrentUser.DeptId = deptTreeView.SelectedNode.Name;
            // The decimal in the DIN box becomes a ulong; the box's Minimum of 1 keeps it above
            // zero.
            CurrentUser.DIN = Convert.ToUInt64(dinNumericUpDown.Value);
            CurrentUser.UserName = usernameTextBox.Text.Trim();
            CurrentUser.PIN = pinTextBox.Text.Trim();
            CurrentUser.Sex = (string)sexComboBox.SelectedValue;
            CurrentUser.AttId = (string)attTypeValueComboBox.SelectedValue;
            // An empty attendance selection is stored as an empty string rather than null.
            if (CurrentUser.AttId == null) CurrentUser.AttId = String.Empty;
            CurrentUser.RegisterDate = registerDatePicker.Value;
            CurrentUser.Birthday = birthdayDateTimePicker.Value;
            CurrentUser.Title = titleTextBox.Text.Trim();
            CurrentUser.IDNumber = idNumberTextBox.Text.Trim();
            CurrentUser.PhoneNumber = phoneNumberTextBox.Text.Trim();
            CurrentUser.HomeAddress = homeAddressTextBox.Text.Trim();
            CurrentUser.Email = emailTextBox.Text.Trim();
            CurrentUser.WeekendId = (string)weekendComboBox.SelectedValue;
            CurrentUser.RuleId = (string)attRulecListCmboBox.SelectedValue;

            // The device parameter boxes hold whole numbers (0 to 255, 0 to 31, 0 to 1023), so the
            // int casts lose nothing.
            CurrentUser.AttType = (int)nud_AttType.Value;
            CurrentUser.Department = (int)nud_Department.Value;
            CurrentUser.UserGroup = (int)nud_UserGroup.Value;
            CurrentUser.AccessTimeZone = (int)nud_AccessTimeZone.Value;

            // Only the panel pickers are read. The ValueChanged handlers at the end of the class
            // mirror the first-page pickers into them.
            CurrentUser.ValidDate = dtp_ValidDate.Value;
            CurrentUser.InvalidDate = dtp_InvalidDate.Value;

            // The two lock boxes form a two-bit value: lock 1 gives 1, lock 2 gives 2, both give 3
            // and neither gives 0. BindUserInfo decodes the same values.
            if (chk_AccessControl1.Checked && chk_AccessControl2.Checked)
            {
                CurrentUser.AccessControl = 3;
            }
            else 
            {
                if (chk_AccessControl1.Checked)
                {
                    CurrentUser.AccessControl = 1;
                }
                else if (chk_AccessControl2.Checked)
                {
                    CurrentUser.AccessControl = 2;
                }
                else
                {
                    CurrentUser.AccessControl = 0;
                }
            }

            CurrentUser.ValidityPeriod = chk_ValidityPeriod.Checked;
            CurrentUser.UseUserGroupACTZ = chk_UseUserGroupACTZ.Checked;
            CurrentUser.UseUserGroupVM = chk_UseUserGroupVM.Checked;  
        }

        /// <summary>
        /// Enables or disables the direct children of each tab page. Controls inside
        /// userDeviceParamPanel follow the panel. The toolbar is outside the tabs and stays usable.
        /// Enabling also moves focus to the DIN box.
        /// </summary>
        public void EnableEditItems(bool enable)
        {
            foreach (TabPage tabPage in userTabControl.TabPages)
            {
                foreach (System.Windows.Forms.Control ctrl in tabPage.Controls)
                {
                    ctrl.Enabled = enable;
                }
            }
            if (enable)
            {
                dinNumericUpDown.Focus();
            }
        }

        /// <summary>
        /// Clears the form for a new user and creates fresh CurrentUser, CurrentRecord and
        /// CurrentLeave objects. Defaults are a register date two months back, validity over the
        /// whole device date range, both locks checked, and the next DIN.
        /// </summary>
        public void InitEditItems()
        {
            userTabControl.SelectedIndex = 0;

            usernameTextBox.Text = String.Empty;
            usernameTextBox.Focus();

            pictureButton.Image = Res.Images.NoPicture;
            // Clearing the field lets the UserImage getter create an empty image on next use.
            UserImage = null;

            pinTextBox.Text = String.Empty;

            registerDatePicker.Value = DateTime.Now.AddMonths(-2);
            birthdayDateTimePicker.Value = Att.Date.MinDateValue;

            idNumberTextBox.Text = String.Empty;
            titleTextBox.Text = String.Empty;
            phoneNumberTextBox.Text = String.Empty;
            emailTextBox.Text = String.Empty;
            homeAddressTextBox.Text = String.Empty;
            passwordTextBox.Text = String.Empty;
            cardNoTextBox.Text = String.Empty;

            // Each device parameter goes back to its box's Minimum.
            nud_AttType.Value = nud_AttType.Minimum;
            nud_Department.Value = nud_Department.Minimum;
            nud_UserGroup.Value = nud_UserGroup.Minimum;
            nud_AccessTimeZone.Value = nud_AccessTimeZone.Minimum;

            dtp_ValidDate.Value = ZDC2911Utils.DeviceMinDateValue;
            dtp_InvalidDate.Value = ZDC2911Utils.DeviceMaxDateValue;

            validDateTimePicker.Value = ZDC2911Utils.DeviceMinDateValue;
            invalidDateTimePicker.Value = ZDC2911Utils.DeviceMaxDateValue;

            chk_ValidityPeriod.Checked = false;
            chk_UseUserGroupACTZ.Checked = false;
            chk_UseUserGroupVM.Checked = false;
            // Both boxes end up checked, so a new user is saved with AccessControl 3 unless
            // changed.
            chk_AccessControl1.Checked = false;
            chk_AccessControl2.Checked = false;
            chk_AccessControl1.Checked = true;
            chk_AccessControl2.Checked = true;

            // When the next DIN exceeds the box's Maximum, assigning it would throw, so
            // User.EmptyDIN is used instead.
            decimal din = User.NextDIN();
            if (din > dinNumericUpDown.Maximum)
            {
                din = User.EmptyDIN();
            }
            dinNumericUpDown.Value = din;

            // A new user has no enrolls, so the status icons are removed.
            statusFlowLayoutPanel.Controls.Clear();

            CurrentUser = new User();
            CurrentRecord = new AttRecord();
            CurrentLeave = new AttLeaveRecord();
            CurrentUser.IsNew = true;
        }

        /// <summary>
        /// Sets CurrentUser and works out its position and the navigation buttons. It then fills
        /// every field, decodes password, card and photo from the enrolls and selects the stored
        /// list entries. It ends read-only in Select state. In file mode the enrolls come from
        /// EnrollsFromFile, otherwise from user.Enrolls.
        /// </summary>
        private void BindUserInfo(User user)
        {
            CurrentUser = user;
            bool noPic = true;
            byte[] photoBytes = null;

            if (!IsFromFile)    // display list from DB
            {
                CurrentDept = user.Dept;
                deptTextBox.Text = CurrentDept.Name;
                // Position in the stored list, which decides the buttons. With 5 users: index 1
                // gives Previous off and Next on, 3 gives both on, and 5 gives Next off and
                // Previous on. With a single user only the first branch runs, so Next keeps its
                // current state.
                index = User.GetUserIndexByUID(CurrentUser.UID);

                if (index == 1)
                {
                    cmdToolStrip.PreviousCmd.Enabled = false;
                    if (User.AllUsers.Count > 1)
                    {
                        cmdToolStrip.NextCmd.Enabled = true;
                    }
                }
                else if (index > 1 && index < User.AllUsers.Count)
                {
                    cmdToolStrip.PreviousCmd.Enabled = true;
                    cmdToolStrip.NextCmd.Enabled = true;
                }
                else if (index == User.AllUsers.Count)
                {
                    cmdToolStrip.NextCmd.Enabled = false;
                    if (User.AllUsers.Count > 1)
                    {
                        cmdToolStrip.PreviousCmd.Enabled = true;
                    }
                }
            }
            else    // display in list from file
            {
                // Same button rules against UsersFromFile, with the position found by DIN.
                index = GetUserIndexFromFileByDIN(CurrentUser.DIN);

                if (index == 1)
                {
                    cmdToolStrip.PreviousCmd.Enabled = false;
                    if (UsersFromFile.Count > 1)
                    {
                        cmdToolStrip.NextCmd.Enabled = true;
                    }
                }
                else if (index > 1 && index < UsersFromFile.Count)
                {
                    cmdToolStrip.PreviousCmd.Enabled = true;
                    cmdToolStrip.NextCmd.Enabled = true;
                }
                else if (index == UsersFromFile.Count)
                {
                    cmdToolStrip.NextCmd.Enabled = false;
                    if (UsersFromFile.Count > 1)
                    {
                        cmdToolStrip.PreviousCmd.Enabled = true;
                    }
                }
            }

            // NumericUpDown rejects values outside its Minimum and Maximum, so the stored DIN must
            // lie inside that range.
            dinNumericUpDown.Value = user.DIN;

            // display tip and set back color of din numeric control
            if (dinNumericUpDown.Value > 999999999999999999)
                dinNumericUpDown.BackColor = Color.Red;
            else
                dinNumericUpDown.BackColor = SystemColors.Window;

            usernameTextBox.Text = user.UserName;

            pinTextBox.Text = user.PIN;
            registerDatePicker.Value = user.RegisterDate;
            birthdayDateTimePicker.Value = user.Birthday;

            idNumberTextBox.Text = user.IDNumber;
            titleTextBox.Text = user.Title;
            phoneNumberTextBox.Text = user.PhoneNumber;
            emailTextBox.Text = user.Email;
            homeAddressTextBox.Text = user.HomeAddress;

            // Device parameters must also fit each box: 0 to 255 for attendance type and access
            // time zone, 0 to 31 for department, and 0 to 1023 for user group.
            nud_AttType.Value = user.AttType;
            nud_Department.Value = user.Department;
            nud_UserGroup.Value = user.UserGroup;
            nud_AccessTimeZone.Value = user.AccessTimeZone;

            // These assignments fire the mirror handlers, so the first-page pickers follow. The
            // explicit assignments below then find equal values.
            dtp_ValidDate.Value = user.ValidDate;
            dtp_InvalidDate.Value = user.InvalidDate;

            validDateTimePicker.Value = user.ValidDate;
            invalidDateTimePicker.Value = user.InvalidDate;

            chk_ValidityPeriod.Checked = user.ValidityPeriod;
            chk_UseUserGroupACTZ.Checked = user.UseUserGroupACTZ;
            chk_UseUserGroupVM.Checked = user.UseUserGroupVM;

            // Values other than 0 to 3 leave both lock boxes as they were.
            switch (user.AccessControl)
	        {
                case 0:
                    chk_AccessControl1.Checked = false;
                    chk_AccessControl2.Checked = false;
                    break;
                case 1:
                    chk_AccessControl1.Checked = true;
                    chk_AccessControl2.Checked = false;
                    break;
                case 2:
                    chk_AccessControl1.Checked = false;
                    chk_AccessControl2.Checked = true;
                    break;
                case 3:
                    chk_AccessControl1.Checked = true;
                    chk_AccessControl2.Checked = true;
                    break;
            }

            // Password, card and role are reset first, because only matching enrolls refill them.
            passwordTextBox.Text = String.Empty;
            cardNoTextBox.Text = String.Empty;
            authorityComboBox.SelectedIndex = 0;

            List<Enroll> enrolls = user.Enrolls;
            if (IsFromFile)
            {
                enrolls = user.EnrollsFromFile;
            }
            // Each enroll fills one field according to its backup number; a later entry with the
            // same number overwrites an earlier one.
            foreach (Enroll enroll in enrolls)
            {
                if (enroll.BackupNumber == 10)
                {
                    passwordTextBox.Text = enroll.Password;
                }
                else if (enroll.BackupNumber == 11)
                {
                    cardNoTextBox.Text = enroll.Password;
                    // The stored decimal is shown as hex when that setting is on.
                    if (SysSettings.Instance.HexCardNo)
                        cardNoTextBox.Text = Utils.DecToHex(enroll.Password);
                }
                else if (enroll.BackupNumber == 13)
                {
                    noPic = false;
                    // Unpacks the fixed buffer built in SaveUser: the last two bytes give the
                    // image length, and that many bytes from offset 0 are copied out as the image.
                    photoBytes = Utils.GetByteOffPhoto_2(enroll.Fingerprint);
                    UserImage.Length = BitConverter.ToUInt16(photoBytes, Utils.maxPhotoLength - 2);
                    byte[] vdata = new byte[UserImage.Length];
                    Array.Copy(photoBytes, vdata, UserImage.Length);
                    UserImage.Data = vdata;

                    if (UserImage.Length > 0)
                    {
                        try
                        {
                            // If the image data cannot be decoded, the picture is reset, the
                            // length zeroed and the photo enroll deleted from storage.
                            SetUserPictuerByUserImage();
                        }
                        catch
                        {
                            pictureButton.Image = Res.Images.NoPicture;
                            UserImage.Length = 0;
                            enroll.Delete();
                        }
                    }
                }

                // Once an enroll selects a role other than the first, later enrolls no longer
                // change it. Privilege 1 keeps position 0, so the next enroll is still consulted.
                if (authorityComboBox.SelectedIndex == 0 && enroll.Privilege > 0)
                {
                    BindUserPrivilege(enroll);
                }
            }

            Att.Utils.SetSexSelectedValue(sexComboBox, user.Sex);

            // Picks the attendance type from letters in AttId: E gives 0, S gives 1 and G gives 2.
            // The letters are tested in that order, so an ID containing both E and S selects 0.
            if (user.AttId != null)
                if (user.AttId.Contains("E"))
                    attTypeComboBox.SelectedIndex = 0;
                else if (user.AttId.Contains("S"))
                    attTypeComboBox.SelectedIndex = 1;
                else if (user.AttId.Contains("G"))
                    attTypeComboBox.SelectedIndex = 2;
            // Selects the stored AttId in the value list; the returned flag tells whether an entry
            // matched.
            bool isSelectedAttData = Att.Utils.SetShiftSegmentSelectedValue(attTypeValueComboBox, user.AttId);
            // A stored AttId that matches no entry is cleared and, for a user already in storage,
            // saved right away, even though the form is only displaying the user.
            if (!isSelectedAttData)
            {
                attTypeComboBox.SelectedIndex = 0;
                attTypeValueComboBox.SelectedIndex = 0;
                user.AttId = String.Empty;
                if (!user.IsNew)
                    user.Save();
            }
            // A weekend or rule ID is passed to the helpers that select the matching entry.
            Att.Utils.SetWeekendSelectedValue(weekendComboBox, user.WeekendId);
            Att.Utils.SetAttRuleListId(attRulecListCmboBox, user.RuleId);

            // The current node is passed by ref so the helper can replace it with the user's
            // department node, which is then selected.
            TreeNode selectedNode = deptTreeView.SelectedNode;
            Att.Utils.SetDeptTreeViewSelectedValue(deptTreeView.Nodes, CurrentUser.DeptId, ref selectedNode);
            deptTreeView.SelectedNode = selectedNode;


            // With no photo enroll the image length is zeroed, so the next SaveUser takes the
            // delete branch for backup 13.
            if (noPic)
            {
                UserImage.Length = 0;
                pictureButton.Image = Res.Images.NoPicture;
            }
            // Status icons are rebuilt for this user.
            BindUserStatus(user);

            cmdToolStrip.SetCommandState(UserCmdToolStrip.CmdState.Select);

            // Binding always ends with the fields locked.
            EnableEditItems(false);
        }

        /// <summary>
        /// Rebuilds the status strip with one 16×16 icon per stored enroll. Backups 0 to 9 show a
        /// fingerprint whose tooltip numbers them from 1, so backup 0 appears as 1. Backup 10 shows
        /// password, 11 card, and 12 and 13 both show face. Any other number adds a box with no
        /// image. Icons come from user.Enrolls even in file mode.
        /// </summary>
        public void BindUserStatus(User user)
        {
            statusFlowLayoutPanel.Controls.Clear();

            int enrollCount = user.Enrolls.Count;
            // A new balloon ToolTip is created on each call.
            ToolTip toolTip = new ToolTip();
            toolTip.ShowAlways = true;
            toolTip.IsBalloon = true;

            if (enrollCount > 0)
            {
                foreach (Enroll enroll in user.Enrolls)
                {
                    PictureBox pic = new PictureBox();
                    pic.Margin = new Padding(0, 0, 1, 0);
                    pic.Size = new Size(16, 16);
                    if (enroll.BackupNumber >= 0 && enroll.BackupNumber <= 9)
                    {
                        pic.Image = Res.Images.Finger_16;
                        toolTip.SetToolTip(pic, String.Format("{0}-{1}", Res.Labels.Fingerprint, enroll.BackupNumber + 1));
                    }
                    else if (enroll.BackupNumber == 10)
                    {
                        pic.Image = Res.Images.Password_16;
                        toolTip.SetToolTip(pic, Res.Labels.Password);
                    }
                    else if (enroll.BackupNumber == 11)
                    {
                        pic.Image = Res.Images.Card_16;
                        toolTip.SetToolTip(pic, Res.Labels.Card);
                    }
                    else if (enroll.BackupNumber == 12)
                    {
                        pic.Image = Res.Images.Face_16;
                        toolTip.SetToolTip(pic, Res.Labels.EnrollFace);
                    }
                    else if (enroll.BackupNumber == 13)
                    {
                        pic.Image = Res.Images.Face_16;
                        toolTip.SetToolTip(pic, Res.Labels.EnrollFace);
                    }

                    statusFlowLayoutPanel.Controls.Add(pic);
                }
            }
        }

        /// <summary>
        /// Reverse of GetUserPrivilege: flag 1→0, 2→1, 4→2, 8→3, 16→4. Any other value, including
        /// combined flags such as 3, selects position 0.
        /// </summary>
        private void BindUserPrivilege(Enroll enroll)
        {
            switch (enroll.Privilege)
            {
                case 1:
                    authorityComboBox.SelectedIndex = 0;
                    break;
                case 2:
                    authorityComboBox.SelectedIndex = 1;
                    break;
                case 4:
                    authorityComboBox.SelectedIndex = 2;
                    break;
                case 8:
                    authorityComboBox.SelectedIndex = 3;
                    break;
                case 16:
                    authorityComboBox.SelectedIndex = 4;
                    break;
                default:
                    authorityComboBox.SelectedIndex = 0;
                    break;
            }
        }

        /// <summary>
        /// Closes the form and then disposes it. Callers unhook UserForm_FormClosing first, so
        /// Close does not loop back into Return.
        /// </summary>
        private void Return()
        {
            this.Close();
            base.Dispose();
        }

        /// <summary>
        /// Keyboard save acts only while the Save command is enabled, that is, while editing. The
        /// toolbar is put in Save state before saving.
        /// </summary>
        private void Save()
        {
            if (cmdToolStrip.SaveCmd.Enabled)
            {
                cmdToolStrip.SetCommandState(UserCmdToolStrip.CmdState.Save);
                SaveUser();
            }
        }

        /// <summary>
        /// Keyboard delete uses the same guard, on the Delete command.
        /// </summary>
        private void Delete()
        {
            if (cmdToolStrip.DelCmd.Enabled)
            {
                cmdToolStrip.SetCommandState(UserCmdToolStrip.CmdState.Delete);
                DelUser();
            }
        }

        /// <summary>
        /// KeyPreview is set on the form, so these keys reach it even when a child control has
        /// focus. Enter or Ctrl+S saves, and Ctrl+D deletes.
        /// </summary>
        private void UserForm_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return || (e.Modifiers == Keys.Control && e.KeyCode == Keys.S))
            {
                Save();
            }
            else if (e.Modifiers == Keys.Control && e.KeyCode == Keys.D)
            {
                Delete();
            }
        }
        #endregion

        /// <summary>
        /// On leaving the DIN box, loads the password and card of enrolls already stored for that
        /// DIN, or found in the file list, so typing an existing DIN shows its credentials. The
        /// boxes are not cleared when nothing is found.
        /// </summary>
        private void dinNumericUpDown_Leave(object sender, EventArgs e)
        {
            ulong din =(ulong) dinNumericUpDown.Value;

            // display tip and set back color of din numeric control
            if (din > ulong.MaxValue)
                dinNumericUpDown.BackColor = Color.Red;
            else
                dinNumericUpDown.BackColor = SystemColors.Window;

            List<Enroll> enrolls = Enroll.GetEnrolls(din);

            if (IsFromFile)
            {
                enrolls = GetEnrollsFromFileByDin(din);
            }
            if (enrolls != null && enrolls.Count > 0)
            {
                foreach (Enroll enroll in enrolls)
                {
                    if (enroll.BackupNumber == 11)
                    {
                        cardNoTextBox.Text = enroll.Password;
                        if (SysSettings.Instance.HexCardNo)
                            cardNoTextBox.Text = Utils.DecToHex(enroll.Password);
                    }
                    else if (enroll.BackupNumber == 10)
                    {
                        passwordTextBox.Text = enroll.Password;
                    }
                }
            }
        }

        /// <summary>
        /// Keeps only digits and moves the caret to the end, so "12a 3" becomes "123". Reassigning
        /// Text raises TextChanged once more, but that pass yields the same string and stops.
        /// </summary>
        private void passwordTextBox_TextChanged(object sender, EventArgs e)
        {
            string text = passwordTextBox.Text.Trim();
            passwordTextBox.Text = Regex.Replace(text, @"[^0-9]", String.Empty);
            passwordTextBox.SelectionStart = passwordTextBox.Text.Length;
        }

        /// <summary>
        /// Upper-cases and keeps only hex digits, so "1a-2g" becomes "1A2". The box's
        /// CharacterCasing.Upper already upper-cases typed input; this also covers pasted text.
        /// </summary>
        private void cardNoTextBox_TextChanged(object sender, EventArgs e)
        {
            string text = cardNoTextBox.Text.Trim().ToUpper();
            cardNoTextBox.Text = Regex.Replace(text, @"[^0-9A-F]", String.Empty);
            cardNoTextBox.SelectionStart = cardNoTextBox.Text.Length;
        }

        /// <summary>
        /// Changing the type refills the value list with that type's entries.
        /// </summary>
        private void attTypeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            Att.Utils.BindDefaultAttData(attTypeComboBox, attTypeValueComboBox);
        }

        /// <summary>
        /// Position 0 clears the tip, and any later entry shows its own tip.
        /// </summary>
        private void attTypeValueComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (attTypeValueComboBox.SelectedIndex > 0)
            {
                Att.Utils.SetAttTypeValueTip(attTypeTipLabel, attTypeValueComboBox.SelectedItem);
            }
            else
                Att.Utils.SetAttTypeValueTip(attTypeTipLabel, null);
        }
               
        /// <summary>
        /// Never returns null: the first read after construction or after a null assignment creates
        /// an empty ImageBin.
        /// </summary>
        public ImageBin UserImage
        {
            get
            {
                if (userImage == null)
                    userImage = new ImageBin();
                return userImage;
            }
            set
            {
                userImage = value;
            }
        }

        /// <summary>
        /// With no real picture, a file is chosen directly; otherwise the change/remove menu opens
        /// at the mouse position.
        /// </summary>
        private void pictureButton_Click(object sender, EventArgs e)
        {
            if (NoUserImage())
            {
                Utils.SelectUserImage(UserImage);
                SetUserPictuerByUserImage();
            }
            else
            {
                pictureContextMenuStrip.Show(Control.MousePosition);
            }
        }

        /// <summary>
        /// The shown picture counts as the placeholder when its size and flags equal those of
        /// NoPicture. A new user is always treated as having no image.
        /// </summary>
        private bool NoUserImage()
        {
            Image image = pictureButton.Image;
            Image noPhoto = Res.Images.NoPicture;
            return CurrentUser.IsNew || (image.Size == noPhoto.Size && image.Flags == noPhoto.Flags);
        }

        /// <summary>
        /// Also suppresses the right-click menu when there is nothing to change or remove.
        /// </summary>
        private void pictureContextMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            if (NoUserImage())
            {
                e.Cancel = true;
            }
        }

        private void changePictureToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Utils.SelectUserImage(UserImage);
            SetUserPictuerByUserImage();
        }

        /// <summary>
        /// Decodes UserImage.Data and scales it down only when it is larger than the 90×111 button;
        /// smaller images keep their size. Undecodable data makes Image.FromStream throw, which
        /// BindUserInfo catches.
        /// </summary>
        private void SetUserPictuerByUserImage()
        {
            if (UserImage.IsNotEmpty)
            {
                Image image = Image.FromStream(new MemoryStream(UserImage.Data));
                if (image.Width > pictureButton.Width
                    || image.Height > pictureButton.Height)
                {
                    image = ImageBin.ChangeImageSize(image, pictureButton.Width, pictureButton.Height);
                }
                pictureButton.Image = image;
            }
        }

        /// <summary>
        /// Deletes the stored photo enrolls for the current DIN and clears the image. It then runs
        /// SaveUser, which sees length 0 and also deletes photo entries from its own enroll list.
        /// </summary>
        private void removePictureToolStripMenuItem_Click(object sender, EventArgs e)
        {
            List<Enroll> enrolls = Enroll.GetEnrolls(CurrentUser.DIN);
            if (enrolls != null)
            {
                foreach (Enroll enroll in enrolls)
                {
                    if (enroll.BackupNumber == 13)
                    {
                        enroll.Delete();
                    }
                }
            }
            UserImage.Length = 0;
            pictureButton.Image = Res.Images.NoPicture;
            SaveUser();
        }

        /// <summary>
        /// Selects the whole displayed number so typing replaces it; a value of 12 selects 2
        /// characters.
        /// </summary>
        private void NumericUpDown_Enter(object sender, EventArgs e)
        {
            NumericUpDown nud = sender as NumericUpDown;
            int len = nud.Value.ToString().Length;
            nud.Select(0, len);
        }

        /// <summary>
        /// Repeats the selection on a click, since clicking inside the box would otherwise just
        /// place the caret.
        /// </summary>
        private void NumericUpDown_Click(object sender, EventArgs e)
        {
            NumericUpDown nud = sender as NumericUpDown;
            int len = nud.Value.ToString().Length;
            nud.Select(0, len);
        }

        /// <summary>
        /// This is only a colour warning; the name is not shortened.
        /// </summary>
        private void usernameTextBox_Leave(object sender, EventArgs e)
        {
            if (usernameTextBox.TextLength > MaxUserNameLength)
                usernameTextBox.BackColor = Color.Yellow;
            else
                usernameTextBox.BackColor = SystemColors.Window;
        }


        /// <summary>
        /// This button lets the user pick a picture file, the same as the change-picture menu item.
        /// </summary>
        private void enrollFpButton_Click(object sender, EventArgs e)
        {
            Utils.SelectUserImage(UserImage);
            SetUserPictuerByUserImage();
        }


        #region RemoteEnroll

        /// <summary>
        /// Sorts the devices, takes the first, makes it the operate device and marks it busy. With
        /// no devices only a message is shown and CurrentDevice keeps its previous value.
        /// </summary>
        private void OperateStart()
        {
            if (Device.Devices.Count < 1)
            {
                MessageBox.Show("请先到设备管理，添加设备后进行操作",
                    "远程登记", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            Device.Devices.Sort();
            CurrentDevice = Device.Devices[0];
            Device.SetOperateDevice(CurrentDevice);
            CurrentDevice.IsBusy = true;
        }

        /// <summary>
        /// Records whether the device answered.
        /// </summary>
        private void OperateCompleted(bool result)
        {
            CurrentDevice.IsOnline = result;
        }

        /// <summary>
        /// Pending edits are saved first. If the Save command is still enabled afterwards, the
        /// remote operation is not started.
        /// </summary>
        private void remoteFpButton_Click(object sender, EventArgs e)
        {
            if (cmdToolStrip.SaveCmd.Enabled) Save();
            if (cmdToolStrip.SaveCmd.Enabled) return;
            OperateStart();
            remoteEnrollBackgroundWorker.RunWorkerAsync(0);
        }

        /// <summary>
        /// Same save-first guard; the worker is started with argument 2 instead of 0.
        /// </summary>
        private void remoteCardButton_Click(object sender, EventArgs e)
        {
            if (cmdToolStrip.SaveCmd.Enabled) Save();
            if (cmdToolStrip.SaveCmd.Enabled) return;
            OperateStart();
            remoteEnrollBackgroundWorker.RunWorkerAsync(2);
        }

        /// <summary>
        /// Copies the current user's DIN and name into a device-side user object.
        /// </summary>
        private void remoteEnrollBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;

            Riss.Devices.User user = new Riss.Devices.User();
            user.DIN = CurrentUser.DIN;
            user.UserName = CurrentUser.UserName;
        }

        /// <summary>
        /// Expects a bool in UserState. False shows a connection message, and the value is recorded
        /// as the device's online state.
        /// </summary>
        private void remoteEnrollBackgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            bool result = (bool)e.UserState;
            if (!result)
            {
                MessageBox.Show("请检查设备的连接", "远程登记", 
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            OperateCompleted(result);
        }

        /// <summary>
        /// Re-enables the three remote buttons when the worker finishes.
        /// </summary>
        private void remoteEnrollBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            remoteCardButton.Enabled = true;
            remoteEnrollCompleteButton.Enabled = true;
            remoteFpButton.Enabled = true;
        }

        #endregion
        #region GetEnroll

        /// <summary>
        /// Same save-first guard, then fetches the user's enrolls from the device in the
        /// background.
        /// </summary>
        private void remoteEnrollCompleteButton_Click(object sender, EventArgs e)
        {
            if (cmdToolStrip.SaveCmd.Enabled) Save();
            if (cmdToolStrip.SaveCmd.Enabled) return;
            OperateStart();
            getEnrollBackgroundWorker.RunWorkerAsync();
        }

        /// <summary>
        /// Runs on a worker thread. It opens the operate device, reads its status, and when any
        /// users or managers exist, requests the enrolls for the current DIN. Each returned enroll
        /// is converted, saved and reported as progress. The device is closed afterwards, and the
        /// number saved becomes e.Result.
        /// </summary>
        private void getEnrollBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;

            int operateCount = Device.StandByDeviceCount;
            // Integer division: 1 device gives 100, and 3 devices give 33.
            float percentOfProgress = 100 / operateCount;
            int index = 0;
            int enrolled = 0;
            string message = string.Empty;

            // The DIN is read once, before device work begins.
            ulong din = CurrentUser.DIN;

            DorroFen.Enroll enroll = new DorroFen.Enroll();
            enroll.DIN = din;

            int dn = CurrentDevice.DN;

            bool openResult = Device.Operate.OpenDevice();
            // Whether the device reads IC cards is passed to Convert for every enroll.
            bool supportICCard = DorroFen.Device.SupportICCard(Device.Operate);

            enroll.DN = dn;
            if (openResult)
            {
                try
                {
                    Att.Utils.Convert(Device.OperateDevice.Status, Device.Operate.GetStatusO());
                    // The request list starts with one enroll that carries only DIN and DN as the
                    // query; GetEnrollO fills the list by ref.
                    if (Device.OperateDevice.Status.Users + Device.OperateDevice.Status.Managers > 0)
                    {
                        List<DorroFen.Enroll> enrollList = new List<DorroFen.Enroll>();
                        enrollList.Add(enroll);
                        bool hasEnroll = Device.Operate.GetEnrollO(ref enrollList);
                        if (hasEnroll)
                        {
                            int enrollNumber = 1;
                            int total = enrollList.Count;
                            foreach (DorroFen.Enroll item_enroll in enrollList)
                            {
                                Enroll entEnroll = new Enroll();
                                enrolled++;
                                Att.Utils.Convert(entEnroll, item_enroll, supportICCard);
                                entEnroll.Save();

                                int type = entEnroll.BackupNumber;
                                string enrollPassword = entEnroll.Password;

                                if (type == 10)
                                {
                                    message = String.Format(Messages.SavedPasswordEnroll,
                                        dn, din);
                                }
                                else if (type == 11)
                                {
                                    message = String.Format(Messages.SavedCardEnroll,
                                        dn, din, enrollPassword);
                                }
                                else
                                {
                                    message = String.Format(Messages.SavedFingerprintEnroll, dn, din, enrollNumber);
                                }
                                // Progress is this device's base plus the share of the current
                                // enroll. With one device (100) and 4 enrolls, enroll 2 reports 0
                                // + 100 / 4 * 2 = 50, and enroll 4 reports 100.
                                int currentProgress = (int)(percentOfProgress * index +
                                    percentOfProgress / total * enrollNumber);
                                worker.ReportProgress(currentProgress, message);
                                enrollNumber++;
                            }

                            // After all enrolls are stored, the first one is passed to
                            // Utils.SaveUserInfo.
                            Utils.SaveUserInfo(enrollList[0]);
                        }
                    }
                }
                catch (Exception exp)
                {
                    // An error is passed on as progress 0 with the exception message, and the
                    // device is still closed below.
                    int progress = 0;
                    worker.ReportProgress(progress, exp.Message);
                }

                index++;

                Device.Operate.CloseDevice();
                CurrentDevice.IsOnline = true;
            }
            // The result is 0 when the device could not be opened or returned nothing.
            e.Result = enrolled;
        }

        /// <summary>
        /// Progress messages from this worker are received here and not displayed.
        /// </summary>
        private void getEnrollBackgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
        }

        /// <summary>
        /// Re-binds the user only when something was saved, refreshing the fields and status icons.
        /// </summary>
        private void getEnrollBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            int enrolled = (int)e.Result;
            if (enrolled > 0)
            {
                BindUserInfo(CurrentUser);
            }
        }
        #endregion

        /// <summary>
        /// Takes a picture in CaptureImageForm and fits it to 480×640. It writes a thumbnail
        /// limited to maxPhotoLength - 2 bytes to temp.jpg in the working directory. That file is
        /// loaded into UserImage when it is smaller than MaxUserPictureSize. The result is only
        /// shown; saving is left to the user.
        /// </summary>
        private void captureImageButton_Click(object sender, EventArgs e)
        {
            CaptureImageForm captureImageForm = new CaptureImageForm();
            captureImageForm.ShowDialog();
            if (captureImageForm.ResultImage != null)
            {
                Image resizingImage = ImageBin.ConvertImageToAvatarSize(
                    captureImageForm.ResultImage,
                    480, 640);
                MemoryStream ms = new MemoryStream();
                resizingImage.Save(ms, ImageFormat.Jpeg);

                // The byte limit matches SaveUser's check, which needs the last two buffer bytes
                // for the length.
                Utils.GetPicThumbnail(ms, ".\\temp.jpg",
                    640, 480,
                    Utils.maxPhotoLength - 2);

                int maxFileByteLength = UserSettings.Instance.MaxUserPictureSize;

                try
                {
                    using (FileStream fs = new FileStream(".\\temp.jpg", FileMode.Open, FileAccess.Read))
                    {
                        // An empty file shows InvalidFile. A file at or above the size limit
                        // leaves UserImage unchanged and shows no message.
                        if (fs.Length > 0)
                        {
                            if (fs.Length < maxFileByteLength)
                            {
                                var imgBytes = new byte[fs.Length];
                                fs.Read(imgBytes, 0, imgBytes.Length);
                                FileInfo fileInfo;
                                fileInfo = new FileInfo(".\\temp.jpg");
                                UserImage.Data = imgBytes;
                                UserImage.Length = imgBytes.Length;
                                UserImage.Type = fileInfo.Extension;
                                UserImage.Name = fileInfo.Name;


                            }
                        }
                        else
                        {
                            Utils.ShowMessage(Messages.InvalidFile, MessageBoxIcon.Warning);
                        }
                    }
                }
                catch (System.Exception ex)
                {
                    Utils.ShowMessage(String.Format("{0} Original error: {1}",
                        Messages.OpenFileFailed, ex.Message), MessageBoxIcon.Error);
                }
                
                SetUserPictuerByUserImage(); // do not save, let user decide for save later
            }
        }

        /// <summary>
        /// The first page and the device panel each have a valid/invalid date picker pair, and
        /// these four handlers keep the pairs equal. The inequality checks stop the echo: setting
        /// one picker fires the other's handler, which finds equal values and does nothing.
        /// </summary>
        private void validDateTimePicker_ValueChanged(object sender, EventArgs e)
        {
            if (dtp_ValidDate.Value != validDateTimePicker.Value)
                dtp_ValidDate.Value = validDateTimePicker.Value;
        }

        private void invalidDateTimePicker_ValueChanged(object sender, EventArgs e)
        {
            if (dtp_InvalidDate.Value != invalidDateTimePicker.Value)
                dtp_InvalidDate.Value = invalidDateTimePicker.Value;
        }

        private void dtp_ValidDate_ValueChanged(object sender, EventArgs e)
        {
            if (dtp_ValidDate.Value != validDateTimePicker.Value)
                validDateTimePicker.Value = dtp_ValidDate.Value;
        }

        private void dtp_InvalidDate_ValueChanged(object sender, EventArgs e)
        {
            if (dtp_InvalidDate.Value != invalidDateTimePicker.Value)
                invalidDateTimePicker.Value = dtp_InvalidDate.Value;
        }
    }
}
