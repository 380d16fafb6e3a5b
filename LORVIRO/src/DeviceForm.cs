/*
 * Declares the fields of one part of the partial class DeviceForm, a BaseForm: device references,
 * dialogs, single and list holders for pass, group and area times, fixed slot counts, and the
 * Windows Forms controls and BackgroundWorkers that DeviceForm's other partial files work with. No
 * method is declared here, so each instance field keeps its default until other code assigns it:
 * references start null and integers start 0. The partial declarations form one class, so the
 * private fields are reachable from every partial file of DeviceForm and from no other type. The
 * using alias makes StringDictionary in this file mean
 * System.Collections.Specialized.StringDictionary only.
 */
#region

using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using LORVIRO.Controls;
using LORVIRO.Entity;
using LORVIRO.Properties;
using StringDictionary = System.Collections.Specialized.StringDictionary;
#endregion

namespace LORVIRO
{
    public partial class DeviceForm : BaseForm
    {

        /// <summary>
        /// Reference fields start as null, so any use of this field must allow for it not having
        /// been assigned yet.
        /// </summary>
        UserForms.SelectUserAdvanceForm sad;

        /// <summary>
        /// This field is public and separate from the private currentDevice declared further down.
        /// The two names differ only in case, and C# treats them as distinct fields, so assigning
        /// one leaves the other unchanged.
        /// </summary>
        public Device CurrentDevice;

        /// <summary>
        /// This is a third Device reference, alongside the public CurrentDevice and the private
        /// currentDevice. It is private and starts null, and assigning either of the other two does
        /// not change it.
        /// </summary>
        Device LastOperateDevice;
        /// <summary>
        /// Because this field is public, code outside DeviceForm can read or replace it directly.
        /// Its value is null until assigned, so readers must allow for no button being selected.
        /// </summary>
        public Button CurrentSelectedButton;
        /// <summary>
        /// A private const is inlined wherever it is used, and only code inside DeviceForm,
        /// including its other partial files, can refer to it.
        /// </summary>
        private const int ChangedDeviceButtonSize = 5;
        /// <summary>
        /// This dialog reference starts null, so any code that shows or reuses it must create it
        /// first or check it for null.
        /// </summary>
        DeviceForms.ConnectDeviceForm ConnectForm;
        /// <summary>
        /// This control reference is null until an instance is created and assigned. It is not one
        /// of the controls in the list further down.
        /// </summary>
        DeviceForms.SearchDeviceButtonInfoControl searchDeviceButtonInfoControl;

        #region For DeviceMonitor
        /// <summary>
        /// The lock statement needs a reference type, so this int cannot be used as a lock target.
        /// It can only be compared or updated, for example through Interlocked calls.
        /// </summary>
        int ActionLock;
        /// <summary>
        /// Each single-entry field is paired with a list of the same entity type. Group times and
        /// area times below follow the same pattern.
        /// </summary>
        PassTime CurrentPassTime;
        /// <summary>
        /// A List field starts null, not empty. Calling Count or Add on it before a list is
        /// assigned throws NullReferenceException. The same holds for CurrentGroupTimes and
        /// CurrentAreaTimes.
        /// </summary>
        List<PassTime> CurrentPassTimes;
        GroupTime CurrentGroupTime;
        List<GroupTime> CurrentGroupTimes;
        AreaTime CurrentAreaTime;
        List<AreaTime> CurrentAreaTimes;
        /// <summary>
        /// This reference starts null, so any use of it before it is assigned throws
        /// NullReferenceException.
        /// </summary>
        Guider _mainGuider;
        #endregion

        #region Attbacking

        /// <summary>
        /// The two log states are the integers 0 and 1. Any other value matches neither constant,
        /// so comparisons against both fail for it.
        /// </summary>
        private const int LogStateFalse = 0;

        private const int LogStateNormal = 1;

        #endregion

        #region DeviceOption

        /// <summary>
        /// These sizes are compile-time constants. The number of bell, timer, unlock-group and
        /// message slots the form can handle is fixed at build time and cannot adapt to a device at
        /// run time.
        /// </summary>
        private const int BellGroupCount = 24;

        /// <summary>
        /// This constant is declared separately from BellGroupCount, so changing one of them leaves
        /// the other unchanged.
        /// </summary>
        private const int BellLength = 8;

