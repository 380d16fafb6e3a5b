/*
 * Runs the main hub window of an attendance program. It plays the startup sequence (logo, welcome
 * screen, login), opens feature windows after checking the operator's rights, and by default hides
 * to the tray instead of closing. Login state, the operator and the operator's device-number range
 * are static, so every form reads the same values. Device work runs on BackgroundWorkers that act
 * on the device chosen through Device.SetOperateDevice and reached through Device.Operate; the
 * download, scheduler and user-sync jobs are each bracketed by DeviceOperateStart and
 * DeviceOperateCompleted, which swap the status bar for a progress bar and suspend, then resume,
 * monitoring. Live monitoring through a listener, a minute-by-minute download scheduler with
 * optional file export, user sync in both directions, USB file import and rotating remote notices
 * in the status bar make up the rest.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Text;
using System.Net;
using System.Data;
using System.Data.OleDb;
using LORVIRO.Controls;
using LORVIRO.Entity;
using LORVIRO.GuiderForms;
using LORVIRO.UserForms;
using LORVIRO.AttForms;
using LORVIRO.ImportForms;
using LORVIRO.ReportForms;
using LORVIRO.SysForms;
using LORVIRO.Att;
using LORVIRO.Reports;

using DorroFen;
using System.Drawing;
using System.Threading;

using LORVIRO.DeviceForms;
using LORVIRO.Res;
using System.Net.Cache;

using Device = LORVIRO.Entity.Device;
using Enroll = DorroFen.Enroll;

namespace LORVIRO
{
    /// <summary>
    /// The window lives for the whole session. Closing is normally turned into hiding (see
    /// Guider_FormClosing). The feature forms below are created with this window as their owner, so
    /// they follow it when it is minimized or closed.
    /// </summary>
    public class Guider : LorviroForm
    {
        /// <summary>
        /// Taken once, when the class is first initialized, so every Guider instance shares the
        /// same value.
        /// </summary>
        static readonly DateTime AppStartTime = DateTime.Now;
        /// <summary>
        /// Backing field for IsValid. It becomes true when a login succeeds or when ShowLoginForm
        /// skips login because no administrator password is stored. The constructor resets it to
        /// false.
        /// </summary>
        static bool isValid = false;
        /// <summary>
        /// Static, so the startup sequence is remembered across instances. ShowGuider tests it, and
        /// both the logo branch and ShowMainGuider set it.
        /// </summary>
        static bool IsGuiderLoaded = false;
        /// <summary>
        /// This holds the latest monitored punch. RecordChanged subscribers read it.
        /// </summary>
        public static AttRecord MonitorRecord = new AttRecord();
        /// <summary>
        /// Holds the last on-screen position of the window, so a hidden window comes back where it
        /// was. (0, 0) counts as no saved position, because ShowMainGuider restores it only when X
        /// or Y is positive.
        /// </summary>
        public Point StrictLocation = new Point(0, 0);
        bool UserSettingSaved = false;
        /// <summary>
        /// The constructor only sets captions, icons and timers. Reading the database, binding
        /// devices and the startup sequence all wait for the Load event.
        /// </summary>
        public Guider()
        {
            InitializeComponent();
            // Each new window starts logged out. Its first ShowLoginForm call therefore either
            // shows the login dialog or falls back to Administrator.
            isValid = false;
            this.Text = Labels.SysName;
            this.Text = Labels.SysNeutralName;

            // These items are removed from their menus at run time, so they never appear even
            // though Translate still sets their text.
            GuiderNotifyContextMenuStrip.Items.Remove(webResToolStripMenuItem);
            helpToolStripMenuItem.DropDownItems.Remove(bugReportToolStripMenuItem);

            // Translate, called below, replaces this text with Labels.OnlineUserManual, so this
            // assignment does not survive the constructor.
            onlineHelpToolStripMenuItem.Text = Labels.UserManual;

            // The designer creates this timer enabled at 3000 ms. Switching it off here means no
            // remote notice is downloaded or shown unless something enables the timer again;
            // DeviceOperateCompleted changes only its Interval.
            remoteNoticesTimer.Enabled = false;
            // The update button is taken off the database toolbar, so its click handler cannot be
            // reached through that button, although Translate still sets its text.
            databaseToolStrip.Items.Remove(sysUpdateToolStripButton);
            
            //设置系统名称
            this.Text = Labels.SysAcNeutralName;
            // Text is assigned several times above, and the last value, SysAcNeutralName, is the
            // one the tray icon copies.
            GuiderNotifyIcon.Icon = this.Icon;
            GuiderNotifyIcon.Text = this.Text;

            // Runs after InitializeComponent, so the resource strings replace the Chinese captions
            // that the designer wrote in.
            Translate();

            // Off Vista, the logo stays 2200 ms instead of the 1200 ms set in the designer.
            if (!Utils.IsVistaOS())
            {
                LoadGuiderTimer.Interval = 2200;
            }
        }

        /// <summary>
        /// Sets every caption and tooltip of the four groups, the tray menu and the exit button
        /// from the Labels resources. Each assignment simply overwrites the text that is there, so
        /// calling this more than once does no harm.
        /// </summary>
        protected override void Translate()
        {
            // The base form's translation runs first, so the values below are the ones applied
            // last.
            base.Translate();

            //用户管理
            groupUser.Text = Labels.UserManagementTooltipText;
            UmsToolStripButton.Text = Labels.UserManagement;
            UmsToolStripButton.ToolTipText = Labels.UserManagementTooltipText;
            userSyncToolStripButton.Text = Labels.UserSyn;
            userSyncToolStripButton.ToolTipText = Labels.UserSynTooltipText;
            UDiskToolStripButton.Text = Labels.UDisk;
            UDiskToolStripButton.ToolTipText = Labels.UDiskTooltipText;

            //设备管理
            groupDevice.Text = Labels.DeviceManagementTooltipText;
            DmsToolStripButton.Text = Labels.DeviceManagement;
            DmsToolStripButton.ToolTipText = Labels.DeviceManagementTooltipText;
            // The split button's own caption comes from GetLog. The per-device entries under it
            // get their captions from CreateDeviceButton and CreateDeviceSubMenus.
            deviceDownloadToolStripSplitButton.Text = Labels.GetLog;
            deviceDownloadToolStripSplitButton.ToolTipText = Labels.GetLogTipText;
            SyncDataToolStripButton.Text = Labels.ImportLog;
            SyncDataToolStripButton.ToolTipText = Labels.ImportLogTipText;

            //考勤管理
            groupAtt.Text = Labels.AttendanceManageTooltipText;
            AmsToolStripButton.Text = Labels.AttendanceManage;
            AmsToolStripButton.ToolTipText = Labels.AttendanceManageTooltipText;
            attAddToolStripButton.Text = Labels.AppendClocksButtonText;
            attAddToolStripButton.ToolTipText = Labels.AppendClocks;
            attLeaveToolStripButton.Text = Labels.AskForLeaveButtonText;
            attLeaveToolStripButton.ToolTipText = Labels.AskForLeave;
            attRuleToolStripButton.Text = Labels.AttRule;
            attRuleToolStripButton.ToolTipText = Labels.AttRuleTooltipText;
            attReportToolStripButton.Text = Labels.Report;
            attReportToolStripButton.ToolTipText = Labels.Report;
            attScheduleToolStripButton.Text = Labels.Rep40001;//排班报表
            attScheduleToolStripButton.ToolTipText = Labels.SchedulingToolTipTex;//人员排班工具类提示文字

            //系统维护
            groupSys.Text = Labels.SysMaintenanceTooltipText;
            MaintenanceToolStripButton.Text = Labels.SysMaintenance;
            MaintenanceToolStripButton.ToolTipText = Labels.SysMaintenanceTooltipText;
            databaseBackupToolStripButton.Text = Labels.DBBackup;
            databaseBackupToolStripButton.ToolTipText = Labels.DBBackupTooltipText;
            databaseRestoreToolStripButton.Text = Labels.DBRestore;
            databaseRestoreToolStripButton.ToolTipText = Labels.DBRestoreTooltipText;
            sysUpdateToolStripButton.Text = Labels.SysUpdate;
            sysUpdateToolStripButton.ToolTipText = Labels.SysUpdateTooltipText;
            
            //右键菜单
            showMainToolStripMenuItem.Text = Labels.OpenHideProgram;
            webResToolStripMenuItem.Text = Labels.WebResource;
            downloadToolStripMenuItem.Text = Labels.DownloadOrUpdate;
            hpToolStripMenuItem.Text = Labels.Homepage;
            supportToolStripMenuItem.Text = Labels.Support;
            productsToolStripMenuItem.Text = Labels.Products;
            helpToolStripMenuItem.Text = Labels.Help;
            bugReportToolStripMenuItem.Text = Labels.ReportBug;
            aboutRIMSToolStripMenuItem.Text = Labels.About;
            exitToolStripMenuItem.Text = Labels.Exit;
            onlineHelpToolStripMenuItem.Text = Labels.OnlineUserManual; //用户手册

            // The language menu's icon is set again on every Translate call, not only once at
            // startup.
            languageToolStripMenuItem.Image = Images.World;
            autoLangToolStripMenuItem.Text = Labels.Auto;

            // 退出
            this.BaseFormToolTip.SetToolTip(this.exitButton, Labels.ExitTip);
        }

        #region Properties

        /// <summary>
        /// Static, so the login state is one value for the whole process rather than one per
        /// window.
        /// </summary>
        public static bool IsValid
        {
            get { return isValid; }
            set { isValid = value; }
        }
        /// <summary>
        /// Backing field for Operator. It stays null until a login step sets it. The permission
        /// checks in this file compare it with User.Administrator before they look at
        /// OperableResources.
        /// </summary>
        static User _operator;
        public static User Operator
        {
            get { return _operator; }
            set { _operator = value; }
        }

        static List<Dept> _operableDepts;
        public static List<Dept> OperableDepts
        {
            get { return _operableDepts; }
            set { _operableDepts = value; }
        }

        /// <summary>
        /// The non-administrator permission checks call Contains on this list, so it has to be
        /// assigned before any operator other than Administrator uses the buttons.
        /// </summary>
        static List<Resource> _operableResources;
        public static List<Resource> OperableResources
        {
            get { return _operableResources; }
            set { _operableResources = value; }
        }

        /// <summary>
        /// Two-element array read through OperableDeviceRange. Index 0 is the lowest and index 1
        /// the highest device number the operator may use.
        /// </summary>
        static int[] _operableDeviceRange;

        /// <summary>
        /// Administrator always gets DN range 1 to 9999. It is written into the stored array on
        /// every read, so values set while the administrator is the operator do not last. Other
        /// operators start at {0, 0}, which admits only DN 0 until a range is assigned.
        /// OperableDeviceStartDN and EndDN write into this same array.
        /// </summary>
        public static int[] OperableDeviceRange
        {
            get
            {
                // A missing array, including one cleared to null through the setter, is replaced
                // by a new {0, 0}.
                if (_operableDeviceRange == null)
                    _operableDeviceRange = new int[2];
                if (User.Administrator == Operator)
                {
                    _operableDeviceRange[0] = 1;
                    _operableDeviceRange[1] = 9999;
                }
                return _operableDeviceRange;
            }
            // The caller's array is stored as is, not copied, so later writes through
            // OperableDeviceStartDN and OperableDeviceEndDN change that same array. An array with
            // fewer than two elements makes those accessors throw.
            set { _operableDeviceRange = value; }
        }

        public static int OperableDeviceStartDN
        {
            get { return OperableDeviceRange[0]; }
            set { OperableDeviceRange[0] = value; }
        }

        public static int OperableDeviceEndDN
        {
            get { return OperableDeviceRange[1]; }
            set { OperableDeviceRange[1] = value; }
        }

        /// <summary>
        /// Both bounds are inclusive, so a range of 1 to 5 includes devices 1 and 5.
        /// </summary>
        public static List<Device> GetOperableDevices()
        {
            // Uses the same DN filter as BindDevices and the monitoring loops, so the result
            // matches the download menu. Devices keep the order they have in Device.Devices.
            List<Device> result = new List<Device>();
            foreach (Device d in Device.Devices)
            {
                int dn = d.DN;
                if ((dn < OperableDeviceStartDN) || (dn > OperableDeviceEndDN))
                    continue;
                result.Add(d);
            }
            return result;
        }

        #endregion

        #region GuiderForms

        /// <summary>
        /// Each form property builds a new form once the old one is disposed, so callers can keep
        /// using the property after a form closes. Owner = this makes the form an owned form of
        /// this window, so it is minimized and closed together with it.
        /// </summary>
        Logo logoForm;
        public Logo LogoForm
        {
            get
            {
                if (logoForm == null || logoForm.IsDisposed)
                {
                    logoForm = new Logo();
                    logoForm.Owner = this;
                }
                return logoForm;
            }
        }

        Welcome welcomeForm;
        public Welcome WelcomeForm
        {
            get
            {
                if (welcomeForm == null || welcomeForm.IsDisposed)
                {
                    welcomeForm = new Welcome();
                    welcomeForm.Owner = this;
                }
                return welcomeForm;
            }
        }

        Login loginForm;
        public Login LoginForm
        {
            get
            {
                if (loginForm == null || loginForm.IsDisposed)
                {
                    loginForm = new Login();
                    loginForm.Owner = this;
                }
                return loginForm;
            }
        }

        AdminPasswordForm adminPasswordGuider;
        public AdminPasswordForm AdminPasswordGuider
        {
            get
            {
                if (adminPasswordGuider == null || adminPasswordGuider.IsDisposed)
                {
                    adminPasswordGuider = new AdminPasswordForm();
                    adminPasswordGuider.Owner = this;
                }
                return adminPasswordGuider;
            }
        }

        CompanyInfo companyInfoForm;
        public CompanyInfo CompanyInfoForm
        {
            get
            {
                if (companyInfoForm == null || companyInfoForm.IsDisposed)
                {
                    companyInfoForm = new CompanyInfo();
                    companyInfoForm.Owner = this;
                }
                return companyInfoForm;
            }
        }

        CompanyAttRule companyAttRuleForm;
        public CompanyAttRule CompanyAttRuleForm
        {
            get
            {
                if (companyAttRuleForm == null || companyAttRuleForm.IsDisposed)
                {
                    companyAttRuleForm = new CompanyAttRule();
                    companyAttRuleForm.Owner = this;
                }
                return companyAttRuleForm;
            }
        }

        AddDept addDeptForm;
        public AddDept AddDeptForm
        {
            get
            {
                if (addDeptForm == null || addDeptForm.IsDisposed)
                {
                    addDeptForm = new AddDept();
                    addDeptForm.Owner = this;
                }
                return addDeptForm;
            }
        }

        HolidayRule holidayRuleForm;
        public HolidayRule HolidayRuleForm
        {
            get
            {
                if (holidayRuleForm == null || holidayRuleForm.IsDisposed)
                {
                    holidayRuleForm = new HolidayRule();
                    holidayRuleForm.Owner = this;
                }
                return holidayRuleForm;
            }
        }

        WeekendRule weekendRuleForm;
        public WeekendRule WeekendRuleForm
        {
            get
            {
                if (weekendRuleForm == null || weekendRuleForm.IsDisposed)
                {
                    weekendRuleForm = new WeekendRule();
                    weekendRuleForm.Owner = this;
                }
                return weekendRuleForm;
            }
        }

        ShiftRule shiftRuleForm;
        public ShiftRule ShiftRuleForm
        {
            get
            {
                if (shiftRuleForm == null || shiftRuleForm.IsDisposed)
                {
                    shiftRuleForm = new ShiftRule();
                    shiftRuleForm.Owner = this;
                }
                return shiftRuleForm;
            }
        }

        SegmentRule segmentRuleForm;
        public SegmentRule SegmentRuleForm
        {
            get
            {
                if (segmentRuleForm == null || segmentRuleForm.IsDisposed)
                {
                    segmentRuleForm = new SegmentRule();
                    segmentRuleForm.Owner = this;
                }
                return segmentRuleForm;
            }
        }

        AddUser addUserForm;
        public AddUser AddUserForm
        {
            get
            {
                if (addUserForm == null || addUserForm.IsDisposed)
                {
                    addUserForm = new AddUser();
                    addUserForm.Owner = this;
                }
                return addUserForm;
            }
        }

        UserManagementForm umsForm;
        public UserManagementForm UmsForm
        {
            get
            {
                if (umsForm == null || umsForm.IsDisposed)
                {
                    umsForm = new UserManagementForm();
                    umsForm.Owner = this;
                }
                return umsForm;
            }
        }

        DeviceForm deviceForm;
        public DeviceForm DeviceForm
        {
            get
            {
                if (deviceForm == null || deviceForm.IsDisposed)
                {
                    deviceForm = new DeviceForm();
                    deviceForm.Owner = this;
                }
                return deviceForm;
            }
        }

        UDiskDataManagementForm uDiskForm;
        public UDiskDataManagementForm UDiskForm
        {
            get
            {
                if (uDiskForm == null || uDiskForm.IsDisposed)
                {
                    uDiskForm = new UDiskDataManagementForm();
                    uDiskForm.Owner = this;
                }
                return uDiskForm;
            }
        }
        DeptForm deptForm;
        public DeptForm DeptForm
        {
            get
            {
                if (deptForm == null || deptForm.IsDisposed)
                {
                    deptForm = new DeptForm();
                    deptForm.Owner = this;
                }
                return deptForm;
            }
        }

        ImportUserData importUserDataForm;
        public ImportUserData ImportUserDataForm
        {
            get
            {
                if (importUserDataForm == null || importUserDataForm.IsDisposed)
                {
                    importUserDataForm = new ImportUserData();
                    importUserDataForm.Owner = this;
                }
                return importUserDataForm;
            }
        }


        Attendance attendanceForm;
        public Attendance AttendanceForm
        {
            get
            {
                if (attendanceForm == null || attendanceForm.IsDisposed)
                {
                    attendanceForm = new Attendance();
                    attendanceForm.Owner = this;
                }
                return attendanceForm;
            }
        }

        AttSpecialattendance specialAttendanceForm;
        public AttSpecialattendance SpecialAttendanceForm
        {
            get { 
                if(specialAttendanceForm==null || specialAttendanceForm.IsDisposed){
                    specialAttendanceForm = new AttSpecialattendance();
                    specialAttendanceForm.Owner = this;
                }
                return specialAttendanceForm; 
            }
        }

        /// <summary>
        /// This property and AttStatement below hold separate AttStatementsForm instances. The
        /// report, attendance and scheduling buttons all open AttStatement.
        /// </summary>
        AttStatementsForm attStatementsForm;
        public AttStatementsForm AttStatementsForm
        {
            get
            {
                if (attStatementsForm == null || attStatementsForm.IsDisposed)
                {
                    attStatementsForm = new AttStatementsForm();
                    attStatementsForm.Owner = this;
                }
                return attStatementsForm;
            }
        }

        AttStatementsForm attStatementForm;//考勤报表窗体 还有其他分块的功能涉及到该窗体
        public AttStatementsForm AttStatement
        {
            get
            {
                if (attStatementForm == null || attStatementForm.IsDisposed)
                {
                    attStatementForm = new AttStatementsForm();
                    attStatementForm.Owner = this;
                }
                return attStatementForm;
            }
        }

        AttRuleForm _attRuleForm;
        public AttRuleForm AttRuleForm
        {
            get
            {
                if (_attRuleForm == null || _attRuleForm.IsDisposed)
                {
                    _attRuleForm = new AttRuleForm();
                    _attRuleForm.Owner = this;
                }
                return _attRuleForm;
            }
        }

        MaintenanceForm _maintenanceForm;
        public MaintenanceForm MaintenanceForm
        {
            get
            {
                if (_maintenanceForm == null || _maintenanceForm.IsDisposed)
                {
                    _maintenanceForm = new MaintenanceForm();
                    _maintenanceForm.Owner = this;
                }
                return _maintenanceForm;
            }
        }
        #endregion

        #region AppEvents
        // Under Mono, Load is raised again when a window hidden during its first Load is shown.
        bool loaded;

        /// <summary>
        /// Order matters here. The database update runs before anything reads data. DeviceChanged
        /// is subscribed before BindDevices so later device changes rebuild the menu. The logo is
        /// shown before the location is captured.
        /// </summary>
        private void Guider_Load(object sender, EventArgs e)
        {
            // The flag belongs to each instance, so a newly created Guider runs this setup again.
            // IsGuiderLoaded is static, so it still keeps the startup sequence from repeating.
            if (loaded)
                return;
            loaded = true;
            Utils.AutoUpdateDatabase();
            BindEvent();

            Utils.BindLanguageSettings(languageToolStripMenuItem);
            ShowLogo();
            StrictLocation = Location;
            BindDevices();
            ShowGuider();
        }

        /// <summary>
        /// Called from ShowMainGuider only on the call that completes the first login. For example,
        /// with DatabaseAutoBackupSpan 7 and the last backup 8 days ago, 8 is not below 7, so the
        /// method switch runs.
        /// </summary>
        private void ShowBackupForm()
        {
            // Days since the last backup are truncated to whole days, so 6.9 days with a 7-day
            // span counts as 6 and nothing happens. DatabaseBackupMethods: 0 asks, 1 skips, 2
            // backs up automatically.
            if (((int)(DateTime.Now - SysSettings.Instance.LastDatabaseBackupDate).TotalDays < SysSettings.Instance.DatabaseAutoBackupSpan))
                return;
            switch (SysSettings.Instance.DatabaseBackupMethods)
            {
                case 0: //0-提示是否备份;
                    // The dialog is modal and owned by this window, so the checks below see
                    // whatever the user chose in it.
                    BackupDatabaseForm bdForm = new BackupDatabaseForm();
                    bdForm.ShowDialog(this);

                    // The dialog can switch the method to 2, and in that case the backup runs
                    // right away.
                    if (SysSettings.Instance.DatabaseBackupMethods == 2)
                    {
                        Utils.BackupDatabase(SysSettings.Instance.AutoBackupPath); //执行自动备份
                        // The date is stored only when a backup actually ran. If method 0's dialog
                        // leaves the method at 0, the date stays old, and the question is asked
                        // again after the next login.
                        SysSettings.Instance.LastDatabaseBackupDate = DateTime.Now;
                        SysSettings.Instance.Save();
                    } break;
                case 1: //1-忽略检查;
                    break;
                case 2: //2-自动备份;
                    Utils.BackupDatabase(SysSettings.Instance.AutoBackupPath); //执行自动备份
                    SysSettings.Instance.LastDatabaseBackupDate = DateTime.Now;
                    SysSettings.Instance.Save();
                    break;
            }
        }

        void BindEvent()
        {
            // Device.DeviceChanged is static, so a change to the device list made from any form
            // rebuilds this window's download menu.
            Device.DeviceChanged += new EventHandler(Device_DeviceChanged);
        }

        void ShowGuider()
        {
            // The static flag makes the start sequence (logo, then welcome or main window) run
            // once per process. With the logo on, LoadGuiderTimer fires once and moves on to the
            // welcome or main window.
            if (!IsGuiderLoaded)
            {
                if (SysSettings.Instance.ShowStartLogo)
                {
                    // Only the logo branch sets the flag here. The main-window branch sets it
                    // inside ShowMainGuider, and the welcome branch leaves it unset.
                    LoadGuiderTimer.Enabled = true;
                    IsGuiderLoaded = true;
                }
                else if (SysSettings.Instance.ShowWelcomeForm)
                {
                    ShowWelcome();
                }
                else
                {
                    ShowMainGuider();
                }
            }
        }

        void ShowLogo()
        {
            // Nothing is hidden when the logo is off, so Guider_Load carries on with the window in
            // the state the designer left it, minimized.
            if (!SysSettings.Instance.ShowStartLogo)
                return;

            // Hiding first saves an on-screen position into StrictLocation and leaves the logo as
            // the only visible window.
            HideMainGuider();
            LogoForm.Show();
        }

        /// <summary>
        /// Public so other forms can bring the welcome screen back. The main window is hidden while
        /// the welcome form is up, and the result-record columns are prepared each time before the
        /// welcome form appears.
        /// </summary>
        public void ShowWelcome()
        {
            if (!SysSettings.Instance.ShowWelcomeForm)
                return;

            AttResultRecord.InitAttResultRecordColumns();
            HideMainGuider();
            WelcomeForm.Show();
        }

        void HideMainGuider()
        {
            // A minimized window reports a large negative location, so the position is saved only
            // while the window has a real on-screen position.
            if (Left > 0 || Top > 0)
                StrictLocation = Location;
            // Minimizing, dropping the taskbar button and hiding leave the tray icon as the only
            // way back, and ShowMainGuider undoes all three. The clock timer is stopped because
            // nothing shows the clock while the window is hidden.
            WindowState = FormWindowState.Minimized;
            ShowInTaskbar = false;
            guiderDateTimeTimer.Enabled = false;

            this.Hide();
        }

        /// <summary>
        /// IsGuiderLoaded is set first so ShowGuider never repeats the start sequence. If the login
        /// dialog is already open, nothing else happens, so a second login is not stacked on top.
        /// </summary>
        public void ShowMainGuider()
        {
            IsGuiderLoaded = true;
            if (LoginForm.Visible)
                return;
            // Read before ShowLoginForm, so the code below can tell whether this call is the one
            // that completed the login.
            bool loggedIn = IsValid;
            // May block on the modal login dialog, or may log in as Administrator without asking
            // when no password is stored.
            ShowLoginForm();
            // The login step can end with this form disposed, in which case nothing more is shown.
            if (!this.IsDisposed)
            {
                // The clock label is refreshed at once instead of waiting up to a second for the
                // timer.
                RefreshDateTimeStatus();
                guiderDateTimeTimer.Enabled = true;
                if (StrictLocation.X > 0 || StrictLocation.Y > 0)
                {
                    // A saved position is restored when either coordinate is positive. (0, 0), or
                    // a position with both coordinates at or below zero, is not restored.
                    Location = StrictLocation;
                }
                // A location that is still negative means no usable saved position. The window is
                // then centred as a 700x394 box on the primary working area, so 1920x1040 gives
                // (610, 323).
                if (Location.X < 0 || Location.Y < 0)
                {
                    int mainWidth = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width;
                    int mainHeight = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Height;
                    mainWidth = mainWidth / 2 - 700 / 2;
                    mainHeight = mainHeight / 2 - 394 / 2;
                    Location = new Point(mainWidth, mainHeight);
                    StrictLocation = Location;
                }
                // Show, ShowInTaskbar and the Normal state reverse the three changes
                // HideMainGuider made, and Activate then brings the window to the front.
                Show();
                ShowInTaskbar = true;//开启任务栏显示
                WindowState = FormWindowState.Normal;
                Activate();
                Refresh();
                // Right after the log-in: the download list gets the operator's terminals (it was
                // filled before anyone had logged in), and the backup policy is checked once.
                if (!loggedIn && IsValid)
                {
                    BindDevices();
                    ShowBackupForm();
                }
            }
        }

        /// <summary>
        /// The setup helpers from here to ShowAddUserForm hide the main window and open their form
        /// with no operator or permission check, unlike the Show…Form methods further down.
        /// </summary>
        public void ShowCompanyInfoForm()
        {
            HideMainGuider();
            CompanyInfoForm.Show();
        }

        public void ShowCompanyAttRuleForm()
        {
            HideMainGuider();
            CompanyAttRuleForm.Show();
        }

        public void ShowAddDeptForm()
        {
            HideMainGuider();
            AddDeptForm.Show();
        }

        public void ShowHolidayRuleForm()
        {
            HideMainGuider();
            HolidayRuleForm.Show();
        }

        public void ShowWeekendRuleForm()
        {
            HideMainGuider();
            WeekendRuleForm.Show();
        }

        public void ShowShiftRuleForm()
        {
            HideMainGuider();
            ShiftRuleForm.Show();
        }

        public void ShowSegmentRuleForm()
        {
            HideMainGuider();
            SegmentRuleForm.Show();
        }

        public void ShowAddUserForm()
        {
            HideMainGuider();
            AddUserForm.Show();
        }

        /// <summary>
        /// Runs the login step only when no operator is set. An operator who is already logged in
        /// is kept.
        /// </summary>
        void CheckOperator()
        {
            if (Operator == null)
                ShowLoginForm();
        }

        /// <summary>
        /// Every Show…Form method follows this pattern: ensure an operator, let Administrator
        /// through, and require the matching Resource in OperableResources for everyone else.
        /// </summary>
        public void ShowUmsForm()
        {
            CheckOperator();
            if ((User.Administrator != Operator) && (!OperableResources.Contains(Resource.UmUserManage)))
                Utils.ShowInsufficientPermissionsMessage();
            else
            {
                HideMainGuider();
                // Activate brings an already open form to the front, because Show on a visible
                // form leaves it where it is.
                UmsForm.Show();
                UmsForm.Activate();
            }
        }

        public void ShowDeviceForm()
        {
            CheckOperator();
            if ((User.Administrator != Operator) && (!OperableResources.Contains(Resource.DmDeviceManage)))
                Utils.ShowInsufficientPermissionsMessage();
            else
            {
            HideMainGuider();
                DeviceForm.Show();
                DeviceForm.Activate();
            }
        }

        public void ShowUDiskForm()
        {
            CheckOperator();
            if ((User.Administrator != Operator) && (!OperableResources.Contains(Resource.DmEnrollManage)))
                Utils.ShowInsufficientPermissionsMessage();
            else
            {
                HideMainGuider();
                UDiskForm.Show();
                UDiskForm.Activate();
            }
        }

        public void ShowAttendanceForm()
        {
            CheckOperator();
            if ((User.Administrator != Operator) && (!OperableResources.Contains(Resource.AmClockInOut)))
                Utils.ShowInsufficientPermissionsMessage();
            else
            {
                HideMainGuider();
                AttendanceForm.Show();
                AttendanceForm.Activate();
            }
        }

        public void ShowSpecialattendanceForm()
        {
            CheckOperator();
            if ((User.Administrator != Operator) && (!OperableResources.Contains(Resource.AmForLeave)))
                Utils.ShowInsufficientPermissionsMessage();
            else
            {
                HideMainGuider();
                SpecialAttendanceForm.Show();
                SpecialAttendanceForm.Activate();
            }
        }

        public void ShowAttStatementForm()
        {
            CheckOperator();
            if ((User.Administrator != Operator) && (!OperableResources.Contains(Resource.AmReport)))
                Utils.ShowInsufficientPermissionsMessage();
            else
            {
                HideMainGuider();
                AttStatement.Show();
                AttStatement.Activate();
            }
        }

        public void ShowAttRuleForm()
        {
            CheckOperator();
            if ((User.Administrator != Operator) && (!OperableResources.Contains(Resource.AmAttRule)))
                Utils.ShowInsufficientPermissionsMessage();
            else
            {
                HideMainGuider();
                AttRuleForm.Show();
                AttRuleForm.Activate();
            }
        }

        public void ShowMaintenanceForm()
        {
            CheckOperator();
            if ((User.Administrator != Operator) && (!OperableResources.Contains(Resource.SmSystemMaintenance)))
                Utils.ShowInsufficientPermissionsMessage();
            else
            {
                HideMainGuider();
                MaintenanceForm.Show();
                MaintenanceForm.Activate();
            }
        }

        /// <summary>
        /// Makes no operator or permission check, unlike the feature-form methods above.
        /// </summary>
        public void ShowAdminPasswordGuider()
        {
            HideMainGuider();
            AdminPasswordGuider.Show();
            AdminPasswordGuider.Activate();
        }

        /// <summary>
        /// With no administrator password stored, login is skipped and the session runs as
        /// Administrator. Whenever an operator is set, the auto-monitor and log-scheduler timers
        /// are enabled. LoginForm is disposed every time, so the next access builds a new one.
        /// </summary>
        public void ShowLoginForm()
        {
            if (!IsValid && !string.IsNullOrEmpty(SysSettings.Instance.AdminstratorPassword))
            {
                HideMainGuider();
                // The dialog is modal, so the checks below run only after the login form has
                // closed.
                LoginForm.ShowDialog();
            }
            else if (!IsValid)
            {
                IsValid = true;
                Operator = User.Administrator;
            }

            // If the login step leaves Operator null, the label and both timers stay as they were.
            if (Operator != null)
            {
                operatorToolStripStatusLabel.Text =  Operator.UserName;
                // Both timers act once. autoRunMonitorTimer (1200 ms) and autoRunLogSchedulerTimer
                // (1500 ms) are switched off again by their own tick handling.
                autoRunMonitorTimer.Enabled = true;
                autoRunLogSchedulerTimer.Enabled = true;
            }
            LoginForm.Dispose();
        }

        public void ShowAboutDialog()
        {
            // A new About dialog is built for every call and shown modally, with no owner
            // argument.
            AboutRIMS aboutForm = new AboutRIMS();
            aboutForm.ShowDialog();
        }

        void ExitEvent(object sender, EventArgs e)
        {
            ExitApplication();
        }

        /// <summary>
        /// Settings are saved and the tray icon hidden before closing, so no stale icon stays in
        /// the tray. Monitoring is stopped here only when it was set to start with the application.
        /// </summary>
        public void ExitApplication()
        {
            Utils.SaveSettings();
            GuiderNotifyIcon.Visible = false;

            if (UserSettings.Instance.AutoMonitorOnAppStartup)
            {
                StopMonitor();
            }

            // Close raises FormClosing, whose handler may cancel the close or hide the window.
            // Application.Exit then ends the message loop anyway, and the closes it causes carry
            // ApplicationExitCall, which that handler lets through.
            Close();
            base.Dispose();
            Application.Exit();
        }

        #endregion

        #region GuiderEvents

        private void LoadGuiderTimer_Tick(object sender, EventArgs e)
        {
            // Switched off first, so the logo step fires only once even if showing the next form
            // takes longer than the interval.
            LoadGuiderTimer.Enabled = false;
            if (SysSettings.Instance.ShowWelcomeForm)
            {
                ShowWelcome();
            }
            else
            {
                ShowMainGuider();
            }
        }

        private void checkForUpdateTimer_Tick(object sender, EventArgs e)
        {
            // The update check runs once; the timer switches itself off.
            checkForUpdateTimer.Enabled = false;
            // A new worker is built for each check instead of using a designer component.
            BackgroundWorker worker = new BackgroundWorker();
            worker.DoWork += new DoWorkEventHandler(checkForUpdateWorker_DoWork);
            worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(checkForUpdateWorker_RunWorkerCompleted);
            // DoWork runs on a pool thread. The completed handler runs back on the UI thread,
            // because the worker is started from a timer tick there.
            worker.RunWorkerAsync();
        }

        /// <summary>
        /// The update message has the form "text|link|link". Yes opens the second field and OK the
        /// third, and missing fields are ignored. If the check threw, Result is null and nothing is
        /// shown.
        /// </summary>
        private void checkForUpdateWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            string result = e.Result as string;
            if (!string.IsNullOrEmpty(result))
            {
                // Split keeps empty fields. For example, "text||link" gives an empty tmp[1], which
                // OpenWebUrl ignores, and tmp[2] = "link".
                string[] tmp = result.Split('|');
                SysUpdateMessageForm msgForm = new SysUpdateMessageForm();
                msgForm.SetMessage(tmp[0]);
                DialogResult dr = msgForm.ShowDialog();

                if (dr == DialogResult.Yes)
                {
                    if (tmp.Length > 1)
                        OpenWebUrl(tmp[1]); //下载对(如果本地安装有压缩软件)
                }
                else if (dr == DialogResult.OK)
                {
                    if (tmp.Length > 2)
                        OpenWebUrl(tmp[2]); //下载软件
                }
            }
        }

        /// <summary>
        /// Process.Start opens whatever the shell associates with a string, so only absolute http
        /// or https addresses are passed.
        /// </summary>
        private static void OpenWebUrl(string url)
        {
            Uri uri;
            if (!string.IsNullOrEmpty(url) && Uri.TryCreate(url.Trim(), UriKind.Absolute, out uri)
                && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps))
            {
                // AbsoluteUri passes the parsed and normalized form of the address rather than the
                // raw text.
                Process.Start(uri.AbsoluteUri);
            }
        }

        private void checkForUpdateWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            string message = string.Empty;
            try
            {
                // The message filled by CheckForSysUpdates becomes the result only when the call
                // returns true. Otherwise the result is an empty string, and the completed handler
                // shows nothing.
                bool hasNew = Utils.CheckForSysUpdates(true, ref message);
                if (hasNew)
                    e.Result = message;
                else
                    e.Result = string.Empty;
            }
            catch
            {
            }
        }

        void ShowHideMainGuider()
        {
            // A hidden window is shown too: under Mono without a window manager a minimize is
            // never confirmed, so the hidden window still reads Normal.
            if (WindowState == FormWindowState.Minimized || !Visible)
            {
                ShowMainGuider();
            }
            else
            {
                HideMainGuider();
            }
        }

        private void ShowUserManagement_Cmd(object sender, EventArgs e)
        {
            ShowUmsForm();
        }

        private void ShowDeviceManagement_Cmd(object sender, EventArgs e)
        {
            ShowDeviceForm();
        }

        private void UDiskToolStripButton_Click(object sender, EventArgs e)
        {
            ShowUDiskForm();
        }

        private void guiderDateTimeTimer_Tick(object sender, EventArgs e)
        {
            RefreshDateTimeStatus();
        }

        void RefreshDateTimeStatus()
        {
            // "G" is the current culture's general pattern: short date followed by long time.
            dateTimeToolStripStatusLabel.Text = DateTime.Now.ToString("G");
        }

        private void MaintenanceToolStripButton_Click(object sender, EventArgs e)
        {
            ShowMaintenanceForm();
        }

        private void attLeaveToolStripButton_Click(object sender, EventArgs e)
        {
            ShowSpecialattendanceForm();
        }

        private void attAddToolStripButton_Click(object sender, EventArgs e)
        {
            ShowAttendanceForm();
        }

        private void attRuleToolStripButton_Click(object sender, EventArgs e)
        {
            ShowAttRuleForm();
        }

        private void attReportToolStripButton_Click(object sender, EventArgs e)
        {
            ShowAttStatementForm();
        }

        /// <summary>
        /// The attendance-management button opens the same statements form as the report button and
        /// is gated by the same AmReport right.
        /// </summary>
        private void AmsToolStripButton_Click(object sender, EventArgs e)
        {
            ShowAttStatementForm();
        }

        private void GuiderNotifyIcon_MouseClick(object sender, MouseEventArgs e)
        {
            // Only the left button toggles the window. The right button opens the tray's context
            // menu, which the designer attached to the icon.
            if (e.Button == MouseButtons.Left)
            {
                ShowHideMainGuider();
            }
        }
        /// <summary>
        /// The close box never closes the form directly, because e.Cancel is set unless the
        /// program itself exits.
        /// HideOrClose 0 hides the form and shows a notice, 1 exits, and 2 hides quietly; other
        /// values do nothing. UserSettingSaved prevents re-entry, because ExitApplication calls
        /// Close, which raises FormClosing again.
        /// </summary>
        private void Guider_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The program's own Application.Exit (restart, the close notice) is not held up.
            if (e.CloseReason == CloseReason.ApplicationExitCall)
                return;
            e.Cancel = true;
            switch (UserSettings.Instance.HideOrClose)
            {
                case 0: //0-最小化隐藏(默认) 1-关闭
                    HideMainGuider();

                    // A new notice form is created for every close. It is owned by this window, so
                    // it closes along with it.
                    CloseNotifyForm cnForm = new CloseNotifyForm();
                    cnForm.Owner = this;
                    cnForm.Show();
                    cnForm.Select();
                    break;
                case 1:
                    if (!UserSettingSaved)
                    {
                        UserSettingSaved = true;
                        ExitApplication();
                    }
                    break;
                case 2:
                    HideMainGuider();
                    break;
            }
        }

        private void Guider_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Double-clicking the window's background opens the About dialog.
            ShowAboutDialog();
        }

        private void showMainToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowHideMainGuider();
        }

        private void aboutRIMSToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowAboutDialog();
        }

        private void hpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Process.Start("http://www.exemplar.example/");
        }

        private void onlineHelpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // The manual is opened from a Docs folder under the startup folder. A missing
                // file, or no program registered for PDF, throws, and the exception's message is
                // shown instead.
                System.Diagnostics.Process.Start(Application.StartupPath + "\\Docs\\UserManual.pdf");
            }
            catch (Exception ex)
            {
                Utils.ShowMessage(ex.Message, MessageBoxIcon.Error);
            }
        }

        private void supportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Process.Start("http://support.exemplar.example/");
        }

        private void productsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Process.Start("http://products.exemplar.example/");
        }

        private void downloadToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Process.Start("http://download.exemplar.example/");
        }

        private void bugReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Process.Start("http://bug.exemplar.example/");
        }
        #endregion

        #region Devices
        delegate void BindDevicesCallBack();
        /// <summary>
        /// Rebuilds the download drop-down with one entry per device in the operator's DN range.
        /// The call is marshalled to the UI thread when raised from another thread.
        /// </summary>
        void BindDevices()
        {
            // Invoke waits for the UI thread, so a caller on another thread resumes only after the
            // menu has been rebuilt.
            if (this.InvokeRequired)
            {
                BindDevicesCallBack cb = new BindDevicesCallBack(BindDevices);
                this.Invoke(cb);
            }
            else
            {
                // Clearing also removes the designer's placeholder entry, so only real devices
                // remain in the list.
                deviceDownloadToolStripSplitButton.DropDownItems.Clear();

                foreach (Device device in Device.Devices)
                {
                    int dn = device.DN;
                    if ((dn < OperableDeviceStartDN) || (dn > OperableDeviceEndDN))
                        continue;
                    deviceDownloadToolStripSplitButton.DropDownItems.Add(CreateDeviceButton(device));
                }
            }
        }

        void Device_DeviceChanged(object sender, EventArgs e)
        {
            BindDevices();
        }

        private ToolStripMenuItem CreateDeviceButton(Device device)
        {
            // The entry's icon follows later Changed events from this device.
            device.Changed += new EventHandler(Device_Changed);
            ToolStripMenuItem button = new ToolStripMenuItem();
            SetDeviceButtonInfo(button, device);
            // The sub-items carry the DN in Tag. The entry itself holds the Device object that
            // SetDeviceButtonInfo stored.
            CreateDeviceSubMenus(button, device.DN);
            return button;
        }

        /// <summary>
        /// Passing -1 means no specific device is selected or marked busy. DeviceOperateCompleted
        /// undoes each change made here and resumes monitoring, so every start must be followed by
        /// it.
        /// </summary>
        void DeviceOperateStart(int dn)
        {
            if (dn != -1)
            {
                // Later Device.Operate calls, including those in the worker, act on the device
                // selected here.
                Device.SetOperateDevice(Device.GetDevice(dn));
                Device.OperateDevice.IsBusy = true;
            }

            // The status label stops acting as a notice link, so a click during the job does not
            // open the last notice's address.
            statusToolStripStatusLabel.IsLink = false;
            statusToolStripStatusLabel.Text = Labels.Working;
            guiderToolStripProgressBar.Visible = true;
            guiderToolStripProgressBar.Value = 0;
            // The date and operator labels are hidden to give the progress bar room. The clock
            // timer stays off until DeviceOperateCompleted.
            dateTimeToolStripStatusLabel.Visible = false;
            operatorToolStripStatusLabel.Visible = false;
            guiderDateTimeTimer.Enabled = false;
            Att.Utils.SuspendMonitor(this);
        }

        void DeviceOperateCompleted()
        {
            statusToolStripStatusLabel.IsLink = false;
            // The label keeps this completion text until the next job or notice replaces it, and
            // IsLink stays false so clicking it does nothing.
            statusToolStripStatusLabel.Text = Messages.OperateCompleted;
            guiderToolStripProgressBar.Visible = false;
            dateTimeToolStripStatusLabel.Visible = true;
            operatorToolStripStatusLabel.Visible = true;
            guiderDateTimeTimer.Enabled = true;
            RefreshDateTimeStatus();
            Att.Utils.ResumeMonitor(this);
            // Only the interval changes here. Once notices are loaded, the next tick that shows
            // one sets the interval back to 60000.
            remoteNoticesTimer.Interval = 9000;
        }

        private void CreateDeviceSubMenus(ToolStripMenuItem deviceMenu, int dn)
        {
            ToolStripMenuItem getNewlyAttRecordsButton = new ToolStripMenuItem();
            getNewlyAttRecordsButton.Text = Labels.GetNewlyRecords;
            // Tag holds the DN as a boxed int, which the click handlers unbox with
            // (int)button.Tag.
            getNewlyAttRecordsButton.Tag = dn;
            getNewlyAttRecordsButton.Click += new EventHandler(GetNewlyAttRecords_Click);

            ToolStripMenuItem getAllRecordsButton = new ToolStripMenuItem();
            getAllRecordsButton.Text = Labels.GetAllRecords;
            getAllRecordsButton.Tag = dn;
            getAllRecordsButton.Click += new EventHandler(GetAllRecords_Click);

            ToolStripSeparator split = new ToolStripSeparator();

            ToolStripMenuItem getAllEnrollsItem = new ToolStripMenuItem();
            getAllEnrollsItem.Text = Labels.GetAllEnrolls;
            getAllEnrollsItem.Tag = dn;
            getAllEnrollsItem.Click += new EventHandler(GetAllEnrolls_Click);

            // The separator splits the two record downloads from the enroll download.
            deviceMenu.DropDownItems.AddRange(new ToolStripItem[] { getNewlyAttRecordsButton, getAllRecordsButton, split, getAllEnrollsItem });
        }

        private void GetAllEnrolls_Click(object sender, EventArgs e)
        {
            // Downloading enrolls needs the device-management right unless the operator is
            // Administrator.
            if ((User.Administrator != Operator) && (!OperableResources.Contains(Resource.DmDeviceManage)))
                Utils.ShowInsufficientPermissionsMessage();
            else
            {
            // sender is the sub-item that was clicked, and its Tag holds the DN set in
            // CreateDeviceSubMenus.
            ToolStripItem button = sender as ToolStripItem;
            Att.Utils.SuspendMonitor(this);
            DeviceOperateStart((int)button.Tag);
            // The worker reaches the chosen device only through Device.Operate and
            // Device.OperateDevice, which DeviceOperateStart has just set.
            getAllEnrollsWorker.RunWorkerAsync();
        }
        }

        private void getAllEnrollsWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            bool result = Device.Operate.OpenDevice();
            // The card-support flag is read once and passed to every Convert call below.
            bool supportPassword = DorroFen.Device.SupportICCard(Device.Operate);
            string msg = string.Empty;
            int total = 0;
            int dn = Device.Operate.DN;
            List<Enroll> dataList = new List<Enroll>();


            if (result)
            {
                // The status read fills Users and Managers, and those two counts decide whether
                // any enrolls are fetched.
                Att.Utils.Convert(Device.OperateDevice.Status, Device.Operate.GetStatusO());
                // Enrolls are fetched only when the device reports at least one user or manager.
                if ((Device.OperateDevice.Status.Users + Device.OperateDevice.Status.Managers) > 0)
                {
                    List<Enroll> enrollList = Device.Operate.GetAllEnrollO();
                    int countCount = enrollList.Count;
                    if (countCount > 0)
                    {
                        msg = string.Format(Messages.GetDataCount, countCount);
                        // The first report, at 20%, announces the listed count. The saves below
                        // then move the bar from 20 towards 100.
                        getAllEnrollsWorker.ReportProgress(20, msg);
                        int count = 1;
                        foreach (Enroll enroll in enrollList)
                        {
                            List<Enroll> tmplist = new List<Enroll>();
                            // GetEnrollO takes the list by reference. Each enroll is therefore
                            // wrapped in its own one-item list, and that list may come back
                            // holding several entries.
                            tmplist.Add(enroll);
                            // Each listed enroll is read again on its own to get its full data.
                            // Only successful reads are saved and counted, so total can be lower
                            // than countCount.
                            bool ret = Device.Operate.GetEnrollO(ref tmplist);
                            if (ret)
                            {
                                foreach (Enroll et in tmplist)
                                {
                                    LORVIRO.Entity.Enroll enr = new Entity.Enroll();
                                    Att.Utils.Convert(enr, et, supportPassword);
                                    enr.Save();

                                    ulong din = enr.DIN;
                                    int backupnumber = enr.BackupNumber;
                                    string password = enr.Password;
                                    // BackupNumber 10 is reported as a password enroll and 11 as a
                                    // card enroll, and the card message shows enr.Password. Any
                                    // other number is reported as a fingerprint slot.
                                    if (backupnumber == 10)
                                    {
                                        msg = string.Format(Messages.SavedPasswordEnroll, dn, din);
                                    }
                                    else if (backupnumber == 11)
                                    {
                                        msg = string.Format(Messages.SavedCardEnroll, dn, din, password);
                                    }
                                    else
                                    {
                                        msg = string.Format(Messages.SavedFingerprintEnroll, dn, din, backupnumber);
                                    }

                                    // count starts at 1 and advances once per enroll read
                                    // successfully. For example, the 3rd of 12 gives 20 + 3/12*80
                                    // = 40.
                                    int perc = 20 + (int)((float)count / countCount * 80);
                                    getAllEnrollsWorker.ReportProgress(perc, msg);
                                }

                                // User details are saved from the first entry the device returned
                                // for this enroll.
                                Utils.SaveUserInfo(tmplist[0]);
                                // count moves once per enroll, not once per saved entry, so all
                                // entries of one enroll report the same percentage.
                                count++;
                                total++;
                            }
                        }
                    }
                }
                // The device is closed only on the path where it was opened.
                Device.Operate.CloseDevice();
            }
            DeviceOperateResult res = new DeviceOperateResult(result, total);
            res.InnerData = dataList;
            e.Result = res;
        }

        private void getAllEnrollsWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // When DoWork throws, e.Error is set and reading e.Result would throw, so the result
            // is read only when there is no error.
            DeviceOperateResult dor = e.Error == null ? e.Result as DeviceOperateResult : null;
            if (dor != null)
                Device.OperateDevice.IsOnline = dor.IsOnline;
            // Always called, even after an error, so the status bar and monitoring are restored.
            DeviceOperateCompleted();
        }

        private void GetAllRecords_Click(object sender, EventArgs e)
        {
            if ((User.Administrator != Operator) && (!OperableResources.Contains(Resource.DmDeviceManage)))
                Utils.ShowInsufficientPermissionsMessage();
            else
            {
            ToolStripItem button = sender as ToolStripItem;
            Att.Utils.SuspendMonitor(this);
            DeviceOperateStart((int)button.Tag);
            getAllRecordsWorker.RunWorkerAsync();
        }
        }

        private void getAllRecordsWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Sets the worker thread's UI culture before any resource text below is formatted.
            Utils.SetCurrentUICulture();

            // The early return below leaves e.Result null, and the completed handler skips the
            // online flag for a null result before calling DeviceOperateCompleted.
            if (Utils.IsVistaOS())
            {
                if (Device.IsSB3000(Device.OperateDevice))
                    return;
            }

            bool result = Device.Operate.OpenDevice();
            string msg = string.Empty;
            int dn = Device.Operate.DN;
            int total = 0;
            if (result)
            {
                // The date list spans DeviceMinDateValue to DeviceMaxDateValue, the widest range
                // used for device reads.
                List<DateTime> list = Utils.GetDateTimeList(ZDC2911Utils.DeviceMinDateValue, ZDC2911Utils.DeviceMaxDateValue);
                // The device reports a count across the whole date list. A count of -1 takes the
                // open-ended branch below, and 0 reads nothing.
                Status dds = Device.Operate.GetGeneralLogCountO(list);
                Att.Utils.ConvertAllAttendance(Device.OperateDevice.Status, dds);
                int att = Device.OperateDevice.Status.AllAttendance;

                if (att > 0)
                {
                    // ReadAllGLogData starts the read. Each GetAllGLogDataO call then fills one
                    // Record until it returns false.
                    Device.Operate.ReadAllGLogData(list);
                    msg = string.Format(Messages.GetDataCount, att);
                    getAllRecordsWorker.ReportProgress(20, msg);
                    int count = 0;
                    bool read = true;

                    while (read)
                    {
                        // A new Record is created for each call, because each one becomes its own
                        // saved AttRecord.
                        Record r = new Record();
                        read = Device.Operate.GetAllGLogDataO(r);
                        if (read)
                        {
                            DateTime now = DateTime.Now;
                            AttRecord ar = new AttRecord();
                            Att.Utils.Convert(ar, r);
                            ar.CollectDate = now;
                            ar.LastUpdatedDate = now;
                            ar.Save();
                            count++;
                            total++;

                            // Progress runs from 20 to 100 across the reported total. For example,
                            // record 50 of 200 gives 20 + 50/200*80 = 40.
                            int perc = 20 + (int)((float)count / att * 80);
                            if (perc > 100)
                                perc = 100;

                            msg = Messages.SavedRecord;
                            msg = string.Format(msg, ar.DIN, Res.Att.ResourceManager.GetString(ar.AttTypeId), ar.Clock);
                            getAllRecordsWorker.ReportProgress(perc, msg);
                        }
                    }
                }
                else if (att == -1)
                {
                    // A count of -1 means the device gave no total, so records are read until the
                    // device stops returning them. Progress then equals the record number capped
                    // at 99, so the 40th record shows 40.
                    Device.Operate.ReadAllGLogData(list);
                    int count = 0;
                    bool read = true;

                    while (read)
                    {
                        Record r = new Record();
                        read = Device.Operate.GetAllGLogDataO(r);
                        if (read)
                        {
                            DateTime now = DateTime.Now;
                            AttRecord ar = new AttRecord();
                            Att.Utils.Convert(ar, r);
                            ar.CollectDate = now;
                            ar.LastUpdatedDate = now;
                            ar.Save();
                            count++;
                            total++;

                            int perc = count;
                            if (perc > 99)
                                perc = 99;

                            msg = Messages.SavedRecord;
                            msg = string.Format(msg, ar.DIN, Res.Att.ResourceManager.GetString(ar.AttTypeId), ar.Clock);
                            getAllRecordsWorker.ReportProgress(perc, msg);
                        }
                    }
                }

                // Runs in every branch, including a count of 0, because it sits after the if/else.
                Device.OperateDevice.Status.NewlyAttendance = 0; //获取全部记录后，认为新记录０
                Device.Operate.CloseDevice();
            }

            // total is the number of records saved, whichever branch ran.
            e.Result = new DeviceOperateResult(result, total);
        }

        private void getAllRecordsWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // A worker that returned early on the Vista check has no result, so the device's
            // online flag is left unchanged.
            if (e.Error == null && e.Result != null)
            {
                DeviceOperateResult dor = e.Result as DeviceOperateResult;
                Device.OperateDevice.IsOnline = dor.IsOnline;
            }
            DeviceOperateCompleted();
        }

        private void GetNewlyAttRecords_Click(object sender, EventArgs e)
        {
            if ((User.Administrator != Operator) && (!OperableResources.Contains(Resource.DmDeviceManage)))
                Utils.ShowInsufficientPermissionsMessage();
            else
            {
            ToolStripItem button = sender as ToolStripItem;
            Att.Utils.SuspendMonitor(this);
            DeviceOperateStart((int)button.Tag);
            // Follows the same sequence as the other two download items; only the worker differs.
            getNewlyRecordsWorker.RunWorkerAsync();
        }
        }

        private void getNewlyRecordsWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // On Vista with an SB3000 device, the worker returns without a result. That is why
            // getNewlyRecordsWorker_RunWorkerCompleted checks e.Result for null.
            if (Utils.IsVistaOS())
            {
                if (Device.IsSB3000(Device.OperateDevice))
                    return;
            }

            //打开设备
            bool result = Device.Operate.OpenDevice();
            string msg = string.Empty;
            int dn = Device.Operate.DN;
            int total = 0;
            if (result)
            {
                List<DateTime> list = Utils.GetDateTimeList(ZDC2911Utils.DeviceMinDateValue, ZDC2911Utils.DeviceMaxDateValue);
                // The newly-record count uses the same full date range as the all-records
                // download.
                Status dds = Device.Operate.GetNewlyGeneralLogCountO(list);
                Att.Utils.ConvertNewlyAttendance(Device.OperateDevice.Status, dds);
                int att = Device.OperateDevice.Status.NewlyAttendance;

                // For models whose name contains "SB2880", the reported count is replaced by 100,
                // so the read loop always runs for them. If more than 100 records come back, the
                // percentage would pass 100, hence the cap below.
                if (Device.OperateDevice.Model.Contains("SB2880"))
                {
                    att = 100;
                }
                if (att > 0)
                {
                    // ReadGeneralLogData starts reading newly added records, and
                    // GetGeneralLogDataO returns them one per call.
                    Device.Operate.ReadGeneralLogData(list);
                    msg = string.Format(Messages.GetDataCount, att);
                    getNewlyRecordsWorker.ReportProgress(20, msg);
                    int count = 0;
                    bool read = true;

                    while (read)
                    {
                        Record r = new Record();
                        read = Device.Operate.GetGeneralLogDataO(r);
                        if (read)
                        {
                            DateTime now = DateTime.Now;
                            AttRecord ar = new AttRecord();
                            Att.Utils.Convert(ar, r);
                            ar.CollectDate = now;
                            ar.LastUpdatedDate = now;
                            ar.Save();
                            count++;
                            total++;

                            int perc = 20 + (int)((float)count / att * 80);
                            // ProgressBar.Value throws above its Maximum, which is 100 here by
                            // default. The value is capped because the count read can exceed att.
                            if (perc > 100)
                                perc = 100;

                            msg = Messages.SavedRecord;
                            msg = string.Format(msg, ar.DIN, Res.Att.ResourceManager.GetString(ar.AttTypeId), ar.Clock);
                            getNewlyRecordsWorker.ReportProgress(perc, msg);
                        }
                    }

                    // The newly-record count is cleared only when the read branch ran.
                    Device.OperateDevice.Status.NewlyAttendance = 0; //获取后，认为新记录0
                }
                // Runs on every path where the open succeeded, whether or not any records were
                // read.
                Device.Operate.CloseDevice();
            }

            e.Result = new DeviceOperateResult(result, total);
        }

        private void getNewlyRecordsWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {

            // A null result, from the early return above, leaves the device's online flag alone.
            if (e.Error == null && e.Result != null)
            {
                DeviceOperateResult dor = e.Result as DeviceOperateResult;
                Device.OperateDevice.IsOnline = dor.IsOnline;
            }
            DeviceOperateCompleted();
        }

        /// <summary>
        /// All device workers share this handler. UserState must be non-null, and percentages must
        /// stay within 0 to 100.
        /// </summary>
        private void DeviceOperateWorker_ProressChanged(object sender, ProgressChangedEventArgs e)
        {
            // This handler runs on the UI thread, so both controls are set directly without
            // Invoke.
            guiderToolStripProgressBar.Value = e.ProgressPercentage;
            statusToolStripStatusLabel.Text = e.UserState.ToString();
        }

        delegate void SetDeviceButtonInfoCallBack(ToolStripMenuItem button, Device device);
        /// <summary>
        /// Icon priority, where the last assignment wins: busy, then offline, then online or
        /// unknown. Offline needs the device to be off standby, not online and TrySearch set. A
        /// busy device disables every device entry, so the enabled state follows whichever device
        /// changed last.
        /// </summary>
        void SetDeviceButtonInfo(ToolStripMenuItem button, Device device)
        {
            if (button == null)
                return;

            if (this.InvokeRequired)
            {
                SetDeviceButtonInfoCallBack cb = new SetDeviceButtonInfoCallBack(SetDeviceButtonInfo);
                // Invoke blocks the calling thread until the update has run on the UI thread, so a
                // Changed event raised on another thread waits for the icon change.
                this.Invoke(cb, new object[] { button, device });
            }
            else
            {

                button.Image = Images.DeviceUnknown;
                if (device.StandBy)
                    button.Image = Images.DeviceOnline;
                else
                    button.Image = Images.DeviceUnknown;
                if (!device.StandBy && !device.IsOnline && device.TrySearch)
                    button.Image = Images.DeviceOffline;
                if (device.IsBusy)
                {
                    button.Image = Images.DeviceBusy;
                }

                EnableDevicesOperate(!device.IsBusy);

                try
                {
                    button.Text = Labels.Device + "#" + device.DN;
                    // The top-level Tag is replaced with the Device object, which
                    // SetDeviceButtonInfo(Device) matches on. If the update throws
                    // InvalidOperationException, the previous text and tag are kept.
                    button.Tag = device;
                }
                catch (InvalidOperationException) { }
            }
        }

        /// <summary>
        /// Top-level entries are always ToolStripMenuItem, as built by BindDevices. Sub-items
        /// include a separator, so they are iterated as ToolStripItem.
        /// </summary>
        private void EnableDevicesOperate(bool enable)
        {
            foreach (ToolStripMenuItem toolstrip in deviceDownloadToolStripSplitButton.DropDownItems)
            {
                toolstrip.Enabled = enable;

                foreach (ToolStripItem subItem in toolstrip.DropDownItems)
                {
                    subItem.Enabled = enable;
                }
            }
        }

        void SetDeviceButtonInfo(Device device)
        {
            foreach (ToolStripMenuItem button in deviceDownloadToolStripSplitButton.DropDownItems)
            {
                // Only entries already tagged with a Device are compared. The Device is placed in
                // Tag at the end of SetDeviceButtonInfo.
                if (button.Tag != null && button.Tag is Device)
                {
                    Device device2 = button.Tag as Device;
                    // Entries are matched by CreateDate, not by reference, and only the first
                    // match is updated.
                    if (device.CreateDate == device2.CreateDate)
                    {
                        SetDeviceButtonInfo(button, device);
                        break;
                    }
                }
            }
        }

        void Device_Changed(object sender, EventArgs e)
        {
            // sender is the device raising Changed, which CreateDeviceButton subscribed to.
            Device device = sender as Device;
            SetDeviceButtonInfo(device);
        }

        /// <summary>
        /// With no device entries, the main button opens device management instead of the
        /// drop-down.
        /// </summary>
        private void deviceDownloadToolStripSplitButton_ButtonClick(object sender, EventArgs e)
        {
            if (deviceDownloadToolStripSplitButton.DropDown.Items.Count <= 0)
            {
                ShowDeviceForm();
            }
            else
            {
                // With entries present, a click on the main part of the split button opens the
                // list, just as the arrow does.
                deviceDownloadToolStripSplitButton.ShowDropDown();
            }
        }

        private void databaseBackupToolStripButton_Click(object sender, EventArgs e)
        {
            DatabaseBackup();
        }

        private void databaseRestoreToolStripButton_Click(object sender, EventArgs e)
        {
            DatabaseRestore();
        }

        private void DatabaseRestore()
        {
            if ((User.Administrator != Operator) && (!OperableResources.Contains(Resource.SmSystemMaintenance)))
                Utils.ShowInsufficientPermissionsMessage();
            else
            {
            Utils.RestoreDatabase();
        }
        }

        /// <summary>
        /// Backup and restore need SmSystemMaintenance unless the operator is Administrator.
        /// </summary>
        private void DatabaseBackup()
        {
            if ((User.Administrator != Operator) && (!OperableResources.Contains(Resource.SmSystemMaintenance)))
                Utils.ShowInsufficientPermissionsMessage();
            else
                Utils.BackupDatabase();
        }

        private void SyncDataToolStripButton_Click(object sender, EventArgs e)
        {
            // The import button is gated by the device-management right rather than by a right of
            // its own.
            if ((User.Administrator != Operator) && (!OperableResources.Contains(Resource.DmDeviceManage)))
                Utils.ShowInsufficientPermissionsMessage();
            else
            {
            HideMainGuider();
            ImportUserDataForm.Show();
            ImportUserDataForm.Activate();
        }
        }

        /// <summary>
        /// Parses one tab-separated line from a USB export and saves it as a record. Field 1 is the
        /// device number and field 2 the enrolment number. A line of exactly 7 fields takes a
        /// numeric verify mode from field 5 and the time from field 6. Any other line takes a
        /// letter code from field 6 and the time from field 8. Bad numbers or dates throw out of
        /// this method.
        /// </summary>
        AttRecord AddNewUsbDataRecord(string line)
        {
            string[] tmpArray = line.Split('\t');
            // Exactly seven fields select the numeric layout. Any other count, more or fewer,
            // takes the letter layout.
            int UsbColumnCount = 7;
            DateTime now = DateTime.Now;
            AttRecord record = new AttRecord();

            if (tmpArray.Length == UsbColumnCount)
                record.VerifyMode = int.Parse(tmpArray[5].Trim());
            else
            {
                string str = tmpArray[6];
                int verifyMode = 0;
                if (str == "S")
                    verifyMode = 30;
                else if (str == "E")
                    verifyMode = 31;
                else if (str == "A")
                    verifyMode = 32;
                else if (str == "F")
                    verifyMode = 33;
                else if (str == "I")
                    verifyMode = 34;
                else if (str == "O")
                    verifyMode = 35;
                record.VerifyMode = verifyMode;
            }

            // The attendance type is set only after VerifyMode has its final value.
            Att.Utils.SetUsbDataAttType(record);

            if (tmpArray.Length == UsbColumnCount)
            {
                // Formatting to "yyyy-MM-dd HH:mm:ss" and parsing back drops fractions of a
                // second, so imported clocks are whole seconds.
                record.Clock = Convert.ToDateTime(DateTime.Parse(tmpArray[6].Trim()).ToString("yyyy-MM-dd HH:mm:ss"));
            }
            else
            {
                record.Clock = Convert.ToDateTime(DateTime.Parse(tmpArray[8].Trim()).ToString("yyyy-MM-dd HH:mm:ss"));
            }
            record.DIN = ulong.Parse(tmpArray[2].Trim());
            record.DN = int.Parse(tmpArray[1].Trim());
            // Only CollectDate is set here. LastUpdatedDate keeps the AttRecord default, unlike
            // device downloads, which set both.
            record.CollectDate = now;

            record.Save();

            return record;
        }

        /// <summary>
        /// Only the two exact header lines are accepted, compared case-insensitively. Both contain
        /// an empty field after Name, written as two tabs.
        /// </summary>
        bool CheckUsbInportData(string line)
        {
            bool valid = false;
            // OrdinalIgnoreCase folds case only, so extra spaces or a trailing tab make a header
            // fail the check.
            if (line.Equals("No\tTMNo\tEnNo\tName\t\tGMNo\tMode\tDateTime", StringComparison.OrdinalIgnoreCase) || line.Equals("No\tTMNo\tEnNo\tName\t\tGMNo\tMode\tIN/OUT\tAntipass\tDateTime", StringComparison.OrdinalIgnoreCase))
            {
                valid = true;
            }
            return valid;
        }

        private void inportUsbDataWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // The reader arrives as the worker's argument, and this method closes it after the
            // last line.
            StreamReader sr = e.Argument as StreamReader;
            int count = 0;
            while (true)
            {
                // ReadLine returns null only at the end of the stream, and that ends the loop.
                string line = sr.ReadLine();
                if (line == null)
                {
                    break;
                }
                // Every line read goes through AddNewUsbDataRecord. A line it cannot parse throws
                // out of DoWork and ends the import at that line.
                AttRecord record = AddNewUsbDataRecord(line);
                count++;

                string msg = Messages.SavedRecord;
                msg = string.Format(msg, record.DIN, Res.Att.ResourceManager.GetString(record.AttTypeId), record.Clock);
                // Progress rises one percent per two lines and stops at 99, so 50 lines show 25
                // and 200 or more show 99.
                int perc = (int)(count / 2f);
                if (perc >= 100)
                    perc = 99;
                inportUsbDataWorker.ReportProgress(perc, msg);
            }
            sr.Close();
            sr.Dispose();
        }

        private void inportUsbDataWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Restores the status bar and monitoring after the import. The number of records
            // imported is not shown here.
            DeviceOperateCompleted();
        }

        /// <summary>
        /// Null when no listener exists. StartMonitor assigns a new one, and StopMonitor sets the
        /// field back to null.
        /// </summary>
        ZDC2911Listener listener;

        /// <summary>
        /// The parameterless overload, used when monitoring starts after the startup probe, never
        /// goes full screen.
        /// </summary>
        public void StartMonitor()
        {
            StartMonitor(false);
        }

        /// <summary>
        /// Starts live monitoring through a ZDC2911Listener configured from the user settings
        /// (mode, serial port and baud rate, UDP address and port). It also resets the failed-round
        /// counter and switches monitorTimer off, so polling through monitorWorker runs only if
        /// that timer is enabled again.
        /// </summary>
        public void StartMonitor(bool fullScreen)
        {
            // Timer.Interval is in milliseconds, so MonitoringSpan is read in that unit.
            monitorTimer.Interval = UserSettings.Instance.MonitoringSpan;
            monitorRetryTimes = 0;
            monitorTimer.Enabled = false;
            // The advanced window's Enabled flag doubles as an "already shown" marker. The window
            // is shown only while Enabled is false, and StopMonitor sets it back to false.
            if (UserSettings.Instance.AdvancedMonitor && !MonitorForm.Instance.Enabled)
            {
                MonitorForm.Instance.Enabled = true;
                MonitorForm.Instance.Show(this);
                if (fullScreen)
                    MonitorForm.Instance.FullScreen();
            }

            // Each start builds a new monitor description from the current settings, so a settings
            // change takes effect on the next start.
            DorroFen.Monitor monitor = new DorroFen.Monitor();
            monitor.Mode = UserSettings.Instance.MonitorMode;
            monitor.SerialBaudRate = UserSettings.Instance.SerialBaudrate;
            monitor.SerialPort = UserSettings.Instance.SerialPort;
            monitor.UDPAddress = UserSettings.Instance.UDPAddress;
            monitor.UDPPort = UserSettings.Instance.UDPPort;
            listener = new ZDC2911Listener(monitor);

            // The receive handler is attached only after StartListen succeeds. On failure, only a
            // message is shown and isStopMonitoring keeps its value.
            if (listener.StartListen())
            {
                listener.ReceiveDataHandler += new ReceiveGLogData(listener_ReceiveDataHandler);
                isStopMonitoring = false;
            }
            else
            {
                Utils.ShowMessage(Messages.StartMonitorFail, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Raised by the listener. A record whose clock equals AttRecord.InvalidDate is dropped.
        /// The record is saved on the calling thread, and the notification is queued to the UI
        /// thread with BeginInvoke, which does not wait for it.
        /// </summary>
        void listener_ReceiveDataHandler(object sender, Record r)
        {
            if (AttRecord.InvalidDate != r.Clock)
            {
                DateTime now = DateTime.Now;
                AttRecord record = new AttRecord();
                Att.Utils.Convert(record, r);
                record.CollectDate = now;
                record.LastUpdatedDate = now;
                record.Save();
                this.BeginInvoke(new ShowNotify(ShowNotifyForm), new object[] { record });
            }
        }

        public void StopMonitor()
        {
            // Polling rounds stop being scheduled first, before the worker and the listener are
            // torn down.
            monitorTimer.Enabled = false;
            if (monitorWorker.IsBusy)
            {
                // CancelAsync only sets CancellationPending. The worker checks it at the start of
                // a round, so a round that is already running finishes its devices.
                monitorWorker.CancelAsync();
            }

            if (UserSettings.Instance.AdvancedMonitor)
            {
                MonitorForm.Instance.Hide();
                MonitorForm.Instance.Enabled = false;
                // Clearing Instance drops this form's reference to the advanced window once it has
                // been hidden and disabled.
                MonitorForm.Instance = null;
            }

            if (listener != null)
            {
                listener.StopListen();
                // Removing the handler with a new delegate works because delegates compare equal
                // by target and method.
                listener.ReceiveDataHandler -= new ReceiveGLogData(listener_ReceiveDataHandler);
                listener = null;
            }
            // Once set, this flag keeps autoRunMonitorTimer_Tick from starting monitoring again.
            isStopMonitoring = true;

            string companyName = SysSettings.Instance.CompanyName;
            GuiderNotifyIcon.ShowBalloonTip((int)TimeSpan.FromSeconds(1d).TotalMilliseconds, companyName, Messages.MonitorStopped, ToolTipIcon.Info);
        }

        int monitorRetryTimes;
        public int MonitorRetryTimes
        {
            get { return monitorRetryTimes; }
            set { monitorRetryTimes = value; }
        }

        bool isMonitorBeSuspend;
        public bool IsMonitorBeSuspend
        {
            get { return isMonitorBeSuspend; }
            set { isMonitorBeSuspend = value; }
        }

        /// <summary>
        /// False until StopMonitor runs. StartMonitor sets it back to false only when listening
        /// starts.
        /// </summary>
        bool isStopMonitoring;
        /// <summary>
        /// InMonitoring and IsMonitorBusy both report listener.IsBusy, and both are false when
        /// there is no listener.
        /// </summary>
        public bool InMonitoring
        {
            get
            {
                if (listener != null)
                {
                    return listener.IsBusy;
                }

                return false;
            }
        }

        public bool IsMonitorBusy
        {
            get
            {
                if (listener != null)
                {
                    return listener.IsBusy;
                }

                return false;
            }
        }

        private void monitorTimer_Tick(object sender, EventArgs e)
        {
            // The IsBusy check keeps rounds from overlapping when one round outlasts the timer
            // interval; that tick is simply skipped.
            if (!monitorWorker.IsBusy)
            {
                monitorWorker.RunWorkerAsync();
            }
        }

        /// <summary>
        /// One polling round visits every device in the operator's DN range that is on standby and
        /// monitorable, and takes at most one record from each. Saved records go out through
        /// ReportProgress, so the notification is built on the UI thread. Any exception ends the
        /// round and marks it failed.
        /// </summary>
        private void monitorWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Sets the worker thread's UI culture before any resource text is used.
            Utils.SetCurrentUICulture();

            BackgroundWorker bgw = sender as BackgroundWorker;
            DeviceOperateResult result = new DeviceOperateResult();

            if (bgw.CancellationPending)
            {
                Device.Operate.CloseCommunication();
                e.Cancel = true;
            }
            else
            {
                try
                {
                    foreach (Device device in Device.Devices)
                    {
                        int dn = device.DN;
                        if ((dn < OperableDeviceStartDN) || (dn > OperableDeviceEndDN))
                            continue;

                        // Only devices marked as on standby are polled.
                        // autoRunMonitorWorker_DoWork is one place in this file that sets that
                        // flag.
                        if (!device.StandBy)
                        {
                            continue;
                        }
                        if (!Device.IsMonitorAble(device))
                            continue;
                        device.Model = "ZD2F20"; //dirty tricks

                        Device.SetOperateDevice(device);
                        // Polling opens and closes only the communication channel around each
                        // read. The downloads use OpenDevice and CloseDevice instead.
                        bool ok = Device.Operate.OpenCommunication();
                        if (ok)
                        {

                            Record r = new Record();
                            if (Device.Operate.GetMonitoringRecord(r))
                            {
                                if (AttRecord.InvalidDate != r.Clock)
                                {
                                    DateTime now = DateTime.Now;
                                    AttRecord record = new AttRecord();
                                    Att.Utils.Convert(record, r);
                                    record.CollectDate = now;
                                    record.LastUpdatedDate = now;
                                    record.Save();
                                    // The percentage 1 only carries the record. The handler
                                    // ignores it and reads the record from UserState.
                                    monitorWorker.ReportProgress(1, record);
                                }
                            }

                            Device.Operate.CloseCommunication();
                        }
                    }
                    // Reaching the end of the loop counts as success even if no device opened or
                    // returned a record. Within a round, only an exception sets the result to
                    // failed.
                    result.OperateResult = true;
                }
                catch (Exception exp)
                {
                    // The exception's message is kept with the result, but the completed handler
                    // reads only the failure flag.
                    result.Message = exp.Message;
                    result.OperateResult = false;
                }
            }
            e.Result = result;
        }

        /// <summary>
        /// Static, so subscribers need no reference to this form, and their subscriptions outlive
        /// any single Guider.
        /// </summary>
        public static event EventHandler RecordChanged;
        private void OnRecordChanged()
        {
            if (RecordChanged != null)
            {
                // Subscribers get null sender and args, so they must read Guider.MonitorRecord,
                // which ShowNotifyForm assigns before raising.
                RecordChanged(null, null);
            }
        }

        delegate void ShowNotify(AttRecord record);
        /// <summary>
        /// In advanced mode, the record is published through the static MonitorRecord and
        /// RecordChanged. Otherwise the record is shown as a photo popup or as a tray balloon with
        /// five lines: when, where, who, what and how.
        /// </summary>
        private void ShowNotifyForm(AttRecord record)
        {
            // The sound plays for every displayed punch, in both advanced and normal mode.
            Utils.PlayMonitoringSound();
            if (UserSettings.Instance.AdvancedMonitor)
            {
                MonitorRecord = record;
                OnRecordChanged();
            }
            else
            {

                string companyName = SysSettings.Instance.CompanyName;
                string when = record.Clock.ToString(Res.Att.FullTimeFormat);
                // A punch more than 60 seconds old is labelled History and shown with the full
                // date format instead of the time.
                if ((DateTime.Now - record.Clock).TotalSeconds > 60)
                    when = string.Format("{0}{1}{2}", Labels.History, Environment.NewLine, record.Clock.ToString(Res.Att.FullDateFormat));

                User u = record.User;
                string who = u == null ? string.Empty : u.UserName;
                // A record with no user name falls back to "<DIN label>: <number>", but DIN 0
                // leaves the name blank.
                if (string.IsNullOrEmpty(who) && record.DIN != 0)
                    who = string.Format("{0}: {1}", Labels.DIN, record.DIN);
                // ResourceManager.GetString returns null for an unknown type id, and Format later
                // prints that as an empty line.
                string what = Res.Att.ResourceManager.GetString(record.AttTypeId);
                // Types H27 and H28 show user-defined strings 1 and 2 instead of the resource
                // text.
                if (record.AttTypeId == "H27")
                    what = Utils.GetUserDefinedString(1);
                else if (record.AttTypeId == "H28")
                    what = Utils.GetUserDefinedString(2);

                string where = string.Empty;
                // The place line stays blank when the device, or the device's place, cannot be
                // found.
                Device d = Device.GetDevice(record.DN);
                if (d != null)
                {
                    Place p = Place.GetPlace(d.PlaceId);
                    if (p != null)
                        where = p.Name;
                }

                string how = Att.Utils.GetAction(record.Action);
                // Lines are joined with "\n". All five are kept even when some are empty, so each
                // line keeps its position in the balloon.
                string content = string.Format("{0}\n{1}\n{2}\n{3}\n{4}", when, where, who, what, how);

                // The photo popup needs a nonzero DIN, a known user, the setting enabled and a
                // non-empty image. It returns early so no balloon is shown as well.
                if ((record.DIN != 0) && (u != null) && UserSettings.Instance.ShowUserImageInMonitorNotify)
                {
                    // The user's image is looked up by the UID as text, not by the DIN.
                    ImageBin ib = ImageBin.GetImage(u.UID.ToString());
                    if (ib.IsNotEmpty)
                    {
                        NotifyForm notify = new NotifyForm();
                        notify.Record = record;
                        notify.UserImage = ib;
                        notify.Owner = this;
                        notify.Show();
                        notify.Select();
                        return;
                    }
                }

                // The balloon is shown whenever the photo popup was not.
                GuiderNotifyIcon.ShowBalloonTip((int)TimeSpan.FromSeconds(1d).TotalMilliseconds, companyName, content, ToolTipIcon.Info);
            }
        }

        delegate void monitorWorker_ProgressChangedCallBack(object sender, ProgressChangedEventArgs e);
        private void monitorWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // The Invoke branch covers a call from another thread. When the event comes from the
            // worker, which was started on the UI thread, the else branch runs directly.
            if (this.InvokeRequired)
            {
                monitorWorker_ProgressChangedCallBack cb = new monitorWorker_ProgressChangedCallBack(monitorWorker_ProgressChanged);
                this.Invoke(cb, new object[] { sender, e });
            }
            else
            {
                // UserState carries the AttRecord saved by monitorWorker_DoWork.
                AttRecord record = e.UserState as AttRecord;
                ShowNotifyForm(record);
            }
        }

        /// <summary>
        /// A failed round adds one to monitorRetryTimes. Once the count exceeds MonitoringRetry,
        /// monitoring stops, so a setting of 3 stops on the 4th failure. The counter is reset only
        /// in StartMonitor, so failures add up across rounds.
        /// </summary>
        private void monitorWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            DeviceOperateResult result = e.Result as DeviceOperateResult;
            if (!result.OperateResult)
            {
                this.monitorRetryTimes++;
                if (this.monitorRetryTimes > UserSettings.Instance.MonitoringRetry)
                {
                    // After stopping, the operator gets a balloon and then a modal warning that
                    // blocks until it is dismissed.
                    StopMonitor();
                    string companyName = SysSettings.Instance.CompanyName;
                    GuiderNotifyIcon.ShowBalloonTip((int)TimeSpan.FromSeconds(1d).TotalMilliseconds, companyName, Messages.MonitorStopped, ToolTipIcon.Info);
                    Utils.ShowMessage(Messages.DeviceMonitorTerminate, MessageBoxIcon.Exclamation);
                }
            }
        }


        private void sysUpdateToolStripButton_Click(object sender, EventArgs e)
        {
            Utils.CheckForSysUpdates();
        }

        private void autoRunMonitorWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // Probes each operable, monitorable device by opening and closing it. Devices that
                // open are marked online and on standby, and monitorWorker_DoWork requires standby
                // before it polls a device.
                foreach (Device device in Device.Devices)
                {
                    int dn = device.DN;
                    if ((dn < OperableDeviceStartDN) || (dn > OperableDeviceEndDN))
                        continue;

                    if (!Device.IsMonitorAble(device))
                        continue;

                    Device.SetOperateDevice(device);
                    bool ok = Device.Operate.OpenDevice();
                    if (ok)
                    {
                        Device.Operate.CloseDevice();
                        device.IsOnline = true;
                        device.StandBy = true;
                    }
                }
                // Progress is reported once, after every device has been probed, so StartMonitor
                // runs on the UI thread. An exception during the probe skips this report, and
                // monitoring is then not started.
                autoRunMonitorWorker.ReportProgress(1);
            }
            catch { }
        }

        private void autoRunMonitorWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            StartMonitor();
            string companyName = SysSettings.Instance.CompanyName;
            GuiderNotifyIcon.ShowBalloonTip((int)TimeSpan.FromSeconds(1d).TotalMilliseconds, companyName, Messages.MonitorWorking, ToolTipIcon.Info);
        }


        /// <summary>
        /// One-shot after login. Monitoring starts, full screen, only when the operator may manage
        /// devices, AutoMonitorOnAppStartup is set, no listener is busy, and StopMonitor has not
        /// run.
        /// </summary>
        private void autoRunMonitorTimer_Tick(object sender, EventArgs e)
        {
            // Switched off first, so the check runs once each time ShowLoginForm enables the
            // timer.
            autoRunMonitorTimer.Enabled = false;
            // If no one is logged in, the login step runs before the permission check below reads
            // Operator.
            if (Operator == null)
                ShowLoginForm();

            if ((User.Administrator != Operator) && (!OperableResources.Contains(Resource.DmDeviceManage)))
            {
                autoRunMonitorTimer.Enabled = false;
            }
            else if (UserSettings.Instance.AutoMonitorOnAppStartup)
            {
                if (!InMonitoring && !isStopMonitoring)
                {
                    StartMonitor(true);
                }
            }
        }

        #region RemoteNotices

        DataSet RemoteNotices = null;
        /// <summary>
        /// Position of the next notice in Tables[0]. DisplayRemoteNotice wraps it back to 0 and
        /// advances it.
        /// </summary>
        int RemoteNoticeIndex = 0;
        /// <summary>
        /// The notice feed is downloaded as XML from this fixed address.
        /// </summary>
        string RemoteNoticesUrl = "http://rims.exemplar.example/RIMSNotices.xml";
        private System.Windows.Forms.Timer LoadGuiderTimer;
        private ContextMenuStrip GuiderNotifyContextMenuStrip;
        private ToolStripMenuItem exitToolStripMenuItem;
        private ToolStrip guiderSysToolStrip;
        private ToolStripMenuItem showMainToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        private StatusStrip guiderStatusStrip;
        private TidyButton exitButton;
        private ToolStrip userToolStrip;
        private ToolStripButton MaintenanceToolStripButton;
        private ToolStripStatusLabel statusToolStripStatusLabel;
        private ToolStripStatusLabel dateTimeToolStripStatusLabel;
        private System.Windows.Forms.Timer guiderDateTimeTimer;
        private ToolStrip attToolStrip;
        private ToolStripButton attAddToolStripButton;
        private ToolStripButton attLeaveToolStripButton;
        private ToolStripButton attRuleToolStripButton;
        private ToolStripButton attReportToolStripButton;
        private ToolStrip deviceToolStrip;
        private ToolStripSplitButton deviceDownloadToolStripSplitButton;
        /// <summary>
        /// Designer placeholder entry whose sample sub-items have no click handlers. BindDevices
        /// clears it before adding the real devices.
        /// </summary>
        private ToolStripMenuItem deviceMenu1ToolStripMenuItem;
        private ToolStripMenuItem getNewlyAttRecordsToolStripMenuItem;
        private ToolStripMenuItem getAllAttRecordsToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem getAllEnrollsToolStripMenuItem;
        private ToolStripProgressBar guiderToolStripProgressBar;
        /// <summary>
        /// The three download workers share DeviceOperateWorker_ProressChanged for progress, and
        /// each has its own completed handler.
        /// </summary>
        private BackgroundWorker getNewlyRecordsWorker;
        private BackgroundWorker getAllRecordsWorker;
        private BackgroundWorker getAllEnrollsWorker;
        private ToolStrip databaseToolStrip;
        private ToolStripButton databaseBackupToolStripButton;
        private ToolStripButton databaseRestoreToolStripButton;
        private ToolStripMenuItem helpToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripMenuItem onlineHelpToolStripMenuItem;
        private ToolStripMenuItem aboutRIMSToolStripMenuItem;
        private ToolStripMenuItem webResToolStripMenuItem;
        private ToolStripMenuItem hpToolStripMenuItem;
        private ToolStripMenuItem supportToolStripMenuItem;
        private ToolStripMenuItem productsToolStripMenuItem;
        private ToolStripMenuItem downloadToolStripMenuItem;
        private BackgroundWorker inportUsbDataWorker;
        private ToolStripMenuItem bugReportToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator5;
        /// <summary>
        /// Public, unlike the other controls, so code outside this class can reach the tray icon.
        /// </summary>
        public NotifyIcon GuiderNotifyIcon;
        private System.Windows.Forms.Timer monitorTimer;
        private BackgroundWorker monitorWorker;
        private ToolStripButton sysUpdateToolStripButton;
        private BackgroundWorker autoRunMonitorWorker;
        private System.Windows.Forms.Timer autoRunMonitorTimer;
        private System.Windows.Forms.Timer remoteNoticesTimer;
        private BackgroundWorker getRemoteNoticesWorker;
        private ToolStripMenuItem languageToolStripMenuItem;
        private ToolStripMenuItem autoLangToolStripMenuItem;
        private ToolStripSeparator langToolStripSeparator;
        private ToolStripMenuItem englishToolStripMenuItem;
        private ToolStripMenuItem chineseSimplifiedToolStripMenuItem;
        private ToolStripStatusLabel operatorToolStripStatusLabel;
        private ToolStripMenuItem chineseTraditionalToolStripMenuItem;
        private ToolStripMenuItem arabicToolStripMenuItem;
        private ToolStripMenuItem frenchToolStripMenuItem;
        private ToolStripButton attScheduleToolStripButton;
        private System.Windows.Forms.Timer checkForUpdateTimer;
        private System.Windows.Forms.Timer logSchedulerTimer;
        private System.Windows.Forms.Timer autoRunLogSchedulerTimer;
        private BackgroundWorker logSchedulerWorker;
        private ToolStripMenuItem thaiToolStripMenuItem;
        private ToolStripMenuItem portugueseToolStripMenuItem;
        private PictureBox helpPictureBox;
        private ToolStripButton userSyncToolStripButton;
        private ToolStripButton UDiskToolStripButton;
        private ToolStripButton SyncDataToolStripButton;
        private BackgroundWorker bgw_UserSync;
        private GroupBox groupUser;
        private ToolStrip guiderUserToolStrip;
        private ToolStripButton UmsToolStripButton;
        private GroupBox groupAtt;
        private ToolStrip guiderAttToolStrip;
        private ToolStripButton AmsToolStripButton;
        private GroupBox groupDevice;
        private ToolStrip guiderDeviceToolStrip;
        private ToolStripButton DmsToolStripButton;
        private GroupBox groupSys;
        private PictureBox aboutPictureBox;
        private ToolStripMenuItem espToolStripMenuItem;
        private ToolStripMenuItem turkishToolStripMenuItem;
        private ToolStripMenuItem koreanToolStripMenuItem;
        private ToolStripMenuItem russianToolStripMenuItem;
        private ToolStripMenuItem polishToolStripMenuItem;
        private ToolStripMenuItem germanToolStripMenuItem;


        /// <summary>
        /// While RemoteNotices is null, each tick starts a download unless one is running. Once
        /// loaded, the timer shows one notice per minute. An empty set switches the timer off.
        /// </summary>
        private void remoteNoticesTimer_Tick(object sender, EventArgs e)
        {
            if (RemoteNotices == null)
            {
                if (!getRemoteNoticesWorker.IsBusy)
                {
                    // A download that is already running is left alone. Ticks keep trying only
                    // while RemoteNotices is still null.
                    getRemoteNoticesWorker.RunWorkerAsync();
                }
            }
            else
            {
                if (RemoteNotices.Tables.Count > 0 && RemoteNotices.Tables[0].Rows.Count > 0)
                {
                    // Once notices are loaded, each later tick shows the next one, a minute apart.
                    remoteNoticesTimer.Interval = 60000;
                    DisplayRemoteNotice();
                }
                else
                {
                    remoteNoticesTimer.Enabled = false;
                }
            }
        }

        /// <summary>
        /// The index wraps to 0 after the last row, so 3 rows show 0, 1, 2, 0 and so on. Rows must
        /// have title, description and url columns.
        /// </summary>
        void DisplayRemoteNotice()
        {
            if (RemoteNoticeIndex >= RemoteNotices.Tables[0].Rows.Count)
                RemoteNoticeIndex = 0;

            statusToolStripStatusLabel.IsLink = true;
            DataRow dr = RemoteNotices.Tables[0].Rows[RemoteNoticeIndex];
            // A DBNull cell reads as null through "as string" and as "" through ToString, so empty
            // values do not throw. A missing column does throw.
            statusToolStripStatusLabel.Text = dr["title"] as string;
            statusToolStripStatusLabel.ToolTipText = dr["description"].ToString();
            statusToolStripStatusLabel.Tag = dr["url"].ToString();
            // The index moves on after the display, so the next tick shows the following row.
            RemoteNoticeIndex++;
        }

        /// <summary>
        /// 打开远程通知的URL页面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void statusToolStripStatusLabel_Click(object sender, EventArgs e)
        {
            if (!statusToolStripStatusLabel.IsLink)
                return;

            string url = statusToolStripStatusLabel.Tag as string;

            // Only http and https links are opened from a notice.
            if (!string.IsNullOrEmpty(url) && (url.StartsWith("http://", StringComparison.OrdinalIgnoreCase) || url.StartsWith("https://", StringComparison.OrdinalIgnoreCase)))
            {
                Process.Start(url);
            }
        }

        private void getRemoteNoticesWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            string url = RemoteNoticesUrl;

            // On failure the result stays this empty "notices" DataSet. It has no tables, so the
            // next tick switches the timer off instead of retrying.
            e.Result = new DataSet("notices");
            try
            {
                // DefaultCredentials sends the logged-on user's credentials if the server asks for
                // them.
                WebClient wc = new WebClient();
                wc.Credentials = CredentialCache.DefaultCredentials;
                // NoCacheNoStore bypasses the local cache in both directions, so each download
                // asks the server afresh.
                wc.CachePolicy = new RequestCachePolicy(RequestCacheLevel.NoCacheNoStore);

                byte[] buf = wc.DownloadData(url);
                wc.Dispose();

                if (buf.Length < 0)
                {
                    return;
                }
                DataSet ds = new DataSet("notices");
                // ReadXml infers the tables and columns from the document, so the feed's layout
                // decides what Tables[0] and its title, description and url columns hold.
                ds.ReadXml(new MemoryStream(buf));
                e.Result = ds;
            }
            catch (Exception ex)
            {
                Utils.ExceptionManage(ex);
            }
        }

        private void getRemoteNoticesWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // DoWork catches its own exceptions, so Result here is always a DataSet: either the
            // feed or the empty one.
            RemoteNotices = e.Result as DataSet;
        }
        #endregion

        /// <summary>
        /// Tag holds the culture name ("Auto", "en", "zh-CN" and so on). Clicking the item already
        /// checked does nothing.
        /// </summary>
        private void LangToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // sender is one of the language items. Each carries a culture name in the Tag set by
            // the designer.
            ToolStripMenuItem menu = sender as ToolStripMenuItem;
            Console.WriteLine("菜单显示" + menu.Tag.ToString());
            if (menu.Checked)
                return;
            // ChangeLanguage receives both the clicked item and the parent menu, which Guider_Load
            // also passed to Utils.BindLanguageSettings.
            Utils.ChangeLanguage(menu, languageToolStripMenuItem);
        }

        AttShiftRecordForm attScheduleForm;
        public AttShiftRecordForm AttScheduleForm
        {
            get
            {
                if (attScheduleForm == null || attScheduleForm.IsDisposed)
                {
                    attScheduleForm = new AttShiftRecordForm();
                    attScheduleForm.Owner = this;
                }
                return attScheduleForm;
            }
        }

        /// <summary>
        /// Scheduling is gated by the Scheduling resource and opens the statements form on its
        /// scheduling report.
        /// </summary>
        private void attScheduleToolStripButton_Click(object sender, EventArgs e)
        {
            CheckOperator();
            if ((User.Administrator != Operator) && (!OperableResources.Contains(Resource.Scheduling)))
                Utils.ShowInsufficientPermissionsMessage();
            else
            {
                HideMainGuider();
                AttStatement.Show();
                AttStatement.SelectedSchedulingReport();
                AttStatement.Activate();
            }
        }

        private void autoRunLogSchedulerTimer_Tick(object sender, EventArgs e)
        {
            // RunLogScheduler switches this timer off, so it acts once after each login.
            RunLogScheduler();
        }

        /// <summary>
        /// Runs once from autoRunLogSchedulerTimer, which ShowLoginForm enables after login.
        /// Operators without DmDeviceManage get no scheduling; their branch leaves
        /// logSchedulerTimer as it was. Otherwise field 0 switches the one-minute timer on or off.
        /// The immediate ProcessLogScheduler call covers the current minute instead of waiting up
        /// to 60 seconds for the first tick.
        /// </summary>
        public void RunLogScheduler()
        {
            if (Operator == null)
                ShowLoginForm();

            autoRunLogSchedulerTimer.Enabled = false;

            if ((User.Administrator != Operator) && (!OperableResources.Contains(Resource.DmDeviceManage)))
            {
            }
            else
            {
                string schedulerSettingsData = UserSettings.Instance.LogSchedulerSettings;
                bool enable = false;
                // Only a first field of exactly "1" enables the scheduler. So "1,0,0,08:00,…"
                // turns it on, while "0,…" or an empty string turns it off.
                if (!string.IsNullOrEmpty(schedulerSettingsData))
                    enable = schedulerSettingsData.Split(',')[0] == "1";
                if (enable)
                {
                    logSchedulerTimer.Enabled = true;
                    ProcessLogScheduler();
                }
                else
                    logSchedulerTimer.Enabled = false;
            }
        }

        private void logSchedulerTimer_Tick(object sender, EventArgs e)
        {
            ProcessLogScheduler();
        }

        /// <summary>
        /// The scheduler settings are one comma-separated string read by position. Field 0 is the
        /// on/off flag, which RunLogScheduler tests against "1". Field 1 is the period code and
        /// field 2 the day selector. Fields 3 to 12 are up to ten "HH:mm" run times, and blank
        /// slots are skipped. Fields 13 onward are device numbers. A string with fewer than 13
        /// fields makes the time loop below throw.
        /// </summary>
        void ProcessLogScheduler()
        {
            string schedulerSettingsData = UserSettings.Instance.LogSchedulerSettings;
            string[] split = schedulerSettingsData.Split(',');
            // Convert.ToInt32 throws on a period or day field that is not a number.
            int period = System.Convert.ToInt32(split[1]);
            int timingdays = System.Convert.ToInt32(split[2]);
            DateTime now = DateTime.Now;
            int timeStart = 3;
            int timeEnd = 13;

            List<string> timeList = new List<string>();
            for (int i = timeStart; i < timeEnd; i++)
            {
                string datetime = split[i];
                if (!string.IsNullOrEmpty(datetime))
                {
                    timeList.Add(datetime);
                }
            }
            // Sorting only changes the order. The run check uses Contains against
            // now.ToString("HH:mm"), so each stored time must be zero-padded in 24-hour form, e.g.
            // "07:05" and not "7:05".
            timeList.Sort();

            List<int> dnList = new List<int>();
            // Device numbers start at field 13, and blank fields are skipped, so "…,3,,5" gives
            // devices 3 and 5.
            for (int i = timeEnd; i < split.Length; i++)
            {
                string dn = split[i];
                if (!string.IsNullOrEmpty(dn))
                {
                    dnList.Add(System.Convert.ToInt32(dn));
                }
            }

            // Codes 0, 1 and 2 differ only in which days run. The match against the time of day
            // happens in ExecuteLogScheduler.
            if (period == 0) //定时
            {
                ExecuteLogScheduler(period, timeList, dnList, now);
            }
            else if (period == 1) //每周
            {
                // DayOfWeek counts Sunday as 0 through Saturday as 6, and the stored day selector
                // must use the same numbering. For example, 1 runs only on Mondays.
                if ((int)now.DayOfWeek == timingdays)
                {
                    ExecuteLogScheduler(period, timeList, dnList, now);
                }
            }
            else if (period == 2) //每月
            {
                //计算出当月的总天数
                DateTime dtThisMonthFirstDay = now.AddDays(1 - now.Day);
                // These three steps give the last day of the current month. On the 10th of a
                // 28-day month, the date goes back to the 1st, forward one month to the next 1st,
                // then back one day to the 28th, so iDaysOfThisMonth is 28.
                dtThisMonthFirstDay = dtThisMonthFirstDay.AddMonths(1);
                dtThisMonthFirstDay = dtThisMonthFirstDay.AddDays(-1);
                int iDaysOfThisMonth = dtThisMonthFirstDay.Day;
                // The monthly selector is zero-based: timingdays 0 runs on the 1st and 14 on the
                // 15th. A selector past the month's end runs on the last day instead. For example,
                // 30 (the 31st) runs on the 30th of a 30-day month and on the 28th of a 28-day
                // month.
                if (now.Day == timingdays + 1 || (now.Day == iDaysOfThisMonth && timingdays + 1 > iDaysOfThisMonth))
                {
                    ExecuteLogScheduler(period, timeList, dnList, now);
                }
            }
            else
            {
                // Period codes above 2 are interval modes that ignore the configured times, so an
                // empty time list is passed.
                ExecuteLogScheduler(period, new List<string>(), dnList, now);
            }
        }

        /// <summary>
        /// Decides whether the current minute is a run minute. Codes 0 to 2 fire when the current
        /// "HH:mm" is in timeList. Code 3 fires every minute divisible by 3 (:00, :03, :06 ...), 4
        /// every ten minutes, 5 on :00 and :30, and 6 on the hour. Any other code never fires.
        /// Nothing here records the last run minute. The IsBusy check below is what stops a second
        /// run from starting while one is still collecting.
        /// </summary>
        void ExecuteLogScheduler(int period, List<string> timeList, List<int> dnList, DateTime now)
        {
            bool test = false;
            // For codes 0 to 2 with no matching time, the else branch runs but none of its codes
            // match, so nothing starts. For example, with times "08:00" and "17:30", a tick at
            // 17:30 starts a run.
            if (period < 3 && timeList.Contains(now.ToString("HH:mm")))
            {
                test = true;
            }
            else
            {
                if (period == 3 && now.Minute % 3 == 0)
                {
                    test = true;
                }
                if (period == 4 && now.Minute % 10 == 0)
                {
                    test = true;
                }
                if (period == 5 && (now.Minute == 0 || now.Minute == 30))
                {
                    test = true;
                }
                if (period == 6 && now.Minute == 0)
                {
                    test = true;
                }
            }

            // A run that falls due while the previous one is still going is dropped, not queued.
            if (test && !logSchedulerWorker.IsBusy)
            {
                string companyName = SysSettings.Instance.CompanyName;
                GuiderNotifyIcon.ShowBalloonTip((int)TimeSpan.FromSeconds(1d).TotalMilliseconds, companyName, Messages.StartLogSchedulerTask, ToolTipIcon.Info);
                // -1 tells DeviceOperateStart not to select or mark a device busy, because the
                // worker picks each listed device itself.
                DeviceOperateStart(-1);
                // The device list is passed as the worker argument, and logSchedulerWorker_DoWork
                // reads it back with "as List<int>".
                logSchedulerWorker.RunWorkerAsync(dnList);
            }
        }

        private void logSchedulerWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            Utils.SetCurrentUICulture();
            BackgroundWorker bgw = sender as BackgroundWorker;
            DeviceOperateResult result = new DeviceOperateResult();
            if (bgw.CancellationPending)
            {
                // Cancellation is checked only before the first device, so a loop that is running
                // is not interrupted.
                Device.Operate.CloseCommunication();
                e.Cancel = true;
            }
            else
            {
                List<int> dnList = e.Argument as List<int>;
                // The four settings are read once, so changes made during a run apply to the next
                // run.
                bool syncDeviceTime = SysSettings.Instance.SyncDeviceTimeInLogScheduler;
                int writeToFilesInLogSchedule = SysSettings.Instance.WriteToFilesInLogScheduler;
                bool getRecordPhotoInLogScheduler = SysSettings.Instance.GetRecordPhotoInLogScheduler;
                bool emptyRecordsInLogScheduler = SysSettings.Instance.EmptyRecordsInLogScheduler;
                // Holds the .xls or .txt export path, whichever mode is on. It stays empty when
                // exporting is off.
                string xlsPath = string.Empty;
                string logPath = string.Empty;
                string logFile = string.Empty;
                // Counts devices that failed to open, threw, or were not found. A nonzero count
                // renames the log at the end.
                int errTasks = 0;
                OleDbCommand cmdExcel = null;
                OleDbConnection connExcel = null;
                DataGridView lprReport = null;
                StreamWriter writer = null;
                StreamWriter txtWriter = null;
                // Export files are created only when exporting is on and at least one device is
                // listed. The layout is <startup
                // folder>\Log\<yyyy>\<MM>\<dd>\<yyyyMMddHHmmss>.log. A .xls (mode 1) or .txt (mode
                // 2) with the same stamp is created beside it.
                if (writeToFilesInLogSchedule != 0 && dnList.Count > 0)
                {
                    DateTime now = DateTime.Now;
                    logPath = string.Format("{0}\\Log\\{1}\\{2}\\{3}", Application.StartupPath, now.Year,
                        now.ToString("MM"), now.ToString("dd"));
                    if (!Directory.Exists(logPath))
                    {
                        Directory.CreateDirectory(logPath);//创建日志待保存的文件夹
                    }
                    logFile = string.Format("{0}\\{1}.log", logPath, now.ToString("yyyyMMddHHmmss"));
                    // CreateText creates the file, or overwrites one that has the same stamp.
                    writer = File.CreateText(logFile);
                    lprReport = new DataGridView();
                    // The REP10001 column set defines what is exported. Only visible columns are
                    // written, in column order, to both the Excel parameters and the text line.
                    lprReport.Tag = "REP10001";
                    Att.Report.CreateRep10001Columns(lprReport, false);
                    // The report control is used only so SetColumnWidth can apply the operator's
                    // column settings to the grid.
                    ReportBaseUC reportBase = new ReportBaseUC();
                    reportBase.ReportView = lprReport;
                    // Column settings are applied for the current operator's UID, so Operator must
                    // not be null when the scheduler runs. RunLogScheduler shows the login first
                    // for that reason.
                    reportBase.SetColumnWidth(Operator.UID, false);
                    if (writeToFilesInLogSchedule == 1)
                    {
                        xlsPath = string.Format("{0}\\{1}.xls", logPath, now.ToString("yyyyMMddHHmmss"));
                        string connectionString = string.Empty;
                        cmdExcel = Att.Utils.CreateExcelTable(lprReport, out connectionString, xlsPath);
                        // When CreateExcelTable returns null, mode 1 writes no rows, but the .log
                        // summary is still written.
                        if (cmdExcel != null)
                        {
                            connExcel = new OleDbConnection(connectionString);
                            cmdExcel.Connection = connExcel;
                            // The Excel connection is opened once and kept for the whole run, and
                            // every record reuses the same command.
                            connExcel.Open();
                        }
                    }
                    else if (writeToFilesInLogSchedule == 2)
                    {
                        xlsPath = string.Format("{0}\\{1}.txt", logPath, now.ToString("yyyyMMddHHmmss"));
                        txtWriter = File.CreateText(xlsPath);
                    }
                }

                for (int i = 0; i < dnList.Count; i++)
                {
                    // A number with no matching Device goes to the else branch further down.
                    Device device = Device.GetDevice(dnList[i]);
                    if (device != null)
                    {
                        //设备有效
                        try
                        {
                            Device.SetOperateDevice(device);
                            string msg = string.Empty;
                            int total = 0;
                            bool ok = Device.Operate.OpenDevice();
                            if (ok)
                            {
                                // The device is marked busy once it has opened, and the exception
                                // path below clears the flag.
                                device.IsBusy = true;
                                List<DateTime> list = Utils.GetDateTimeList(ZDC2911Utils.DeviceMinDateValue, ZDC2911Utils.DeviceMaxDateValue);
                                // The status is read fresh from the device, so the newly-record
                                // count is current.
                                Att.Utils.Convert(Device.OperateDevice.Status, Device.Operate.GetStatusO());
                                // NewlyAttendance comes from the status just read. A count of 0 or
                                // less takes the fallback branch below, which reads the last 24
                                // hours instead.
                                int att = Device.OperateDevice.Status.NewlyAttendance;
                                int count = 0;

                                if (att > 0)
                                {
                                    // ReadGeneralLogData starts reading newly added records, and
                                    // GetGeneralLogDataO then returns them one per call.
                                    Device.Operate.ReadGeneralLogData(list);
                                    msg = string.Format(Messages.GetDataCount, att);
                                    logSchedulerWorker.ReportProgress(20, msg);
                                    int common_count = 0;
                                    bool read = true;

                                    while (read)
                                    {
                                        Record r = new Record();
                                        read = Device.Operate.GetGeneralLogDataO(r);
                                        if (read)
                                        {
                                            DateTime now = DateTime.Now;
                                            AttRecord record = new AttRecord();
                                            Att.Utils.Convert(record, r);
                                            record.CollectDate = now;
                                            record.LastUpdatedDate = now;
                                            record.Save();
                                            // count feeds the att == count check that decides
                                            // whether the device is emptied. common_count, further
                                            // down, feeds the progress bar.
                                            count++;

                                            if (writeToFilesInLogSchedule > 0)
                                            {
                                                ArrayList arrayList = Utils.GetRecordsInfo(record);
                                                if (writeToFilesInLogSchedule == 1 && cmdExcel != null)
                                                {
                                                    //写到excel文档
                                                    OleDbParameterCollection listParams = cmdExcel.Parameters;
                                                    int listParamsIndex = 0;
                                                    for (int j = 0; j < lprReport.Columns.Count; j++)
                                                    {
                                                        DataGridViewColumn tmpdCol = lprReport.Columns[j];
                                                        if (tmpdCol.Visible)
                                                        {
                                                            // Parameters are filled by position, one per visible
                                                            // column. The command built by CreateExcelTable must
                                                            // therefore hold exactly as many parameters as there
                                                            // are visible columns, in the same order. arrayList
                                                            // is indexed by the grid column index, hidden
                                                            // columns included.
                                                            listParams[listParamsIndex].Value = arrayList[j];
                                                            listParamsIndex++;
                                                        }
                                                    }
                                                    cmdExcel.ExecuteNonQuery();
                                                }
                                                else if (writeToFilesInLogSchedule == 2)
                                                {
                                                    //写到txt文档
                                                    StringBuilder txt = new StringBuilder();
                                                    // The text line follows the same visible-column
                                                    // order as the Excel row. A comma follows each value
                                                    // unless it sits in the grid's last column.
                                                    for (int j = 0; j < lprReport.Columns.Count; j++)
                                                    {
                                                        DataGridViewColumn tmpdCol = lprReport.Columns[j];
                                                        if (tmpdCol.Visible)
                                                        {
                                                            txt.Append(arrayList[j]);
                                                            if (j != lprReport.Columns.Count - 1)
                                                            {
                                                                txt.Append(',');
                                                            }
                                                        }
                                                    }
                                                    // One line is written per record, as soon as the
                                                    // record is saved.
                                                    txtWriter.WriteLine(txt.ToString());
                                                }
                                            }

                                            if (getRecordPhotoInLogScheduler)
                                            {
                                                //下载考勤记录时同时下载照片.
                                                Att.Utils.SaveUserPhoto(record);
                                            }

                                            common_count++;
                                            total++;

                                            // Progress runs from 20 to 100 across the count the
                                            // device reported. For example, record 5 of 20 gives
                                            // 20 + 5/20*80 = 40.
                                            int perc = 20 + (int)((float)common_count / att * 80);
                                            if (perc > 100)
                                                perc = 100;
                                            msg = Messages.SavedRecord;
                                            // The device number is prefixed, e.g. "#3, ", because
                                            // several devices report through the same status label
                                            // in one run.
                                            msg = string.Format("#" + device.DN + ", ") + string.Format(msg, record.DIN, Res.Att.ResourceManager.GetString(record.AttTypeId), record.Clock);
                                            logSchedulerWorker.ReportProgress(perc, msg);
                                        }
                                    }
                                }
                                else
                                {
                                    //在有些机型新记录不会发生增加的情况，所以设为获取当前的所有记录。
                                    DateTime dt1 = DateTime.Now.AddDays(-1d);
                                    // The fallback window is the 24 hours up to now: dt1 is this
                                    // moment yesterday, and dt2 = dt1 + 1 day is about now.
                                    // Records already collected inside that window are read again.
                                    DateTime dt2 = dt1.AddDays(1);
                                    List<DateTime> dtList = Utils.GetDateTimeList(dt1, dt2);
                                    Status att2 = Device.Operate.GetGeneralLogCountO(dtList);
                                    // att now holds the 24-hour count, which both the progress and
                                    // the later empty check use.
                                    att = att2.AllAttendance;
                                    if (att > 0)
                                    {
                                        // ReadAllGLogData with the 24-hour list starts the read,
                                        // and GetAllGLogDataO returns the records one per call.
                                        Device.Operate.ReadAllGLogData(dtList);
                                        msg = string.Format(Messages.GetDataCount, att);
                                        logSchedulerWorker.ReportProgress(20, msg);
                                        int common_count = 0;
                                        bool read = true;

                                        while (read)
                                        {
                                            Record r = new Record();
                                            read = Device.Operate.GetAllGLogDataO(r);
                                            if (read)
                                            {
                                                DateTime now = DateTime.Now;
                                                AttRecord record = new AttRecord();
                                                Att.Utils.Convert(record, r);
                                                record.CollectDate = now;
                                                record.LastUpdatedDate = now;
                                                record.Save();
                                                count++;

                                                if (writeToFilesInLogSchedule > 0)
                                                {
                                                    ArrayList arrayList = Utils.GetRecordsInfo(record);
                                                    if (writeToFilesInLogSchedule == 1 && cmdExcel != null)
                                                    {
                                                        //写到excel文档
                                                        OleDbParameterCollection listParams = cmdExcel.Parameters;
                                                        int listParamsIndex = 0;
                                                        for (int j = 0; j < lprReport.Columns.Count; j++)
                                                        {
                                                            DataGridViewColumn tmpdCol = lprReport.Columns[j];
                                                            if (tmpdCol.Visible)
                                                            {
                                                                listParams[listParamsIndex].Value = arrayList[j];
                                                                listParamsIndex++;
                                                            }
                                                        }
                                                        cmdExcel.ExecuteNonQuery();
                                                    }
                                                    else if (writeToFilesInLogSchedule == 2)
                                                    {
                                                        //写到txt文档
                                                        StringBuilder txt = new StringBuilder();
                                                        for (int j = 0; j < lprReport.Columns.Count; j++)
                                                        {
                                                            DataGridViewColumn tmpdCol = lprReport.Columns[j];
                                                            if (tmpdCol.Visible)
                                                            {
                                                                txt.Append(arrayList[j]);
                                                                if (j != lprReport.Columns.Count - 1)
                                                                {
                                                                    txt.Append(',');
                                                                }
                                                            }
                                                        }
                                                        txtWriter.WriteLine(txt.ToString());
                                                    }
                                                }

                                                if (getRecordPhotoInLogScheduler)
                                                {
                                                    //下载考勤记录时同时下载照片.
                                                    Att.Utils.SaveUserPhoto(record);
                                                }

                                                common_count++;
                                                total++;

                                                int perc = 20 + (int)((float)common_count / att * 80);
                                                if (perc > 100)
                                                    perc = 100;
                                                msg = Messages.SavedRecord;
                                                msg = string.Format("#" + device.DN + ", ") + string.Format(msg, record.DIN, Res.Att.ResourceManager.GetString(record.AttTypeId), record.Clock);
                                                logSchedulerWorker.ReportProgress(perc, msg);
                                            }
                                        }
                                    }
                                }

                                // SetDateTime is called before the device is closed, and only when
                                // the setting is on.
                                if (syncDeviceTime)
                                    Device.Operate.SetDateTime(true);
                                Device.Operate.CloseDevice();
                                // Device records are emptied only when the number read equals the
                                // count the device reported (att == count), so a partial read
                                // leaves them on the device. After the fallback branch, att holds
                                // the count for the 24-hour window.
                                if (emptyRecordsInLogScheduler && (att == count))
                                {
                                    Thread.Sleep(500);
                                    Device.Operate.EmptyAllRecords();
                                }
                                // A successful open marks the device online even if no records
                                // came back.
                                device.IsOnline = true;
                                // This builds the per-device summary. PadRight(3) turns DN 7 into
                                // "7  ", giving "#7  :<success text> R=12" plus a line break.
                                string deviceMsg = string.Format("#{0}:{1} R={2}{3}", device.DN.ToString().PadRight(3),
                                    Messages.OperateSuccess, total, Environment.NewLine);
                                result.Message += deviceMsg;
                                // Write is used, not WriteLine, because deviceMsg already ends
                                // with a line break.
                                if (writer != null)
                                    writer.Write("{0} {1}", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), deviceMsg);
                            }
                            else
                            {
                                Device.OperateDevice.IsOnline = false;
                                Device.OperateDevice.IsBusy = false;
                                // The failure text is formatted with the DN, so the message
                                // resource shows the number through a {0} slot.
                                result.Message += string.Format(Messages.ConnectDeviceFailed + Environment.NewLine, device.DN);
                                errTasks++;
                                if (writer != null)
                                    writer.WriteLine("{0} #{1}:Open Failed, please check the connection.", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                                        device.DN.ToString().PadRight(3));
                            }
                        }
                        catch (Exception exp)
                        {
                            // An exception on one device resets that device's flags, clears the
                            // operate device, records the message and continues with the next
                            // device number.
                            Device.Operate.CloseDevice();
                            Device.OperateDevice.IsOnline = false;
                            Device.OperateDevice.IsBusy = false;
                            Device.SetOperateDevice(null);
                            result.Message += exp.Message;
                            result.OperateResult = false;
                            errTasks++;
                        }
                    }
                    else
                    {
                        // A number with no matching Device counts as an error and is logged with
                        // "NULL".
                        errTasks++;
                        if (writer != null)
                            writer.WriteLine("{0} #{1}:, NULL", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                                dnList[i].ToString().PadRight(3));
                    }
                    // The one-second pause runs after every listed device, including missing ones
                    // and the last one.
                    Thread.Sleep(1000); //暂停1秒钟,留时间让设备处理.
                }

                // Cleanup runs only when exporting was on, which is also the only case where the
                // writers were created.
                if (writeToFilesInLogSchedule != 0)
                {
                    // The command and connection exist only when CreateExcelTable returned a
                    // command. Disposing the connection also closes it.
                    if (writeToFilesInLogSchedule == 1 && cmdExcel != null)
                    {
                        cmdExcel.Dispose();
                        connExcel.Dispose();
                    }
                    if (lprReport != null)
                        lprReport.Dispose();
                    if (txtWriter != null)
                        txtWriter.Dispose();
                    if (writer != null)
                    {
                        writer.Dispose();
                        // A device that failed to open, threw, or was not found renames the log
                        // once it is closed. "_Error" is inserted before the four-character ".log"
                        // extension, so "x.log" becomes "x_Error.log".
                        if (errTasks != 0)
                        {
                            //Rename if has error
                            File.Move(logFile, logFile.Insert(logFile.Length - 4, "_Error"));
                        }
                    }
                }
                // With an empty device list, this line is the only text in the summary balloon.
                if (dnList.Count == 0)
                    result.Message += string.Format("{0}{1}", Messages.NoValidDevice, Environment.NewLine);
            }
            // logSchedulerWorker_RunWorkerCompleted reads result.Message without a null check, so
            // a result must always be assigned here.
            e.Result = result;
        }

        private void logSchedulerWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            DeviceOperateResult result = e.Result as DeviceOperateResult;
            string companyName = SysSettings.Instance.CompanyName;
            // The balloon body starts with the scheduler title, followed by one summary line per
            // device.
            string content = string.Format("{0}{1}{2}", Labels.LogSchedulerTitle, Environment.NewLine, result.Message);
            GuiderNotifyIcon.ShowBalloonTip((int)TimeSpan.FromSeconds(1d).TotalMilliseconds, companyName, content, ToolTipIcon.Info);
            // Undoes the DeviceOperateStart(-1) call made in ExecuteLogScheduler and resumes
            // monitoring.
            DeviceOperateCompleted();
        }

        private void helpPictureBox_Click(object sender, EventArgs e)
        {
            try
            {
                // The help icon opens the same local manual as the tray menu item.
                System.Diagnostics.Process.Start(Application.StartupPath + "\\Docs\\UserManual.pdf");
            }
            catch (Exception ex)
            {
                Utils.ShowMessage(ex.Message, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Routes on the number of configured devices. With none, a connect dialog supplies one.
        /// With exactly one, it is opened directly. With more than one, the device screen opens so
        /// the operator can choose.
        /// </summary>
        private void userSyncToolStripButton_Click(object sender, EventArgs e)
        {
            if ((User.Administrator != Operator) && (!OperableResources.Contains(Resource.DmDeviceManage)))
            {
                Utils.ShowInsufficientPermissionsMessage();
                return;
            }
            //判断机器是否已经连接
            int devicesCount = Device.Devices.Count;
            // This records whether the database held users before anything is downloaded.
            // bgw_UserSync_RunWorkerCompleted decides what to show from this earlier state.
            if (User.AllUsers.Count == 0)
            {
                isExistUserFromDB = false;
            }
            else
            {
                isExistUserFromDB = true;
            }

            // The routing below depends only on how many devices are configured, not on the
            // operator's DN range.
            if (devicesCount == 0)//如果为0，则打开设备连接窗体
            {
                // Clearing the field makes the next DeviceForm access build a new form.
                deviceForm = null;
                // The connect dialog is modal, so CurrentDevice is read after it closes.
                DeviceConnectForm formShow = new DeviceConnectForm();
                formShow.ShowDialog();
                currentDevice = formShow.CurrentDevice;

                // Monitoring is suspended before the check below, and resumed at once if no device
                // came back.
                Att.Utils.SuspendMonitor(this);
                // A device still carrying DateTime.MinValue as LastUpdatedDate came back from the
                // dialog unset, so no sync starts.
                if (currentDevice.LastUpdatedDate == DateTime.MinValue)
                {
                    Att.Utils.ResumeMonitor(this);
                    return;
                }
                DeviceOperateStart(currentDevice.DN);
                bgw_UserSync.RunWorkerAsync();
            }
            else if (1 == devicesCount)
            {
                //获取存在的设备
                currentDevice = Device.Devices[0];
                Device.SetOperateDevice(currentDevice);
                // The device is opened on the UI thread as a connection test before any worker
                // starts.
                bool ok = Device.Operate.OpenDevice();
                if (!ok)
                {
                    Utils.ShowMessage(String.Format(Messages.DeviceConnectFailure, currentDevice.DN), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                    // On failure, the message is followed by the device management screen.
                    ShowDeviceForm();
                    return;
                }

                // bgw_UserSync_DoWork does nothing unless currentDevice.IsOnline, so the flag is
                // set after the open succeeds.
                currentDevice.IsOnline = true;
                DeviceOperateStart(currentDevice.DN);
                bgw_UserSync.RunWorkerAsync();
            }
            else
            {
                // With several devices configured, the operator picks one on the device screen
                // instead.
                ShowDeviceForm();
            }
        }
        private void bgw_UserSync_DoWork(object sender, DoWorkEventArgs e)
        {
            DeviceOperateResult result = new DeviceOperateResult();
            // An offline device leaves e.Result null, which is why the completed handler checks
            // dor for null.
            if (currentDevice.IsOnline)
            {
                Device.SetOperateDevice(currentDevice);
                // Read through the same Device.Operate that the open below uses.
                bool supportPassword = DorroFen.Device.SupportICCard(Device.Operate);
                int total = 0;
                string msg = string.Empty;
                int dn = Device.Operate.DN;


                bool result2 = Device.Operate.OpenDevice();
                if (result2)
                {
                    // The first report, at 1%, says whether the device opened, for example "#3,
                    // Open: True".
                    bgw_UserSync.ReportProgress(1, string.Format("#{0}, Open: {1}", dn, result2));
                    Att.Utils.Convert(Device.OperateDevice.Status, Device.Operate.GetStatusO());
                    if ((Device.OperateDevice.Status.Users + Device.OperateDevice.Status.Managers) > 0)
                    {
                        List<Enroll> enrollList = Device.Operate.GetAllEnrollO();
                        int count = enrollList.Count;
                        // Assigned only when the device reports users or managers. Otherwise it
                        // keeps its value from an earlier sync, and the completed handler reads
                        // that value.
                        userCountFromDevice = count;
                        if (count > 0)
                        {
                            msg = string.Format(Messages.GetDataCount, count);
                            bgw_UserSync.ReportProgress(20, msg);
                            int perc = 1;
                            foreach (Enroll enroll in enrollList)
                            {
                                bool ret = false;
                                int tmp = 2;
                                List<Enroll> tmplist = new List<Enroll>();
                                tmplist.Add(enroll);
                                // Each enroll gets up to two read attempts, since tmp starts at 2.
                                while ((!ret) && (tmp > 0))
                                {
                                    tmp--;
                                    ret = Device.Operate.GetEnrollO(ref tmplist);
                                }
                                if (ret)
                                {
                                    foreach (Enroll et in tmplist)
                                    {
                                        LORVIRO.Entity.Enroll enr = new Entity.Enroll();
                                        Att.Utils.Convert(enr, et, supportPassword);
                                        enr.Save();

                                        ulong din = enr.DIN;
                                        int backupnumber = enr.BackupNumber;
                                        string password = enr.Password;
                                        if (backupnumber == 10)
                                        {
                                            msg = string.Format(Messages.SavedPasswordEnroll, dn, din);
                                        }
                                        else if (backupnumber == 11)
                                        {
                                            msg = string.Format(Messages.SavedCardEnroll, dn, din, password);
                                        }
                                        else
                                        {
                                            msg = string.Format(Messages.SavedFingerprintEnroll, dn, din, backupnumber);
                                        }
                                        // perc starts at 1 and advances per enroll read
                                        // successfully. For example, the 6th of 24 gives 20 +
                                        // 6/24*80 = 40.
                                        int per = 20 + (int)((float)perc / count * 80);
                                        bgw_UserSync.ReportProgress(per, msg);
                                    }
                                    // User details come from the first entry returned for the
                                    // enroll, as in the enroll download.
                                    Utils.SaveUserInfo(tmplist[0]);
                                    total++;

                                    perc++;
                                }
                                else
                                {
                                    msg = string.Format(Messages.SavedFingerprintEnroll, dn, enroll.DIN, Messages.OperateFailure);
                                }
                            }
                        }
                    }

                    Device.Operate.CloseDevice();
                }
                // IsOnline records whether this open succeeded.
                result.IsOnline = result2;
                result.TotalCount = total;
                e.Result = result;

                // The final report at 0 resets the bar, and the "True" or "False" text shows
                // whether the device opened.
                bgw_UserSync.ReportProgress(0, result2.ToString());//让UI提示消息,增加进度条
            }
        }
        private void bgw_UserSync_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The result is read only when there is no error, because e.Result throws after an
            // exception in DoWork.
            DeviceOperateResult dor = e.Error == null ? e.Result as DeviceOperateResult : null;
            if (dor != null)
            {
                Device.OperateDevice.IsOnline = dor.IsOnline;
            }

            DeviceOperateCompleted();//提示控件消失
            //如果设备数据为空，则提示，添加用户
            if ((userCountFromDevice == 0) && (User.AllUsers.Count == 0))
            {
                // With no users on either side, the operator is told to add users and user
                // management opens.
                Utils.ShowMessage(Messages.AddUser, MessageBoxButtons.OK, MessageBoxIcon.Information);
                ShowUmsForm();
            }

            // The device had users but the database had none before the sync, so the downloaded
            // users are shown for review.
            if (userCountFromDevice != 0 && !isExistUserFromDB)
            {
                ShowUmsForm();
            }


            //提示选择,含有判断条件，如果数据为空，那么不用管
            if (isExistUserFromDB)
            {
                // Only when the database already had users is the operator asked which users to
                // write back to the device.
                sad = new SelectUserAdvanceForm();
                // The selection form is kept in the sad field, so bgw_DoWork can read its
                // SelectedUsers after this modal dialog closes.
                sad.ShowDialog();

                // When no user is selected, nothing is written, and the status bar has already
                // been restored.
                if (sad.SelectedUsers.Count > 0)
                {
                    //创建一个新的线程，进行操作，操作完毕后，显示用户信息
                    BackgroundWorker DeviceOperateWorker = new BackgroundWorker();
                    DeviceOperateWorker.WorkerReportsProgress = true;
                    DeviceOperateWorker.WorkerSupportsCancellation = true;
                    DeviceOperateWorker.DoWork += new DoWorkEventHandler(bgw_DoWork);
                    DeviceOperateWorker.ProgressChanged += new ProgressChangedEventHandler(DeviceOperateWorker_ProressChanged);
                    DeviceOperateWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgw_RunWorkerCompleted);
                    // This worker shares the progress handler with the other device workers. Its
                    // completion opens user management.
                    Att.Utils.SuspendMonitor(this);
                    // The write goes to the same device the sync just read from.
                    DeviceOperateStart(currentDevice.DN);
                    DeviceOperateWorker.RunWorkerAsync();
                }
            }
        }
        private void bgw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            DeviceOperateResult result = e.Result as DeviceOperateResult;
            if (result != null)
                Device.OperateDevice.IsOnline = result.IsOnline;
            DeviceOperateCompleted();
            // User management opens after every write run, whether or not it succeeded.
            ShowUmsForm();
        }
        private void bgw_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker bgw = sender as BackgroundWorker;
            DeviceOperateResult result = new DeviceOperateResult();

            if (currentDevice.IsOnline)
            {
                Device.SetOperateDevice(currentDevice);
                // A report at 0 with empty text resets the bar before the write starts.
                bgw.ReportProgress(0, string.Empty);
                bool supportPassword = DorroFen.Device.SupportICCard(Device.Operate);
                int total = 0;
                string msg = string.Empty;
                int dn = Device.Operate.DN;
                bool result2 = Device.Operate.OpenDevice();

                if (result2)
                {
                    bgw.ReportProgress(1, string.Format("#{0}, Open: {1}", dn, result2));
                    int i = 1;//进度条的起始值
                    int countCount = 0;

                    List<User> listToUse;
                    // sad is null only if no selection dialog has run, in which case every user in
                    // User.Users is written.
                    if (sad == null)
                    {
                        listToUse = User.Users;
                        countCount = listToUse.Count;
                    }
                    else
                    {
                        listToUse = sad.SelectedUsers;
                        countCount = listToUse.Count;
                    }
                    //遍历每一个用户
                    foreach (User tmpUser in listToUse)
                    {
                        List<Enroll> elist = new List<Enroll>();
                        StringBuilder sb = new StringBuilder();
                        //Enrolls中包含了backnumber
                        foreach (Entity.Enroll e1 in tmpUser.Enrolls)
                        {
                            // Each stored enroll is converted into a device enroll, given the
                            // user's details and pointed at this device number.
                            DorroFen.Enroll re = new Enroll();
                            Att.Utils.Convert(re, e1, supportPassword);
                            Att.Utils.Convert(re, tmpUser);
                            re.DN = dn;
                            elist.Add(re);
                            //为了输出信息做准备
                            if (re.BackupNumber < 10)
                            {
                                // Backup numbers below 10 are fingerprint slots, 10 is the
                                // password and anything above is a card. This text only feeds the
                                // progress message.
                                sb.Append(string.Format(Messages.Fingerprint, re.BackupNumber)).Append("，");
                            }
                            else if (10 == re.BackupNumber)
                            {
                                sb.Append(Messages.Password).Append("，");
                            }
                            else
                            {
                                sb.Append(string.Format(Messages.Card, re.Password)).Append("，");
                            }
                        }
                        // A user with no enrolls is written as one empty enroll only when
                        // IsWriteUserWithNoEnroll is set. Otherwise elist stays empty, and the
                        // user is skipped without a message or a progress step.
                        if (UserSettings.Instance.IsWriteUserWithNoEnroll && tmpUser.Enrolls.Count == 0)
                        {
                            Enroll emptyEnroll = new Enroll();
                            Att.Utils.Convert(emptyEnroll);
                            Att.Utils.Convert(emptyEnroll, tmpUser);
                            emptyEnroll.DN = dn;
                            elist.Add(emptyEnroll);
                        }
                        if (elist.Count > 0)
                        {
                            // All enrolls of one user go to the device in one SetEnrollO call, so
                            // total counts users written, not enrolls.
                            bool ret = Device.Operate.SetEnrollO(elist);
                            if (ret)
                            {
                                total++;
                                msg = string.Format(Messages.DeviceWroteUserEnroll, dn, tmpUser.DIN) + "，" + sb.ToString() + Messages.OperateSuccess;
                            }
                            else
                            {
                                msg = string.Format(Messages.DeviceWroteUserEnroll, dn, tmpUser.DIN) + "，" + sb.ToString() + Messages.OperateFailure;
                            }
                            // i counts users that had something to write. For example, the 3rd of
                            // 12 gives 3/12*100 = 25.
                            int perc = (int)((float)i / countCount * 100);
                            bgw.ReportProgress(perc, msg);

                            i++;
                        }
                    }

                    // The device status is read again after writing, so the stored counts include
                    // the new users.
                    Att.Utils.Convert(Device.OperateDevice.Status, Device.Operate.GetStatusO());
                    Device.Operate.CloseDevice();
                }
                result.TotalCount = total;
                result.IsOnline = result2;
                e.Result = result;
                // The final report, at 0, resets the bar and shows whether the device opened, as
                // "True" or "False".
                bgw.ReportProgress(0, result2.ToString());
            }
        }
        /// <summary>
        /// 增加一个标记，判断数据是否存在，如果存在，则需要展现出来
        /// </summary>
        bool isExistUserFromDB = true;//默认是存在数据的
        /// <summary>
        /// Set from the device's listed enroll count during a sync and read by the sync's completed
        /// handler.
        /// </summary>
        int userCountFromDevice;
        /// <summary>
        /// Shared by the user-sync click handler and both sync workers. It is set on the UI thread
        /// before a worker starts.
        /// </summary>
        Device currentDevice;
        SelectUserAdvanceForm sad;



        private System.ComponentModel.IContainer components = null;
        protected override void Dispose(bool disposing)
        {
            // The timers and the tray icon were created with components as their container, so
            // disposing it stops the timers and removes the icon.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region 自动化设计代码
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.LoadGuiderTimer = new System.Windows.Forms.Timer(this.components);
            this.GuiderNotifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.GuiderNotifyContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.showMainToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.languageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.autoLangToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.langToolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.arabicToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.chineseSimplifiedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.chineseTraditionalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.englishToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.espToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.frenchToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.portugueseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.thaiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.turkishToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.koreanToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.russianToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.polishToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.webResToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.hpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.downloadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.supportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.productsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.onlineHelpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bugReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.aboutRIMSToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.guiderSysToolStrip = new System.Windows.Forms.ToolStrip();
            this.MaintenanceToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.guiderStatusStrip = new System.Windows.Forms.StatusStrip();
            this.statusToolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.guiderToolStripProgressBar = new System.Windows.Forms.ToolStripProgressBar();
            this.operatorToolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.dateTimeToolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.exitButton = new LORVIRO.Controls.TidyButton();
            this.userToolStrip = new System.Windows.Forms.ToolStrip();
            this.userSyncToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.UDiskToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.guiderDateTimeTimer = new System.Windows.Forms.Timer(this.components);
            this.attToolStrip = new System.Windows.Forms.ToolStrip();
            this.attAddToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.attLeaveToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.attScheduleToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.attReportToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.attRuleToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.deviceToolStrip = new System.Windows.Forms.ToolStrip();
            this.deviceDownloadToolStripSplitButton = new System.Windows.Forms.ToolStripSplitButton();
            this.deviceMenu1ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.getNewlyAttRecordsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.getAllAttRecordsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.getAllEnrollsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SyncDataToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.getNewlyRecordsWorker = new System.ComponentModel.BackgroundWorker();
            this.getAllRecordsWorker = new System.ComponentModel.BackgroundWorker();
            this.getAllEnrollsWorker = new System.ComponentModel.BackgroundWorker();
            this.databaseToolStrip = new System.Windows.Forms.ToolStrip();
            this.databaseBackupToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.databaseRestoreToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.sysUpdateToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.inportUsbDataWorker = new System.ComponentModel.BackgroundWorker();
            this.monitorTimer = new System.Windows.Forms.Timer(this.components);
            this.monitorWorker = new System.ComponentModel.BackgroundWorker();
            this.autoRunMonitorWorker = new System.ComponentModel.BackgroundWorker();
            this.autoRunMonitorTimer = new System.Windows.Forms.Timer(this.components);
            this.remoteNoticesTimer = new System.Windows.Forms.Timer(this.components);
            this.getRemoteNoticesWorker = new System.ComponentModel.BackgroundWorker();
            this.checkForUpdateTimer = new System.Windows.Forms.Timer(this.components);
            this.logSchedulerTimer = new System.Windows.Forms.Timer(this.components);
            this.autoRunLogSchedulerTimer = new System.Windows.Forms.Timer(this.components);
            this.logSchedulerWorker = new System.ComponentModel.BackgroundWorker();
            this.helpPictureBox = new System.Windows.Forms.PictureBox();
            this.bgw_UserSync = new System.ComponentModel.BackgroundWorker();
            this.groupUser = new System.Windows.Forms.GroupBox();
            this.guiderUserToolStrip = new System.Windows.Forms.ToolStrip();
            this.UmsToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.groupAtt = new System.Windows.Forms.GroupBox();
            this.guiderAttToolStrip = new System.Windows.Forms.ToolStrip();
            this.AmsToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.groupDevice = new System.Windows.Forms.GroupBox();
            this.guiderDeviceToolStrip = new System.Windows.Forms.ToolStrip();
            this.DmsToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.groupSys = new System.Windows.Forms.GroupBox();
            this.aboutPictureBox = new System.Windows.Forms.PictureBox();
            this.germanToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.GuiderNotifyContextMenuStrip.SuspendLayout();
            this.guiderSysToolStrip.SuspendLayout();
            this.guiderStatusStrip.SuspendLayout();
            this.userToolStrip.SuspendLayout();
            this.attToolStrip.SuspendLayout();
            this.deviceToolStrip.SuspendLayout();
            this.databaseToolStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.helpPictureBox)).BeginInit();
            this.groupUser.SuspendLayout();
            this.guiderUserToolStrip.SuspendLayout();
            this.groupAtt.SuspendLayout();
            this.guiderAttToolStrip.SuspendLayout();
            this.groupDevice.SuspendLayout();
            this.guiderDeviceToolStrip.SuspendLayout();
            this.groupSys.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.aboutPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // LoadGuiderTimer
            // 
            this.LoadGuiderTimer.Interval = 1200;
            this.LoadGuiderTimer.Tick += new System.EventHandler(this.LoadGuiderTimer_Tick);
            // 
            // GuiderNotifyIcon
            // 
            this.GuiderNotifyIcon.ContextMenuStrip = this.GuiderNotifyContextMenuStrip;
            this.GuiderNotifyIcon.Text = LORVIRO.Res.Labels.SysName;
            this.GuiderNotifyIcon.Visible = true;
            this.GuiderNotifyIcon.MouseClick += new System.Windows.Forms.MouseEventHandler(this.GuiderNotifyIcon_MouseClick);
            // 
            // GuiderNotifyContextMenuStrip
            // 
            this.GuiderNotifyContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.showMainToolStripMenuItem,
            this.toolStripSeparator1,
            this.languageToolStripMenuItem,
            this.webResToolStripMenuItem,
            this.helpToolStripMenuItem,
            this.toolStripSeparator4,
            this.exitToolStripMenuItem});
            this.GuiderNotifyContextMenuStrip.Name = "contextMenuStrip1";
            this.GuiderNotifyContextMenuStrip.Size = new System.Drawing.Size(185, 148);
            // 
            // showMainToolStripMenuItem
            // 
            this.showMainToolStripMenuItem.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.showMainToolStripMenuItem.Name = "showMainToolStripMenuItem";
            this.showMainToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.showMainToolStripMenuItem.Text = "打开/隐藏 RIMS(&O)";
            this.showMainToolStripMenuItem.Click += new System.EventHandler(this.showMainToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(181, 6);
            // 
            // languageToolStripMenuItem
            // 
            this.languageToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.autoLangToolStripMenuItem,
            this.langToolStripSeparator,
            this.arabicToolStripMenuItem,
            this.chineseSimplifiedToolStripMenuItem,
            this.chineseTraditionalToolStripMenuItem,
            this.englishToolStripMenuItem,
            this.espToolStripMenuItem,
            this.frenchToolStripMenuItem,
            this.portugueseToolStripMenuItem,
            this.thaiToolStripMenuItem,
            this.turkishToolStripMenuItem,
            this.koreanToolStripMenuItem,
            this.russianToolStripMenuItem,
            this.polishToolStripMenuItem,
            this.germanToolStripMenuItem});
            this.languageToolStripMenuItem.Name = "languageToolStripMenuItem";
            this.languageToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.languageToolStripMenuItem.Text = "Language";
            // 
            // autoLangToolStripMenuItem
            // 
            this.autoLangToolStripMenuItem.Name = "autoLangToolStripMenuItem";
            this.autoLangToolStripMenuItem.Size = new System.Drawing.Size(191, 22);
            this.autoLangToolStripMenuItem.Tag = "Auto";
            this.autoLangToolStripMenuItem.Text = "自动";
            this.autoLangToolStripMenuItem.Click += new System.EventHandler(this.LangToolStripMenuItem_Click);
            // 
            // langToolStripSeparator
            // 
            this.langToolStripSeparator.Name = "langToolStripSeparator";
            this.langToolStripSeparator.Size = new System.Drawing.Size(188, 6);
            // 
            // arabicToolStripMenuItem
            // 
            this.arabicToolStripMenuItem.Name = "arabicToolStripMenuItem";
            this.arabicToolStripMenuItem.Size = new System.Drawing.Size(191, 22);
            this.arabicToolStripMenuItem.Tag = "ar";
            this.arabicToolStripMenuItem.Text = "Arabic";
            this.arabicToolStripMenuItem.Click += new System.EventHandler(this.LangToolStripMenuItem_Click);
            // 
            // chineseSimplifiedToolStripMenuItem
            // 
            this.chineseSimplifiedToolStripMenuItem.Name = "chineseSimplifiedToolStripMenuItem";
            this.chineseSimplifiedToolStripMenuItem.Size = new System.Drawing.Size(191, 22);
            this.chineseSimplifiedToolStripMenuItem.Tag = "zh-CN";
            this.chineseSimplifiedToolStripMenuItem.Text = "Chinese(Simplified)";
            this.chineseSimplifiedToolStripMenuItem.Click += new System.EventHandler(this.LangToolStripMenuItem_Click);
            // 
            // chineseTraditionalToolStripMenuItem
            // 
            this.chineseTraditionalToolStripMenuItem.Name = "chineseTraditionalToolStripMenuItem";
            this.chineseTraditionalToolStripMenuItem.Size = new System.Drawing.Size(191, 22);
            this.chineseTraditionalToolStripMenuItem.Tag = "zh-CHT";
            this.chineseTraditionalToolStripMenuItem.Text = "Chinese(Traditional)";
            this.chineseTraditionalToolStripMenuItem.Click += new System.EventHandler(this.LangToolStripMenuItem_Click);
            // 
            // englishToolStripMenuItem
            // 
            this.englishToolStripMenuItem.Name = "englishToolStripMenuItem";
            this.englishToolStripMenuItem.Size = new System.Drawing.Size(191, 22);
            this.englishToolStripMenuItem.Tag = "en";
            this.englishToolStripMenuItem.Text = "English";
            this.englishToolStripMenuItem.Click += new System.EventHandler(this.LangToolStripMenuItem_Click);
            // 
            // espToolStripMenuItem
            // 
            this.espToolStripMenuItem.Name = "espToolStripMenuItem";
            this.espToolStripMenuItem.Size = new System.Drawing.Size(191, 22);
            this.espToolStripMenuItem.Tag = "es";
            this.espToolStripMenuItem.Text = "Español";
            this.espToolStripMenuItem.Click += new System.EventHandler(this.LangToolStripMenuItem_Click);
            // 
            // frenchToolStripMenuItem
            // 
            this.frenchToolStripMenuItem.Name = "frenchToolStripMenuItem";
            this.frenchToolStripMenuItem.Size = new System.Drawing.Size(191, 22);
            this.frenchToolStripMenuItem.Tag = "fr";
            this.frenchToolStripMenuItem.Text = "French";
            this.frenchToolStripMenuItem.Click += new System.EventHandler(this.LangToolStripMenuItem_Click);
            // 
            // portugueseToolStripMenuItem
            // 
            this.portugueseToolStripMenuItem.Name = "portugueseToolStripMenuItem";
            this.portugueseToolStripMenuItem.Size = new System.Drawing.Size(191, 22);
            this.portugueseToolStripMenuItem.Tag = "pt";
            this.portugueseToolStripMenuItem.Text = "Portuguese";
            this.portugueseToolStripMenuItem.Click += new System.EventHandler(this.LangToolStripMenuItem_Click);
            // 
            // thaiToolStripMenuItem
            // 
            this.thaiToolStripMenuItem.Name = "thaiToolStripMenuItem";
            this.thaiToolStripMenuItem.Size = new System.Drawing.Size(191, 22);
            this.thaiToolStripMenuItem.Tag = "th";
            this.thaiToolStripMenuItem.Text = "Thai";
            this.thaiToolStripMenuItem.Click += new System.EventHandler(this.LangToolStripMenuItem_Click);
            // 
            // turkishToolStripMenuItem
            // 
            this.turkishToolStripMenuItem.Name = "turkishToolStripMenuItem";
            this.turkishToolStripMenuItem.Size = new System.Drawing.Size(191, 22);
            this.turkishToolStripMenuItem.Tag = "tr";
            this.turkishToolStripMenuItem.Text = "Turkish";
            this.turkishToolStripMenuItem.Click += new System.EventHandler(this.LangToolStripMenuItem_Click);
            // 
            // koreanToolStripMenuItem
            // 
            this.koreanToolStripMenuItem.Name = "koreanToolStripMenuItem";
            this.koreanToolStripMenuItem.Size = new System.Drawing.Size(191, 22);
            this.koreanToolStripMenuItem.Tag = "ko";
            this.koreanToolStripMenuItem.Text = "Korean";
            this.koreanToolStripMenuItem.Click += new System.EventHandler(this.LangToolStripMenuItem_Click);
            // 
            // russianToolStripMenuItem
            // 
            this.russianToolStripMenuItem.Name = "russianToolStripMenuItem";
            this.russianToolStripMenuItem.Size = new System.Drawing.Size(191, 22);
            this.russianToolStripMenuItem.Tag = "ru";
            this.russianToolStripMenuItem.Text = "Russian";
            this.russianToolStripMenuItem.Click += new System.EventHandler(this.LangToolStripMenuItem_Click);
            // 
            // polishToolStripMenuItem
            // 
            this.polishToolStripMenuItem.Name = "polishToolStripMenuItem";
            this.polishToolStripMenuItem.Size = new System.Drawing.Size(191, 22);
            this.polishToolStripMenuItem.Tag = "pl";
            this.polishToolStripMenuItem.Text = "Polish";
            this.polishToolStripMenuItem.Click += new System.EventHandler(this.LangToolStripMenuItem_Click);
            // 
            // webResToolStripMenuItem
            // 
            this.webResToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.hpToolStripMenuItem,
            this.downloadToolStripMenuItem,
            this.supportToolStripMenuItem,
            this.productsToolStripMenuItem});
            this.webResToolStripMenuItem.Image = LORVIRO.Res.Images.Web_16;
            this.webResToolStripMenuItem.Name = "webResToolStripMenuItem";
            this.webResToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.webResToolStripMenuItem.Text = "Web 资源";
            // 
            // hpToolStripMenuItem
            // 
            this.hpToolStripMenuItem.Image = LORVIRO.Res.Images.Web_16;
            this.hpToolStripMenuItem.Name = "hpToolStripMenuItem";
            this.hpToolStripMenuItem.Size = new System.Drawing.Size(153, 22);
            this.hpToolStripMenuItem.Text = "Exemplar 主页";
            this.hpToolStripMenuItem.Click += new System.EventHandler(this.hpToolStripMenuItem_Click);
            // 
            // downloadToolStripMenuItem
            // 
            this.downloadToolStripMenuItem.Image = LORVIRO.Res.Images.Web_16;
            this.downloadToolStripMenuItem.Name = "downloadToolStripMenuItem";
            this.downloadToolStripMenuItem.Size = new System.Drawing.Size(153, 22);
            this.downloadToolStripMenuItem.Text = "软件下载/更新";
            this.downloadToolStripMenuItem.Click += new System.EventHandler(this.downloadToolStripMenuItem_Click);
            // 
            // supportToolStripMenuItem
            // 
            this.supportToolStripMenuItem.Image = LORVIRO.Res.Images.Web_16;
            this.supportToolStripMenuItem.Name = "supportToolStripMenuItem";
            this.supportToolStripMenuItem.Size = new System.Drawing.Size(153, 22);
            this.supportToolStripMenuItem.Text = "服务支持";
            this.supportToolStripMenuItem.Click += new System.EventHandler(this.supportToolStripMenuItem_Click);
            // 
            // productsToolStripMenuItem
            // 
            this.productsToolStripMenuItem.Image = LORVIRO.Res.Images.Web_16;
            this.productsToolStripMenuItem.Name = "productsToolStripMenuItem";
            this.productsToolStripMenuItem.Size = new System.Drawing.Size(153, 22);
            this.productsToolStripMenuItem.Text = "产品咨询";
            this.productsToolStripMenuItem.Click += new System.EventHandler(this.productsToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.onlineHelpToolStripMenuItem,
            this.bugReportToolStripMenuItem,
            this.toolStripSeparator5,
            this.aboutRIMSToolStripMenuItem});
            this.helpToolStripMenuItem.Image = LORVIRO.Res.Images.Help_16;
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.helpToolStripMenuItem.Text = "帮助";
            // 
            // onlineHelpToolStripMenuItem
            // 
            this.onlineHelpToolStripMenuItem.Image = LORVIRO.Res.Images.Help_16;
            this.onlineHelpToolStripMenuItem.Name = "onlineHelpToolStripMenuItem";
            this.onlineHelpToolStripMenuItem.Size = new System.Drawing.Size(191, 22);
            this.onlineHelpToolStripMenuItem.Text = LORVIRO.Res.Labels.OnlineUserManual;
            this.onlineHelpToolStripMenuItem.Click += new System.EventHandler(this.onlineHelpToolStripMenuItem_Click);
            // 
            // bugReportToolStripMenuItem
            // 
            this.bugReportToolStripMenuItem.Image = LORVIRO.Res.Images.Web_16;
            this.bugReportToolStripMenuItem.Name = "bugReportToolStripMenuItem";
            this.bugReportToolStripMenuItem.Size = new System.Drawing.Size(191, 22);
            this.bugReportToolStripMenuItem.Text = "问题反馈";
            this.bugReportToolStripMenuItem.Click += new System.EventHandler(this.bugReportToolStripMenuItem_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(188, 6);
            // 
            // aboutRIMSToolStripMenuItem
            // 
            this.aboutRIMSToolStripMenuItem.Image = LORVIRO.Res.Images.About_16;
            this.aboutRIMSToolStripMenuItem.Name = "aboutRIMSToolStripMenuItem";
            this.aboutRIMSToolStripMenuItem.Size = new System.Drawing.Size(191, 22);
            this.aboutRIMSToolStripMenuItem.Text = LORVIRO.Res.Labels.About;
            this.aboutRIMSToolStripMenuItem.Click += new System.EventHandler(this.aboutRIMSToolStripMenuItem_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(181, 6);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Image = global::LORVIRO.Properties.Resources.exit;
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.exitToolStripMenuItem.Text = LORVIRO.Res.Labels.Exit;
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.ExitEvent);
            // 
            // guiderSysToolStrip
            // 
            this.guiderSysToolStrip.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.guiderSysToolStrip.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(232)))), ((int)(((byte)(246)))));
            this.guiderSysToolStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.guiderSysToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.guiderSysToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MaintenanceToolStripButton});
            this.guiderSysToolStrip.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.guiderSysToolStrip.Location = new System.Drawing.Point(8, 12);
            this.guiderSysToolStrip.Name = "guiderSysToolStrip";
            this.guiderSysToolStrip.Size = new System.Drawing.Size(71, 88);
            this.guiderSysToolStrip.TabIndex = 15;
            this.guiderSysToolStrip.TabStop = true;
            // 
            // MaintenanceToolStripButton
            // 
            this.MaintenanceToolStripButton.Image = LORVIRO.Res.Images.Maintenance_64;
            this.MaintenanceToolStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.MaintenanceToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.MaintenanceToolStripButton.Name = "MaintenanceToolStripButton";
            this.MaintenanceToolStripButton.Size = new System.Drawing.Size(68, 85);
            this.MaintenanceToolStripButton.Text = "系统维护";
            this.MaintenanceToolStripButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.MaintenanceToolStripButton.Click += new System.EventHandler(this.MaintenanceToolStripButton_Click);
            // 
            // guiderStatusStrip
            // 
            this.guiderStatusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusToolStripStatusLabel,
            this.guiderToolStripProgressBar,
            this.operatorToolStripStatusLabel,
            this.dateTimeToolStripStatusLabel});
            this.guiderStatusStrip.Location = new System.Drawing.Point(0, 340);
            this.guiderStatusStrip.Name = "guiderStatusStrip";
            this.guiderStatusStrip.Size = new System.Drawing.Size(694, 26);
            this.guiderStatusStrip.TabIndex = 16;
            this.guiderStatusStrip.Text = "状态栏";
            // 
            // statusToolStripStatusLabel
            // 
            this.statusToolStripStatusLabel.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.statusToolStripStatusLabel.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(90)))), ((int)(((byte)(211)))));
            this.statusToolStripStatusLabel.Name = "statusToolStripStatusLabel";
            this.statusToolStripStatusLabel.Size = new System.Drawing.Size(458, 21);
            this.statusToolStripStatusLabel.Spring = true;
            this.statusToolStripStatusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.statusToolStripStatusLabel.Click += new System.EventHandler(this.statusToolStripStatusLabel_Click);
            // 
            // guiderToolStripProgressBar
            // 
            this.guiderToolStripProgressBar.Name = "guiderToolStripProgressBar";
            this.guiderToolStripProgressBar.Size = new System.Drawing.Size(100, 20);
            this.guiderToolStripProgressBar.Visible = false;
            // 
            // operatorToolStripStatusLabel
            // 
            this.operatorToolStripStatusLabel.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left;
            this.operatorToolStripStatusLabel.Name = "operatorToolStripStatusLabel";
            this.operatorToolStripStatusLabel.Size = new System.Drawing.Size(91, 21);
            this.operatorToolStripStatusLabel.Text = "Administrator";
            // 
            // dateTimeToolStripStatusLabel
            // 
            this.dateTimeToolStripStatusLabel.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left;
            this.dateTimeToolStripStatusLabel.Name = "dateTimeToolStripStatusLabel";
            this.dateTimeToolStripStatusLabel.Size = new System.Drawing.Size(130, 21);
            this.dateTimeToolStripStatusLabel.Text = "1985-02-24 18:23:12";
            // 
            // exitButton
            // 
            this.exitButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)
            | System.Windows.Forms.AnchorStyles.None)));
            this.exitButton.FlatAppearance.BorderSize = 0;
            this.exitButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.exitButton.ForeColor = System.Drawing.Color.Transparent;
            this.exitButton.Image = LORVIRO.Res.Images.PowerOff_48;
            this.exitButton.Location = new System.Drawing.Point(630, 286);
            this.exitButton.Margin = new System.Windows.Forms.Padding(0);
            this.exitButton.Name = "exitButton";
            this.exitButton.Size = new System.Drawing.Size(55, 55);
            this.exitButton.TabIndex = 17;
            this.exitButton.UseVisualStyleBackColor = true;
            this.exitButton.Click += new System.EventHandler(this.ExitEvent);
            // 
            // userToolStrip
            // 
            this.userToolStrip.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(219)))), ((int)(((byte)(232)))), ((int)(((byte)(248)))));
            this.userToolStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.userToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.userToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.userSyncToolStripButton,
            this.UDiskToolStripButton});
            this.userToolStrip.Location = new System.Drawing.Point(80, 28);
            this.userToolStrip.Name = "userToolStrip";
            this.userToolStrip.Size = new System.Drawing.Size(168, 72);
            this.userToolStrip.TabIndex = 18;
            this.userToolStrip.TabStop = true;
            // 
            // userSyncToolStripButton
            // 
            this.userSyncToolStripButton.Image = LORVIRO.Res.Images.UserSync_48;
            this.userSyncToolStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.userSyncToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.userSyncToolStripButton.Name = "userSyncToolStripButton";
            this.userSyncToolStripButton.Size = new System.Drawing.Size(84, 69);
            this.userSyncToolStripButton.Text = "人员信息同步";
            this.userSyncToolStripButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.userSyncToolStripButton.Click += new System.EventHandler(this.userSyncToolStripButton_Click);
            // 
            // UDiskToolStripButton
            // 
            this.UDiskToolStripButton.Image = LORVIRO.Res.Images.USBFlashCardWithCardReader_48;
            this.UDiskToolStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.UDiskToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.UDiskToolStripButton.Name = "UDiskToolStripButton";
            this.UDiskToolStripButton.Size = new System.Drawing.Size(81, 69);
            this.UDiskToolStripButton.Text = "U盘人员管理";
            this.UDiskToolStripButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.UDiskToolStripButton.Click += new System.EventHandler(this.UDiskToolStripButton_Click);
            // 
            // guiderDateTimeTimer
            // 
            this.guiderDateTimeTimer.Enabled = true;
            this.guiderDateTimeTimer.Interval = 1000;
            this.guiderDateTimeTimer.Tick += new System.EventHandler(this.guiderDateTimeTimer_Tick);
            // 
            // attToolStrip
            // 
            this.attToolStrip.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.attToolStrip.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(219)))), ((int)(((byte)(232)))), ((int)(((byte)(248)))));
            this.attToolStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.attToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.attToolStrip.ImageScalingSize = new System.Drawing.Size(48, 48);
            this.attToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.attAddToolStripButton,
            this.attLeaveToolStripButton,
            this.attScheduleToolStripButton,
            this.attReportToolStripButton,
            this.attRuleToolStripButton});
            this.attToolStrip.Location = new System.Drawing.Point(80, 28);
            this.attToolStrip.Name = "attToolStrip";
            this.attToolStrip.Size = new System.Drawing.Size(298, 72);
            this.attToolStrip.TabIndex = 19;
            this.attToolStrip.TabStop = true;
            // 
            // attAddToolStripButton
            // 
            this.attAddToolStripButton.Image = LORVIRO.Res.Images.AttAdd_48;
            this.attAddToolStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.attAddToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.attAddToolStripButton.Margin = new System.Windows.Forms.Padding(0, 1, 3, 2);
            this.attAddToolStripButton.Name = "attAddToolStripButton";
            this.attAddToolStripButton.Size = new System.Drawing.Size(52, 69);
            this.attAddToolStripButton.Text = "补签到";
            this.attAddToolStripButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.attAddToolStripButton.Click += new System.EventHandler(this.attAddToolStripButton_Click);
            // 
            // attLeaveToolStripButton
            // 
            this.attLeaveToolStripButton.Image = LORVIRO.Res.Images.AttLeaveAdd_48;
            this.attLeaveToolStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.attLeaveToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.attLeaveToolStripButton.Name = "attLeaveToolStripButton";
            this.attLeaveToolStripButton.Size = new System.Drawing.Size(60, 69);
            this.attLeaveToolStripButton.Text = "请假登记";
            this.attLeaveToolStripButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.attLeaveToolStripButton.Click += new System.EventHandler(this.attLeaveToolStripButton_Click);
            // 
            // attScheduleToolStripButton
            // 
            this.attScheduleToolStripButton.Image = LORVIRO.Res.Images.AttSchedule_48;
            this.attScheduleToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.attScheduleToolStripButton.Name = "attScheduleToolStripButton";
            this.attScheduleToolStripButton.Size = new System.Drawing.Size(60, 69);
            this.attScheduleToolStripButton.Text = "人员排班";
            this.attScheduleToolStripButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.attScheduleToolStripButton.ToolTipText = "人员排班";
            this.attScheduleToolStripButton.Click += new System.EventHandler(this.attScheduleToolStripButton_Click);
            // 
            // attReportToolStripButton
            // 
            this.attReportToolStripButton.Image = LORVIRO.Res.Images.AttReport_48;
            this.attReportToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.attReportToolStripButton.Name = "attReportToolStripButton";
            this.attReportToolStripButton.Size = new System.Drawing.Size(60, 69);
            this.attReportToolStripButton.Text = "考勤报表";
            this.attReportToolStripButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.attReportToolStripButton.Click += new System.EventHandler(this.attReportToolStripButton_Click);
            // 
            // attRuleToolStripButton
            // 
            this.attRuleToolStripButton.Image = LORVIRO.Res.Images.AttRule_48;
            this.attRuleToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.attRuleToolStripButton.Name = "attRuleToolStripButton";
            this.attRuleToolStripButton.Size = new System.Drawing.Size(60, 69);
            this.attRuleToolStripButton.Text = "考勤制度";
            this.attRuleToolStripButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.attRuleToolStripButton.Click += new System.EventHandler(this.attRuleToolStripButton_Click);
            // 
            // deviceToolStrip
            // 
            this.deviceToolStrip.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.deviceToolStrip.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(219)))), ((int)(((byte)(232)))), ((int)(((byte)(248)))));
            this.deviceToolStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.deviceToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.deviceToolStrip.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.deviceToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.deviceDownloadToolStripSplitButton,
            this.SyncDataToolStripButton});
            this.deviceToolStrip.Location = new System.Drawing.Point(80, 28);
            this.deviceToolStrip.Name = "deviceToolStrip";
            this.deviceToolStrip.Size = new System.Drawing.Size(156, 72);
            this.deviceToolStrip.TabIndex = 20;
            this.deviceToolStrip.TabStop = true;
            // 
            // deviceDownloadToolStripSplitButton
            // 
            this.deviceDownloadToolStripSplitButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.deviceMenu1ToolStripMenuItem});
            this.deviceDownloadToolStripSplitButton.Image = LORVIRO.Res.Images.DeviceGetData;
            this.deviceDownloadToolStripSplitButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.deviceDownloadToolStripSplitButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.deviceDownloadToolStripSplitButton.Name = "deviceDownloadToolStripSplitButton";
            this.deviceDownloadToolStripSplitButton.Size = new System.Drawing.Size(72, 69);
            this.deviceDownloadToolStripSplitButton.Text = "下载数据";
            this.deviceDownloadToolStripSplitButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.deviceDownloadToolStripSplitButton.ButtonClick += new System.EventHandler(this.deviceDownloadToolStripSplitButton_ButtonClick);
            // 
            // deviceMenu1ToolStripMenuItem
            // 
            this.deviceMenu1ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.getNewlyAttRecordsToolStripMenuItem,
            this.getAllAttRecordsToolStripMenuItem,
            this.toolStripSeparator3,
            this.getAllEnrollsToolStripMenuItem});
            this.deviceMenu1ToolStripMenuItem.Image = global::LORVIRO.Res.Images.DeviceUnknown;
            this.deviceMenu1ToolStripMenuItem.Name = "deviceMenu1ToolStripMenuItem";
            this.deviceMenu1ToolStripMenuItem.Size = new System.Drawing.Size(153, 22);
            this.deviceMenu1ToolStripMenuItem.Text = "deviceMenu1";
            // 
            // getNewlyAttRecordsToolStripMenuItem
            // 
            this.getNewlyAttRecordsToolStripMenuItem.Name = "getNewlyAttRecordsToolStripMenuItem";
            this.getNewlyAttRecordsToolStripMenuItem.Size = new System.Drawing.Size(194, 22);
            this.getNewlyAttRecordsToolStripMenuItem.Text = "getNewlyAttRecords";
            // 
            // getAllAttRecordsToolStripMenuItem
            // 
            this.getAllAttRecordsToolStripMenuItem.Name = "getAllAttRecordsToolStripMenuItem";
            this.getAllAttRecordsToolStripMenuItem.Size = new System.Drawing.Size(194, 22);
            this.getAllAttRecordsToolStripMenuItem.Text = "getAllAttRecords";
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(191, 6);
            // 
            // getAllEnrollsToolStripMenuItem
            // 
            this.getAllEnrollsToolStripMenuItem.Name = "getAllEnrollsToolStripMenuItem";
            this.getAllEnrollsToolStripMenuItem.Size = new System.Drawing.Size(194, 22);
            this.getAllEnrollsToolStripMenuItem.Text = "getAllEnrolls";
            // 
            // SyncDataToolStripButton
            // 
            this.SyncDataToolStripButton.Image = LORVIRO.Res.Images.UDiskSync_48;
            this.SyncDataToolStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.SyncDataToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.SyncDataToolStripButton.Name = "SyncDataToolStripButton";
            this.SyncDataToolStripButton.Size = new System.Drawing.Size(81, 69);
            this.SyncDataToolStripButton.Text = "U盘数据导入";
            this.SyncDataToolStripButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.SyncDataToolStripButton.Click += new System.EventHandler(this.SyncDataToolStripButton_Click);
            // 
            // getNewlyRecordsWorker
            // 
            this.getNewlyRecordsWorker.WorkerReportsProgress = true;
            this.getNewlyRecordsWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.getNewlyRecordsWorker_DoWork);
            this.getNewlyRecordsWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.DeviceOperateWorker_ProressChanged);
            this.getNewlyRecordsWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.getNewlyRecordsWorker_RunWorkerCompleted);
            // 
            // getAllRecordsWorker
            // 
            this.getAllRecordsWorker.WorkerReportsProgress = true;
            this.getAllRecordsWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.getAllRecordsWorker_DoWork);
            this.getAllRecordsWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.DeviceOperateWorker_ProressChanged);
            this.getAllRecordsWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.getAllRecordsWorker_RunWorkerCompleted);
            // 
            // getAllEnrollsWorker
            // 
            this.getAllEnrollsWorker.WorkerReportsProgress = true;
            this.getAllEnrollsWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.getAllEnrollsWorker_DoWork);
            this.getAllEnrollsWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.DeviceOperateWorker_ProressChanged);
            this.getAllEnrollsWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.getAllEnrollsWorker_RunWorkerCompleted);
            // 
            // databaseToolStrip
            // 
            this.databaseToolStrip.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.databaseToolStrip.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(219)))), ((int)(((byte)(232)))), ((int)(((byte)(248)))));
            this.databaseToolStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.databaseToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.databaseToolStrip.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.databaseToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.databaseBackupToolStripButton,
            this.databaseRestoreToolStripButton,
            this.sysUpdateToolStripButton});
            this.databaseToolStrip.Location = new System.Drawing.Point(80, 28);
            this.databaseToolStrip.Name = "databaseToolStrip";
            this.databaseToolStrip.Size = new System.Drawing.Size(183, 72);
            this.databaseToolStrip.TabIndex = 21;
            // 
            // databaseBackupToolStripButton
            // 
            this.databaseBackupToolStripButton.Image = LORVIRO.Res.Images.DatabaseBackup;
            this.databaseBackupToolStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.databaseBackupToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.databaseBackupToolStripButton.Name = "databaseBackupToolStripButton";
            this.databaseBackupToolStripButton.Size = new System.Drawing.Size(60, 69);
            this.databaseBackupToolStripButton.Text = "数据备份";
            this.databaseBackupToolStripButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.databaseBackupToolStripButton.Click += new System.EventHandler(this.databaseBackupToolStripButton_Click);
            // 
            // databaseRestoreToolStripButton
            // 
            this.databaseRestoreToolStripButton.Image = LORVIRO.Res.Images.DatabaseRestore;
            this.databaseRestoreToolStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.databaseRestoreToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.databaseRestoreToolStripButton.Name = "databaseRestoreToolStripButton";
            this.databaseRestoreToolStripButton.Size = new System.Drawing.Size(60, 69);
            this.databaseRestoreToolStripButton.Text = "数据还原";
            this.databaseRestoreToolStripButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.databaseRestoreToolStripButton.Click += new System.EventHandler(this.databaseRestoreToolStripButton_Click);
            // 
            // sysUpdateToolStripButton
            // 
            this.sysUpdateToolStripButton.Image = LORVIRO.Res.Images.SysUpdate;
            this.sysUpdateToolStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.sysUpdateToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.sysUpdateToolStripButton.Name = "sysUpdateToolStripButton";
            this.sysUpdateToolStripButton.Size = new System.Drawing.Size(60, 69);
            this.sysUpdateToolStripButton.Text = "系统更新";
            this.sysUpdateToolStripButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.sysUpdateToolStripButton.Click += new System.EventHandler(this.sysUpdateToolStripButton_Click);
            // 
            // inportUsbDataWorker
            // 
            this.inportUsbDataWorker.WorkerReportsProgress = true;
            this.inportUsbDataWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.inportUsbDataWorker_DoWork);
            this.inportUsbDataWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.DeviceOperateWorker_ProressChanged);
            this.inportUsbDataWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.inportUsbDataWorker_RunWorkerCompleted);
            // 
            // monitorTimer
            // 
            this.monitorTimer.Interval = 1000;
            this.monitorTimer.Tick += new System.EventHandler(this.monitorTimer_Tick);
            // 
            // monitorWorker
            // 
            this.monitorWorker.WorkerReportsProgress = true;
            this.monitorWorker.WorkerSupportsCancellation = true;
            this.monitorWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.monitorWorker_DoWork);
            this.monitorWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.monitorWorker_ProgressChanged);
            this.monitorWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.monitorWorker_RunWorkerCompleted);
            // 
            // autoRunMonitorWorker
            // 
            this.autoRunMonitorWorker.WorkerReportsProgress = true;
            this.autoRunMonitorWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.autoRunMonitorWorker_DoWork);
            this.autoRunMonitorWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.autoRunMonitorWorker_ProgressChanged);
            // 
            // autoRunMonitorTimer
            // 
            this.autoRunMonitorTimer.Interval = 1200;
            this.autoRunMonitorTimer.Tick += new System.EventHandler(this.autoRunMonitorTimer_Tick);
            // 
            // remoteNoticesTimer
            // 
            this.remoteNoticesTimer.Enabled = true;
            this.remoteNoticesTimer.Interval = 3000;
            this.remoteNoticesTimer.Tick += new System.EventHandler(this.remoteNoticesTimer_Tick);
            // 
            // getRemoteNoticesWorker
            // 
            this.getRemoteNoticesWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.getRemoteNoticesWorker_DoWork);
            this.getRemoteNoticesWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.getRemoteNoticesWorker_RunWorkerCompleted);
            // 
            // checkForUpdateTimer
            // 
            this.checkForUpdateTimer.Tick += new System.EventHandler(this.checkForUpdateTimer_Tick);
            // 
            // logSchedulerTimer
            // 
            this.logSchedulerTimer.Interval = 60000;
            this.logSchedulerTimer.Tick += new System.EventHandler(this.logSchedulerTimer_Tick);
            // 
            // autoRunLogSchedulerTimer
            // 
            this.autoRunLogSchedulerTimer.Interval = 1500;
            this.autoRunLogSchedulerTimer.Tick += new System.EventHandler(this.autoRunLogSchedulerTimer_Tick);
            // 
            // logSchedulerWorker
            // 
            this.logSchedulerWorker.WorkerReportsProgress = true;
            this.logSchedulerWorker.WorkerSupportsCancellation = true;
            this.logSchedulerWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.logSchedulerWorker_DoWork);
            this.logSchedulerWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.DeviceOperateWorker_ProressChanged);
            this.logSchedulerWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.logSchedulerWorker_RunWorkerCompleted);
            // 
            // helpPictureBox
            // 
            this.helpPictureBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.helpPictureBox.Image = LORVIRO.Res.Images.Help_16;
            this.helpPictureBox.Location = new System.Drawing.Point(678, 1);
            this.helpPictureBox.Name = "helpPictureBox";
            this.helpPictureBox.Size = new System.Drawing.Size(16, 16);
            this.helpPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.helpPictureBox.TabIndex = 22;
            this.helpPictureBox.TabStop = false;
            this.helpPictureBox.Click += new System.EventHandler(this.helpPictureBox_Click);
            // 
            // bgw_UserSync
            // 
            this.bgw_UserSync.WorkerReportsProgress = true;
            this.bgw_UserSync.WorkerSupportsCancellation = true;
            this.bgw_UserSync.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgw_UserSync_DoWork);
            this.bgw_UserSync.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.DeviceOperateWorker_ProressChanged);
            this.bgw_UserSync.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgw_UserSync_RunWorkerCompleted);
            // 
            // groupUser
            // 
            this.groupUser.Controls.Add(this.userToolStrip);
            this.groupUser.Controls.Add(this.guiderUserToolStrip);
            this.groupUser.Location = new System.Drawing.Point(10, 20);
            this.groupUser.Name = "groupUser";
            this.groupUser.Size = new System.Drawing.Size(390, 110);
            this.groupUser.TabIndex = 23;
            this.groupUser.TabStop = false;
            this.groupUser.Text = "人员管理";
            // 
            // guiderUserToolStrip
            // 
            this.guiderUserToolStrip.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.guiderUserToolStrip.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(232)))), ((int)(((byte)(246)))));
            this.guiderUserToolStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.guiderUserToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.guiderUserToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.UmsToolStripButton});
            this.guiderUserToolStrip.Location = new System.Drawing.Point(8, 12);
            this.guiderUserToolStrip.Name = "guiderUserToolStrip";
            this.guiderUserToolStrip.Size = new System.Drawing.Size(71, 88);
            this.guiderUserToolStrip.TabIndex = 24;
            this.guiderUserToolStrip.Text = "toolStrip1";
            // 
            // UmsToolStripButton
            // 
            this.UmsToolStripButton.Image = LORVIRO.Res.Images.UserNew_64;
            this.UmsToolStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.UmsToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.UmsToolStripButton.Name = "UmsToolStripButton";
            this.UmsToolStripButton.Size = new System.Drawing.Size(68, 85);
            this.UmsToolStripButton.Text = "人员管理";
            this.UmsToolStripButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.UmsToolStripButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.UmsToolStripButton.Click += new System.EventHandler(this.ShowUserManagement_Cmd);
            // 
            // groupAtt
            // 
            this.groupAtt.Controls.Add(this.guiderAttToolStrip);
            this.groupAtt.Controls.Add(this.attToolStrip);
            this.groupAtt.Location = new System.Drawing.Point(10, 162);
            this.groupAtt.Name = "groupAtt";
            this.groupAtt.Size = new System.Drawing.Size(390, 110);
            this.groupAtt.TabIndex = 25;
            this.groupAtt.TabStop = false;
            this.groupAtt.Text = "考勤管理";
            // 
            // guiderAttToolStrip
            // 
            this.guiderAttToolStrip.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.guiderAttToolStrip.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(232)))), ((int)(((byte)(246)))));
            this.guiderAttToolStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.guiderAttToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.guiderAttToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.AmsToolStripButton});
            this.guiderAttToolStrip.Location = new System.Drawing.Point(8, 12);
            this.guiderAttToolStrip.Name = "guiderAttToolStrip";
            this.guiderAttToolStrip.Size = new System.Drawing.Size(71, 88);
            this.guiderAttToolStrip.TabIndex = 26;
            // 
            // AmsToolStripButton
            // 
            this.AmsToolStripButton.Image = LORVIRO.Res.Images.Att_64;
            this.AmsToolStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.AmsToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.AmsToolStripButton.Name = "AmsToolStripButton";
            this.AmsToolStripButton.Size = new System.Drawing.Size(68, 85);
            this.AmsToolStripButton.Text = "考勤管理";
            this.AmsToolStripButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.AmsToolStripButton.Click += new System.EventHandler(this.AmsToolStripButton_Click);
            // 
            // groupDevice
            // 
            this.groupDevice.Controls.Add(this.deviceToolStrip);
            this.groupDevice.Controls.Add(this.guiderDeviceToolStrip);
            this.groupDevice.Location = new System.Drawing.Point(410, 20);
            this.groupDevice.Name = "groupDevice";
            this.groupDevice.Size = new System.Drawing.Size(274, 110);
            this.groupDevice.TabIndex = 27;
            this.groupDevice.TabStop = false;
            this.groupDevice.Text = "设备管理";
            // 
            // guiderDeviceToolStrip
            // 
            this.guiderDeviceToolStrip.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.guiderDeviceToolStrip.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(232)))), ((int)(((byte)(246)))));
            this.guiderDeviceToolStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.guiderDeviceToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.guiderDeviceToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.DmsToolStripButton});
            this.guiderDeviceToolStrip.Location = new System.Drawing.Point(8, 12);
            this.guiderDeviceToolStrip.Name = "guiderDeviceToolStrip";
            this.guiderDeviceToolStrip.Size = new System.Drawing.Size(71, 88);
            this.guiderDeviceToolStrip.TabIndex = 27;
            // 
            // DmsToolStripButton
            // 
            this.DmsToolStripButton.Image = LORVIRO.Res.Images.Devices_64;
            this.DmsToolStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.DmsToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.DmsToolStripButton.Name = "DmsToolStripButton";
            this.DmsToolStripButton.Size = new System.Drawing.Size(68, 85);
            this.DmsToolStripButton.Text = "设备管理";
            this.DmsToolStripButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.DmsToolStripButton.Click += new System.EventHandler(this.ShowDeviceManagement_Cmd);
            // 
            // groupSys
            // 
            this.groupSys.Controls.Add(this.databaseToolStrip);
            this.groupSys.Controls.Add(this.guiderSysToolStrip);
            this.groupSys.Location = new System.Drawing.Point(410, 162);
            this.groupSys.Name = "groupSys";
            this.groupSys.Size = new System.Drawing.Size(274, 110);
            this.groupSys.TabIndex = 28;
            this.groupSys.TabStop = false;
            this.groupSys.Text = "系统维护";
            // 
            // aboutPictureBox
            // 
            this.aboutPictureBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.aboutPictureBox.Image = LORVIRO.Res.Images.About_16;
            this.aboutPictureBox.Location = new System.Drawing.Point(656, 1);
            this.aboutPictureBox.Name = "aboutPictureBox";
            this.aboutPictureBox.Size = new System.Drawing.Size(16, 16);
            this.aboutPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.aboutPictureBox.TabIndex = 22;
            this.aboutPictureBox.TabStop = false;
            this.aboutPictureBox.Click += new System.EventHandler(this.aboutRIMSToolStripMenuItem_Click);
            // 
            // germanToolStripMenuItem
            // 
            this.germanToolStripMenuItem.Name = "germanToolStripMenuItem";
            this.germanToolStripMenuItem.Size = new System.Drawing.Size(191, 22);
            this.germanToolStripMenuItem.Tag = "de";
            this.germanToolStripMenuItem.Text = "German";
            this.germanToolStripMenuItem.Click += new System.EventHandler(this.LangToolStripMenuItem_Click);
            // 
            // Guider
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.ClientSize = new System.Drawing.Size(694, 366);
            this.ContextMenuStrip = this.GuiderNotifyContextMenuStrip;
            this.Controls.Add(this.groupSys);
            this.Controls.Add(this.groupDevice);
            this.Controls.Add(this.helpPictureBox);
            this.Controls.Add(this.aboutPictureBox);
            this.Controls.Add(this.groupAtt);
            this.Controls.Add(this.guiderStatusStrip);
            this.Controls.Add(this.groupUser);
            this.Controls.Add(this.exitButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "Guider";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Exemplar考勤管理系统";
            this.WindowState = System.Windows.Forms.FormWindowState.Minimized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Guider_FormClosing);
            this.Load += new System.EventHandler(this.Guider_Load);
            this.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.Guider_MouseDoubleClick);
            this.GuiderNotifyContextMenuStrip.ResumeLayout(false);
            this.guiderSysToolStrip.ResumeLayout(false);
            this.guiderSysToolStrip.PerformLayout();
            this.guiderStatusStrip.ResumeLayout(false);
            this.guiderStatusStrip.PerformLayout();
            this.userToolStrip.ResumeLayout(false);
            this.userToolStrip.PerformLayout();
            this.attToolStrip.ResumeLayout(false);
            this.attToolStrip.PerformLayout();
            this.deviceToolStrip.ResumeLayout(false);
            this.deviceToolStrip.PerformLayout();
            this.databaseToolStrip.ResumeLayout(false);
            this.databaseToolStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.helpPictureBox)).EndInit();
            this.groupUser.ResumeLayout(false);
            this.groupUser.PerformLayout();
            this.guiderUserToolStrip.ResumeLayout(false);
            this.guiderUserToolStrip.PerformLayout();
            this.groupAtt.ResumeLayout(false);
            this.groupAtt.PerformLayout();
            this.guiderAttToolStrip.ResumeLayout(false);
            this.guiderAttToolStrip.PerformLayout();
            this.groupDevice.ResumeLayout(false);
            this.groupDevice.PerformLayout();
            this.guiderDeviceToolStrip.ResumeLayout(false);
            this.guiderDeviceToolStrip.PerformLayout();
            this.groupSys.ResumeLayout(false);
            this.groupSys.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.aboutPictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion



        #endregion
    }
}
