/*
 * Builds the layout and event wiring of a three-pane window: devices with their user list on the
 * left, a staging list and transfer buttons in the middle, and system users with a department tree
 * on the right. InitializeComponent creates every control, suspends layout, sets properties, nests
 * the panes in split containers, and hooks events to handlers in the rest of the class. It then
 * resumes layout. Three background workers report progress to the status strip at the bottom.
 */
using System;
using LORVIRO.Att;
namespace LORVIRO.UserForms
{
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    partial class DeviceUserOperationForm
    {
        /// <summary>
        /// 选择器
        /// </summary>
        private Controls.ShowDeviceUser showSystemSelectUser;
        /// <summary>
        /// Sits in row 1 of deptTableLayoutPanel, below the query strip, which takes about 5% of
        /// the height.
        /// </summary>
        private TreeView deptTreeView;
        private GroupBox userGroupBox;
        private GroupBox deviceGroupBox;
        /// <summary>
        /// Lives on the first tab. ImageIndex 0 makes nodes default to the DeviceUnknown image, and
        /// lines and expand buttons are hidden.
        /// </summary>
        private TreeView deviceTreeView;
        private ToolStrip selectedDeptToolStrip;
        private ToolStripTextBox queryDeviceToolStripTextBox;
        private ToolStripSplitButton deviceQueryToolStripSplitButton;
        private ToolStrip deptQueryToolStrip;
        /// <summary>
        /// TextChanged goes to queryTextChanged, so filtering can react to each keystroke.
        /// </summary>
        private ToolStripTextBox queryTextToolStripTextBox;
        /// <summary>
        /// Starts with Tag "Cancel"; the Tag ("Search" or "Cancel") tracks what the next click
        /// does.
        /// </summary>
        private ToolStripSplitButton deptQueryToolStripSplitButton;
        /// <summary>
        /// All three search-field items share ToolStripMenuItem_Click, so that handler must tell
        /// them apart by sender.
        /// </summary>
        private ToolStripMenuItem userNameToolStripMenuItem;
        private ToolStripMenuItem userPinToolStripMenuItem;
        private ToolStripMenuItem userDinToolStripMenuItem;
        /// <summary>
        /// The working image and the progress bar both start hidden.
        /// </summary>
        private StatusStrip operationStatusStrip;
        private ToolStripStatusLabel infoToolStripStatusLabel;
        private ToolStripProgressBar operateToolStripProgressBar;
        /// <summary>
        /// Tag "1" identifies this list as drag source 1 in showOperateUser_ListViewDragDrop.
        /// </summary>
        private Controls.ShowDeviceUser showDeviceUser;
        /// <summary>
        /// Image keys are 0 DeviceUnknown, 1 DeviceOnline, 2 DeviceOffline and 3 DeviceBusy; the
        /// node ImageIndex values in the form code use these positions.
        /// </summary>
        private ImageList deviceImageList;
        private ContextMenuStrip deviceContextMenuStrip;
        private ToolStripMenuItem optionToolStripMenuItem;
        private ToolStripMenuItem refreshToolStripMenuItem;
        private ToolStripMenuItem offlineToolStripMenuItem;
        private ToolStripMenuItem deleteToolStripMenuItem;
        private GroupBox operatGroupBox;
        /// <summary>
        /// Like getEnrollWorker and refreshWorker, it reports progress but does not enable
        /// cancellation, so CancelAsync would throw.
        /// </summary>
        private BackgroundWorker uploadWorker;
        private BackgroundWorker getEnrollWorker;
        private ToolStrip importToolStrip;
        private ToolStripButton previousToolStripButton;
        /// <summary>
        /// Starts disabled.
        /// </summary>
        private ToolStripSplitButton nextToolStripSplitButton;
        private ToolStripSeparator importToolStripSeparator1;
        private ToolStripButton addDeviceToolStripButton;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripButton deviceManagerToolStripButton;
        private ToolStripSplitButton workingImageToolStripSplitButton;
        private SplitContainer splitContainer1;
        private TableLayoutPanel deviceYableLayoutPanel;
        /// <summary>
        /// Holds the system user list (196 px) beside the department tree and query strip.
        /// </summary>
        private SplitContainer sysSplitContainer;
        private TableLayoutPanel deptTableLayoutPanel;
        /// <summary>
        /// The device pane gets 347 of 994 px, and baseSplitContainer2 splits the rest into
        /// operations (291 px) and system users.
        /// </summary>
        private SplitContainer baseSplitContainer1;
        private SplitContainer baseSplitContainer2;
        private TableLayoutPanel operateTableLayoutPanel;
        /// <summary>
        /// Tag "2" marks drag source 2; showSystemSelectUser carries Tag "3".
        /// </summary>
        private Controls.ShowDeviceUser showOperateUser;
        /// <summary>
        /// Tags 0 to 7 tell apart the eight buttons that share the selectDeviceUserButton
        /// MouseEnter and MouseLeave handlers.
        /// </summary>
        private Button selectDeviceUserButton;
        private Button allDeviceUsertButton;
        /// <summary>
        /// Its Click goes to ShowSystemSelectUser_Click, the same handler as the system user list
        /// itself.
        /// </summary>
        private Button selectSysUserButton;
        /// <summary>
        /// Its Click goes to SelectAllSysUserButton_Click.
        /// </summary>
        private Button clearUserButton;
        private Button deleteSysUserButton;
        private Button deleteDeviceUserButton;
        private Button addDeviceUserButton;
        private Button addSysUserButton;
        /// <summary>
        /// Holds the four action buttons. OperateStart disables it and OperateCompleted enables it
        /// again.
        /// </summary>
        private TableLayoutPanel tableLayoutPanel1;
        private TableLayoutPanel tableLayoutPanel2;
        private TableLayoutPanel tableLayoutPanel3;
        private ToolStripSeparator toolStripSeparator1;
        /// <summary>
        /// Hidden together with toolStripSeparator2.
        /// </summary>
        private ToolStripButton dmsRefreshToolStripButton;
        private ToolStripSeparator toolStripSeparator2;
        /// <summary>
        /// Hidden, and starts with Tag "unCheck", the single-device refresh mode.
        /// </summary>
        private ToolStripButton selectToolStripButton;
        private BackgroundWorker refreshWorker;
        /// <summary>
        /// Its state is passed to uploadWorker as the skip flag.
        /// </summary>
        private System.Windows.Forms.CheckBox skipEnrollsCheckBox;
        /// <summary>
        /// Tab 0 shows the device tree and tab 1 the checked list, and SelectedIndexChanged reports
        /// switches between them.
        /// </summary>
        private System.Windows.Forms.TabControl deviceListTabControl;
        private System.Windows.Forms.TabPage singleDeviceTabPage;
        private System.Windows.Forms.TabPage multiSelectDeviceTabPage;
        /// <summary>
        /// CheckOnClick lets one click toggle an item, and its context menu offers select all and
        /// invert.
        /// </summary>
        private System.Windows.Forms.CheckedListBox deviceCheckedListBox;
        private System.Windows.Forms.ContextMenuStrip deviceCheckedListBoxContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem selectAllToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem selectInvertToolStripMenuItem;

        /// <summary>
        /// Owns the image list and context menus, which Dispose releases through it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // When disposing is false, the call comes from finalization, and managed components
            // must not be touched.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Runs in every case, so the form's own resources are released even when components is
            // null.
            base.Dispose(disposing);
        }