        private const int TimerGroupCount = 12;

        /// <summary>
        /// This constant is independent of TimerGroupCount above, so each can be changed on its
        /// own.
        /// </summary>
        private const int PowerTimerLength = 4;

        private const int UnLockGroupCount = 10;


        /// <summary>
        /// UnLockGroupCount and DeviceMessageCount both hold 10 but are separate constants.
        /// Changing one does not change the other, and code should use the constant that matches
        /// the slot kind it handles.
        /// </summary>
        private const int DeviceMessageCount = 10;

        /// <summary>
        /// This starts at 0 until a count is read from a device. A value of 0 therefore cannot tell
        /// "no users" apart from "not read yet".
        /// </summary>
        private int userCountFromDevice;



        #endregion

        /// <summary>
        /// This is separate storage from the public CurrentDevice above, despite the near-identical
        /// name. Code that reads this field does not see writes made to the other one.
        /// </summary>
        Device currentDevice;

        /// <summary>
        /// This also starts at 0 until a value is stored, so 0 is what is read before any sound
        /// type has been chosen.
        /// </summary>
        private int soundType;

        /// <summary>
        /// A TabPage cannot be hidden by setting its Visible property. It must be removed from the
        /// TabControl's TabPages collection and inserted again to show it.
        /// </summary>
        private TabControl deviceTabControl;
        private TabPage deviceOptionsTabPage;
        private FlowLayoutPanel devicePanel;
        /// <summary>
        /// A ContextMenuStrip appears only once it is attached to a control's ContextMenuStrip
        /// property or shown explicitly. Its items are the ToolStripMenuItem fields declared after
        /// it.
        /// </summary>
        private ContextMenuStrip deviceContextMenuStrip;
        private ToolStripMenuItem refreshToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem deleteToolStripMenuItem;
        private ToolStripMenuItem operateDeviceToolStripMenuItem;
        private ToolStripMenuItem getEnrollToolStripMenuItem;
        private ToolStripMenuItem getNewAttToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem emptyOperateRightToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem emptyAttToolStripMenuItem;
        private ToolStripMenuItem emptyDeviceDataToolStripMenuItem;
        private ToolStripMenuItem setDeviceDateTimeToolStripMenuItem;
        private ToolStripMenuItem shutdownToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripMenuItem optionToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator5;
        /// <summary>
        /// Each operation has its own BackgroundWorker. Calling RunWorkerAsync on a worker that is
        /// still busy throws InvalidOperationException, so one operation cannot be started twice at
        /// once. Different operations can still overlap, because each uses its own worker.
        /// </summary>
        private BackgroundWorker refreshWorker;
        /// <summary>
        /// The status strip holds the text label and the progress bar declared next.
        /// </summary>
        private StatusStrip deviceStatusStrip;
        private ToolStripStatusLabel deviceToolStripStatusLabel;
        /// <summary>
        /// A ToolStripProgressBar defaults to a range of 0 to 100. Setting Value outside its
        /// Minimum and Maximum throws ArgumentOutOfRangeException, so progress figures must be
        /// scaled into that range first.
        /// </summary>
        private ToolStripProgressBar deviceToolStripProgressBar;
        /// <summary>
        /// A BackgroundWorker runs its DoWork handler on a thread-pool thread, so that handler must
        /// not touch these form controls. ProgressChanged and RunWorkerCompleted are raised on the
        /// thread that called RunWorkerAsync when that thread has a Windows Forms synchronization
        /// context.
        /// </summary>
        private BackgroundWorker shutdownWorker;
        /// <summary>
        /// ReportProgress throws InvalidOperationException unless WorkerReportsProgress is true.
        /// CancelAsync throws the same unless WorkerSupportsCancellation is true. Both flags are
        /// set on each worker, not shared between them.
        /// </summary>
        private BackgroundWorker setDeviceDateTimeWorker;
        private BackgroundWorker getEnrollWorker;
        private BackgroundWorker getNewAttWorker;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripMenuItem uploadToolStripMenuItem;
        private BackgroundWorker emptyOperateRightWorker;
        private BackgroundWorker emptyAttWorker;
        private BackgroundWorker emptyDeviceDataWorker;
        private BackgroundWorker uploadWorker;
        private ToolStrip dmsToolStrip;
        private ToolStripButton previousToolStripButton;
        /// <summary>
        /// A ToolStripSplitButton raises ButtonClick for its main part and shows its DropDownItems
        /// from the arrow part. Its Click event fires for both parts.
        /// </summary>
        private ToolStripSplitButton nextToolStripSplitButton;
        private TabPage accessControlTabPage;
        private TabControl deviceOptionsInTabControl;
        private TabPage deviceOptionsNormalTabPage;
        private TabPage deviceOptionsAdvancedTabPage;
        private Label deviceUsersCountLabel;
        private Label deviceManagersCountLabel;
        private Label deviceFingerprintCountLabel;
        private Label deviceCardsCountLabel;
        private Label devicePasswordCountLabel;
        private Label deviceNewlyRecordsLabel;
        private Label deviceAllRecordsLabel;
        private Panel normalDeviceStatusPanel;
        private Label deviceFrameworkLabel;
        private PictureBox deviceFrameworkVersionIcon;
        private ToolStripStatusLabel currentDeviceToolStripStatusLabel;
        private PictureBox syncDatetimeIcon;
        /// <summary>
        /// A LinkLabel reports clicks on the link text through LinkClicked. That event is separate
        /// from the Click event every control has.
        /// </summary>
        private LinkLabel syncDatetimeLink;
        private PictureBox shutdownDeviceIcon;
        private LinkLabel shutdownDeviceLink;
        private Panel normalDeviceContainerPanel;
        private Label label5;
        private Label label4;
        private Label label3;
        private Label label7;
        private Label label6;
        private Label label2;
        private LinkLabel emptyAllEnrollsLink;
        private Label normalDeviceStatusLabel;
        private LinkLabel getAllEnrollsLink;
        private LinkLabel emptyAllRecordsLink;
        private LinkLabel emptyAllOperateRightLink;
        private LinkLabel getAllRecordsLink;
        private LinkLabel setAllEnrollsLink;
        private LinkLabel getNewlyRecordsLink;
        private Panel advancedDeviceContainerPanel;
        private Label emptyDeviceDataSummaryLabel;
        private Label label9;
        private LinkLabel emptyDeviceDataLink;
        /// <summary>
        /// Setting TrackBar.Value outside its Minimum and Maximum throws
        /// ArgumentOutOfRangeException. Any value read from a device must be clamped to that range
        /// before it is shown here.
        /// </summary>
        private TrackBar deviceDisplayTrackBar;
        private Label changeDeviceDisplayLabel;
        private Label deviceDisplayValueLabel;
        private LinkLabel setDeviceDisplayLink;
        private Label deviceDispalyTextLabel;
        private TextBox deviceTextTextBox;
        private LinkLabel setDeviceTextLink;
        private LinkLabel getDeviceTextLink;
        private LinkLabel restartDeviceLink;
        private BackgroundWorker setDisplayBrightnessWorker;
        private BackgroundWorker setDisplayTextWorker;
        private BackgroundWorker getDisplayTextWorker;
        private BackgroundWorker setDoorStatusWorker;
        private TabControl accessControlInTabControl;
        private TabPage normalAccessControlTabPage;
        private TabPage accessControlSettingsTabPage;
        private Label lock1OpenMsgLabel;
        private Label label8;
        private LinkLabel setDoorOpenLink;
        private LinkLabel setDoorForceCloseLink;
        private LinkLabel setDoorForceOpenLink;
        private LinkLabel setDoorAutoLink;
        private Label lock1AutoMsgLabel;
        private Label lock1StatusMsgLabel;
        private LinkLabel getDoorStatusLink;
        private Label doorStatusLabel;
        private BackgroundWorker getDoorStatusWorker;
        private Label label12;
        private LinkLabel setDoorCancelWarnLink;
        private Panel normalAccessControlPanel;
        private Panel accessControlSettingsPanel;
        private Label label13;
        private LinkLabel setAccessControlSettingsLink;
        private LinkLabel getAccessControlSettingsLink;
        private BackgroundWorker getAccessControlSettingsWorker;
        private BackgroundWorker setAccessControlSettingsWorker;
        private TabPage passTimeTabPage;
        private Panel passTimeTitlePanel;
        private Label passSegmentSummaryLabel;
        private Label passSegmentTitleLabel;
        private PictureBox passTimeTitlePictureBox;
        private Panel passTimeContainerPanel;
        /// <summary>
        /// CmdToolStrip comes from LORVIRO.Controls. Each of the three time tab pages has its own
        /// instance of it: this one, groupTimeCmdToolStrip and areaTimeCmdToolStrip.
        /// </summary>
        private CmdToolStrip passTimeCmdToolStrip;
        private Label passSegmentLabel;
        private ComboBox passTimeComboBox;
        /// <summary>
        /// Setting a DateTimePicker's Value outside its MinDate and MaxDate throws
        /// ArgumentOutOfRangeException. The start and end pickers here are separate controls, and
        /// each keeps its own value.
        /// </summary>
        private DateTimePicker startPassTime;
        private DateTimePicker endPassTime;
        private Label label15;
        private Label label16;
        private LinkLabel setPassTimeLink;
        private LinkLabel getPassTimeLink;
        private TabPage groupTimeTabPage;
        private TabPage areaTimeTabPage;
        private Panel groupTimeTitlePanel;
        private Label passGroupSummaryLabel;
        private Label passGroupTitleLabel;
        private PictureBox groupTimeTitlePictureBox;
        private Panel groupTimeContainerPanel;
        private LinkLabel setGroupTimeLink;
        private LinkLabel getGroupTimeLink;
        private Label label19;
        private ComboBox groupTimeComboBox;
        private Label passGroupLabel;
        private CmdToolStrip groupTimeCmdToolStrip;
        /// <summary>
        /// For a CheckedListBox, CheckedItems and CheckedIndices give the ticked entries.
        /// SelectedItems gives only the highlighted ones, and the two sets can differ.
        /// </summary>
        private CheckedListBox passTimeListBox;
        private Panel areaTimeContainerPanel;
        private LinkLabel setAreaTimeLink;
        private LinkLabel getAreaTimeLink;
        private ComboBox areaTimeComboBox;
        private Label passZoneLabel;
        private CmdToolStrip areaTimeCmdToolStrip;
        private Panel areaTimeTitlePanel;
        private Label passZoneSummaryLabel;
        private Label passZoneTitleLabel;
        private PictureBox areaTimeTitlePictureBox;
        /// <summary>
        /// There is one selector per weekday, declared from Sunday back to Monday.
        /// </summary>
        private ComboBox sundayComboBox;
        private ComboBox saturdayComboBox;
        private ComboBox fridayComboBox;
        private ComboBox thursdayComboBox;
        private ComboBox wednesdayComboBox;
        private ComboBox tuesdayComboBox;
        private ComboBox mondayComboBox;
        private TabPage userAccessTabPage;
        private Panel userAccessContainerPanel;
        private LinkLabel setUsersAccessLink;
        private Panel userAccessTitlePanel;
        private Label userAccessSummaryLabel;
        private Label userAccessTitleLabel;
        private PictureBox userAccessTitlePictureBox;
        /// <summary>
        /// The invalid-date picker is declared before the valid-date picker. Each has its own
        /// Value, so the two dates are read separately.
        /// </summary>
        private DateTimePicker invalidDatePicker;
        private DateTimePicker validDatePicker;
        private ComboBox accessTimeZoneComboBox;
        private GroupBox validDateGroupBox;
        private UserSelector userSelector;
        private Label userPassZoneLabel;
        private Label validDateNoticeLabel;
        private BackgroundWorker getPassTimeWorker;
        private BackgroundWorker setPassTimeWorker;
        private BackgroundWorker getGroupTimeWorker;
        private BackgroundWorker setGroupTimeWorker;
        private BackgroundWorker getAreaTimeWorker;
        private BackgroundWorker setAreaTimeWorker;
        private BackgroundWorker setUserAccessWorker;
        private Panel areaTimeWeekPanel;
        private ToolStripSeparator dmsToolStripSeparator1;
        private ToolStripButton dmsNewToolStripButton;
        private ToolStripButton dmsRefreshToolStripButton;
        private ToolStripButton dmsEditToolStripButton;
        private ToolStripButton dmsDelToolStripButton;
        private BackgroundWorker getAllAttRecordWorker;
        private BackgroundWorker emptyAllEnrollsWorker;
        private PictureBox advancedOptionPictureBox;
        private PictureBox pictureBox2;
        private PictureBox pictureBox1;
        private PictureBox pictureBox3;
        private TabPage monitorTabPage;
        private Panel monitorPanel;
        private Label label42;
        private GroupBox monitorSettingsGroupBox;
        private CheckBox showUserImageCheckBox;
        /// <summary>
        /// NumericUpDown.Value is a decimal, so code that needs the retry count or span as an int
        /// must convert it explicitly.
        /// </summary>
        private NumericUpDown monitoringRetryNumericUpDown;
        private NumericUpDown monitoringSpanNumericUpDown;
        private Label label41;
        private Label label40;
        /// <summary>
        /// StraightLine is written with its full namespace because the using directives at the top
        /// do not import RIMS.Controls.
        /// </summary>
        private RIMS.Controls.StraightLine straightLine1;
        private Label label38;
        private CheckBox autoMonitorOnAppStartupCheckBox;
        private TabPage bellTabPage;
        private Panel bellContainerPanel;
        private Label label43;
        private Label label44;
        private Label wednesdayLabel;
        private Label sundayLabel;
        private Label mondayLabel;
        private Label saturdayLabel;
        private Label tuesdayLabel;
        private Label fridayLabel;
        private Label thursdayLabel;
        private TabPage unlockGroupTabPage;
        private ComboBox userUnlockGroupComboBox;
        private Label userUnlockGroupLabel;
        private Panel unlockGroupContainerPanel;
        private PictureBox pictureBox4;
        private LinkLabel setUnlockGroupLink;
        private LinkLabel getUnlockGroupLink;
        private Panel unlockGroupTitlePanel;
        private Label unlockGroupSummaryLabel;
        private Label unlockGroupTitleLabel;
        private PictureBox unlockGroupTitlePictureBox;
        private FlowLayoutPanel unlockGroupPanel;
        private NumericUpDown numericUpDown1;
        private Label placeNameLabel;
        private PictureBox placePictureBox;
        private Panel bellPanelZDC2911;
        private Label bellTimeItemLabel;
        private Label bellTimeLabel;
        private FlowLayoutPanel bellItemsContainerPanel;
        private LinkLabel getBellZDC2911Link;
        private LinkLabel setBellZDC2911Link;
        private TabPage messageTabPage;
        private Panel messageContainerPanel;
        private Label deviceMessageTitleLabel;
        private LinkLabel setMessageLink;
        private LinkLabel getMessageLink;
        private Panel messageRecordPanel;
        private Label messageTargetLabel;
        private Label messageStarttimeLabel;
        private Label messageContentLabel;
        private Label messageEndTimeLabel;
        private TabPage logSchedulerTabPage;
        private Panel logSchedulerContainerPanel;
        private Label logSchedulerTitleLabel;
        /// <summary>
        /// RadioButtons with AutoCheck set that share the same parent container clear each other
        /// when one is checked. The enabled and disabled options rely on sharing a parent to stay
        /// exclusive.
        /// </summary>
        private RadioButton enabledLogSchedulerRadioButton;
        private Panel logSchedulerPanel;
        private RadioButton disabledLogSchedulerRadioButton;
        private ComboBox logSchedulerPeriodDayComboBox;
        private Label logSchedulerAtLabel;
        private ComboBox logSchedulerPeriodComboBox;
        /// <summary>
        /// There are five time slots, S1 to S5, and each has a checkbox paired with a time picker.
        /// After the first slot they are declared picker first, which has no effect at run time.
        /// </summary>
        private CheckBox logS1TimeCheckBox;
        private DateTimePicker logS1TimePicker;
        private DateTimePicker logS2TimePicker;
        private CheckBox logS2TimeCheckBox;
        private DateTimePicker logS3TimePicker;
        private CheckBox logS3TimeCheckBox;
        private DateTimePicker logS4TimePicker;
        private CheckBox logS4TimeCheckBox;
        private DateTimePicker logS5TimePicker;
        private CheckBox logS5TimeCheckBox;
        /// <summary>
        /// The devices ticked for the scheduler are read from CheckedItems, not from the selection.
        /// </summary>
        private CheckedListBox logSchedulerDeviceCheckedListBox;
        private GroupBox logSchedulerDeviceGroupBox;
        private LinkLabel applyLogSchedulerLink;
        private CheckBox logSchedulerSyncTimeCheckBox;
        private PictureBox logSchedulerSyncTimePictureBox;
        private PictureBox logSchedulerTitleBgPictureBox;
        private RadioButton nomalRadioButton;
        private RadioButton advancedMonitorRadioButton;
        private Button showAdvanceMonitorButton;
        private LinkLabel getPhotoRecordsLink;
        private CheckBox playNotifySoundCheckBox;
        private CheckBox customMusicCheckBox;
        private GroupBox writeToFilesGroupBox;
        /// <summary>
        /// The Excel and text radio buttons are exclusive only if they share a parent, which is the
        /// behaviour described for the log-scheduler options.
        /// </summary>
        private RadioButton writeToFilesExcelRadioButton;
        private RadioButton writeToFilesTextRadioButton;
        private Button writeToFilesSettingsButton;
        private PictureBox logSchedulerWriteToFilesPictureBox;
        private CheckBox logSchedulerWriteToFilesCheckBox;
        /// <summary>
        /// A SplitContainer has two panels, Panel1 and Panel2. Controls are placed inside those
        /// panels, not on the container itself.
        /// </summary>
        private SplitContainer splitContainer;
        private TableLayoutPanel deviceListTableLayoutPanel;
        private FlowLayoutPanel searchDeviceButtonFlowLayouPanel;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripMenuItem batchConnectToolStripMenuItem;
        private ToolStripButton reloadDeviceToolStripButton;
        private ToolStripMenuItem fullConnectToolStripMenuItem;
        private LinkLabel logSchedulerDeviceSelectInvertLinkLabel;
        private LinkLabel logSchedulerDeviceSelectAllLinkLabel;
        private TabPage multiDeviceOperateTabPage;
        private TableLayoutPanel multiDeviceOperateTableLayoutPanel;
        private GroupBox mdoOperateOptionGroupBox;
        private GroupBox mdoLogOptionGroupBox;
        /// <summary>
        /// Rows added to this grid are laid out by column order, so each row's values must follow
        /// the order of the two text columns declared below: date-time first, then log item.
        /// </summary>
        private DataGridView mdoLogDataGridView;
        private Label mdoSpanTimesLabel;
        private RIMS.Controls.StraightLine straightLine2;
        private DataGridViewTextBoxColumn mdoDatetimeColumn;
        private DataGridViewTextBoxColumn mdoLogItemColumn;
        /// <summary>
        /// The retry count and span are read as decimals from these boxes and are limited to each
        /// control's own Minimum and Maximum.
        /// </summary>
        private NumericUpDown mdoRetryTimesNumericUpDown;
        private Label mdoRetryTimesLabel;
        private RIMS.Controls.StraightLine straightLine3;
        private NumericUpDown mdoSpanTimeNumericUpDown;
        private ToolStripMenuItem selectAllDeviceToolStripMenuItem;
        private ToolStripMenuItem selectInvertToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator8;
        private LinkLabel mdoGetAllEnrollsLink;
        private LinkLabel mdoGetAllRecordsLink;
        private LinkLabel mdoGetNewlyRecordsLink;
        private RIMS.Controls.StraightLine straightLine4;
        private RIMS.Controls.StraightLine straightLine5;
        private RIMS.Controls.StraightLine straightLine6;
        private LinkLabel mdoSetAllEnrollsLink;
        private RIMS.Controls.StraightLine straightLine7;
        private CheckBox getUserPhotoCheckBox;
        private CheckBox getRecordPhotoInLogSchedulerCheckBox;
        private LinkLabel lbl_ClearAll;
        private RIMS.Controls.StraightLine straightLine8;
        private CheckBox emptyRecordsInLogSchedulerCheckBox;
        /// <summary>
        /// The System.Windows.Forms prefix on these declarations names the same types as the
        /// unqualified Label, NumericUpDown and TextBox above, because that namespace is already
        /// imported.
        /// </summary>
        private System.Windows.Forms.Label lbl_Delay;
        private System.Windows.Forms.Label lbl_Cycle;
        private System.Windows.Forms.Label lbl_UDPPort;
        /// <summary>
        /// A NumericUpDown has a default Maximum of 100. Holding a port number above 100 therefore
        /// depends on the Maximum this control is given. Its Value is a decimal and must be
        /// converted before it can be used as an int port.
        /// </summary>
        private System.Windows.Forms.NumericUpDown nud_ListenPort;
        private System.Windows.Forms.TextBox txt_StandbyTitle;
        private System.Windows.Forms.LinkLabel lbl_GetStandbyTitle;
        private System.Windows.Forms.LinkLabel lbl_SetStandbyTitle;
        private System.Windows.Forms.Label lbl_DeviceStandbyTitle;
        /// <summary>
        /// These two workers are separate from getDisplayTextWorker and setDisplayTextWorker. The
        /// standby text and the display text are therefore loaded by different workers and can run
        /// at the same time.
        /// </summary>
        private System.ComponentModel.BackgroundWorker getDeviceStandbyTextWorker;
        private System.ComponentModel.BackgroundWorker setDeviceStandbyTextWorker;
        private TabPage timerOnOffTabPage;
        private Panel timerContainerPanel;
        private Label label29;
        private Panel panelTimerOnOff;
        private Label lbl_StatusOff;
        private LinkLabel lbl_GetTimerOnOff;
        private LinkLabel lbl_SetTimerOnOff;
        /// <summary>
        /// Each timer list has its own FlowLayoutPanel: this one for the off times and
        /// timerOnItemsControlPanel for the on times. Items added to one do not appear in the
        /// other.
        /// </summary>
        private FlowLayoutPanel timerOffItemsControlPanel;
        private Label lbl_TimerOff;
        private Label lbl_TimerOffNum;
        /// <summary>
        /// The stop and start buttons are separate controls, so enabling one does not disable the
        /// other.
        /// </summary>
        private Button stopMonitorButton;
        private Button startMonitorButton;
        private Label messageSoundLabel;
        private GroupBox group_TimerOff;
        private GroupBox group_TimerOn;
        private Label lbl_TimerOnNum;
        private Label lbl_StatusOn;
        private Label lbl_TimerOn;
        private FlowLayoutPanel timerOnItemsControlPanel;
        private ToolStripButton userSyncToolStripButton;
        private BackgroundWorker bgw_UserSync;
        private ToolStripSeparator toolStripSeparator9;
        private LinkLabel lbl_UploadSound;
        private BackgroundWorker bgw_UploadSound;
        /// <summary>
        /// This ComboBox is separate from the soundType field, and changing the selection does not
        /// update that field by itself. SelectedIndex is -1 while nothing is selected.
        /// </summary>
        private ComboBox cbo_SoundType;
        private Label lbl_SoundType;
        /// <summary>
        /// SelectedItem is null and SelectedIndex is -1 for any of these combo boxes while no entry
        /// is chosen. Code that reads the monitor mode, baud rate or serial port has to handle that
        /// case.
        /// </summary>
        private ComboBox cbo_MonitorMode;
        private Label lbl_MonitorType;
        private ComboBox cbo_Baudrate;
        private Label lbl_Baudrate;
        private ComboBox cbo_SerialPort;
        private Label lbl_SerialPort;
        private Label lbl_AudioInfo;
        /// <summary>
        /// The second lock has its own set of controls, separate from the first lock's group
        /// declared next. Settings for one lock are read from and written to different controls
        /// than the other's.
        /// </summary>
        private GroupBox Lock2OperateGroupBox;
        /// <summary>
        /// These controls belong to the second lock. They mirror the first lock's labels and links
        /// that were declared earlier.
        /// </summary>
        private Label lock2StatusMsgLabel;
        private LinkLabel lock2AutoLinkLabel;
        private LinkLabel lock2GetStatusLinkLabel;
        private Label lock2AutoMsgLabel;
        private LinkLabel lock2KeepCloseLinkLabel;
        private Label lock2OpenMsgLabel;
        private LinkLabel lock2KeepOpenLinkLabel;
        private LinkLabel lock2OpenLinkLabel;
        private Label lock2StatusLabel;
        private GroupBox Lock1OperateGroupBox;
        private GroupBox lockLinkageGroupBox;
        /// <summary>
        /// The linkage, hijack and lock settings are held in the controls whose names end in Item.
        /// Their values are read from and written to each control separately.
        /// </summary>
        private ComboBox LinkageAlarmItem;
        private Label lockLinkageOpenLabel;
        private ComboBox LinkageOpenItem;
        private Label lockLinkageAlarmLabel;
        private GroupBox groupBox2;
        private Label lock2OpenDoorOvertimeAlarmLabel;
        private Label lock2ActionLabel;
        private Label lock2OpenDoorDelayLabel;
        /// <summary>
        /// These combo boxes and the NumericUpDown boxes below them carry the second lock's
        /// settings.
        /// </summary>
        private ComboBox SecondLockItem;
        private ComboBox CheckDoor2StatusItem;
        private Label lock2IllegalOpenDoorDelayLabel;
        private Label lock2CheckDoorStatusLabel;
        private Label lock2AutoUnlockPassGroupLabel;
        /// <summary>
        /// A NumericUpDown keeps its Value between its own Minimum and Maximum, and setting Value
        /// outside that range throws. Values read from these boxes are therefore always inside the
        /// range configured on each control.
        /// </summary>
        private NumericUpDown OpenDoor2TimeItem;
        private NumericUpDown OpenDoor2OvertimeAlarmItem;
        private NumericUpDown IllegalOpenDoor2TimeItem;
        private NumericUpDown AutoUnlock2PassGroupItem;
        private GroupBox lockHijackGroupBox;
        /// <summary>
        /// TextBox.Text returns the entered characters as a string, and only a NumericUpDown
        /// enforces a numeric range. Any format rule for this value has to be checked by the code
        /// that reads it.
        /// </summary>
        private TextBox HijackPasswordItem;
        private Label lockEnableAntiHijackLabel;
        private Label lockHijackPasswordLabel;
        private Label lockHijackFpNoLabel;
        private Label lockHijackAlarmLabel;
        private Label lockHijackOpenLabel;
        private ComboBox AntiHijackEnableItem;
        private ComboBox HijackAlarmItem;
        private ComboBox HijackFpNoItem;
        private ComboBox HijackOpenItem;
        private ComboBox FireAlarmItem;
        private ComboBox EnableRealyAlarmItem;
        private ComboBox CheckDoor1StatusItem;
        private ComboBox AntiPassbackItem;
        private Label lockAntiPassbackLabel;
        private ComboBox WiegandItem;
        private ComboBox MultOpenEnableItem;
        /// <summary>
        /// These are the first lock's NumericUpDown boxes, declared in the reverse order of the
        /// second lock's. Each has its own Minimum and Maximum.
        /// </summary>
        private NumericUpDown AutoUnlock1PassGroupItem;
        private NumericUpDown IllegalOpenDoor1TimeItem;
        private NumericUpDown OpenDoor1OvertimeAlarmItem;
        private NumericUpDown OpenDoor1TimeItem;
        private Label lockWiegandTypeLabel;
        private Label lockMultOpenLabel;
        private Label lockFireAlarmLabel;
        private Label lock1AutoUnlockPassGroupLabel;
        private Label lock1CheckDoorStatusLabel;
        private Label lockEnableRealyAlarmLabel;
        private Label lock1IllegalOpenDoorDelayLabel;
        private Label lock1OpenDoorOvertimeAlarmLabel;
        private Label lock1OpenDoorDelayLabel;
        private GroupBox lockPermissionGroupBox;
        /// <summary>
        /// Each of these three check boxes holds its own Checked state. Ticking one does not change
        /// the others.
        /// </summary>
        private CheckBox chk_ValidityPeriod;
        private CheckBox chk_AccessControl2;
        private CheckBox chk_AccessControl1;
        private Label lbl_ValidDate;
        private Label lbl_InvalidDate;
        /// <summary>
        /// A PictureBox does not dispose the Image it held when a new Image is assigned. The old
        /// image must be disposed by the code that replaces it.
        /// </summary>
        private PictureBox qrCodePictureBox;
        /// <summary>
        /// This label is declared with its full namespace, like the fields near lbl_Delay, and it
        /// is the same Label type as the other count labels.
        /// </summary>
        private System.Windows.Forms.Label deviceFaceCountLabel;
    }
}
