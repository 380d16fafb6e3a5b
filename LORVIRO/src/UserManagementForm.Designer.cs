namespace LORVIRO
{
    partial class UserManagementForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserManagementForm));
            this.mainSplitContainer = new System.Windows.Forms.SplitContainer();
            this.leftTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.userQueryToolStrip = new System.Windows.Forms.ToolStrip();
            this.queryTextToolStripTextBox = new System.Windows.Forms.ToolStripTextBox();
            this.queryToolStripSplitButton = new System.Windows.Forms.ToolStripSplitButton();
            this.userNameToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.userPinToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.userDinToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.advanceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deptTreeView = new System.Windows.Forms.TreeView();
            this.dayPanel = new System.Windows.Forms.Panel();
            this.attDayPicker = new System.Windows.Forms.DateTimePicker();
            this.selectedDayLabel = new System.Windows.Forms.Label();
            this.queryGroupBox = new System.Windows.Forms.GroupBox();
            this.searchButton = new System.Windows.Forms.Button();
            this.placeComboBox = new System.Windows.Forms.ComboBox();
            this.placeLabel = new System.Windows.Forms.Label();
            this.attComboBox = new System.Windows.Forms.ComboBox();
            this.attLabel = new System.Windows.Forms.Label();
            this.attSelectDatepanel = new System.Windows.Forms.Panel();
            this.endDateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.fromLabel = new System.Windows.Forms.Label();
            this.toLabel = new System.Windows.Forms.Label();
            this.beginDateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.mainRightSplitContainer = new System.Windows.Forms.SplitContainer();
            this.umsMainFlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.umsMainContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.newUserToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.umsMainToolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.getAllEnrollsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.getNewlyRecordsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.umsMainToolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.setAllUsernameToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.setAllEnrollsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.userListView = new LORVIRO.Controls.UserListView();
            this.previousCardButton = new LORVIRO.Controls.TidyButton();
            this.nextCardButton = new LORVIRO.Controls.TidyButton();
            this.userCardGuider = new LORVIRO.Controls.UserCardGuider();
            this.umsStatusStrip = new System.Windows.Forms.StatusStrip();
            this.selectedUserToolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.umsToolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.umsToolStripProgressBar = new System.Windows.Forms.ToolStripProgressBar();
            this.deptNameToolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.itemCountToolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.umsToolStrip = new System.Windows.Forms.ToolStrip();
            this.previousToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.nextToolStripSplitButton = new System.Windows.Forms.ToolStripSplitButton();
            this.usmToolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.newUserToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.deptToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.viewToolStripSplitButton = new System.Windows.Forms.ToolStripSplitButton();
            this.userCardViewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showAttRecordInUserCardToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showShiftInUserCardToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.userListViewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.staffDemissionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.refreshToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.usmToolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.multiEditorToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.usmToolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.importDataToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.usmToolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.exportDataToolStripSplitButton = new System.Windows.Forms.ToolStripSplitButton();
            this.excelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportTxtToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.exportImageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.deviceToolStripSplitButton = new System.Windows.Forms.ToolStripSplitButton();
            this.deviceAdvanceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deviceToolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.deviceToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.totalConsumptionToolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.totalConsumptionSyncToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.setUserNameToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.userCardContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.userNewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.userEditToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.userDelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.leaveOfficeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.userCardToolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.getEnrollToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.setUsernameToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.getAttRecordToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.delEnrollToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.setEnrollToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.getAllEnrollsToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.setAllEnrollsToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.setAllUsernameToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.standByWorker = new System.ComponentModel.BackgroundWorker();
            this.getEnrollWorker = new System.ComponentModel.BackgroundWorker();
            this.setUsernameWorker = new System.ComponentModel.BackgroundWorker();
            this.getAttRecordWorker = new System.ComponentModel.BackgroundWorker();
            this.setEnrollWorker = new System.ComponentModel.BackgroundWorker();
            this.getAllEnrollsWorker = new System.ComponentModel.BackgroundWorker();
            this.setAllUsernamesWorker = new System.ComponentModel.BackgroundWorker();
            this.setAllEnrollsWorker = new System.ComponentModel.BackgroundWorker();
            this.bindUsersWorker = new System.ComponentModel.BackgroundWorker();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.bgw_SetAllUserName = new System.ComponentModel.BackgroundWorker();
            this.mainSplitContainer.Panel1.SuspendLayout();
            this.mainSplitContainer.Panel2.SuspendLayout();
            this.mainSplitContainer.SuspendLayout();
            this.leftTableLayoutPanel.SuspendLayout();
            this.userQueryToolStrip.SuspendLayout();
            this.dayPanel.SuspendLayout();
            this.queryGroupBox.SuspendLayout();
            this.attSelectDatepanel.SuspendLayout();
            this.mainRightSplitContainer.Panel1.SuspendLayout();
            this.mainRightSplitContainer.SuspendLayout();
            this.umsMainFlowLayoutPanel.SuspendLayout();
            this.umsMainContextMenuStrip.SuspendLayout();
            this.umsStatusStrip.SuspendLayout();
            this.umsToolStrip.SuspendLayout();
            this.userCardContextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainSplitContainer
            // 
            this.mainSplitContainer.BackColor = System.Drawing.Color.LightSkyBlue;
            this.mainSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainSplitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.mainSplitContainer.Location = new System.Drawing.Point(0, 31);
            this.mainSplitContainer.Margin = new System.Windows.Forms.Padding(0);
            this.mainSplitContainer.Name = "mainSplitContainer";
            this.mainSplitContainer.Panel1.BackColor = System.Drawing.Color.Transparent;
            this.mainSplitContainer.Panel1.Controls.Add(this.leftTableLayoutPanel);
            this.mainSplitContainer.Panel1.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.mainSplitContainer.Panel2.Controls.Add(this.mainRightSplitContainer);
            this.mainSplitContainer.Size = new System.Drawing.Size(895, 498);
            this.mainSplitContainer.SplitterDistance = 192;
            this.mainSplitContainer.SplitterWidth = 2;
            this.mainSplitContainer.TabIndex = 2;
            // 
            // leftTableLayoutPanel
            // 
            this.leftTableLayoutPanel.BackColor = System.Drawing.Color.FromArgb(227, 239, 255);
            this.leftTableLayoutPanel.ColumnCount = 1;
            this.leftTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.leftTableLayoutPanel.Controls.Add(this.userQueryToolStrip, 0, 0);
            this.leftTableLayoutPanel.Controls.Add(this.deptTreeView, 0, 1);
            this.leftTableLayoutPanel.Controls.Add(this.dayPanel, 0, 2);
            this.leftTableLayoutPanel.Controls.Add(this.queryGroupBox, 0, 3);
            this.leftTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.leftTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.leftTableLayoutPanel.Name = "leftTableLayoutPanel";
            this.leftTableLayoutPanel.RowCount = 4;
            this.leftTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.leftTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 220F));
            this.leftTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.leftTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.leftTableLayoutPanel.Size = new System.Drawing.Size(191, 498);
            this.leftTableLayoutPanel.TabIndex = 0;
            // 
            // userQueryToolStrip
            // 
            this.userQueryToolStrip.Dock = System.Windows.Forms.DockStyle.Fill;
            this.userQueryToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.userQueryToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.queryTextToolStripTextBox,
            this.queryToolStripSplitButton});
            this.userQueryToolStrip.Location = new System.Drawing.Point(0, 0);
            this.userQueryToolStrip.Name = "userQueryToolStrip";
            this.userQueryToolStrip.Size = new System.Drawing.Size(191, 25);
            this.userQueryToolStrip.TabIndex = 41;
            this.userQueryToolStrip.Text = "toolStrip1";
            // 
            // queryTextToolStripTextBox
            // 
            this.queryTextToolStripTextBox.Name = "queryTextToolStripTextBox";
            this.queryTextToolStripTextBox.Size = new System.Drawing.Size(125, 25);
            this.queryTextToolStripTextBox.TextBox.MinimumSize = new System.Drawing.Size(125, 0);
            this.queryTextToolStripTextBox.TextBox.MaximumSize = new System.Drawing.Size(125, 0);
            this.queryTextToolStripTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.queryTextToolStripTextBox_KeyPress);
            this.queryTextToolStripTextBox.TextChanged += new System.EventHandler(this.queryTextToolStripTextBox_TextChanged);
            // 
            // queryToolStripSplitButton
            // 
            this.queryToolStripSplitButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.queryToolStripSplitButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.userNameToolStripMenuItem,
            this.userPinToolStripMenuItem,
            this.userDinToolStripMenuItem,
            this.toolStripSeparator,
            this.advanceToolStripMenuItem});
            this.queryToolStripSplitButton.Image = ((System.Drawing.Image)(resources.GetObject("queryToolStripSplitButton.Image")));
            this.queryToolStripSplitButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.queryToolStripSplitButton.Name = "queryToolStripSplitButton";
            this.queryToolStripSplitButton.Size = new System.Drawing.Size(32, 22);
            this.queryToolStripSplitButton.Tag = "Cancel";
            this.queryToolStripSplitButton.Text = "查询";
            this.queryToolStripSplitButton.ButtonClick += new System.EventHandler(this.queryToolStripSplitButton_ButtonClick);
            // 
            // userNameToolStripMenuItem
            // 
            this.userNameToolStripMenuItem.Name = "userNameToolStripMenuItem";
            this.userNameToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.userNameToolStripMenuItem.Text = "姓名";
            this.userNameToolStripMenuItem.Click += new System.EventHandler(this.userQueryToolStripMenuItem_Click);
            // 
            // userPinToolStripMenuItem
            // 
            this.userPinToolStripMenuItem.Name = "userPinToolStripMenuItem";
            this.userPinToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.userPinToolStripMenuItem.Text = "编号";
            this.userPinToolStripMenuItem.Click += new System.EventHandler(this.userQueryToolStripMenuItem_Click);
            // 
            // userDinToolStripMenuItem
            // 
            this.userDinToolStripMenuItem.Name = "userDinToolStripMenuItem";
            this.userDinToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.userDinToolStripMenuItem.Text = "登记号码";
            this.userDinToolStripMenuItem.Click += new System.EventHandler(this.userQueryToolStripMenuItem_Click);
            // 
            // toolStripSeparator
            // 
            this.toolStripSeparator.Name = "toolStripSeparator";
            this.toolStripSeparator.Size = new System.Drawing.Size(121, 6);
            // 
            // advanceToolStripMenuItem
            // 
            this.advanceToolStripMenuItem.Name = "advanceToolStripMenuItem";
            this.advanceToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.advanceToolStripMenuItem.Text = "高级";
            this.advanceToolStripMenuItem.Click += new System.EventHandler(this.advanceToolStripMenuItem_Click);
            // 
            // deptTreeView
            // 
            this.deptTreeView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.deptTreeView.Location = new System.Drawing.Point(3, 28);
            this.deptTreeView.Name = "deptTreeView";
            this.deptTreeView.Size = new System.Drawing.Size(185, 214);
            this.deptTreeView.TabIndex = 1;
            this.deptTreeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.deptTreeView_AfterSelect);
            // 
            // dayPanel
            // 
            this.dayPanel.Controls.Add(this.attDayPicker);
            this.dayPanel.Controls.Add(this.selectedDayLabel);
            this.dayPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dayPanel.Location = new System.Drawing.Point(0, 245);
            this.dayPanel.Margin = new System.Windows.Forms.Padding(0);
            this.dayPanel.Name = "dayPanel";
            this.dayPanel.Size = new System.Drawing.Size(191, 35);
            this.dayPanel.TabIndex = 2;
            // 
            // attDayPicker
            // 
            this.attDayPicker.CustomFormat = "yyyy年MM月dd日";
            this.attDayPicker.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.attDayPicker.Location = new System.Drawing.Point(74, 1);
            this.attDayPicker.Name = "attDayPicker";
            this.attDayPicker.Size = new System.Drawing.Size(110, 21);
            this.attDayPicker.TabIndex = 2;
            this.attDayPicker.ValueChanged += new System.EventHandler(this.attDayPicker_ValueChanged);
            // 
            // selectedDayLabel
            // 
            this.selectedDayLabel.AutoSize = true;
            this.selectedDayLabel.Location = new System.Drawing.Point(5, 5);
            this.selectedDayLabel.Name = "selectedDayLabel";
            this.selectedDayLabel.Size = new System.Drawing.Size(53, 12);
            this.selectedDayLabel.TabIndex = 15;
            this.selectedDayLabel.Text = "当前日期";
            // 
            // queryGroupBox
            // 
            this.queryGroupBox.Controls.Add(this.searchButton);
            this.queryGroupBox.Controls.Add(this.placeComboBox);
            this.queryGroupBox.Controls.Add(this.placeLabel);
            this.queryGroupBox.Controls.Add(this.attComboBox);
            this.queryGroupBox.Controls.Add(this.attLabel);
            this.queryGroupBox.Controls.Add(this.attSelectDatepanel);
            this.queryGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.queryGroupBox.Location = new System.Drawing.Point(3, 283);
            this.queryGroupBox.Name = "queryGroupBox";
            this.queryGroupBox.Size = new System.Drawing.Size(185, 212);
            this.queryGroupBox.TabIndex = 42;
            this.queryGroupBox.TabStop = false;
            // 
            // searchButton
            // 
            this.searchButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.searchButton.FlatAppearance.BorderSize = 0;
            this.searchButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.searchButton.Image = LORVIRO.Res.Images.Search;
            this.searchButton.Location = new System.Drawing.Point(61, 138);
            this.searchButton.Name = "searchButton";
            this.searchButton.Size = new System.Drawing.Size(55, 55);
            this.searchButton.TabIndex = 29;
            this.searchButton.Text = "查找";
            this.searchButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.searchButton.UseVisualStyleBackColor = true;
            this.searchButton.Click += new System.EventHandler(this.searchButton_Click);
            // 
            // placeComboBox
            // 
            this.placeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.placeComboBox.FormattingEnabled = true;
            this.placeComboBox.Location = new System.Drawing.Point(61, 103);
            this.placeComboBox.Name = "placeComboBox";
            this.placeComboBox.Size = new System.Drawing.Size(110, 20);
            this.placeComboBox.TabIndex = 5;
            // 
            // placeLabel
            // 
            this.placeLabel.AutoSize = true;
            this.placeLabel.Location = new System.Drawing.Point(7, 106);
            this.placeLabel.Name = "placeLabel";
            this.placeLabel.Size = new System.Drawing.Size(41, 12);
            this.placeLabel.TabIndex = 4;
            this.placeLabel.Text = "位置：";
            // 
            // attComboBox
            // 
            this.attComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.attComboBox.FormattingEnabled = true;
            this.attComboBox.Location = new System.Drawing.Point(61, 74);
            this.attComboBox.Name = "attComboBox";
            this.attComboBox.Size = new System.Drawing.Size(110, 20);
            this.attComboBox.TabIndex = 3;
            // 
            // attLabel
            // 
            this.attLabel.AutoSize = true;
            this.attLabel.Location = new System.Drawing.Point(9, 77);
            this.attLabel.Name = "attLabel";
            this.attLabel.Size = new System.Drawing.Size(41, 12);
            this.attLabel.TabIndex = 2;
            this.attLabel.Text = "类型：";
            // 
            // attSelectDatepanel
            // 
            this.attSelectDatepanel.Controls.Add(this.endDateTimePicker);
            this.attSelectDatepanel.Controls.Add(this.fromLabel);
            this.attSelectDatepanel.Controls.Add(this.toLabel);
            this.attSelectDatepanel.Controls.Add(this.beginDateTimePicker);
            this.attSelectDatepanel.Location = new System.Drawing.Point(3, 15);
            this.attSelectDatepanel.Name = "attSelectDatepanel";
            this.attSelectDatepanel.Size = new System.Drawing.Size(181, 49);
            this.attSelectDatepanel.TabIndex = 1;
            // 
            // endDateTimePicker
            // 
            this.endDateTimePicker.CustomFormat = "yyyy年MM月dd日";
            this.endDateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.endDateTimePicker.Location = new System.Drawing.Point(66, 23);
            this.endDateTimePicker.Name = "endDateTimePicker";
            this.endDateTimePicker.Size = new System.Drawing.Size(110, 21);
            this.endDateTimePicker.TabIndex = 15;
            // 
            // fromLabel
            // 
            this.fromLabel.AutoSize = true;
            this.fromLabel.Location = new System.Drawing.Point(4, 7);
            this.fromLabel.Name = "fromLabel";
            this.fromLabel.Size = new System.Drawing.Size(17, 12);
            this.fromLabel.TabIndex = 12;
            this.fromLabel.Text = "从";
            // 
            // toLabel
            // 
            this.toLabel.AutoSize = true;
            this.toLabel.Location = new System.Drawing.Point(4, 29);
            this.toLabel.Name = "toLabel";
            this.toLabel.Size = new System.Drawing.Size(17, 12);
            this.toLabel.TabIndex = 14;
            this.toLabel.Text = "到";
            // 
            // beginDateTimePicker
            // 
            this.beginDateTimePicker.CustomFormat = "yyyy年MM月dd日";
            this.beginDateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.beginDateTimePicker.Location = new System.Drawing.Point(66, 0);
            this.beginDateTimePicker.Name = "beginDateTimePicker";
            this.beginDateTimePicker.Size = new System.Drawing.Size(110, 21);
            this.beginDateTimePicker.TabIndex = 13;
            // 
            // mainRightSplitContainer
            // 
            this.mainRightSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainRightSplitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.mainRightSplitContainer.Location = new System.Drawing.Point(0, 0);
            this.mainRightSplitContainer.Margin = new System.Windows.Forms.Padding(0);
            this.mainRightSplitContainer.Name = "mainRightSplitContainer";
            this.mainRightSplitContainer.Panel1.BackColor = System.Drawing.Color.Transparent;
            this.mainRightSplitContainer.Panel1.Controls.Add(this.umsMainFlowLayoutPanel);
            this.mainRightSplitContainer.Panel1.Padding = new System.Windows.Forms.Padding(1, 0, 0, 0);
            this.mainRightSplitContainer.Panel2.BackColor = System.Drawing.Color.Transparent;
            this.mainRightSplitContainer.Panel2.Padding = new System.Windows.Forms.Padding(2, 3, 5, 4);
            this.mainRightSplitContainer.Panel2Collapsed = true;
            this.mainRightSplitContainer.Size = new System.Drawing.Size(701, 498);
            this.mainRightSplitContainer.SplitterDistance = 653;
            this.mainRightSplitContainer.SplitterWidth = 2;
            this.mainRightSplitContainer.TabIndex = 0;
            // 
            // umsMainFlowLayoutPanel
            // 
            this.umsMainFlowLayoutPanel.AutoScroll = true;
            this.umsMainFlowLayoutPanel.BackColor = System.Drawing.Color.FromArgb(227, 239, 255);
            this.umsMainFlowLayoutPanel.ContextMenuStrip = this.umsMainContextMenuStrip;
            this.umsMainFlowLayoutPanel.Controls.Add(this.userListView);
            this.umsMainFlowLayoutPanel.Controls.Add(this.previousCardButton);
            this.umsMainFlowLayoutPanel.Controls.Add(this.nextCardButton);
            this.umsMainFlowLayoutPanel.Controls.Add(this.userCardGuider);
            this.umsMainFlowLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.umsMainFlowLayoutPanel.Location = new System.Drawing.Point(1, 0);
            this.umsMainFlowLayoutPanel.Name = "umsMainFlowLayoutPanel";
            this.umsMainFlowLayoutPanel.Size = new System.Drawing.Size(700, 498);
            this.umsMainFlowLayoutPanel.TabIndex = 3;
            this.umsMainFlowLayoutPanel.SizeChanged += new System.EventHandler(this.umsMainFlowLayoutPanel_SizeChanged);
            this.umsMainFlowLayoutPanel.Click += new System.EventHandler(this.umsMainFlowLayoutPanel_Click);
            this.umsMainFlowLayoutPanel.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.umsMainFlowLayoutPanel_MouseDoubleClick);
            // 
            // umsMainContextMenuStrip
            // 
            this.umsMainContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newUserToolStripMenuItem,
            this.umsMainToolStripSeparator1,
            this.getAllEnrollsToolStripMenuItem,
            this.getNewlyRecordsToolStripMenuItem,
            this.umsMainToolStripSeparator2,
            this.setAllUsernameToolStripMenuItem,
            this.setAllEnrollsToolStripMenuItem});
            this.umsMainContextMenuStrip.Name = "umsMainContextMenuStrip";
            this.umsMainContextMenuStrip.Size = new System.Drawing.Size(149, 126);
            this.umsMainContextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.umsMainContextMenuStrip_Opening);
            // 
            // newUserToolStripMenuItem
            // 
            this.newUserToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("newUserToolStripMenuItem.Image")));
            this.newUserToolStripMenuItem.Name = "newUserToolStripMenuItem";
            this.newUserToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.newUserToolStripMenuItem.Text = "新建(&N)";
            this.newUserToolStripMenuItem.Click += new System.EventHandler(this.userNewToolStripMenuItem_Click);
            // 
            // umsMainToolStripSeparator1
            // 
            this.umsMainToolStripSeparator1.Name = "umsMainToolStripSeparator1";
            this.umsMainToolStripSeparator1.Size = new System.Drawing.Size(145, 6);
            // 
            // getAllEnrollsToolStripMenuItem
            // 
            this.getAllEnrollsToolStripMenuItem.Name = "getAllEnrollsToolStripMenuItem";
            this.getAllEnrollsToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.getAllEnrollsToolStripMenuItem.Text = "获取所有登记";
            this.getAllEnrollsToolStripMenuItem.Click += new System.EventHandler(this.getAllEnrollsToolStripMenuItem_Click);
            // 
            // getNewlyRecordsToolStripMenuItem
            // 
            this.getNewlyRecordsToolStripMenuItem.Name = "getNewlyRecordsToolStripMenuItem";
            this.getNewlyRecordsToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.getNewlyRecordsToolStripMenuItem.Text = "获取最近记录";
            this.getNewlyRecordsToolStripMenuItem.Click += new System.EventHandler(this.getAttRecordToolStripMenuItem_Click);
            // 
            // umsMainToolStripSeparator2
            // 
            this.umsMainToolStripSeparator2.Name = "umsMainToolStripSeparator2";
            this.umsMainToolStripSeparator2.Size = new System.Drawing.Size(145, 6);
            // 
            // setAllUsernameToolStripMenuItem
            // 
            this.setAllUsernameToolStripMenuItem.Name = "setAllUsernameToolStripMenuItem";
            this.setAllUsernameToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.setAllUsernameToolStripMenuItem.Text = "写入所有姓名";
            this.setAllUsernameToolStripMenuItem.Click += new System.EventHandler(this.setAllUsernameToolStripMenuItem_Click);
            // 
            // setAllEnrollsToolStripMenuItem
            // 
            this.setAllEnrollsToolStripMenuItem.Name = "setAllEnrollsToolStripMenuItem";
            this.setAllEnrollsToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.setAllEnrollsToolStripMenuItem.Text = "写入所有登记";
            this.setAllEnrollsToolStripMenuItem.Click += new System.EventHandler(this.setAllEnrollsToolStripMenuItem_Click);
            // 
            // userListView
            // 
            this.userListView.BackColor = System.Drawing.Color.Transparent;
            this.userListView.Dept = null;
            this.userListView.IsLockOut = false;
            this.userListView.Location = new System.Drawing.Point(0, 0);
            this.userListView.Margin = new System.Windows.Forms.Padding(0);
            this.userListView.Name = "userListView";
            this.userListView.Size = new System.Drawing.Size(700, 297);
            this.userListView.TabIndex = 0;
            this.userListView.Users = null;
            // 
            // previousCardButton
            // 
            this.previousCardButton.FlatAppearance.BorderSize = 0;
            this.previousCardButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.previousCardButton.Image = ((System.Drawing.Image)(resources.GetObject("previousCardButton.Image")));
            this.previousCardButton.Location = new System.Drawing.Point(3, 300);
            this.previousCardButton.Name = "previousCardButton";
            this.previousCardButton.Size = new System.Drawing.Size(28, 28);
            this.previousCardButton.TabIndex = 1;
            this.previousCardButton.UseVisualStyleBackColor = true;
            this.previousCardButton.Click += new System.EventHandler(this.previousCardButton_Click);
            // 
            // nextCardButton
            // 
            this.nextCardButton.FlatAppearance.BorderSize = 0;
            this.nextCardButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.nextCardButton.Image = ((System.Drawing.Image)(resources.GetObject("nextCardButton.Image")));
            this.nextCardButton.Location = new System.Drawing.Point(37, 300);
            this.nextCardButton.Name = "nextCardButton";
            this.nextCardButton.Size = new System.Drawing.Size(28, 28);
            this.nextCardButton.TabIndex = 2;
            this.nextCardButton.UseVisualStyleBackColor = true;
            this.nextCardButton.Click += new System.EventHandler(this.nextCardButton_Click);
            // 
            // userCardGuider
            // 
            this.userCardGuider.BackColor = System.Drawing.Color.Transparent;
            this.userCardGuider.CurrentDeptName = null;
            this.userCardGuider.CurrentItemCount = 0;
            this.userCardGuider.Location = new System.Drawing.Point(73, 302);
            this.userCardGuider.Margin = new System.Windows.Forms.Padding(5);
            this.userCardGuider.Name = "userCardGuider";
            this.userCardGuider.RemainItemCount = 0;
            this.userCardGuider.ShowNextButton = false;
            this.userCardGuider.ShowPreviousButton = false;
            this.userCardGuider.Size = new System.Drawing.Size(208, 128);
            this.userCardGuider.TabIndex = 3;
            this.userCardGuider.TotalItemCount = 0;
            // 
            // umsStatusStrip
            // 
            this.umsStatusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.selectedUserToolStripStatusLabel,
            this.umsToolStripStatusLabel,
            this.umsToolStripProgressBar,
            this.deptNameToolStripStatusLabel,
            this.itemCountToolStripStatusLabel});
            this.umsStatusStrip.Location = new System.Drawing.Point(0, 529);
            this.umsStatusStrip.Name = "umsStatusStrip";
            this.umsStatusStrip.Size = new System.Drawing.Size(895, 26);
            this.umsStatusStrip.TabIndex = 0;
            this.umsStatusStrip.Text = "statusStrip1";
            // 
            // selectedUserToolStripStatusLabel
            // 
            this.selectedUserToolStripStatusLabel.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.selectedUserToolStripStatusLabel.Name = "selectedUserToolStripStatusLabel";
            this.selectedUserToolStripStatusLabel.Size = new System.Drawing.Size(4, 21);
            // 
            // umsToolStripStatusLabel
            // 
            this.umsToolStripStatusLabel.Name = "umsToolStripStatusLabel";
            this.umsToolStripStatusLabel.Size = new System.Drawing.Size(813, 21);
            this.umsToolStripStatusLabel.Spring = true;
            this.umsToolStripStatusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // umsToolStripProgressBar
            // 
            this.umsToolStripProgressBar.Name = "umsToolStripProgressBar";
            this.umsToolStripProgressBar.Size = new System.Drawing.Size(100, 20);
            this.umsToolStripProgressBar.Visible = false;
            // 
            // deptNameToolStripStatusLabel
            // 
            this.deptNameToolStripStatusLabel.BorderSides = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)((System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right)));
            this.deptNameToolStripStatusLabel.Name = "deptNameToolStripStatusLabel";
            this.deptNameToolStripStatusLabel.Size = new System.Drawing.Size(36, 21);
            this.deptNameToolStripStatusLabel.Text = "总部";
            // 
            // itemCountToolStripStatusLabel
            // 
            this.itemCountToolStripStatusLabel.Name = "itemCountToolStripStatusLabel";
            this.itemCountToolStripStatusLabel.Size = new System.Drawing.Size(27, 21);
            this.itemCountToolStripStatusLabel.Text = "0项";
            // 
            // umsToolStrip
            // 
            this.umsToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.umsToolStrip.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.umsToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.previousToolStripButton,
            this.nextToolStripSplitButton,
            this.usmToolStripSeparator1,
            this.newUserToolStripButton,
            this.deptToolStripButton,
            this.viewToolStripSplitButton,
            this.refreshToolStripButton,
            this.usmToolStripSeparator3,
            this.multiEditorToolStripButton,
            this.usmToolStripSeparator4,
            this.importDataToolStripButton,
            this.usmToolStripSeparator2,
            this.exportDataToolStripSplitButton,
            this.toolStripSeparator4,
            this.deviceToolStripSplitButton,
            this.totalConsumptionToolStripSeparator,
            this.totalConsumptionSyncToolStripButton,
            this.toolStripSeparator3,
            this.setUserNameToolStripButton});
            this.umsToolStrip.Location = new System.Drawing.Point(0, 0);
            this.umsToolStrip.Name = "umsToolStrip";
            this.umsToolStrip.Padding = new System.Windows.Forms.Padding(0);
            this.umsToolStrip.Size = new System.Drawing.Size(895, 31);
            this.umsToolStrip.TabIndex = 0;
            // 
            // previousToolStripButton
            // 
            this.previousToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.previousToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("previousToolStripButton.Image")));
            this.previousToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.previousToolStripButton.Name = "previousToolStripButton";
            this.previousToolStripButton.Size = new System.Drawing.Size(28, 28);
            this.previousToolStripButton.Text = "返回";
            this.previousToolStripButton.Click += new System.EventHandler(this.returnToolStripButton_Click);
            // 
            // nextToolStripSplitButton
            // 
            this.nextToolStripSplitButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.nextToolStripSplitButton.Enabled = false;
            this.nextToolStripSplitButton.Image = ((System.Drawing.Image)(resources.GetObject("nextToolStripSplitButton.Image")));
            this.nextToolStripSplitButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.nextToolStripSplitButton.Name = "nextToolStripSplitButton";
            this.nextToolStripSplitButton.Size = new System.Drawing.Size(40, 28);
            this.nextToolStripSplitButton.Text = "前进";
            // 
            // usmToolStripSeparator1
            // 
            this.usmToolStripSeparator1.Name = "usmToolStripSeparator1";
            this.usmToolStripSeparator1.Size = new System.Drawing.Size(6, 31);
            // 
            // newUserToolStripButton
            // 
            this.newUserToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("newUserToolStripButton.Image")));
            this.newUserToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.newUserToolStripButton.Name = "newUserToolStripButton";
            this.newUserToolStripButton.Size = new System.Drawing.Size(78, 28);
            this.newUserToolStripButton.Text = "新建(&N)";
            this.newUserToolStripButton.Click += new System.EventHandler(this.newUserToolStripButton_Click);
            // 
            // deptToolStripButton
            // 
            this.deptToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("deptToolStripButton.Image")));
            this.deptToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.deptToolStripButton.Name = "deptToolStripButton";
            this.deptToolStripButton.Size = new System.Drawing.Size(84, 28);
            this.deptToolStripButton.Text = "部门设置";
            this.deptToolStripButton.Click += new System.EventHandler(this.deptToolStripButton_Click);
            // 
            // viewToolStripSplitButton
            // 
            this.viewToolStripSplitButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.userCardViewToolStripMenuItem,
            this.userListViewToolStripMenuItem,
            this.staffDemissionToolStripMenuItem});
            this.viewToolStripSplitButton.Image = ((System.Drawing.Image)(resources.GetObject("viewToolStripSplitButton.Image")));
            this.viewToolStripSplitButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.viewToolStripSplitButton.Name = "viewToolStripSplitButton";
            this.viewToolStripSplitButton.Size = new System.Drawing.Size(72, 28);
            this.viewToolStripSplitButton.Text = "视图";
            this.viewToolStripSplitButton.ButtonClick += new System.EventHandler(this.viewToolStripSplitButton_ButtonClick);
            // 
            // userCardViewToolStripMenuItem
            // 
            this.userCardViewToolStripMenuItem.Checked = true;
            this.userCardViewToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.userCardViewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.showAttRecordInUserCardToolStripMenuItem,
            this.showShiftInUserCardToolStripMenuItem});
            this.userCardViewToolStripMenuItem.Name = "userCardViewToolStripMenuItem";
            this.userCardViewToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.userCardViewToolStripMenuItem.Text = "人员卡片";
            this.userCardViewToolStripMenuItem.Click += new System.EventHandler(this.UserView_CheckedChanged);
            // 
            // showAttRecordInUserCardToolStripMenuItem
            // 
            this.showAttRecordInUserCardToolStripMenuItem.Name = "showAttRecordInUserCardToolStripMenuItem";
            this.showAttRecordInUserCardToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.showAttRecordInUserCardToolStripMenuItem.Text = "显示考勤记录";
            this.showAttRecordInUserCardToolStripMenuItem.Click += new System.EventHandler(this.UserCardView_CheckedChanged);
            // 
            // showShiftInUserCardToolStripMenuItem
            // 
            this.showShiftInUserCardToolStripMenuItem.Name = "showShiftInUserCardToolStripMenuItem";
            this.showShiftInUserCardToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.showShiftInUserCardToolStripMenuItem.Text = "显示班次信息";
            this.showShiftInUserCardToolStripMenuItem.Click += new System.EventHandler(this.UserCardView_CheckedChanged);
            // 
            // userListViewToolStripMenuItem
            // 
            this.userListViewToolStripMenuItem.Name = "userListViewToolStripMenuItem";
            this.userListViewToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.userListViewToolStripMenuItem.Text = "人员列表";
            this.userListViewToolStripMenuItem.Click += new System.EventHandler(this.UserView_CheckedChanged);
            // 
            // staffDemissionToolStripMenuItem
            // 
            this.staffDemissionToolStripMenuItem.Name = "staffDemissionToolStripMenuItem";
            this.staffDemissionToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.staffDemissionToolStripMenuItem.Text = "离职人员";
            this.staffDemissionToolStripMenuItem.Click += new System.EventHandler(this.staffDemissionToolStripMenuItem_Click);
            // 
            // refreshToolStripButton
            // 
            this.refreshToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("refreshToolStripButton.Image")));
            this.refreshToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.refreshToolStripButton.Name = "refreshToolStripButton";
            this.refreshToolStripButton.Size = new System.Drawing.Size(60, 28);
            this.refreshToolStripButton.Text = "刷新";
            this.refreshToolStripButton.Click += new System.EventHandler(this.refreshToolStripButton_Click);
            // 
            // usmToolStripSeparator3
            // 
            this.usmToolStripSeparator3.Name = "usmToolStripSeparator3";
            this.usmToolStripSeparator3.Size = new System.Drawing.Size(6, 31);
            // 
            // multiEditorToolStripButton
            // 
            this.multiEditorToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("multiEditorToolStripButton.Image")));
            this.multiEditorToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.multiEditorToolStripButton.Name = "multiEditorToolStripButton";
            this.multiEditorToolStripButton.Size = new System.Drawing.Size(84, 28);
            this.multiEditorToolStripButton.Text = "批量修改";
            this.multiEditorToolStripButton.Click += new System.EventHandler(this.multiEditorToolStripButton_Click);
            // 
            // usmToolStripSeparator4
            // 
            this.usmToolStripSeparator4.Name = "usmToolStripSeparator4";
            this.usmToolStripSeparator4.Size = new System.Drawing.Size(6, 31);
            // 
            // importDataToolStripButton
            // 
            this.importDataToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("importDataToolStripButton.Image")));
            this.importDataToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.importDataToolStripButton.Name = "importDataToolStripButton";
            this.importDataToolStripButton.Size = new System.Drawing.Size(60, 28);
            this.importDataToolStripButton.Text = "导入";
            this.importDataToolStripButton.Click += new System.EventHandler(this.importDataToolStripButton_Click);
            // 
            // usmToolStripSeparator2
            // 
            this.usmToolStripSeparator2.Name = "usmToolStripSeparator2";
            this.usmToolStripSeparator2.Size = new System.Drawing.Size(6, 31);
            // 
            // exportDataToolStripSplitButton
            // 
            this.exportDataToolStripSplitButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.excelToolStripMenuItem,
            this.exportTxtToolStripMenuItem,
            this.toolStripSeparator5,
            this.exportImageToolStripMenuItem});
            this.exportDataToolStripSplitButton.Image = ((System.Drawing.Image)(resources.GetObject("exportDataToolStripSplitButton.Image")));
            this.exportDataToolStripSplitButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.exportDataToolStripSplitButton.Name = "exportDataToolStripSplitButton";
            this.exportDataToolStripSplitButton.Size = new System.Drawing.Size(72, 28);
            this.exportDataToolStripSplitButton.Text = "导出";
            this.exportDataToolStripSplitButton.ButtonClick += new System.EventHandler(this.exportDataToolStripButton_Click);
            // 
            // excelToolStripMenuItem
            // 
            this.excelToolStripMenuItem.Image = LORVIRO.Res.Images.ToExcel;
            this.excelToolStripMenuItem.Name = "excelToolStripMenuItem";
            this.excelToolStripMenuItem.Size = new System.Drawing.Size(114, 28);
            this.excelToolStripMenuItem.Text = "Excel";
            this.excelToolStripMenuItem.Click += new System.EventHandler(this.exportDataToolStripButton_Click);
            // 
            // exportTxtToolStripMenuItem
            // 
            this.exportTxtToolStripMenuItem.Image = LORVIRO.Res.Images.ToTxt;
            this.exportTxtToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.exportTxtToolStripMenuItem.Name = "exportTxtToolStripMenuItem";
            this.exportTxtToolStripMenuItem.Size = new System.Drawing.Size(114, 28);
            this.exportTxtToolStripMenuItem.Text = "Text";
            this.exportTxtToolStripMenuItem.Click += new System.EventHandler(this.exportTxtToolStripMenuItem_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(111, 6);
            // 
            // exportImageToolStripMenuItem
            // 
            this.exportImageToolStripMenuItem.Image = LORVIRO.Res.Images.UserNew_16;
            this.exportImageToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.exportImageToolStripMenuItem.Name = "exportImageToolStripMenuItem";
            this.exportImageToolStripMenuItem.Size = new System.Drawing.Size(114, 28);
            this.exportImageToolStripMenuItem.Text = "Image";
            this.exportImageToolStripMenuItem.Click += new System.EventHandler(this.exportImageToolStripMenuItem_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 31);
            // 
            // deviceToolStripSplitButton
            // 
            this.deviceToolStripSplitButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.deviceAdvanceToolStripMenuItem,
            this.deviceToolStripSeparator,
            this.deviceToolStripMenuItem1});
            this.deviceToolStripSplitButton.Image = ((System.Drawing.Image)(resources.GetObject("deviceToolStripSplitButton.Image")));
            this.deviceToolStripSplitButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.deviceToolStripSplitButton.Name = "deviceToolStripSplitButton";
            this.deviceToolStripSplitButton.Size = new System.Drawing.Size(72, 28);
            this.deviceToolStripSplitButton.Text = "设备";
            this.deviceToolStripSplitButton.ButtonClick += new System.EventHandler(this.deviceToolStripSplitButton_ButtonClick);
            // 
            // deviceAdvanceToolStripMenuItem
            // 
            this.deviceAdvanceToolStripMenuItem.Image = LORVIRO.Res.Images.Dept_32;
            this.deviceAdvanceToolStripMenuItem.Name = "deviceAdvanceToolStripMenuItem";
            this.deviceAdvanceToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.deviceAdvanceToolStripMenuItem.Text = LORVIRO.Res.Labels.DeviceUserManage;
            this.deviceAdvanceToolStripMenuItem.Click += new System.EventHandler(this.deviceAdvanceToolStripMenuItem_Click);
            // 
            // deviceToolStripSeparator
            // 
            this.deviceToolStripSeparator.Name = "deviceToolStripSeparator";
            this.deviceToolStripSeparator.Size = new System.Drawing.Size(149, 6);
            // 
            // deviceToolStripMenuItem1
            // 
            this.deviceToolStripMenuItem1.Image = ((System.Drawing.Image)(resources.GetObject("deviceToolStripMenuItem1.Image")));
            this.deviceToolStripMenuItem1.Name = "deviceToolStripMenuItem1";
            this.deviceToolStripMenuItem1.Size = new System.Drawing.Size(152, 22);
            this.deviceToolStripMenuItem1.Text = "设备#1";
            // 
            // totalConsumptionToolStripSeparator
            // 
            this.totalConsumptionToolStripSeparator.Name = "totalConsumptionToolStripSeparator";
            this.totalConsumptionToolStripSeparator.Size = new System.Drawing.Size(6, 31);
            // 
            // totalConsumptionSyncToolStripButton
            // 
            this.totalConsumptionSyncToolStripButton.Image = LORVIRO.Res.Images.SyncData_32;
            this.totalConsumptionSyncToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.totalConsumptionSyncToolStripButton.Name = "totalConsumptionSyncToolStripButton";
            this.totalConsumptionSyncToolStripButton.Size = new System.Drawing.Size(81, 28);
            this.totalConsumptionSyncToolStripButton.Text = "Sync TC";
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 31);
            // 
            // setUserNameToolStripButton
            // 
            this.setUserNameToolStripButton.Image = LORVIRO.Res.Images.UploadUsername_24;
            this.setUserNameToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.setUserNameToolStripButton.Name = "setUserNameToolStripButton";
            this.setUserNameToolStripButton.Size = new System.Drawing.Size(108, 28);
            this.setUserNameToolStripButton.Text = "写入所有姓名";
            this.setUserNameToolStripButton.Click += new System.EventHandler(this.setUserNameToolStripButton_Click);
            // 
            // userCardContextMenuStrip
            // 
            this.userCardContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.userNewToolStripMenuItem,
            this.userEditToolStripMenuItem,
            this.userDelToolStripMenuItem,
            this.leaveOfficeToolStripMenuItem,
            this.userCardToolStripSeparator1,
            this.getEnrollToolStripMenuItem,
            this.setUsernameToolStripMenuItem,
            this.getAttRecordToolStripMenuItem,
            this.toolStripSeparator1,
            this.delEnrollToolStripMenuItem,
            this.setEnrollToolStripMenuItem,
            this.toolStripSeparator2,
            this.getAllEnrollsToolStripMenuItem1,
            this.setAllEnrollsToolStripMenuItem1,
            this.setAllUsernameToolStripMenuItem1});
            this.userCardContextMenuStrip.Name = "userCardContextMenuStrip";
            this.userCardContextMenuStrip.Size = new System.Drawing.Size(149, 286);
            this.userCardContextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.userCardContextMenuStrip_Opening);
            // 
            // userNewToolStripMenuItem
            // 
            this.userNewToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("userNewToolStripMenuItem.Image")));
            this.userNewToolStripMenuItem.Name = "userNewToolStripMenuItem";
            this.userNewToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.userNewToolStripMenuItem.Text = "新建(&N)";
            this.userNewToolStripMenuItem.Click += new System.EventHandler(this.userNewToolStripMenuItem_Click);
            // 
            // userEditToolStripMenuItem
            // 
            this.userEditToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("userEditToolStripMenuItem.Image")));
            this.userEditToolStripMenuItem.Name = "userEditToolStripMenuItem";
            this.userEditToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.userEditToolStripMenuItem.Text = "编辑(&E)";
            this.userEditToolStripMenuItem.Click += new System.EventHandler(this.userEditToolStripMenuItem_Click);
            // 
            // userDelToolStripMenuItem
            // 
            this.userDelToolStripMenuItem.Enabled = false;
            this.userDelToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("userDelToolStripMenuItem.Image")));
            this.userDelToolStripMenuItem.Name = "userDelToolStripMenuItem";
            this.userDelToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.userDelToolStripMenuItem.Text = "删除(&D)";
            this.userDelToolStripMenuItem.Click += new System.EventHandler(this.userDelToolStripMenuItem_Click);
            // 
            // leaveOfficeToolStripMenuItem
            // 
            this.leaveOfficeToolStripMenuItem.Name = "leaveOfficeToolStripMenuItem";
            this.leaveOfficeToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.leaveOfficeToolStripMenuItem.Text = "复职";
            this.leaveOfficeToolStripMenuItem.Click += new System.EventHandler(this.leaveOfficeToolStripMenuItem_Click);
            // 
            // userCardToolStripSeparator1
            // 
            this.userCardToolStripSeparator1.Name = "userCardToolStripSeparator1";
            this.userCardToolStripSeparator1.Size = new System.Drawing.Size(145, 6);
            // 
            // getEnrollToolStripMenuItem
            // 
            this.getEnrollToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("getEnrollToolStripMenuItem.Image")));
            this.getEnrollToolStripMenuItem.Name = "getEnrollToolStripMenuItem";
            this.getEnrollToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.getEnrollToolStripMenuItem.Text = "获取登记";
            this.getEnrollToolStripMenuItem.Click += new System.EventHandler(this.getEnrollToolStripMenuItem_Click);
            // 
            // setUsernameToolStripMenuItem
            // 
            this.setUsernameToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("setUsernameToolStripMenuItem.Image")));
            this.setUsernameToolStripMenuItem.Name = "setUsernameToolStripMenuItem";
            this.setUsernameToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.setUsernameToolStripMenuItem.Text = "写入姓名";
            this.setUsernameToolStripMenuItem.Click += new System.EventHandler(this.setUsernameToolStripMenuItem_Click);
            // 
            // getAttRecordToolStripMenuItem
            // 
            this.getAttRecordToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("getAttRecordToolStripMenuItem.Image")));
            this.getAttRecordToolStripMenuItem.Name = "getAttRecordToolStripMenuItem";
            this.getAttRecordToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.getAttRecordToolStripMenuItem.Text = "获取最近记录";
            this.getAttRecordToolStripMenuItem.Click += new System.EventHandler(this.getAttRecordToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(145, 6);
            // 
            // delEnrollToolStripMenuItem
            // 
            this.delEnrollToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("delEnrollToolStripMenuItem.Image")));
            this.delEnrollToolStripMenuItem.Name = "delEnrollToolStripMenuItem";
            this.delEnrollToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.delEnrollToolStripMenuItem.Text = "删除登记";
            this.delEnrollToolStripMenuItem.Click += new System.EventHandler(this.delEnrollToolStripMenuItem_Click);
            // 
            // setEnrollToolStripMenuItem
            // 
            this.setEnrollToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("setEnrollToolStripMenuItem.Image")));
            this.setEnrollToolStripMenuItem.Name = "setEnrollToolStripMenuItem";
            this.setEnrollToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.setEnrollToolStripMenuItem.Text = "写入登记";
            this.setEnrollToolStripMenuItem.Click += new System.EventHandler(this.setEnrollToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(145, 6);
            // 
            // getAllEnrollsToolStripMenuItem1
            // 
            this.getAllEnrollsToolStripMenuItem1.Name = "getAllEnrollsToolStripMenuItem1";
            this.getAllEnrollsToolStripMenuItem1.Size = new System.Drawing.Size(148, 22);
            this.getAllEnrollsToolStripMenuItem1.Text = "获取所有登记";
            this.getAllEnrollsToolStripMenuItem1.Click += new System.EventHandler(this.getAllEnrollsToolStripMenuItem_Click);
            // 
            // setAllEnrollsToolStripMenuItem1
            // 
            this.setAllEnrollsToolStripMenuItem1.Name = "setAllEnrollsToolStripMenuItem1";
            this.setAllEnrollsToolStripMenuItem1.Size = new System.Drawing.Size(148, 22);
            this.setAllEnrollsToolStripMenuItem1.Text = "写入所有登记";
            this.setAllEnrollsToolStripMenuItem1.Click += new System.EventHandler(this.setAllEnrollsToolStripMenuItem_Click);
            // 
            // setAllUsernameToolStripMenuItem1
            // 
            this.setAllUsernameToolStripMenuItem1.Name = "setAllUsernameToolStripMenuItem1";
            this.setAllUsernameToolStripMenuItem1.Size = new System.Drawing.Size(148, 22);
            this.setAllUsernameToolStripMenuItem1.Text = "写入所有姓名";
            this.setAllUsernameToolStripMenuItem1.Click += new System.EventHandler(this.setAllUsernameToolStripMenuItem_Click);
            // 
            // standByWorker
            // 
            this.standByWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.standByWorker_DoWork);
            this.standByWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.standByWorker_RunWorkerCompleted);
            // 
            // getEnrollWorker
            // 
            this.getEnrollWorker.WorkerReportsProgress = true;
            this.getEnrollWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.getEnrollWorker_DoWork);
            this.getEnrollWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.getEnrollWorker_ProgressChanged);
            this.getEnrollWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.getEnrollWorker_RunWorkerCompleted);
            // 
            // setUsernameWorker
            // 
            this.setUsernameWorker.WorkerReportsProgress = true;
            this.setUsernameWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.setUsernameWorker_DoWork);
            this.setUsernameWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.setUsernameWorker_ProgressChanged);
            this.setUsernameWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.setUsernameWorker_RunWorkerCompleted);
            // 
            // getAttRecordWorker
            // 
            this.getAttRecordWorker.WorkerReportsProgress = true;
            this.getAttRecordWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.getAttRecordWorker_DoWork);
            this.getAttRecordWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.getAttRecordWorker_ProgressChanged);
            this.getAttRecordWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.getAttRecordWorker_RunWorkerCompleted);
            // 
            // setEnrollWorker
            // 
            this.setEnrollWorker.WorkerReportsProgress = true;
            this.setEnrollWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.setEnrollWorker_DoWork);
            this.setEnrollWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.setEnrollWorker_ProgressChanged);
            this.setEnrollWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.setEnrollWorker_RunWorkerCompleted);
            // 
            // getAllEnrollsWorker
            // 
            this.getAllEnrollsWorker.WorkerReportsProgress = true;
            this.getAllEnrollsWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.getAllEnrollsWorker_DoWork);
            this.getAllEnrollsWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.DeviceOperateWorker_ProressChanged);
            this.getAllEnrollsWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.getAllEnrollsWorker_RunWorkerCompleted);
            // 
            // setAllUsernamesWorker
            // 
            this.setAllUsernamesWorker.WorkerReportsProgress = true;
            this.setAllUsernamesWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.setAllUsernamesWorker_DoWork);
            this.setAllUsernamesWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.DeviceOperateWorker_ProressChanged);
            this.setAllUsernamesWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.setAllUsernamesWorker_RunWorkerCompleted);
            // 
            // setAllEnrollsWorker
            // 
            this.setAllEnrollsWorker.WorkerReportsProgress = true;
            this.setAllEnrollsWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.setAllEnrollsWorker_DoWork);
            this.setAllEnrollsWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.DeviceOperateWorker_ProressChanged);
            this.setAllEnrollsWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.setAllEnrollsWorker_RunWorkerCompleted);
            // 
            // bindUsersWorker
            // 
            this.bindUsersWorker.WorkerReportsProgress = true;
            this.bindUsersWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bindUsersWorker_DoWork);
            this.bindUsersWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bindUsersWorker_ProgressChanged);
            this.bindUsersWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bindUsersWorker_RunWorkerCompleted);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(32, 19);
            // 
            // bgw_SetAllUserName
            // 
            this.bgw_SetAllUserName.WorkerReportsProgress = true;
            this.bgw_SetAllUserName.WorkerSupportsCancellation = true;
            this.bgw_SetAllUserName.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgw_SetAllUserName_DoWork);
            this.bgw_SetAllUserName.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.DeviceOperateWorker_ProressChanged);
            this.bgw_SetAllUserName.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgw_SetAllUserName_RunWorkerCompleted);
            // 
            // UserManagementForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.BackgroundImage = null;
            this.ClientSize = new System.Drawing.Size(895, 555);
            this.Controls.Add(this.mainSplitContainer);
            this.Controls.Add(this.umsStatusStrip);
            this.Controls.Add(this.umsToolStrip);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.KeyPreview = true;
            this.MaximizeBox = true;
            this.MinimumSize = new System.Drawing.Size(320, 240);
            this.Name = "UserManagementForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "人员管理 - 计次就餐";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.UserManagementForm_FormClosing);
            this.Load += new System.EventHandler(this.UserManagementForm_Load);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.UserManagementForm_KeyUp);
            this.mainSplitContainer.Panel1.ResumeLayout(false);
            this.mainSplitContainer.Panel2.ResumeLayout(false);
            this.mainSplitContainer.ResumeLayout(false);
            this.leftTableLayoutPanel.ResumeLayout(false);
            this.leftTableLayoutPanel.PerformLayout();
            this.userQueryToolStrip.ResumeLayout(false);
            this.userQueryToolStrip.PerformLayout();
            this.dayPanel.ResumeLayout(false);
            this.dayPanel.PerformLayout();
            this.queryGroupBox.ResumeLayout(false);
            this.queryGroupBox.PerformLayout();
            this.attSelectDatepanel.ResumeLayout(false);
            this.attSelectDatepanel.PerformLayout();
            this.mainRightSplitContainer.Panel1.ResumeLayout(false);
            this.mainRightSplitContainer.ResumeLayout(false);
            this.umsMainFlowLayoutPanel.ResumeLayout(false);
            this.umsMainContextMenuStrip.ResumeLayout(false);
            this.umsStatusStrip.ResumeLayout(false);
            this.umsStatusStrip.PerformLayout();
            this.umsToolStrip.ResumeLayout(false);
            this.umsToolStrip.PerformLayout();
            this.userCardContextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.StatusStrip umsStatusStrip;
        private System.Windows.Forms.SplitContainer mainSplitContainer;
        private System.Windows.Forms.SplitContainer mainRightSplitContainer;
        private System.Windows.Forms.ToolStrip umsToolStrip;
        private System.Windows.Forms.FlowLayoutPanel umsMainFlowLayoutPanel;
        private System.Windows.Forms.TableLayoutPanel leftTableLayoutPanel;
        private System.Windows.Forms.ToolStripButton newUserToolStripButton;
        private System.Windows.Forms.ToolStripButton deptToolStripButton;
        private System.Windows.Forms.ContextMenuStrip userCardContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem userNewToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem userEditToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem userDelToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator userCardToolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem setUsernameToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem setEnrollToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem getEnrollToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem getAttRecordToolStripMenuItem;
        private System.Windows.Forms.ToolStripSplitButton deviceToolStripSplitButton;
        private System.Windows.Forms.ToolStripMenuItem deviceToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem exportTxtToolStripMenuItem;
        private System.ComponentModel.BackgroundWorker standByWorker;
        private System.Windows.Forms.ToolStripStatusLabel umsToolStripStatusLabel;
        private System.Windows.Forms.ToolStripProgressBar umsToolStripProgressBar;
        private System.ComponentModel.BackgroundWorker getEnrollWorker;
        private System.ComponentModel.BackgroundWorker setUsernameWorker;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.ComponentModel.BackgroundWorker getAttRecordWorker;
        private System.ComponentModel.BackgroundWorker setEnrollWorker;
        private System.Windows.Forms.ContextMenuStrip umsMainContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem newUserToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator umsMainToolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem getAllEnrollsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem getNewlyRecordsToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator umsMainToolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem setAllUsernameToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem setAllEnrollsToolStripMenuItem;
        private System.ComponentModel.BackgroundWorker getAllEnrollsWorker;
        private System.ComponentModel.BackgroundWorker setAllUsernamesWorker;
        private System.ComponentModel.BackgroundWorker setAllEnrollsWorker;
        private System.Windows.Forms.ToolStripStatusLabel deptNameToolStripStatusLabel;
        private System.Windows.Forms.ToolStripStatusLabel itemCountToolStripStatusLabel;
        private System.ComponentModel.BackgroundWorker bindUsersWorker;
        private System.Windows.Forms.ToolStripMenuItem delEnrollToolStripMenuItem;
        private System.Windows.Forms.ToolStripStatusLabel selectedUserToolStripStatusLabel;
        private System.Windows.Forms.ToolStripButton previousToolStripButton;
        private System.Windows.Forms.ToolStripSplitButton nextToolStripSplitButton;
        private System.Windows.Forms.ToolStripSeparator usmToolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator usmToolStripSeparator2;
        private System.Windows.Forms.ToolStripButton refreshToolStripButton;
        private System.Windows.Forms.ToolStripSplitButton viewToolStripSplitButton;
        private System.Windows.Forms.ToolStripMenuItem userCardViewToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem showAttRecordInUserCardToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem showShiftInUserCardToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem userListViewToolStripMenuItem;
        private LORVIRO.Controls.UserListView userListView;
        private System.Windows.Forms.ToolStripMenuItem getAllEnrollsToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem setAllEnrollsToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem setAllUsernameToolStripMenuItem1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private LORVIRO.Controls.TidyButton previousCardButton;
        private LORVIRO.Controls.TidyButton nextCardButton;
        private LORVIRO.Controls.UserCardGuider userCardGuider;
        private System.Windows.Forms.ToolStripButton multiEditorToolStripButton;
        private System.Windows.Forms.ToolStripSeparator usmToolStripSeparator3;
        private System.Windows.Forms.TreeView deptTreeView;
        private System.Windows.Forms.Panel dayPanel;
        private System.Windows.Forms.ToolStrip userQueryToolStrip;
        private System.Windows.Forms.ToolStripTextBox queryTextToolStripTextBox;
        private System.Windows.Forms.ToolStripSplitButton queryToolStripSplitButton;
        private System.Windows.Forms.Label selectedDayLabel;
        private System.Windows.Forms.DateTimePicker attDayPicker;
        private System.Windows.Forms.ToolStripMenuItem userNameToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem userPinToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem userDinToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton importDataToolStripButton;
        private System.Windows.Forms.ToolStripSeparator usmToolStripSeparator4;
        private System.Windows.Forms.ToolStripSplitButton exportDataToolStripSplitButton;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem staffDemissionToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem leaveOfficeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem excelToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator;
        private System.Windows.Forms.ToolStripMenuItem advanceToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator deviceToolStripSeparator;
        private System.Windows.Forms.ToolStripMenuItem deviceAdvanceToolStripMenuItem;
        private System.Windows.Forms.GroupBox queryGroupBox;
        private System.Windows.Forms.Panel attSelectDatepanel;
        private System.Windows.Forms.DateTimePicker endDateTimePicker;
        private System.Windows.Forms.Label fromLabel;
        private System.Windows.Forms.Label toLabel;
        private System.Windows.Forms.DateTimePicker beginDateTimePicker;
        private System.Windows.Forms.ComboBox placeComboBox;
        private System.Windows.Forms.Label placeLabel;
        private System.Windows.Forms.ComboBox attComboBox;
        private System.Windows.Forms.Label attLabel;
        private System.Windows.Forms.Button searchButton;
        private System.Windows.Forms.ToolStripButton setUserNameToolStripButton;
        private System.ComponentModel.BackgroundWorker bgw_SetAllUserName;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem exportImageToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator totalConsumptionToolStripSeparator;
        private System.Windows.Forms.ToolStripButton totalConsumptionSyncToolStripButton;
    }
}
