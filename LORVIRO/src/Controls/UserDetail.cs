/*
 * A read-only, three-tab panel that shows one user's basic, extended and attendance settings. The
 * constructor builds the controls and fills in localized texts and the role and attendance-type
 * lists. The Load handler then fills the sex, attendance, weekend and rule lists. When the user
 * qualifies, it calls BindUserInfo to copy the user's fields, enrolments and picture into those
 * controls. The host must set CurrentUser and IsFromFile before Load runs, and IsFromFile decides
 * which enrolment list is read. SetDINColor and SetPINColor let the host mark the DIN or PIN box
 * red from outside.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using LORVIRO.Entity;

namespace LORVIRO.Controls
{
    /// <summary>
    /// 用户详细资料内嵌控件
    /// </summary>
    public class UserDetail : UserControl
    {
        /// <summary>
        /// Backing field for CurrentUser. BindUserInfo also assigns it, so after a bind it holds
        /// the user being shown.
        /// </summary>
        private User currentUser;
        /// <summary>
        /// 当前用户
        /// </summary>
        public User CurrentUser
        {
            get { return currentUser; }
            set { currentUser = value; }
        }

        /// <summary>
        /// This must be set before Load, since it decides which enrolment list and which bind
        /// condition apply.
        /// </summary>
        public bool IsFromFile;
        /// <summary>
        /// Stays null until UserImage is first read or set. BindUserInfo replaces it with the
        /// picture looked up for the bound user.
        /// </summary>
        private ImageBin userImage;
        /// <summary>
        /// 当前用户空间图片
        /// </summary>
        public ImageBin UserImage
        {
            get
            {
                // Created on first read, so this never returns null.
                if (userImage == null) userImage = new ImageBin();
                return userImage;
            }
            // A null assigned here is replaced by a new empty ImageBin on the next read of the
            // getter.
            set { userImage = value; }
        }

        /// <summary>
        /// Filled from the bound user's Dept by BindUserInfo.
        /// </summary>
        private Dept CurrentDept;

        /// <summary>
        /// Controls created and placed by InitializeComponent, then filled by Translate, the Load
        /// handler and BindUserInfo.
        /// </summary>
        private TabControl userTabControl;
        private TabPage baseUserInfoTabPage;
        private ComboBox authorityComboBox;
        private Label authorityLabel;
        private Label attTypeTipLabel;
        private ComboBox attTypeComboBox;
        private Label deviceAccessLabel;
        private RIMS.Controls.StraightLine straightLine1;
        private Label passwordLabel;
        private Label cardNoLabel;
        private TextBox passwordTextBox;
        private TextBox cardNoTextBox;
        private Label deptLabel;
        private Label dinLabel;
        private Button pictureButton;
        private Label usernameLabel;
        private ComboBox attTypeValueComboBox;
        private ComboBox sexComboBox;
        private TextBox deptTextBox;
        private Label pinLabel;
        private Label defaultAttLabel;
        private Label genderLabel;
        private TabPage userExTabPage;
        private DateTimePicker birthdayDateTimePicker;
        private DateTimePicker registerDatePicker;
        private Label registerLabel;
        private Label birthdayLabel;
        private Label idNumberLabel;
        private Label titleLabel;
        private TextBox idNumberTextBox;
        private TextBox titleTextBox;
        private TextBox phoneNumberTextBox;
        private TextBox homeAddressTextBox;
        private TextBox emailTextBox;
        private Label phoneLabel;
        private Label addressLabel;
        private Label emailLabel;
        private TabPage attRuleTabPage;
        private ComboBox attRulecListCmboBox;
        private ComboBox weekendComboBox;
        private Label attRuleLabel;
        private Label defaultWeekendLabel;
        private TextBox usernameTextBox;
        private TextBox pinTextBox;
        private NumericUpDown dinNumericUpDown;

        /// <summary>
        /// Only builds and labels the controls. User data is bound later in the Load handler, so
        /// CurrentUser may still be set after construction.
        /// </summary>
        public UserDetail()
        {
            InitializeComponent();
            // Translate runs after InitializeComponent because it writes to the controls that
            // method creates.
            Translate();
        }

        /// <summary>
        /// Replaces the designer's fixed texts with resource strings for the tab titles, the
        /// labels, the two selection lists and the date pickers' display format.
        /// </summary>
        private void Translate()
        {
            baseUserInfoTabPage.Text = LORVIRO.Res.Labels.BasicInfo;
            userExTabPage.Text = LORVIRO.Res.Labels.ExtendInfo;
            attRuleTabPage.Text = LORVIRO.Res.Labels.AttRuleOptions;

            passwordLabel.Text = LORVIRO.Res.Labels.Password;
            deptLabel.Text = LORVIRO.Res.Labels.Dept;
            dinLabel.Text = LORVIRO.Res.Labels.DIN;
            usernameLabel.Text = LORVIRO.Res.Labels.Username;
            pinLabel.Text = LORVIRO.Res.Labels.PIN;
            genderLabel.Text = LORVIRO.Res.Labels.Sex;
            defaultAttLabel.Text = LORVIRO.Res.Labels.DefaultAttTypeValue;
            cardNoLabel.Text = LORVIRO.Res.Labels.CardNumber;
            deviceAccessLabel.Text = LORVIRO.Res.Labels.DeviceAccess;
            registerLabel.Text = LORVIRO.Res.Labels.RegisterDate;
            // Both pickers use the Custom format set in InitializeComponent, so this resource
            // string alone decides how their dates are shown.
            registerDatePicker.CustomFormat = LORVIRO.Res.Att.DateFormat;
            birthdayLabel.Text = LORVIRO.Res.Labels.Birthday;
            birthdayDateTimePicker.CustomFormat = LORVIRO.Res.Att.DateFormat;
            phoneLabel.Text = LORVIRO.Res.Labels.Phone;
            addressLabel.Text = LORVIRO.Res.Labels.HomeAddress;
            titleLabel.Text = LORVIRO.Res.Labels.Title;
            idNumberLabel.Text = LORVIRO.Res.Labels.IDNumber;
            attRuleLabel.Text = LORVIRO.Res.Labels.AttRule;
            defaultWeekendLabel.Text = LORVIRO.Res.Labels.DefaultWeekend;
            defaultAttLabel.Text = LORVIRO.Res.Labels.DefaultAttTypeValue;
            // These replace the designer items, and the order matters: BindUserInfo selects index
            // 0, 1, 2 for AttId containing "E", "S", "G".
            attTypeComboBox.Items.Clear();
            attTypeComboBox.Items.AddRange(new object[] { LORVIRO.Res.Labels.AttSegment, LORVIRO.Res.Labels.AttShift, 
                LORVIRO.Res.Labels.AttShiftGroup });
            authorityLabel.Text = LORVIRO.Res.Labels.Role;
            authorityComboBox.Items.Clear();
            // The order must match BindUserPrivilege, which maps privilege 1, 2, 4, 8, 16 to
            // indexes 0 to 4.
            authorityComboBox.Items.AddRange(new object[] { LORVIRO.Res.Labels.User, LORVIRO.Res.Labels.EnrollUser, 
                    LORVIRO.Res.Labels.ViewUser, LORVIRO.Res.Labels.Administrator, LORVIRO.Res.Labels.Customer });
            // Index 0 also tells BindUserInfo that no role has been taken from an enrolment yet.
            authorityComboBox.SelectedIndex = 0;
        }

        private void BindSexComboBoxData()
        {
            LORVIRO.Att.Utils.BindSexData(sexComboBox, true);
            // Index 1 remains selected when no user is bound. Otherwise BindUserInfo replaces it
            // with the user's Sex.
            sexComboBox.SelectedIndex = 1;
        }

        //绑定公休列表
        private void BindWeekendList()
        {
            LORVIRO.Att.Utils.BindWeekendList(weekendComboBox, true);
        }

        //绑定规则列表
        private void BindAttRuleList()
        {
            LORVIRO.Att.Utils.BindAttRuleList(attRulecListCmboBox, false);
            // The default rule list is preselected, and BindUserInfo later replaces it with the
            // user's own RuleId.
            LORVIRO.Att.Utils.SetAttRuleListId(attRulecListCmboBox, AttRuleList.GetDefaultRuleList().ID);
        }

        //根据用户不同的权限设置权限列表选中项
        private void BindUserPrivilege(Enroll enroll)
        {
            // Privilege is matched as a single value. A combined value such as 3 or 6 matches no
            // case and falls to index 0, the same as 1.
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

        //根据当前用户空间图片存放在用户图片框
        private void SetUserPictuerByUserImage()
        {
            // If decoding or resizing throws here, the exception reaches BindUserInfo, which
            // catches it and shows the NoPicture image instead.
            if (UserImage.IsNotEmpty)
            {
                // Image.FromStream needs its stream to stay open while the image is in use, so the
                // stream must not be disposed here.
                System.IO.MemoryStream memoryStream = new System.IO.MemoryStream(UserImage.Data);
                Image usertImage = Image.FromStream(memoryStream);
                // Only images larger than the button are shrunk. Smaller ones are shown at their
                // own size.
                if (usertImage.Width > pictureButton.Width || usertImage.Height > pictureButton.Height)
                {
                    // Example: a 160 by 220 image exceeds the 80 by 110 button and is passed to
                    // ChangeImageSize with 80 and 110. A 60 by 200 image is also passed, because
                    // its height alone exceeds 110.
                    usertImage = ImageBin.ChangeImageSize(usertImage, pictureButton.Width, pictureButton.Height);
                }
                pictureButton.Image = usertImage;
            }
        }

        /// <summary>
        /// 设置指纹编号有重复的颜色为红色
        /// </summary>
        public void SetDINColor()
        {
            // Only ever sets red. BindUserInfo resets the DIN colour on each bind, but nothing in
            // this class resets the PIN box colour set by SetPINColor.
            dinNumericUpDown.BackColor = Color.Red;
        }

        /// <summary>
        /// 设置编号有重复的颜色为红色
        /// </summary>
        public void SetPINColor()
        {
            pinTextBox.BackColor = Color.Red;
        }

        //绑定更新用户信息
        private void BindUserInfo(User user)
        {
            this.CurrentUser = user;
            this.CurrentDept = user.Dept;

            // The name comes from a lookup by DeptId rather than from user.Dept, which is kept
            // only in CurrentDept.
            this.deptTextBox.Text = Dept.GetDept(user.DeptId).Name;
            // NumericUpDown throws ArgumentOutOfRangeException if Value is outside Minimum and
            // Maximum, and Minimum is 1.
            this.dinNumericUpDown.Value = (decimal)user.DIN;
            if(this.dinNumericUpDown.Value > 999999999999999999L)
                this.dinNumericUpDown.BackColor = Color.Red;
            else
                this.dinNumericUpDown.BackColor = System.Drawing.SystemColors.Window;
            this.usernameTextBox.Text = user.UserName;
            this.pinTextBox.Text = user.PIN;
            // RegisterDate and Birthday must lie within the pickers' MinDate and MaxDate, or
            // DateTimePicker throws ArgumentOutOfRangeException and the bind stops here.
            this.registerDatePicker.Value = user.RegisterDate;
            this.birthdayDateTimePicker.Value = user.Birthday;
            this.idNumberTextBox.Text = user.IDNumber;
            this.titleTextBox.Text = user.Title;
            this.phoneNumberTextBox.Text = user.PhoneNumber;
            this.emailTextBox.Text = user.Email;
            this.homeAddressTextBox.Text = user.HomeAddress;

            // These are cleared first so values from a previously bound user don't stay when the
            // new user has no such enrolment.
            this.passwordTextBox.Text = string.Empty;
            this.cardNoTextBox.Text = string.Empty;
            // Whichever list is chosen must not be null, since the loop below enumerates it
            // directly.
            List<Enroll> enrolls = user.Enrolls;
            if (IsFromFile)
            {
                enrolls = user.EnrollsFromFile;
            }
            foreach (Enroll enroll in enrolls)
            {
                // Enrolments with backup number 10 carry the password and 11 carry the card
                // number, both in the Password field. If several match, the last one in the list
                // is shown.
                if (enroll.BackupNumber == 10)
                {
                    // The box's MaxLength of 8 limits only typing, so a longer stored value is
                    // still shown in full, masked by the system password character.
                    this.passwordTextBox.Text = enroll.Password;
                }
                else if (enroll.BackupNumber == 11)
                {
                    this.cardNoTextBox.Text = enroll.Password;
                }

                // The role is taken only while the box is still at index 0, so the first enrolment
                // whose privilege maps to a higher index wins. A privilege of 1, or any value not
                // listed, leaves index 0, so later enrolments can still set the role.
                if (authorityComboBox.SelectedIndex == 0 && enroll.Privilege > 0)
                {
                    BindUserPrivilege(enroll);
                }
            }

            LORVIRO.Att.Utils.SetSexSelectedValue(this.sexComboBox, user.Sex);//性别选择
            // The else-if chain binds to the inner if, so a null AttId leaves the type box
            // unchanged. When several letters are present, the first match in the order E, S, G
            // wins.
            if (user.AttId != null)
                if (user.AttId.Contains("E")) attTypeComboBox.SelectedIndex = 0;
                else if (user.AttId.Contains("S")) attTypeComboBox.SelectedIndex = 1;
                else if (user.AttId.Contains("G")) attTypeComboBox.SelectedIndex = 2;

            // r is false when the helper cannot select an entry for this AttId. In that case, the
            // E, S or G choice made just above is overridden below.
            bool r = LORVIRO.Att.Utils.SetShiftSegmentSelectedValue(attTypeValueComboBox, user.AttId);
            // When the stored shift or segment can't be selected, both boxes fall back to their
            // first entries and, for a user already in storage, the cleared AttId is saved. So
            // this read-only panel can write to storage.
            if (!r)
            {
                attTypeComboBox.SelectedIndex = 0;
                attTypeValueComboBox.SelectedIndex = 0;
                user.AttId = string.Empty;
                if (!user.IsNew)
                    user.Save();
            }

            // The weekend and rule boxes were filled in Load before this call, so selecting by the
            // user's ids can find their entries.
            LORVIRO.Att.Utils.SetWeekendSelectedValue(this.weekendComboBox, user.WeekendId);//公休选择
            LORVIRO.Att.Utils.SetAttRuleListId(this.attRulecListCmboBox, user.RuleId);//规则选择
            // The picture is looked up by the user's UID. If it can't be decoded, the default
            // picture is shown instead.
            UserImage = ImageBin.GetImage(user.UID.ToString());
            // With no stored picture, the button keeps the image it already shows, which at first
            // is the designer's NoPicture.
            if (UserImage.Length > 0)
            {
                try
                {
                    SetUserPictuerByUserImage();
                }
                catch { this.pictureButton.Image = Res.Images.NoPicture; } 
            }
        }

        /// <summary>
        /// Load fires once, when the control is first shown. Changing CurrentUser or IsFromFile
        /// after that does not refresh the fields.
        /// </summary>
        private void UserDetail_Load(object sender, EventArgs e)
        {
            // Lists are filled before BindUserInfo, because it selects items by value and needs
            // them present.
            BindSexComboBoxData();
            LORVIRO.Att.Utils.BindDefaultAttData(attTypeComboBox, attTypeValueComboBox);//绑定考勤选择下拉框
            BindWeekendList();
            BindAttRuleList();

            // Only a saved user with a PIN, or a new user read from file with UID -1, is bound.
            // The IsNew tests exclude each other, so at most one bind runs. Otherwise the fields
            // keep their defaults.
            if (CurrentUser != null && !CurrentUser.IsNew && !string.IsNullOrEmpty(CurrentUser.PIN))
            {
                BindUserInfo(CurrentUser);
            }
            // Example: a user read from file with IsNew true and UID -1 is bound here even with an
            // empty PIN. A new user with any other UID, or with IsFromFile false, shows only the
            // defaults.
            if (IsFromFile && CurrentUser != null && CurrentUser.IsNew  && -1 == CurrentUser.UID)
            {
                BindUserInfo(CurrentUser);
            }
        }

        /// <summary>
        /// Disposes the designer container if one exists, then lets the base class dispose the
        /// control and its child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// InitializeComponent never assigns this container, so it stays null and Dispose skips it.
        /// </summary>
        private IContainer components = null;
        #region 组件初始化

        /// <summary>
        /// Creates the three tab pages and their controls, with each input box set read-only or
        /// disabled, and hooks UserDetail_Load to Load. Layout is suspended while controls are
        /// added and sized, then resumed. The DIN box is wrapped in BeginInit and EndInit so that
        /// its Minimum, Maximum and Value are applied together. Translate later overwrites most of
        /// the tab and label texts set here, though not the email label or the tip label.
        /// </summary>
        private void InitializeComponent()
        {
            this.userTabControl = new System.Windows.Forms.TabControl();
            this.baseUserInfoTabPage = new System.Windows.Forms.TabPage();
            this.authorityComboBox = new System.Windows.Forms.ComboBox();
            this.authorityLabel = new System.Windows.Forms.Label();
            this.attTypeTipLabel = new System.Windows.Forms.Label();
            this.attTypeComboBox = new System.Windows.Forms.ComboBox();
            this.deviceAccessLabel = new System.Windows.Forms.Label();
            this.passwordLabel = new System.Windows.Forms.Label();
            this.cardNoLabel = new System.Windows.Forms.Label();
            this.passwordTextBox = new System.Windows.Forms.TextBox();
            this.dinNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.cardNoTextBox = new System.Windows.Forms.TextBox();
            this.deptLabel = new System.Windows.Forms.Label();
            this.dinLabel = new System.Windows.Forms.Label();
            this.pictureButton = new System.Windows.Forms.Button();
            this.usernameLabel = new System.Windows.Forms.Label();
            this.attTypeValueComboBox = new System.Windows.Forms.ComboBox();
            this.sexComboBox = new System.Windows.Forms.ComboBox();
            this.deptTextBox = new System.Windows.Forms.TextBox();
            this.usernameTextBox = new System.Windows.Forms.TextBox();
            this.pinTextBox = new System.Windows.Forms.TextBox();
            this.pinLabel = new System.Windows.Forms.Label();
            this.defaultAttLabel = new System.Windows.Forms.Label();
            this.genderLabel = new System.Windows.Forms.Label();
            this.userExTabPage = new System.Windows.Forms.TabPage();
            this.birthdayDateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.registerDatePicker = new System.Windows.Forms.DateTimePicker();
            this.registerLabel = new System.Windows.Forms.Label();
            this.birthdayLabel = new System.Windows.Forms.Label();
            this.idNumberLabel = new System.Windows.Forms.Label();
            this.titleLabel = new System.Windows.Forms.Label();
            this.idNumberTextBox = new System.Windows.Forms.TextBox();
            this.titleTextBox = new System.Windows.Forms.TextBox();
            this.phoneNumberTextBox = new System.Windows.Forms.TextBox();
            this.homeAddressTextBox = new System.Windows.Forms.TextBox();
            this.emailTextBox = new System.Windows.Forms.TextBox();
            this.phoneLabel = new System.Windows.Forms.Label();
            this.addressLabel = new System.Windows.Forms.Label();
            this.emailLabel = new System.Windows.Forms.Label();
            this.attRuleTabPage = new System.Windows.Forms.TabPage();
            this.attRulecListCmboBox = new System.Windows.Forms.ComboBox();
            this.weekendComboBox = new System.Windows.Forms.ComboBox();
            this.attRuleLabel = new System.Windows.Forms.Label();
            this.defaultWeekendLabel = new System.Windows.Forms.Label();
            this.straightLine1 = new RIMS.Controls.StraightLine();
            this.userTabControl.SuspendLayout();
            this.baseUserInfoTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dinNumericUpDown)).BeginInit();
            this.userExTabPage.SuspendLayout();
            this.attRuleTabPage.SuspendLayout();
            this.SuspendLayout();
            // 
            // userTabControl
            // 
            this.userTabControl.Controls.Add(this.baseUserInfoTabPage);
            this.userTabControl.Controls.Add(this.userExTabPage);
            this.userTabControl.Controls.Add(this.attRuleTabPage);
            this.userTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.userTabControl.Location = new System.Drawing.Point(0, 0);
            this.userTabControl.Name = "userTabControl";
            this.userTabControl.SelectedIndex = 0;
            this.userTabControl.Size = new System.Drawing.Size(370, 314);
            this.userTabControl.TabIndex = 19;
            // 
            // baseUserInfoTabPage
            // 
            this.baseUserInfoTabPage.Controls.Add(this.authorityComboBox);
            this.baseUserInfoTabPage.Controls.Add(this.authorityLabel);
            this.baseUserInfoTabPage.Controls.Add(this.attTypeTipLabel);
            this.baseUserInfoTabPage.Controls.Add(this.attTypeComboBox);
            this.baseUserInfoTabPage.Controls.Add(this.deviceAccessLabel);
            this.baseUserInfoTabPage.Controls.Add(this.straightLine1);
            this.baseUserInfoTabPage.Controls.Add(this.passwordLabel);
            this.baseUserInfoTabPage.Controls.Add(this.cardNoLabel);
            this.baseUserInfoTabPage.Controls.Add(this.passwordTextBox);
            this.baseUserInfoTabPage.Controls.Add(this.dinNumericUpDown);
            this.baseUserInfoTabPage.Controls.Add(this.cardNoTextBox);
            this.baseUserInfoTabPage.Controls.Add(this.deptLabel);
            this.baseUserInfoTabPage.Controls.Add(this.dinLabel);
            this.baseUserInfoTabPage.Controls.Add(this.pictureButton);
            this.baseUserInfoTabPage.Controls.Add(this.usernameLabel);
            this.baseUserInfoTabPage.Controls.Add(this.attTypeValueComboBox);
            this.baseUserInfoTabPage.Controls.Add(this.sexComboBox);
            this.baseUserInfoTabPage.Controls.Add(this.deptTextBox);
            this.baseUserInfoTabPage.Controls.Add(this.usernameTextBox);
            this.baseUserInfoTabPage.Controls.Add(this.pinTextBox);
            this.baseUserInfoTabPage.Controls.Add(this.pinLabel);
            this.baseUserInfoTabPage.Controls.Add(this.defaultAttLabel);
            this.baseUserInfoTabPage.Controls.Add(this.genderLabel);
            this.baseUserInfoTabPage.Location = new System.Drawing.Point(4, 22);
            this.baseUserInfoTabPage.Name = "baseUserInfoTabPage";
            this.baseUserInfoTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.baseUserInfoTabPage.Size = new System.Drawing.Size(362, 288);
            this.baseUserInfoTabPage.TabIndex = 0;
            this.baseUserInfoTabPage.Text = "基本信息";
            this.baseUserInfoTabPage.UseVisualStyleBackColor = true;
            // 
            // authorityComboBox
            // 
            this.authorityComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.authorityComboBox.Enabled = false;
            this.authorityComboBox.FormattingEnabled = true;
            this.authorityComboBox.Location = new System.Drawing.Point(104, 263);
            this.authorityComboBox.Name = "authorityComboBox";
            this.authorityComboBox.Size = new System.Drawing.Size(165, 20);
            this.authorityComboBox.TabIndex = 335;
            // 
            // authorityLabel
            // 
            this.authorityLabel.AutoSize = true;
            this.authorityLabel.Location = new System.Drawing.Point(6, 266);
            this.authorityLabel.Name = "authorityLabel";
            this.authorityLabel.Size = new System.Drawing.Size(35, 12);
            this.authorityLabel.TabIndex = 334;
            this.authorityLabel.Text = "权限:";
            // 
            // attTypeTipLabel
            // 
            this.attTypeTipLabel.AutoSize = true;
            this.attTypeTipLabel.ForeColor = System.Drawing.Color.FromArgb(10, 124, 255);
            this.attTypeTipLabel.Location = new System.Drawing.Point(308, 150);
            this.attTypeTipLabel.Name = "attTypeTipLabel";
            this.attTypeTipLabel.Size = new System.Drawing.Size(0, 12);
            this.attTypeTipLabel.TabIndex = 21;
            // 
            // attTypeComboBox
            // 
            this.attTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.attTypeComboBox.Enabled = false;
            this.attTypeComboBox.FormattingEnabled = true;
            this.attTypeComboBox.Items.AddRange(new object[] {
            "时间段",
            "班次",
            "班组"});
            this.attTypeComboBox.Location = new System.Drawing.Point(105, 147);
            this.attTypeComboBox.Name = "attTypeComboBox";
            this.attTypeComboBox.Size = new System.Drawing.Size(67, 20);
            this.attTypeComboBox.TabIndex = 5;
            // 
            // deviceAccessLabel
            // 
            this.deviceAccessLabel.AutoSize = true;
            this.deviceAccessLabel.ForeColor = System.Drawing.Color.FromArgb(10, 124, 255);
            this.deviceAccessLabel.Location = new System.Drawing.Point(7, 182);
            this.deviceAccessLabel.Name = "deviceAccessLabel";
            this.deviceAccessLabel.Size = new System.Drawing.Size(53, 12);
            this.deviceAccessLabel.TabIndex = 19;
            this.deviceAccessLabel.Text = "设备访问";
            // 
            // passwordLabel
            // 
            this.passwordLabel.AutoSize = true;
            this.passwordLabel.Location = new System.Drawing.Point(6, 239);
            this.passwordLabel.Name = "passwordLabel";
            this.passwordLabel.Size = new System.Drawing.Size(35, 12);
            this.passwordLabel.TabIndex = 0;
            this.passwordLabel.Text = "密码:";
            // 
            // cardNoLabel
            // 
            this.cardNoLabel.AutoSize = true;
            this.cardNoLabel.Location = new System.Drawing.Point(6, 210);
            this.cardNoLabel.Name = "cardNoLabel";
            this.cardNoLabel.Size = new System.Drawing.Size(59, 12);
            this.cardNoLabel.TabIndex = 0;
            this.cardNoLabel.Text = "卡片号码:";
            // 
            // passwordTextBox
            // 
            this.passwordTextBox.Location = new System.Drawing.Point(105, 234);
            this.passwordTextBox.MaxLength = 8;
            this.passwordTextBox.Name = "passwordTextBox";
            this.passwordTextBox.ReadOnly = true;
            this.passwordTextBox.Size = new System.Drawing.Size(165, 21);
            this.passwordTextBox.TabIndex = 8;
            this.passwordTextBox.UseSystemPasswordChar = true;
            // 
            // dinNumericUpDown
            // 
            this.dinNumericUpDown.Location = new System.Drawing.Point(105, 36);
            this.dinNumericUpDown.Maximum = new decimal(new int[] {
            -1486618625,
            232830643,
            0,
            0});
            this.dinNumericUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.dinNumericUpDown.Name = "dinNumericUpDown";
            this.dinNumericUpDown.ReadOnly = true;
            this.dinNumericUpDown.Size = new System.Drawing.Size(165, 21);
            this.dinNumericUpDown.TabIndex = 1;
            this.dinNumericUpDown.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // cardNoTextBox
            // 
            this.cardNoTextBox.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.cardNoTextBox.Location = new System.Drawing.Point(105, 205);
            this.cardNoTextBox.MaxLength = 10;
            this.cardNoTextBox.Name = "cardNoTextBox";
            this.cardNoTextBox.ReadOnly = true;
            this.cardNoTextBox.Size = new System.Drawing.Size(165, 21);
            this.cardNoTextBox.TabIndex = 7;
            // 
            // deptLabel
            // 
            this.deptLabel.AutoSize = true;
            this.deptLabel.Location = new System.Drawing.Point(6, 11);
            this.deptLabel.Name = "deptLabel";
            this.deptLabel.Size = new System.Drawing.Size(35, 12);
            this.deptLabel.TabIndex = 0;
            this.deptLabel.Text = "部门:";
            // 
            // dinLabel
            // 
            this.dinLabel.AutoSize = true;
            this.dinLabel.Location = new System.Drawing.Point(6, 39);
            this.dinLabel.Name = "dinLabel";
            this.dinLabel.Size = new System.Drawing.Size(59, 12);
            this.dinLabel.TabIndex = 0;
            this.dinLabel.Text = "登记号码:";
            // 
            // pictureButton
            // 
            this.pictureButton.Enabled = false;
            this.pictureButton.Image = global::LORVIRO.Res.Images.NoPicture;
            this.pictureButton.Location = new System.Drawing.Point(276, 5);
            this.pictureButton.Name = "pictureButton";
            this.pictureButton.Size = new System.Drawing.Size(80, 110);
            this.pictureButton.TabIndex = 9;
            this.pictureButton.UseVisualStyleBackColor = true;
            // 
            // usernameLabel
            // 
            this.usernameLabel.AutoSize = true;
            this.usernameLabel.Location = new System.Drawing.Point(6, 67);
            this.usernameLabel.Name = "usernameLabel";
            this.usernameLabel.Size = new System.Drawing.Size(35, 12);
            this.usernameLabel.TabIndex = 0;
            this.usernameLabel.Text = "姓名:";
            // 
            // attTypeValueComboBox
            // 
            this.attTypeValueComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.attTypeValueComboBox.Enabled = false;
            this.attTypeValueComboBox.FormattingEnabled = true;
            this.attTypeValueComboBox.Location = new System.Drawing.Point(178, 147);
            this.attTypeValueComboBox.Name = "attTypeValueComboBox";
            this.attTypeValueComboBox.Size = new System.Drawing.Size(92, 20);
            this.attTypeValueComboBox.TabIndex = 6;
            // 
            // sexComboBox
            // 
            this.sexComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.sexComboBox.Enabled = false;
            this.sexComboBox.FormattingEnabled = true;
            this.sexComboBox.Location = new System.Drawing.Point(105, 119);
            this.sexComboBox.Name = "sexComboBox";
            this.sexComboBox.Size = new System.Drawing.Size(165, 20);
            this.sexComboBox.TabIndex = 4;
            // 
            // deptTextBox
            // 
            this.deptTextBox.BackColor = System.Drawing.SystemColors.Window;
            this.deptTextBox.Location = new System.Drawing.Point(105, 8);
            this.deptTextBox.MaxLength = 64;
            this.deptTextBox.Name = "deptTextBox";
            this.deptTextBox.ReadOnly = true;
            this.deptTextBox.Size = new System.Drawing.Size(165, 21);
            this.deptTextBox.TabIndex = 333;
            // 
            // usernameTextBox
            // 
            this.usernameTextBox.Location = new System.Drawing.Point(105, 63);
            this.usernameTextBox.MaxLength = 64;
            this.usernameTextBox.Name = "usernameTextBox";
            this.usernameTextBox.ReadOnly = true;
            this.usernameTextBox.Size = new System.Drawing.Size(165, 21);
            this.usernameTextBox.TabIndex = 2;
            // 
            // pinTextBox
            // 
            this.pinTextBox.Location = new System.Drawing.Point(105, 91);
            this.pinTextBox.MaxLength = 64;
            this.pinTextBox.Name = "pinTextBox";
            this.pinTextBox.ReadOnly = true;
            this.pinTextBox.Size = new System.Drawing.Size(165, 21);
            this.pinTextBox.TabIndex = 3;
            // 
            // pinLabel
            // 
            this.pinLabel.AutoSize = true;
            this.pinLabel.Location = new System.Drawing.Point(6, 95);
            this.pinLabel.Name = "pinLabel";
            this.pinLabel.Size = new System.Drawing.Size(35, 12);
            this.pinLabel.TabIndex = 0;
            this.pinLabel.Text = "编号:";
            // 
            // defaultAttLabel
            // 
            this.defaultAttLabel.AutoSize = true;
            this.defaultAttLabel.Location = new System.Drawing.Point(6, 151);
            this.defaultAttLabel.Name = "defaultAttLabel";
            this.defaultAttLabel.Size = new System.Drawing.Size(59, 12);
            this.defaultAttLabel.TabIndex = 0;
            this.defaultAttLabel.Text = "默认考勤:";
            // 
            // genderLabel
            // 
            this.genderLabel.AutoSize = true;
            this.genderLabel.Location = new System.Drawing.Point(6, 123);
            this.genderLabel.Name = "genderLabel";
            this.genderLabel.Size = new System.Drawing.Size(35, 12);
            this.genderLabel.TabIndex = 0;
            this.genderLabel.Text = "性别:";
            // 
            // userExTabPage
            // 
            this.userExTabPage.Controls.Add(this.birthdayDateTimePicker);
            this.userExTabPage.Controls.Add(this.registerDatePicker);
            this.userExTabPage.Controls.Add(this.registerLabel);
            this.userExTabPage.Controls.Add(this.birthdayLabel);
            this.userExTabPage.Controls.Add(this.idNumberLabel);
            this.userExTabPage.Controls.Add(this.titleLabel);
            this.userExTabPage.Controls.Add(this.idNumberTextBox);
            this.userExTabPage.Controls.Add(this.titleTextBox);
            this.userExTabPage.Controls.Add(this.phoneNumberTextBox);
            this.userExTabPage.Controls.Add(this.homeAddressTextBox);
            this.userExTabPage.Controls.Add(this.emailTextBox);
            this.userExTabPage.Controls.Add(this.phoneLabel);
            this.userExTabPage.Controls.Add(this.addressLabel);
            this.userExTabPage.Controls.Add(this.emailLabel);
            this.userExTabPage.Location = new System.Drawing.Point(4, 22);
            this.userExTabPage.Name = "userExTabPage";
            this.userExTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.userExTabPage.Size = new System.Drawing.Size(362, 288);
            this.userExTabPage.TabIndex = 1;
            this.userExTabPage.Text = "扩展信息";
            this.userExTabPage.UseVisualStyleBackColor = true;
            // 
            // birthdayDateTimePicker
            // 
            this.birthdayDateTimePicker.CustomFormat = "yyyy年MM月dd日";
            this.birthdayDateTimePicker.Enabled = false;
            this.birthdayDateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.birthdayDateTimePicker.Location = new System.Drawing.Point(80, 37);
            this.birthdayDateTimePicker.Name = "birthdayDateTimePicker";
            this.birthdayDateTimePicker.Size = new System.Drawing.Size(110, 21);
            this.birthdayDateTimePicker.TabIndex = 11;
            // 
            // registerDatePicker
            // 
            this.registerDatePicker.CustomFormat = "yyyy年MM月dd日";
            this.registerDatePicker.Enabled = false;
            this.registerDatePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.registerDatePicker.Location = new System.Drawing.Point(80, 10);
            this.registerDatePicker.Name = "registerDatePicker";
            this.registerDatePicker.Size = new System.Drawing.Size(110, 21);
            this.registerDatePicker.TabIndex = 9;
            // 
            // registerLabel
            // 
            this.registerLabel.AutoSize = true;
            this.registerLabel.Location = new System.Drawing.Point(6, 13);
            this.registerLabel.Name = "registerLabel";
            this.registerLabel.Size = new System.Drawing.Size(59, 12);
            this.registerLabel.TabIndex = 6;
            this.registerLabel.Text = "入职日期:";
            // 
            // birthdayLabel
            // 
            this.birthdayLabel.AutoSize = true;
            this.birthdayLabel.Location = new System.Drawing.Point(6, 42);
            this.birthdayLabel.Name = "birthdayLabel";
            this.birthdayLabel.Size = new System.Drawing.Size(59, 12);
            this.birthdayLabel.TabIndex = 5;
            this.birthdayLabel.Text = "出生日期:";
            // 
            // idNumberLabel
            // 
            this.idNumberLabel.AutoSize = true;
            this.idNumberLabel.Location = new System.Drawing.Point(6, 94);
            this.idNumberLabel.Name = "idNumberLabel";
            this.idNumberLabel.Size = new System.Drawing.Size(47, 12);
            this.idNumberLabel.TabIndex = 5;
            this.idNumberLabel.Text = "证件号:";
            // 
            // titleLabel
            // 
            this.titleLabel.AutoSize = true;
            this.titleLabel.Location = new System.Drawing.Point(6, 67);
            this.titleLabel.Name = "titleLabel";
            this.titleLabel.Size = new System.Drawing.Size(35, 12);
            this.titleLabel.TabIndex = 5;
            this.titleLabel.Text = "职务:";
            // 
            // idNumberTextBox
            // 
            this.idNumberTextBox.Location = new System.Drawing.Point(80, 91);
            this.idNumberTextBox.MaxLength = 24;
            this.idNumberTextBox.Name = "idNumberTextBox";
            this.idNumberTextBox.ReadOnly = true;
            this.idNumberTextBox.Size = new System.Drawing.Size(130, 21);
            this.idNumberTextBox.TabIndex = 12;
            // 
            // titleTextBox
            // 
            this.titleTextBox.Location = new System.Drawing.Point(80, 64);
            this.titleTextBox.Name = "titleTextBox";
            this.titleTextBox.ReadOnly = true;
            this.titleTextBox.Size = new System.Drawing.Size(130, 21);
            this.titleTextBox.TabIndex = 10;
            // 
            // phoneNumberTextBox
            // 
            this.phoneNumberTextBox.Location = new System.Drawing.Point(80, 118);
            this.phoneNumberTextBox.Name = "phoneNumberTextBox";
            this.phoneNumberTextBox.ReadOnly = true;
            this.phoneNumberTextBox.Size = new System.Drawing.Size(189, 21);
            this.phoneNumberTextBox.TabIndex = 13;
            // 
            // homeAddressTextBox
            // 
            this.homeAddressTextBox.Location = new System.Drawing.Point(80, 172);
            this.homeAddressTextBox.Name = "homeAddressTextBox";
            this.homeAddressTextBox.ReadOnly = true;
            this.homeAddressTextBox.Size = new System.Drawing.Size(276, 21);
            this.homeAddressTextBox.TabIndex = 15;
            // 
            // emailTextBox
            // 
            this.emailTextBox.Location = new System.Drawing.Point(80, 145);
            this.emailTextBox.Name = "emailTextBox";
            this.emailTextBox.ReadOnly = true;
            this.emailTextBox.Size = new System.Drawing.Size(189, 21);
            this.emailTextBox.TabIndex = 14;
            // 
            // phoneLabel
            // 
            this.phoneLabel.AutoSize = true;
            this.phoneLabel.Location = new System.Drawing.Point(6, 121);
            this.phoneLabel.Name = "phoneLabel";
            this.phoneLabel.Size = new System.Drawing.Size(59, 12);
            this.phoneLabel.TabIndex = 4;
            this.phoneLabel.Text = "联系电话:";
            // 
            // addressLabel
            // 
            this.addressLabel.AutoSize = true;
            this.addressLabel.Location = new System.Drawing.Point(6, 175);
            this.addressLabel.Name = "addressLabel";
            this.addressLabel.Size = new System.Drawing.Size(59, 12);
            this.addressLabel.TabIndex = 4;
            this.addressLabel.Text = "家庭住址:";
            // 
            // emailLabel
            // 
            this.emailLabel.AutoSize = true;
            this.emailLabel.Location = new System.Drawing.Point(6, 148);
            this.emailLabel.Name = "emailLabel";
            this.emailLabel.Size = new System.Drawing.Size(41, 12);
            this.emailLabel.TabIndex = 4;
            this.emailLabel.Text = "Email:";
            // 
            // attRuleTabPage
            // 
            this.attRuleTabPage.Controls.Add(this.attRulecListCmboBox);
            this.attRuleTabPage.Controls.Add(this.weekendComboBox);
            this.attRuleTabPage.Controls.Add(this.attRuleLabel);
            this.attRuleTabPage.Controls.Add(this.defaultWeekendLabel);
            this.attRuleTabPage.Location = new System.Drawing.Point(4, 22);
            this.attRuleTabPage.Name = "attRuleTabPage";
            this.attRuleTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.attRuleTabPage.Size = new System.Drawing.Size(362, 288);
            this.attRuleTabPage.TabIndex = 2;
            this.attRuleTabPage.Text = "考勤选项";
            this.attRuleTabPage.UseVisualStyleBackColor = true;
            // 
            // attRulecListCmboBox
            // 
            this.attRulecListCmboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.attRulecListCmboBox.Enabled = false;
            this.attRulecListCmboBox.FormattingEnabled = true;
            this.attRulecListCmboBox.Location = new System.Drawing.Point(114, 31);
            this.attRulecListCmboBox.Name = "attRulecListCmboBox";
            this.attRulecListCmboBox.Size = new System.Drawing.Size(165, 20);
            this.attRulecListCmboBox.TabIndex = 4;
            // 
            // weekendComboBox
            // 
            this.weekendComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.weekendComboBox.Enabled = false;
            this.weekendComboBox.FormattingEnabled = true;
            this.weekendComboBox.Location = new System.Drawing.Point(114, 6);
            this.weekendComboBox.Name = "weekendComboBox";
            this.weekendComboBox.Size = new System.Drawing.Size(165, 20);
            this.weekendComboBox.TabIndex = 4;
            // 
            // attRuleLabel
            // 
            this.attRuleLabel.AutoSize = true;
            this.attRuleLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.attRuleLabel.Location = new System.Drawing.Point(6, 37);
            this.attRuleLabel.Name = "attRuleLabel";
            this.attRuleLabel.Size = new System.Drawing.Size(59, 12);
            this.attRuleLabel.TabIndex = 3;
            this.attRuleLabel.Text = "考勤制度:";
            // 
            // defaultWeekendLabel
            // 
            this.defaultWeekendLabel.AutoSize = true;
            this.defaultWeekendLabel.Location = new System.Drawing.Point(6, 12);
            this.defaultWeekendLabel.Name = "defaultWeekendLabel";
            this.defaultWeekendLabel.Size = new System.Drawing.Size(59, 12);
            this.defaultWeekendLabel.TabIndex = 3;
            this.defaultWeekendLabel.Text = "默认公休:";
            // 
            // straightLine1
            // 
            this.straightLine1.BackColor = System.Drawing.Color.Transparent;
            this.straightLine1.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.straightLine1.LineType = RIMS.Controls.StraightLineTypes.Horizontal;
            this.straightLine1.Location = new System.Drawing.Point(66, 176);
            this.straightLine1.Name = "straightLine1";
            this.straightLine1.Size = new System.Drawing.Size(204, 23);
            this.straightLine1.TabIndex = 18;
            this.straightLine1.Text = "straightLine1";
            // 
            // UserDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.userTabControl);
            this.Name = "UserDetail";
            this.Size = new System.Drawing.Size(370, 314);
            this.Load += new System.EventHandler(this.UserDetail_Load);
            this.userTabControl.ResumeLayout(false);
            this.baseUserInfoTabPage.ResumeLayout(false);
            this.baseUserInfoTabPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dinNumericUpDown)).EndInit();
            this.userExTabPage.ResumeLayout(false);
            this.userExTabPage.PerformLayout();
            this.attRuleTabPage.ResumeLayout(false);
            this.attRuleTabPage.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
