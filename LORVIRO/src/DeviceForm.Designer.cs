namespace LORVIRO
{
    partial class DeviceForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.dmsToolStrip = new System.Windows.Forms.ToolStrip();
            this.previousToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.nextToolStripSplitButton = new System.Windows.Forms.ToolStripSplitButton();
            this.dmsToolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.dmsNewToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.dmsEditToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.dmsDelToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.dmsRefreshToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.userSyncToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.reloadDeviceToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.deviceStatusStrip = new System.Windows.Forms.StatusStrip();
            this.currentDeviceToolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.deviceToolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.deviceToolStripProgressBar = new System.Windows.Forms.ToolStripProgressBar();
            this.deviceContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.refreshToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.batchConnectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fullConnectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.operateDeviceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.shutdownToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.selectAllDeviceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.selectInvertToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.optionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.getNewAttToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.getEnrollToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.uploadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.setDeviceDateTimeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.emptyAttToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.emptyOperateRightToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.emptyDeviceDataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.deviceListTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.searchDeviceButtonFlowLayouPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.devicePanel = new System.Windows.Forms.FlowLayoutPanel();
            this.deviceTabControl = new System.Windows.Forms.TabControl();
            this.deviceOptionsTabPage = new System.Windows.Forms.TabPage();
            this.accessControlTabPage = new System.Windows.Forms.TabPage();
            this.deviceOptionsInTabControl = new System.Windows.Forms.TabControl();
            this.accessControlInTabControl = new System.Windows.Forms.TabControl();
            this.deviceOptionsNormalTabPage = new System.Windows.Forms.TabPage();
            this.normalDeviceContainerPanel = new System.Windows.Forms.Panel();
            this.normalDeviceStatusPanel = new System.Windows.Forms.Panel();
            this.placePictureBox = new System.Windows.Forms.PictureBox();
            this.placeNameLabel = new System.Windows.Forms.Label();
            this.deviceFrameworkVersionIcon = new System.Windows.Forms.PictureBox();
            this.deviceFrameworkLabel = new System.Windows.Forms.Label();
            this.normalDeviceStatusLabel = new System.Windows.Forms.Label();
            this.deviceUsersCountLabel = new System.Windows.Forms.Label();
            this.deviceManagersCountLabel = new System.Windows.Forms.Label();
            this.deviceFingerprintCountLabel = new System.Windows.Forms.Label();
            this.deviceFaceCountLabel = new System.Windows.Forms.Label();
            this.deviceCardsCountLabel = new System.Windows.Forms.Label();
            this.devicePasswordCountLabel = new System.Windows.Forms.Label();
            this.deviceNewlyRecordsLabel = new System.Windows.Forms.Label();
            this.deviceAllRecordsLabel = new System.Windows.Forms.Label();
            this.syncDatetimeIcon = new System.Windows.Forms.PictureBox();
            this.syncDatetimeLink = new System.Windows.Forms.LinkLabel();
            this.shutdownDeviceIcon = new System.Windows.Forms.PictureBox();
            this.shutdownDeviceLink = new System.Windows.Forms.LinkLabel();
            this.qrCodePictureBox = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.getNewlyRecordsLink = new System.Windows.Forms.LinkLabel();
            this.label2 = new System.Windows.Forms.Label();
            this.getAllRecordsLink = new System.Windows.Forms.LinkLabel();
            this.label3 = new System.Windows.Forms.Label();
            this.getPhotoRecordsLink = new System.Windows.Forms.LinkLabel();
            this.getUserPhotoCheckBox = new System.Windows.Forms.CheckBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.getAllEnrollsLink = new System.Windows.Forms.LinkLabel();
            this.label4 = new System.Windows.Forms.Label();
            this.setAllEnrollsLink = new System.Windows.Forms.LinkLabel();
            this.label5 = new System.Windows.Forms.Label();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.emptyAllRecordsLink = new System.Windows.Forms.LinkLabel();
            this.label6 = new System.Windows.Forms.Label();
            this.emptyAllEnrollsLink = new System.Windows.Forms.LinkLabel();
            this.label7 = new System.Windows.Forms.Label();
            this.emptyAllOperateRightLink = new System.Windows.Forms.LinkLabel();
            this.deviceOptionsAdvancedTabPage = new System.Windows.Forms.TabPage();
            this.advancedDeviceContainerPanel = new System.Windows.Forms.Panel();
            this.advancedOptionPictureBox = new System.Windows.Forms.PictureBox();
            this.emptyDeviceDataLink = new System.Windows.Forms.LinkLabel();
            this.emptyDeviceDataSummaryLabel = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.changeDeviceDisplayLabel = new System.Windows.Forms.Label();
            this.deviceDisplayTrackBar = new System.Windows.Forms.TrackBar();
            this.deviceDisplayValueLabel = new System.Windows.Forms.Label();
            this.setDeviceDisplayLink = new System.Windows.Forms.LinkLabel();
            this.deviceDispalyTextLabel = new System.Windows.Forms.Label();
            this.deviceTextTextBox = new System.Windows.Forms.TextBox();
            this.getDeviceTextLink = new System.Windows.Forms.LinkLabel();
            this.setDeviceTextLink = new System.Windows.Forms.LinkLabel();
            this.lbl_DeviceStandbyTitle = new System.Windows.Forms.Label();
            this.txt_StandbyTitle = new System.Windows.Forms.TextBox();
            this.lbl_GetStandbyTitle = new System.Windows.Forms.LinkLabel();
            this.lbl_SetStandbyTitle = new System.Windows.Forms.LinkLabel();
            this.lbl_SoundType = new System.Windows.Forms.Label();
            this.cbo_SoundType = new System.Windows.Forms.ComboBox();
            this.lbl_UploadSound = new System.Windows.Forms.LinkLabel();
            this.lbl_AudioInfo = new System.Windows.Forms.Label();
            this.restartDeviceLink = new System.Windows.Forms.LinkLabel();
            this.bellTabPage = new System.Windows.Forms.TabPage();
            this.bellContainerPanel = new System.Windows.Forms.Panel();
            this.label43 = new System.Windows.Forms.Label();
            this.label44 = new System.Windows.Forms.Label();
            this.bellPanelZDC2911 = new System.Windows.Forms.Panel();
            this.bellTimeItemLabel = new System.Windows.Forms.Label();
            this.bellTimeLabel = new System.Windows.Forms.Label();
            this.lbl_Cycle = new System.Windows.Forms.Label();
            this.lbl_Delay = new System.Windows.Forms.Label();
            this.bellItemsContainerPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.getBellZDC2911Link = new System.Windows.Forms.LinkLabel();
            this.setBellZDC2911Link = new System.Windows.Forms.LinkLabel();
            this.timerOnOffTabPage = new System.Windows.Forms.TabPage();
            this.timerContainerPanel = new System.Windows.Forms.Panel();
            this.label29 = new System.Windows.Forms.Label();
            this.panelTimerOnOff = new System.Windows.Forms.Panel();
            this.group_TimerOn = new System.Windows.Forms.GroupBox();
            this.lbl_TimerOnNum = new System.Windows.Forms.Label();
            this.lbl_TimerOn = new System.Windows.Forms.Label();
            this.lbl_StatusOn = new System.Windows.Forms.Label();
            this.timerOnItemsControlPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.group_TimerOff = new System.Windows.Forms.GroupBox();
            this.lbl_TimerOffNum = new System.Windows.Forms.Label();
            this.lbl_TimerOff = new System.Windows.Forms.Label();
            this.lbl_StatusOff = new System.Windows.Forms.Label();
            this.timerOffItemsControlPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.lbl_GetTimerOnOff = new System.Windows.Forms.LinkLabel();
            this.lbl_SetTimerOnOff = new System.Windows.Forms.LinkLabel();
            this.messageTabPage = new System.Windows.Forms.TabPage();
            this.messageContainerPanel = new System.Windows.Forms.Panel();
            this.deviceMessageTitleLabel = new System.Windows.Forms.Label();
            this.getMessageLink = new System.Windows.Forms.LinkLabel();
            this.setMessageLink = new System.Windows.Forms.LinkLabel();
            this.messageTargetLabel = new System.Windows.Forms.Label();
            this.messageStarttimeLabel = new System.Windows.Forms.Label();
            this.messageEndTimeLabel = new System.Windows.Forms.Label();
            this.messageContentLabel = new System.Windows.Forms.Label();
            this.messageSoundLabel = new System.Windows.Forms.Label();
            this.messageRecordPanel = new System.Windows.Forms.Panel();
            this.multiDeviceOperateTabPage = new System.Windows.Forms.TabPage();
            this.multiDeviceOperateTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.mdoOperateOptionGroupBox = new System.Windows.Forms.GroupBox();
            this.mdoLogOptionGroupBox = new System.Windows.Forms.GroupBox();
            this.mdoGetNewlyRecordsLink = new System.Windows.Forms.LinkLabel();
            this.straightLine4 = new RIMS.Controls.StraightLine();
            this.mdoGetAllRecordsLink = new System.Windows.Forms.LinkLabel();
            this.straightLine5 = new RIMS.Controls.StraightLine();
            this.mdoGetAllEnrollsLink = new System.Windows.Forms.LinkLabel();
            this.straightLine6 = new RIMS.Controls.StraightLine();
            this.mdoSetAllEnrollsLink = new System.Windows.Forms.LinkLabel();
            this.straightLine7 = new RIMS.Controls.StraightLine();
            this.mdoSpanTimesLabel = new System.Windows.Forms.Label();
            this.mdoSpanTimeNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.straightLine2 = new RIMS.Controls.StraightLine();
            this.mdoRetryTimesLabel = new System.Windows.Forms.Label();
            this.mdoRetryTimesNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.straightLine3 = new RIMS.Controls.StraightLine();
            this.mdoLogDataGridView = new System.Windows.Forms.DataGridView();
            this.mdoDatetimeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mdoLogItemColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lbl_ClearAll = new System.Windows.Forms.LinkLabel();
            this.logSchedulerTabPage = new System.Windows.Forms.TabPage();
            this.logSchedulerContainerPanel = new System.Windows.Forms.Panel();
            this.logSchedulerTitleBgPictureBox = new System.Windows.Forms.PictureBox();
            this.logSchedulerTitleLabel = new System.Windows.Forms.Label();
            this.enabledLogSchedulerRadioButton = new System.Windows.Forms.RadioButton();
            this.disabledLogSchedulerRadioButton = new System.Windows.Forms.RadioButton();
            this.logSchedulerPanel = new System.Windows.Forms.Panel();
            this.logSchedulerPeriodComboBox = new System.Windows.Forms.ComboBox();
            this.logSchedulerPeriodDayComboBox = new System.Windows.Forms.ComboBox();
            this.logSchedulerAtLabel = new System.Windows.Forms.Label();
            this.logS1TimeCheckBox = new System.Windows.Forms.CheckBox();
            this.logS1TimePicker = new System.Windows.Forms.DateTimePicker();
            this.logS2TimeCheckBox = new System.Windows.Forms.CheckBox();
            this.logS2TimePicker = new System.Windows.Forms.DateTimePicker();
            this.logS3TimeCheckBox = new System.Windows.Forms.CheckBox();
            this.logS3TimePicker = new System.Windows.Forms.DateTimePicker();
            this.logS4TimeCheckBox = new System.Windows.Forms.CheckBox();
            this.logS4TimePicker = new System.Windows.Forms.DateTimePicker();
            this.logS5TimeCheckBox = new System.Windows.Forms.CheckBox();
            this.logS5TimePicker = new System.Windows.Forms.DateTimePicker();
            this.logSchedulerDeviceGroupBox = new System.Windows.Forms.GroupBox();
            this.logSchedulerDeviceCheckedListBox = new System.Windows.Forms.CheckedListBox();
            this.logSchedulerDeviceSelectAllLinkLabel = new System.Windows.Forms.LinkLabel();
            this.logSchedulerDeviceSelectInvertLinkLabel = new System.Windows.Forms.LinkLabel();
            this.logSchedulerSyncTimePictureBox = new System.Windows.Forms.PictureBox();
            this.logSchedulerSyncTimeCheckBox = new System.Windows.Forms.CheckBox();
            this.logSchedulerWriteToFilesPictureBox = new System.Windows.Forms.PictureBox();
            this.logSchedulerWriteToFilesCheckBox = new System.Windows.Forms.CheckBox();
            this.writeToFilesGroupBox = new System.Windows.Forms.GroupBox();
            this.writeToFilesExcelRadioButton = new System.Windows.Forms.RadioButton();
            this.writeToFilesTextRadioButton = new System.Windows.Forms.RadioButton();
            this.writeToFilesSettingsButton = new System.Windows.Forms.Button();
            this.straightLine8 = new RIMS.Controls.StraightLine();
            this.getRecordPhotoInLogSchedulerCheckBox = new System.Windows.Forms.CheckBox();
            this.emptyRecordsInLogSchedulerCheckBox = new System.Windows.Forms.CheckBox();
            this.applyLogSchedulerLink = new System.Windows.Forms.LinkLabel();
            this.monitorTabPage = new System.Windows.Forms.TabPage();
            this.monitorPanel = new System.Windows.Forms.Panel();
            this.label42 = new System.Windows.Forms.Label();
            this.startMonitorButton = new System.Windows.Forms.Button();
            this.stopMonitorButton = new System.Windows.Forms.Button();
            this.showAdvanceMonitorButton = new System.Windows.Forms.Button();
            this.nomalRadioButton = new System.Windows.Forms.RadioButton();
            this.advancedMonitorRadioButton = new System.Windows.Forms.RadioButton();
            this.monitorSettingsGroupBox = new System.Windows.Forms.GroupBox();
            this.lbl_MonitorType = new System.Windows.Forms.Label();
            this.cbo_MonitorMode = new System.Windows.Forms.ComboBox();
            this.lbl_UDPPort = new System.Windows.Forms.Label();
            this.nud_ListenPort = new System.Windows.Forms.NumericUpDown();
            this.lbl_SerialPort = new System.Windows.Forms.Label();
            this.cbo_SerialPort = new System.Windows.Forms.ComboBox();
            this.lbl_Baudrate = new System.Windows.Forms.Label();
            this.cbo_Baudrate = new System.Windows.Forms.ComboBox();
            this.straightLine1 = new RIMS.Controls.StraightLine();
            this.label40 = new System.Windows.Forms.Label();
            this.monitoringSpanNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.label41 = new System.Windows.Forms.Label();
            this.monitoringRetryNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.label38 = new System.Windows.Forms.Label();
            this.showUserImageCheckBox = new System.Windows.Forms.CheckBox();
            this.playNotifySoundCheckBox = new System.Windows.Forms.CheckBox();
            this.customMusicCheckBox = new System.Windows.Forms.CheckBox();
            this.autoMonitorOnAppStartupCheckBox = new System.Windows.Forms.CheckBox();
            this.normalAccessControlTabPage = new System.Windows.Forms.TabPage();
            this.normalAccessControlPanel = new System.Windows.Forms.Panel();
            this.Lock1OperateGroupBox = new System.Windows.Forms.GroupBox();
            this.setDoorOpenLink = new System.Windows.Forms.LinkLabel();
            this.lock1OpenMsgLabel = new System.Windows.Forms.Label();
            this.setDoorAutoLink = new System.Windows.Forms.LinkLabel();
            this.lock1AutoMsgLabel = new System.Windows.Forms.Label();
            this.setDoorForceOpenLink = new System.Windows.Forms.LinkLabel();
            this.setDoorForceCloseLink = new System.Windows.Forms.LinkLabel();
            this.setDoorCancelWarnLink = new System.Windows.Forms.LinkLabel();
            this.getDoorStatusLink = new System.Windows.Forms.LinkLabel();
            this.lock1StatusMsgLabel = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.doorStatusLabel = new System.Windows.Forms.Label();
            this.Lock2OperateGroupBox = new System.Windows.Forms.GroupBox();
            this.lock2OpenLinkLabel = new System.Windows.Forms.LinkLabel();
            this.lock2OpenMsgLabel = new System.Windows.Forms.Label();
            this.lock2AutoLinkLabel = new System.Windows.Forms.LinkLabel();
            this.lock2AutoMsgLabel = new System.Windows.Forms.Label();
            this.lock2KeepOpenLinkLabel = new System.Windows.Forms.LinkLabel();
            this.lock2KeepCloseLinkLabel = new System.Windows.Forms.LinkLabel();
            this.lock2GetStatusLinkLabel = new System.Windows.Forms.LinkLabel();
            this.lock2StatusMsgLabel = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.lock2StatusLabel = new System.Windows.Forms.Label();
            this.accessControlSettingsTabPage = new System.Windows.Forms.TabPage();
            this.accessControlSettingsPanel = new System.Windows.Forms.Panel();
            this.lockWiegandTypeLabel = new System.Windows.Forms.Label();
            this.WiegandItem = new System.Windows.Forms.ComboBox();
            this.lockMultOpenLabel = new System.Windows.Forms.Label();
            this.MultOpenEnableItem = new System.Windows.Forms.ComboBox();
            this.lockAntiPassbackLabel = new System.Windows.Forms.Label();
            this.AntiPassbackItem = new System.Windows.Forms.ComboBox();
            this.lockFireAlarmLabel = new System.Windows.Forms.Label();
            this.FireAlarmItem = new System.Windows.Forms.ComboBox();
            this.lockEnableRealyAlarmLabel = new System.Windows.Forms.Label();
            this.EnableRealyAlarmItem = new System.Windows.Forms.ComboBox();
            this.lock1OpenDoorDelayLabel = new System.Windows.Forms.Label();
            this.OpenDoor1TimeItem = new System.Windows.Forms.NumericUpDown();
            this.lock1OpenDoorOvertimeAlarmLabel = new System.Windows.Forms.Label();
            this.OpenDoor1OvertimeAlarmItem = new System.Windows.Forms.NumericUpDown();
            this.lock1IllegalOpenDoorDelayLabel = new System.Windows.Forms.Label();
            this.IllegalOpenDoor1TimeItem = new System.Windows.Forms.NumericUpDown();
            this.lock1CheckDoorStatusLabel = new System.Windows.Forms.Label();
            this.CheckDoor1StatusItem = new System.Windows.Forms.ComboBox();
            this.lock1AutoUnlockPassGroupLabel = new System.Windows.Forms.Label();
            this.AutoUnlock1PassGroupItem = new System.Windows.Forms.NumericUpDown();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.lock2ActionLabel = new System.Windows.Forms.Label();
            this.SecondLockItem = new System.Windows.Forms.ComboBox();
            this.lock2OpenDoorDelayLabel = new System.Windows.Forms.Label();
            this.OpenDoor2TimeItem = new System.Windows.Forms.NumericUpDown();
            this.lock2OpenDoorOvertimeAlarmLabel = new System.Windows.Forms.Label();
            this.OpenDoor2OvertimeAlarmItem = new System.Windows.Forms.NumericUpDown();
            this.lock2IllegalOpenDoorDelayLabel = new System.Windows.Forms.Label();
            this.IllegalOpenDoor2TimeItem = new System.Windows.Forms.NumericUpDown();
            this.lock2CheckDoorStatusLabel = new System.Windows.Forms.Label();
            this.CheckDoor2StatusItem = new System.Windows.Forms.ComboBox();
            this.lock2AutoUnlockPassGroupLabel = new System.Windows.Forms.Label();
            this.AutoUnlock2PassGroupItem = new System.Windows.Forms.NumericUpDown();
            this.lockLinkageGroupBox = new System.Windows.Forms.GroupBox();
            this.lockLinkageOpenLabel = new System.Windows.Forms.Label();
            this.LinkageOpenItem = new System.Windows.Forms.ComboBox();
            this.lockLinkageAlarmLabel = new System.Windows.Forms.Label();
            this.LinkageAlarmItem = new System.Windows.Forms.ComboBox();
            this.lockHijackGroupBox = new System.Windows.Forms.GroupBox();
            this.lockEnableAntiHijackLabel = new System.Windows.Forms.Label();
            this.AntiHijackEnableItem = new System.Windows.Forms.ComboBox();
            this.lockHijackPasswordLabel = new System.Windows.Forms.Label();
            this.HijackPasswordItem = new System.Windows.Forms.TextBox();
            this.lockHijackFpNoLabel = new System.Windows.Forms.Label();
            this.HijackFpNoItem = new System.Windows.Forms.ComboBox();
            this.lockHijackAlarmLabel = new System.Windows.Forms.Label();
            this.HijackAlarmItem = new System.Windows.Forms.ComboBox();
            this.lockHijackOpenLabel = new System.Windows.Forms.Label();
            this.HijackOpenItem = new System.Windows.Forms.ComboBox();
            this.getAccessControlSettingsLink = new System.Windows.Forms.LinkLabel();
            this.setAccessControlSettingsLink = new System.Windows.Forms.LinkLabel();
            this.label13 = new System.Windows.Forms.Label();
            this.passTimeTabPage = new System.Windows.Forms.TabPage();
            this.passTimeContainerPanel = new System.Windows.Forms.Panel();
            this.passTimeTitlePanel = new System.Windows.Forms.Panel();
            this.passTimeTitlePictureBox = new System.Windows.Forms.PictureBox();
            this.passSegmentTitleLabel = new System.Windows.Forms.Label();
            this.passSegmentSummaryLabel = new System.Windows.Forms.Label();
            this.passSegmentLabel = new System.Windows.Forms.Label();
            this.passTimeComboBox = new System.Windows.Forms.ComboBox();
            this.passTimeCmdToolStrip = new LORVIRO.Controls.CmdToolStrip();
            this.label15 = new System.Windows.Forms.Label();
            this.startPassTime = new System.Windows.Forms.DateTimePicker();
            this.label16 = new System.Windows.Forms.Label();
            this.endPassTime = new System.Windows.Forms.DateTimePicker();
            this.getPassTimeLink = new System.Windows.Forms.LinkLabel();
            this.setPassTimeLink = new System.Windows.Forms.LinkLabel();
            this.groupTimeTabPage = new System.Windows.Forms.TabPage();
            this.groupTimeContainerPanel = new System.Windows.Forms.Panel();
            this.groupTimeTitlePanel = new System.Windows.Forms.Panel();
            this.groupTimeTitlePictureBox = new System.Windows.Forms.PictureBox();
            this.passGroupTitleLabel = new System.Windows.Forms.Label();
            this.passGroupSummaryLabel = new System.Windows.Forms.Label();
            this.passGroupLabel = new System.Windows.Forms.Label();
            this.groupTimeComboBox = new System.Windows.Forms.ComboBox();
            this.groupTimeCmdToolStrip = new LORVIRO.Controls.CmdToolStrip();
            this.label19 = new System.Windows.Forms.Label();
            this.passTimeListBox = new System.Windows.Forms.CheckedListBox();
            this.getGroupTimeLink = new System.Windows.Forms.LinkLabel();
            this.setGroupTimeLink = new System.Windows.Forms.LinkLabel();
            this.areaTimeTabPage = new System.Windows.Forms.TabPage();
            this.areaTimeContainerPanel = new System.Windows.Forms.Panel();
            this.areaTimeTitlePanel = new System.Windows.Forms.Panel();
            this.areaTimeTitlePictureBox = new System.Windows.Forms.PictureBox();
            this.passZoneTitleLabel = new System.Windows.Forms.Label();
            this.passZoneSummaryLabel = new System.Windows.Forms.Label();
            this.passZoneLabel = new System.Windows.Forms.Label();
            this.areaTimeComboBox = new System.Windows.Forms.ComboBox();
            this.areaTimeCmdToolStrip = new LORVIRO.Controls.CmdToolStrip();
            this.areaTimeWeekPanel = new System.Windows.Forms.Panel();
            this.sundayComboBox = new System.Windows.Forms.ComboBox();
            this.mondayComboBox = new System.Windows.Forms.ComboBox();
            this.tuesdayComboBox = new System.Windows.Forms.ComboBox();
            this.wednesdayComboBox = new System.Windows.Forms.ComboBox();
            this.thursdayComboBox = new System.Windows.Forms.ComboBox();
            this.fridayComboBox = new System.Windows.Forms.ComboBox();
            this.saturdayComboBox = new System.Windows.Forms.ComboBox();
            this.sundayLabel = new System.Windows.Forms.Label();
            this.mondayLabel = new System.Windows.Forms.Label();
            this.tuesdayLabel = new System.Windows.Forms.Label();
            this.wednesdayLabel = new System.Windows.Forms.Label();
            this.thursdayLabel = new System.Windows.Forms.Label();
            this.fridayLabel = new System.Windows.Forms.Label();
            this.saturdayLabel = new System.Windows.Forms.Label();
            this.getAreaTimeLink = new System.Windows.Forms.LinkLabel();
            this.setAreaTimeLink = new System.Windows.Forms.LinkLabel();
            this.unlockGroupTabPage = new System.Windows.Forms.TabPage();
            this.unlockGroupContainerPanel = new System.Windows.Forms.Panel();
            this.unlockGroupTitlePanel = new System.Windows.Forms.Panel();
            this.unlockGroupTitlePictureBox = new System.Windows.Forms.PictureBox();
            this.unlockGroupTitleLabel = new System.Windows.Forms.Label();
            this.unlockGroupSummaryLabel = new System.Windows.Forms.Label();
            this.unlockGroupPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.getUnlockGroupLink = new System.Windows.Forms.LinkLabel();
            this.setUnlockGroupLink = new System.Windows.Forms.LinkLabel();
            this.numericUpDown1 = new System.Windows.Forms.NumericUpDown();
            this.userAccessTabPage = new System.Windows.Forms.TabPage();
            this.userAccessContainerPanel = new System.Windows.Forms.Panel();
            this.userAccessTitlePanel = new System.Windows.Forms.Panel();
            this.userAccessTitlePictureBox = new System.Windows.Forms.PictureBox();
            this.userAccessTitleLabel = new System.Windows.Forms.Label();
            this.userAccessSummaryLabel = new System.Windows.Forms.Label();
            this.userSelector = new LORVIRO.Controls.UserSelector();
            this.userPassZoneLabel = new System.Windows.Forms.Label();
            this.accessTimeZoneComboBox = new System.Windows.Forms.ComboBox();
            this.userUnlockGroupLabel = new System.Windows.Forms.Label();
            this.userUnlockGroupComboBox = new System.Windows.Forms.ComboBox();
            this.lockPermissionGroupBox = new System.Windows.Forms.GroupBox();
            this.chk_AccessControl1 = new System.Windows.Forms.CheckBox();
            this.chk_AccessControl2 = new System.Windows.Forms.CheckBox();
            this.validDateGroupBox = new System.Windows.Forms.GroupBox();
            this.chk_ValidityPeriod = new System.Windows.Forms.CheckBox();
            this.lbl_ValidDate = new System.Windows.Forms.Label();
            this.validDatePicker = new System.Windows.Forms.DateTimePicker();
            this.lbl_InvalidDate = new System.Windows.Forms.Label();
            this.invalidDatePicker = new System.Windows.Forms.DateTimePicker();
            this.validDateNoticeLabel = new System.Windows.Forms.Label();
            this.setUsersAccessLink = new System.Windows.Forms.LinkLabel();
            this.refreshWorker = new System.ComponentModel.BackgroundWorker();
            this.shutdownWorker = new System.ComponentModel.BackgroundWorker();
            this.setDeviceDateTimeWorker = new System.ComponentModel.BackgroundWorker();
            this.getEnrollWorker = new System.ComponentModel.BackgroundWorker();
            this.getNewAttWorker = new System.ComponentModel.BackgroundWorker();
            this.emptyOperateRightWorker = new System.ComponentModel.BackgroundWorker();
            this.emptyAttWorker = new System.ComponentModel.BackgroundWorker();
            this.emptyDeviceDataWorker = new System.ComponentModel.BackgroundWorker();
            this.uploadWorker = new System.ComponentModel.BackgroundWorker();
            this.setDisplayBrightnessWorker = new System.ComponentModel.BackgroundWorker();
            this.setDisplayTextWorker = new System.ComponentModel.BackgroundWorker();
            this.getDisplayTextWorker = new System.ComponentModel.BackgroundWorker();
            this.setDoorStatusWorker = new System.ComponentModel.BackgroundWorker();
            this.getDoorStatusWorker = new System.ComponentModel.BackgroundWorker();
            this.getAccessControlSettingsWorker = new System.ComponentModel.BackgroundWorker();
            this.setAccessControlSettingsWorker = new System.ComponentModel.BackgroundWorker();
            this.getPassTimeWorker = new System.ComponentModel.BackgroundWorker();
            this.setPassTimeWorker = new System.ComponentModel.BackgroundWorker();
            this.getGroupTimeWorker = new System.ComponentModel.BackgroundWorker();
            this.setGroupTimeWorker = new System.ComponentModel.BackgroundWorker();
            this.getAreaTimeWorker = new System.ComponentModel.BackgroundWorker();
            this.setAreaTimeWorker = new System.ComponentModel.BackgroundWorker();
            this.setUserAccessWorker = new System.ComponentModel.BackgroundWorker();
            this.getAllAttRecordWorker = new System.ComponentModel.BackgroundWorker();
            this.emptyAllEnrollsWorker = new System.ComponentModel.BackgroundWorker();
            this.getDeviceStandbyTextWorker = new System.ComponentModel.BackgroundWorker();
            this.setDeviceStandbyTextWorker = new System.ComponentModel.BackgroundWorker();
            this.bgw_UserSync = new System.ComponentModel.BackgroundWorker();
            this.bgw_UploadSound = new System.ComponentModel.BackgroundWorker();
            this.dmsToolStrip.SuspendLayout();
            this.deviceStatusStrip.SuspendLayout();
            this.deviceContextMenuStrip.SuspendLayout();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.deviceListTableLayoutPanel.SuspendLayout();
            this.searchDeviceButtonFlowLayouPanel.SuspendLayout();
            this.devicePanel.SuspendLayout();
            this.deviceTabControl.SuspendLayout();
            this.deviceOptionsTabPage.SuspendLayout();
            this.accessControlTabPage.SuspendLayout();
            this.deviceOptionsInTabControl.SuspendLayout();
            this.accessControlInTabControl.SuspendLayout();
            this.deviceOptionsNormalTabPage.SuspendLayout();
            this.normalDeviceContainerPanel.SuspendLayout();
            this.normalDeviceStatusPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.placePictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deviceFrameworkVersionIcon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.syncDatetimeIcon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.shutdownDeviceIcon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.qrCodePictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.deviceOptionsAdvancedTabPage.SuspendLayout();
            this.advancedDeviceContainerPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.advancedOptionPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deviceDisplayTrackBar)).BeginInit();
            this.bellTabPage.SuspendLayout();
            this.bellContainerPanel.SuspendLayout();
            this.bellPanelZDC2911.SuspendLayout();
            this.bellItemsContainerPanel.SuspendLayout();
            this.timerOnOffTabPage.SuspendLayout();
            this.timerContainerPanel.SuspendLayout();
            this.panelTimerOnOff.SuspendLayout();
            this.group_TimerOn.SuspendLayout();
            this.timerOnItemsControlPanel.SuspendLayout();
            this.group_TimerOff.SuspendLayout();
            this.timerOffItemsControlPanel.SuspendLayout();
            this.messageTabPage.SuspendLayout();
            this.messageContainerPanel.SuspendLayout();
            this.messageRecordPanel.SuspendLayout();
            this.multiDeviceOperateTabPage.SuspendLayout();
            this.multiDeviceOperateTableLayoutPanel.SuspendLayout();
            this.mdoOperateOptionGroupBox.SuspendLayout();
            this.mdoLogOptionGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mdoSpanTimeNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mdoRetryTimesNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mdoLogDataGridView)).BeginInit();
            this.logSchedulerTabPage.SuspendLayout();
            this.logSchedulerContainerPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.logSchedulerTitleBgPictureBox)).BeginInit();
            this.logSchedulerPanel.SuspendLayout();
            this.logSchedulerDeviceGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.logSchedulerSyncTimePictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.logSchedulerWriteToFilesPictureBox)).BeginInit();
            this.writeToFilesGroupBox.SuspendLayout();
            this.monitorTabPage.SuspendLayout();
            this.monitorPanel.SuspendLayout();
            this.monitorSettingsGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nud_ListenPort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.monitoringSpanNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.monitoringRetryNumericUpDown)).BeginInit();
            this.normalAccessControlTabPage.SuspendLayout();
            this.normalAccessControlPanel.SuspendLayout();
            this.Lock1OperateGroupBox.SuspendLayout();
            this.Lock2OperateGroupBox.SuspendLayout();
            this.accessControlSettingsTabPage.SuspendLayout();
            this.accessControlSettingsPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.OpenDoor1TimeItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OpenDoor1OvertimeAlarmItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.IllegalOpenDoor1TimeItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AutoUnlock1PassGroupItem)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.OpenDoor2TimeItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OpenDoor2OvertimeAlarmItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.IllegalOpenDoor2TimeItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AutoUnlock2PassGroupItem)).BeginInit();
            this.lockLinkageGroupBox.SuspendLayout();
            this.lockHijackGroupBox.SuspendLayout();
            this.passTimeTabPage.SuspendLayout();
            this.passTimeContainerPanel.SuspendLayout();
            this.passTimeTitlePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.passTimeTitlePictureBox)).BeginInit();
            this.groupTimeTabPage.SuspendLayout();
            this.groupTimeContainerPanel.SuspendLayout();
            this.groupTimeTitlePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupTimeTitlePictureBox)).BeginInit();
            this.areaTimeTabPage.SuspendLayout();
            this.areaTimeContainerPanel.SuspendLayout();
            this.areaTimeTitlePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.areaTimeTitlePictureBox)).BeginInit();
            this.areaTimeWeekPanel.SuspendLayout();
            this.unlockGroupTabPage.SuspendLayout();
            this.unlockGroupContainerPanel.SuspendLayout();
            this.unlockGroupTitlePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.unlockGroupTitlePictureBox)).BeginInit();
            this.unlockGroupPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).BeginInit();
            this.userAccessTabPage.SuspendLayout();
            this.userAccessContainerPanel.SuspendLayout();
            this.userAccessTitlePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.userAccessTitlePictureBox)).BeginInit();
            this.lockPermissionGroupBox.SuspendLayout();
            this.validDateGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // dmsToolStrip
            // 
            this.dmsToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.previousToolStripButton,
            this.nextToolStripSplitButton,
            this.dmsToolStripSeparator1,
            this.dmsNewToolStripButton,
            this.dmsEditToolStripButton,
            this.dmsDelToolStripButton,
            this.dmsRefreshToolStripButton,
            this.toolStripSeparator9,
            this.userSyncToolStripButton,
            this.reloadDeviceToolStripButton});
            this.dmsToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.dmsToolStrip.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.dmsToolStrip.Padding = new System.Windows.Forms.Padding(0);
            this.dmsToolStrip.Name = "dmsToolStrip";
            this.dmsToolStrip.TabIndex = 0;
            // 
            // previousToolStripButton
            // 
            this.previousToolStripButton.Image = LORVIRO.Res.Images.Previous_24;
            this.previousToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.previousToolStripButton.Name = "previousToolStripButton";
            this.previousToolStripButton.Click += new System.EventHandler(this.previousToolStripButton_Click);
            // 
            // nextToolStripSplitButton
            // 
            this.nextToolStripSplitButton.Image = LORVIRO.Res.Images.Next_24;
            this.nextToolStripSplitButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.nextToolStripSplitButton.Enabled = false;
            this.nextToolStripSplitButton.Name = "nextToolStripSplitButton";
            // 
            // dmsToolStripSeparator1
            // 
            this.dmsToolStripSeparator1.Name = "dmsToolStripSeparator1";
            // 
            // dmsNewToolStripButton
            // 
            this.dmsNewToolStripButton.Image = LORVIRO.Res.Images.DeviceAdd_24;
            this.dmsNewToolStripButton.Name = "dmsNewToolStripButton";
            this.dmsNewToolStripButton.Click += new System.EventHandler(this.SearchDeviceButton_Click);
            // 
            // dmsEditToolStripButton
            // 
            this.dmsEditToolStripButton.Image = LORVIRO.Res.Images.Edit_16;
            this.dmsEditToolStripButton.Name = "dmsEditToolStripButton";
            this.dmsEditToolStripButton.Click += new System.EventHandler(this.optionToolStripMenuItem_Click);
            // 
            // dmsDelToolStripButton
            // 
            this.dmsDelToolStripButton.Image = LORVIRO.Res.Images.DeviceDel_24;
            this.dmsDelToolStripButton.Name = "dmsDelToolStripButton";
            this.dmsDelToolStripButton.Click += new System.EventHandler(this.deleteToolStripMenuItem_Click);
            // 
            // dmsRefreshToolStripButton
            // 
            this.dmsRefreshToolStripButton.Image = LORVIRO.Res.Images.Refresh_24;
            this.dmsRefreshToolStripButton.Name = "dmsRefreshToolStripButton";
            this.dmsRefreshToolStripButton.Click += new System.EventHandler(this.refreshToolStripMenuItem_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            // 
            // userSyncToolStripButton
            // 
            this.userSyncToolStripButton.Image = LORVIRO.Res.Images.UserSync_24;
            this.userSyncToolStripButton.Name = "userSyncToolStripButton";
            // 
            // reloadDeviceToolStripButton
            // 
            this.reloadDeviceToolStripButton.Image = LORVIRO.Res.Images.Refresh;
            this.reloadDeviceToolStripButton.Visible = false;
            this.reloadDeviceToolStripButton.Text = "Reload";
            this.reloadDeviceToolStripButton.Name = "reloadDeviceToolStripButton";
            // 
            // deviceStatusStrip
            // 
            this.deviceStatusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.currentDeviceToolStripStatusLabel,
            this.deviceToolStripStatusLabel,
            this.deviceToolStripProgressBar});
            this.deviceStatusStrip.Name = "deviceStatusStrip";
            this.deviceStatusStrip.TabIndex = 1;
            // 
            // currentDeviceToolStripStatusLabel
            // 
            this.currentDeviceToolStripStatusLabel.Name = "currentDeviceToolStripStatusLabel";
            // 
            // deviceToolStripStatusLabel
            // 
            this.deviceToolStripStatusLabel.Spring = true;
            this.deviceToolStripStatusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.deviceToolStripStatusLabel.Name = "deviceToolStripStatusLabel";
            // 
            // deviceToolStripProgressBar
            // 
            this.deviceToolStripProgressBar.Size = new System.Drawing.Size(150, 16);
            this.deviceToolStripProgressBar.Visible = false;
            this.deviceToolStripProgressBar.Name = "deviceToolStripProgressBar";
            // 
            // deviceContextMenuStrip
            // 
            this.deviceContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.refreshToolStripMenuItem,
            this.batchConnectToolStripMenuItem,
            this.fullConnectToolStripMenuItem,
            this.toolStripSeparator1,
            this.operateDeviceToolStripMenuItem,
            this.toolStripSeparator4,
            this.shutdownToolStripMenuItem,
            this.toolStripSeparator5,
            this.selectAllDeviceToolStripMenuItem,
            this.selectInvertToolStripMenuItem,
            this.toolStripSeparator8,
            this.optionToolStripMenuItem,
            this.toolStripSeparator6,
            this.deleteToolStripMenuItem});
            this.deviceContextMenuStrip.Name = "deviceContextMenuStrip";
            // 
            // refreshToolStripMenuItem
            // 
            this.refreshToolStripMenuItem.Image = LORVIRO.Res.Images.Refresh;
            this.refreshToolStripMenuItem.Name = "refreshToolStripMenuItem";
            this.refreshToolStripMenuItem.Click += new System.EventHandler(this.refreshToolStripMenuItem_Click);
            // 
            // batchConnectToolStripMenuItem
            // 
            this.batchConnectToolStripMenuItem.Name = "batchConnectToolStripMenuItem";
            // 
            // fullConnectToolStripMenuItem
            // 
            this.fullConnectToolStripMenuItem.Tag = "-1";
            this.fullConnectToolStripMenuItem.Name = "fullConnectToolStripMenuItem";
            this.fullConnectToolStripMenuItem.Click += new System.EventHandler(this.placeBatchDeviceOperateMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            // 
            // operateDeviceToolStripMenuItem
            // 
            this.operateDeviceToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.getNewAttToolStripMenuItem,
            this.getEnrollToolStripMenuItem,
            this.uploadToolStripMenuItem,
            this.toolStripSeparator2,
            this.setDeviceDateTimeToolStripMenuItem,
            this.toolStripSeparator3,
            this.emptyAttToolStripMenuItem,
            this.emptyOperateRightToolStripMenuItem,
            this.emptyDeviceDataToolStripMenuItem,
            this.toolStripSeparator7});
            this.operateDeviceToolStripMenuItem.Name = "operateDeviceToolStripMenuItem";
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            // 
            // shutdownToolStripMenuItem
            // 
            this.shutdownToolStripMenuItem.Image = LORVIRO.Res.Images.Shutdown;
            this.shutdownToolStripMenuItem.Name = "shutdownToolStripMenuItem";
            this.shutdownToolStripMenuItem.Click += new System.EventHandler(this.shutdownToolStripMenuItem_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            // 
            // selectAllDeviceToolStripMenuItem
            // 
            this.selectAllDeviceToolStripMenuItem.Image = LORVIRO.Res.Images.SelectAll;
            this.selectAllDeviceToolStripMenuItem.Name = "selectAllDeviceToolStripMenuItem";
            this.selectAllDeviceToolStripMenuItem.Click += new System.EventHandler(this.selectAllDeviceToolStripMenuItem_Click);
            // 
            // selectInvertToolStripMenuItem
            // 
            this.selectInvertToolStripMenuItem.Name = "selectInvertToolStripMenuItem";
            this.selectInvertToolStripMenuItem.Click += new System.EventHandler(this.selectInvertToolStripMenuItem_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            // 
            // optionToolStripMenuItem
            // 
            this.optionToolStripMenuItem.Image = LORVIRO.Res.Images.Option;
            this.optionToolStripMenuItem.Name = "optionToolStripMenuItem";
            this.optionToolStripMenuItem.Click += new System.EventHandler(this.optionToolStripMenuItem_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            // 
            // deleteToolStripMenuItem
            // 
            this.deleteToolStripMenuItem.Image = LORVIRO.Res.Images.Delete_16;
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            this.deleteToolStripMenuItem.Click += new System.EventHandler(this.deleteToolStripMenuItem_Click);
            // 
            // getNewAttToolStripMenuItem
            // 
            this.getNewAttToolStripMenuItem.Image = LORVIRO.Res.Images.DeviceGetData;
            this.getNewAttToolStripMenuItem.Name = "getNewAttToolStripMenuItem";
            this.getNewAttToolStripMenuItem.Click += new System.EventHandler(this.getNewAttToolStripMenuItem_Click);
            // 
            // getEnrollToolStripMenuItem
            // 
            this.getEnrollToolStripMenuItem.Name = "getEnrollToolStripMenuItem";
            this.getEnrollToolStripMenuItem.Click += new System.EventHandler(this.getEnrollToolStripMenuItem_Click);
            // 
            // uploadToolStripMenuItem
            // 
            this.uploadToolStripMenuItem.Name = "uploadToolStripMenuItem";
            this.uploadToolStripMenuItem.Click += new System.EventHandler(this.uploadToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            // 
            // setDeviceDateTimeToolStripMenuItem
            // 
            this.setDeviceDateTimeToolStripMenuItem.Image = LORVIRO.Res.Images.Clock;
            this.setDeviceDateTimeToolStripMenuItem.Name = "setDeviceDateTimeToolStripMenuItem";
            this.setDeviceDateTimeToolStripMenuItem.Click += new System.EventHandler(this.setDeviceDateTimeToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            // 
            // emptyAttToolStripMenuItem
            // 
            this.emptyAttToolStripMenuItem.Name = "emptyAttToolStripMenuItem";
            this.emptyAttToolStripMenuItem.Click += new System.EventHandler(this.emptyAttToolStripMenuItem_Click);
            // 
            // emptyOperateRightToolStripMenuItem
            // 
            this.emptyOperateRightToolStripMenuItem.Name = "emptyOperateRightToolStripMenuItem";
            this.emptyOperateRightToolStripMenuItem.Click += new System.EventHandler(this.emptyOperateRightToolStripMenuItem_Click);
            // 
            // emptyDeviceDataToolStripMenuItem
            // 
            this.emptyDeviceDataToolStripMenuItem.Name = "emptyDeviceDataToolStripMenuItem";
            this.emptyDeviceDataToolStripMenuItem.Click += new System.EventHandler(this.emptyDeviceDataToolStripMenuItem_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            // 
            // splitContainer
            // 
            this.splitContainer.Panel1.Controls.Add(this.deviceListTableLayoutPanel);
            this.splitContainer.Panel2.Controls.Add(this.deviceTabControl);
            this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer.Size = new System.Drawing.Size(980, 567);
            this.splitContainer.SplitterDistance = 260;
            this.splitContainer.SplitterWidth = 3;
            this.splitContainer.Name = "splitContainer";
            this.splitContainer.TabIndex = 2;
            // 
            // deviceListTableLayoutPanel
            // 
            this.deviceListTableLayoutPanel.Controls.Add(this.searchDeviceButtonFlowLayouPanel, 0, 0);
            this.deviceListTableLayoutPanel.Controls.Add(this.devicePanel, 0, 1);
            this.deviceListTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.deviceListTableLayoutPanel.ColumnCount = 1;
            this.deviceListTableLayoutPanel.RowCount = 2;
            this.deviceListTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.deviceListTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.deviceListTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.deviceListTableLayoutPanel.Name = "deviceListTableLayoutPanel";
            this.deviceListTableLayoutPanel.TabIndex = 0;
            // 
            // searchDeviceButtonFlowLayouPanel
            // 
            this.searchDeviceButtonFlowLayouPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.searchDeviceButtonFlowLayouPanel.AutoSize = true;
            this.searchDeviceButtonFlowLayouPanel.MinimumSize = new System.Drawing.Size(0, 80);
            this.searchDeviceButtonFlowLayouPanel.Name = "searchDeviceButtonFlowLayouPanel";
            this.searchDeviceButtonFlowLayouPanel.TabIndex = 0;
            // 
            // devicePanel
            // 
            this.devicePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.devicePanel.AutoScroll = true;
            this.devicePanel.BackColor = System.Drawing.Color.White;
            this.devicePanel.Name = "devicePanel";
            this.devicePanel.TabIndex = 1;
            // 
            // deviceTabControl
            // 
            this.deviceTabControl.Controls.Add(this.deviceOptionsTabPage);
            this.deviceTabControl.Controls.Add(this.accessControlTabPage);
            this.deviceTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.deviceTabControl.Name = "deviceTabControl";
            this.deviceTabControl.TabIndex = 1;
            // 
            // deviceOptionsTabPage
            // 
            this.deviceOptionsTabPage.Controls.Add(this.deviceOptionsInTabControl);
            this.deviceOptionsTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.deviceOptionsTabPage.UseVisualStyleBackColor = true;
            this.deviceOptionsTabPage.Name = "deviceOptionsTabPage";
            this.deviceOptionsTabPage.TabIndex = 0;
            // 
            // accessControlTabPage
            // 
            this.accessControlTabPage.Controls.Add(this.accessControlInTabControl);
            this.accessControlTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.accessControlTabPage.UseVisualStyleBackColor = true;
            this.accessControlTabPage.Text = "Access control";
            this.accessControlTabPage.Name = "accessControlTabPage";
            this.accessControlTabPage.TabIndex = 1;
            // 
            // deviceOptionsInTabControl
            // 
            this.deviceOptionsInTabControl.Controls.Add(this.deviceOptionsNormalTabPage);
            this.deviceOptionsInTabControl.Controls.Add(this.deviceOptionsAdvancedTabPage);
            this.deviceOptionsInTabControl.Controls.Add(this.bellTabPage);
            this.deviceOptionsInTabControl.Controls.Add(this.timerOnOffTabPage);
            this.deviceOptionsInTabControl.Controls.Add(this.messageTabPage);
            this.deviceOptionsInTabControl.Controls.Add(this.multiDeviceOperateTabPage);
            this.deviceOptionsInTabControl.Controls.Add(this.logSchedulerTabPage);
            this.deviceOptionsInTabControl.Controls.Add(this.monitorTabPage);
            this.deviceOptionsInTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.deviceOptionsInTabControl.Name = "deviceOptionsInTabControl";
            this.deviceOptionsInTabControl.TabIndex = 0;
            this.deviceOptionsInTabControl.SelectedIndexChanged += new System.EventHandler(this.deviceOptionsInTabControl_SelectedIndexChanged);
            // 
            // accessControlInTabControl
            // 
            this.accessControlInTabControl.Controls.Add(this.normalAccessControlTabPage);
            this.accessControlInTabControl.Controls.Add(this.accessControlSettingsTabPage);
            this.accessControlInTabControl.Controls.Add(this.passTimeTabPage);
            this.accessControlInTabControl.Controls.Add(this.groupTimeTabPage);
            this.accessControlInTabControl.Controls.Add(this.areaTimeTabPage);
            this.accessControlInTabControl.Controls.Add(this.unlockGroupTabPage);
            this.accessControlInTabControl.Controls.Add(this.userAccessTabPage);
            this.accessControlInTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.accessControlInTabControl.Name = "accessControlInTabControl";
            this.accessControlInTabControl.TabIndex = 0;
            // 
            // deviceOptionsNormalTabPage
            // 
            this.deviceOptionsNormalTabPage.Controls.Add(this.normalDeviceContainerPanel);
            this.deviceOptionsNormalTabPage.Controls.Add(this.normalDeviceStatusPanel);
            this.deviceOptionsNormalTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.deviceOptionsNormalTabPage.UseVisualStyleBackColor = true;
            this.deviceOptionsNormalTabPage.Name = "deviceOptionsNormalTabPage";
            this.deviceOptionsNormalTabPage.TabIndex = 0;
            // 
            // normalDeviceContainerPanel
            // 
            this.normalDeviceContainerPanel.Controls.Add(this.pictureBox1);
            this.normalDeviceContainerPanel.Controls.Add(this.getNewlyRecordsLink);
            this.normalDeviceContainerPanel.Controls.Add(this.label2);
            this.normalDeviceContainerPanel.Controls.Add(this.getAllRecordsLink);
            this.normalDeviceContainerPanel.Controls.Add(this.label3);
            this.normalDeviceContainerPanel.Controls.Add(this.getPhotoRecordsLink);
            this.normalDeviceContainerPanel.Controls.Add(this.getUserPhotoCheckBox);
            this.normalDeviceContainerPanel.Controls.Add(this.pictureBox2);
            this.normalDeviceContainerPanel.Controls.Add(this.getAllEnrollsLink);
            this.normalDeviceContainerPanel.Controls.Add(this.label4);
            this.normalDeviceContainerPanel.Controls.Add(this.setAllEnrollsLink);
            this.normalDeviceContainerPanel.Controls.Add(this.label5);
            this.normalDeviceContainerPanel.Controls.Add(this.pictureBox3);
            this.normalDeviceContainerPanel.Controls.Add(this.emptyAllRecordsLink);
            this.normalDeviceContainerPanel.Controls.Add(this.label6);
            this.normalDeviceContainerPanel.Controls.Add(this.emptyAllEnrollsLink);
            this.normalDeviceContainerPanel.Controls.Add(this.label7);
            this.normalDeviceContainerPanel.Controls.Add(this.emptyAllOperateRightLink);
            this.normalDeviceContainerPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.normalDeviceContainerPanel.BackColor = System.Drawing.Color.Transparent;
            this.normalDeviceContainerPanel.Name = "normalDeviceContainerPanel";
            this.normalDeviceContainerPanel.TabIndex = 0;
            // 
            // normalDeviceStatusPanel
            // 
            this.normalDeviceStatusPanel.Controls.Add(this.placePictureBox);
            this.normalDeviceStatusPanel.Controls.Add(this.placeNameLabel);
            this.normalDeviceStatusPanel.Controls.Add(this.deviceFrameworkVersionIcon);
            this.normalDeviceStatusPanel.Controls.Add(this.deviceFrameworkLabel);
            this.normalDeviceStatusPanel.Controls.Add(this.normalDeviceStatusLabel);
            this.normalDeviceStatusPanel.Controls.Add(this.deviceUsersCountLabel);
            this.normalDeviceStatusPanel.Controls.Add(this.deviceManagersCountLabel);
            this.normalDeviceStatusPanel.Controls.Add(this.deviceFingerprintCountLabel);
            this.normalDeviceStatusPanel.Controls.Add(this.deviceFaceCountLabel);
            this.normalDeviceStatusPanel.Controls.Add(this.deviceCardsCountLabel);
            this.normalDeviceStatusPanel.Controls.Add(this.devicePasswordCountLabel);
            this.normalDeviceStatusPanel.Controls.Add(this.deviceNewlyRecordsLabel);
            this.normalDeviceStatusPanel.Controls.Add(this.deviceAllRecordsLabel);
            this.normalDeviceStatusPanel.Controls.Add(this.syncDatetimeIcon);
            this.normalDeviceStatusPanel.Controls.Add(this.syncDatetimeLink);
            this.normalDeviceStatusPanel.Controls.Add(this.shutdownDeviceIcon);
            this.normalDeviceStatusPanel.Controls.Add(this.shutdownDeviceLink);
            this.normalDeviceStatusPanel.Controls.Add(this.qrCodePictureBox);
            this.normalDeviceStatusPanel.Dock = System.Windows.Forms.DockStyle.Left;
            this.normalDeviceStatusPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.normalDeviceStatusPanel.Size = new System.Drawing.Size(230, 460);
            this.normalDeviceStatusPanel.Name = "normalDeviceStatusPanel";
            this.normalDeviceStatusPanel.TabIndex = 1;
            // 
            // placePictureBox
            // 
            this.placePictureBox.Image = LORVIRO.Res.Images.Device;
            this.placePictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.placePictureBox.TabStop = false;
            this.placePictureBox.Location = new System.Drawing.Point(8, 8);
            this.placePictureBox.Size = new System.Drawing.Size(24, 24);
            this.placePictureBox.Name = "placePictureBox";
            // 
            // placeNameLabel
            // 
            this.placeNameLabel.AutoSize = true;
            this.placeNameLabel.Location = new System.Drawing.Point(38, 13);
            this.placeNameLabel.Name = "placeNameLabel";
            // 
            // deviceFrameworkVersionIcon
            // 
            this.deviceFrameworkVersionIcon.Image = LORVIRO.Res.Images.Option;
            this.deviceFrameworkVersionIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.deviceFrameworkVersionIcon.TabStop = false;
            this.deviceFrameworkVersionIcon.Location = new System.Drawing.Point(8, 40);
            this.deviceFrameworkVersionIcon.Size = new System.Drawing.Size(16, 16);
            this.deviceFrameworkVersionIcon.Name = "deviceFrameworkVersionIcon";
            // 
            // deviceFrameworkLabel
            // 
            this.deviceFrameworkLabel.AutoSize = true;
            this.deviceFrameworkLabel.Location = new System.Drawing.Point(30, 42);
            this.deviceFrameworkLabel.Name = "deviceFrameworkLabel";
            // 
            // normalDeviceStatusLabel
            // 
            this.normalDeviceStatusLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.normalDeviceStatusLabel.Location = new System.Drawing.Point(8, 64);
            this.normalDeviceStatusLabel.Size = new System.Drawing.Size(210, 2);
            this.normalDeviceStatusLabel.Name = "normalDeviceStatusLabel";
            // 
            // deviceUsersCountLabel
            // 
            this.deviceUsersCountLabel.AutoSize = true;
            this.deviceUsersCountLabel.Location = new System.Drawing.Point(10, 74);
            this.deviceUsersCountLabel.Name = "deviceUsersCountLabel";
            // 
            // deviceManagersCountLabel
            // 
            this.deviceManagersCountLabel.AutoSize = true;
            this.deviceManagersCountLabel.Location = new System.Drawing.Point(10, 96);
            this.deviceManagersCountLabel.Name = "deviceManagersCountLabel";
            // 
            // deviceFingerprintCountLabel
            // 
            this.deviceFingerprintCountLabel.AutoSize = true;
            this.deviceFingerprintCountLabel.Location = new System.Drawing.Point(10, 118);
            this.deviceFingerprintCountLabel.Name = "deviceFingerprintCountLabel";
            // 
            // deviceFaceCountLabel
            // 
            this.deviceFaceCountLabel.AutoSize = true;
            this.deviceFaceCountLabel.Location = new System.Drawing.Point(10, 140);
            this.deviceFaceCountLabel.Name = "deviceFaceCountLabel";
            // 
            // deviceCardsCountLabel
            // 
            this.deviceCardsCountLabel.AutoSize = true;
            this.deviceCardsCountLabel.Location = new System.Drawing.Point(10, 162);
            this.deviceCardsCountLabel.Name = "deviceCardsCountLabel";
            // 
            // devicePasswordCountLabel
            // 
            this.devicePasswordCountLabel.AutoSize = true;
            this.devicePasswordCountLabel.Location = new System.Drawing.Point(10, 184);
            this.devicePasswordCountLabel.Name = "devicePasswordCountLabel";
            // 
            // deviceNewlyRecordsLabel
            // 
            this.deviceNewlyRecordsLabel.AutoSize = true;
            this.deviceNewlyRecordsLabel.Location = new System.Drawing.Point(10, 206);
            this.deviceNewlyRecordsLabel.Name = "deviceNewlyRecordsLabel";
            // 
            // deviceAllRecordsLabel
            // 
            this.deviceAllRecordsLabel.AutoSize = true;
            this.deviceAllRecordsLabel.Location = new System.Drawing.Point(10, 228);
            this.deviceAllRecordsLabel.Name = "deviceAllRecordsLabel";
            // 
            // syncDatetimeIcon
            // 
            this.syncDatetimeIcon.Image = LORVIRO.Res.Images.Clock;
            this.syncDatetimeIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.syncDatetimeIcon.TabStop = false;
            this.syncDatetimeIcon.Location = new System.Drawing.Point(8, 254);
            this.syncDatetimeIcon.Size = new System.Drawing.Size(16, 16);
            this.syncDatetimeIcon.Name = "syncDatetimeIcon";
            // 
            // syncDatetimeLink
            // 
            this.syncDatetimeLink.AutoSize = true;
            this.syncDatetimeLink.Location = new System.Drawing.Point(30, 256);
            this.syncDatetimeLink.Name = "syncDatetimeLink";
            this.syncDatetimeLink.TabIndex = 0;
            this.syncDatetimeLink.Click += new System.EventHandler(this.setDeviceDateTimeToolStripMenuItem_Click);
            // 
            // shutdownDeviceIcon
            // 
            this.shutdownDeviceIcon.Image = LORVIRO.Res.Images.Shutdown;
            this.shutdownDeviceIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.shutdownDeviceIcon.TabStop = false;
            this.shutdownDeviceIcon.Location = new System.Drawing.Point(8, 278);
            this.shutdownDeviceIcon.Size = new System.Drawing.Size(16, 16);
            this.shutdownDeviceIcon.Name = "shutdownDeviceIcon";
            // 
            // shutdownDeviceLink
            // 
            this.shutdownDeviceLink.AutoSize = true;
            this.shutdownDeviceLink.Location = new System.Drawing.Point(30, 280);
            this.shutdownDeviceLink.Name = "shutdownDeviceLink";
            this.shutdownDeviceLink.TabIndex = 1;
            this.shutdownDeviceLink.Click += new System.EventHandler(this.shutdownToolStripMenuItem_Click);
            // 
            // qrCodePictureBox
            // 
            this.qrCodePictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.qrCodePictureBox.TabStop = false;
            this.qrCodePictureBox.Visible = false;
            this.qrCodePictureBox.Location = new System.Drawing.Point(12, 298);
            this.qrCodePictureBox.Size = new System.Drawing.Size(135, 135);
            this.qrCodePictureBox.Name = "qrCodePictureBox";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = LORVIRO.Res.Images.DeviceGetData;
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Location = new System.Drawing.Point(12, 12);
            this.pictureBox1.Size = new System.Drawing.Size(24, 24);
            this.pictureBox1.Name = "pictureBox1";
            // 
            // getNewlyRecordsLink
            // 
            this.getNewlyRecordsLink.AutoSize = true;
            this.getNewlyRecordsLink.Location = new System.Drawing.Point(44, 12);
            this.getNewlyRecordsLink.Name = "getNewlyRecordsLink";
            this.getNewlyRecordsLink.TabIndex = 0;
            this.getNewlyRecordsLink.Click += new System.EventHandler(this.getNewAttToolStripMenuItem_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(44, 32);
            this.label2.Text = "Downloads the punch records the terminal has not handed over yet.";
            this.label2.Name = "label2";
            // 
            // getAllRecordsLink
            // 
            this.getAllRecordsLink.AutoSize = true;
            this.getAllRecordsLink.Location = new System.Drawing.Point(44, 60);
            this.getAllRecordsLink.Name = "getAllRecordsLink";
            this.getAllRecordsLink.TabIndex = 1;
            this.getAllRecordsLink.Click += new System.EventHandler(this.getAllRecordsLink_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(44, 80);
            this.label3.Text = "Downloads all punch records, or those of a date range.";
            this.label3.Name = "label3";
            // 
            // getPhotoRecordsLink
            // 
            this.getPhotoRecordsLink.AutoSize = true;
            this.getPhotoRecordsLink.Visible = false;
            this.getPhotoRecordsLink.Location = new System.Drawing.Point(300, 60);
            this.getPhotoRecordsLink.Name = "getPhotoRecordsLink";
            this.getPhotoRecordsLink.TabIndex = 2;
            // 
            // getUserPhotoCheckBox
            // 
            this.getUserPhotoCheckBox.AutoSize = true;
            this.getUserPhotoCheckBox.Visible = false;
            this.getUserPhotoCheckBox.Location = new System.Drawing.Point(300, 100);
            this.getUserPhotoCheckBox.Text = "Get user photos";
            this.getUserPhotoCheckBox.Name = "getUserPhotoCheckBox";
            this.getUserPhotoCheckBox.TabIndex = 3;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = LORVIRO.Res.Images.UserSync_24;
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox2.TabStop = false;
            this.pictureBox2.Location = new System.Drawing.Point(12, 112);
            this.pictureBox2.Size = new System.Drawing.Size(24, 24);
            this.pictureBox2.Name = "pictureBox2";
            // 
            // getAllEnrollsLink
            // 
            this.getAllEnrollsLink.AutoSize = true;
            this.getAllEnrollsLink.Location = new System.Drawing.Point(44, 112);
            this.getAllEnrollsLink.Name = "getAllEnrollsLink";
            this.getAllEnrollsLink.TabIndex = 4;
            this.getAllEnrollsLink.Click += new System.EventHandler(this.getEnrollToolStripMenuItem_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(44, 132);
            this.label4.Text = "Downloads all users and their enrolments from the terminal.";
            this.label4.Name = "label4";
            // 
            // setAllEnrollsLink
            // 
            this.setAllEnrollsLink.AutoSize = true;
            this.setAllEnrollsLink.Location = new System.Drawing.Point(44, 160);
            this.setAllEnrollsLink.Name = "setAllEnrollsLink";
            this.setAllEnrollsLink.TabIndex = 5;
            this.setAllEnrollsLink.Click += new System.EventHandler(this.uploadToolStripMenuItem_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(44, 180);
            this.label5.Text = "Uploads all users and their enrolments to the terminal.";
            this.label5.Name = "label5";
            // 
            // pictureBox3
            // 
            this.pictureBox3.Image = LORVIRO.Res.Images.Delete_32;
            this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox3.TabStop = false;
            this.pictureBox3.Location = new System.Drawing.Point(12, 212);
            this.pictureBox3.Size = new System.Drawing.Size(24, 24);
            this.pictureBox3.Name = "pictureBox3";
            // 
            // emptyAllRecordsLink
            // 
            this.emptyAllRecordsLink.AutoSize = true;
            this.emptyAllRecordsLink.Location = new System.Drawing.Point(44, 212);
            this.emptyAllRecordsLink.Name = "emptyAllRecordsLink";
            this.emptyAllRecordsLink.TabIndex = 6;
            this.emptyAllRecordsLink.Click += new System.EventHandler(this.emptyAttToolStripMenuItem_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(44, 232);
            this.label6.Text = "Deletes all punch records on the terminal.";
            this.label6.Name = "label6";
            // 
            // emptyAllEnrollsLink
            // 
            this.emptyAllEnrollsLink.AutoSize = true;
            this.emptyAllEnrollsLink.Location = new System.Drawing.Point(44, 260);
            this.emptyAllEnrollsLink.Name = "emptyAllEnrollsLink";
            this.emptyAllEnrollsLink.TabIndex = 7;
            this.emptyAllEnrollsLink.Click += new System.EventHandler(this.emptyAllEnrollsLink_Click);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(44, 280);
            this.label7.Text = "Deletes all users and enrolments on the terminal.";
            this.label7.Name = "label7";
            // 
            // emptyAllOperateRightLink
            // 
            this.emptyAllOperateRightLink.AutoSize = true;
            this.emptyAllOperateRightLink.Location = new System.Drawing.Point(44, 308);
            this.emptyAllOperateRightLink.Name = "emptyAllOperateRightLink";
            this.emptyAllOperateRightLink.TabIndex = 8;
            this.emptyAllOperateRightLink.Click += new System.EventHandler(this.emptyOperateRightToolStripMenuItem_Click);
            // 
            // deviceOptionsAdvancedTabPage
            // 
            this.deviceOptionsAdvancedTabPage.Controls.Add(this.advancedDeviceContainerPanel);
            this.deviceOptionsAdvancedTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.deviceOptionsAdvancedTabPage.UseVisualStyleBackColor = true;
            this.deviceOptionsAdvancedTabPage.Name = "deviceOptionsAdvancedTabPage";
            this.deviceOptionsAdvancedTabPage.TabIndex = 1;
            // 
            // advancedDeviceContainerPanel
            // 
            this.advancedDeviceContainerPanel.Controls.Add(this.advancedOptionPictureBox);
            this.advancedDeviceContainerPanel.Controls.Add(this.emptyDeviceDataLink);
            this.advancedDeviceContainerPanel.Controls.Add(this.emptyDeviceDataSummaryLabel);
            this.advancedDeviceContainerPanel.Controls.Add(this.label9);
            this.advancedDeviceContainerPanel.Controls.Add(this.changeDeviceDisplayLabel);
            this.advancedDeviceContainerPanel.Controls.Add(this.deviceDisplayTrackBar);
            this.advancedDeviceContainerPanel.Controls.Add(this.deviceDisplayValueLabel);
            this.advancedDeviceContainerPanel.Controls.Add(this.setDeviceDisplayLink);
            this.advancedDeviceContainerPanel.Controls.Add(this.deviceDispalyTextLabel);
            this.advancedDeviceContainerPanel.Controls.Add(this.deviceTextTextBox);
            this.advancedDeviceContainerPanel.Controls.Add(this.getDeviceTextLink);
            this.advancedDeviceContainerPanel.Controls.Add(this.setDeviceTextLink);
            this.advancedDeviceContainerPanel.Controls.Add(this.lbl_DeviceStandbyTitle);
            this.advancedDeviceContainerPanel.Controls.Add(this.txt_StandbyTitle);
            this.advancedDeviceContainerPanel.Controls.Add(this.lbl_GetStandbyTitle);
            this.advancedDeviceContainerPanel.Controls.Add(this.lbl_SetStandbyTitle);
            this.advancedDeviceContainerPanel.Controls.Add(this.lbl_SoundType);
            this.advancedDeviceContainerPanel.Controls.Add(this.cbo_SoundType);
            this.advancedDeviceContainerPanel.Controls.Add(this.lbl_UploadSound);
            this.advancedDeviceContainerPanel.Controls.Add(this.lbl_AudioInfo);
            this.advancedDeviceContainerPanel.Controls.Add(this.restartDeviceLink);
            this.advancedDeviceContainerPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.advancedDeviceContainerPanel.BackColor = System.Drawing.Color.Transparent;
            this.advancedDeviceContainerPanel.Name = "advancedDeviceContainerPanel";
            this.advancedDeviceContainerPanel.TabIndex = 0;
            // 
            // advancedOptionPictureBox
            // 
            this.advancedOptionPictureBox.Image = LORVIRO.Res.Images.Settings_32;
            this.advancedOptionPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.advancedOptionPictureBox.TabStop = false;
            this.advancedOptionPictureBox.Location = new System.Drawing.Point(12, 12);
            this.advancedOptionPictureBox.Size = new System.Drawing.Size(48, 48);
            this.advancedOptionPictureBox.Name = "advancedOptionPictureBox";
            // 
            // emptyDeviceDataLink
            // 
            this.emptyDeviceDataLink.AutoSize = true;
            this.emptyDeviceDataLink.Location = new System.Drawing.Point(72, 14);
            this.emptyDeviceDataLink.Name = "emptyDeviceDataLink";
            this.emptyDeviceDataLink.TabIndex = 0;
            this.emptyDeviceDataLink.Click += new System.EventHandler(this.emptyDeviceDataToolStripMenuItem_Click);
            // 
            // emptyDeviceDataSummaryLabel
            // 
            this.emptyDeviceDataSummaryLabel.Location = new System.Drawing.Point(72, 34);
            this.emptyDeviceDataSummaryLabel.Size = new System.Drawing.Size(560, 30);
            this.emptyDeviceDataSummaryLabel.Text = "Deletes every user, enrolment and punch record on the terminal. This cannot be undone.";
            this.emptyDeviceDataSummaryLabel.Name = "emptyDeviceDataSummaryLabel";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font(this.Font, System.Drawing.FontStyle.Bold);
            this.label9.Location = new System.Drawing.Point(12, 76);
            this.label9.Text = "Display";
            this.label9.Name = "label9";
            // 
            // changeDeviceDisplayLabel
            // 
            this.changeDeviceDisplayLabel.AutoSize = true;
            this.changeDeviceDisplayLabel.Location = new System.Drawing.Point(12, 108);
            this.changeDeviceDisplayLabel.Text = "Display mode:";
            this.changeDeviceDisplayLabel.Name = "changeDeviceDisplayLabel";
            // 
            // deviceDisplayTrackBar
            // 
            this.deviceDisplayTrackBar.Maximum = 10;
            this.deviceDisplayTrackBar.Location = new System.Drawing.Point(150, 100);
            this.deviceDisplayTrackBar.Size = new System.Drawing.Size(200, 45);
            this.deviceDisplayTrackBar.Name = "deviceDisplayTrackBar";
            this.deviceDisplayTrackBar.TabIndex = 1;
            this.deviceDisplayTrackBar.Scroll += new System.EventHandler(this.deviceDisplayTrackBar_Scroll);
            // 
            // deviceDisplayValueLabel
            // 
            this.deviceDisplayValueLabel.AutoSize = true;
            this.deviceDisplayValueLabel.Location = new System.Drawing.Point(356, 108);
            this.deviceDisplayValueLabel.Text = "0";
            this.deviceDisplayValueLabel.Name = "deviceDisplayValueLabel";
            // 
            // setDeviceDisplayLink
            // 
            this.setDeviceDisplayLink.AutoSize = true;
            this.setDeviceDisplayLink.Location = new System.Drawing.Point(400, 108);
            this.setDeviceDisplayLink.Name = "setDeviceDisplayLink";
            this.setDeviceDisplayLink.TabIndex = 2;
            this.setDeviceDisplayLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.setDeviceDisplayLink_LinkClicked);
            // 
            // deviceDispalyTextLabel
            // 
            this.deviceDispalyTextLabel.AutoSize = true;
            this.deviceDispalyTextLabel.Location = new System.Drawing.Point(12, 152);
            this.deviceDispalyTextLabel.Text = "Terminal name:";
            this.deviceDispalyTextLabel.Name = "deviceDispalyTextLabel";
            // 
            // deviceTextTextBox
            // 
            this.deviceTextTextBox.Location = new System.Drawing.Point(150, 148);
            this.deviceTextTextBox.Size = new System.Drawing.Size(200, 21);
            this.deviceTextTextBox.Name = "deviceTextTextBox";
            this.deviceTextTextBox.TabIndex = 3;
            // 
            // getDeviceTextLink
            // 
            this.getDeviceTextLink.AutoSize = true;
            this.getDeviceTextLink.Location = new System.Drawing.Point(360, 152);
            this.getDeviceTextLink.Name = "getDeviceTextLink";
            this.getDeviceTextLink.TabIndex = 4;
            this.getDeviceTextLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.getDeviceTextLink_LinkClicked);
            // 
            // setDeviceTextLink
            // 
            this.setDeviceTextLink.AutoSize = true;
            this.setDeviceTextLink.Location = new System.Drawing.Point(420, 152);
            this.setDeviceTextLink.Name = "setDeviceTextLink";
            this.setDeviceTextLink.TabIndex = 5;
            this.setDeviceTextLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.setDeviceTextLink_LinkClicked);
            // 
            // lbl_DeviceStandbyTitle
            // 
            this.lbl_DeviceStandbyTitle.AutoSize = true;
            this.lbl_DeviceStandbyTitle.Location = new System.Drawing.Point(12, 182);
            this.lbl_DeviceStandbyTitle.Text = "Stand-by title:";
            this.lbl_DeviceStandbyTitle.Name = "lbl_DeviceStandbyTitle";
            // 
            // txt_StandbyTitle
            // 
            this.txt_StandbyTitle.Location = new System.Drawing.Point(150, 178);
            this.txt_StandbyTitle.Size = new System.Drawing.Size(200, 21);
            this.txt_StandbyTitle.Name = "txt_StandbyTitle";
            this.txt_StandbyTitle.TabIndex = 6;
            // 
            // lbl_GetStandbyTitle
            // 
            this.lbl_GetStandbyTitle.AutoSize = true;
            this.lbl_GetStandbyTitle.Location = new System.Drawing.Point(360, 182);
            this.lbl_GetStandbyTitle.Name = "lbl_GetStandbyTitle";
            this.lbl_GetStandbyTitle.TabIndex = 7;
            this.lbl_GetStandbyTitle.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lbl_GetStandbyTitle_LinkClicked);
            // 
            // lbl_SetStandbyTitle
            // 
            this.lbl_SetStandbyTitle.AutoSize = true;
            this.lbl_SetStandbyTitle.Location = new System.Drawing.Point(420, 182);
            this.lbl_SetStandbyTitle.Name = "lbl_SetStandbyTitle";
            this.lbl_SetStandbyTitle.TabIndex = 8;
            this.lbl_SetStandbyTitle.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lbl_SetStandbyTitle_LinkClicked);
            // 
            // lbl_SoundType
            // 
            this.lbl_SoundType.AutoSize = true;
            this.lbl_SoundType.Visible = false;
            this.lbl_SoundType.Location = new System.Drawing.Point(12, 214);
            this.lbl_SoundType.Name = "lbl_SoundType";
            // 
            // cbo_SoundType
            // 
            this.cbo_SoundType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbo_SoundType.FormattingEnabled = true;
            this.cbo_SoundType.Visible = false;
            this.cbo_SoundType.Location = new System.Drawing.Point(150, 210);
            this.cbo_SoundType.Size = new System.Drawing.Size(200, 21);
            this.cbo_SoundType.Name = "cbo_SoundType";
            this.cbo_SoundType.TabIndex = 9;
            // 
            // lbl_UploadSound
            // 
            this.lbl_UploadSound.AutoSize = true;
            this.lbl_UploadSound.Visible = false;
            this.lbl_UploadSound.Location = new System.Drawing.Point(360, 214);
            this.lbl_UploadSound.Name = "lbl_UploadSound";
            this.lbl_UploadSound.TabIndex = 10;
            // 
            // lbl_AudioInfo
            // 
            this.lbl_AudioInfo.AutoSize = true;
            this.lbl_AudioInfo.Visible = false;
            this.lbl_AudioInfo.Location = new System.Drawing.Point(150, 238);
            this.lbl_AudioInfo.Name = "lbl_AudioInfo";
            // 
            // restartDeviceLink
            // 
            this.restartDeviceLink.AutoSize = true;
            this.restartDeviceLink.Location = new System.Drawing.Point(12, 272);
            this.restartDeviceLink.Name = "restartDeviceLink";
            this.restartDeviceLink.TabIndex = 11;
            this.restartDeviceLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.restartDeviceLink_LinkClicked);
            // 
            // bellTabPage
            // 
            this.bellTabPage.Controls.Add(this.bellContainerPanel);
            this.bellTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.bellTabPage.UseVisualStyleBackColor = true;
            this.bellTabPage.Name = "bellTabPage";
            this.bellTabPage.TabIndex = 2;
            // 
            // bellContainerPanel
            // 
            this.bellContainerPanel.Controls.Add(this.label43);
            this.bellContainerPanel.Controls.Add(this.label44);
            this.bellContainerPanel.Controls.Add(this.bellPanelZDC2911);
            this.bellContainerPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bellContainerPanel.BackColor = System.Drawing.Color.Transparent;
            this.bellContainerPanel.AutoScroll = true;
            this.bellContainerPanel.Name = "bellContainerPanel";
            this.bellContainerPanel.TabIndex = 0;
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Font = new System.Drawing.Font(this.Font, System.Drawing.FontStyle.Bold);
            this.label43.Location = new System.Drawing.Point(12, 8);
            this.label43.Text = "Bell schedule";
            this.label43.Name = "label43";
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Location = new System.Drawing.Point(12, 28);
            this.label44.Text = "Up to 24 bells: time of day, day of the week and ring length in seconds.";
            this.label44.Name = "label44";
            // 
            // bellPanelZDC2911
            // 
            this.bellPanelZDC2911.Controls.Add(this.bellTimeItemLabel);
            this.bellPanelZDC2911.Controls.Add(this.bellTimeLabel);
            this.bellPanelZDC2911.Controls.Add(this.lbl_Cycle);
            this.bellPanelZDC2911.Controls.Add(this.lbl_Delay);
            this.bellPanelZDC2911.Controls.Add(this.bellItemsContainerPanel);
            this.bellPanelZDC2911.Controls.Add(this.getBellZDC2911Link);
            this.bellPanelZDC2911.Controls.Add(this.setBellZDC2911Link);
            this.bellPanelZDC2911.Location = new System.Drawing.Point(12, 50);
            this.bellPanelZDC2911.Size = new System.Drawing.Size(440, 400);
            this.bellPanelZDC2911.Name = "bellPanelZDC2911";
            this.bellPanelZDC2911.TabIndex = 0;
            // 
            // bellTimeItemLabel
            // 
            this.bellTimeItemLabel.AutoSize = true;
            this.bellTimeItemLabel.Location = new System.Drawing.Point(0, 0);
            this.bellTimeItemLabel.Name = "bellTimeItemLabel";
            // 
            // bellTimeLabel
            // 
            this.bellTimeLabel.AutoSize = true;
            this.bellTimeLabel.Location = new System.Drawing.Point(35, 0);
            this.bellTimeLabel.Name = "bellTimeLabel";
            // 
            // lbl_Cycle
            // 
            this.lbl_Cycle.AutoSize = true;
            this.lbl_Cycle.Location = new System.Drawing.Point(126, 0);
            this.lbl_Cycle.Name = "lbl_Cycle";
            // 
            // lbl_Delay
            // 
            this.lbl_Delay.AutoSize = true;
            this.lbl_Delay.Location = new System.Drawing.Point(221, 0);
            this.lbl_Delay.Name = "lbl_Delay";
            // 
            // bellItemsContainerPanel
            // 
            this.bellItemsContainerPanel.AutoScroll = true;
            this.bellItemsContainerPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.bellItemsContainerPanel.Location = new System.Drawing.Point(0, 20);
            this.bellItemsContainerPanel.Size = new System.Drawing.Size(310, 375);
            this.bellItemsContainerPanel.Name = "bellItemsContainerPanel";
            this.bellItemsContainerPanel.TabIndex = 0;
            // 
            // getBellZDC2911Link
            // 
            this.getBellZDC2911Link.AutoSize = true;
            this.getBellZDC2911Link.Location = new System.Drawing.Point(320, 24);
            this.getBellZDC2911Link.Name = "getBellZDC2911Link";
            this.getBellZDC2911Link.TabIndex = 1;
            this.getBellZDC2911Link.Click += new System.EventHandler(this.getBellZDC2911Link_Click);
            // 
            // setBellZDC2911Link
            // 
            this.setBellZDC2911Link.AutoSize = true;
            this.setBellZDC2911Link.Location = new System.Drawing.Point(320, 48);
            this.setBellZDC2911Link.Name = "setBellZDC2911Link";
            this.setBellZDC2911Link.TabIndex = 2;
            this.setBellZDC2911Link.Click += new System.EventHandler(this.setBellZDC2911Link_Click);
            // 
            // timerOnOffTabPage
            // 
            this.timerOnOffTabPage.Controls.Add(this.timerContainerPanel);
            this.timerOnOffTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.timerOnOffTabPage.UseVisualStyleBackColor = true;
            this.timerOnOffTabPage.Text = "Timers";
            this.timerOnOffTabPage.Name = "timerOnOffTabPage";
            this.timerOnOffTabPage.TabIndex = 3;
            // 
            // timerContainerPanel
            // 
            this.timerContainerPanel.Controls.Add(this.label29);
            this.timerContainerPanel.Controls.Add(this.panelTimerOnOff);
            this.timerContainerPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.timerContainerPanel.BackColor = System.Drawing.Color.Transparent;
            this.timerContainerPanel.AutoScroll = true;
            this.timerContainerPanel.Name = "timerContainerPanel";
            this.timerContainerPanel.TabIndex = 0;
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Font = new System.Drawing.Font(this.Font, System.Drawing.FontStyle.Bold);
            this.label29.Location = new System.Drawing.Point(12, 8);
            this.label29.Text = "Power on/off timers";
            this.label29.Name = "label29";
            // 
            // panelTimerOnOff
            // 
            this.panelTimerOnOff.Controls.Add(this.group_TimerOn);
            this.panelTimerOnOff.Controls.Add(this.group_TimerOff);
            this.panelTimerOnOff.Controls.Add(this.lbl_GetTimerOnOff);
            this.panelTimerOnOff.Controls.Add(this.lbl_SetTimerOnOff);
            this.panelTimerOnOff.Location = new System.Drawing.Point(12, 30);
            this.panelTimerOnOff.Size = new System.Drawing.Size(640, 420);
            this.panelTimerOnOff.Name = "panelTimerOnOff";
            this.panelTimerOnOff.TabIndex = 0;
            // 
            // group_TimerOn
            // 
            this.group_TimerOn.Controls.Add(this.lbl_TimerOnNum);
            this.group_TimerOn.Controls.Add(this.lbl_TimerOn);
            this.group_TimerOn.Controls.Add(this.lbl_StatusOn);
            this.group_TimerOn.Controls.Add(this.timerOnItemsControlPanel);
            this.group_TimerOn.Location = new System.Drawing.Point(0, 0);
            this.group_TimerOn.Size = new System.Drawing.Size(256, 410);
            this.group_TimerOn.Name = "group_TimerOn";
            this.group_TimerOn.TabIndex = 0;
            // 
            // lbl_TimerOnNum
            // 
            this.lbl_TimerOnNum.AutoSize = true;
            this.lbl_TimerOnNum.Location = new System.Drawing.Point(8, 18);
            this.lbl_TimerOnNum.Name = "lbl_TimerOnNum";
            // 
            // lbl_TimerOn
            // 
            this.lbl_TimerOn.AutoSize = true;
            this.lbl_TimerOn.Location = new System.Drawing.Point(43, 18);
            this.lbl_TimerOn.Name = "lbl_TimerOn";
            // 
            // lbl_StatusOn
            // 
            this.lbl_StatusOn.AutoSize = true;
            this.lbl_StatusOn.Location = new System.Drawing.Point(134, 18);
            this.lbl_StatusOn.Name = "lbl_StatusOn";
            // 
            // timerOnItemsControlPanel
            // 
            this.timerOnItemsControlPanel.AutoScroll = true;
            this.timerOnItemsControlPanel.Location = new System.Drawing.Point(6, 36);
            this.timerOnItemsControlPanel.Size = new System.Drawing.Size(244, 366);
            this.timerOnItemsControlPanel.Name = "timerOnItemsControlPanel";
            this.timerOnItemsControlPanel.TabIndex = 0;
            // 
            // group_TimerOff
            // 
            this.group_TimerOff.Controls.Add(this.lbl_TimerOffNum);
            this.group_TimerOff.Controls.Add(this.lbl_TimerOff);
            this.group_TimerOff.Controls.Add(this.lbl_StatusOff);
            this.group_TimerOff.Controls.Add(this.timerOffItemsControlPanel);
            this.group_TimerOff.Location = new System.Drawing.Point(262, 0);
            this.group_TimerOff.Size = new System.Drawing.Size(256, 410);
            this.group_TimerOff.Name = "group_TimerOff";
            this.group_TimerOff.TabIndex = 1;
            // 
            // lbl_TimerOffNum
            // 
            this.lbl_TimerOffNum.AutoSize = true;
            this.lbl_TimerOffNum.Location = new System.Drawing.Point(8, 18);
            this.lbl_TimerOffNum.Name = "lbl_TimerOffNum";
            // 
            // lbl_TimerOff
            // 
            this.lbl_TimerOff.AutoSize = true;
            this.lbl_TimerOff.Location = new System.Drawing.Point(43, 18);
            this.lbl_TimerOff.Name = "lbl_TimerOff";
            // 
            // lbl_StatusOff
            // 
            this.lbl_StatusOff.AutoSize = true;
            this.lbl_StatusOff.Location = new System.Drawing.Point(134, 18);
            this.lbl_StatusOff.Name = "lbl_StatusOff";
            // 
            // timerOffItemsControlPanel
            // 
            this.timerOffItemsControlPanel.AutoScroll = true;
            this.timerOffItemsControlPanel.Location = new System.Drawing.Point(6, 36);
            this.timerOffItemsControlPanel.Size = new System.Drawing.Size(244, 366);
            this.timerOffItemsControlPanel.Name = "timerOffItemsControlPanel";
            this.timerOffItemsControlPanel.TabIndex = 0;
            // 
            // lbl_GetTimerOnOff
            // 
            this.lbl_GetTimerOnOff.AutoSize = true;
            this.lbl_GetTimerOnOff.Location = new System.Drawing.Point(530, 10);
            this.lbl_GetTimerOnOff.Name = "lbl_GetTimerOnOff";
            this.lbl_GetTimerOnOff.TabIndex = 2;
            this.lbl_GetTimerOnOff.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lbl_GetTimerOnOff_LinkClicked);
            // 
            // lbl_SetTimerOnOff
            // 
            this.lbl_SetTimerOnOff.AutoSize = true;
            this.lbl_SetTimerOnOff.Location = new System.Drawing.Point(530, 34);
            this.lbl_SetTimerOnOff.Name = "lbl_SetTimerOnOff";
            this.lbl_SetTimerOnOff.TabIndex = 3;
            this.lbl_SetTimerOnOff.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lbl_SetTimerOnOff_LinkClicked);
            // 
            // messageTabPage
            // 
            this.messageTabPage.Controls.Add(this.messageContainerPanel);
            this.messageTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.messageTabPage.UseVisualStyleBackColor = true;
            this.messageTabPage.Name = "messageTabPage";
            this.messageTabPage.TabIndex = 4;
            // 
            // messageContainerPanel
            // 
            this.messageContainerPanel.Controls.Add(this.deviceMessageTitleLabel);
            this.messageContainerPanel.Controls.Add(this.getMessageLink);
            this.messageContainerPanel.Controls.Add(this.setMessageLink);
            this.messageContainerPanel.Controls.Add(this.messageTargetLabel);
            this.messageContainerPanel.Controls.Add(this.messageStarttimeLabel);
            this.messageContainerPanel.Controls.Add(this.messageEndTimeLabel);
            this.messageContainerPanel.Controls.Add(this.messageContentLabel);
            this.messageContainerPanel.Controls.Add(this.messageSoundLabel);
            this.messageContainerPanel.Controls.Add(this.messageRecordPanel);
            this.messageContainerPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.messageContainerPanel.BackColor = System.Drawing.Color.Transparent;
            this.messageContainerPanel.Name = "messageContainerPanel";
            this.messageContainerPanel.TabIndex = 0;
            // 
            // deviceMessageTitleLabel
            // 
            this.deviceMessageTitleLabel.AutoSize = true;
            this.deviceMessageTitleLabel.Location = new System.Drawing.Point(12, 10);
            this.deviceMessageTitleLabel.Name = "deviceMessageTitleLabel";
            // 
            // getMessageLink
            // 
            this.getMessageLink.AutoSize = true;
            this.getMessageLink.Location = new System.Drawing.Point(12, 356);
            this.getMessageLink.Name = "getMessageLink";
            this.getMessageLink.TabIndex = 0;
            this.getMessageLink.Click += new System.EventHandler(this.getMessageLink_Click);
            // 
            // setMessageLink
            // 
            this.setMessageLink.AutoSize = true;
            this.setMessageLink.Location = new System.Drawing.Point(132, 356);
            this.setMessageLink.Name = "setMessageLink";
            this.setMessageLink.TabIndex = 1;
            this.setMessageLink.Click += new System.EventHandler(this.setMessageLinkLabel_Click);
            // 
            // messageTargetLabel
            // 
            this.messageTargetLabel.AutoSize = true;
            this.messageTargetLabel.Location = new System.Drawing.Point(52, 38);
            this.messageTargetLabel.Name = "messageTargetLabel";
            // 
            // messageStarttimeLabel
            // 
            this.messageStarttimeLabel.AutoSize = true;
            this.messageStarttimeLabel.Location = new System.Drawing.Point(116, 38);
            this.messageStarttimeLabel.Name = "messageStarttimeLabel";
            // 
            // messageEndTimeLabel
            // 
            this.messageEndTimeLabel.AutoSize = true;
            this.messageEndTimeLabel.Location = new System.Drawing.Point(257, 38);
            this.messageEndTimeLabel.Name = "messageEndTimeLabel";
            // 
            // messageContentLabel
            // 
            this.messageContentLabel.AutoSize = true;
            this.messageContentLabel.Location = new System.Drawing.Point(479, 38);
            this.messageContentLabel.Name = "messageContentLabel";
            // 
            // messageSoundLabel
            // 
            this.messageSoundLabel.AutoEllipsis = true;
            this.messageSoundLabel.Location = new System.Drawing.Point(398, 38);
            this.messageSoundLabel.Size = new System.Drawing.Size(78, 16);
            this.messageSoundLabel.Name = "messageSoundLabel";
            // 
            // messageRecordPanel
            // 
            this.messageRecordPanel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.messageRecordPanel.AutoScroll = true;
            this.messageRecordPanel.Location = new System.Drawing.Point(12, 56);
            this.messageRecordPanel.Size = new System.Drawing.Size(680, 290);
            this.messageRecordPanel.Name = "messageRecordPanel";
            this.messageRecordPanel.TabIndex = 2;
            // 
            // multiDeviceOperateTabPage
            // 
            this.multiDeviceOperateTabPage.Controls.Add(this.multiDeviceOperateTableLayoutPanel);
            this.multiDeviceOperateTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.multiDeviceOperateTabPage.UseVisualStyleBackColor = true;
            this.multiDeviceOperateTabPage.Name = "multiDeviceOperateTabPage";
            this.multiDeviceOperateTabPage.TabIndex = 5;
            // 
            // multiDeviceOperateTableLayoutPanel
            // 
            this.multiDeviceOperateTableLayoutPanel.Controls.Add(this.mdoOperateOptionGroupBox, 0, 0);
            this.multiDeviceOperateTableLayoutPanel.Controls.Add(this.mdoLogOptionGroupBox, 1, 0);
            this.multiDeviceOperateTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.multiDeviceOperateTableLayoutPanel.ColumnCount = 2;
            this.multiDeviceOperateTableLayoutPanel.RowCount = 1;
            this.multiDeviceOperateTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 230F));
            this.multiDeviceOperateTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.multiDeviceOperateTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.multiDeviceOperateTableLayoutPanel.Name = "multiDeviceOperateTableLayoutPanel";
            this.multiDeviceOperateTableLayoutPanel.TabIndex = 0;
            // 
            // mdoOperateOptionGroupBox
            // 
            this.mdoOperateOptionGroupBox.Controls.Add(this.mdoGetNewlyRecordsLink);
            this.mdoOperateOptionGroupBox.Controls.Add(this.straightLine4);
            this.mdoOperateOptionGroupBox.Controls.Add(this.mdoGetAllRecordsLink);
            this.mdoOperateOptionGroupBox.Controls.Add(this.straightLine5);
            this.mdoOperateOptionGroupBox.Controls.Add(this.mdoGetAllEnrollsLink);
            this.mdoOperateOptionGroupBox.Controls.Add(this.straightLine6);
            this.mdoOperateOptionGroupBox.Controls.Add(this.mdoSetAllEnrollsLink);
            this.mdoOperateOptionGroupBox.Controls.Add(this.straightLine7);
            this.mdoOperateOptionGroupBox.Controls.Add(this.mdoSpanTimesLabel);
            this.mdoOperateOptionGroupBox.Controls.Add(this.mdoSpanTimeNumericUpDown);
            this.mdoOperateOptionGroupBox.Controls.Add(this.straightLine2);
            this.mdoOperateOptionGroupBox.Controls.Add(this.mdoRetryTimesLabel);
            this.mdoOperateOptionGroupBox.Controls.Add(this.mdoRetryTimesNumericUpDown);
            this.mdoOperateOptionGroupBox.Controls.Add(this.straightLine3);
            this.mdoOperateOptionGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mdoOperateOptionGroupBox.Name = "mdoOperateOptionGroupBox";
            this.mdoOperateOptionGroupBox.TabIndex = 0;
            // 
            // mdoLogOptionGroupBox
            // 
            this.mdoLogOptionGroupBox.Controls.Add(this.mdoLogDataGridView);
            this.mdoLogOptionGroupBox.Controls.Add(this.lbl_ClearAll);
            this.mdoLogOptionGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mdoLogOptionGroupBox.Name = "mdoLogOptionGroupBox";
            this.mdoLogOptionGroupBox.TabIndex = 1;
            // 
            // mdoGetNewlyRecordsLink
            // 
            this.mdoGetNewlyRecordsLink.AutoSize = true;
            this.mdoGetNewlyRecordsLink.Location = new System.Drawing.Point(12, 24);
            this.mdoGetNewlyRecordsLink.Name = "mdoGetNewlyRecordsLink";
            this.mdoGetNewlyRecordsLink.TabIndex = 0;
            this.mdoGetNewlyRecordsLink.Click += new System.EventHandler(this.getNewAttToolStripMenuItem_Click);
            // 
            // straightLine4
            // 
            this.straightLine4.Location = new System.Drawing.Point(12, 46);
            this.straightLine4.Size = new System.Drawing.Size(200, 2);
            this.straightLine4.Name = "straightLine4";
            // 
            // mdoGetAllRecordsLink
            // 
            this.mdoGetAllRecordsLink.AutoSize = true;
            this.mdoGetAllRecordsLink.Location = new System.Drawing.Point(12, 56);
            this.mdoGetAllRecordsLink.Name = "mdoGetAllRecordsLink";
            this.mdoGetAllRecordsLink.TabIndex = 1;
            this.mdoGetAllRecordsLink.Click += new System.EventHandler(this.getAllRecordsLink_Click);
            // 
            // straightLine5
            // 
            this.straightLine5.Location = new System.Drawing.Point(12, 78);
            this.straightLine5.Size = new System.Drawing.Size(200, 2);
            this.straightLine5.Name = "straightLine5";
            // 
            // mdoGetAllEnrollsLink
            // 
            this.mdoGetAllEnrollsLink.AutoSize = true;
            this.mdoGetAllEnrollsLink.Location = new System.Drawing.Point(12, 88);
            this.mdoGetAllEnrollsLink.Name = "mdoGetAllEnrollsLink";
            this.mdoGetAllEnrollsLink.TabIndex = 2;
            this.mdoGetAllEnrollsLink.Click += new System.EventHandler(this.getEnrollToolStripMenuItem_Click);
            // 
            // straightLine6
            // 
            this.straightLine6.Location = new System.Drawing.Point(12, 110);
            this.straightLine6.Size = new System.Drawing.Size(200, 2);
            this.straightLine6.Name = "straightLine6";
            // 
            // mdoSetAllEnrollsLink
            // 
            this.mdoSetAllEnrollsLink.AutoSize = true;
            this.mdoSetAllEnrollsLink.Location = new System.Drawing.Point(12, 120);
            this.mdoSetAllEnrollsLink.Name = "mdoSetAllEnrollsLink";
            this.mdoSetAllEnrollsLink.TabIndex = 3;
            this.mdoSetAllEnrollsLink.Click += new System.EventHandler(this.uploadToolStripMenuItem_Click);
            // 
            // straightLine7
            // 
            this.straightLine7.Location = new System.Drawing.Point(12, 142);
            this.straightLine7.Size = new System.Drawing.Size(200, 2);
            this.straightLine7.Name = "straightLine7";
            // 
            // mdoSpanTimesLabel
            // 
            this.mdoSpanTimesLabel.AutoSize = true;
            this.mdoSpanTimesLabel.Location = new System.Drawing.Point(12, 160);
            this.mdoSpanTimesLabel.Name = "mdoSpanTimesLabel";
            // 
            // mdoSpanTimeNumericUpDown
            // 
            this.mdoSpanTimeNumericUpDown.Maximum = new decimal(new int[] { 3600, 0, 0, 0 });
            this.mdoSpanTimeNumericUpDown.Location = new System.Drawing.Point(150, 156);
            this.mdoSpanTimeNumericUpDown.Size = new System.Drawing.Size(60, 21);
            this.mdoSpanTimeNumericUpDown.Name = "mdoSpanTimeNumericUpDown";
            this.mdoSpanTimeNumericUpDown.TabIndex = 4;
            // 
            // straightLine2
            // 
            this.straightLine2.Location = new System.Drawing.Point(12, 184);
            this.straightLine2.Size = new System.Drawing.Size(200, 2);
            this.straightLine2.Name = "straightLine2";
            // 
            // mdoRetryTimesLabel
            // 
            this.mdoRetryTimesLabel.AutoSize = true;
            this.mdoRetryTimesLabel.Location = new System.Drawing.Point(12, 198);
            this.mdoRetryTimesLabel.Name = "mdoRetryTimesLabel";
            // 
            // mdoRetryTimesNumericUpDown
            // 
            this.mdoRetryTimesNumericUpDown.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            this.mdoRetryTimesNumericUpDown.Location = new System.Drawing.Point(150, 194);
            this.mdoRetryTimesNumericUpDown.Size = new System.Drawing.Size(60, 21);
            this.mdoRetryTimesNumericUpDown.Name = "mdoRetryTimesNumericUpDown";
            this.mdoRetryTimesNumericUpDown.TabIndex = 5;
            // 
            // straightLine3
            // 
            this.straightLine3.Location = new System.Drawing.Point(12, 222);
            this.straightLine3.Size = new System.Drawing.Size(200, 2);
            this.straightLine3.Name = "straightLine3";
            // 
            // mdoLogDataGridView
            // 
            this.mdoLogDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.mdoDatetimeColumn,
            this.mdoLogItemColumn});
            this.mdoLogDataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mdoLogDataGridView.AllowUserToDeleteRows = false;
            this.mdoLogDataGridView.AllowUserToResizeRows = false;
            this.mdoLogDataGridView.BackgroundColor = System.Drawing.Color.White;
            this.mdoLogDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.mdoLogDataGridView.RowHeadersVisible = false;
            this.mdoLogDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.mdoLogDataGridView.Name = "mdoLogDataGridView";
            this.mdoLogDataGridView.TabIndex = 0;
            // 
            // mdoDatetimeColumn
            // 
            this.mdoDatetimeColumn.HeaderText = "Time";
            this.mdoDatetimeColumn.ReadOnly = true;
            this.mdoDatetimeColumn.Width = 130;
            this.mdoDatetimeColumn.Name = "mdoDatetimeColumn";
            // 
            // mdoLogItemColumn
            // 
            this.mdoLogItemColumn.HeaderText = "Log";
            this.mdoLogItemColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.mdoLogItemColumn.ReadOnly = true;
            this.mdoLogItemColumn.Name = "mdoLogItemColumn";
            // 
            // lbl_ClearAll
            // 
            this.lbl_ClearAll.AutoSize = true;
            this.lbl_ClearAll.Visible = false;
            this.lbl_ClearAll.Location = new System.Drawing.Point(12, 0);
            this.lbl_ClearAll.Text = "Clear";
            this.lbl_ClearAll.Name = "lbl_ClearAll";
            this.lbl_ClearAll.TabIndex = 1;
            // 
            // logSchedulerTabPage
            // 
            this.logSchedulerTabPage.Controls.Add(this.logSchedulerContainerPanel);
            this.logSchedulerTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.logSchedulerTabPage.UseVisualStyleBackColor = true;
            this.logSchedulerTabPage.Name = "logSchedulerTabPage";
            this.logSchedulerTabPage.TabIndex = 6;
            // 
            // logSchedulerContainerPanel
            // 
            this.logSchedulerContainerPanel.Controls.Add(this.logSchedulerTitleBgPictureBox);
            this.logSchedulerContainerPanel.Controls.Add(this.logSchedulerTitleLabel);
            this.logSchedulerContainerPanel.Controls.Add(this.enabledLogSchedulerRadioButton);
            this.logSchedulerContainerPanel.Controls.Add(this.disabledLogSchedulerRadioButton);
            this.logSchedulerContainerPanel.Controls.Add(this.logSchedulerPanel);
            this.logSchedulerContainerPanel.Controls.Add(this.logSchedulerDeviceGroupBox);
            this.logSchedulerContainerPanel.Controls.Add(this.logSchedulerSyncTimePictureBox);
            this.logSchedulerContainerPanel.Controls.Add(this.logSchedulerSyncTimeCheckBox);
            this.logSchedulerContainerPanel.Controls.Add(this.logSchedulerWriteToFilesPictureBox);
            this.logSchedulerContainerPanel.Controls.Add(this.logSchedulerWriteToFilesCheckBox);
            this.logSchedulerContainerPanel.Controls.Add(this.writeToFilesGroupBox);
            this.logSchedulerContainerPanel.Controls.Add(this.writeToFilesSettingsButton);
            this.logSchedulerContainerPanel.Controls.Add(this.straightLine8);
            this.logSchedulerContainerPanel.Controls.Add(this.getRecordPhotoInLogSchedulerCheckBox);
            this.logSchedulerContainerPanel.Controls.Add(this.emptyRecordsInLogSchedulerCheckBox);
            this.logSchedulerContainerPanel.Controls.Add(this.applyLogSchedulerLink);
            this.logSchedulerContainerPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.logSchedulerContainerPanel.BackColor = System.Drawing.Color.Transparent;
            this.logSchedulerContainerPanel.AutoScroll = true;
            this.logSchedulerContainerPanel.Name = "logSchedulerContainerPanel";
            this.logSchedulerContainerPanel.TabIndex = 0;
            // 
            // logSchedulerTitleBgPictureBox
            // 
            this.logSchedulerTitleBgPictureBox.Image = LORVIRO.Res.Images.LogScheduler_bg;
            this.logSchedulerTitleBgPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.logSchedulerTitleBgPictureBox.TabStop = false;
            this.logSchedulerTitleBgPictureBox.Location = new System.Drawing.Point(12, 6);
            this.logSchedulerTitleBgPictureBox.Size = new System.Drawing.Size(32, 32);
            this.logSchedulerTitleBgPictureBox.Name = "logSchedulerTitleBgPictureBox";
            // 
            // logSchedulerTitleLabel
            // 
            this.logSchedulerTitleLabel.AutoSize = true;
            this.logSchedulerTitleLabel.Font = new System.Drawing.Font(this.Font, System.Drawing.FontStyle.Bold);
            this.logSchedulerTitleLabel.Location = new System.Drawing.Point(50, 14);
            this.logSchedulerTitleLabel.Name = "logSchedulerTitleLabel";
            // 
            // enabledLogSchedulerRadioButton
            // 
            this.enabledLogSchedulerRadioButton.AutoSize = true;
            this.enabledLogSchedulerRadioButton.Location = new System.Drawing.Point(12, 46);
            this.enabledLogSchedulerRadioButton.Name = "enabledLogSchedulerRadioButton";
            this.enabledLogSchedulerRadioButton.TabIndex = 0;
            // 
            // disabledLogSchedulerRadioButton
            // 
            this.disabledLogSchedulerRadioButton.AutoSize = true;
            this.disabledLogSchedulerRadioButton.Checked = true;
            this.disabledLogSchedulerRadioButton.TabStop = true;
            this.disabledLogSchedulerRadioButton.Location = new System.Drawing.Point(200, 46);
            this.disabledLogSchedulerRadioButton.Name = "disabledLogSchedulerRadioButton";
            this.disabledLogSchedulerRadioButton.TabIndex = 1;
            // 
            // logSchedulerPanel
            // 
            this.logSchedulerPanel.Controls.Add(this.logSchedulerPeriodComboBox);
            this.logSchedulerPanel.Controls.Add(this.logSchedulerPeriodDayComboBox);
            this.logSchedulerPanel.Controls.Add(this.logSchedulerAtLabel);
            this.logSchedulerPanel.Controls.Add(this.logS1TimeCheckBox);
            this.logSchedulerPanel.Controls.Add(this.logS1TimePicker);
            this.logSchedulerPanel.Controls.Add(this.logS2TimeCheckBox);
            this.logSchedulerPanel.Controls.Add(this.logS2TimePicker);
            this.logSchedulerPanel.Controls.Add(this.logS3TimeCheckBox);
            this.logSchedulerPanel.Controls.Add(this.logS3TimePicker);
            this.logSchedulerPanel.Controls.Add(this.logS4TimeCheckBox);
            this.logSchedulerPanel.Controls.Add(this.logS4TimePicker);
            this.logSchedulerPanel.Controls.Add(this.logS5TimeCheckBox);
            this.logSchedulerPanel.Controls.Add(this.logS5TimePicker);
            this.logSchedulerPanel.Location = new System.Drawing.Point(12, 72);
            this.logSchedulerPanel.Size = new System.Drawing.Size(330, 180);
            this.logSchedulerPanel.Name = "logSchedulerPanel";
            this.logSchedulerPanel.TabIndex = 2;
            // 
            // logSchedulerPeriodComboBox
            // 
            this.logSchedulerPeriodComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.logSchedulerPeriodComboBox.FormattingEnabled = true;
            this.logSchedulerPeriodComboBox.Location = new System.Drawing.Point(0, 0);
            this.logSchedulerPeriodComboBox.Size = new System.Drawing.Size(120, 21);
            this.logSchedulerPeriodComboBox.Name = "logSchedulerPeriodComboBox";
            this.logSchedulerPeriodComboBox.TabIndex = 0;
            this.logSchedulerPeriodComboBox.SelectedIndexChanged += new System.EventHandler(this.logSchedulerPeriodComboBox_SelectedIndexChanged);
            // 
            // logSchedulerPeriodDayComboBox
            // 
            this.logSchedulerPeriodDayComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.logSchedulerPeriodDayComboBox.FormattingEnabled = true;
            this.logSchedulerPeriodDayComboBox.Location = new System.Drawing.Point(126, 0);
            this.logSchedulerPeriodDayComboBox.Size = new System.Drawing.Size(60, 21);
            this.logSchedulerPeriodDayComboBox.Name = "logSchedulerPeriodDayComboBox";
            this.logSchedulerPeriodDayComboBox.TabIndex = 1;
            // 
            // logSchedulerAtLabel
            // 
            this.logSchedulerAtLabel.AutoSize = true;
            this.logSchedulerAtLabel.Location = new System.Drawing.Point(192, 4);
            this.logSchedulerAtLabel.Name = "logSchedulerAtLabel";
            // 
            // logS1TimeCheckBox
            // 
            this.logS1TimeCheckBox.AutoSize = true;
            this.logS1TimeCheckBox.Location = new System.Drawing.Point(0, 33);
            this.logS1TimeCheckBox.Text = "1.";
            this.logS1TimeCheckBox.Name = "logS1TimeCheckBox";
            this.logS1TimeCheckBox.TabIndex = 2;
            // 
            // logS1TimePicker
            // 
            this.logS1TimePicker.CustomFormat = "HH:mm";
            this.logS1TimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.logS1TimePicker.ShowUpDown = true;
            this.logS1TimePicker.Location = new System.Drawing.Point(40, 30);
            this.logS1TimePicker.Size = new System.Drawing.Size(70, 21);
            this.logS1TimePicker.Name = "logS1TimePicker";
            this.logS1TimePicker.TabIndex = 3;
            // 
            // logS2TimeCheckBox
            // 
            this.logS2TimeCheckBox.AutoSize = true;
            this.logS2TimeCheckBox.Location = new System.Drawing.Point(0, 61);
            this.logS2TimeCheckBox.Text = "2.";
            this.logS2TimeCheckBox.Name = "logS2TimeCheckBox";
            this.logS2TimeCheckBox.TabIndex = 4;
            // 
            // logS2TimePicker
            // 
            this.logS2TimePicker.CustomFormat = "HH:mm";
            this.logS2TimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.logS2TimePicker.ShowUpDown = true;
            this.logS2TimePicker.Location = new System.Drawing.Point(40, 58);
            this.logS2TimePicker.Size = new System.Drawing.Size(70, 21);
            this.logS2TimePicker.Name = "logS2TimePicker";
            this.logS2TimePicker.TabIndex = 5;
            // 
            // logS3TimeCheckBox
            // 
            this.logS3TimeCheckBox.AutoSize = true;
            this.logS3TimeCheckBox.Location = new System.Drawing.Point(0, 89);
            this.logS3TimeCheckBox.Text = "3.";
            this.logS3TimeCheckBox.Name = "logS3TimeCheckBox";
            this.logS3TimeCheckBox.TabIndex = 6;
            // 
            // logS3TimePicker
            // 
            this.logS3TimePicker.CustomFormat = "HH:mm";
            this.logS3TimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.logS3TimePicker.ShowUpDown = true;
            this.logS3TimePicker.Location = new System.Drawing.Point(40, 86);
            this.logS3TimePicker.Size = new System.Drawing.Size(70, 21);
            this.logS3TimePicker.Name = "logS3TimePicker";
            this.logS3TimePicker.TabIndex = 7;
            // 
            // logS4TimeCheckBox
            // 
            this.logS4TimeCheckBox.AutoSize = true;
            this.logS4TimeCheckBox.Location = new System.Drawing.Point(0, 117);
            this.logS4TimeCheckBox.Text = "4.";
            this.logS4TimeCheckBox.Name = "logS4TimeCheckBox";
            this.logS4TimeCheckBox.TabIndex = 8;
            // 
            // logS4TimePicker
            // 
            this.logS4TimePicker.CustomFormat = "HH:mm";
            this.logS4TimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.logS4TimePicker.ShowUpDown = true;
            this.logS4TimePicker.Location = new System.Drawing.Point(40, 114);
            this.logS4TimePicker.Size = new System.Drawing.Size(70, 21);
            this.logS4TimePicker.Name = "logS4TimePicker";
            this.logS4TimePicker.TabIndex = 9;
            // 
            // logS5TimeCheckBox
            // 
            this.logS5TimeCheckBox.AutoSize = true;
            this.logS5TimeCheckBox.Location = new System.Drawing.Point(0, 145);
            this.logS5TimeCheckBox.Text = "5.";
            this.logS5TimeCheckBox.Name = "logS5TimeCheckBox";
            this.logS5TimeCheckBox.TabIndex = 10;
            // 
            // logS5TimePicker
            // 
            this.logS5TimePicker.CustomFormat = "HH:mm";
            this.logS5TimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.logS5TimePicker.ShowUpDown = true;
            this.logS5TimePicker.Location = new System.Drawing.Point(40, 142);
            this.logS5TimePicker.Size = new System.Drawing.Size(70, 21);
            this.logS5TimePicker.Name = "logS5TimePicker";
            this.logS5TimePicker.TabIndex = 11;
            // 
            // logSchedulerDeviceGroupBox
            // 
            this.logSchedulerDeviceGroupBox.Controls.Add(this.logSchedulerDeviceCheckedListBox);
            this.logSchedulerDeviceGroupBox.Controls.Add(this.logSchedulerDeviceSelectAllLinkLabel);
            this.logSchedulerDeviceGroupBox.Controls.Add(this.logSchedulerDeviceSelectInvertLinkLabel);
            this.logSchedulerDeviceGroupBox.Location = new System.Drawing.Point(360, 72);
            this.logSchedulerDeviceGroupBox.Size = new System.Drawing.Size(300, 200);
            this.logSchedulerDeviceGroupBox.Name = "logSchedulerDeviceGroupBox";
            this.logSchedulerDeviceGroupBox.TabIndex = 3;
            // 
            // logSchedulerDeviceCheckedListBox
            // 
            this.logSchedulerDeviceCheckedListBox.CheckOnClick = true;
            this.logSchedulerDeviceCheckedListBox.FormattingEnabled = true;
            this.logSchedulerDeviceCheckedListBox.Location = new System.Drawing.Point(10, 20);
            this.logSchedulerDeviceCheckedListBox.Size = new System.Drawing.Size(280, 148);
            this.logSchedulerDeviceCheckedListBox.Name = "logSchedulerDeviceCheckedListBox";
            this.logSchedulerDeviceCheckedListBox.TabIndex = 0;
            // 
            // logSchedulerDeviceSelectAllLinkLabel
            // 
            this.logSchedulerDeviceSelectAllLinkLabel.AutoSize = true;
            this.logSchedulerDeviceSelectAllLinkLabel.Location = new System.Drawing.Point(10, 176);
            this.logSchedulerDeviceSelectAllLinkLabel.Name = "logSchedulerDeviceSelectAllLinkLabel";
            this.logSchedulerDeviceSelectAllLinkLabel.TabIndex = 1;
            this.logSchedulerDeviceSelectAllLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.logSchedulerDeviceSelectAllLinkLabel_LinkClicked);
            // 
            // logSchedulerDeviceSelectInvertLinkLabel
            // 
            this.logSchedulerDeviceSelectInvertLinkLabel.AutoSize = true;
            this.logSchedulerDeviceSelectInvertLinkLabel.Location = new System.Drawing.Point(100, 176);
            this.logSchedulerDeviceSelectInvertLinkLabel.Name = "logSchedulerDeviceSelectInvertLinkLabel";
            this.logSchedulerDeviceSelectInvertLinkLabel.TabIndex = 2;
            this.logSchedulerDeviceSelectInvertLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.logSchedulerDeviceSelectInvertLinkLabel_LinkClicked);
            // 
            // logSchedulerSyncTimePictureBox
            // 
            this.logSchedulerSyncTimePictureBox.Image = LORVIRO.Res.Images.Clock;
            this.logSchedulerSyncTimePictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.logSchedulerSyncTimePictureBox.TabStop = false;
            this.logSchedulerSyncTimePictureBox.Location = new System.Drawing.Point(12, 284);
            this.logSchedulerSyncTimePictureBox.Size = new System.Drawing.Size(16, 16);
            this.logSchedulerSyncTimePictureBox.Name = "logSchedulerSyncTimePictureBox";
            // 
            // logSchedulerSyncTimeCheckBox
            // 
            this.logSchedulerSyncTimeCheckBox.AutoSize = true;
            this.logSchedulerSyncTimeCheckBox.Location = new System.Drawing.Point(34, 283);
            this.logSchedulerSyncTimeCheckBox.Name = "logSchedulerSyncTimeCheckBox";
            this.logSchedulerSyncTimeCheckBox.TabIndex = 4;
            // 
            // logSchedulerWriteToFilesPictureBox
            // 
            this.logSchedulerWriteToFilesPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.logSchedulerWriteToFilesPictureBox.TabStop = false;
            this.logSchedulerWriteToFilesPictureBox.Location = new System.Drawing.Point(12, 310);
            this.logSchedulerWriteToFilesPictureBox.Size = new System.Drawing.Size(16, 16);
            this.logSchedulerWriteToFilesPictureBox.Name = "logSchedulerWriteToFilesPictureBox";
            // 
            // logSchedulerWriteToFilesCheckBox
            // 
            this.logSchedulerWriteToFilesCheckBox.AutoSize = true;
            this.logSchedulerWriteToFilesCheckBox.Location = new System.Drawing.Point(34, 309);
            this.logSchedulerWriteToFilesCheckBox.Name = "logSchedulerWriteToFilesCheckBox";
            this.logSchedulerWriteToFilesCheckBox.TabIndex = 5;
            // 
            // writeToFilesGroupBox
            // 
            this.writeToFilesGroupBox.Controls.Add(this.writeToFilesExcelRadioButton);
            this.writeToFilesGroupBox.Controls.Add(this.writeToFilesTextRadioButton);
            this.writeToFilesGroupBox.Location = new System.Drawing.Point(34, 334);
            this.writeToFilesGroupBox.Size = new System.Drawing.Size(330, 48);
            this.writeToFilesGroupBox.Name = "writeToFilesGroupBox";
            this.writeToFilesGroupBox.TabIndex = 6;
            // 
            // writeToFilesExcelRadioButton
            // 
            this.writeToFilesExcelRadioButton.AutoSize = true;
            this.writeToFilesExcelRadioButton.Checked = true;
            this.writeToFilesExcelRadioButton.TabStop = true;
            this.writeToFilesExcelRadioButton.Location = new System.Drawing.Point(10, 20);
            this.writeToFilesExcelRadioButton.Name = "writeToFilesExcelRadioButton";
            this.writeToFilesExcelRadioButton.TabIndex = 0;
            // 
            // writeToFilesTextRadioButton
            // 
            this.writeToFilesTextRadioButton.AutoSize = true;
            this.writeToFilesTextRadioButton.Location = new System.Drawing.Point(170, 20);
            this.writeToFilesTextRadioButton.Name = "writeToFilesTextRadioButton";
            this.writeToFilesTextRadioButton.TabIndex = 1;
            // 
            // writeToFilesSettingsButton
            // 
            this.writeToFilesSettingsButton.UseVisualStyleBackColor = true;
            this.writeToFilesSettingsButton.Location = new System.Drawing.Point(372, 350);
            this.writeToFilesSettingsButton.Size = new System.Drawing.Size(90, 25);
            this.writeToFilesSettingsButton.Text = "Settings...";
            this.writeToFilesSettingsButton.Name = "writeToFilesSettingsButton";
            this.writeToFilesSettingsButton.TabIndex = 7;
            // 
            // straightLine8
            // 
            this.straightLine8.Location = new System.Drawing.Point(12, 392);
            this.straightLine8.Size = new System.Drawing.Size(450, 2);
            this.straightLine8.Name = "straightLine8";
            // 
            // getRecordPhotoInLogSchedulerCheckBox
            // 
            this.getRecordPhotoInLogSchedulerCheckBox.AutoSize = true;
            this.getRecordPhotoInLogSchedulerCheckBox.Location = new System.Drawing.Point(34, 402);
            this.getRecordPhotoInLogSchedulerCheckBox.Name = "getRecordPhotoInLogSchedulerCheckBox";
            this.getRecordPhotoInLogSchedulerCheckBox.TabIndex = 8;
            // 
            // emptyRecordsInLogSchedulerCheckBox
            // 
            this.emptyRecordsInLogSchedulerCheckBox.AutoSize = true;
            this.emptyRecordsInLogSchedulerCheckBox.Location = new System.Drawing.Point(34, 426);
            this.emptyRecordsInLogSchedulerCheckBox.Name = "emptyRecordsInLogSchedulerCheckBox";
            this.emptyRecordsInLogSchedulerCheckBox.TabIndex = 9;
            // 
            // applyLogSchedulerLink
            // 
            this.applyLogSchedulerLink.AutoSize = true;
            this.applyLogSchedulerLink.Location = new System.Drawing.Point(600, 426);
            this.applyLogSchedulerLink.Name = "applyLogSchedulerLink";
            this.applyLogSchedulerLink.TabIndex = 10;
            this.applyLogSchedulerLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.applyLogSchedulerLink_LinkClicked);
            // 
            // monitorTabPage
            // 
            this.monitorTabPage.Controls.Add(this.monitorPanel);
            this.monitorTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.monitorTabPage.UseVisualStyleBackColor = true;
            this.monitorTabPage.Name = "monitorTabPage";
            this.monitorTabPage.TabIndex = 7;
            // 
            // monitorPanel
            // 
            this.monitorPanel.Controls.Add(this.label42);
            this.monitorPanel.Controls.Add(this.startMonitorButton);
            this.monitorPanel.Controls.Add(this.stopMonitorButton);
            this.monitorPanel.Controls.Add(this.showAdvanceMonitorButton);
            this.monitorPanel.Controls.Add(this.nomalRadioButton);
            this.monitorPanel.Controls.Add(this.advancedMonitorRadioButton);
            this.monitorPanel.Controls.Add(this.monitorSettingsGroupBox);
            this.monitorPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.monitorPanel.BackColor = System.Drawing.Color.Transparent;
            this.monitorPanel.AutoScroll = true;
            this.monitorPanel.Name = "monitorPanel";
            this.monitorPanel.TabIndex = 0;
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Font = new System.Drawing.Font(this.Font, System.Drawing.FontStyle.Bold);
            this.label42.Location = new System.Drawing.Point(12, 8);
            this.label42.Text = "Live punch monitoring";
            this.label42.Name = "label42";
            // 
            // startMonitorButton
            // 
            this.startMonitorButton.Image = LORVIRO.Res.Images.Start;
            this.startMonitorButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.startMonitorButton.UseVisualStyleBackColor = true;
            this.startMonitorButton.Location = new System.Drawing.Point(12, 32);
            this.startMonitorButton.Size = new System.Drawing.Size(100, 30);
            this.startMonitorButton.Text = "Start";
            this.startMonitorButton.Name = "startMonitorButton";
            this.startMonitorButton.TabIndex = 0;
            this.startMonitorButton.Click += new System.EventHandler(this.startMonitorButton_Click);
            // 
            // stopMonitorButton
            // 
            this.stopMonitorButton.Image = LORVIRO.Res.Images.Stop;
            this.stopMonitorButton.Enabled = false;
            this.stopMonitorButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.stopMonitorButton.UseVisualStyleBackColor = true;
            this.stopMonitorButton.Location = new System.Drawing.Point(120, 32);
            this.stopMonitorButton.Size = new System.Drawing.Size(100, 30);
            this.stopMonitorButton.Text = "Stop";
            this.stopMonitorButton.Name = "stopMonitorButton";
            this.stopMonitorButton.TabIndex = 1;
            this.stopMonitorButton.Click += new System.EventHandler(this.stopMonitorButton_Click);
            // 
            // showAdvanceMonitorButton
            // 
            this.showAdvanceMonitorButton.UseVisualStyleBackColor = true;
            this.showAdvanceMonitorButton.Visible = false;
            this.showAdvanceMonitorButton.Location = new System.Drawing.Point(228, 32);
            this.showAdvanceMonitorButton.Size = new System.Drawing.Size(100, 30);
            this.showAdvanceMonitorButton.Name = "showAdvanceMonitorButton";
            this.showAdvanceMonitorButton.TabIndex = 2;
            this.showAdvanceMonitorButton.Click += new System.EventHandler(this.showAdvanceMonitorButton_Click);
            // 
            // nomalRadioButton
            // 
            this.nomalRadioButton.AutoSize = true;
            this.nomalRadioButton.Checked = true;
            this.nomalRadioButton.TabStop = true;
            this.nomalRadioButton.Location = new System.Drawing.Point(12, 74);
            this.nomalRadioButton.Name = "nomalRadioButton";
            this.nomalRadioButton.TabIndex = 3;
            // 
            // advancedMonitorRadioButton
            // 
            this.advancedMonitorRadioButton.AutoSize = true;
            this.advancedMonitorRadioButton.Location = new System.Drawing.Point(200, 74);
            this.advancedMonitorRadioButton.Name = "advancedMonitorRadioButton";
            this.advancedMonitorRadioButton.TabIndex = 4;
            this.advancedMonitorRadioButton.CheckedChanged += new System.EventHandler(this.advancedMonitorRadioButton_CheckedChanged);
            // 
            // monitorSettingsGroupBox
            // 
            this.monitorSettingsGroupBox.Controls.Add(this.lbl_MonitorType);
            this.monitorSettingsGroupBox.Controls.Add(this.cbo_MonitorMode);
            this.monitorSettingsGroupBox.Controls.Add(this.lbl_UDPPort);
            this.monitorSettingsGroupBox.Controls.Add(this.nud_ListenPort);
            this.monitorSettingsGroupBox.Controls.Add(this.lbl_SerialPort);
            this.monitorSettingsGroupBox.Controls.Add(this.cbo_SerialPort);
            this.monitorSettingsGroupBox.Controls.Add(this.lbl_Baudrate);
            this.monitorSettingsGroupBox.Controls.Add(this.cbo_Baudrate);
            this.monitorSettingsGroupBox.Controls.Add(this.straightLine1);
            this.monitorSettingsGroupBox.Controls.Add(this.label40);
            this.monitorSettingsGroupBox.Controls.Add(this.monitoringSpanNumericUpDown);
            this.monitorSettingsGroupBox.Controls.Add(this.label41);
            this.monitorSettingsGroupBox.Controls.Add(this.monitoringRetryNumericUpDown);
            this.monitorSettingsGroupBox.Controls.Add(this.label38);
            this.monitorSettingsGroupBox.Controls.Add(this.showUserImageCheckBox);
            this.monitorSettingsGroupBox.Controls.Add(this.playNotifySoundCheckBox);
            this.monitorSettingsGroupBox.Controls.Add(this.customMusicCheckBox);
            this.monitorSettingsGroupBox.Controls.Add(this.autoMonitorOnAppStartupCheckBox);
            this.monitorSettingsGroupBox.Location = new System.Drawing.Point(12, 100);
            this.monitorSettingsGroupBox.Size = new System.Drawing.Size(660, 250);
            this.monitorSettingsGroupBox.Text = "Settings";
            this.monitorSettingsGroupBox.Name = "monitorSettingsGroupBox";
            this.monitorSettingsGroupBox.TabIndex = 5;
            // 
            // lbl_MonitorType
            // 
            this.lbl_MonitorType.AutoSize = true;
            this.lbl_MonitorType.Location = new System.Drawing.Point(12, 26);
            this.lbl_MonitorType.Name = "lbl_MonitorType";
            // 
            // cbo_MonitorMode
            // 
            this.cbo_MonitorMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbo_MonitorMode.FormattingEnabled = true;
            this.cbo_MonitorMode.Location = new System.Drawing.Point(180, 22);
            this.cbo_MonitorMode.Size = new System.Drawing.Size(150, 21);
            this.cbo_MonitorMode.Items.AddRange(new object[] {
            "Network (UDP)",
            "Serial port (RS485)"});
            this.cbo_MonitorMode.Name = "cbo_MonitorMode";
            this.cbo_MonitorMode.TabIndex = 0;
            this.cbo_MonitorMode.SelectedIndexChanged += new System.EventHandler(this.cbo_MonitorMode_SelectedIndexChanged);
            // 
            // lbl_UDPPort
            // 
            this.lbl_UDPPort.AutoSize = true;
            this.lbl_UDPPort.Location = new System.Drawing.Point(12, 54);
            this.lbl_UDPPort.Name = "lbl_UDPPort";
            // 
            // nud_ListenPort
            // 
            this.nud_ListenPort.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.nud_ListenPort.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nud_ListenPort.Value = new decimal(new int[] { 5055, 0, 0, 0 });
            this.nud_ListenPort.Location = new System.Drawing.Point(180, 50);
            this.nud_ListenPort.Size = new System.Drawing.Size(80, 21);
            this.nud_ListenPort.Name = "nud_ListenPort";
            this.nud_ListenPort.TabIndex = 1;
            // 
            // lbl_SerialPort
            // 
            this.lbl_SerialPort.AutoSize = true;
            this.lbl_SerialPort.Location = new System.Drawing.Point(12, 82);
            this.lbl_SerialPort.Name = "lbl_SerialPort";
            // 
            // cbo_SerialPort
            // 
            this.cbo_SerialPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbo_SerialPort.FormattingEnabled = true;
            this.cbo_SerialPort.Location = new System.Drawing.Point(180, 78);
            this.cbo_SerialPort.Size = new System.Drawing.Size(80, 21);
            this.cbo_SerialPort.Name = "cbo_SerialPort";
            this.cbo_SerialPort.TabIndex = 2;
            // 
            // lbl_Baudrate
            // 
            this.lbl_Baudrate.AutoSize = true;
            this.lbl_Baudrate.Location = new System.Drawing.Point(12, 110);
            this.lbl_Baudrate.Name = "lbl_Baudrate";
            // 
            // cbo_Baudrate
            // 
            this.cbo_Baudrate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbo_Baudrate.FormattingEnabled = true;
            this.cbo_Baudrate.Location = new System.Drawing.Point(180, 106);
            this.cbo_Baudrate.Size = new System.Drawing.Size(80, 21);
            this.cbo_Baudrate.Items.AddRange(new object[] {
            9600,
            19200,
            38400,
            57600,
            115200});
            this.cbo_Baudrate.Name = "cbo_Baudrate";
            this.cbo_Baudrate.TabIndex = 3;
            // 
            // straightLine1
            // 
            this.straightLine1.Location = new System.Drawing.Point(12, 140);
            this.straightLine1.Size = new System.Drawing.Size(340, 2);
            this.straightLine1.Name = "straightLine1";
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Location = new System.Drawing.Point(12, 156);
            this.label40.Text = "Interval (ms):";
            this.label40.Name = "label40";
            // 
            // monitoringSpanNumericUpDown
            // 
            this.monitoringSpanNumericUpDown.Maximum = new decimal(new int[] { 60000, 0, 0, 0 });
            this.monitoringSpanNumericUpDown.Increment = new decimal(new int[] { 100, 0, 0, 0 });
            this.monitoringSpanNumericUpDown.Location = new System.Drawing.Point(180, 152);
            this.monitoringSpanNumericUpDown.Size = new System.Drawing.Size(80, 21);
            this.monitoringSpanNumericUpDown.Name = "monitoringSpanNumericUpDown";
            this.monitoringSpanNumericUpDown.TabIndex = 4;
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(12, 184);
            this.label41.Text = "Retries for unknown users:";
            this.label41.Name = "label41";
            // 
            // monitoringRetryNumericUpDown
            // 
            this.monitoringRetryNumericUpDown.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            this.monitoringRetryNumericUpDown.Location = new System.Drawing.Point(180, 180);
            this.monitoringRetryNumericUpDown.Size = new System.Drawing.Size(80, 21);
            this.monitoringRetryNumericUpDown.Name = "monitoringRetryNumericUpDown";
            this.monitoringRetryNumericUpDown.TabIndex = 5;
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(380, 26);
            this.label38.Text = "On each punch:";
            this.label38.Name = "label38";
            // 
            // showUserImageCheckBox
            // 
            this.showUserImageCheckBox.AutoSize = true;
            this.showUserImageCheckBox.Location = new System.Drawing.Point(380, 52);
            this.showUserImageCheckBox.Text = "Show the user photo";
            this.showUserImageCheckBox.Name = "showUserImageCheckBox";
            this.showUserImageCheckBox.TabIndex = 6;
            // 
            // playNotifySoundCheckBox
            // 
            this.playNotifySoundCheckBox.AutoSize = true;
            this.playNotifySoundCheckBox.Location = new System.Drawing.Point(380, 80);
            this.playNotifySoundCheckBox.Name = "playNotifySoundCheckBox";
            this.playNotifySoundCheckBox.TabIndex = 7;
            this.playNotifySoundCheckBox.CheckedChanged += new System.EventHandler(this.playNotifySoundCheckBox_CheckedChanged);
            // 
            // customMusicCheckBox
            // 
            this.customMusicCheckBox.AutoSize = true;
            this.customMusicCheckBox.Location = new System.Drawing.Point(380, 108);
            this.customMusicCheckBox.Name = "customMusicCheckBox";
            this.customMusicCheckBox.TabIndex = 8;
            this.customMusicCheckBox.CheckedChanged += new System.EventHandler(this.customMusicCheckBox_CheckedChanged);
            // 
            // autoMonitorOnAppStartupCheckBox
            // 
            this.autoMonitorOnAppStartupCheckBox.AutoSize = true;
            this.autoMonitorOnAppStartupCheckBox.Location = new System.Drawing.Point(380, 156);
            this.autoMonitorOnAppStartupCheckBox.Text = "Start monitoring when the program starts";
            this.autoMonitorOnAppStartupCheckBox.Name = "autoMonitorOnAppStartupCheckBox";
            this.autoMonitorOnAppStartupCheckBox.TabIndex = 9;
            this.autoMonitorOnAppStartupCheckBox.CheckedChanged += new System.EventHandler(this.autoMonitorOnAppStartupCheckBox_CheckedChanged);
            // 
            // normalAccessControlTabPage
            // 
            this.normalAccessControlTabPage.Controls.Add(this.normalAccessControlPanel);
            this.normalAccessControlTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.normalAccessControlTabPage.UseVisualStyleBackColor = true;
            this.normalAccessControlTabPage.Text = "Door control";
            this.normalAccessControlTabPage.Name = "normalAccessControlTabPage";
            this.normalAccessControlTabPage.TabIndex = 0;
            // 
            // normalAccessControlPanel
            // 
            this.normalAccessControlPanel.Controls.Add(this.Lock1OperateGroupBox);
            this.normalAccessControlPanel.Controls.Add(this.Lock2OperateGroupBox);
            this.normalAccessControlPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.normalAccessControlPanel.BackColor = System.Drawing.Color.Transparent;
            this.normalAccessControlPanel.Name = "normalAccessControlPanel";
            this.normalAccessControlPanel.TabIndex = 0;
            // 
            // Lock1OperateGroupBox
            // 
            this.Lock1OperateGroupBox.Controls.Add(this.setDoorOpenLink);
            this.Lock1OperateGroupBox.Controls.Add(this.lock1OpenMsgLabel);
            this.Lock1OperateGroupBox.Controls.Add(this.setDoorAutoLink);
            this.Lock1OperateGroupBox.Controls.Add(this.lock1AutoMsgLabel);
            this.Lock1OperateGroupBox.Controls.Add(this.setDoorForceOpenLink);
            this.Lock1OperateGroupBox.Controls.Add(this.setDoorForceCloseLink);
            this.Lock1OperateGroupBox.Controls.Add(this.setDoorCancelWarnLink);
            this.Lock1OperateGroupBox.Controls.Add(this.getDoorStatusLink);
            this.Lock1OperateGroupBox.Controls.Add(this.lock1StatusMsgLabel);
            this.Lock1OperateGroupBox.Controls.Add(this.label8);
            this.Lock1OperateGroupBox.Controls.Add(this.doorStatusLabel);
            this.Lock1OperateGroupBox.Location = new System.Drawing.Point(12, 12);
            this.Lock1OperateGroupBox.Size = new System.Drawing.Size(320, 300);
            this.Lock1OperateGroupBox.Name = "Lock1OperateGroupBox";
            this.Lock1OperateGroupBox.TabIndex = 0;
            // 
            // setDoorOpenLink
            // 
            this.setDoorOpenLink.AutoSize = true;
            this.setDoorOpenLink.Location = new System.Drawing.Point(12, 24);
            this.setDoorOpenLink.Name = "setDoorOpenLink";
            this.setDoorOpenLink.TabIndex = 0;
            this.setDoorOpenLink.Click += new System.EventHandler(this.setDoorOpenLink_Click);
            // 
            // lock1OpenMsgLabel
            // 
            this.lock1OpenMsgLabel.ForeColor = System.Drawing.SystemColors.GrayText;
            this.lock1OpenMsgLabel.Location = new System.Drawing.Point(12, 44);
            this.lock1OpenMsgLabel.Size = new System.Drawing.Size(296, 30);
            this.lock1OpenMsgLabel.Name = "lock1OpenMsgLabel";
            // 
            // setDoorAutoLink
            // 
            this.setDoorAutoLink.AutoSize = true;
            this.setDoorAutoLink.Location = new System.Drawing.Point(12, 82);
            this.setDoorAutoLink.Name = "setDoorAutoLink";
            this.setDoorAutoLink.TabIndex = 1;
            this.setDoorAutoLink.Click += new System.EventHandler(this.setDoorAutoLink_Click);
            // 
            // lock1AutoMsgLabel
            // 
            this.lock1AutoMsgLabel.ForeColor = System.Drawing.SystemColors.GrayText;
            this.lock1AutoMsgLabel.Location = new System.Drawing.Point(12, 102);
            this.lock1AutoMsgLabel.Size = new System.Drawing.Size(296, 30);
            this.lock1AutoMsgLabel.Name = "lock1AutoMsgLabel";
            // 
            // setDoorForceOpenLink
            // 
            this.setDoorForceOpenLink.AutoSize = true;
            this.setDoorForceOpenLink.Location = new System.Drawing.Point(12, 140);
            this.setDoorForceOpenLink.Name = "setDoorForceOpenLink";
            this.setDoorForceOpenLink.TabIndex = 2;
            this.setDoorForceOpenLink.Click += new System.EventHandler(this.setDoorForceOpenLink_Click);
            // 
            // setDoorForceCloseLink
            // 
            this.setDoorForceCloseLink.AutoSize = true;
            this.setDoorForceCloseLink.Location = new System.Drawing.Point(112, 140);
            this.setDoorForceCloseLink.Name = "setDoorForceCloseLink";
            this.setDoorForceCloseLink.TabIndex = 3;
            this.setDoorForceCloseLink.Click += new System.EventHandler(this.setDoorForceCloseLink_Click);
            // 
            // setDoorCancelWarnLink
            // 
            this.setDoorCancelWarnLink.AutoSize = true;
            this.setDoorCancelWarnLink.Location = new System.Drawing.Point(212, 140);
            this.setDoorCancelWarnLink.Name = "setDoorCancelWarnLink";
            this.setDoorCancelWarnLink.TabIndex = 4;
            this.setDoorCancelWarnLink.Click += new System.EventHandler(this.setDoorCancelWarnLink_Click);
            // 
            // getDoorStatusLink
            // 
            this.getDoorStatusLink.AutoSize = true;
            this.getDoorStatusLink.Location = new System.Drawing.Point(12, 170);
            this.getDoorStatusLink.Name = "getDoorStatusLink";
            this.getDoorStatusLink.TabIndex = 5;
            this.getDoorStatusLink.Click += new System.EventHandler(this.getDoorStatusLink_Click);
            // 
            // lock1StatusMsgLabel
            // 
            this.lock1StatusMsgLabel.ForeColor = System.Drawing.SystemColors.GrayText;
            this.lock1StatusMsgLabel.Location = new System.Drawing.Point(12, 190);
            this.lock1StatusMsgLabel.Size = new System.Drawing.Size(296, 30);
            this.lock1StatusMsgLabel.Name = "lock1StatusMsgLabel";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(12, 228);
            this.label8.Text = "Status:";
            this.label8.Name = "label8";
            // 
            // doorStatusLabel
            // 
            this.doorStatusLabel.AutoSize = true;
            this.doorStatusLabel.Font = new System.Drawing.Font(this.Font, System.Drawing.FontStyle.Bold);
            this.doorStatusLabel.Location = new System.Drawing.Point(70, 228);
            this.doorStatusLabel.Text = "-";
            this.doorStatusLabel.Name = "doorStatusLabel";
            // 
            // Lock2OperateGroupBox
            // 
            this.Lock2OperateGroupBox.Controls.Add(this.lock2OpenLinkLabel);
            this.Lock2OperateGroupBox.Controls.Add(this.lock2OpenMsgLabel);
            this.Lock2OperateGroupBox.Controls.Add(this.lock2AutoLinkLabel);
            this.Lock2OperateGroupBox.Controls.Add(this.lock2AutoMsgLabel);
            this.Lock2OperateGroupBox.Controls.Add(this.lock2KeepOpenLinkLabel);
            this.Lock2OperateGroupBox.Controls.Add(this.lock2KeepCloseLinkLabel);
            this.Lock2OperateGroupBox.Controls.Add(this.lock2GetStatusLinkLabel);
            this.Lock2OperateGroupBox.Controls.Add(this.lock2StatusMsgLabel);
            this.Lock2OperateGroupBox.Controls.Add(this.label12);
            this.Lock2OperateGroupBox.Controls.Add(this.lock2StatusLabel);
            this.Lock2OperateGroupBox.Location = new System.Drawing.Point(344, 12);
            this.Lock2OperateGroupBox.Size = new System.Drawing.Size(320, 300);
            this.Lock2OperateGroupBox.Name = "Lock2OperateGroupBox";
            this.Lock2OperateGroupBox.TabIndex = 1;
            // 
            // lock2OpenLinkLabel
            // 
            this.lock2OpenLinkLabel.AutoSize = true;
            this.lock2OpenLinkLabel.Location = new System.Drawing.Point(12, 24);
            this.lock2OpenLinkLabel.Name = "lock2OpenLinkLabel";
            this.lock2OpenLinkLabel.TabIndex = 0;
            this.lock2OpenLinkLabel.Click += new System.EventHandler(this.lock2OpenLinkLabel_Click);
            // 
            // lock2OpenMsgLabel
            // 
            this.lock2OpenMsgLabel.ForeColor = System.Drawing.SystemColors.GrayText;
            this.lock2OpenMsgLabel.Location = new System.Drawing.Point(12, 44);
            this.lock2OpenMsgLabel.Size = new System.Drawing.Size(296, 30);
            this.lock2OpenMsgLabel.Name = "lock2OpenMsgLabel";
            // 
            // lock2AutoLinkLabel
            // 
            this.lock2AutoLinkLabel.AutoSize = true;
            this.lock2AutoLinkLabel.Location = new System.Drawing.Point(12, 82);
            this.lock2AutoLinkLabel.Name = "lock2AutoLinkLabel";
            this.lock2AutoLinkLabel.TabIndex = 1;
            this.lock2AutoLinkLabel.Click += new System.EventHandler(this.lock2AutoLinkLabel_Click);
            // 
            // lock2AutoMsgLabel
            // 
            this.lock2AutoMsgLabel.ForeColor = System.Drawing.SystemColors.GrayText;
            this.lock2AutoMsgLabel.Location = new System.Drawing.Point(12, 102);
            this.lock2AutoMsgLabel.Size = new System.Drawing.Size(296, 30);
            this.lock2AutoMsgLabel.Name = "lock2AutoMsgLabel";
            // 
            // lock2KeepOpenLinkLabel
            // 
            this.lock2KeepOpenLinkLabel.AutoSize = true;
            this.lock2KeepOpenLinkLabel.Location = new System.Drawing.Point(12, 140);
            this.lock2KeepOpenLinkLabel.Name = "lock2KeepOpenLinkLabel";
            this.lock2KeepOpenLinkLabel.TabIndex = 2;
            this.lock2KeepOpenLinkLabel.Click += new System.EventHandler(this.lock2KeepOpenLinkLabel_Click);
            // 
            // lock2KeepCloseLinkLabel
            // 
            this.lock2KeepCloseLinkLabel.AutoSize = true;
            this.lock2KeepCloseLinkLabel.Location = new System.Drawing.Point(112, 140);
            this.lock2KeepCloseLinkLabel.Name = "lock2KeepCloseLinkLabel";
            this.lock2KeepCloseLinkLabel.TabIndex = 3;
            this.lock2KeepCloseLinkLabel.Click += new System.EventHandler(this.lock2KeepCloseLinkLabel_Click);
            // 
            // lock2GetStatusLinkLabel
            // 
            this.lock2GetStatusLinkLabel.AutoSize = true;
            this.lock2GetStatusLinkLabel.Location = new System.Drawing.Point(12, 170);
            this.lock2GetStatusLinkLabel.Name = "lock2GetStatusLinkLabel";
            this.lock2GetStatusLinkLabel.TabIndex = 4;
            this.lock2GetStatusLinkLabel.Click += new System.EventHandler(this.lock2GetStatusLinkLabel_Click);
            // 
            // lock2StatusMsgLabel
            // 
            this.lock2StatusMsgLabel.ForeColor = System.Drawing.SystemColors.GrayText;
            this.lock2StatusMsgLabel.Location = new System.Drawing.Point(12, 190);
            this.lock2StatusMsgLabel.Size = new System.Drawing.Size(296, 30);
            this.lock2StatusMsgLabel.Name = "lock2StatusMsgLabel";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(12, 228);
            this.label12.Text = "Status:";
            this.label12.Name = "label12";
            // 
            // lock2StatusLabel
            // 
            this.lock2StatusLabel.AutoSize = true;
            this.lock2StatusLabel.Font = new System.Drawing.Font(this.Font, System.Drawing.FontStyle.Bold);
            this.lock2StatusLabel.Location = new System.Drawing.Point(70, 228);
            this.lock2StatusLabel.Text = "-";
            this.lock2StatusLabel.Name = "lock2StatusLabel";
            // 
            // accessControlSettingsTabPage
            // 
            this.accessControlSettingsTabPage.Controls.Add(this.accessControlSettingsPanel);
            this.accessControlSettingsTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.accessControlSettingsTabPage.UseVisualStyleBackColor = true;
            this.accessControlSettingsTabPage.Name = "accessControlSettingsTabPage";
            this.accessControlSettingsTabPage.TabIndex = 1;
            // 
            // accessControlSettingsPanel
            // 
            this.accessControlSettingsPanel.Controls.Add(this.lockWiegandTypeLabel);
            this.accessControlSettingsPanel.Controls.Add(this.WiegandItem);
            this.accessControlSettingsPanel.Controls.Add(this.lockMultOpenLabel);
            this.accessControlSettingsPanel.Controls.Add(this.MultOpenEnableItem);
            this.accessControlSettingsPanel.Controls.Add(this.lockAntiPassbackLabel);
            this.accessControlSettingsPanel.Controls.Add(this.AntiPassbackItem);
            this.accessControlSettingsPanel.Controls.Add(this.lockFireAlarmLabel);
            this.accessControlSettingsPanel.Controls.Add(this.FireAlarmItem);
            this.accessControlSettingsPanel.Controls.Add(this.lockEnableRealyAlarmLabel);
            this.accessControlSettingsPanel.Controls.Add(this.EnableRealyAlarmItem);
            this.accessControlSettingsPanel.Controls.Add(this.lock1OpenDoorDelayLabel);
            this.accessControlSettingsPanel.Controls.Add(this.OpenDoor1TimeItem);
            this.accessControlSettingsPanel.Controls.Add(this.lock1OpenDoorOvertimeAlarmLabel);
            this.accessControlSettingsPanel.Controls.Add(this.OpenDoor1OvertimeAlarmItem);
            this.accessControlSettingsPanel.Controls.Add(this.lock1IllegalOpenDoorDelayLabel);
            this.accessControlSettingsPanel.Controls.Add(this.IllegalOpenDoor1TimeItem);
            this.accessControlSettingsPanel.Controls.Add(this.lock1CheckDoorStatusLabel);
            this.accessControlSettingsPanel.Controls.Add(this.CheckDoor1StatusItem);
            this.accessControlSettingsPanel.Controls.Add(this.lock1AutoUnlockPassGroupLabel);
            this.accessControlSettingsPanel.Controls.Add(this.AutoUnlock1PassGroupItem);
            this.accessControlSettingsPanel.Controls.Add(this.groupBox2);
            this.accessControlSettingsPanel.Controls.Add(this.lockLinkageGroupBox);
            this.accessControlSettingsPanel.Controls.Add(this.lockHijackGroupBox);
            this.accessControlSettingsPanel.Controls.Add(this.getAccessControlSettingsLink);
            this.accessControlSettingsPanel.Controls.Add(this.setAccessControlSettingsLink);
            this.accessControlSettingsPanel.Controls.Add(this.label13);
            this.accessControlSettingsPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.accessControlSettingsPanel.BackColor = System.Drawing.Color.Transparent;
            this.accessControlSettingsPanel.AutoScroll = true;
            this.accessControlSettingsPanel.Name = "accessControlSettingsPanel";
            this.accessControlSettingsPanel.TabIndex = 0;
            // 
            // lockWiegandTypeLabel
            // 
            this.lockWiegandTypeLabel.AutoSize = true;
            this.lockWiegandTypeLabel.Location = new System.Drawing.Point(12, 18);
            this.lockWiegandTypeLabel.Name = "lockWiegandTypeLabel";
            // 
            // WiegandItem
            // 
            this.WiegandItem.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.WiegandItem.FormattingEnabled = true;
            this.WiegandItem.Location = new System.Drawing.Point(200, 14);
            this.WiegandItem.Size = new System.Drawing.Size(110, 21);
            this.WiegandItem.Items.AddRange(new object[] {
            "Output",
            "Input"});
            this.WiegandItem.Name = "WiegandItem";
            this.WiegandItem.TabIndex = 0;
            // 
            // lockMultOpenLabel
            // 
            this.lockMultOpenLabel.AutoSize = true;
            this.lockMultOpenLabel.Location = new System.Drawing.Point(12, 45);
            this.lockMultOpenLabel.Name = "lockMultOpenLabel";
            // 
            // MultOpenEnableItem
            // 
            this.MultOpenEnableItem.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.MultOpenEnableItem.FormattingEnabled = true;
            this.MultOpenEnableItem.Location = new System.Drawing.Point(200, 41);
            this.MultOpenEnableItem.Size = new System.Drawing.Size(110, 21);
            this.MultOpenEnableItem.Items.AddRange(new object[] {
            "Disable",
            "Enable"});
            this.MultOpenEnableItem.Name = "MultOpenEnableItem";
            this.MultOpenEnableItem.TabIndex = 1;
            // 
            // lockAntiPassbackLabel
            // 
            this.lockAntiPassbackLabel.AutoSize = true;
            this.lockAntiPassbackLabel.Location = new System.Drawing.Point(12, 72);
            this.lockAntiPassbackLabel.Name = "lockAntiPassbackLabel";
            // 
            // AntiPassbackItem
            // 
            this.AntiPassbackItem.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.AntiPassbackItem.FormattingEnabled = true;
            this.AntiPassbackItem.Location = new System.Drawing.Point(200, 68);
            this.AntiPassbackItem.Size = new System.Drawing.Size(110, 21);
            this.AntiPassbackItem.Name = "AntiPassbackItem";
            this.AntiPassbackItem.TabIndex = 2;
            // 
            // lockFireAlarmLabel
            // 
            this.lockFireAlarmLabel.AutoSize = true;
            this.lockFireAlarmLabel.Location = new System.Drawing.Point(12, 99);
            this.lockFireAlarmLabel.Name = "lockFireAlarmLabel";
            // 
            // FireAlarmItem
            // 
            this.FireAlarmItem.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.FireAlarmItem.FormattingEnabled = true;
            this.FireAlarmItem.Location = new System.Drawing.Point(200, 95);
            this.FireAlarmItem.Size = new System.Drawing.Size(110, 21);
            this.FireAlarmItem.Items.AddRange(new object[] {
            "Disable",
            "Enable"});
            this.FireAlarmItem.Name = "FireAlarmItem";
            this.FireAlarmItem.TabIndex = 3;
            // 
            // lockEnableRealyAlarmLabel
            // 
            this.lockEnableRealyAlarmLabel.AutoSize = true;
            this.lockEnableRealyAlarmLabel.Location = new System.Drawing.Point(12, 126);
            this.lockEnableRealyAlarmLabel.Name = "lockEnableRealyAlarmLabel";
            // 
            // EnableRealyAlarmItem
            // 
            this.EnableRealyAlarmItem.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.EnableRealyAlarmItem.FormattingEnabled = true;
            this.EnableRealyAlarmItem.Location = new System.Drawing.Point(200, 122);
            this.EnableRealyAlarmItem.Size = new System.Drawing.Size(110, 21);
            this.EnableRealyAlarmItem.Items.AddRange(new object[] {
            "Disable",
            "Enable"});
            this.EnableRealyAlarmItem.Name = "EnableRealyAlarmItem";
            this.EnableRealyAlarmItem.TabIndex = 4;
            // 
            // lock1OpenDoorDelayLabel
            // 
            this.lock1OpenDoorDelayLabel.AutoSize = true;
            this.lock1OpenDoorDelayLabel.Location = new System.Drawing.Point(12, 153);
            this.lock1OpenDoorDelayLabel.Name = "lock1OpenDoorDelayLabel";
            // 
            // OpenDoor1TimeItem
            // 
            this.OpenDoor1TimeItem.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.OpenDoor1TimeItem.Location = new System.Drawing.Point(200, 149);
            this.OpenDoor1TimeItem.Size = new System.Drawing.Size(70, 21);
            this.OpenDoor1TimeItem.Name = "OpenDoor1TimeItem";
            this.OpenDoor1TimeItem.TabIndex = 5;
            // 
            // lock1OpenDoorOvertimeAlarmLabel
            // 
            this.lock1OpenDoorOvertimeAlarmLabel.AutoSize = true;
            this.lock1OpenDoorOvertimeAlarmLabel.Location = new System.Drawing.Point(12, 180);
            this.lock1OpenDoorOvertimeAlarmLabel.Name = "lock1OpenDoorOvertimeAlarmLabel";
            // 
            // OpenDoor1OvertimeAlarmItem
            // 
            this.OpenDoor1OvertimeAlarmItem.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.OpenDoor1OvertimeAlarmItem.Location = new System.Drawing.Point(200, 176);
            this.OpenDoor1OvertimeAlarmItem.Size = new System.Drawing.Size(70, 21);
            this.OpenDoor1OvertimeAlarmItem.Name = "OpenDoor1OvertimeAlarmItem";
            this.OpenDoor1OvertimeAlarmItem.TabIndex = 6;
            // 
            // lock1IllegalOpenDoorDelayLabel
            // 
            this.lock1IllegalOpenDoorDelayLabel.AutoSize = true;
            this.lock1IllegalOpenDoorDelayLabel.Location = new System.Drawing.Point(12, 207);
            this.lock1IllegalOpenDoorDelayLabel.Name = "lock1IllegalOpenDoorDelayLabel";
            // 
            // IllegalOpenDoor1TimeItem
            // 
            this.IllegalOpenDoor1TimeItem.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.IllegalOpenDoor1TimeItem.Location = new System.Drawing.Point(200, 203);
            this.IllegalOpenDoor1TimeItem.Size = new System.Drawing.Size(70, 21);
            this.IllegalOpenDoor1TimeItem.Name = "IllegalOpenDoor1TimeItem";
            this.IllegalOpenDoor1TimeItem.TabIndex = 7;
            // 
            // lock1CheckDoorStatusLabel
            // 
            this.lock1CheckDoorStatusLabel.AutoSize = true;
            this.lock1CheckDoorStatusLabel.Location = new System.Drawing.Point(12, 234);
            this.lock1CheckDoorStatusLabel.Name = "lock1CheckDoorStatusLabel";
            // 
            // CheckDoor1StatusItem
            // 
            this.CheckDoor1StatusItem.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CheckDoor1StatusItem.FormattingEnabled = true;
            this.CheckDoor1StatusItem.Location = new System.Drawing.Point(200, 230);
            this.CheckDoor1StatusItem.Size = new System.Drawing.Size(110, 21);
            this.CheckDoor1StatusItem.Items.AddRange(new object[] {
            "None",
            "Normally open",
            "Normally closed"});
            this.CheckDoor1StatusItem.Name = "CheckDoor1StatusItem";
            this.CheckDoor1StatusItem.TabIndex = 8;
            // 
            // lock1AutoUnlockPassGroupLabel
            // 
            this.lock1AutoUnlockPassGroupLabel.AutoSize = true;
            this.lock1AutoUnlockPassGroupLabel.Location = new System.Drawing.Point(12, 261);
            this.lock1AutoUnlockPassGroupLabel.Name = "lock1AutoUnlockPassGroupLabel";
            // 
            // AutoUnlock1PassGroupItem
            // 
            this.AutoUnlock1PassGroupItem.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.AutoUnlock1PassGroupItem.Location = new System.Drawing.Point(200, 257);
            this.AutoUnlock1PassGroupItem.Size = new System.Drawing.Size(70, 21);
            this.AutoUnlock1PassGroupItem.Name = "AutoUnlock1PassGroupItem";
            this.AutoUnlock1PassGroupItem.TabIndex = 9;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.lock2ActionLabel);
            this.groupBox2.Controls.Add(this.SecondLockItem);
            this.groupBox2.Controls.Add(this.lock2OpenDoorDelayLabel);
            this.groupBox2.Controls.Add(this.OpenDoor2TimeItem);
            this.groupBox2.Controls.Add(this.lock2OpenDoorOvertimeAlarmLabel);
            this.groupBox2.Controls.Add(this.OpenDoor2OvertimeAlarmItem);
            this.groupBox2.Controls.Add(this.lock2IllegalOpenDoorDelayLabel);
            this.groupBox2.Controls.Add(this.IllegalOpenDoor2TimeItem);
            this.groupBox2.Controls.Add(this.lock2CheckDoorStatusLabel);
            this.groupBox2.Controls.Add(this.CheckDoor2StatusItem);
            this.groupBox2.Controls.Add(this.lock2AutoUnlockPassGroupLabel);
            this.groupBox2.Controls.Add(this.AutoUnlock2PassGroupItem);
            this.groupBox2.Location = new System.Drawing.Point(324, 8);
            this.groupBox2.Size = new System.Drawing.Size(330, 190);
            this.groupBox2.Text = "Lock 2";
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabIndex = 10;
            // 
            // lock2ActionLabel
            // 
            this.lock2ActionLabel.AutoSize = true;
            this.lock2ActionLabel.Location = new System.Drawing.Point(10, 24);
            this.lock2ActionLabel.Text = "Lock 2 relay:";
            this.lock2ActionLabel.Name = "lock2ActionLabel";
            // 
            // SecondLockItem
            // 
            this.SecondLockItem.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SecondLockItem.FormattingEnabled = true;
            this.SecondLockItem.Location = new System.Drawing.Point(196, 20);
            this.SecondLockItem.Size = new System.Drawing.Size(120, 21);
            this.SecondLockItem.Items.AddRange(new object[] {
            "None",
            "Default switch",
            "NOT switch"});
            this.SecondLockItem.Name = "SecondLockItem";
            this.SecondLockItem.TabIndex = 0;
            // 
            // lock2OpenDoorDelayLabel
            // 
            this.lock2OpenDoorDelayLabel.AutoSize = true;
            this.lock2OpenDoorDelayLabel.Location = new System.Drawing.Point(10, 51);
            this.lock2OpenDoorDelayLabel.Name = "lock2OpenDoorDelayLabel";
            // 
            // OpenDoor2TimeItem
            // 
            this.OpenDoor2TimeItem.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.OpenDoor2TimeItem.Location = new System.Drawing.Point(196, 47);
            this.OpenDoor2TimeItem.Size = new System.Drawing.Size(70, 21);
            this.OpenDoor2TimeItem.Name = "OpenDoor2TimeItem";
            this.OpenDoor2TimeItem.TabIndex = 1;
            // 
            // lock2OpenDoorOvertimeAlarmLabel
            // 
            this.lock2OpenDoorOvertimeAlarmLabel.AutoSize = true;
            this.lock2OpenDoorOvertimeAlarmLabel.Location = new System.Drawing.Point(10, 78);
            this.lock2OpenDoorOvertimeAlarmLabel.Name = "lock2OpenDoorOvertimeAlarmLabel";
            // 
            // OpenDoor2OvertimeAlarmItem
            // 
            this.OpenDoor2OvertimeAlarmItem.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.OpenDoor2OvertimeAlarmItem.Location = new System.Drawing.Point(196, 74);
            this.OpenDoor2OvertimeAlarmItem.Size = new System.Drawing.Size(70, 21);
            this.OpenDoor2OvertimeAlarmItem.Name = "OpenDoor2OvertimeAlarmItem";
            this.OpenDoor2OvertimeAlarmItem.TabIndex = 2;
            // 
            // lock2IllegalOpenDoorDelayLabel
            // 
            this.lock2IllegalOpenDoorDelayLabel.AutoSize = true;
            this.lock2IllegalOpenDoorDelayLabel.Location = new System.Drawing.Point(10, 105);
            this.lock2IllegalOpenDoorDelayLabel.Name = "lock2IllegalOpenDoorDelayLabel";
            // 
            // IllegalOpenDoor2TimeItem
            // 
            this.IllegalOpenDoor2TimeItem.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.IllegalOpenDoor2TimeItem.Location = new System.Drawing.Point(196, 101);
            this.IllegalOpenDoor2TimeItem.Size = new System.Drawing.Size(70, 21);
            this.IllegalOpenDoor2TimeItem.Name = "IllegalOpenDoor2TimeItem";
            this.IllegalOpenDoor2TimeItem.TabIndex = 3;
            // 
            // lock2CheckDoorStatusLabel
            // 
            this.lock2CheckDoorStatusLabel.AutoSize = true;
            this.lock2CheckDoorStatusLabel.Location = new System.Drawing.Point(10, 132);
            this.lock2CheckDoorStatusLabel.Name = "lock2CheckDoorStatusLabel";
            // 
            // CheckDoor2StatusItem
            // 
            this.CheckDoor2StatusItem.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CheckDoor2StatusItem.FormattingEnabled = true;
            this.CheckDoor2StatusItem.Location = new System.Drawing.Point(196, 128);
            this.CheckDoor2StatusItem.Size = new System.Drawing.Size(120, 21);
            this.CheckDoor2StatusItem.Items.AddRange(new object[] {
            "None",
            "Normally open",
            "Normally closed"});
            this.CheckDoor2StatusItem.Name = "CheckDoor2StatusItem";
            this.CheckDoor2StatusItem.TabIndex = 4;
            // 
            // lock2AutoUnlockPassGroupLabel
            // 
            this.lock2AutoUnlockPassGroupLabel.AutoSize = true;
            this.lock2AutoUnlockPassGroupLabel.Location = new System.Drawing.Point(10, 159);
            this.lock2AutoUnlockPassGroupLabel.Name = "lock2AutoUnlockPassGroupLabel";
            // 
            // AutoUnlock2PassGroupItem
            // 
            this.AutoUnlock2PassGroupItem.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.AutoUnlock2PassGroupItem.Location = new System.Drawing.Point(196, 155);
            this.AutoUnlock2PassGroupItem.Size = new System.Drawing.Size(70, 21);
            this.AutoUnlock2PassGroupItem.Name = "AutoUnlock2PassGroupItem";
            this.AutoUnlock2PassGroupItem.TabIndex = 5;
            // 
            // lockLinkageGroupBox
            // 
            this.lockLinkageGroupBox.Controls.Add(this.lockLinkageOpenLabel);
            this.lockLinkageGroupBox.Controls.Add(this.LinkageOpenItem);
            this.lockLinkageGroupBox.Controls.Add(this.lockLinkageAlarmLabel);
            this.lockLinkageGroupBox.Controls.Add(this.LinkageAlarmItem);
            this.lockLinkageGroupBox.Location = new System.Drawing.Point(324, 204);
            this.lockLinkageGroupBox.Size = new System.Drawing.Size(330, 76);
            this.lockLinkageGroupBox.Name = "lockLinkageGroupBox";
            this.lockLinkageGroupBox.TabIndex = 11;
            // 
            // lockLinkageOpenLabel
            // 
            this.lockLinkageOpenLabel.AutoSize = true;
            this.lockLinkageOpenLabel.Location = new System.Drawing.Point(10, 24);
            this.lockLinkageOpenLabel.Name = "lockLinkageOpenLabel";
            // 
            // LinkageOpenItem
            // 
            this.LinkageOpenItem.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.LinkageOpenItem.FormattingEnabled = true;
            this.LinkageOpenItem.Location = new System.Drawing.Point(196, 20);
            this.LinkageOpenItem.Size = new System.Drawing.Size(70, 21);
            this.LinkageOpenItem.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3"});
            this.LinkageOpenItem.Name = "LinkageOpenItem";
            this.LinkageOpenItem.TabIndex = 0;
            // 
            // lockLinkageAlarmLabel
            // 
            this.lockLinkageAlarmLabel.AutoSize = true;
            this.lockLinkageAlarmLabel.Location = new System.Drawing.Point(10, 51);
            this.lockLinkageAlarmLabel.Name = "lockLinkageAlarmLabel";
            // 
            // LinkageAlarmItem
            // 
            this.LinkageAlarmItem.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.LinkageAlarmItem.FormattingEnabled = true;
            this.LinkageAlarmItem.Location = new System.Drawing.Point(196, 47);
            this.LinkageAlarmItem.Size = new System.Drawing.Size(70, 21);
            this.LinkageAlarmItem.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3"});
            this.LinkageAlarmItem.Name = "LinkageAlarmItem";
            this.LinkageAlarmItem.TabIndex = 1;
            // 
            // lockHijackGroupBox
            // 
            this.lockHijackGroupBox.Controls.Add(this.lockEnableAntiHijackLabel);
            this.lockHijackGroupBox.Controls.Add(this.AntiHijackEnableItem);
            this.lockHijackGroupBox.Controls.Add(this.lockHijackPasswordLabel);
            this.lockHijackGroupBox.Controls.Add(this.HijackPasswordItem);
            this.lockHijackGroupBox.Controls.Add(this.lockHijackFpNoLabel);
            this.lockHijackGroupBox.Controls.Add(this.HijackFpNoItem);
            this.lockHijackGroupBox.Controls.Add(this.lockHijackAlarmLabel);
            this.lockHijackGroupBox.Controls.Add(this.HijackAlarmItem);
            this.lockHijackGroupBox.Controls.Add(this.lockHijackOpenLabel);
            this.lockHijackGroupBox.Controls.Add(this.HijackOpenItem);
            this.lockHijackGroupBox.Location = new System.Drawing.Point(12, 286);
            this.lockHijackGroupBox.Size = new System.Drawing.Size(310, 160);
            this.lockHijackGroupBox.Name = "lockHijackGroupBox";
            this.lockHijackGroupBox.TabIndex = 12;
            // 
            // lockEnableAntiHijackLabel
            // 
            this.lockEnableAntiHijackLabel.AutoSize = true;
            this.lockEnableAntiHijackLabel.Location = new System.Drawing.Point(10, 24);
            this.lockEnableAntiHijackLabel.Name = "lockEnableAntiHijackLabel";
            // 
            // AntiHijackEnableItem
            // 
            this.AntiHijackEnableItem.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.AntiHijackEnableItem.FormattingEnabled = true;
            this.AntiHijackEnableItem.Location = new System.Drawing.Point(168, 20);
            this.AntiHijackEnableItem.Size = new System.Drawing.Size(130, 21);
            this.AntiHijackEnableItem.Items.AddRange(new object[] {
            "Disable",
            "Enable"});
            this.AntiHijackEnableItem.Name = "AntiHijackEnableItem";
            this.AntiHijackEnableItem.TabIndex = 0;
            // 
            // lockHijackPasswordLabel
            // 
            this.lockHijackPasswordLabel.AutoSize = true;
            this.lockHijackPasswordLabel.Location = new System.Drawing.Point(10, 51);
            this.lockHijackPasswordLabel.Name = "lockHijackPasswordLabel";
            // 
            // HijackPasswordItem
            // 
            this.HijackPasswordItem.MaxLength = 8;
            this.HijackPasswordItem.Location = new System.Drawing.Point(168, 47);
            this.HijackPasswordItem.Size = new System.Drawing.Size(130, 21);
            this.HijackPasswordItem.Name = "HijackPasswordItem";
            this.HijackPasswordItem.TabIndex = 1;
            // 
            // lockHijackFpNoLabel
            // 
            this.lockHijackFpNoLabel.AutoSize = true;
            this.lockHijackFpNoLabel.Location = new System.Drawing.Point(10, 78);
            this.lockHijackFpNoLabel.Name = "lockHijackFpNoLabel";
            // 
            // HijackFpNoItem
            // 
            this.HijackFpNoItem.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.HijackFpNoItem.FormattingEnabled = true;
            this.HijackFpNoItem.Location = new System.Drawing.Point(168, 74);
            this.HijackFpNoItem.Size = new System.Drawing.Size(130, 21);
            this.HijackFpNoItem.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9"});
            this.HijackFpNoItem.Name = "HijackFpNoItem";
            this.HijackFpNoItem.TabIndex = 2;
            // 
            // lockHijackAlarmLabel
            // 
            this.lockHijackAlarmLabel.AutoSize = true;
            this.lockHijackAlarmLabel.Location = new System.Drawing.Point(10, 105);
            this.lockHijackAlarmLabel.Name = "lockHijackAlarmLabel";
            // 
            // HijackAlarmItem
            // 
            this.HijackAlarmItem.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.HijackAlarmItem.FormattingEnabled = true;
            this.HijackAlarmItem.Location = new System.Drawing.Point(168, 101);
            this.HijackAlarmItem.Size = new System.Drawing.Size(130, 21);
            this.HijackAlarmItem.Items.AddRange(new object[] {
            "Disable",
            "Enable"});
            this.HijackAlarmItem.Name = "HijackAlarmItem";
            this.HijackAlarmItem.TabIndex = 3;
            // 
            // lockHijackOpenLabel
            // 
            this.lockHijackOpenLabel.AutoSize = true;
            this.lockHijackOpenLabel.Location = new System.Drawing.Point(10, 132);
            this.lockHijackOpenLabel.Name = "lockHijackOpenLabel";
            // 
            // HijackOpenItem
            // 
            this.HijackOpenItem.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.HijackOpenItem.FormattingEnabled = true;
            this.HijackOpenItem.Location = new System.Drawing.Point(168, 128);
            this.HijackOpenItem.Size = new System.Drawing.Size(130, 21);
            this.HijackOpenItem.Items.AddRange(new object[] {
            "Disable",
            "Enable"});
            this.HijackOpenItem.Name = "HijackOpenItem";
            this.HijackOpenItem.TabIndex = 4;
            // 
            // getAccessControlSettingsLink
            // 
            this.getAccessControlSettingsLink.AutoSize = true;
            this.getAccessControlSettingsLink.Location = new System.Drawing.Point(340, 300);
            this.getAccessControlSettingsLink.Name = "getAccessControlSettingsLink";
            this.getAccessControlSettingsLink.TabIndex = 13;
            this.getAccessControlSettingsLink.Click += new System.EventHandler(this.getAccessControlSettingsLink_Click);
            // 
            // setAccessControlSettingsLink
            // 
            this.setAccessControlSettingsLink.AutoSize = true;
            this.setAccessControlSettingsLink.Location = new System.Drawing.Point(340, 326);
            this.setAccessControlSettingsLink.Name = "setAccessControlSettingsLink";
            this.setAccessControlSettingsLink.TabIndex = 14;
            this.setAccessControlSettingsLink.Click += new System.EventHandler(this.setAccessControlSettingsLink_Click);
            // 
            // label13
            // 
            this.label13.ForeColor = System.Drawing.SystemColors.GrayText;
            this.label13.Location = new System.Drawing.Point(340, 352);
            this.label13.Size = new System.Drawing.Size(320, 44);
            this.label13.Text = "Get reads the door settings from the terminal; Upload sends the settings shown here to it.";
            this.label13.Name = "label13";
            // 
            // passTimeTabPage
            // 
            this.passTimeTabPage.Controls.Add(this.passTimeContainerPanel);
            this.passTimeTabPage.Controls.Add(this.passTimeTitlePanel);
            this.passTimeTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.passTimeTabPage.UseVisualStyleBackColor = true;
            this.passTimeTabPage.Name = "passTimeTabPage";
            this.passTimeTabPage.TabIndex = 2;
            // 
            // passTimeContainerPanel
            // 
            this.passTimeContainerPanel.Controls.Add(this.passSegmentLabel);
            this.passTimeContainerPanel.Controls.Add(this.passTimeComboBox);
            this.passTimeContainerPanel.Controls.Add(this.passTimeCmdToolStrip);
            this.passTimeContainerPanel.Controls.Add(this.label15);
            this.passTimeContainerPanel.Controls.Add(this.startPassTime);
            this.passTimeContainerPanel.Controls.Add(this.label16);
            this.passTimeContainerPanel.Controls.Add(this.endPassTime);
            this.passTimeContainerPanel.Controls.Add(this.getPassTimeLink);
            this.passTimeContainerPanel.Controls.Add(this.setPassTimeLink);
            this.passTimeContainerPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.passTimeContainerPanel.BackColor = System.Drawing.Color.Transparent;
            this.passTimeContainerPanel.Name = "passTimeContainerPanel";
            this.passTimeContainerPanel.TabIndex = 0;
            // 
            // passTimeTitlePanel
            // 
            this.passTimeTitlePanel.Controls.Add(this.passTimeTitlePictureBox);
            this.passTimeTitlePanel.Controls.Add(this.passSegmentTitleLabel);
            this.passTimeTitlePanel.Controls.Add(this.passSegmentSummaryLabel);
            this.passTimeTitlePanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.passTimeTitlePanel.Size = new System.Drawing.Size(700, 58);
            this.passTimeTitlePanel.Name = "passTimeTitlePanel";
            this.passTimeTitlePanel.TabIndex = 1;
            // 
            // passTimeTitlePictureBox
            // 
            this.passTimeTitlePictureBox.Image = LORVIRO.Res.Images.Clock;
            this.passTimeTitlePictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.passTimeTitlePictureBox.TabStop = false;
            this.passTimeTitlePictureBox.Location = new System.Drawing.Point(8, 5);
            this.passTimeTitlePictureBox.Size = new System.Drawing.Size(48, 48);
            this.passTimeTitlePictureBox.Name = "passTimeTitlePictureBox";
            // 
            // passSegmentTitleLabel
            // 
            this.passSegmentTitleLabel.AutoSize = true;
            this.passSegmentTitleLabel.Font = new System.Drawing.Font(this.Font, System.Drawing.FontStyle.Bold);
            this.passSegmentTitleLabel.Location = new System.Drawing.Point(64, 10);
            this.passSegmentTitleLabel.Name = "passSegmentTitleLabel";
            // 
            // passSegmentSummaryLabel
            // 
            this.passSegmentSummaryLabel.AutoSize = true;
            this.passSegmentSummaryLabel.Location = new System.Drawing.Point(64, 32);
            this.passSegmentSummaryLabel.Name = "passSegmentSummaryLabel";
            // 
            // passSegmentLabel
            // 
            this.passSegmentLabel.AutoSize = true;
            this.passSegmentLabel.Location = new System.Drawing.Point(20, 20);
            this.passSegmentLabel.Name = "passSegmentLabel";
            // 
            // passTimeComboBox
            // 
            this.passTimeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.passTimeComboBox.FormattingEnabled = true;
            this.passTimeComboBox.Location = new System.Drawing.Point(120, 16);
            this.passTimeComboBox.Size = new System.Drawing.Size(180, 21);
            this.passTimeComboBox.Name = "passTimeComboBox";
            this.passTimeComboBox.TabIndex = 0;
            this.passTimeComboBox.SelectedIndexChanged += new System.EventHandler(this.passTimeComboBox_SelectedIndexChanged);
            // 
            // passTimeCmdToolStrip
            // 
            this.passTimeCmdToolStrip.BackColor = System.Drawing.Color.Transparent;
            this.passTimeCmdToolStrip.Location = new System.Drawing.Point(310, 14);
            this.passTimeCmdToolStrip.Size = new System.Drawing.Size(127, 27);
            this.passTimeCmdToolStrip.Name = "passTimeCmdToolStrip";
            this.passTimeCmdToolStrip.TabIndex = 1;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(20, 56);
            this.label15.Text = "Start:";
            this.label15.Name = "label15";
            // 
            // startPassTime
            // 
            this.startPassTime.CustomFormat = "HH:mm";
            this.startPassTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.startPassTime.ShowUpDown = true;
            this.startPassTime.Enabled = false;
            this.startPassTime.Location = new System.Drawing.Point(120, 52);
            this.startPassTime.Size = new System.Drawing.Size(80, 21);
            this.startPassTime.Name = "startPassTime";
            this.startPassTime.TabIndex = 2;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(20, 88);
            this.label16.Text = "End:";
            this.label16.Name = "label16";
            // 
            // endPassTime
            // 
            this.endPassTime.CustomFormat = "HH:mm";
            this.endPassTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.endPassTime.ShowUpDown = true;
            this.endPassTime.Enabled = false;
            this.endPassTime.Location = new System.Drawing.Point(120, 84);
            this.endPassTime.Size = new System.Drawing.Size(80, 21);
            this.endPassTime.Name = "endPassTime";
            this.endPassTime.TabIndex = 3;
            // 
            // getPassTimeLink
            // 
            this.getPassTimeLink.AutoSize = true;
            this.getPassTimeLink.Location = new System.Drawing.Point(20, 130);
            this.getPassTimeLink.Name = "getPassTimeLink";
            this.getPassTimeLink.TabIndex = 4;
            this.getPassTimeLink.Click += new System.EventHandler(this.getPassTimeLink_Click);
            // 
            // setPassTimeLink
            // 
            this.setPassTimeLink.AutoSize = true;
            this.setPassTimeLink.Location = new System.Drawing.Point(140, 130);
            this.setPassTimeLink.Name = "setPassTimeLink";
            this.setPassTimeLink.TabIndex = 5;
            this.setPassTimeLink.Click += new System.EventHandler(this.setPassTimeLink_Click);
            // 
            // groupTimeTabPage
            // 
            this.groupTimeTabPage.Controls.Add(this.groupTimeContainerPanel);
            this.groupTimeTabPage.Controls.Add(this.groupTimeTitlePanel);
            this.groupTimeTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.groupTimeTabPage.UseVisualStyleBackColor = true;
            this.groupTimeTabPage.Name = "groupTimeTabPage";
            this.groupTimeTabPage.TabIndex = 3;
            // 
            // groupTimeContainerPanel
            // 
            this.groupTimeContainerPanel.Controls.Add(this.passGroupLabel);
            this.groupTimeContainerPanel.Controls.Add(this.groupTimeComboBox);
            this.groupTimeContainerPanel.Controls.Add(this.groupTimeCmdToolStrip);
            this.groupTimeContainerPanel.Controls.Add(this.label19);
            this.groupTimeContainerPanel.Controls.Add(this.passTimeListBox);
            this.groupTimeContainerPanel.Controls.Add(this.getGroupTimeLink);
            this.groupTimeContainerPanel.Controls.Add(this.setGroupTimeLink);
            this.groupTimeContainerPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupTimeContainerPanel.BackColor = System.Drawing.Color.Transparent;
            this.groupTimeContainerPanel.Name = "groupTimeContainerPanel";
            this.groupTimeContainerPanel.TabIndex = 0;
            // 
            // groupTimeTitlePanel
            // 
            this.groupTimeTitlePanel.Controls.Add(this.groupTimeTitlePictureBox);
            this.groupTimeTitlePanel.Controls.Add(this.passGroupTitleLabel);
            this.groupTimeTitlePanel.Controls.Add(this.passGroupSummaryLabel);
            this.groupTimeTitlePanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupTimeTitlePanel.Size = new System.Drawing.Size(700, 58);
            this.groupTimeTitlePanel.Name = "groupTimeTitlePanel";
            this.groupTimeTitlePanel.TabIndex = 1;
            // 
            // groupTimeTitlePictureBox
            // 
            this.groupTimeTitlePictureBox.Image = LORVIRO.Res.Images.Clock;
            this.groupTimeTitlePictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.groupTimeTitlePictureBox.TabStop = false;
            this.groupTimeTitlePictureBox.Location = new System.Drawing.Point(8, 5);
            this.groupTimeTitlePictureBox.Size = new System.Drawing.Size(48, 48);
            this.groupTimeTitlePictureBox.Name = "groupTimeTitlePictureBox";
            // 
            // passGroupTitleLabel
            // 
            this.passGroupTitleLabel.AutoSize = true;
            this.passGroupTitleLabel.Font = new System.Drawing.Font(this.Font, System.Drawing.FontStyle.Bold);
            this.passGroupTitleLabel.Location = new System.Drawing.Point(64, 10);
            this.passGroupTitleLabel.Name = "passGroupTitleLabel";
            // 
            // passGroupSummaryLabel
            // 
            this.passGroupSummaryLabel.AutoSize = true;
            this.passGroupSummaryLabel.Location = new System.Drawing.Point(64, 32);
            this.passGroupSummaryLabel.Name = "passGroupSummaryLabel";
            // 
            // passGroupLabel
            // 
            this.passGroupLabel.AutoSize = true;
            this.passGroupLabel.Location = new System.Drawing.Point(20, 20);
            this.passGroupLabel.Name = "passGroupLabel";
            // 
            // groupTimeComboBox
            // 
            this.groupTimeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.groupTimeComboBox.FormattingEnabled = true;
            this.groupTimeComboBox.Location = new System.Drawing.Point(120, 16);
            this.groupTimeComboBox.Size = new System.Drawing.Size(180, 21);
            this.groupTimeComboBox.Name = "groupTimeComboBox";
            this.groupTimeComboBox.TabIndex = 0;
            this.groupTimeComboBox.SelectedIndexChanged += new System.EventHandler(this.groupTimeComboBox_SelectedIndexChanged);
            // 
            // groupTimeCmdToolStrip
            // 
            this.groupTimeCmdToolStrip.BackColor = System.Drawing.Color.Transparent;
            this.groupTimeCmdToolStrip.Location = new System.Drawing.Point(310, 14);
            this.groupTimeCmdToolStrip.Size = new System.Drawing.Size(127, 27);
            this.groupTimeCmdToolStrip.Name = "groupTimeCmdToolStrip";
            this.groupTimeCmdToolStrip.TabIndex = 1;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(20, 52);
            this.label19.Text = "Pass times:";
            this.label19.Name = "label19";
            // 
            // passTimeListBox
            // 
            this.passTimeListBox.CheckOnClick = true;
            this.passTimeListBox.Enabled = false;
            this.passTimeListBox.FormattingEnabled = true;
            this.passTimeListBox.Location = new System.Drawing.Point(120, 50);
            this.passTimeListBox.Size = new System.Drawing.Size(300, 196);
            this.passTimeListBox.Name = "passTimeListBox";
            this.passTimeListBox.TabIndex = 2;
            this.passTimeListBox.SelectedValueChanged += new System.EventHandler(this.passTimeListBox_SelectedValueChanged);
            this.passTimeListBox.DoubleClick += new System.EventHandler(this.passTimeListBox_DoubleClick);
            // 
            // getGroupTimeLink
            // 
            this.getGroupTimeLink.AutoSize = true;
            this.getGroupTimeLink.Location = new System.Drawing.Point(20, 262);
            this.getGroupTimeLink.Name = "getGroupTimeLink";
            this.getGroupTimeLink.TabIndex = 3;
            this.getGroupTimeLink.Click += new System.EventHandler(this.getGroupTimeLink_Click);
            // 
            // setGroupTimeLink
            // 
            this.setGroupTimeLink.AutoSize = true;
            this.setGroupTimeLink.Location = new System.Drawing.Point(140, 262);
            this.setGroupTimeLink.Name = "setGroupTimeLink";
            this.setGroupTimeLink.TabIndex = 4;
            this.setGroupTimeLink.Click += new System.EventHandler(this.setGroupTimeLink_Click);
            // 
            // areaTimeTabPage
            // 
            this.areaTimeTabPage.Controls.Add(this.areaTimeContainerPanel);
            this.areaTimeTabPage.Controls.Add(this.areaTimeTitlePanel);
            this.areaTimeTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.areaTimeTabPage.UseVisualStyleBackColor = true;
            this.areaTimeTabPage.Name = "areaTimeTabPage";
            this.areaTimeTabPage.TabIndex = 4;
            // 
            // areaTimeContainerPanel
            // 
            this.areaTimeContainerPanel.Controls.Add(this.passZoneLabel);
            this.areaTimeContainerPanel.Controls.Add(this.areaTimeComboBox);
            this.areaTimeContainerPanel.Controls.Add(this.areaTimeCmdToolStrip);
            this.areaTimeContainerPanel.Controls.Add(this.areaTimeWeekPanel);
            this.areaTimeContainerPanel.Controls.Add(this.getAreaTimeLink);
            this.areaTimeContainerPanel.Controls.Add(this.setAreaTimeLink);
            this.areaTimeContainerPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.areaTimeContainerPanel.BackColor = System.Drawing.Color.Transparent;
            this.areaTimeContainerPanel.Name = "areaTimeContainerPanel";
            this.areaTimeContainerPanel.TabIndex = 0;
            // 
            // areaTimeTitlePanel
            // 
            this.areaTimeTitlePanel.Controls.Add(this.areaTimeTitlePictureBox);
            this.areaTimeTitlePanel.Controls.Add(this.passZoneTitleLabel);
            this.areaTimeTitlePanel.Controls.Add(this.passZoneSummaryLabel);
            this.areaTimeTitlePanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.areaTimeTitlePanel.Size = new System.Drawing.Size(700, 58);
            this.areaTimeTitlePanel.Name = "areaTimeTitlePanel";
            this.areaTimeTitlePanel.TabIndex = 1;
            // 
            // areaTimeTitlePictureBox
            // 
            this.areaTimeTitlePictureBox.Image = LORVIRO.Res.Images.Clock;
            this.areaTimeTitlePictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.areaTimeTitlePictureBox.TabStop = false;
            this.areaTimeTitlePictureBox.Location = new System.Drawing.Point(8, 5);
            this.areaTimeTitlePictureBox.Size = new System.Drawing.Size(48, 48);
            this.areaTimeTitlePictureBox.Name = "areaTimeTitlePictureBox";
            // 
            // passZoneTitleLabel
            // 
            this.passZoneTitleLabel.AutoSize = true;
            this.passZoneTitleLabel.Font = new System.Drawing.Font(this.Font, System.Drawing.FontStyle.Bold);
            this.passZoneTitleLabel.Location = new System.Drawing.Point(64, 10);
            this.passZoneTitleLabel.Name = "passZoneTitleLabel";
            // 
            // passZoneSummaryLabel
            // 
            this.passZoneSummaryLabel.AutoSize = true;
            this.passZoneSummaryLabel.Location = new System.Drawing.Point(64, 32);
            this.passZoneSummaryLabel.Name = "passZoneSummaryLabel";
            // 
            // passZoneLabel
            // 
            this.passZoneLabel.AutoSize = true;
            this.passZoneLabel.Location = new System.Drawing.Point(20, 20);
            this.passZoneLabel.Name = "passZoneLabel";
            // 
            // areaTimeComboBox
            // 
            this.areaTimeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.areaTimeComboBox.FormattingEnabled = true;
            this.areaTimeComboBox.Location = new System.Drawing.Point(120, 16);
            this.areaTimeComboBox.Size = new System.Drawing.Size(180, 21);
            this.areaTimeComboBox.Name = "areaTimeComboBox";
            this.areaTimeComboBox.TabIndex = 0;
            this.areaTimeComboBox.SelectedIndexChanged += new System.EventHandler(this.areaTimeComboBox_SelectedIndexChanged);
            // 
            // areaTimeCmdToolStrip
            // 
            this.areaTimeCmdToolStrip.BackColor = System.Drawing.Color.Transparent;
            this.areaTimeCmdToolStrip.Location = new System.Drawing.Point(310, 14);
            this.areaTimeCmdToolStrip.Size = new System.Drawing.Size(127, 27);
            this.areaTimeCmdToolStrip.Name = "areaTimeCmdToolStrip";
            this.areaTimeCmdToolStrip.TabIndex = 1;
            // 
            // areaTimeWeekPanel
            // 
            this.areaTimeWeekPanel.Controls.Add(this.sundayComboBox);
            this.areaTimeWeekPanel.Controls.Add(this.mondayComboBox);
            this.areaTimeWeekPanel.Controls.Add(this.tuesdayComboBox);
            this.areaTimeWeekPanel.Controls.Add(this.wednesdayComboBox);
            this.areaTimeWeekPanel.Controls.Add(this.thursdayComboBox);
            this.areaTimeWeekPanel.Controls.Add(this.fridayComboBox);
            this.areaTimeWeekPanel.Controls.Add(this.saturdayComboBox);
            this.areaTimeWeekPanel.Controls.Add(this.sundayLabel);
            this.areaTimeWeekPanel.Controls.Add(this.mondayLabel);
            this.areaTimeWeekPanel.Controls.Add(this.tuesdayLabel);
            this.areaTimeWeekPanel.Controls.Add(this.wednesdayLabel);
            this.areaTimeWeekPanel.Controls.Add(this.thursdayLabel);
            this.areaTimeWeekPanel.Controls.Add(this.fridayLabel);
            this.areaTimeWeekPanel.Controls.Add(this.saturdayLabel);
            this.areaTimeWeekPanel.Location = new System.Drawing.Point(20, 48);
            this.areaTimeWeekPanel.Size = new System.Drawing.Size(300, 200);
            this.areaTimeWeekPanel.Name = "areaTimeWeekPanel";
            this.areaTimeWeekPanel.TabIndex = 2;
            // 
            // sundayComboBox
            // 
            this.sundayComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.sundayComboBox.FormattingEnabled = true;
            this.sundayComboBox.Enabled = false;
            this.sundayComboBox.Location = new System.Drawing.Point(100, 4);
            this.sundayComboBox.Size = new System.Drawing.Size(180, 21);
            this.sundayComboBox.Name = "sundayComboBox";
            this.sundayComboBox.TabIndex = 0;
            // 
            // mondayComboBox
            // 
            this.mondayComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mondayComboBox.FormattingEnabled = true;
            this.mondayComboBox.Enabled = false;
            this.mondayComboBox.Location = new System.Drawing.Point(100, 31);
            this.mondayComboBox.Size = new System.Drawing.Size(180, 21);
            this.mondayComboBox.Name = "mondayComboBox";
            this.mondayComboBox.TabIndex = 1;
            // 
            // tuesdayComboBox
            // 
            this.tuesdayComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tuesdayComboBox.FormattingEnabled = true;
            this.tuesdayComboBox.Enabled = false;
            this.tuesdayComboBox.Location = new System.Drawing.Point(100, 58);
            this.tuesdayComboBox.Size = new System.Drawing.Size(180, 21);
            this.tuesdayComboBox.Name = "tuesdayComboBox";
            this.tuesdayComboBox.TabIndex = 2;
            // 
            // wednesdayComboBox
            // 
            this.wednesdayComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.wednesdayComboBox.FormattingEnabled = true;
            this.wednesdayComboBox.Enabled = false;
            this.wednesdayComboBox.Location = new System.Drawing.Point(100, 85);
            this.wednesdayComboBox.Size = new System.Drawing.Size(180, 21);
            this.wednesdayComboBox.Name = "wednesdayComboBox";
            this.wednesdayComboBox.TabIndex = 3;
            // 
            // thursdayComboBox
            // 
            this.thursdayComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.thursdayComboBox.FormattingEnabled = true;
            this.thursdayComboBox.Enabled = false;
            this.thursdayComboBox.Location = new System.Drawing.Point(100, 112);
            this.thursdayComboBox.Size = new System.Drawing.Size(180, 21);
            this.thursdayComboBox.Name = "thursdayComboBox";
            this.thursdayComboBox.TabIndex = 4;
            // 
            // fridayComboBox
            // 
            this.fridayComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.fridayComboBox.FormattingEnabled = true;
            this.fridayComboBox.Enabled = false;
            this.fridayComboBox.Location = new System.Drawing.Point(100, 139);
            this.fridayComboBox.Size = new System.Drawing.Size(180, 21);
            this.fridayComboBox.Name = "fridayComboBox";
            this.fridayComboBox.TabIndex = 5;
            // 
            // saturdayComboBox
            // 
            this.saturdayComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.saturdayComboBox.FormattingEnabled = true;
            this.saturdayComboBox.Enabled = false;
            this.saturdayComboBox.Location = new System.Drawing.Point(100, 166);
            this.saturdayComboBox.Size = new System.Drawing.Size(180, 21);
            this.saturdayComboBox.Name = "saturdayComboBox";
            this.saturdayComboBox.TabIndex = 6;
            // 
            // sundayLabel
            // 
            this.sundayLabel.AutoSize = true;
            this.sundayLabel.Location = new System.Drawing.Point(0, 8);
            this.sundayLabel.Name = "sundayLabel";
            // 
            // mondayLabel
            // 
            this.mondayLabel.AutoSize = true;
            this.mondayLabel.Location = new System.Drawing.Point(0, 35);
            this.mondayLabel.Name = "mondayLabel";
            // 
            // tuesdayLabel
            // 
            this.tuesdayLabel.AutoSize = true;
            this.tuesdayLabel.Location = new System.Drawing.Point(0, 62);
            this.tuesdayLabel.Name = "tuesdayLabel";
            // 
            // wednesdayLabel
            // 
            this.wednesdayLabel.AutoSize = true;
            this.wednesdayLabel.Location = new System.Drawing.Point(0, 89);
            this.wednesdayLabel.Name = "wednesdayLabel";
            // 
            // thursdayLabel
            // 
            this.thursdayLabel.AutoSize = true;
            this.thursdayLabel.Location = new System.Drawing.Point(0, 116);
            this.thursdayLabel.Name = "thursdayLabel";
            // 
            // fridayLabel
            // 
            this.fridayLabel.AutoSize = true;
            this.fridayLabel.Location = new System.Drawing.Point(0, 143);
            this.fridayLabel.Name = "fridayLabel";
            // 
            // saturdayLabel
            // 
            this.saturdayLabel.AutoSize = true;
            this.saturdayLabel.Location = new System.Drawing.Point(0, 170);
            this.saturdayLabel.Name = "saturdayLabel";
            // 
            // getAreaTimeLink
            // 
            this.getAreaTimeLink.AutoSize = true;
            this.getAreaTimeLink.Location = new System.Drawing.Point(20, 262);
            this.getAreaTimeLink.Name = "getAreaTimeLink";
            this.getAreaTimeLink.TabIndex = 3;
            this.getAreaTimeLink.Click += new System.EventHandler(this.getAreaTimeLink_Click);
            // 
            // setAreaTimeLink
            // 
            this.setAreaTimeLink.AutoSize = true;
            this.setAreaTimeLink.Location = new System.Drawing.Point(140, 262);
            this.setAreaTimeLink.Name = "setAreaTimeLink";
            this.setAreaTimeLink.TabIndex = 4;
            this.setAreaTimeLink.Click += new System.EventHandler(this.setAreaTimeLink_Click);
            // 
            // unlockGroupTabPage
            // 
            this.unlockGroupTabPage.Controls.Add(this.unlockGroupContainerPanel);
            this.unlockGroupTabPage.Controls.Add(this.unlockGroupTitlePanel);
            this.unlockGroupTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.unlockGroupTabPage.UseVisualStyleBackColor = true;
            this.unlockGroupTabPage.Name = "unlockGroupTabPage";
            this.unlockGroupTabPage.TabIndex = 5;
            // 
            // unlockGroupContainerPanel
            // 
            this.unlockGroupContainerPanel.Controls.Add(this.unlockGroupPanel);
            this.unlockGroupContainerPanel.Controls.Add(this.pictureBox4);
            this.unlockGroupContainerPanel.Controls.Add(this.getUnlockGroupLink);
            this.unlockGroupContainerPanel.Controls.Add(this.setUnlockGroupLink);
            this.unlockGroupContainerPanel.Controls.Add(this.numericUpDown1);
            this.unlockGroupContainerPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.unlockGroupContainerPanel.BackColor = System.Drawing.Color.Transparent;
            this.unlockGroupContainerPanel.Name = "unlockGroupContainerPanel";
            this.unlockGroupContainerPanel.TabIndex = 0;
            // 
            // unlockGroupTitlePanel
            // 
            this.unlockGroupTitlePanel.Controls.Add(this.unlockGroupTitlePictureBox);
            this.unlockGroupTitlePanel.Controls.Add(this.unlockGroupTitleLabel);
            this.unlockGroupTitlePanel.Controls.Add(this.unlockGroupSummaryLabel);
            this.unlockGroupTitlePanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.unlockGroupTitlePanel.Size = new System.Drawing.Size(700, 58);
            this.unlockGroupTitlePanel.Name = "unlockGroupTitlePanel";
            this.unlockGroupTitlePanel.TabIndex = 1;
            // 
            // unlockGroupTitlePictureBox
            // 
            this.unlockGroupTitlePictureBox.Image = LORVIRO.Res.Images.Settings_32;
            this.unlockGroupTitlePictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.unlockGroupTitlePictureBox.TabStop = false;
            this.unlockGroupTitlePictureBox.Location = new System.Drawing.Point(8, 5);
            this.unlockGroupTitlePictureBox.Size = new System.Drawing.Size(48, 48);
            this.unlockGroupTitlePictureBox.Name = "unlockGroupTitlePictureBox";
            // 
            // unlockGroupTitleLabel
            // 
            this.unlockGroupTitleLabel.AutoSize = true;
            this.unlockGroupTitleLabel.Font = new System.Drawing.Font(this.Font, System.Drawing.FontStyle.Bold);
            this.unlockGroupTitleLabel.Location = new System.Drawing.Point(64, 10);
            this.unlockGroupTitleLabel.Name = "unlockGroupTitleLabel";
            // 
            // unlockGroupSummaryLabel
            // 
            this.unlockGroupSummaryLabel.AutoSize = true;
            this.unlockGroupSummaryLabel.Location = new System.Drawing.Point(64, 32);
            this.unlockGroupSummaryLabel.Text = "Users of the groups combined here have to verify together before the door opens.";
            this.unlockGroupSummaryLabel.Name = "unlockGroupSummaryLabel";
            // 
            // unlockGroupPanel
            // 
            this.unlockGroupPanel.Location = new System.Drawing.Point(20, 16);
            this.unlockGroupPanel.Size = new System.Drawing.Size(480, 190);
            this.unlockGroupPanel.Name = "unlockGroupPanel";
            this.unlockGroupPanel.TabIndex = 0;
            // 
            // pictureBox4
            // 
            this.pictureBox4.Image = LORVIRO.Res.Images.Option;
            this.pictureBox4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox4.TabStop = false;
            this.pictureBox4.Location = new System.Drawing.Point(20, 222);
            this.pictureBox4.Size = new System.Drawing.Size(16, 16);
            this.pictureBox4.Name = "pictureBox4";
            // 
            // getUnlockGroupLink
            // 
            this.getUnlockGroupLink.AutoSize = true;
            this.getUnlockGroupLink.Location = new System.Drawing.Point(42, 224);
            this.getUnlockGroupLink.Name = "getUnlockGroupLink";
            this.getUnlockGroupLink.TabIndex = 1;
            this.getUnlockGroupLink.Click += new System.EventHandler(this.getUnlockGroupLink_Click);
            // 
            // setUnlockGroupLink
            // 
            this.setUnlockGroupLink.AutoSize = true;
            this.setUnlockGroupLink.Location = new System.Drawing.Point(162, 224);
            this.setUnlockGroupLink.Name = "setUnlockGroupLink";
            this.setUnlockGroupLink.TabIndex = 2;
            this.setUnlockGroupLink.Click += new System.EventHandler(this.setUnlockGroupLink_Click);
            // 
            // numericUpDown1
            // 
            this.numericUpDown1.Maximum = new decimal(new int[] { 999, 0, 0, 0 });
            this.numericUpDown1.Visible = false;
            this.numericUpDown1.Location = new System.Drawing.Point(420, 222);
            this.numericUpDown1.Size = new System.Drawing.Size(60, 21);
            this.numericUpDown1.Name = "numericUpDown1";
            this.numericUpDown1.TabIndex = 3;
            // 
            // userAccessTabPage
            // 
            this.userAccessTabPage.Controls.Add(this.userAccessContainerPanel);
            this.userAccessTabPage.Controls.Add(this.userAccessTitlePanel);
            this.userAccessTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.userAccessTabPage.UseVisualStyleBackColor = true;
            this.userAccessTabPage.Text = "User access";
            this.userAccessTabPage.Name = "userAccessTabPage";
            this.userAccessTabPage.TabIndex = 6;
            // 
            // userAccessContainerPanel
            // 
            this.userAccessContainerPanel.Controls.Add(this.userSelector);
            this.userAccessContainerPanel.Controls.Add(this.userPassZoneLabel);
            this.userAccessContainerPanel.Controls.Add(this.accessTimeZoneComboBox);
            this.userAccessContainerPanel.Controls.Add(this.userUnlockGroupLabel);
            this.userAccessContainerPanel.Controls.Add(this.userUnlockGroupComboBox);
            this.userAccessContainerPanel.Controls.Add(this.lockPermissionGroupBox);
            this.userAccessContainerPanel.Controls.Add(this.validDateGroupBox);
            this.userAccessContainerPanel.Controls.Add(this.validDateNoticeLabel);
            this.userAccessContainerPanel.Controls.Add(this.setUsersAccessLink);
            this.userAccessContainerPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.userAccessContainerPanel.BackColor = System.Drawing.Color.Transparent;
            this.userAccessContainerPanel.Name = "userAccessContainerPanel";
            this.userAccessContainerPanel.TabIndex = 0;
            // 
            // userAccessTitlePanel
            // 
            this.userAccessTitlePanel.Controls.Add(this.userAccessTitlePictureBox);
            this.userAccessTitlePanel.Controls.Add(this.userAccessTitleLabel);
            this.userAccessTitlePanel.Controls.Add(this.userAccessSummaryLabel);
            this.userAccessTitlePanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.userAccessTitlePanel.Size = new System.Drawing.Size(700, 58);
            this.userAccessTitlePanel.Name = "userAccessTitlePanel";
            this.userAccessTitlePanel.TabIndex = 1;
            // 
            // userAccessTitlePictureBox
            // 
            this.userAccessTitlePictureBox.Image = LORVIRO.Res.Images.User_48;
            this.userAccessTitlePictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.userAccessTitlePictureBox.TabStop = false;
            this.userAccessTitlePictureBox.Location = new System.Drawing.Point(8, 5);
            this.userAccessTitlePictureBox.Size = new System.Drawing.Size(48, 48);
            this.userAccessTitlePictureBox.Name = "userAccessTitlePictureBox";
            // 
            // userAccessTitleLabel
            // 
            this.userAccessTitleLabel.AutoSize = true;
            this.userAccessTitleLabel.Font = new System.Drawing.Font(this.Font, System.Drawing.FontStyle.Bold);
            this.userAccessTitleLabel.Location = new System.Drawing.Point(64, 10);
            this.userAccessTitleLabel.Text = "User access rights";
            this.userAccessTitleLabel.Name = "userAccessTitleLabel";
            // 
            // userAccessSummaryLabel
            // 
            this.userAccessSummaryLabel.AutoSize = true;
            this.userAccessSummaryLabel.Location = new System.Drawing.Point(64, 32);
            this.userAccessSummaryLabel.Text = "Choose users, set their time zone, group, locks and validity, then upload them to the terminal.";
            this.userAccessSummaryLabel.Name = "userAccessSummaryLabel";
            // 
            // userSelector
            // 
            this.userSelector.Dock = System.Windows.Forms.DockStyle.Left;
            this.userSelector.BackColor = System.Drawing.Color.Transparent;
            this.userSelector.Size = new System.Drawing.Size(200, 400);
            this.userSelector.Name = "userSelector";
            this.userSelector.TabIndex = 0;
            // 
            // userPassZoneLabel
            // 
            this.userPassZoneLabel.AutoSize = true;
            this.userPassZoneLabel.Location = new System.Drawing.Point(216, 20);
            this.userPassZoneLabel.Name = "userPassZoneLabel";
            // 
            // accessTimeZoneComboBox
            // 
            this.accessTimeZoneComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.accessTimeZoneComboBox.FormattingEnabled = true;
            this.accessTimeZoneComboBox.Location = new System.Drawing.Point(340, 16);
            this.accessTimeZoneComboBox.Size = new System.Drawing.Size(160, 21);
            this.accessTimeZoneComboBox.Name = "accessTimeZoneComboBox";
            this.accessTimeZoneComboBox.TabIndex = 1;
            // 
            // userUnlockGroupLabel
            // 
            this.userUnlockGroupLabel.AutoSize = true;
            this.userUnlockGroupLabel.Location = new System.Drawing.Point(216, 50);
            this.userUnlockGroupLabel.Name = "userUnlockGroupLabel";
            // 
            // userUnlockGroupComboBox
            // 
            this.userUnlockGroupComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.userUnlockGroupComboBox.FormattingEnabled = true;
            this.userUnlockGroupComboBox.Location = new System.Drawing.Point(340, 46);
            this.userUnlockGroupComboBox.Size = new System.Drawing.Size(160, 21);
            this.userUnlockGroupComboBox.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3",
            "4",
            "5"});
            this.userUnlockGroupComboBox.Name = "userUnlockGroupComboBox";
            this.userUnlockGroupComboBox.TabIndex = 2;
            // 
            // lockPermissionGroupBox
            // 
            this.lockPermissionGroupBox.Controls.Add(this.chk_AccessControl1);
            this.lockPermissionGroupBox.Controls.Add(this.chk_AccessControl2);
            this.lockPermissionGroupBox.Location = new System.Drawing.Point(216, 78);
            this.lockPermissionGroupBox.Size = new System.Drawing.Size(300, 50);
            this.lockPermissionGroupBox.Name = "lockPermissionGroupBox";
            this.lockPermissionGroupBox.TabIndex = 3;
            // 
            // chk_AccessControl1
            // 
            this.chk_AccessControl1.AutoSize = true;
            this.chk_AccessControl1.Location = new System.Drawing.Point(10, 20);
            this.chk_AccessControl1.Name = "chk_AccessControl1";
            this.chk_AccessControl1.TabIndex = 0;
            // 
            // chk_AccessControl2
            // 
            this.chk_AccessControl2.AutoSize = true;
            this.chk_AccessControl2.Location = new System.Drawing.Point(150, 20);
            this.chk_AccessControl2.Name = "chk_AccessControl2";
            this.chk_AccessControl2.TabIndex = 1;
            // 
            // validDateGroupBox
            // 
            this.validDateGroupBox.Controls.Add(this.chk_ValidityPeriod);
            this.validDateGroupBox.Controls.Add(this.lbl_ValidDate);
            this.validDateGroupBox.Controls.Add(this.validDatePicker);
            this.validDateGroupBox.Controls.Add(this.lbl_InvalidDate);
            this.validDateGroupBox.Controls.Add(this.invalidDatePicker);
            this.validDateGroupBox.Location = new System.Drawing.Point(216, 136);
            this.validDateGroupBox.Size = new System.Drawing.Size(300, 106);
            this.validDateGroupBox.Text = "Validity";
            this.validDateGroupBox.Name = "validDateGroupBox";
            this.validDateGroupBox.TabIndex = 4;
            // 
            // chk_ValidityPeriod
            // 
            this.chk_ValidityPeriod.AutoSize = true;
            this.chk_ValidityPeriod.Location = new System.Drawing.Point(10, 20);
            this.chk_ValidityPeriod.Name = "chk_ValidityPeriod";
            this.chk_ValidityPeriod.TabIndex = 0;
            // 
            // lbl_ValidDate
            // 
            this.lbl_ValidDate.AutoSize = true;
            this.lbl_ValidDate.Location = new System.Drawing.Point(10, 50);
            this.lbl_ValidDate.Name = "lbl_ValidDate";
            // 
            // validDatePicker
            // 
            this.validDatePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.validDatePicker.Location = new System.Drawing.Point(124, 46);
            this.validDatePicker.Size = new System.Drawing.Size(160, 21);
            this.validDatePicker.Name = "validDatePicker";
            this.validDatePicker.TabIndex = 1;
            // 
            // lbl_InvalidDate
            // 
            this.lbl_InvalidDate.AutoSize = true;
            this.lbl_InvalidDate.Location = new System.Drawing.Point(10, 78);
            this.lbl_InvalidDate.Name = "lbl_InvalidDate";
            // 
            // invalidDatePicker
            // 
            this.invalidDatePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.invalidDatePicker.Location = new System.Drawing.Point(124, 74);
            this.invalidDatePicker.Size = new System.Drawing.Size(160, 21);
            this.invalidDatePicker.Name = "invalidDatePicker";
            this.invalidDatePicker.TabIndex = 2;
            // 
            // validDateNoticeLabel
            // 
            this.validDateNoticeLabel.ForeColor = System.Drawing.SystemColors.GrayText;
            this.validDateNoticeLabel.Location = new System.Drawing.Point(216, 248);
            this.validDateNoticeLabel.Size = new System.Drawing.Size(300, 30);
            this.validDateNoticeLabel.Text = "The dates apply only while the validity period is switched on.";
            this.validDateNoticeLabel.Name = "validDateNoticeLabel";
            // 
            // setUsersAccessLink
            // 
            this.setUsersAccessLink.AutoSize = true;
            this.setUsersAccessLink.Location = new System.Drawing.Point(216, 288);
            this.setUsersAccessLink.Name = "setUsersAccessLink";
            this.setUsersAccessLink.TabIndex = 5;
            this.setUsersAccessLink.Click += new System.EventHandler(this.setUsersAccessLink_Click);
            // 
            // refreshWorker
            // 
            this.refreshWorker.WorkerReportsProgress = true;
            this.refreshWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.refreshWorker_DoWork);
            this.refreshWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.OperateDevice_ProgressChanged);
            this.refreshWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.refreshWorker_RunWorkerCompleted);
            // 
            // shutdownWorker
            // 
            this.shutdownWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.shutdownWorker_DoWork);
            this.shutdownWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.shutdownWorker_RunWorkerCompleted);
            // 
            // setDeviceDateTimeWorker
            // 
            this.setDeviceDateTimeWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.setDeviceDateTimeWorker_DoWork);
            this.setDeviceDateTimeWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.setDeviceDateTimeWorker_RunWorkerCompleted);
            // 
            // getEnrollWorker
            // 
            this.getEnrollWorker.WorkerReportsProgress = true;
            this.getEnrollWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.getEnrollWorker_DoWork);
            this.getEnrollWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.OperateDevice_ProgressChanged);
            this.getEnrollWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.OperateDevice_RunWorkerCompleted);
            // 
            // getNewAttWorker
            // 
            this.getNewAttWorker.WorkerReportsProgress = true;
            this.getNewAttWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.getNewAttWorker_DoWork);
            this.getNewAttWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.OperateDevice_ProgressChanged);
            this.getNewAttWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.OperateDevice_RunWorkerCompleted);
            // 
            // emptyOperateRightWorker
            // 
            this.emptyOperateRightWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.emptyOperateRightWorker_DoWork);
            this.emptyOperateRightWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.emptyOperateRightWorker_RunWorkerCompleted);
            // 
            // emptyAttWorker
            // 
            this.emptyAttWorker.WorkerReportsProgress = true;
            this.emptyAttWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.emptyAttWorker_DoWork);
            this.emptyAttWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.emptyAttWorker_ProgressChanged);
            this.emptyAttWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.emptyAttWorker_RunWorkerCompleted);
            // 
            // emptyDeviceDataWorker
            // 
            this.emptyDeviceDataWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.emptyDeviceDataWorker_DoWork);
            this.emptyDeviceDataWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.emptyDeviceDataWorker_RunWorkerCompleted);
            // 
            // uploadWorker
            // 
            this.uploadWorker.WorkerReportsProgress = true;
            this.uploadWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.uploadWorker_DoWork);
            this.uploadWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.OperateDevice_ProgressChanged);
            this.uploadWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.uploadWorker_RunWorkerCompleted);
            // 
            // setDisplayBrightnessWorker
            // 
            this.setDisplayBrightnessWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.setDisplayBrightnessWorker_DoWork);
            this.setDisplayBrightnessWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.DeviceOperateWorker_RunWorkerCompleted);
            // 
            // setDisplayTextWorker
            // 
            this.setDisplayTextWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.setDisplayTextWorker_DoWork);
            this.setDisplayTextWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.DeviceOperateWorker_RunWorkerCompleted);
            // 
            // getDisplayTextWorker
            // 
            this.getDisplayTextWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.getDisplayTextWorker_DoWork);
            this.getDisplayTextWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.getDisplayTextWorker_RunWorkerCompleted);
            // 
            // setDoorStatusWorker
            // 
            this.setDoorStatusWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.setDoorStatusWorker_DoWork);
            this.setDoorStatusWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.DeviceOperateWorker_RunWorkerCompleted);
            // 
            // getDoorStatusWorker
            // 
            this.getDoorStatusWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.getDoorStatusWorker_DoWork);
            this.getDoorStatusWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.getDoorStatusWorker_RunWorkerCompleted);
            // 
            // getAccessControlSettingsWorker
            // 
            this.getAccessControlSettingsWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.getAccessControlSettingsWorker_DoWork);
            this.getAccessControlSettingsWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.getAccessControlSettingsWorker_RunWorkerCompleted);
            // 
            // setAccessControlSettingsWorker
            // 
            this.setAccessControlSettingsWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.setAccessControlSettingsWorker_DoWork);
            this.setAccessControlSettingsWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.DeviceOperateWorker_RunWorkerCompleted);
            // 
            // getPassTimeWorker
            // 
            this.getPassTimeWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.getPassTimeWorker_DoWork);
            this.getPassTimeWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.getPassTimeWorker_RunWorkerCompleted);
            // 
            // setPassTimeWorker
            // 
            this.setPassTimeWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.setPassTimeWorker_DoWork);
            // 
            // getGroupTimeWorker
            // 
            this.getGroupTimeWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.getGroupTimeWorker_DoWork);
            this.getGroupTimeWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.getGroupTimeWorker_RunWorkerCompleted);
            // 
            // setGroupTimeWorker
            // 
            this.setGroupTimeWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.setGroupTimeWorker_DoWork);
            // 
            // getAreaTimeWorker
            // 
            this.getAreaTimeWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.getAreaTimeWorker_DoWork);
            this.getAreaTimeWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.getAreaTimeWorker_RunWorkerCompleted);
            // 
            // setAreaTimeWorker
            // 
            this.setAreaTimeWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.setAreaTimeWorker_DoWork);
            // 
            // setUserAccessWorker
            // 
            this.setUserAccessWorker.WorkerReportsProgress = true;
            this.setUserAccessWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.setUserAccessWorker_DoWork);
            this.setUserAccessWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.DeviceOperateWorker_ProressChanged);
            this.setUserAccessWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.DeviceOperateWorker_RunWorkerCompleted);
            // 
            // getAllAttRecordWorker
            // 
            this.getAllAttRecordWorker.WorkerReportsProgress = true;
            this.getAllAttRecordWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.getAllAttRecordWorker_DoWork);
            this.getAllAttRecordWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.OperateDevice_ProgressChanged);
            this.getAllAttRecordWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.OperateDevice_RunWorkerCompleted);
            // 
            // emptyAllEnrollsWorker
            // 
            this.emptyAllEnrollsWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.emptyAllEnrollsWorker_DoWork);
            this.emptyAllEnrollsWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.DeviceOperateWorker_RunWorkerCompleted);
            // 
            // getDeviceStandbyTextWorker
            // 
            this.getDeviceStandbyTextWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.getDeviceStandbyTextWorker_DoWork);
            this.getDeviceStandbyTextWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.getDeviceStandbyTextWorker_RunWorkerCompleted);
            // 
            // setDeviceStandbyTextWorker
            // 
            this.setDeviceStandbyTextWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.setDeviceStandbyTextWorker_DoWork);
            this.setDeviceStandbyTextWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.DeviceOperateWorker_RunWorkerCompleted);
            // 
            // bgw_UserSync
            // 
            // 
            // bgw_UploadSound
            // 
            // 
            // DeviceForm
            // 
            // Not font-scaled: the bell, timer and unlock-group rows added at run time keep their pixel
            // sizes, so the flow panels that wrap them one row per line must keep theirs too.
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackgroundImage = null;
            this.ClientSize = new System.Drawing.Size(980, 620);
            this.Controls.Add(this.splitContainer);
            this.Controls.Add(this.deviceStatusStrip);
            this.Controls.Add(this.dmsToolStrip);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.KeyPreview = true;
            this.MaximizeBox = true;
            this.MinimumSize = new System.Drawing.Size(800, 560);
            this.Name = "DeviceForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "DeviceForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DeviceForm_FormClosing);
            this.Load += new System.EventHandler(this.DeviceForm_Load);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.DeviceForm_KeyUp);
            this.dmsToolStrip.ResumeLayout(false);
            this.dmsToolStrip.PerformLayout();
            this.deviceStatusStrip.ResumeLayout(false);
            this.deviceStatusStrip.PerformLayout();
            this.deviceContextMenuStrip.ResumeLayout(false);
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            this.splitContainer.ResumeLayout(false);
            this.deviceListTableLayoutPanel.ResumeLayout(false);
            this.deviceListTableLayoutPanel.PerformLayout();
            this.searchDeviceButtonFlowLayouPanel.ResumeLayout(false);
            this.searchDeviceButtonFlowLayouPanel.PerformLayout();
            this.devicePanel.ResumeLayout(false);
            this.devicePanel.PerformLayout();
            this.deviceTabControl.ResumeLayout(false);
            this.deviceOptionsTabPage.ResumeLayout(false);
            this.deviceOptionsTabPage.PerformLayout();
            this.accessControlTabPage.ResumeLayout(false);
            this.accessControlTabPage.PerformLayout();
            this.deviceOptionsInTabControl.ResumeLayout(false);
            this.accessControlInTabControl.ResumeLayout(false);
            this.deviceOptionsNormalTabPage.ResumeLayout(false);
            this.deviceOptionsNormalTabPage.PerformLayout();
            this.normalDeviceContainerPanel.ResumeLayout(false);
            this.normalDeviceContainerPanel.PerformLayout();
            this.normalDeviceStatusPanel.ResumeLayout(false);
            this.normalDeviceStatusPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.placePictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deviceFrameworkVersionIcon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.syncDatetimeIcon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.shutdownDeviceIcon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.qrCodePictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.deviceOptionsAdvancedTabPage.ResumeLayout(false);
            this.deviceOptionsAdvancedTabPage.PerformLayout();
            this.advancedDeviceContainerPanel.ResumeLayout(false);
            this.advancedDeviceContainerPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.advancedOptionPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deviceDisplayTrackBar)).EndInit();
            this.bellTabPage.ResumeLayout(false);
            this.bellTabPage.PerformLayout();
            this.bellContainerPanel.ResumeLayout(false);
            this.bellContainerPanel.PerformLayout();
            this.bellPanelZDC2911.ResumeLayout(false);
            this.bellPanelZDC2911.PerformLayout();
            this.bellItemsContainerPanel.ResumeLayout(false);
            this.bellItemsContainerPanel.PerformLayout();
            this.timerOnOffTabPage.ResumeLayout(false);
            this.timerOnOffTabPage.PerformLayout();
            this.timerContainerPanel.ResumeLayout(false);
            this.timerContainerPanel.PerformLayout();
            this.panelTimerOnOff.ResumeLayout(false);
            this.panelTimerOnOff.PerformLayout();
            this.group_TimerOn.ResumeLayout(false);
            this.group_TimerOn.PerformLayout();
            this.timerOnItemsControlPanel.ResumeLayout(false);
            this.timerOnItemsControlPanel.PerformLayout();
            this.group_TimerOff.ResumeLayout(false);
            this.group_TimerOff.PerformLayout();
            this.timerOffItemsControlPanel.ResumeLayout(false);
            this.timerOffItemsControlPanel.PerformLayout();
            this.messageTabPage.ResumeLayout(false);
            this.messageTabPage.PerformLayout();
            this.messageContainerPanel.ResumeLayout(false);
            this.messageContainerPanel.PerformLayout();
            this.messageRecordPanel.ResumeLayout(false);
            this.messageRecordPanel.PerformLayout();
            this.multiDeviceOperateTabPage.ResumeLayout(false);
            this.multiDeviceOperateTabPage.PerformLayout();
            this.multiDeviceOperateTableLayoutPanel.ResumeLayout(false);
            this.multiDeviceOperateTableLayoutPanel.PerformLayout();
            this.mdoOperateOptionGroupBox.ResumeLayout(false);
            this.mdoOperateOptionGroupBox.PerformLayout();
            this.mdoLogOptionGroupBox.ResumeLayout(false);
            this.mdoLogOptionGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mdoSpanTimeNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mdoRetryTimesNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mdoLogDataGridView)).EndInit();
            this.logSchedulerTabPage.ResumeLayout(false);
            this.logSchedulerTabPage.PerformLayout();
            this.logSchedulerContainerPanel.ResumeLayout(false);
            this.logSchedulerContainerPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.logSchedulerTitleBgPictureBox)).EndInit();
            this.logSchedulerPanel.ResumeLayout(false);
            this.logSchedulerPanel.PerformLayout();
            this.logSchedulerDeviceGroupBox.ResumeLayout(false);
            this.logSchedulerDeviceGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.logSchedulerSyncTimePictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.logSchedulerWriteToFilesPictureBox)).EndInit();
            this.writeToFilesGroupBox.ResumeLayout(false);
            this.writeToFilesGroupBox.PerformLayout();
            this.monitorTabPage.ResumeLayout(false);
            this.monitorTabPage.PerformLayout();
            this.monitorPanel.ResumeLayout(false);
            this.monitorPanel.PerformLayout();
            this.monitorSettingsGroupBox.ResumeLayout(false);
            this.monitorSettingsGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nud_ListenPort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.monitoringSpanNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.monitoringRetryNumericUpDown)).EndInit();
            this.normalAccessControlTabPage.ResumeLayout(false);
            this.normalAccessControlTabPage.PerformLayout();
            this.normalAccessControlPanel.ResumeLayout(false);
            this.normalAccessControlPanel.PerformLayout();
            this.Lock1OperateGroupBox.ResumeLayout(false);
            this.Lock1OperateGroupBox.PerformLayout();
            this.Lock2OperateGroupBox.ResumeLayout(false);
            this.Lock2OperateGroupBox.PerformLayout();
            this.accessControlSettingsTabPage.ResumeLayout(false);
            this.accessControlSettingsTabPage.PerformLayout();
            this.accessControlSettingsPanel.ResumeLayout(false);
            this.accessControlSettingsPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.OpenDoor1TimeItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OpenDoor1OvertimeAlarmItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.IllegalOpenDoor1TimeItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AutoUnlock1PassGroupItem)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.OpenDoor2TimeItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OpenDoor2OvertimeAlarmItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.IllegalOpenDoor2TimeItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AutoUnlock2PassGroupItem)).EndInit();
            this.lockLinkageGroupBox.ResumeLayout(false);
            this.lockLinkageGroupBox.PerformLayout();
            this.lockHijackGroupBox.ResumeLayout(false);
            this.lockHijackGroupBox.PerformLayout();
            this.passTimeTabPage.ResumeLayout(false);
            this.passTimeTabPage.PerformLayout();
            this.passTimeContainerPanel.ResumeLayout(false);
            this.passTimeContainerPanel.PerformLayout();
            this.passTimeTitlePanel.ResumeLayout(false);
            this.passTimeTitlePanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.passTimeTitlePictureBox)).EndInit();
            this.groupTimeTabPage.ResumeLayout(false);
            this.groupTimeTabPage.PerformLayout();
            this.groupTimeContainerPanel.ResumeLayout(false);
            this.groupTimeContainerPanel.PerformLayout();
            this.groupTimeTitlePanel.ResumeLayout(false);
            this.groupTimeTitlePanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupTimeTitlePictureBox)).EndInit();
            this.areaTimeTabPage.ResumeLayout(false);
            this.areaTimeTabPage.PerformLayout();
            this.areaTimeContainerPanel.ResumeLayout(false);
            this.areaTimeContainerPanel.PerformLayout();
            this.areaTimeTitlePanel.ResumeLayout(false);
            this.areaTimeTitlePanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.areaTimeTitlePictureBox)).EndInit();
            this.areaTimeWeekPanel.ResumeLayout(false);
            this.areaTimeWeekPanel.PerformLayout();
            this.unlockGroupTabPage.ResumeLayout(false);
            this.unlockGroupTabPage.PerformLayout();
            this.unlockGroupContainerPanel.ResumeLayout(false);
            this.unlockGroupContainerPanel.PerformLayout();
            this.unlockGroupTitlePanel.ResumeLayout(false);
            this.unlockGroupTitlePanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.unlockGroupTitlePictureBox)).EndInit();
            this.unlockGroupPanel.ResumeLayout(false);
            this.unlockGroupPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).EndInit();
            this.userAccessTabPage.ResumeLayout(false);
            this.userAccessTabPage.PerformLayout();
            this.userAccessContainerPanel.ResumeLayout(false);
            this.userAccessContainerPanel.PerformLayout();
            this.userAccessTitlePanel.ResumeLayout(false);
            this.userAccessTitlePanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.userAccessTitlePictureBox)).EndInit();
            this.lockPermissionGroupBox.ResumeLayout(false);
            this.lockPermissionGroupBox.PerformLayout();
            this.validDateGroupBox.ResumeLayout(false);
            this.validDateGroupBox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        // Callbacks that Device_Changed and BindDeviceControlPanel marshal onto the UI thread with Invoke.
        private delegate void DeviceChangedCallBack(object sender, System.EventArgs e);
        private delegate void BindDeviceControlPanelCallBack(LORVIRO.Entity.Device device, bool isStatusChanged);
    }
}
