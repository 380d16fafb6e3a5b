namespace LORVIRO.FpSservice
{
    partial class FpEnroll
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FpEnroll));
            this.enrollTabControl = new System.Windows.Forms.TabControl();
            this.readerEnrollTabPage = new System.Windows.Forms.TabPage();
            this.userTabControl = new System.Windows.Forms.TabControl();
            this.baseUserInfoTabPage = new System.Windows.Forms.TabPage();
            this.fpPictureBox = new System.Windows.Forms.PictureBox();
            this.pictureButton = new System.Windows.Forms.Button();
            this.pictureContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.changePictureToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.removePictureToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.baseUserPanel = new System.Windows.Forms.Panel();
            this.userInfoPanel = new System.Windows.Forms.Panel();
            this.pinTextBox = new System.Windows.Forms.TextBox();
            this.pinLabel = new System.Windows.Forms.Label();
            this.databasePanel = new System.Windows.Forms.Panel();
            this.sexComboBox = new System.Windows.Forms.ComboBox();
            this.genderLabel = new System.Windows.Forms.Label();
            this.deptComboBox = new System.Windows.Forms.ComboBox();
            this.deptLabel = new System.Windows.Forms.Label();
            this.attTypeComboBox = new System.Windows.Forms.ComboBox();
            this.attTypeValueComboBox = new System.Windows.Forms.ComboBox();
            this.defaultAttLabel = new System.Windows.Forms.Label();
            this.fingerNumComboBox = new System.Windows.Forms.ComboBox();
            this.fingerNumLabel = new System.Windows.Forms.Label();
            this.playSoundCheckBox = new System.Windows.Forms.CheckBox();
            this.straightLine1 = new global::RIMS.Controls.StraightLine();
            this.dinNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.dinLabel = new System.Windows.Forms.Label();
            this.usernameLabel = new System.Windows.Forms.Label();
            this.usernameTextBox = new System.Windows.Forms.TextBox();
            this.enrolledGridView = new System.Windows.Forms.DataGridView();
            this.IdColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.synchroColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.enrollBindingNavigator = new System.Windows.Forms.BindingNavigator(this.components);
            this.bindingNavigatorAddNewItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorCountItem = new System.Windows.Forms.ToolStripLabel();
            this.bindingNavigatorDeleteItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorMoveFirstItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorMovePreviousItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.bindingNavigatorPositionItem = new System.Windows.Forms.ToolStripTextBox();
            this.bindingNavigatorSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.bindingNavigatorMoveNextItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorMoveLastItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.bindingNavigatorEditItem = new System.Windows.Forms.ToolStripButton();
            this.spaceToolStripLabel = new System.Windows.Forms.ToolStripLabel();
            this.startEnrollToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.stopEnrollToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.attTypeTipLabel = new System.Windows.Forms.Label();
            this.userExTabPage = new System.Windows.Forms.TabPage();
            this.birthdayDateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.registerDatePicker = new System.Windows.Forms.DateTimePicker();
            this.registerLabel = new System.Windows.Forms.Label();
            this.birthdayLabel = new System.Windows.Forms.Label();
            this.idNumberLabel = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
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
            this.databaseEnrollTabPage = new System.Windows.Forms.TabPage();
            this.udpDownloadPanel = new System.Windows.Forms.Panel();
            this.userListView = new System.Windows.Forms.ListView();
            this.nameColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.dinColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.bnColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.searchButton = new System.Windows.Forms.Button();
            this.qureyTextBox = new System.Windows.Forms.TextBox();
            this.queryLabel = new System.Windows.Forms.Label();
            this.tipTextBox = new System.Windows.Forms.TextBox();
            this.downloadButton = new System.Windows.Forms.Button();
            this.selectComboBox = new System.Windows.Forms.ComboBox();
            this.repeatDataLabel = new System.Windows.Forms.Label();
            this.enrolledUserSelector = new global::LORVIRO.Controls.UserSelector();
            this.enrollBackgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.downloadBackgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.enrollTabControl.SuspendLayout();
            this.readerEnrollTabPage.SuspendLayout();
            this.userTabControl.SuspendLayout();
            this.baseUserInfoTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpPictureBox)).BeginInit();
            this.pictureContextMenuStrip.SuspendLayout();
            this.baseUserPanel.SuspendLayout();
            this.userInfoPanel.SuspendLayout();
            this.databasePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dinNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.enrolledGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.enrollBindingNavigator)).BeginInit();
            this.enrollBindingNavigator.SuspendLayout();
            this.userExTabPage.SuspendLayout();
            this.attRuleTabPage.SuspendLayout();
            this.databaseEnrollTabPage.SuspendLayout();
            this.udpDownloadPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // enrollTabControl
            // 
            this.enrollTabControl.Controls.Add(this.readerEnrollTabPage);
            this.enrollTabControl.Controls.Add(this.databaseEnrollTabPage);
            this.enrollTabControl.Location = new System.Drawing.Point(23, 12);
            this.enrollTabControl.Name = "enrollTabControl";
            this.enrollTabControl.SelectedIndex = 0;
            this.enrollTabControl.Size = new System.Drawing.Size(614, 388);
            this.enrollTabControl.TabIndex = 0;
            this.enrollTabControl.SelectedIndexChanged += new System.EventHandler(this.enrollTabControl_SelectedIndexChanged);
            // 
            // readerEnrollTabPage
            // 
            this.readerEnrollTabPage.Controls.Add(this.userTabControl);
            this.readerEnrollTabPage.Location = new System.Drawing.Point(4, 21);
            this.readerEnrollTabPage.Name = "readerEnrollTabPage";
            this.readerEnrollTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.readerEnrollTabPage.Size = new System.Drawing.Size(606, 363);
            this.readerEnrollTabPage.TabIndex = 0;
            this.readerEnrollTabPage.Text = "指纹设备注册";
            this.readerEnrollTabPage.UseVisualStyleBackColor = true;
            // 
            // userTabControl
            // 
            this.userTabControl.Controls.Add(this.baseUserInfoTabPage);
            this.userTabControl.Controls.Add(this.userExTabPage);
            this.userTabControl.Controls.Add(this.attRuleTabPage);
            this.userTabControl.Location = new System.Drawing.Point(6, 6);
            this.userTabControl.Name = "userTabControl";
            this.userTabControl.SelectedIndex = 0;
            this.userTabControl.Size = new System.Drawing.Size(594, 351);
            this.userTabControl.TabIndex = 19;
            // 
            // baseUserInfoTabPage
            // 
            this.baseUserInfoTabPage.Controls.Add(this.fpPictureBox);
            this.baseUserInfoTabPage.Controls.Add(this.pictureButton);
            this.baseUserInfoTabPage.Controls.Add(this.baseUserPanel);
            this.baseUserInfoTabPage.Controls.Add(this.enrollBindingNavigator);
            this.baseUserInfoTabPage.Controls.Add(this.attTypeTipLabel);
            this.baseUserInfoTabPage.Location = new System.Drawing.Point(4, 21);
            this.baseUserInfoTabPage.Name = "baseUserInfoTabPage";
            this.baseUserInfoTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.baseUserInfoTabPage.Size = new System.Drawing.Size(586, 326);
            this.baseUserInfoTabPage.TabIndex = 0;
            this.baseUserInfoTabPage.Text = "基本信息";
            this.baseUserInfoTabPage.UseVisualStyleBackColor = true;
            // 
            // fpPictureBox
            // 
            this.fpPictureBox.Location = new System.Drawing.Point(471, 192);
            this.fpPictureBox.Name = "fpPictureBox";
            this.fpPictureBox.Size = new System.Drawing.Size(100, 100);
            this.fpPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.fpPictureBox.TabIndex = 361;
            this.fpPictureBox.TabStop = false;
            this.fpPictureBox.Visible = false;
            // 
            // pictureButton
            // 
            this.pictureButton.ContextMenuStrip = this.pictureContextMenuStrip;
            this.pictureButton.Image = global::LORVIRO.Res.Images.NoPicture;
            this.pictureButton.Location = new System.Drawing.Point(471, 6);
            this.pictureButton.Name = "pictureButton";
            this.pictureButton.Size = new System.Drawing.Size(100, 100);
            this.pictureButton.TabIndex = 360;
            this.pictureButton.UseVisualStyleBackColor = true;
            this.pictureButton.Click += new System.EventHandler(this.pictureButton_Click);
            // 
            // pictureContextMenuStrip
            // 
            this.pictureContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.changePictureToolStripMenuItem,
            this.removePictureToolStripMenuItem});
            this.pictureContextMenuStrip.Name = "pictureContextMenuStrip";
            this.pictureContextMenuStrip.Size = new System.Drawing.Size(95, 48);
            // 
            // changePictureToolStripMenuItem
            // 
            this.changePictureToolStripMenuItem.Image = global::LORVIRO.Res.Images.UserCardFolder_16;
            this.changePictureToolStripMenuItem.Name = "changePictureToolStripMenuItem";
            this.changePictureToolStripMenuItem.Size = new System.Drawing.Size(94, 22);
            this.changePictureToolStripMenuItem.Text = "更换";
            this.changePictureToolStripMenuItem.Click += new System.EventHandler(this.changePictureToolStripMenuItem_Click);
            // 
            // removePictureToolStripMenuItem
            // 
            this.removePictureToolStripMenuItem.Image = global::LORVIRO.Res.Images.Recycle_16;
            this.removePictureToolStripMenuItem.Name = "removePictureToolStripMenuItem";
            this.removePictureToolStripMenuItem.Size = new System.Drawing.Size(94, 22);
            this.removePictureToolStripMenuItem.Text = "移除";
            this.removePictureToolStripMenuItem.Click += new System.EventHandler(this.removePictureToolStripMenuItem_Click);
            // 
            // baseUserPanel
            // 
            this.baseUserPanel.Controls.Add(this.userInfoPanel);
            this.baseUserPanel.Controls.Add(this.enrolledGridView);
            this.baseUserPanel.Location = new System.Drawing.Point(5, 6);
            this.baseUserPanel.Name = "baseUserPanel";
            this.baseUserPanel.Size = new System.Drawing.Size(449, 289);
            this.baseUserPanel.TabIndex = 336;
            // 
            // userInfoPanel
            // 
            this.userInfoPanel.Controls.Add(this.pinTextBox);
            this.userInfoPanel.Controls.Add(this.pinLabel);
            this.userInfoPanel.Controls.Add(this.databasePanel);
            this.userInfoPanel.Controls.Add(this.fingerNumComboBox);
            this.userInfoPanel.Controls.Add(this.fingerNumLabel);
            this.userInfoPanel.Controls.Add(this.playSoundCheckBox);
            this.userInfoPanel.Controls.Add(this.straightLine1);
            this.userInfoPanel.Controls.Add(this.dinNumericUpDown);
            this.userInfoPanel.Controls.Add(this.dinLabel);
            this.userInfoPanel.Controls.Add(this.usernameLabel);
            this.userInfoPanel.Controls.Add(this.usernameTextBox);
            this.userInfoPanel.Enabled = false;
            this.userInfoPanel.Location = new System.Drawing.Point(168, 0);
            this.userInfoPanel.Name = "userInfoPanel";
            this.userInfoPanel.Size = new System.Drawing.Size(278, 286);
            this.userInfoPanel.TabIndex = 359;
            // 
            // pinTextBox
            // 
            this.pinTextBox.Location = new System.Drawing.Point(106, 93);
            this.pinTextBox.MaxLength = 64;
            this.pinTextBox.Name = "pinTextBox";
            this.pinTextBox.Size = new System.Drawing.Size(165, 21);
            this.pinTextBox.TabIndex = 384;
            // 
            // pinLabel
            // 
            this.pinLabel.AutoSize = true;
            this.pinLabel.Location = new System.Drawing.Point(7, 97);
            this.pinLabel.Name = "pinLabel";
            this.pinLabel.Size = new System.Drawing.Size(35, 12);
            this.pinLabel.TabIndex = 383;
            this.pinLabel.Text = "编号:";
            // 
            // databasePanel
            // 
            this.databasePanel.Controls.Add(this.sexComboBox);
            this.databasePanel.Controls.Add(this.genderLabel);
            this.databasePanel.Controls.Add(this.deptComboBox);
            this.databasePanel.Controls.Add(this.deptLabel);
            this.databasePanel.Controls.Add(this.attTypeComboBox);
            this.databasePanel.Controls.Add(this.attTypeValueComboBox);
            this.databasePanel.Controls.Add(this.defaultAttLabel);
            this.databasePanel.Location = new System.Drawing.Point(3, 142);
            this.databasePanel.Name = "databasePanel";
            this.databasePanel.Size = new System.Drawing.Size(271, 91);
            this.databasePanel.TabIndex = 382;
            // 
            // sexComboBox
            // 
            this.sexComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.sexComboBox.FormattingEnabled = true;
            this.sexComboBox.Location = new System.Drawing.Point(102, 6);
            this.sexComboBox.Name = "sexComboBox";
            this.sexComboBox.Size = new System.Drawing.Size(165, 20);
            this.sexComboBox.TabIndex = 388;
            // 
            // genderLabel
            // 
            this.genderLabel.AutoSize = true;
            this.genderLabel.Location = new System.Drawing.Point(3, 10);
            this.genderLabel.Name = "genderLabel";
            this.genderLabel.Size = new System.Drawing.Size(35, 12);
            this.genderLabel.TabIndex = 387;
            this.genderLabel.Text = "性别:";
            // 
            // deptComboBox
            // 
            this.deptComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.deptComboBox.FormattingEnabled = true;
            this.deptComboBox.Items.AddRange(new object[] {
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
            this.deptComboBox.Location = new System.Drawing.Point(102, 34);
            this.deptComboBox.Name = "deptComboBox";
            this.deptComboBox.Size = new System.Drawing.Size(165, 20);
            this.deptComboBox.TabIndex = 385;
            // 
            // deptLabel
            // 
            this.deptLabel.AutoSize = true;
            this.deptLabel.Location = new System.Drawing.Point(3, 37);
            this.deptLabel.Name = "deptLabel";
            this.deptLabel.Size = new System.Drawing.Size(35, 12);
            this.deptLabel.TabIndex = 384;
            this.deptLabel.Text = "部门:";
            // 
            // attTypeComboBox
            // 
            this.attTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.attTypeComboBox.FormattingEnabled = true;
            this.attTypeComboBox.Items.AddRange(new object[] {
            "时间段",
            "班次",
            "班组"});
            this.attTypeComboBox.Location = new System.Drawing.Point(102, 57);
            this.attTypeComboBox.Name = "attTypeComboBox";
            this.attTypeComboBox.Size = new System.Drawing.Size(67, 20);
            this.attTypeComboBox.TabIndex = 382;
            this.attTypeComboBox.SelectedIndexChanged += new System.EventHandler(this.attTypeComboBox_SelectedIndexChanged);
            // 
            // attTypeValueComboBox
            // 
            this.attTypeValueComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.attTypeValueComboBox.FormattingEnabled = true;
            this.attTypeValueComboBox.Location = new System.Drawing.Point(175, 57);
            this.attTypeValueComboBox.Name = "attTypeValueComboBox";
            this.attTypeValueComboBox.Size = new System.Drawing.Size(92, 20);
            this.attTypeValueComboBox.TabIndex = 383;
            this.attTypeValueComboBox.SelectedIndexChanged += new System.EventHandler(this.attTypeValueComboBox_SelectedIndexChanged);
            // 
            // defaultAttLabel
            // 
            this.defaultAttLabel.AutoSize = true;
            this.defaultAttLabel.Location = new System.Drawing.Point(3, 61);
            this.defaultAttLabel.Name = "defaultAttLabel";
            this.defaultAttLabel.Size = new System.Drawing.Size(59, 12);
            this.defaultAttLabel.TabIndex = 378;
            this.defaultAttLabel.Text = "默认考勤:";
            // 
            // fingerNumComboBox
            // 
            this.fingerNumComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.fingerNumComboBox.FormattingEnabled = true;
            this.fingerNumComboBox.Items.AddRange(new object[] {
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
            this.fingerNumComboBox.Location = new System.Drawing.Point(106, 37);
            this.fingerNumComboBox.Name = "fingerNumComboBox";
            this.fingerNumComboBox.Size = new System.Drawing.Size(165, 20);
            this.fingerNumComboBox.TabIndex = 380;
            // 
            // fingerNumLabel
            // 
            this.fingerNumLabel.AutoSize = true;
            this.fingerNumLabel.Location = new System.Drawing.Point(7, 41);
            this.fingerNumLabel.Name = "fingerNumLabel";
            this.fingerNumLabel.Size = new System.Drawing.Size(59, 12);
            this.fingerNumLabel.TabIndex = 379;
            this.fingerNumLabel.Text = "备份指纹:";
            // 
            // playSoundCheckBox
            // 
            this.playSoundCheckBox.AutoSize = true;
            this.playSoundCheckBox.Location = new System.Drawing.Point(9, 257);
            this.playSoundCheckBox.Name = "playSoundCheckBox";
            this.playSoundCheckBox.Size = new System.Drawing.Size(84, 16);
            this.playSoundCheckBox.TabIndex = 378;
            this.playSoundCheckBox.Text = "播放提示音";
            this.playSoundCheckBox.UseVisualStyleBackColor = true;
            // 
            // straightLine1
            // 
            this.straightLine1.BackColor = System.Drawing.Color.Transparent;
            this.straightLine1.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.straightLine1.LineType = global::RIMS.Controls.StraightLineTypes.Horizontal;
            this.straightLine1.Location = new System.Drawing.Point(9, 234);
            this.straightLine1.Name = "straightLine1";
            this.straightLine1.Size = new System.Drawing.Size(262, 15);
            this.straightLine1.TabIndex = 377;
            this.straightLine1.Text = "straightLine1";
            // 
            // dinNumericUpDown
            // 
            this.dinNumericUpDown.Location = new System.Drawing.Point(106, 9);
            this.dinNumericUpDown.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
            this.dinNumericUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.dinNumericUpDown.Name = "dinNumericUpDown";
            this.dinNumericUpDown.Size = new System.Drawing.Size(165, 21);
            this.dinNumericUpDown.TabIndex = 371;
            this.dinNumericUpDown.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // dinLabel
            // 
            this.dinLabel.AutoSize = true;
            this.dinLabel.Location = new System.Drawing.Point(7, 12);
            this.dinLabel.Name = "dinLabel";
            this.dinLabel.Size = new System.Drawing.Size(59, 12);
            this.dinLabel.TabIndex = 370;
            this.dinLabel.Text = "登记号码:";
            // 
            // usernameLabel
            // 
            this.usernameLabel.AutoSize = true;
            this.usernameLabel.Location = new System.Drawing.Point(7, 68);
            this.usernameLabel.Name = "usernameLabel";
            this.usernameLabel.Size = new System.Drawing.Size(35, 12);
            this.usernameLabel.TabIndex = 367;
            this.usernameLabel.Text = "姓名:";
            // 
            // usernameTextBox
            // 
            this.usernameTextBox.Location = new System.Drawing.Point(106, 64);
            this.usernameTextBox.MaxLength = 64;
            this.usernameTextBox.Name = "usernameTextBox";
            this.usernameTextBox.Size = new System.Drawing.Size(165, 21);
            this.usernameTextBox.TabIndex = 372;
            // 
            // enrolledGridView
            // 
            this.enrolledGridView.AllowUserToAddRows = false;
            this.enrolledGridView.AllowUserToDeleteRows = false;
            this.enrolledGridView.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.enrolledGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.enrolledGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.IdColumn,
            this.synchroColumn});
            this.enrolledGridView.Location = new System.Drawing.Point(8, 3);
            this.enrolledGridView.Name = "enrolledGridView";
            this.enrolledGridView.ReadOnly = true;
            this.enrolledGridView.RowTemplate.Height = 23;
            this.enrolledGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.enrolledGridView.Size = new System.Drawing.Size(154, 283);
            this.enrolledGridView.TabIndex = 358;
            this.enrolledGridView.SelectionChanged += new System.EventHandler(this.enrolledGridView_SelectionChanged);
            // 
            // IdColumn
            // 
            this.IdColumn.HeaderText = "DIN";
            this.IdColumn.Name = "IdColumn";
            this.IdColumn.ReadOnly = true;
            this.IdColumn.Width = 50;
            // 
            // synchroColumn
            // 
            this.synchroColumn.HeaderText = "BN";
            this.synchroColumn.Name = "synchroColumn";
            this.synchroColumn.ReadOnly = true;
            this.synchroColumn.Width = 60;
            // 
            // enrollBindingNavigator
            // 
            this.enrollBindingNavigator.AddNewItem = this.bindingNavigatorAddNewItem;
            this.enrollBindingNavigator.CountItem = this.bindingNavigatorCountItem;
            this.enrollBindingNavigator.DeleteItem = this.bindingNavigatorDeleteItem;
            this.enrollBindingNavigator.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.enrollBindingNavigator.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bindingNavigatorMoveFirstItem,
            this.bindingNavigatorMovePreviousItem,
            this.bindingNavigatorSeparator,
            this.bindingNavigatorPositionItem,
            this.bindingNavigatorCountItem,
            this.bindingNavigatorSeparator1,
            this.bindingNavigatorMoveNextItem,
            this.bindingNavigatorMoveLastItem,
            this.bindingNavigatorSeparator2,
            this.bindingNavigatorAddNewItem,
            this.bindingNavigatorEditItem,
            this.bindingNavigatorDeleteItem,
            this.spaceToolStripLabel,
            this.startEnrollToolStripButton,
            this.stopEnrollToolStripButton,
            this.toolStripSeparator1});
            this.enrollBindingNavigator.Location = new System.Drawing.Point(3, 298);
            this.enrollBindingNavigator.MoveFirstItem = this.bindingNavigatorMoveFirstItem;
            this.enrollBindingNavigator.MoveLastItem = this.bindingNavigatorMoveLastItem;
            this.enrollBindingNavigator.MoveNextItem = this.bindingNavigatorMoveNextItem;
            this.enrollBindingNavigator.MovePreviousItem = this.bindingNavigatorMovePreviousItem;
            this.enrollBindingNavigator.Name = "enrollBindingNavigator";
            this.enrollBindingNavigator.PositionItem = this.bindingNavigatorPositionItem;
            this.enrollBindingNavigator.Size = new System.Drawing.Size(580, 25);
            this.enrollBindingNavigator.TabIndex = 335;
            this.enrollBindingNavigator.Text = "bindingNavigator1";
            // 
            // bindingNavigatorAddNewItem
            // 
            this.bindingNavigatorAddNewItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorAddNewItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorAddNewItem.Image")));
            this.bindingNavigatorAddNewItem.Name = "bindingNavigatorAddNewItem";
            this.bindingNavigatorAddNewItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorAddNewItem.Size = new System.Drawing.Size(23, 22);
            this.bindingNavigatorAddNewItem.Text = "新添";
            this.bindingNavigatorAddNewItem.Click += new System.EventHandler(this.bindingNavigatorAddNewItem_Click);
            // 
            // bindingNavigatorCountItem
            // 
            this.bindingNavigatorCountItem.Name = "bindingNavigatorCountItem";
            this.bindingNavigatorCountItem.Size = new System.Drawing.Size(35, 22);
            this.bindingNavigatorCountItem.Text = "/ {0}";
            this.bindingNavigatorCountItem.ToolTipText = "总项数";
            // 
            // bindingNavigatorDeleteItem
            // 
            this.bindingNavigatorDeleteItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorDeleteItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorDeleteItem.Image")));
            this.bindingNavigatorDeleteItem.Name = "bindingNavigatorDeleteItem";
            this.bindingNavigatorDeleteItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorDeleteItem.Size = new System.Drawing.Size(23, 22);
            this.bindingNavigatorDeleteItem.Text = "删除";
            this.bindingNavigatorDeleteItem.Click += new System.EventHandler(this.bindingNavigatorDeleteItem_Click);
            // 
            // bindingNavigatorMoveFirstItem
            // 
            this.bindingNavigatorMoveFirstItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMoveFirstItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorMoveFirstItem.Image")));
            this.bindingNavigatorMoveFirstItem.Name = "bindingNavigatorMoveFirstItem";
            this.bindingNavigatorMoveFirstItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMoveFirstItem.Size = new System.Drawing.Size(23, 22);
            this.bindingNavigatorMoveFirstItem.Text = "移到第一条记录";
            this.bindingNavigatorMoveFirstItem.Click += new System.EventHandler(this.bindingNavigatorMoveFirstItem_Click);
            // 
            // bindingNavigatorMovePreviousItem
            // 
            this.bindingNavigatorMovePreviousItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMovePreviousItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorMovePreviousItem.Image")));
            this.bindingNavigatorMovePreviousItem.Name = "bindingNavigatorMovePreviousItem";
            this.bindingNavigatorMovePreviousItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMovePreviousItem.Size = new System.Drawing.Size(23, 22);
            this.bindingNavigatorMovePreviousItem.Text = "移到上一条记录";
            this.bindingNavigatorMovePreviousItem.Click += new System.EventHandler(this.bindingNavigatorMovePreviousItem_Click);
            // 
            // bindingNavigatorSeparator
            // 
            this.bindingNavigatorSeparator.Name = "bindingNavigatorSeparator";
            this.bindingNavigatorSeparator.Size = new System.Drawing.Size(6, 25);
            // 
            // bindingNavigatorPositionItem
            // 
            this.bindingNavigatorPositionItem.AccessibleName = "位置";
            this.bindingNavigatorPositionItem.AutoSize = false;
            this.bindingNavigatorPositionItem.Name = "bindingNavigatorPositionItem";
            this.bindingNavigatorPositionItem.Size = new System.Drawing.Size(50, 21);
            this.bindingNavigatorPositionItem.Text = "0";
            this.bindingNavigatorPositionItem.ToolTipText = "当前位置";
            // 
            // bindingNavigatorSeparator1
            // 
            this.bindingNavigatorSeparator1.Name = "bindingNavigatorSeparator1";
            this.bindingNavigatorSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // bindingNavigatorMoveNextItem
            // 
            this.bindingNavigatorMoveNextItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMoveNextItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorMoveNextItem.Image")));
            this.bindingNavigatorMoveNextItem.Name = "bindingNavigatorMoveNextItem";
            this.bindingNavigatorMoveNextItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMoveNextItem.Size = new System.Drawing.Size(23, 22);
            this.bindingNavigatorMoveNextItem.Text = "移到下一条记录";
            this.bindingNavigatorMoveNextItem.Click += new System.EventHandler(this.bindingNavigatorMoveNextItem_Click);
            // 
            // bindingNavigatorMoveLastItem
            // 
            this.bindingNavigatorMoveLastItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMoveLastItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorMoveLastItem.Image")));
            this.bindingNavigatorMoveLastItem.Name = "bindingNavigatorMoveLastItem";
            this.bindingNavigatorMoveLastItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMoveLastItem.Size = new System.Drawing.Size(23, 22);
            this.bindingNavigatorMoveLastItem.Text = "移到最后一条记录";
            this.bindingNavigatorMoveLastItem.Click += new System.EventHandler(this.bindingNavigatorMoveLastItem_Click);
            // 
            // bindingNavigatorSeparator2
            // 
            this.bindingNavigatorSeparator2.Name = "bindingNavigatorSeparator2";
            this.bindingNavigatorSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // bindingNavigatorEditItem
            // 
            this.bindingNavigatorEditItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorEditItem.Image = global::LORVIRO.Properties.Resources.editicon;
            this.bindingNavigatorEditItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.bindingNavigatorEditItem.Name = "bindingNavigatorEditItem";
            this.bindingNavigatorEditItem.Size = new System.Drawing.Size(23, 22);
            this.bindingNavigatorEditItem.Text = "toolStripButton1";
            this.bindingNavigatorEditItem.Click += new System.EventHandler(this.bindingNavigatorEditItem_Click);
            // 
            // spaceToolStripLabel
            // 
            this.spaceToolStripLabel.Name = "spaceToolStripLabel";
            this.spaceToolStripLabel.Size = new System.Drawing.Size(17, 22);
            this.spaceToolStripLabel.Text = "  ";
            // 
            // startEnrollToolStripButton
            // 
            this.startEnrollToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.startEnrollToolStripButton.Image = global::LORVIRO.Properties.Resources.ok_icon;
            this.startEnrollToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.startEnrollToolStripButton.Name = "startEnrollToolStripButton";
            this.startEnrollToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.startEnrollToolStripButton.Text = "开始注册";
            this.startEnrollToolStripButton.Click += new System.EventHandler(this.startEnrollButton_Click);
            // 
            // stopEnrollToolStripButton
            // 
            this.stopEnrollToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.stopEnrollToolStripButton.Enabled = false;
            this.stopEnrollToolStripButton.Image = global::LORVIRO.Properties.Resources.failed;
            this.stopEnrollToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.stopEnrollToolStripButton.Name = "stopEnrollToolStripButton";
            this.stopEnrollToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.stopEnrollToolStripButton.Text = "停止注册";
            this.stopEnrollToolStripButton.Click += new System.EventHandler(this.stopEnrollToolStripButton_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // attTypeTipLabel
            // 
            this.attTypeTipLabel.AutoSize = true;
            this.attTypeTipLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(124)))), ((int)(((byte)(255)))));
            this.attTypeTipLabel.Location = new System.Drawing.Point(476, 116);
            this.attTypeTipLabel.Name = "attTypeTipLabel";
            this.attTypeTipLabel.Size = new System.Drawing.Size(17, 12);
            this.attTypeTipLabel.TabIndex = 21;
            this.attTypeTipLabel.Text = "  ";
            // 
            // userExTabPage
            // 
            this.userExTabPage.Controls.Add(this.birthdayDateTimePicker);
            this.userExTabPage.Controls.Add(this.registerDatePicker);
            this.userExTabPage.Controls.Add(this.registerLabel);
            this.userExTabPage.Controls.Add(this.birthdayLabel);
            this.userExTabPage.Controls.Add(this.idNumberLabel);
            this.userExTabPage.Controls.Add(this.label3);
            this.userExTabPage.Controls.Add(this.idNumberTextBox);
            this.userExTabPage.Controls.Add(this.titleTextBox);
            this.userExTabPage.Controls.Add(this.phoneNumberTextBox);
            this.userExTabPage.Controls.Add(this.homeAddressTextBox);
            this.userExTabPage.Controls.Add(this.emailTextBox);
            this.userExTabPage.Controls.Add(this.phoneLabel);
            this.userExTabPage.Controls.Add(this.addressLabel);
            this.userExTabPage.Controls.Add(this.emailLabel);
            this.userExTabPage.Location = new System.Drawing.Point(4, 21);
            this.userExTabPage.Name = "userExTabPage";
            this.userExTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.userExTabPage.Size = new System.Drawing.Size(586, 326);
            this.userExTabPage.TabIndex = 1;
            this.userExTabPage.Text = "扩展信息";
            this.userExTabPage.UseVisualStyleBackColor = true;
            // 
            // birthdayDateTimePicker
            // 
            this.birthdayDateTimePicker.CustomFormat = "yyyy年MM月dd日";
            this.birthdayDateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.birthdayDateTimePicker.Location = new System.Drawing.Point(80, 37);
            this.birthdayDateTimePicker.Name = "birthdayDateTimePicker";
            this.birthdayDateTimePicker.Size = new System.Drawing.Size(110, 21);
            this.birthdayDateTimePicker.TabIndex = 11;
            // 
            // registerDatePicker
            // 
            this.registerDatePicker.CustomFormat = "yyyy年MM月dd日";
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
            this.idNumberLabel.Location = new System.Drawing.Point(275, 41);
            this.idNumberLabel.Name = "idNumberLabel";
            this.idNumberLabel.Size = new System.Drawing.Size(47, 12);
            this.idNumberLabel.TabIndex = 5;
            this.idNumberLabel.Text = "证件号:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(275, 14);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(35, 12);
            this.label3.TabIndex = 5;
            this.label3.Text = "职务:";
            // 
            // idNumberTextBox
            // 
            this.idNumberTextBox.Location = new System.Drawing.Point(336, 37);
            this.idNumberTextBox.MaxLength = 24;
            this.idNumberTextBox.Name = "idNumberTextBox";
            this.idNumberTextBox.Size = new System.Drawing.Size(130, 21);
            this.idNumberTextBox.TabIndex = 12;
            // 
            // titleTextBox
            // 
            this.titleTextBox.Location = new System.Drawing.Point(336, 10);
            this.titleTextBox.Name = "titleTextBox";
            this.titleTextBox.Size = new System.Drawing.Size(130, 21);
            this.titleTextBox.TabIndex = 10;
            // 
            // phoneNumberTextBox
            // 
            this.phoneNumberTextBox.Location = new System.Drawing.Point(80, 64);
            this.phoneNumberTextBox.Name = "phoneNumberTextBox";
            this.phoneNumberTextBox.Size = new System.Drawing.Size(189, 21);
            this.phoneNumberTextBox.TabIndex = 13;
            // 
            // homeAddressTextBox
            // 
            this.homeAddressTextBox.Location = new System.Drawing.Point(80, 118);
            this.homeAddressTextBox.Name = "homeAddressTextBox";
            this.homeAddressTextBox.Size = new System.Drawing.Size(386, 21);
            this.homeAddressTextBox.TabIndex = 15;
            // 
            // emailTextBox
            // 
            this.emailTextBox.Location = new System.Drawing.Point(80, 91);
            this.emailTextBox.Name = "emailTextBox";
            this.emailTextBox.Size = new System.Drawing.Size(189, 21);
            this.emailTextBox.TabIndex = 14;
            // 
            // phoneLabel
            // 
            this.phoneLabel.AutoSize = true;
            this.phoneLabel.Location = new System.Drawing.Point(6, 70);
            this.phoneLabel.Name = "phoneLabel";
            this.phoneLabel.Size = new System.Drawing.Size(59, 12);
            this.phoneLabel.TabIndex = 4;
            this.phoneLabel.Text = "联系电话:";
            // 
            // addressLabel
            // 
            this.addressLabel.AutoSize = true;
            this.addressLabel.Location = new System.Drawing.Point(6, 122);
            this.addressLabel.Name = "addressLabel";
            this.addressLabel.Size = new System.Drawing.Size(59, 12);
            this.addressLabel.TabIndex = 4;
            this.addressLabel.Text = "家庭住址:";
            // 
            // emailLabel
            // 
            this.emailLabel.AutoSize = true;
            this.emailLabel.Location = new System.Drawing.Point(6, 96);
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
            this.attRuleTabPage.Location = new System.Drawing.Point(4, 21);
            this.attRuleTabPage.Name = "attRuleTabPage";
            this.attRuleTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.attRuleTabPage.Size = new System.Drawing.Size(586, 326);
            this.attRuleTabPage.TabIndex = 2;
            this.attRuleTabPage.Text = "考勤选项";
            this.attRuleTabPage.UseVisualStyleBackColor = true;
            // 
            // attRulecListCmboBox
            // 
            this.attRulecListCmboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.attRulecListCmboBox.FormattingEnabled = true;
            this.attRulecListCmboBox.Location = new System.Drawing.Point(114, 31);
            this.attRulecListCmboBox.Name = "attRulecListCmboBox";
            this.attRulecListCmboBox.Size = new System.Drawing.Size(165, 20);
            this.attRulecListCmboBox.TabIndex = 4;
            // 
            // weekendComboBox
            // 
            this.weekendComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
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
            // databaseEnrollTabPage
            // 
            this.databaseEnrollTabPage.Controls.Add(this.udpDownloadPanel);
            this.databaseEnrollTabPage.Controls.Add(this.tipTextBox);
            this.databaseEnrollTabPage.Controls.Add(this.downloadButton);
            this.databaseEnrollTabPage.Controls.Add(this.selectComboBox);
            this.databaseEnrollTabPage.Controls.Add(this.repeatDataLabel);
            this.databaseEnrollTabPage.Controls.Add(this.enrolledUserSelector);
            this.databaseEnrollTabPage.Location = new System.Drawing.Point(4, 21);
            this.databaseEnrollTabPage.Name = "databaseEnrollTabPage";
            this.databaseEnrollTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.databaseEnrollTabPage.Size = new System.Drawing.Size(606, 363);
            this.databaseEnrollTabPage.TabIndex = 1;
            this.databaseEnrollTabPage.Text = "数据库注册";
            this.databaseEnrollTabPage.UseVisualStyleBackColor = true;
            // 
            // udpDownloadPanel
            // 
            this.udpDownloadPanel.Controls.Add(this.userListView);
            this.udpDownloadPanel.Controls.Add(this.searchButton);
            this.udpDownloadPanel.Controls.Add(this.qureyTextBox);
            this.udpDownloadPanel.Controls.Add(this.queryLabel);
            this.udpDownloadPanel.Location = new System.Drawing.Point(6, 6);
            this.udpDownloadPanel.Name = "udpDownloadPanel";
            this.udpDownloadPanel.Size = new System.Drawing.Size(221, 351);
            this.udpDownloadPanel.TabIndex = 350;
            this.udpDownloadPanel.Visible = false;
            // 
            // userListView
            // 
            this.userListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.nameColumnHeader,
            this.dinColumnHeader,
            this.bnColumnHeader});
            this.userListView.FullRowSelect = true;
            this.userListView.GridLines = true;
            this.userListView.Location = new System.Drawing.Point(17, 111);
            this.userListView.Name = "userListView";
            this.userListView.Size = new System.Drawing.Size(184, 210);
            this.userListView.TabIndex = 30;
            this.userListView.UseCompatibleStateImageBehavior = false;
            this.userListView.View = System.Windows.Forms.View.Details;
            this.userListView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.userListView_MouseDown);
            // 
            // nameColumnHeader
            // 
            this.nameColumnHeader.Text = "姓名";
            // 
            // dinColumnHeader
            // 
            this.dinColumnHeader.Text = "登记号";
            // 
            // bnColumnHeader
            // 
            this.bnColumnHeader.Text = "BN";
            // 
            // searchButton
            // 
            this.searchButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.searchButton.FlatAppearance.BorderSize = 0;
            this.searchButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.searchButton.Image = global::LORVIRO.Res.Images.Search;
            this.searchButton.Location = new System.Drawing.Point(146, 50);
            this.searchButton.Name = "searchButton";
            this.searchButton.Size = new System.Drawing.Size(55, 55);
            this.searchButton.TabIndex = 29;
            this.searchButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.searchButton.UseVisualStyleBackColor = true;
            this.searchButton.Click += new System.EventHandler(this.searchButton_Click);
            // 
            // qureyTextBox
            // 
            this.qureyTextBox.Location = new System.Drawing.Point(18, 66);
            this.qureyTextBox.Name = "qureyTextBox";
            this.qureyTextBox.Size = new System.Drawing.Size(122, 21);
            this.qureyTextBox.TabIndex = 1;
            // 
            // queryLabel
            // 
            this.queryLabel.AutoSize = true;
            this.queryLabel.Location = new System.Drawing.Point(16, 33);
            this.queryLabel.Name = "queryLabel";
            this.queryLabel.Size = new System.Drawing.Size(185, 12);
            this.queryLabel.TabIndex = 0;
            this.queryLabel.Text = "输入姓名或者登记号获取人员信息";
            // 
            // tipTextBox
            // 
            this.tipTextBox.Enabled = false;
            this.tipTextBox.Location = new System.Drawing.Point(259, 15);
            this.tipTextBox.Multiline = true;
            this.tipTextBox.Name = "tipTextBox";
            this.tipTextBox.Size = new System.Drawing.Size(325, 96);
            this.tipTextBox.TabIndex = 349;
            this.tipTextBox.Text = "在左边的人员选择框选择相应人员，通过下发的方式把数据库的人员的指纹注册信息下发到指纹设备上\r\n\r\n注：要下发指纹数据必须连接配置的服务器数据库。";
            // 
            // downloadButton
            // 
            this.downloadButton.Location = new System.Drawing.Point(259, 225);
            this.downloadButton.Name = "downloadButton";
            this.downloadButton.Size = new System.Drawing.Size(75, 23);
            this.downloadButton.TabIndex = 348;
            this.downloadButton.Text = "下发";
            this.downloadButton.UseVisualStyleBackColor = true;
            this.downloadButton.Click += new System.EventHandler(this.downloadButton_Click);
            // 
            // selectComboBox
            // 
            this.selectComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.selectComboBox.FormattingEnabled = true;
            this.selectComboBox.Items.AddRange(new object[] {
            "忽略冲突数据",
            "更新冲突数据"});
            this.selectComboBox.Location = new System.Drawing.Point(326, 305);
            this.selectComboBox.Name = "selectComboBox";
            this.selectComboBox.Size = new System.Drawing.Size(227, 20);
            this.selectComboBox.TabIndex = 347;
            this.selectComboBox.Visible = false;
            // 
            // repeatDataLabel
            // 
            this.repeatDataLabel.AutoSize = true;
            this.repeatDataLabel.Location = new System.Drawing.Point(240, 309);
            this.repeatDataLabel.Name = "repeatDataLabel";
            this.repeatDataLabel.Size = new System.Drawing.Size(65, 12);
            this.repeatDataLabel.TabIndex = 346;
            this.repeatDataLabel.Text = "数据冲突时";
            this.repeatDataLabel.Visible = false;
            // 
            // enrolledUserSelector
            // 
            this.enrolledUserSelector.BackColor = System.Drawing.Color.Transparent;
            this.enrolledUserSelector.Location = new System.Drawing.Point(6, 6);
            this.enrolledUserSelector.Name = "enrolledUserSelector";
            this.enrolledUserSelector.Size = new System.Drawing.Size(221, 351);
            this.enrolledUserSelector.TabIndex = 37;
            // 
            // enrollBackgroundWorker
            // 
            this.enrollBackgroundWorker.WorkerReportsProgress = true;
            this.enrollBackgroundWorker.WorkerSupportsCancellation = true;
            this.enrollBackgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.enrollBackgroundWorker_DoWork);
            this.enrollBackgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.enrollBackgroundWorker_RunWorkerCompleted);
            this.enrollBackgroundWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.enrollBackgroundWorker_ProgressChanged);
            // 
            // downloadBackgroundWorker
            // 
            this.downloadBackgroundWorker.WorkerReportsProgress = true;
            this.downloadBackgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.downloadBackgroundWorker_DoWork);
            this.downloadBackgroundWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.downloadBackgroundWorker_ProgressChanged);
            // 
            // FpEnroll
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.Controls.Add(this.enrollTabControl);
            this.Name = "FpEnroll";
            this.Load += new System.EventHandler(this.FpEnroll_Load);
            this.enrollTabControl.ResumeLayout(false);
            this.readerEnrollTabPage.ResumeLayout(false);
            this.userTabControl.ResumeLayout(false);
            this.baseUserInfoTabPage.ResumeLayout(false);
            this.baseUserInfoTabPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpPictureBox)).EndInit();
            this.pictureContextMenuStrip.ResumeLayout(false);
            this.baseUserPanel.ResumeLayout(false);
            this.userInfoPanel.ResumeLayout(false);
            this.userInfoPanel.PerformLayout();
            this.databasePanel.ResumeLayout(false);
            this.databasePanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dinNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.enrolledGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.enrollBindingNavigator)).EndInit();
            this.enrollBindingNavigator.ResumeLayout(false);
            this.enrollBindingNavigator.PerformLayout();
            this.userExTabPage.ResumeLayout(false);
            this.userExTabPage.PerformLayout();
            this.attRuleTabPage.ResumeLayout(false);
            this.attRuleTabPage.PerformLayout();
            this.databaseEnrollTabPage.ResumeLayout(false);
            this.databaseEnrollTabPage.PerformLayout();
            this.udpDownloadPanel.ResumeLayout(false);
            this.udpDownloadPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.TabControl enrollTabControl;
        private System.Windows.Forms.TabPage readerEnrollTabPage;
        private System.Windows.Forms.TabPage databaseEnrollTabPage;
        private System.Windows.Forms.TabControl userTabControl;
        private System.Windows.Forms.TabPage baseUserInfoTabPage;
        private System.Windows.Forms.Label attTypeTipLabel;
        private System.Windows.Forms.TabPage userExTabPage;
        private System.Windows.Forms.DateTimePicker birthdayDateTimePicker;
        private System.Windows.Forms.DateTimePicker registerDatePicker;
        private System.Windows.Forms.Label registerLabel;
        private System.Windows.Forms.Label birthdayLabel;
        private System.Windows.Forms.Label idNumberLabel;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox idNumberTextBox;
        private System.Windows.Forms.TextBox titleTextBox;
        private System.Windows.Forms.TextBox phoneNumberTextBox;
        private System.Windows.Forms.TextBox homeAddressTextBox;
        private System.Windows.Forms.TextBox emailTextBox;
        private System.Windows.Forms.Label phoneLabel;
        private System.Windows.Forms.Label addressLabel;
        private System.Windows.Forms.Label emailLabel;
        private System.Windows.Forms.TabPage attRuleTabPage;
        private System.Windows.Forms.ComboBox attRulecListCmboBox;
        private System.Windows.Forms.ComboBox weekendComboBox;
        private System.Windows.Forms.Label attRuleLabel;
        private System.Windows.Forms.Label defaultWeekendLabel;
        private System.Windows.Forms.BindingNavigator enrollBindingNavigator;
        private System.Windows.Forms.ToolStripButton bindingNavigatorAddNewItem;
        private System.Windows.Forms.ToolStripLabel bindingNavigatorCountItem;
        private System.Windows.Forms.ToolStripButton bindingNavigatorDeleteItem;
        private System.Windows.Forms.ToolStripButton bindingNavigatorMoveFirstItem;
        private System.Windows.Forms.ToolStripButton bindingNavigatorMovePreviousItem;
        private System.Windows.Forms.ToolStripSeparator bindingNavigatorSeparator;
        private System.Windows.Forms.ToolStripTextBox bindingNavigatorPositionItem;
        private System.Windows.Forms.ToolStripSeparator bindingNavigatorSeparator1;
        private System.Windows.Forms.ToolStripButton bindingNavigatorMoveNextItem;
        private System.Windows.Forms.ToolStripButton bindingNavigatorMoveLastItem;
        private System.Windows.Forms.ToolStripSeparator bindingNavigatorSeparator2;
        private System.Windows.Forms.ToolStripButton stopEnrollToolStripButton;
        private System.Windows.Forms.Button downloadButton;
        private System.Windows.Forms.Panel baseUserPanel;
        private System.Windows.Forms.DataGridView enrolledGridView;
        private System.Windows.Forms.DataGridViewTextBoxColumn IdColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn synchroColumn;
        private System.ComponentModel.BackgroundWorker enrollBackgroundWorker;
        private System.Windows.Forms.ToolStripButton bindingNavigatorEditItem;
        private System.Windows.Forms.ToolStripButton startEnrollToolStripButton;
        private System.Windows.Forms.ToolStripLabel spaceToolStripLabel;
        private System.Windows.Forms.PictureBox fpPictureBox;
        private System.Windows.Forms.Button pictureButton;
        private System.Windows.Forms.Panel userInfoPanel;
        private System.Windows.Forms.ComboBox fingerNumComboBox;
        private System.Windows.Forms.Label fingerNumLabel;
        private System.Windows.Forms.CheckBox playSoundCheckBox;
        private global::RIMS.Controls.StraightLine straightLine1;
        private System.Windows.Forms.NumericUpDown dinNumericUpDown;
        private System.Windows.Forms.Label dinLabel;
        private System.Windows.Forms.Label usernameLabel;
        private System.Windows.Forms.TextBox usernameTextBox;
        private System.Windows.Forms.ContextMenuStrip pictureContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem changePictureToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem removePictureToolStripMenuItem;
        private System.Windows.Forms.TextBox pinTextBox;
        private System.Windows.Forms.Label pinLabel;
        private System.Windows.Forms.Panel databasePanel;
        private System.Windows.Forms.ComboBox attTypeComboBox;
        private System.Windows.Forms.ComboBox attTypeValueComboBox;
        private System.Windows.Forms.Label defaultAttLabel;
        private System.Windows.Forms.ComboBox deptComboBox;
        private System.Windows.Forms.Label deptLabel;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ComboBox sexComboBox;
        private System.Windows.Forms.Label genderLabel;
        private global::LORVIRO.Controls.UserSelector enrolledUserSelector;
        private System.Windows.Forms.ComboBox selectComboBox;
        private System.Windows.Forms.Label repeatDataLabel;
        private System.Windows.Forms.TextBox tipTextBox;
        private System.ComponentModel.BackgroundWorker downloadBackgroundWorker;
        private System.Windows.Forms.Panel udpDownloadPanel;
        private System.Windows.Forms.TextBox qureyTextBox;
        private System.Windows.Forms.Label queryLabel;
        private System.Windows.Forms.ListView userListView;
        private System.Windows.Forms.ColumnHeader nameColumnHeader;
        private System.Windows.Forms.ColumnHeader dinColumnHeader;
        private System.Windows.Forms.Button searchButton;
        private System.Windows.Forms.ColumnHeader bnColumnHeader;
    }
}
