/*
 * Builds and wires the device-management form: the constructor localizes every label, and the Load
 * handler builds the device buttons, bell, timer, unlock-group and message controls, then restores
 * monitor and batch-operation settings from UserSettings. Each operable device gets one button in
 * devicePanel whose Tag holds the Device; buttons are matched back to devices by CreateDate, not
 * by reference. A button's icon reflects online, offline, busy or unknown state, and its
 * background image doubles as a check mark. CheckedDeviceCollection holds the checked devices' DN
 * values and must be kept in step with those check-mark images by every selection handler.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using LORVIRO.Entity;
using LORVIRO.Controls;
using Riss.Devices;
using System.ComponentModel;
using System.Drawing;
using Newtonsoft.Json;
using Device = LORVIRO.Entity.Device;

namespace LORVIRO
{
    public partial class DeviceForm : BaseForm
    {
        /// <summary>
        /// When true, the current operation is a batch over several devices; the existing note says
        /// it is used when writing log entries.
        /// </summary>
        public bool BatchDeviceOperate = false;//批量操作，用于记录日志
        private object LockSafe = new object();

        /// <summary>
        /// Devices picked for the current operation, alongside the DN-based checked list below.
        /// </summary>
        private List<Device> OperateDevices = new List<Device>();
        /// <summary>
        /// DN values of devices whose buttons show the checked background image; the select-all,
        /// invert and place-selection handlers add to it without creating duplicates.
        /// </summary>
        private List<int> CheckedDeviceCollection = new List<int>();
        /// <summary>
        /// Place id that SelectDeviceByPlaceID compares against each button's device PlaceId.
        /// </summary>
        private string CurrentBatchDeviceOperatePlaceId = string.Empty;

        /// <summary>
        /// One time picker per bell row; the bell combo boxes, delay spinners and picker arrays all
        /// have 24 slots, one per row.
        /// </summary>
        DateTimePicker[] BellTimePicker = new DateTimePicker[24];

        ComboBox[] cboCycle = new ComboBox[24];
        NumericUpDown[] nudDealy = new NumericUpDown[24];
        /// <summary>
        /// Byte buffer for the bell rows: 192 bytes is eight times the 24 rows.
        /// </summary>
        byte[] BellBytes = new byte[192];

        /// <summary>
        /// Twelve off-time pickers and check boxes, matched by twelve on-time pickers and check
        /// boxes below.
        /// </summary>
        DateTimePicker[] dtpTimerOffList = new DateTimePicker[12];
        CheckBox[] chkStatusOffList = new CheckBox[12];
        DateTimePicker[] dtpTimerOnList = new DateTimePicker[12];
        CheckBox[] chkStatusOnList = new CheckBox[12];
        /// <summary>
        /// Byte buffer for the timer rows: 96 bytes is eight times the 12 rows.
        /// </summary>
        byte[] timerBytes = new byte[96];

        /// <summary>
        /// Ten spinners and ten matching integer values for the unlock groups.
        /// </summary>
        NumericUpDown[] UnLockGroupList = new NumericUpDown[10];
        int[] UnLockGroupItems = new int[10];

        /// <summary>
        /// Ten message records and ten message items, one per device message slot.
        /// </summary>
        DeviceMessageRecord[] DeviceMessages = new DeviceMessageRecord[10];
        DeviceMessage[] messageItems = new DeviceMessage[10];

        BackgroundWorker AttImageBW = null;
        int ImageCount = 0; 
        private int reloadTimes = 0;
        bool _getUserPhoto = false;
        bool isExistUserFromDB = true;
        private int dataChunk = 0;

        /// <summary>
        /// Localization runs right after InitializeComponent, because Translate writes to controls
        /// that only exist once the designer code has created them.
        /// </summary>
        public DeviceForm()
        {
            InitializeComponent();
            Translate();
            
            // This literal English text is set after Translate, so it is not localized.
            deviceFrameworkLabel.Text = "Device Status";
            // The connect dialog is owned by this form, so it stays above it.
            ConnectForm = new LORVIRO.DeviceForms.ConnectDeviceForm();
            ConnectForm.Owner = this;
            currentDeviceToolStripStatusLabel.Text = string.Empty;

            // The pass-time, group-time and area-time event handlers are wired once, here in the
            // constructor, before the form loads.
            BindPassTimeEvent();
            BindGroupTimeEvent();
            BindAreaTimeEvent();

            // Subscribe before CreateMainMenu so the handler is already in place when the user
            // selector builds its menu.
            userSelector.SelectedUserChanged += new EventHandler(userSelector_SelectedUserChanged);
            userSelector.CreateMainMenu();
        }
        /// <summary>
        /// Calls base.Translate first, then sets every caption, tooltip and combo list from the Res
        /// resources, and ends by resetting the device counters to zero.
        /// </summary>
        protected  override void Translate()//设备管理
        {
            base.Translate();
            this.Text = Res.Labels.DeviceManagementTooltipText;
            operateDeviceToolStripMenuItem.Text = Res.Labels.Operate;

            deviceOptionsNormalTabPage.Text = Res.Labels.Normal;
            deviceOptionsAdvancedTabPage.Text = Res.Labels.AdvancedOption;
            bellTabPage.Text = Res.Labels.Bell;
            monitorTabPage.Text = Res.Labels.Monitoring;

            syncDatetimeLink.Text = Res.Labels.SyncDeviceTime;
            setDeviceDateTimeToolStripMenuItem.Text = Res.Labels.SyncDeviceTime;
            restartDeviceLink.Text = Res.Labels.RebootDevice;

            userSyncToolStripButton.Text = Res.Labels.UserSyn;
            userSyncToolStripButton.ToolTipText = Res.Labels.UserSynTooltipText;
            getNewlyRecordsLink.Text = Res.Labels.GetNewlyRecords;
            getNewAttToolStripMenuItem.Text = Res.Labels.GetNewlyRecords;
            getAllRecordsLink.Text = Res.Labels.GetAllRecords;
            emptyAllEnrollsLink.Text = Res.Labels.EmptyAllEnroll;
            emptyAllRecordsLink.Text = Res.Labels.EmptyAllRecords;
            emptyAttToolStripMenuItem.Text = Res.Labels.EmptyAllRecords;
            getAllEnrollsLink.Text = Res.Labels.GetAllEnrolls;
            getEnrollToolStripMenuItem.Text = Res.Labels.GetAllEnrolls;
            setAllEnrollsLink.Text = Res.Labels.SetAllEnrolls;
            uploadToolStripMenuItem.Text = Res.Labels.SetAllEnrolls;
            emptyAllOperateRightLink.Text = Res.Labels.CancelPrivilege;
            emptyOperateRightToolStripMenuItem.Text = Res.Labels.CancelPrivilege;
            emptyDeviceDataLink.Text = Res.Labels.EmptyDeviceData;
            emptyDeviceDataToolStripMenuItem.Text = Res.Labels.EmptyDeviceData;

            setDeviceDisplayLink.Text = Res.Labels.Apply;

            getDeviceTextLink.Text = Res.Labels.Get;
            setDeviceTextLink.Text = Res.Labels.Set;

            lbl_SetStandbyTitle.Text = Res.Labels.Set;
            lbl_GetStandbyTitle.Text = Res.Labels.Get;

            lbl_SoundType.Text = Res.Labels.SoundType;
            lbl_UploadSound.Text = Res.Labels.UploadSound;
            lbl_AudioInfo.Text = Res.Labels.AudioInfo;

            previousToolStripButton.Text = Res.Labels.Return;
            nextToolStripSplitButton.Text = Res.Labels.Forward;

            dmsRefreshToolStripButton.Text = Res.Labels.Refresh;
            refreshToolStripMenuItem.Text = Res.Labels.Refresh;
            dmsDelToolStripButton.Text = Res.Labels.Delete;
            deleteToolStripMenuItem.Text = Res.Labels.Delete;
            dmsEditToolStripButton.Text = Res.Labels.Edit;
            dmsNewToolStripButton.Text = Res.Labels.New;

            setDoorOpenLink.Text = Res.Labels.OpenDoorLabel;
            setDoorForceOpenLink.Text = Res.Labels.KeepOpen;
            setDoorForceCloseLink.Text = Res.Labels.KeepClose;
            setDoorAutoLink.Text = Res.Labels.AutomaticMode;
            setDoorCancelWarnLink.Text = Res.Labels.CancelAlarm;
            getDoorStatusLink.Text = Res.Labels.ShowStatus;
            lock2OpenLinkLabel.Text = Res.Labels.OpenDoorLabel;
            lock2KeepOpenLinkLabel.Text = Res.Labels.KeepOpen;
            lock2KeepCloseLinkLabel.Text = Res.Labels.KeepClose;
            lock2AutoLinkLabel.Text = Res.Labels.AutomaticMode;
            lock2GetStatusLinkLabel.Text = Res.Labels.ShowStatus;

            lock1AutoMsgLabel.Text = Res.Messages.LockAutoMsg;
            lock2AutoMsgLabel.Text = Res.Messages.LockAutoMsg;
            lock1OpenMsgLabel.Text = Res.Messages.LockOpenMsg;
            lock2OpenMsgLabel.Text = Res.Messages.LockOpenMsg;
            lock1StatusMsgLabel.Text = Res.Messages.LockStatusMsg;
            lock2StatusMsgLabel.Text = Res.Messages.LockStatusMsg;

            mondayLabel.Text = Res.Labels.Monday;
            tuesdayLabel.Text = Res.Labels.Tuesday;
            wednesdayLabel.Text = Res.Labels.Wednesday;
            thursdayLabel.Text = Res.Labels.Thursday;
            fridayLabel.Text = Res.Labels.Friday;
            saturdayLabel.Text = Res.Labels.Saturday;
            sundayLabel.Text = Res.Labels.Sunday;

            getAccessControlSettingsLink.Text = Res.Labels.GetFromDevice;
            setAccessControlSettingsLink.Text = Res.Labels.UploadToDevice;

            getPassTimeLink.Text = Res.Labels.GetFromDevice;
            setPassTimeLink.Text = Res.Labels.UploadToDevice;

            getGroupTimeLink.Text = Res.Labels.GetFromDevice;
            setGroupTimeLink.Text = Res.Labels.UploadToDevice;

            getAreaTimeLink.Text = Res.Labels.GetFromDevice;
            setAreaTimeLink.Text = Res.Labels.UploadToDevice;

            setUsersAccessLink.Text = Res.Labels.UploadToDevice;

            setUnlockGroupLink.Text = Res.Labels.UploadToDevice;
            getUnlockGroupLink.Text = Res.Labels.GetFromDevice;

            // Both validity date pickers use the same localized date format, so their displayed
            // dates match.
            validDatePicker.CustomFormat = Res.Att.DateFormat;
            invalidDatePicker.CustomFormat = Res.Att.DateFormat;

            unlockGroupTabPage.Text = Res.Labels.MultOpenSettings;
            userUnlockGroupLabel.Text = Res.Labels.UserGroup;

            getBellZDC2911Link.Text = Res.Labels.GetFromDevice;
            setBellZDC2911Link.Text = Res.Labels.UploadToDevice;

            bellTimeItemLabel.Text = Res.Labels.Item;
            bellTimeLabel.Text = Res.Labels.BellTime;
            lbl_Cycle.Text = Res.Labels.Cycle;
            lbl_Delay.Text = Res.Labels.Delay;

            lbl_TimerOffNum.Text = Res.Labels.Item;
            lbl_TimerOff.Text = Res.Labels.Time;
            lbl_StatusOff.Text = Res.Labels.TimerStatus;

            lbl_TimerOnNum.Text = Res.Labels.Item;
            lbl_TimerOn.Text = Res.Labels.Time;
            lbl_StatusOn.Text = Res.Labels.TimerStatus;

            lbl_GetTimerOnOff.Text = Res.Labels.GetFromDevice;
            lbl_SetTimerOnOff.Text = Res.Labels.UploadToDevice;

            group_TimerOn.Text = Res.Labels.TimerBoot;
            group_TimerOff.Text = Res.Labels.TimerShutdown;

            messageTabPage.Text = Res.Labels.DeviceMessage;
            getMessageLink.Text = Res.Labels.GetFromDevice;
            setMessageLink.Text = Res.Labels.UploadToDevice;

            messageTargetLabel.Text = Res.Labels.Target;
            messageStarttimeLabel.Text = Res.Labels.FromTime;
            messageContentLabel.Text = Res.Labels.Content;
            messageEndTimeLabel.Text = Res.Labels.EndTime;
            messageSoundLabel.Text = Res.Labels.PlayNotifySound;
            deviceMessageTitleLabel.Text = Res.Labels.DeviceMessageTitle;
            shutdownToolStripMenuItem.Text = Res.Labels.Shutdown;

            placeNameLabel.Text = string.Empty;

            logSchedulerTabPage.Text = Res.Labels.LogScheduler;
            logSchedulerTitleLabel.Text = Res.Labels.LogSchedulerTitle;
            applyLogSchedulerLink.Text = Res.Labels.Apply;
            enabledLogSchedulerRadioButton.Text = Res.Labels.EnabledLogScheduler;
            disabledLogSchedulerRadioButton.Text = Res.Labels.DisabledLogScheduler;
            logSchedulerAtLabel.Text = Res.Labels.At;
            logSchedulerDeviceGroupBox.Text = Res.Labels.SelectDevices;

            string minute = Res.Att.Minute;
            // The items are appended in this order, so the index is fixed: 0 is every day, 1 every
            // week, 2 every month, and 3 to 6 are intervals of 3, 10, 30 and 60 minutes.
            logSchedulerPeriodComboBox.Items.AddRange(new object[]{
                Res.Att.EveryDay,
                Res.Att.EveryWeek,
                Res.Att.EveryMonth,
                string.Format("3 {0}", minute),
                string.Format("10 {0}", minute),
                string.Format("30 {0}", minute),
                string.Format("60 {0}", minute)
            });

            logSchedulerSyncTimeCheckBox.Text = Res.Labels.SyncDeviceTime;

            lockAntiPassbackLabel.Text = Res.Labels.AntiPassback;
            // Index 0 disables anti-passback, 1 is enabled for Out, 2 is enabled for In.
            AntiPassbackItem.Items.AddRange(new object[]{
                Res.Labels.Disable,
                Res.Labels.Enable+"(Out)",
                Res.Labels.Enable+"(In)"});

            lbl_MonitorType.Text = Res.Labels.MonitorMode;
            lbl_UDPPort.Text = Res.Labels.UDPPort;
            lbl_SerialPort.Text = Res.Labels.SerialPort;
            lbl_Baudrate.Text = Res.Labels.Baudrate;
            showAdvanceMonitorButton.Text = Res.Labels.Display;
            nomalRadioButton.Text = Res.Labels.NormalMonitor;
            advancedMonitorRadioButton.Text = Res.Labels.AdvancedMonitor;
            getPhotoRecordsLink.Text = Res.Labels.GetAttImage;
            playNotifySoundCheckBox.Text = Res.Labels.PlayNotifySound;
            customMusicCheckBox.Text = Res.Labels.CustomSound;

            logSchedulerWriteToFilesPictureBox.Image = Res.Images.UserCardFolder_16;
            logSchedulerWriteToFilesCheckBox.Text = Res.Labels.LogSchedulerWriteToFiles;
            writeToFilesGroupBox.Text = Res.Labels.LogSchedulerWriteToFiles;
            writeToFilesExcelRadioButton.Text = Res.Labels.LogSchedulerWriteToExcelFiles;
            writeToFilesTextRadioButton.Text = Res.Labels.LogSchedulerWriteToTextFiles;

            batchConnectToolStripMenuItem.Text = Res.Labels.BatchConnect;
            fullConnectToolStripMenuItem.Text = Res.Labels.ConnectAllDevice;

            logSchedulerDeviceSelectAllLinkLabel.Text = Res.Labels.SelectAll;
            logSchedulerDeviceSelectInvertLinkLabel.Text = Res.Labels.SelectInvert;

            selectAllDeviceToolStripMenuItem.Text = Res.Labels.SelectAll;
            selectInvertToolStripMenuItem.Text = Res.Labels.SelectInvert;

            mdoOperateOptionGroupBox.Text = Res.Labels.Operate;
            mdoGetAllEnrollsLink.Text = Res.Labels.GetAllEnrolls;
            mdoGetAllRecordsLink.Text = Res.Labels.GetAllRecords;
            mdoGetNewlyRecordsLink.Text = Res.Labels.GetNewlyRecords;
            mdoSetAllEnrollsLink.Text = Res.Labels.SetAllEnrolls;
            mdoRetryTimesLabel.Text = Res.Labels.RetryTimes;

            multiDeviceOperateTabPage.Text = Res.Labels.MultiOperate;
            mdoLogOptionGroupBox.Text = Res.Labels.LogTitle;
            mdoSpanTimesLabel.Text = Res.Labels.TimeSpanSecond;

            getRecordPhotoInLogSchedulerCheckBox.Text = Res.Labels.GetAttImage;
            emptyRecordsInLogSchedulerCheckBox.Text = Res.Labels.EmptyAllRecords;

            Lock2OperateGroupBox.Text = Res.Labels.AccessControl2;
            Lock1OperateGroupBox.Text = Res.Labels.AccessControl1;

            lockMultOpenLabel.Text = Res.Labels.MultOpen;
            lock1OpenDoorDelayLabel.Text = Res.Labels.OpenDoorTime;
            lock2OpenDoorDelayLabel.Text = Res.Labels.OpenDoorTime;
            lock1OpenDoorOvertimeAlarmLabel.Text = Res.Labels.OpenDoorOvertimeAlarm;
            lock2OpenDoorOvertimeAlarmLabel.Text = Res.Labels.OpenDoorOvertimeAlarm;
            lock1IllegalOpenDoorDelayLabel.Text = Res.Labels.IllegalOpenDoorTime;
            lock2IllegalOpenDoorDelayLabel.Text = Res.Labels.IllegalOpenDoorTime;
            lock1CheckDoorStatusLabel.Text = Res.Labels.CheckDoorStatus;
            lock2CheckDoorStatusLabel.Text = Res.Labels.CheckDoorStatus;
            lockLinkageGroupBox.Text = Res.Labels.Linkage;
            lockLinkageAlarmLabel.Text = Res.Labels.Alarm;
            lockLinkageOpenLabel.Text = Res.Labels.OpenDoorLabel;
            lockFireAlarmLabel.Text = Res.Labels.FireAlarm;
            lockEnableRealyAlarmLabel.Text = Res.Labels.EnableRealyAlarm;
            lockEnableAntiHijackLabel.Text = Res.Labels.EnableAntiHijack;
            lockWiegandTypeLabel.Text = Res.Labels.WiegandType;
            lock1AutoUnlockPassGroupLabel.Text = Res.Labels.AutoUnlock1PassGroup;
            lock2AutoUnlockPassGroupLabel.Text = Res.Labels.AutoUnlock2PassGroup;
            lockHijackFpNoLabel.Text = Res.Labels.HijackFpNo;
            lockHijackGroupBox.Text = Res.Labels.Hijack;
            lockHijackOpenLabel.Text = Res.Labels.OpenDoorLabel;
            lockHijackPasswordLabel.Text = Res.Labels.HijackPassword;
            lockHijackAlarmLabel.Text = Res.Labels.Alarm;

            // This replaces the UserGroup caption that was set on the same label earlier in this
            // method, so DeviceUserGroup is what is shown.
            userUnlockGroupLabel.Text = Res.Labels.DeviceUserGroup;
            userPassZoneLabel.Text = Res.Labels.AcTimezone;

            lbl_ValidDate.Text = Res.Labels.ValidDate;
            lbl_InvalidDate.Text = Res.Labels.InvalidDate;
            chk_AccessControl1.Text = Res.Labels.AccessControl1;
            chk_AccessControl2.Text = Res.Labels.AccessControl2;
            chk_ValidityPeriod.Text = Res.Labels.ValidityPeriod;
            lockPermissionGroupBox.Text = Res.Labels.LockPermission;

            passTimeTabPage.Text = Res.Labels.PassSegment;
            groupTimeTabPage.Text = Res.Labels.PassGroup;
            areaTimeTabPage.Text = Res.Labels.PassZone;

            passSegmentLabel.Text = Res.Labels.PassSegment;
            passGroupLabel.Text = Res.Labels.PassGroup;
            passZoneLabel.Text = Res.Labels.PassZone;

            unlockGroupTitleLabel.Text = Res.Labels.MultOpenSettings;

            passSegmentTitleLabel.Text = Res.Labels.PassSegmentTitle;
            passSegmentSummaryLabel.Text = Res.Labels.PassSegmentSummary;
            passGroupTitleLabel.Text = Res.Labels.PassGroupTitle;
            passGroupSummaryLabel.Text = Res.Labels.PassGroupSummary;
            passZoneTitleLabel.Text = Res.Labels.PassZoneTitle;
            passZoneSummaryLabel.Text = Res.Labels.PassZoneSummary;

            accessControlSettingsTabPage.Text = Res.Labels.AccessControlTab;
            deviceOptionsTabPage.Text = Res.Labels.DeviceOptionsTab;
            shutdownDeviceLink.Text = Res.Labels.TurnOffDevice;

            optionToolStripMenuItem.Text = Res.Labels.ConnectionOptions;

            // Each counter label starts as "caption: 0", for example "Number of users: 0", until
            // device data fills it.
            deviceUsersCountLabel.Text = string.Format("{0}: {1}", Res.Labels.NumberOfUsers, 0);
            deviceFingerprintCountLabel.Text = string.Format("{0}: {1}", Res.Labels.NumberOfFingerprints, 0);
            deviceCardsCountLabel.Text = string.Format("{0}: {1}", Res.Labels.NumberOfCards, 0);
            devicePasswordCountLabel.Text = string.Format("{0}: {1}", Res.Labels.NumberOfPasswords, 0);
            deviceNewlyRecordsLabel.Text = string.Format("{0}: {1}", Res.Labels.NumberOfNewlyRecords, 0);
            deviceAllRecordsLabel.Text = string.Format("{0}: {1}", Res.Labels.NumberOfAllRecords, 0);
            deviceManagersCountLabel.Text = string.Format("{0}: {1}", Res.Labels.NumberOfAdministrators, 0);
        }

        /// <summary>
        /// The device buttons are built after the search button is created, and the bell, timer,
        /// unlock-group and message controls are set up before the monitor settings are bound and
        /// applied.
        /// </summary>
        private void DeviceForm_Load(object sender, EventArgs e)
        {
            SetLocation();
            CreateSearchDeviceButton();
            InitDeviceButtons();
            InitBellTimeControls();
            InitTimerControls();
            InitUnLockGroupPanel();
            InitDeviceMessageControls();
            BindMonitorSettings();
            SetMonitorStatus();

            monitorPanel.Enabled = true;
            // Monitoring may already be running when the app starts, so Start and Stop are enabled
            // as opposites of AutoMonitorOnAppStartup: with auto-start on, only Stop is clickable.
            advancedMonitorRadioButton.Checked = UserSettings.Instance.AdvancedMonitor;
            startMonitorButton.Enabled = !UserSettings.Instance.AutoMonitorOnAppStartup;
            stopMonitorButton.Enabled = UserSettings.Instance.AutoMonitorOnAppStartup;
            // The advanced monitor button is shown only when monitoring auto-starts and advanced
            // mode is on.
            if (UserSettings.Instance.AutoMonitorOnAppStartup && UserSettings.Instance.AdvancedMonitor) showAdvanceMonitorButton.Visible = true;

            mdoSpanTimeNumericUpDown.Value = UserSettings.Instance.MultiDeviceOperateSpanSecond;
            mdoRetryTimesNumericUpDown.Value = UserSettings.Instance.MultiDeviceOperateRetryTimes;

            cbo_MonitorMode.SelectedIndex = UserSettings.Instance.MonitorMode;
            // A stored baud rate of 0 is treated as unset and selects the first list item; any
            // other value is matched against the combo's items.
            if (UserSettings.Instance.SerialBaudrate == 0)
            {
                cbo_Baudrate.SelectedIndex = 0;
            }
            else
            {
                cbo_Baudrate.SelectedItem = UserSettings.Instance.SerialBaudrate;
            }
        }

        /// <summary>
        /// Adds a button for CurrentDevice, or re-binds an existing one. A new device that has
        /// never been searched gets no button at all.
        /// </summary>
        private void AddDeviceButton()
        {
            if ((CurrentDevice.IsNew) && (!CurrentDevice.TrySearch)) return;//新设备且未连接，不显示到界面

            {
                // If a button already exists for a device with the same CreateDate, its Tag is
                // pointed at CurrentDevice and nothing else changes, so no duplicate button is
                // added.
                foreach (Control control in devicePanel.Controls)
                {
                    if (control is Button)
                    {
                        if (control.Tag != null && control.Tag is Device)
                        {
                            Device device = control.Tag as Device;
                            if (CurrentDevice.CreateDate == device.CreateDate)
                            {
                                control.Tag = CurrentDevice;
                                return;
                            }
                        }
                    }
                }
                int count = Device.Devices.Count;
                // Buttons shrink from 72 to 64 pixels once there are more than five devices. When
                // the count reaches exactly six, every button is rebuilt so the older ones pick up
                // the smaller size, instead of one button being appended.
                if (count == 6)
                {
                    InitDeviceButtons();
                    return;
                }
                else
                {
                    // The new button is selected right away and its tooltip is set.
                    Button b = CreateDeviceButton(CurrentDevice);

                    devicePanel.Controls.Add(b);
                    DeviceClick(b);

                    SetDeviceTip(CurrentDevice);
                }
            }
        }
        /// <summary>
        /// Clears the panel and creates one button per device whose DN lies within Guider's
        /// operable range. Both bounds are inclusive, so a DN equal to either bound is kept.
        /// </summary>
        private void InitDeviceButtons()
        {
            devicePanel.Controls.Clear();

            foreach (Device device in Device.Devices)
            {
                int dn = device.DN;
                if (dn < Guider.OperableDeviceStartDN || dn > Guider.OperableDeviceEndDN) continue;
                devicePanel.Controls.Add(CreateDeviceButton(device));
                SetDeviceTip(device);
            }

            // The first button, if any, becomes the selected device; with no operable devices
            // nothing is selected.
            if (devicePanel.Controls.Count > 0)
            {
                DeviceClick(devicePanel.Controls[0] as Button);
            }
        }
        /// <summary>
        /// Subscribes the form to the device's Changed event and builds a flat button whose icon
        /// and caption come from SetDeviceButtonInfo.
        /// </summary>
        private Button CreateDeviceButton(Device device)
        {
            device.Changed += new EventHandler(Device_Changed);

            DoubleClickButton deviceButton = new DoubleClickButton();
            deviceButton.FlatStyle = FlatStyle.Flat;
            deviceButton.FlatAppearance.BorderColor = System.Drawing.Color.RoyalBlue;
            deviceButton.Size = new System.Drawing.Size(72, 72);
            // The button is 72 by 72 pixels with up to five devices, and 64 by 64 with six or
            // more.
            if (Device.Devices.Count > 5)
                deviceButton.Size = new System.Drawing.Size(64, 64);
            deviceButton.UseVisualStyleBackColor = true;
            deviceButton.TextImageRelation = TextImageRelation.ImageAboveText;
            deviceButton.BackgroundImageLayout = ImageLayout.None;
            // The background image starts unchecked; the select-all and invert handlers switch it
            // to show whether the device is in CheckedDeviceCollection.
            deviceButton.BackgroundImage = Res.Images.CheckBox_unchecked;
            // The click handler is attached to MouseUp, not Click, so it receives the mouse button
            // and position.
            deviceButton.MouseUp += new MouseEventHandler(deviceButton_Click);
            deviceButton.DoubleClick += new EventHandler(deviceButton_DoubleClick);

            SetDeviceButtonInfo(deviceButton, device);

            return deviceButton;
        }
        /// <summary>
        /// A double-click makes the button's device current, records the button as selected, and
        /// then refreshes. The device is read from Tag, so it is null if the Tag holds no Device.
        /// </summary>
        void deviceButton_DoubleClick(object sender, EventArgs e)
        {
            Button button = sender as Button;
            Device device = button.Tag as Device;
            CurrentDevice = device;
            CurrentSelectedButton = button;
            DeviceRefresh();
        }
        /// <summary>
        /// Changed may be raised on a worker thread. In that case the same handler is re-entered
        /// through Invoke on the UI thread, and only the UI-thread branch touches controls.
        /// </summary>
        void Device_Changed(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                DeviceChangedCallBack cb = new DeviceChangedCallBack(Device_Changed);
                this.Invoke(cb, new object[] { sender, e });
            }
            else
            {
                Device device = sender as Device;
                // Updates the device's button icon and caption, then rebinds the control panel for
                // that device.
                SetDeviceButtonInfo(device);
                BindDeviceControlPanel(device, true);
            }
        }
        /// <summary>
        /// Sets the icon and caption of one device button. The icon checks run in order and the
        /// last match wins, so busy beats offline, offline beats online, and online beats unknown;
        /// for example, an online and busy device shows the busy icon.
        /// </summary>
        void SetDeviceButtonInfo(Button button, Device device)
        {
            // FindDeviceButton returns null when the device has no button, so this call does
            // nothing in that case.
            if (button == null) return;
            button.Image = Res.Images.DeviceUnknown;
            if (device.IsOnline) button.Image = Res.Images.DeviceOnline;
            if (device.TrySearch && !device.IsOnline) button.Image = Res.Images.DeviceOffline;
            if (device.IsBusy) button.Image = Res.Images.DeviceBusy;
            // With six or more devices the icon is rescaled and the summary control's counts are
            // recomputed.
            if (Device.Devices.Count > 5)
            {
                button.Image = new Bitmap(button.Image, new Size(BellGroupCount, BellGroupCount));
                SetSearchButtonInfoControl();
            }
            // The caption is "place name#DN", for example a device with DN 3 in a named place
            // shows "Name#3". If no place is found, the generic Device label is used instead of
            // the place name.
            string buttonText = Res.Labels.Device;
            // If anything here throws InvalidOperationException, the error is ignored and the
            // button keeps its previous Text and Tag.
            try
            {
                Place place = Place.GetPlace(device.PlaceId);
                if (place != null) buttonText = place.Name;
                button.Text = buttonText + "#" + device.DN.ToString();
                button.Tag = device;
                if (Device.Devices.Count > 5)
                {
                    // The summary control shown for large device lists also displays the caption
                    // of the button last updated.
                    searchDeviceButtonInfoControl.CurrentDeviceInfo = button.Text;
                }
            }
            catch (InvalidOperationException)
            {
            }
        }
        /// <summary>
        /// Counts the operable devices, using the same DN range as InitDeviceButtons, into online,
        /// offline and unknown. Busy devices count as online. Offline means searched but not
        /// online, and everything else is unknown. For example, one busy, one searched-but-offline
        /// and one never-searched device give 1, 1 and 1.
        /// </summary>
        private void SetSearchButtonInfoControl()
        {
            searchDeviceButtonInfoControl.Visible = true;
            int online = 0;
            int offline = 0;
            int unknow = 0;

            foreach (Device device in Device.Devices)
            {
                int dn = device.DN;
                if (dn < Guider.OperableDeviceStartDN || dn > Guider.OperableDeviceEndDN) continue;
                if (device.IsOnline || device.IsBusy) online++;
                else
                {
                    if (device.TrySearch && !device.IsOnline) offline++;
                    else unknow++;
                }
            }
            searchDeviceButtonInfoControl.OnlineCount = online;
            searchDeviceButtonInfoControl.OfflineCount = offline;
            searchDeviceButtonInfoControl.UnknowCount = unknow;
        }
        /// <summary>
        /// Finds this device's button by CreateDate and updates it, doing nothing if no button
        /// exists.
        /// </summary>
        private void SetDeviceButtonInfo(Device device)
        {
            SetDeviceButtonInfo(FindDeviceButton(device) as Button, device);
        }
        /// <summary>
        /// Matches on CreateDate rather than on the object itself, so a new Device instance with
        /// the same CreateDate still finds its button. Returns null when nothing matches.
        /// </summary>
        private Control FindDeviceButton(Device device)
        {
            Control c = null;
            foreach (Control control in devicePanel.Controls)
            {
                if (control is Button)
                {
                    if (control.Tag != null && control.Tag is Device)
                    {
                        Device d = control.Tag as Device;
                        if (device.CreateDate == d.CreateDate)
                        {
                            c = control;
                            break;
                        }
                    }
                }
            }
            return c;
        }

        /// <summary>
        /// Checks every button whose device PlaceId equals CurrentBatchDeviceOperatePlaceId and
        /// adds its DN once. Buttons that are already checked stay checked, because this method
        /// never unchecks anything.
        /// </summary>
        private void SelectDeviceByPlaceID()
        {
            foreach (Control control in devicePanel.Controls)
            {
                if (control is Button)
                {
                    if (control.Tag != null && control.Tag is Device)
                    {
                        Device d = control.Tag as Device;
                        if (d.PlaceId.Equals(CurrentBatchDeviceOperatePlaceId))
                        {
                            control.BackgroundImage = Res.Images.CheckBox_checked;

                            if (!CheckedDeviceCollection.Contains(d.DN))
                            {
                                CheckedDeviceCollection.Add(d.DN);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Checks every device button and adds each DN to CheckedDeviceCollection, skipping any DN
        /// already present.
        /// </summary>
        private void selectAllDeviceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            foreach (Control control in devicePanel.Controls)
            {
                if (control is Button)
                {
                    if (control.Tag != null && control.Tag is Device)
                    {
                        Device d = control.Tag as Device;
                        control.BackgroundImage = Res.Images.CheckBox_checked;
                        if (!CheckedDeviceCollection.Contains(d.DN))
                        {
                            CheckedDeviceCollection.Add(d.DN);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Flips each button's check state: a DN in the list is removed and shown unchecked, and
        /// any other DN is added and shown checked. For example, with devices 1, 2 and 3 and only 2
        /// checked, the result is 1 and 3 checked.
        /// </summary>
        private void selectInvertToolStripMenuItem_Click(object sender, EventArgs e)
        {
            foreach (Control control in devicePanel.Controls)
            {
                if (control is Button)
                {
                    if (control.Tag != null && control.Tag is Device)
                    {
                        Device d = control.Tag as Device;
                        if (CheckedDeviceCollection.Contains(d.DN))
                        {
                            CheckedDeviceCollection.Remove(d.DN);
                            control.BackgroundImage = Res.Images.CheckBox_unchecked;
                        }
                        else
                        {
                            CheckedDeviceCollection.Add(d.DN);
                            control.BackgroundImage = Res.Images.CheckBox_checked;
                        }
                    }
                }
            }
        }
    }
}