        #region 

        /// <summary>
        /// 初始化组件
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DeviceUserOperationForm));
            this.showSystemSelectUser = new LORVIRO.Controls.ShowDeviceUser();
            this.deptTreeView = new System.Windows.Forms.TreeView();
            this.userGroupBox = new System.Windows.Forms.GroupBox();
            this.sysSplitContainer = new System.Windows.Forms.SplitContainer();
            this.deptTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.deptQueryToolStrip = new System.Windows.Forms.ToolStrip();
            this.queryTextToolStripTextBox = new System.Windows.Forms.ToolStripTextBox();
            this.deptQueryToolStripSplitButton = new System.Windows.Forms.ToolStripSplitButton();
            this.userNameToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.userPinToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.userDinToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deviceGroupBox = new System.Windows.Forms.GroupBox();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.deviceYableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.selectedDeptToolStrip = new System.Windows.Forms.ToolStrip();
            this.queryDeviceToolStripTextBox = new System.Windows.Forms.ToolStripTextBox();
            this.deviceQueryToolStripSplitButton = new System.Windows.Forms.ToolStripSplitButton();
            this.deviceListTabControl = new System.Windows.Forms.TabControl();
            this.singleDeviceTabPage = new System.Windows.Forms.TabPage();
            this.deviceTreeView = new System.Windows.Forms.TreeView();
            this.deviceImageList = new System.Windows.Forms.ImageList(this.components);
            this.multiSelectDeviceTabPage = new System.Windows.Forms.TabPage();
            this.deviceCheckedListBox = new System.Windows.Forms.CheckedListBox();
            this.deviceCheckedListBoxContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.selectAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.selectInvertToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showDeviceUser = new LORVIRO.Controls.ShowDeviceUser();
            this.operationStatusStrip = new System.Windows.Forms.StatusStrip();
            this.workingImageToolStripSplitButton = new System.Windows.Forms.ToolStripSplitButton();
            this.infoToolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.operateToolStripProgressBar = new System.Windows.Forms.ToolStripProgressBar();
            this.deviceContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.refreshToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.optionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.offlineToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.operatGroupBox = new System.Windows.Forms.GroupBox();
            this.operateTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.showOperateUser = new LORVIRO.Controls.ShowDeviceUser();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.addDeviceUserButton = new System.Windows.Forms.Button();
            this.addSysUserButton = new System.Windows.Forms.Button();
            this.deleteDeviceUserButton = new System.Windows.Forms.Button();
            this.deleteSysUserButton = new System.Windows.Forms.Button();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.selectDeviceUserButton = new System.Windows.Forms.Button();
            this.allDeviceUsertButton = new System.Windows.Forms.Button();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.selectSysUserButton = new System.Windows.Forms.Button();
            this.clearUserButton = new System.Windows.Forms.Button();
            this.skipEnrollsCheckBox = new System.Windows.Forms.CheckBox();
            this.uploadWorker = new System.ComponentModel.BackgroundWorker();
            this.getEnrollWorker = new System.ComponentModel.BackgroundWorker();
            this.importToolStrip = new System.Windows.Forms.ToolStrip();
            this.previousToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.nextToolStripSplitButton = new System.Windows.Forms.ToolStripSplitButton();
            this.importToolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.addDeviceToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.deviceManagerToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.dmsRefreshToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.selectToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.baseSplitContainer1 = new System.Windows.Forms.SplitContainer();
            this.baseSplitContainer2 = new System.Windows.Forms.SplitContainer();
            this.refreshWorker = new System.ComponentModel.BackgroundWorker();
            this.userGroupBox.SuspendLayout();
            this.sysSplitContainer.Panel1.SuspendLayout();
            this.sysSplitContainer.Panel2.SuspendLayout();
            this.sysSplitContainer.SuspendLayout();
            this.deptTableLayoutPanel.SuspendLayout();
            this.deptQueryToolStrip.SuspendLayout();
            this.deviceGroupBox.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.deviceYableLayoutPanel.SuspendLayout();
            this.selectedDeptToolStrip.SuspendLayout();
            this.deviceListTabControl.SuspendLayout();
            this.singleDeviceTabPage.SuspendLayout();
            this.multiSelectDeviceTabPage.SuspendLayout();
            this.deviceCheckedListBoxContextMenuStrip.SuspendLayout();
            this.operationStatusStrip.SuspendLayout();
            this.deviceContextMenuStrip.SuspendLayout();
            this.operatGroupBox.SuspendLayout();
            this.operateTableLayoutPanel.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.importToolStrip.SuspendLayout();
            this.baseSplitContainer1.Panel1.SuspendLayout();
            this.baseSplitContainer1.Panel2.SuspendLayout();
            this.baseSplitContainer1.SuspendLayout();
            this.baseSplitContainer2.Panel1.SuspendLayout();
            this.baseSplitContainer2.Panel2.SuspendLayout();
            this.baseSplitContainer2.SuspendLayout();
            this.SuspendLayout();
            // 
            // showSystemSelectUser
            // 
            this.showSystemSelectUser.AllowDrop = true;
            this.showSystemSelectUser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.showSystemSelectUser.Location = new System.Drawing.Point(0, 0);
            this.showSystemSelectUser.Name = "showSystemSelectUser";
            this.showSystemSelectUser.Size = new System.Drawing.Size(196, 541);
            this.showSystemSelectUser.SourceDragTag = 0;
            this.showSystemSelectUser.TabIndex = 0;
            this.showSystemSelectUser.Tag = "3";
            this.showSystemSelectUser.Users = ((System.Collections.Generic.List<LORVIRO.Entity.User>)(resources.GetObject("showSystemSelectUser.Users")));
            this.showSystemSelectUser.Click += new System.EventHandler(this.ShowSystemSelectUser_Click);
            // 
            // deptTreeView
            // 
            this.deptTreeView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.deptTreeView.Location = new System.Drawing.Point(3, 31);
            this.deptTreeView.Name = "deptTreeView";
            this.deptTreeView.Size = new System.Drawing.Size(136, 507);
            this.deptTreeView.TabIndex = 38;
            this.deptTreeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.deptTreeView_AfterSelect);
            this.deptTreeView.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.deptTreeView_NodeMouseClick);
            this.deptTreeView.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.deptTreeView_NodeMouseDoubleClick);
            // 
            // userGroupBox
            // 
            this.userGroupBox.Controls.Add(this.sysSplitContainer);
            this.userGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.userGroupBox.Location = new System.Drawing.Point(0, 0);
            this.userGroupBox.Name = "userGroupBox";
            this.userGroupBox.Size = new System.Drawing.Size(348, 560);
            this.userGroupBox.TabIndex = 39;
            this.userGroupBox.TabStop = false;
            this.userGroupBox.Text = "系统人员";
            // 
            // sysSplitContainer
            // 
            this.sysSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysSplitContainer.Location = new System.Drawing.Point(3, 16);
            this.sysSplitContainer.Name = "sysSplitContainer";
            // 
            // sysSplitContainer.Panel1
            // 
            this.sysSplitContainer.Panel1.Controls.Add(this.showSystemSelectUser);
            // 
            // sysSplitContainer.Panel2
            // 
            this.sysSplitContainer.Panel2.Controls.Add(this.deptTableLayoutPanel);
            this.sysSplitContainer.Size = new System.Drawing.Size(342, 541);
            this.sysSplitContainer.SplitterDistance = 196;
            this.sysSplitContainer.TabIndex = 0;
            // 
            // deptTableLayoutPanel
            // 
            this.deptTableLayoutPanel.ColumnCount = 1;
            this.deptTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.deptTableLayoutPanel.Controls.Add(this.deptTreeView, 0, 1);
            this.deptTableLayoutPanel.Controls.Add(this.deptQueryToolStrip, 0, 0);
            this.deptTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.deptTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.deptTableLayoutPanel.Name = "deptTableLayoutPanel";
            this.deptTableLayoutPanel.RowCount = 2;
            this.deptTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 5.252525F));
            this.deptTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 94.74747F));
            this.deptTableLayoutPanel.Size = new System.Drawing.Size(142, 541);
            this.deptTableLayoutPanel.TabIndex = 0;
            // 
            // deptQueryToolStrip
            // 
            this.deptQueryToolStrip.Dock = System.Windows.Forms.DockStyle.Fill;
            this.deptQueryToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.deptQueryToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.queryTextToolStripTextBox,
            this.deptQueryToolStripSplitButton});
            this.deptQueryToolStrip.Location = new System.Drawing.Point(0, 0);
            this.deptQueryToolStrip.Name = "deptQueryToolStrip";
            this.deptQueryToolStrip.Size = new System.Drawing.Size(142, 28);
            this.deptQueryToolStrip.TabIndex = 48;
            this.deptQueryToolStrip.Text = "toolStrip1";
            // 
            // queryTextToolStripTextBox
            // 
            this.queryTextToolStripTextBox.Name = "queryTextToolStripTextBox";
            this.queryTextToolStripTextBox.Size = new System.Drawing.Size(82, 28);
            this.queryTextToolStripTextBox.TextChanged += new System.EventHandler(this.queryTextChanged);
            // 
            // deptQueryToolStripSplitButton
            // 
            this.deptQueryToolStripSplitButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.deptQueryToolStripSplitButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.userNameToolStripMenuItem,
            this.userPinToolStripMenuItem,
            this.userDinToolStripMenuItem});
            this.deptQueryToolStripSplitButton.Image = global::LORVIRO.Res.Images.Search_16;
            this.deptQueryToolStripSplitButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.deptQueryToolStripSplitButton.Name = "deptQueryToolStripSplitButton";
            this.deptQueryToolStripSplitButton.Size = new System.Drawing.Size(32, 25);
            this.deptQueryToolStripSplitButton.Tag = "Cancel";
            this.deptQueryToolStripSplitButton.ButtonClick += new System.EventHandler(this.deptQueryButtonClick);
            // 
            // userNameToolStripMenuItem
            // 
            this.userNameToolStripMenuItem.Name = "userNameToolStripMenuItem";
            this.userNameToolStripMenuItem.Size = new System.Drawing.Size(126, 22);
            this.userNameToolStripMenuItem.Text = "姓名";
            this.userNameToolStripMenuItem.Click += new System.EventHandler(this.ToolStripMenuItem_Click);
            // 
            // userPinToolStripMenuItem
            // 
            this.userPinToolStripMenuItem.Name = "userPinToolStripMenuItem";
            this.userPinToolStripMenuItem.Size = new System.Drawing.Size(126, 22);
            this.userPinToolStripMenuItem.Text = "编号";
            this.userPinToolStripMenuItem.Click += new System.EventHandler(this.ToolStripMenuItem_Click);
            // 
            // userDinToolStripMenuItem
            // 
            this.userDinToolStripMenuItem.Name = "userDinToolStripMenuItem";
            this.userDinToolStripMenuItem.Size = new System.Drawing.Size(126, 22);
            this.userDinToolStripMenuItem.Text = "登记号码";
            this.userDinToolStripMenuItem.Click += new System.EventHandler(this.ToolStripMenuItem_Click);
            // 
            // deviceGroupBox
            // 
            this.deviceGroupBox.Controls.Add(this.splitContainer1);
            this.deviceGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.deviceGroupBox.Location = new System.Drawing.Point(0, 0);
            this.deviceGroupBox.Name = "deviceGroupBox";
            this.deviceGroupBox.Size = new System.Drawing.Size(347, 560);
            this.deviceGroupBox.TabIndex = 40;
            this.deviceGroupBox.TabStop = false;
            this.deviceGroupBox.Text = "设备人员";
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(3, 16);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.deviceYableLayoutPanel);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.showDeviceUser);
            this.splitContainer1.Size = new System.Drawing.Size(341, 541);
            this.splitContainer1.SplitterDistance = 139;
            this.splitContainer1.TabIndex = 0;
            // 
            // deviceYableLayoutPanel
            // 
            this.deviceYableLayoutPanel.ColumnCount = 1;
            this.deviceYableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.deviceYableLayoutPanel.Controls.Add(this.selectedDeptToolStrip, 0, 0);
            this.deviceYableLayoutPanel.Controls.Add(this.deviceListTabControl, 0, 1);
            this.deviceYableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.deviceYableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.deviceYableLayoutPanel.Name = "deviceYableLayoutPanel";
            this.deviceYableLayoutPanel.RowCount = 2;
            this.deviceYableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 5.050505F));
            this.deviceYableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 94.94949F));
            this.deviceYableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.deviceYableLayoutPanel.Size = new System.Drawing.Size(139, 541);
            this.deviceYableLayoutPanel.TabIndex = 0;
            // 
            // selectedDeptToolStrip
            // 
            this.selectedDeptToolStrip.Dock = System.Windows.Forms.DockStyle.Fill;
            this.selectedDeptToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.selectedDeptToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.queryDeviceToolStripTextBox,
            this.deviceQueryToolStripSplitButton});
            this.selectedDeptToolStrip.Location = new System.Drawing.Point(0, 0);
            this.selectedDeptToolStrip.Name = "selectedDeptToolStrip";
            this.selectedDeptToolStrip.Size = new System.Drawing.Size(139, 27);
            this.selectedDeptToolStrip.TabIndex = 49;
            this.selectedDeptToolStrip.Text = "toolStrip1";
            // 
            // queryDeviceToolStripTextBox
            // 
            this.queryDeviceToolStripTextBox.Name = "queryDeviceToolStripTextBox";
            this.queryDeviceToolStripTextBox.Size = new System.Drawing.Size(82, 27);
            this.queryDeviceToolStripTextBox.TextChanged += new System.EventHandler(this.queryDeviceToolStripTextBox_TextChanged);
            // 
            // deviceQueryToolStripSplitButton
            // 
            this.deviceQueryToolStripSplitButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.deviceQueryToolStripSplitButton.Image = global::LORVIRO.Res.Images.Search_16;
            this.deviceQueryToolStripSplitButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.deviceQueryToolStripSplitButton.Name = "deviceQueryToolStripSplitButton";
            this.deviceQueryToolStripSplitButton.Size = new System.Drawing.Size(32, 24);
            this.deviceQueryToolStripSplitButton.Tag = "Cancel";
            this.deviceQueryToolStripSplitButton.ButtonClick += new System.EventHandler(this.deviceQueryToolStripSplitButton_ButtonClick);
            // 
            // deviceListTabControl
            // 
            this.deviceListTabControl.Controls.Add(this.singleDeviceTabPage);
            this.deviceListTabControl.Controls.Add(this.multiSelectDeviceTabPage);
            this.deviceListTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.deviceListTabControl.Location = new System.Drawing.Point(0, 27);
            this.deviceListTabControl.Margin = new System.Windows.Forms.Padding(0);
            this.deviceListTabControl.Name = "deviceListTabControl";
            this.deviceListTabControl.SelectedIndex = 0;
            this.deviceListTabControl.Size = new System.Drawing.Size(139, 514);
            this.deviceListTabControl.TabIndex = 50;
            this.deviceListTabControl.SelectedIndexChanged += new System.EventHandler(this.deviceListTabControl_SelectedIndexChanged);
            // 
            // singleDeviceTabPage
            // 
            this.singleDeviceTabPage.Controls.Add(this.deviceTreeView);
            this.singleDeviceTabPage.Location = new System.Drawing.Point(4, 22);
            this.singleDeviceTabPage.Name = "singleDeviceTabPage";
            this.singleDeviceTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.singleDeviceTabPage.Size = new System.Drawing.Size(131, 488);
            this.singleDeviceTabPage.TabIndex = 0;
            this.singleDeviceTabPage.Text = "tabPage1";
            this.singleDeviceTabPage.UseVisualStyleBackColor = true;
            // 
            // deviceTreeView
            // 
            this.deviceTreeView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.deviceTreeView.ImageIndex = 0;
            this.deviceTreeView.ImageList = this.deviceImageList;
            this.deviceTreeView.Indent = 27;
            this.deviceTreeView.ItemHeight = 24;
            this.deviceTreeView.Location = new System.Drawing.Point(3, 3);
            this.deviceTreeView.Name = "deviceTreeView";
            this.deviceTreeView.SelectedImageIndex = 0;
            this.deviceTreeView.ShowLines = false;
            this.deviceTreeView.ShowPlusMinus = false;
            this.deviceTreeView.ShowRootLines = false;
            this.deviceTreeView.Size = new System.Drawing.Size(125, 482);
            this.deviceTreeView.TabIndex = 42;
            this.deviceTreeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.deviceTreeView_AfterSelect);
            this.deviceTreeView.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.deviceTreeView_NodeMouseClick);
            this.deviceTreeView.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.selectedTreeView_NodeMouseDoubleClick);
            // 
            // deviceImageList
            // 
            this.deviceImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("deviceImageList.ImageStream")));
            this.deviceImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.deviceImageList.Images.SetKeyName(0, "DeviceUnknown");
            this.deviceImageList.Images.SetKeyName(1, "DeviceOnline");
            this.deviceImageList.Images.SetKeyName(2, "DeviceOffline");
            this.deviceImageList.Images.SetKeyName(3, "DeviceBusy");
            // 
            // multiSelectDeviceTabPage
            // 
            this.multiSelectDeviceTabPage.Controls.Add(this.deviceCheckedListBox);
            this.multiSelectDeviceTabPage.Location = new System.Drawing.Point(4, 22);
            this.multiSelectDeviceTabPage.Name = "multiSelectDeviceTabPage";
            this.multiSelectDeviceTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.multiSelectDeviceTabPage.Size = new System.Drawing.Size(131, 488);
            this.multiSelectDeviceTabPage.TabIndex = 1;
            this.multiSelectDeviceTabPage.Text = "tabPage2";
            this.multiSelectDeviceTabPage.UseVisualStyleBackColor = true;
            // 
            // deviceCheckedListBox
            // 
            this.deviceCheckedListBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.deviceCheckedListBox.CheckOnClick = true;
            this.deviceCheckedListBox.ContextMenuStrip = this.deviceCheckedListBoxContextMenuStrip;
            this.deviceCheckedListBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.deviceCheckedListBox.FormattingEnabled = true;
            this.deviceCheckedListBox.Location = new System.Drawing.Point(3, 3);
            this.deviceCheckedListBox.Name = "deviceCheckedListBox";
            this.deviceCheckedListBox.Size = new System.Drawing.Size(125, 482);
            this.deviceCheckedListBox.TabIndex = 6;
            // 
            // deviceCheckedListBoxContextMenuStrip
            // 
            this.deviceCheckedListBoxContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.selectAllToolStripMenuItem,
            this.selectInvertToolStripMenuItem});
            this.deviceCheckedListBoxContextMenuStrip.Name = "deviceCheckedListBoxContextMenuStrip";
            this.deviceCheckedListBoxContextMenuStrip.Size = new System.Drawing.Size(101, 48);
            // 
            // selectAllToolStripMenuItem
            // 
            this.selectAllToolStripMenuItem.Name = "selectAllToolStripMenuItem";
            this.selectAllToolStripMenuItem.Size = new System.Drawing.Size(100, 22);
            this.selectAllToolStripMenuItem.Text = "全选";
            this.selectAllToolStripMenuItem.Click += new System.EventHandler(this.selectAllToolStripMenuItem_Click);
            // 
            // selectInvertToolStripMenuItem
            // 
            this.selectInvertToolStripMenuItem.Name = "selectInvertToolStripMenuItem";
            this.selectInvertToolStripMenuItem.Size = new System.Drawing.Size(100, 22);
            this.selectInvertToolStripMenuItem.Text = "反选";
            this.selectInvertToolStripMenuItem.Click += new System.EventHandler(this.selectInvertToolStripMenuItem_Click);
            // 
            // showDeviceUser
            // 
            this.showDeviceUser.AllowDrop = true;
            this.showDeviceUser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.showDeviceUser.Location = new System.Drawing.Point(0, 0);
            this.showDeviceUser.Name = "showDeviceUser";
            this.showDeviceUser.Size = new System.Drawing.Size(198, 541);
            this.showDeviceUser.SourceDragTag = 0;
            this.showDeviceUser.TabIndex = 50;
            this.showDeviceUser.Tag = "1";
            this.showDeviceUser.Users = ((System.Collections.Generic.List<LORVIRO.Entity.User>)(resources.GetObject("showDeviceUser.Users")));
            // 
            // operationStatusStrip
            // 
            this.operationStatusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.workingImageToolStripSplitButton,
            this.infoToolStripStatusLabel,
            this.operateToolStripProgressBar});
            this.operationStatusStrip.Location = new System.Drawing.Point(0, 591);
            this.operationStatusStrip.Name = "operationStatusStrip";
            this.operationStatusStrip.Size = new System.Drawing.Size(994, 24);
            this.operationStatusStrip.TabIndex = 42;
            this.operationStatusStrip.Text = "statusStrip1";
            // 
            // workingImageToolStripSplitButton
            // 
            this.workingImageToolStripSplitButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.workingImageToolStripSplitButton.Image = global::LORVIRO.Res.Images.Busy;
            this.workingImageToolStripSplitButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.workingImageToolStripSplitButton.Name = "workingImageToolStripSplitButton";
            this.workingImageToolStripSplitButton.Size = new System.Drawing.Size(32, 22);
            this.workingImageToolStripSplitButton.Text = "working";
            this.workingImageToolStripSplitButton.Visible = false;
            // 
            // infoToolStripStatusLabel
            // 
            this.infoToolStripStatusLabel.AutoSize = false;
            this.infoToolStripStatusLabel.Name = "infoToolStripStatusLabel";
            this.infoToolStripStatusLabel.Size = new System.Drawing.Size(650, 19);
            this.infoToolStripStatusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // operateToolStripProgressBar
            // 
            this.operateToolStripProgressBar.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.operateToolStripProgressBar.Name = "operateToolStripProgressBar";
            this.operateToolStripProgressBar.Size = new System.Drawing.Size(250, 18);
            this.operateToolStripProgressBar.Visible = false;
            // 
            // deviceContextMenuStrip
            // 
            this.deviceContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.refreshToolStripMenuItem,
            this.optionToolStripMenuItem,
            this.offlineToolStripMenuItem,
            this.deleteToolStripMenuItem});
            this.deviceContextMenuStrip.Name = "deviceContextMenuStrip";
            this.deviceContextMenuStrip.Size = new System.Drawing.Size(114, 92);
            // 
            // refreshToolStripMenuItem
            // 
            this.refreshToolStripMenuItem.Image = global::LORVIRO.Res.Images.Refresh;
            this.refreshToolStripMenuItem.Name = "refreshToolStripMenuItem";
            this.refreshToolStripMenuItem.Size = new System.Drawing.Size(113, 22);
            this.refreshToolStripMenuItem.Text = LORVIRO.Res.Labels.Refresh;
            this.refreshToolStripMenuItem.Click += new System.EventHandler(this.refreshToolStripMenuItem_Click);
            // 
            // optionToolStripMenuItem
            // 
            this.optionToolStripMenuItem.Image = global::LORVIRO.Res.Images.DeviceSearch_24;
            this.optionToolStripMenuItem.Name = "optionToolStripMenuItem";
            this.optionToolStripMenuItem.Size = new System.Drawing.Size(113, 22);
            this.optionToolStripMenuItem.Text = LORVIRO.Res.Labels.Option;
            this.optionToolStripMenuItem.Click += new System.EventHandler(this.optionToolStripMenuItem_Click);
            // 
            // offlineToolStripMenuItem
            // 
            this.offlineToolStripMenuItem.Image = global::LORVIRO.Res.Images.DeviceUnknown24;
            this.offlineToolStripMenuItem.Name = "offlineToolStripMenuItem";
            this.offlineToolStripMenuItem.Size = new System.Drawing.Size(113, 22);
            this.offlineToolStripMenuItem.Text = LORVIRO.Res.Labels.Offline;
            this.offlineToolStripMenuItem.Click += new System.EventHandler(this.offlineToolStripMenuItem_Click);
            // 
            // deleteToolStripMenuItem
            // 
            this.deleteToolStripMenuItem.Image = global::LORVIRO.Res.Images.Delete_16;
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            this.deleteToolStripMenuItem.Size = new System.Drawing.Size(113, 22);
            this.deleteToolStripMenuItem.Text = LORVIRO.Res.Labels.Delete;
            this.deleteToolStripMenuItem.Click += new System.EventHandler(this.deleteToolStripMenuItem_Click);
            // 
            // operatGroupBox
            // 
            this.operatGroupBox.Controls.Add(this.operateTableLayoutPanel);
            this.operatGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.operatGroupBox.Location = new System.Drawing.Point(0, 0);
            this.operatGroupBox.Name = "operatGroupBox";
            this.operatGroupBox.Size = new System.Drawing.Size(291, 560);
            this.operatGroupBox.TabIndex = 53;
            this.operatGroupBox.TabStop = false;
            this.operatGroupBox.Text = "操作";
            // 
            // operateTableLayoutPanel
            // 
            this.operateTableLayoutPanel.ColumnCount = 3;
            this.operateTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.operateTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.operateTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.operateTableLayoutPanel.Controls.Add(this.showOperateUser, 1, 0);
            this.operateTableLayoutPanel.Controls.Add(this.tableLayoutPanel1, 1, 3);
            this.operateTableLayoutPanel.Controls.Add(this.tableLayoutPanel2, 0, 1);
            this.operateTableLayoutPanel.Controls.Add(this.tableLayoutPanel3, 2, 1);
            this.operateTableLayoutPanel.Controls.Add(this.skipEnrollsCheckBox, 0, 3);
            this.operateTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.operateTableLayoutPanel.Location = new System.Drawing.Point(3, 16);
            this.operateTableLayoutPanel.Name = "operateTableLayoutPanel";
            this.operateTableLayoutPanel.RowCount = 4;
            this.operateTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 45.1093F));
            this.operateTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 65F));
            this.operateTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 36.74691F));
            this.operateTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 18.14379F));
            this.operateTableLayoutPanel.Size = new System.Drawing.Size(285, 541);
            this.operateTableLayoutPanel.TabIndex = 55;
            // 
            // showOperateUser
            // 
            this.showOperateUser.AllowDrop = true;
            this.showOperateUser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.showOperateUser.Location = new System.Drawing.Point(43, 3);
            this.showOperateUser.Name = "showOperateUser";
            this.operateTableLayoutPanel.SetRowSpan(this.showOperateUser, 3);
            this.showOperateUser.Size = new System.Drawing.Size(199, 447);
            this.showOperateUser.SourceDragTag = 0;
            this.showOperateUser.TabIndex = 53;
            this.showOperateUser.Tag = "2";
            this.showOperateUser.Users = ((System.Collections.Generic.List<LORVIRO.Entity.User>)(resources.GetObject("showOperateUser.Users")));
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 47F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 6F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 47F));
            this.tableLayoutPanel1.Controls.Add(this.addDeviceUserButton, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.addSysUserButton, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.deleteDeviceUserButton, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.deleteSysUserButton, 2, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(43, 456);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 47F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 47F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(199, 82);
            this.tableLayoutPanel1.TabIndex = 54;
            // 
            // addDeviceUserButton
            // 
            this.addDeviceUserButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.addDeviceUserButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.addDeviceUserButton.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.addDeviceUserButton.ForeColor = System.Drawing.Color.Black;
            this.addDeviceUserButton.Image = global::LORVIRO.Res.Images.MoveLeft;
            this.addDeviceUserButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.addDeviceUserButton.Location = new System.Drawing.Point(3, 3);
            this.addDeviceUserButton.Name = "addDeviceUserButton";
            this.addDeviceUserButton.Size = new System.Drawing.Size(87, 32);
            this.addDeviceUserButton.TabIndex = 51;
            this.addDeviceUserButton.Tag = "2";
            this.addDeviceUserButton.Text = "写入登记";
            this.addDeviceUserButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.addDeviceUserButton.UseVisualStyleBackColor = true;
            this.addDeviceUserButton.Click += new System.EventHandler(this.addDeviceUserButton_Click);
            this.addDeviceUserButton.MouseEnter += new System.EventHandler(this.selectDeviceUserButton_MouseEnter);
            this.addDeviceUserButton.MouseLeave += new System.EventHandler(this.selectDeviceUserButton_MouseLeave);
            // 
            // addSysUserButton
            // 
            this.addSysUserButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.addSysUserButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.addSysUserButton.ForeColor = System.Drawing.Color.Black;
            this.addSysUserButton.Image = global::LORVIRO.Res.Images.MoveRight;
            this.addSysUserButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.addSysUserButton.Location = new System.Drawing.Point(107, 3);
            this.addSysUserButton.Name = "addSysUserButton";
            this.addSysUserButton.Size = new System.Drawing.Size(89, 32);
            this.addSysUserButton.TabIndex = 49;
            this.addSysUserButton.Tag = "4";
            this.addSysUserButton.Text = "获取登记";
            this.addSysUserButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.addSysUserButton.UseVisualStyleBackColor = true;
            this.addSysUserButton.Click += new System.EventHandler(this.addSysUserButton_Click);
            this.addSysUserButton.MouseEnter += new System.EventHandler(this.selectDeviceUserButton_MouseEnter);
            this.addSysUserButton.MouseLeave += new System.EventHandler(this.selectDeviceUserButton_MouseLeave);
            // 
            // deleteDeviceUserButton
            // 
            this.deleteDeviceUserButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.deleteDeviceUserButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.deleteDeviceUserButton.ForeColor = System.Drawing.Color.Black;
            this.deleteDeviceUserButton.Image = global::LORVIRO.Res.Images.Recycle_16;
            this.deleteDeviceUserButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.deleteDeviceUserButton.Location = new System.Drawing.Point(3, 45);
            this.deleteDeviceUserButton.Name = "deleteDeviceUserButton";
            this.deleteDeviceUserButton.Size = new System.Drawing.Size(87, 34);
            this.deleteDeviceUserButton.TabIndex = 50;
            this.deleteDeviceUserButton.Tag = "3";
            this.deleteDeviceUserButton.Text = "删除登记";
            this.deleteDeviceUserButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.deleteDeviceUserButton.UseVisualStyleBackColor = true;
            this.deleteDeviceUserButton.Click += new System.EventHandler(this.deleteDeviceUserButton_Click);
            this.deleteDeviceUserButton.MouseEnter += new System.EventHandler(this.selectDeviceUserButton_MouseEnter);
            this.deleteDeviceUserButton.MouseLeave += new System.EventHandler(this.selectDeviceUserButton_MouseLeave);
            // 
            // deleteSysUserButton
            // 
            this.deleteSysUserButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.deleteSysUserButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.deleteSysUserButton.ForeColor = System.Drawing.Color.Black;
            this.deleteSysUserButton.Image = global::LORVIRO.Res.Images.UserDelete_16;
            this.deleteSysUserButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.deleteSysUserButton.Location = new System.Drawing.Point(107, 45);
            this.deleteSysUserButton.Name = "deleteSysUserButton";
            this.deleteSysUserButton.Size = new System.Drawing.Size(89, 34);
            this.deleteSysUserButton.TabIndex = 52;
            this.deleteSysUserButton.Tag = "5";
            this.deleteSysUserButton.Text = "人员离职";
            this.deleteSysUserButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.deleteSysUserButton.UseVisualStyleBackColor = true;
            this.deleteSysUserButton.Click += new System.EventHandler(this.deleteSysUserButton_Click);
            this.deleteSysUserButton.MouseEnter += new System.EventHandler(this.selectDeviceUserButton_MouseEnter);
            this.deleteSysUserButton.MouseLeave += new System.EventHandler(this.selectDeviceUserButton_MouseLeave);
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.selectDeviceUserButton, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.allDeviceUsertButton, 0, 2);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 217);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 3;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 47F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 47F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(34, 59);
            this.tableLayoutPanel2.TabIndex = 55;
            // 
            // selectDeviceUserButton
            // 
            this.selectDeviceUserButton.AutoSize = true;
            this.selectDeviceUserButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.selectDeviceUserButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.selectDeviceUserButton.ForeColor = System.Drawing.Color.Transparent;
            this.selectDeviceUserButton.Image = global::LORVIRO.Res.Images.MoveRight;
            this.selectDeviceUserButton.Location = new System.Drawing.Point(3, 3);
            this.selectDeviceUserButton.Name = "selectDeviceUserButton";
            this.selectDeviceUserButton.Size = new System.Drawing.Size(28, 21);
            this.selectDeviceUserButton.TabIndex = 11;
            this.selectDeviceUserButton.Tag = "0";
            this.selectDeviceUserButton.UseVisualStyleBackColor = true;
            this.selectDeviceUserButton.Click += new System.EventHandler(this.selectDeviceUserButton_Click);
            this.selectDeviceUserButton.MouseEnter += new System.EventHandler(this.selectDeviceUserButton_MouseEnter);
            this.selectDeviceUserButton.MouseLeave += new System.EventHandler(this.selectDeviceUserButton_MouseLeave);
            // 
            // allDeviceUsertButton
            // 
            this.allDeviceUsertButton.AutoSize = true;
            this.allDeviceUsertButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.allDeviceUsertButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.allDeviceUsertButton.ForeColor = System.Drawing.Color.Transparent;
            this.allDeviceUsertButton.Image = global::LORVIRO.Res.Images.SelectAll;
            this.allDeviceUsertButton.Location = new System.Drawing.Point(3, 33);
            this.allDeviceUsertButton.Name = "allDeviceUsertButton";
            this.allDeviceUsertButton.Size = new System.Drawing.Size(28, 23);
            this.allDeviceUsertButton.TabIndex = 12;
            this.allDeviceUsertButton.Tag = "1";
            this.allDeviceUsertButton.UseVisualStyleBackColor = true;
            this.allDeviceUsertButton.Click += new System.EventHandler(this.allDeviceUsertButton_Click);
            this.allDeviceUsertButton.MouseEnter += new System.EventHandler(this.selectDeviceUserButton_MouseEnter);
            this.allDeviceUsertButton.MouseLeave += new System.EventHandler(this.selectDeviceUserButton_MouseLeave);
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 1;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel3.Controls.Add(this.selectSysUserButton, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.clearUserButton, 0, 2);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(248, 217);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 3;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 47F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 47F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(34, 59);
            this.tableLayoutPanel3.TabIndex = 56;
            // 
            // selectSysUserButton
            // 
            this.selectSysUserButton.AutoSize = true;
            this.selectSysUserButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.selectSysUserButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.selectSysUserButton.ForeColor = System.Drawing.Color.Transparent;
            this.selectSysUserButton.Image = global::LORVIRO.Res.Images.MoveLeft;
            this.selectSysUserButton.Location = new System.Drawing.Point(3, 3);
            this.selectSysUserButton.Name = "selectSysUserButton";
            this.selectSysUserButton.Size = new System.Drawing.Size(28, 21);
            this.selectSysUserButton.TabIndex = 15;
            this.selectSysUserButton.Tag = "6";
            this.selectSysUserButton.UseVisualStyleBackColor = true;
            this.selectSysUserButton.Click += new System.EventHandler(this.ShowSystemSelectUser_Click);
            this.selectSysUserButton.MouseEnter += new System.EventHandler(this.selectDeviceUserButton_MouseEnter);
            this.selectSysUserButton.MouseLeave += new System.EventHandler(this.selectDeviceUserButton_MouseLeave);
            // 
            // clearUserButton
            // 
            this.clearUserButton.AutoSize = true;
            this.clearUserButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.clearUserButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.clearUserButton.ForeColor = System.Drawing.Color.Transparent;
            this.clearUserButton.Image = global::LORVIRO.Res.Images.ClearAll;
            this.clearUserButton.Location = new System.Drawing.Point(3, 33);
            this.clearUserButton.Name = "clearUserButton";
            this.clearUserButton.Size = new System.Drawing.Size(28, 23);
            this.clearUserButton.TabIndex = 17;
            this.clearUserButton.Tag = "7";
            this.clearUserButton.UseVisualStyleBackColor = true;
            this.clearUserButton.Click += new System.EventHandler(this.SelectAllSysUserButton_Click);
            this.clearUserButton.MouseEnter += new System.EventHandler(this.selectDeviceUserButton_MouseEnter);
            this.clearUserButton.MouseLeave += new System.EventHandler(this.selectDeviceUserButton_MouseLeave);
            // 
            // skipEnrollsCheckBox
            // 
            this.skipEnrollsCheckBox.AutoSize = true;
            this.skipEnrollsCheckBox.Location = new System.Drawing.Point(3, 456);
            this.skipEnrollsCheckBox.Name = "skipEnrollsCheckBox";
            this.skipEnrollsCheckBox.Size = new System.Drawing.Size(34, 17);
            this.skipEnrollsCheckBox.TabIndex = 57;
            this.skipEnrollsCheckBox.Text = "Skip";
            this.BaseFormToolTip.SetToolTip(this.skipEnrollsCheckBox, "跳过已存在的登记");
            this.skipEnrollsCheckBox.UseVisualStyleBackColor = true;
            // 
            // uploadWorker
            // 
            this.uploadWorker.WorkerReportsProgress = true;
            this.uploadWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.uploadWorker_DoWork);
            this.uploadWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.uploadWorker_ProgressChanged);
            this.uploadWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.uploadWorker_RunWorkerCompleted);
            // 
            // getEnrollWorker
            // 
            this.getEnrollWorker.WorkerReportsProgress = true;
            this.getEnrollWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.getEnrollWorker_DoWork);
            this.getEnrollWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.getEnrollWorker_ProgressChanged);
            this.getEnrollWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.getEnrollWorker_RunWorkerCompleted);
            // 
            // importToolStrip
            // 
            this.importToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.importToolStrip.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.importToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.previousToolStripButton,
            this.nextToolStripSplitButton,
            this.importToolStripSeparator1,
            this.addDeviceToolStripButton,
            this.toolStripSeparator4,
            this.deviceManagerToolStripButton,
            this.toolStripSeparator1,
            this.dmsRefreshToolStripButton,
            this.toolStripSeparator2,
            this.selectToolStripButton});
            this.importToolStrip.Location = new System.Drawing.Point(0, 0);
            this.importToolStrip.Name = "importToolStrip";
            this.importToolStrip.Size = new System.Drawing.Size(994, 31);
            this.importToolStrip.TabIndex = 59;
            // 
            // previousToolStripButton
            // 
            this.previousToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.previousToolStripButton.Image = global::LORVIRO.Res.Images.Previous_24;
            this.previousToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.previousToolStripButton.Name = "previousToolStripButton";
            this.previousToolStripButton.Size = new System.Drawing.Size(28, 28);
            this.previousToolStripButton.Text = "返回";
            this.previousToolStripButton.Click += new System.EventHandler(this.previousToolStripButton_Click);
            // 
            // nextToolStripSplitButton
            // 
            this.nextToolStripSplitButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.nextToolStripSplitButton.Enabled = false;
            this.nextToolStripSplitButton.Image = global::LORVIRO.Res.Images.Next_24;
            this.nextToolStripSplitButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.nextToolStripSplitButton.Name = "nextToolStripSplitButton";
            this.nextToolStripSplitButton.Size = new System.Drawing.Size(40, 28);
            this.nextToolStripSplitButton.Text = "前进";
            // 
            // importToolStripSeparator1
            // 
            this.importToolStripSeparator1.Name = "importToolStripSeparator1";
            this.importToolStripSeparator1.Size = new System.Drawing.Size(6, 31);
            // 
            // addDeviceToolStripButton
            // 
            this.addDeviceToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.addDeviceToolStripButton.Image = global::LORVIRO.Res.Images.DeviceAdd_24;
            this.addDeviceToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.addDeviceToolStripButton.Name = "addDeviceToolStripButton";
            this.addDeviceToolStripButton.Size = new System.Drawing.Size(28, 28);
            this.addDeviceToolStripButton.Text = "添加设备";
            this.addDeviceToolStripButton.Click += new System.EventHandler(this.addDeviceToolStripButton_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 31);
            // 
            // deviceManagerToolStripButton
            // 
            this.deviceManagerToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.deviceManagerToolStripButton.Image = global::LORVIRO.Res.Images.Device;
            this.deviceManagerToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.deviceManagerToolStripButton.Name = "deviceManagerToolStripButton";
            this.deviceManagerToolStripButton.Size = new System.Drawing.Size(28, 28);
            this.deviceManagerToolStripButton.Text = "设备管理";
            this.deviceManagerToolStripButton.Click += new System.EventHandler(this.deviceManagerToolStripButton_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 31);
            // 
            // dmsRefreshToolStripButton
            // 
            this.dmsRefreshToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.dmsRefreshToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("dmsRefreshToolStripButton.Image")));
            this.dmsRefreshToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.dmsRefreshToolStripButton.Name = "dmsRefreshToolStripButton";
            this.dmsRefreshToolStripButton.Size = new System.Drawing.Size(28, 28);
            this.dmsRefreshToolStripButton.Text = "刷新";
            this.dmsRefreshToolStripButton.Visible = false;
            this.dmsRefreshToolStripButton.Click += new System.EventHandler(this.dmsRefreshToolStripButton_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 31);
            this.toolStripSeparator2.Visible = false;
            // 
            // selectToolStripButton
            // 
            this.selectToolStripButton.Image = global::LORVIRO.Properties.Resources.CheckBox_checked;
            this.selectToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.selectToolStripButton.Name = "selectToolStripButton";
            this.selectToolStripButton.Size = new System.Drawing.Size(61, 28);
            this.selectToolStripButton.Tag = "unCheck";
            this.selectToolStripButton.Text = "全选";
            this.selectToolStripButton.Visible = false;
            this.selectToolStripButton.Click += new System.EventHandler(this.selectToolStripButton_Click);
            // 
            // baseSplitContainer1
            // 
            this.baseSplitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.baseSplitContainer1.Location = new System.Drawing.Point(0, 31);
            this.baseSplitContainer1.Name = "baseSplitContainer1";
            // 
            // baseSplitContainer1.Panel1
            // 
            this.baseSplitContainer1.Panel1.Controls.Add(this.deviceGroupBox);
            // 
            // baseSplitContainer1.Panel2
            // 
            this.baseSplitContainer1.Panel2.Controls.Add(this.baseSplitContainer2);
            this.baseSplitContainer1.Size = new System.Drawing.Size(994, 560);
            this.baseSplitContainer1.SplitterDistance = 347;
            this.baseSplitContainer1.TabIndex = 60;
            // 
            // baseSplitContainer2
            // 
            this.baseSplitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.baseSplitContainer2.Location = new System.Drawing.Point(0, 0);
            this.baseSplitContainer2.Name = "baseSplitContainer2";
            // 
            // baseSplitContainer2.Panel1
            // 
            this.baseSplitContainer2.Panel1.Controls.Add(this.operatGroupBox);
            // 
            // baseSplitContainer2.Panel2
            // 
            this.baseSplitContainer2.Panel2.Controls.Add(this.userGroupBox);
            this.baseSplitContainer2.Size = new System.Drawing.Size(643, 560);
            this.baseSplitContainer2.SplitterDistance = 291;
            this.baseSplitContainer2.TabIndex = 0;
            // 
            // refreshWorker
            // 
            this.refreshWorker.WorkerReportsProgress = true;
            this.refreshWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.refreshWorker_DoWork);
            this.refreshWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.refreshWorker_ProgressChanged);
            this.refreshWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.refreshWorker_RunWorkerCompleted);
            // 
            // DeviceUserOperationForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(994, 615);
            this.Controls.Add(this.baseSplitContainer1);
            this.Controls.Add(this.importToolStrip);
            this.Controls.Add(this.operationStatusStrip);
            this.MaximizeBox = true;
            this.Name = "DeviceUserOperationForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.DeviceUserOperationForm_Load);
            this.userGroupBox.ResumeLayout(false);
            this.sysSplitContainer.Panel1.ResumeLayout(false);
            this.sysSplitContainer.Panel2.ResumeLayout(false);
            this.sysSplitContainer.ResumeLayout(false);
            this.deptTableLayoutPanel.ResumeLayout(false);
            this.deptTableLayoutPanel.PerformLayout();
            this.deptQueryToolStrip.ResumeLayout(false);
            this.deptQueryToolStrip.PerformLayout();
            this.deviceGroupBox.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.deviceYableLayoutPanel.ResumeLayout(false);
            this.deviceYableLayoutPanel.PerformLayout();
            this.selectedDeptToolStrip.ResumeLayout(false);
            this.selectedDeptToolStrip.PerformLayout();
            this.deviceListTabControl.ResumeLayout(false);
            this.singleDeviceTabPage.ResumeLayout(false);
            this.multiSelectDeviceTabPage.ResumeLayout(false);
            this.deviceCheckedListBoxContextMenuStrip.ResumeLayout(false);
            this.operationStatusStrip.ResumeLayout(false);
            this.operationStatusStrip.PerformLayout();
            this.deviceContextMenuStrip.ResumeLayout(false);
            this.operatGroupBox.ResumeLayout(false);
            this.operateTableLayoutPanel.ResumeLayout(false);
            this.operateTableLayoutPanel.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.importToolStrip.ResumeLayout(false);
            this.importToolStrip.PerformLayout();
            this.baseSplitContainer1.Panel1.ResumeLayout(false);
            this.baseSplitContainer1.Panel2.ResumeLayout(false);
            this.baseSplitContainer1.ResumeLayout(false);
            this.baseSplitContainer2.Panel1.ResumeLayout(false);
            this.baseSplitContainer2.Panel2.ResumeLayout(false);
            this.baseSplitContainer2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
