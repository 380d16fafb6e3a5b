namespace LORVIRO.SysForms {
    partial class DbConnect {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.serverNameToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.serviceNameLabel = new System.Windows.Forms.Label();
            this.serviceNameComboBox = new System.Windows.Forms.ComboBox();
            this.sqlPanel = new System.Windows.Forms.Panel();
            this.savePasswordCheckBox = new System.Windows.Forms.CheckBox();
            this.passwordTextBox = new System.Windows.Forms.TextBox();
            this.userNameTextBox = new System.Windows.Forms.TextBox();
            this.passwordLabel = new System.Windows.Forms.Label();
            this.userNameLabel = new System.Windows.Forms.Label();
            this.auLabel = new System.Windows.Forms.Label();
            this.CheckComboBox = new System.Windows.Forms.ComboBox();
            this.connectServiceGroupBox = new System.Windows.Forms.GroupBox();
            this.databasePanel = new System.Windows.Forms.Panel();
            this.selectDatabaseRadioButton = new System.Windows.Forms.RadioButton();
            this.databaseComboBox = new System.Windows.Forms.ComboBox();
            this.createNewDatabaseRadioButton = new System.Windows.Forms.RadioButton();
            this.connectDatabaseGroupBox = new System.Windows.Forms.GroupBox();
            this.newDatabaseNameTextBox = new System.Windows.Forms.TextBox();
            this.nameLabel = new System.Windows.Forms.Label();
            this.appendDatabaseRadioButton = new System.Windows.Forms.RadioButton();
            this.cancelButton = new System.Windows.Forms.Button();
            this.filePanel = new System.Windows.Forms.Panel();
            this.dataBrowseButton = new System.Windows.Forms.Button();
            this.databasePathTextBox = new System.Windows.Forms.TextBox();
            this.addNewDatabaseRadioButton = new System.Windows.Forms.RadioButton();
            this.createButton = new System.Windows.Forms.Button();
            this.createGroupBox = new System.Windows.Forms.GroupBox();
            this.testConnectButton = new System.Windows.Forms.Button();
            this.applyButton = new System.Windows.Forms.Button();
            this.exitButton = new System.Windows.Forms.Button();
            this.applyPanel = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.databaseTabControl = new System.Windows.Forms.TabControl();
            this.baseTabPage = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.GuiderTips = new System.Windows.Forms.RichTextBox();
            this.deployInfoListBox = new System.Windows.Forms.ListBox();
            this.PreviousButton = new System.Windows.Forms.Button();
            this.NextButton = new System.Windows.Forms.Button();
            this.advanceTabPage = new System.Windows.Forms.TabPage();
            this.statueBackgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.operateBackgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.operateToolStripLabel = new System.Windows.Forms.ToolStripLabel();
            this.emptyToolStripLabel = new System.Windows.Forms.ToolStripLabel();
            this.toolStripProgressBar = new System.Windows.Forms.ToolStripProgressBar();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.sqlPanel.SuspendLayout();
            this.connectServiceGroupBox.SuspendLayout();
            this.databasePanel.SuspendLayout();
            this.connectDatabaseGroupBox.SuspendLayout();
            this.filePanel.SuspendLayout();
            this.createGroupBox.SuspendLayout();
            this.applyPanel.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.databaseTabControl.SuspendLayout();
            this.baseTabPage.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.advanceTabPage.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // serviceNameLabel
            // 
            this.serviceNameLabel.AutoSize = true;
            this.serviceNameLabel.Location = new System.Drawing.Point(24, 19);
            this.serviceNameLabel.Name = "serviceNameLabel";
            this.serviceNameLabel.Size = new System.Drawing.Size(71, 12);
            this.serviceNameLabel.TabIndex = 1;
            this.serviceNameLabel.Text = "服务器名(E)";
            // 
            // serviceNameComboBox
            // 
            this.serviceNameComboBox.FormattingEnabled = true;
            this.serviceNameComboBox.Location = new System.Drawing.Point(180, 15);
            this.serviceNameComboBox.Name = "serviceNameComboBox";
            this.serviceNameComboBox.Size = new System.Drawing.Size(303, 20);
            this.serviceNameComboBox.TabIndex = 0;
            this.serviceNameComboBox.DropDown += new System.EventHandler(this.serviceNameComboBox_DropDown);
            this.serviceNameComboBox.TextChanged += new System.EventHandler(this.serviceNameComboBox_TextChanged);
            // 
            // sqlPanel
            // 
            this.sqlPanel.Controls.Add(this.savePasswordCheckBox);
            this.sqlPanel.Controls.Add(this.passwordTextBox);
            this.sqlPanel.Controls.Add(this.userNameTextBox);
            this.sqlPanel.Controls.Add(this.passwordLabel);
            this.sqlPanel.Controls.Add(this.userNameLabel);
            this.sqlPanel.Enabled = false;
            this.sqlPanel.Location = new System.Drawing.Point(12, 62);
            this.sqlPanel.Name = "sqlPanel";
            this.sqlPanel.Size = new System.Drawing.Size(476, 81);
            this.sqlPanel.TabIndex = 1;
            // 
            // savePasswordCheckBox
            // 
            this.savePasswordCheckBox.AutoSize = true;
            this.savePasswordCheckBox.Checked = true;
            this.savePasswordCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.savePasswordCheckBox.Location = new System.Drawing.Point(168, 57);
            this.savePasswordCheckBox.Name = "savePasswordCheckBox";
            this.savePasswordCheckBox.Size = new System.Drawing.Size(72, 16);
            this.savePasswordCheckBox.TabIndex = 3;
            this.savePasswordCheckBox.Text = "保存密码";
            this.savePasswordCheckBox.UseVisualStyleBackColor = true;
            // 
            // passwordTextBox
            // 
            this.passwordTextBox.Location = new System.Drawing.Point(168, 29);
            this.passwordTextBox.Name = "passwordTextBox";
            this.passwordTextBox.PasswordChar = '*';
            this.passwordTextBox.Size = new System.Drawing.Size(303, 21);
            this.passwordTextBox.TabIndex = 2;
            // 
            // userNameTextBox
            // 
            this.userNameTextBox.Location = new System.Drawing.Point(168, 4);
            this.userNameTextBox.Name = "userNameTextBox";
            this.userNameTextBox.Size = new System.Drawing.Size(303, 21);
            this.userNameTextBox.TabIndex = 1;
            this.userNameTextBox.TabStop = false;
            // 
            // passwordLabel
            // 
            this.passwordLabel.AutoSize = true;
            this.passwordLabel.Location = new System.Drawing.Point(12, 33);
            this.passwordLabel.Name = "passwordLabel";
            this.passwordLabel.Size = new System.Drawing.Size(47, 12);
            this.passwordLabel.TabIndex = 0;
            this.passwordLabel.Text = "密码(P)";
            // 
            // userNameLabel
            // 
            this.userNameLabel.AutoSize = true;
            this.userNameLabel.Location = new System.Drawing.Point(12, 8);
            this.userNameLabel.Name = "userNameLabel";
            this.userNameLabel.Size = new System.Drawing.Size(59, 12);
            this.userNameLabel.TabIndex = 0;
            this.userNameLabel.Text = "用户名(U)";
            // 
            // auLabel
            // 
            this.auLabel.AutoSize = true;
            this.auLabel.Location = new System.Drawing.Point(24, 43);
            this.auLabel.Name = "auLabel";
            this.auLabel.Size = new System.Drawing.Size(71, 12);
            this.auLabel.TabIndex = 2;
            this.auLabel.Text = "身份验证(A)";
            // 
            // CheckComboBox
            // 
            this.CheckComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CheckComboBox.FormattingEnabled = true;
            this.CheckComboBox.Items.AddRange(new object[] {
            "Windows  身份验证",
            "SQL Server 身份验证"});
            this.CheckComboBox.Location = new System.Drawing.Point(180, 39);
            this.CheckComboBox.Name = "CheckComboBox";
            this.CheckComboBox.Size = new System.Drawing.Size(303, 20);
            this.CheckComboBox.TabIndex = 3;
            this.CheckComboBox.SelectedIndexChanged += new System.EventHandler(this.CheckComboBox_SelectedIndexChanged);
            // 
            // connectServiceGroupBox
            // 
            this.connectServiceGroupBox.Controls.Add(this.CheckComboBox);
            this.connectServiceGroupBox.Controls.Add(this.auLabel);
            this.connectServiceGroupBox.Controls.Add(this.sqlPanel);
            this.connectServiceGroupBox.Controls.Add(this.serviceNameComboBox);
            this.connectServiceGroupBox.Controls.Add(this.serviceNameLabel);
            this.connectServiceGroupBox.Location = new System.Drawing.Point(4, 6);
            this.connectServiceGroupBox.Name = "connectServiceGroupBox";
            this.connectServiceGroupBox.Size = new System.Drawing.Size(494, 149);
            this.connectServiceGroupBox.TabIndex = 3;
            this.connectServiceGroupBox.TabStop = false;
            this.connectServiceGroupBox.Text = "登录到服务器";
            // 
            // databasePanel
            // 
            this.databasePanel.Controls.Add(this.selectDatabaseRadioButton);
            this.databasePanel.Controls.Add(this.databaseComboBox);
            this.databasePanel.Controls.Add(this.createNewDatabaseRadioButton);
            this.databasePanel.Enabled = false;
            this.databasePanel.Location = new System.Drawing.Point(11, 15);
            this.databasePanel.Name = "databasePanel";
            this.databasePanel.Size = new System.Drawing.Size(477, 51);
            this.databasePanel.TabIndex = 0;
            // 
            // selectDatabaseRadioButton
            // 
            this.selectDatabaseRadioButton.AutoSize = true;
            this.selectDatabaseRadioButton.Checked = true;
            this.selectDatabaseRadioButton.ForeColor = System.Drawing.SystemColors.WindowText;
            this.selectDatabaseRadioButton.Location = new System.Drawing.Point(15, 9);
            this.selectDatabaseRadioButton.Name = "selectDatabaseRadioButton";
            this.selectDatabaseRadioButton.Size = new System.Drawing.Size(161, 16);
            this.selectDatabaseRadioButton.TabIndex = 7;
            this.selectDatabaseRadioButton.TabStop = true;
            this.selectDatabaseRadioButton.Text = "选择或输入一个数据库(D)";
            this.selectDatabaseRadioButton.UseVisualStyleBackColor = true;
            // 
            // databaseComboBox
            // 
            this.databaseComboBox.FormattingEnabled = true;
            this.databaseComboBox.Location = new System.Drawing.Point(243, 7);
            this.databaseComboBox.Name = "databaseComboBox";
            this.databaseComboBox.Size = new System.Drawing.Size(229, 20);
            this.databaseComboBox.TabIndex = 6;
            this.databaseComboBox.DropDown += new System.EventHandler(this.databaseComboBox_DropDown);
            this.databaseComboBox.TextChanged += new System.EventHandler(this.databaseComboBox_TextChanged);
            // 
            // createNewDatabaseRadioButton
            // 
            this.createNewDatabaseRadioButton.AutoSize = true;
            this.createNewDatabaseRadioButton.ForeColor = System.Drawing.SystemColors.WindowText;
            this.createNewDatabaseRadioButton.Location = new System.Drawing.Point(15, 32);
            this.createNewDatabaseRadioButton.Name = "createNewDatabaseRadioButton";
            this.createNewDatabaseRadioButton.Size = new System.Drawing.Size(149, 16);
            this.createNewDatabaseRadioButton.TabIndex = 2;
            this.createNewDatabaseRadioButton.Text = "创建一个新的数据库(C)";
            this.createNewDatabaseRadioButton.UseVisualStyleBackColor = true;
            this.createNewDatabaseRadioButton.Visible = false;
            this.createNewDatabaseRadioButton.CheckedChanged += new System.EventHandler(this.createNewDatabaseRadioButton_CheckedChanged);
            // 
            // connectDatabaseGroupBox
            // 
            this.connectDatabaseGroupBox.Controls.Add(this.databasePanel);
            this.connectDatabaseGroupBox.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.connectDatabaseGroupBox.Location = new System.Drawing.Point(2, 161);
            this.connectDatabaseGroupBox.Name = "connectDatabaseGroupBox";
            this.connectDatabaseGroupBox.Size = new System.Drawing.Size(497, 71);
            this.connectDatabaseGroupBox.TabIndex = 4;
            this.connectDatabaseGroupBox.TabStop = false;
            this.connectDatabaseGroupBox.Text = "连接到一个数据库";
            // 
            // newDatabaseNameTextBox
            // 
            this.newDatabaseNameTextBox.Location = new System.Drawing.Point(120, 38);
            this.newDatabaseNameTextBox.Name = "newDatabaseNameTextBox";
            this.newDatabaseNameTextBox.Size = new System.Drawing.Size(261, 21);
            this.newDatabaseNameTextBox.TabIndex = 1;
            // 
            // nameLabel
            // 
            this.nameLabel.AutoSize = true;
            this.nameLabel.Location = new System.Drawing.Point(10, 42);
            this.nameLabel.Name = "nameLabel";
            this.nameLabel.Size = new System.Drawing.Size(71, 12);
            this.nameLabel.TabIndex = 45;
            this.nameLabel.Text = "数据库名(N)";
            // 
            // appendDatabaseRadioButton
            // 
            this.appendDatabaseRadioButton.AutoSize = true;
            this.appendDatabaseRadioButton.Location = new System.Drawing.Point(12, 62);
            this.appendDatabaseRadioButton.Name = "appendDatabaseRadioButton";
            this.appendDatabaseRadioButton.Size = new System.Drawing.Size(149, 16);
            this.appendDatabaseRadioButton.TabIndex = 8;
            this.appendDatabaseRadioButton.Text = "附加一个数据库文件(H)";
            this.appendDatabaseRadioButton.UseVisualStyleBackColor = false;
            this.appendDatabaseRadioButton.CheckedChanged += new System.EventHandler(this.appendDatabaseRadioButton_CheckedChanged_1);
            // 
            // cancelButton
            // 
            this.cancelButton.Location = new System.Drawing.Point(407, 37);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(87, 23);
            this.cancelButton.TabIndex = 46;
            this.cancelButton.Text = "取消";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // filePanel
            // 
            this.filePanel.Controls.Add(this.dataBrowseButton);
            this.filePanel.Controls.Add(this.databasePathTextBox);
            this.filePanel.Location = new System.Drawing.Point(12, 78);
            this.filePanel.Name = "filePanel";
            this.filePanel.Size = new System.Drawing.Size(369, 37);
            this.filePanel.TabIndex = 9;
            this.filePanel.Visible = false;
            // 
            // dataBrowseButton
            // 
            this.dataBrowseButton.Location = new System.Drawing.Point(3, 5);
            this.dataBrowseButton.Name = "dataBrowseButton";
            this.dataBrowseButton.Size = new System.Drawing.Size(87, 23);
            this.dataBrowseButton.TabIndex = 44;
            this.dataBrowseButton.Text = "...";
            this.dataBrowseButton.UseVisualStyleBackColor = true;
            this.dataBrowseButton.Click += new System.EventHandler(this.dataBrowseButton_Click);
            // 
            // databasePathTextBox
            // 
            this.databasePathTextBox.Location = new System.Drawing.Point(105, 6);
            this.databasePathTextBox.Name = "databasePathTextBox";
            this.databasePathTextBox.Size = new System.Drawing.Size(261, 21);
            this.databasePathTextBox.TabIndex = 2;
            // 
            // addNewDatabaseRadioButton
            // 
            this.addNewDatabaseRadioButton.AutoSize = true;
            this.addNewDatabaseRadioButton.Checked = true;
            this.addNewDatabaseRadioButton.Location = new System.Drawing.Point(12, 17);
            this.addNewDatabaseRadioButton.Name = "addNewDatabaseRadioButton";
            this.addNewDatabaseRadioButton.Size = new System.Drawing.Size(149, 16);
            this.addNewDatabaseRadioButton.TabIndex = 10;
            this.addNewDatabaseRadioButton.TabStop = true;
            this.addNewDatabaseRadioButton.Text = "创建一个新的数据库(C)";
            this.addNewDatabaseRadioButton.UseVisualStyleBackColor = true;
            // 
            // createButton
            // 
            this.createButton.Location = new System.Drawing.Point(407, 84);
            this.createButton.Name = "createButton";
            this.createButton.Size = new System.Drawing.Size(87, 23);
            this.createButton.TabIndex = 46;
            this.createButton.Text = "创建";
            this.createButton.UseVisualStyleBackColor = true;
            this.createButton.Click += new System.EventHandler(this.createButton_Click);
            // 
            // createGroupBox
            // 
            this.createGroupBox.Controls.Add(this.createButton);
            this.createGroupBox.Controls.Add(this.addNewDatabaseRadioButton);
            this.createGroupBox.Controls.Add(this.filePanel);
            this.createGroupBox.Controls.Add(this.cancelButton);
            this.createGroupBox.Controls.Add(this.appendDatabaseRadioButton);
            this.createGroupBox.Controls.Add(this.nameLabel);
            this.createGroupBox.Controls.Add(this.newDatabaseNameTextBox);
            this.createGroupBox.Location = new System.Drawing.Point(3, 275);
            this.createGroupBox.Name = "createGroupBox";
            this.createGroupBox.Size = new System.Drawing.Size(503, 119);
            this.createGroupBox.TabIndex = 64;
            this.createGroupBox.TabStop = false;
            this.createGroupBox.Text = "创建数据库";
            this.createGroupBox.Visible = false;
            // 
            // testConnectButton
            // 
            this.testConnectButton.Enabled = false;
            this.testConnectButton.Location = new System.Drawing.Point(152, 3);
            this.testConnectButton.Name = "testConnectButton";
            this.testConnectButton.Size = new System.Drawing.Size(100, 23);
            this.testConnectButton.TabIndex = 46;
            this.testConnectButton.Text = "测试连接(T)";
            this.testConnectButton.UseVisualStyleBackColor = true;
            this.testConnectButton.Click += new System.EventHandler(this.testConnectButton_Click);
            // 
            // applyButton
            // 
            this.applyButton.Enabled = false;
            this.applyButton.Location = new System.Drawing.Point(407, 3);
            this.applyButton.Name = "applyButton";
            this.applyButton.Size = new System.Drawing.Size(87, 23);
            this.applyButton.TabIndex = 45;
            this.applyButton.Text = "确定";
            this.applyButton.UseVisualStyleBackColor = true;
            this.applyButton.Click += new System.EventHandler(this.applyButton_Click);
            // 
            // exitButton
            // 
            this.exitButton.Location = new System.Drawing.Point(291, 3);
            this.exitButton.Name = "exitButton";
            this.exitButton.Size = new System.Drawing.Size(87, 23);
            this.exitButton.TabIndex = 65;
            this.exitButton.Text = "取消";
            this.exitButton.UseVisualStyleBackColor = true;
            this.exitButton.Click += new System.EventHandler(this.exitButton_Click);
            // 
            // applyPanel
            // 
            this.applyPanel.Controls.Add(this.panel5);
            this.applyPanel.Controls.Add(this.applyButton);
            this.applyPanel.Controls.Add(this.testConnectButton);
            this.applyPanel.Controls.Add(this.exitButton);
            this.applyPanel.Location = new System.Drawing.Point(3, 400);
            this.applyPanel.Name = "applyPanel";
            this.applyPanel.Size = new System.Drawing.Size(502, 36);
            this.applyPanel.TabIndex = 3;
            // 
            // panel5
            // 
            this.panel5.Location = new System.Drawing.Point(3, 353);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(475, 91);
            this.panel5.TabIndex = 2;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.databaseTabControl);
            this.flowLayoutPanel1.Controls.Add(this.createGroupBox);
            this.flowLayoutPanel1.Controls.Add(this.applyPanel);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(522, 447);
            this.flowLayoutPanel1.TabIndex = 67;
            // 
            // databaseTabControl
            // 
            this.databaseTabControl.Controls.Add(this.baseTabPage);
            this.databaseTabControl.Controls.Add(this.advanceTabPage);
            this.databaseTabControl.Location = new System.Drawing.Point(3, 3);
            this.databaseTabControl.Name = "databaseTabControl";
            this.databaseTabControl.SelectedIndex = 0;
            this.databaseTabControl.Size = new System.Drawing.Size(510, 266);
            this.databaseTabControl.TabIndex = 65;
            // 
            // baseTabPage
            // 
            this.baseTabPage.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.baseTabPage.Controls.Add(this.groupBox1);
            this.baseTabPage.Controls.Add(this.deployInfoListBox);
            this.baseTabPage.Controls.Add(this.PreviousButton);
            this.baseTabPage.Controls.Add(this.NextButton);
            this.baseTabPage.Location = new System.Drawing.Point(4, 21);
            this.baseTabPage.Name = "baseTabPage";
            this.baseTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.baseTabPage.Size = new System.Drawing.Size(502, 241);
            this.baseTabPage.TabIndex = 0;
            this.baseTabPage.Text = "基本配置";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.GuiderTips);
            this.groupBox1.Location = new System.Drawing.Point(8, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(485, 104);
            this.groupBox1.TabIndex = 26;
            this.groupBox1.TabStop = false;
            // 
            // GuiderTips
            // 
            this.GuiderTips.BackColor = System.Drawing.Color.White;
            this.GuiderTips.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.GuiderTips.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GuiderTips.Location = new System.Drawing.Point(3, 17);
            this.GuiderTips.Name = "GuiderTips";
            this.GuiderTips.ReadOnly = true;
            this.GuiderTips.Size = new System.Drawing.Size(479, 84);
            this.GuiderTips.TabIndex = 24;
            this.GuiderTips.Text = "请根据向导一步步操作：\n\n基本配置为适合合大多数用户的典型配置。使用该典型配置请先在本机安装SQL数据库。高级功能请选择高级配置进行操作。\n通过按钮一步步进行操作";
            // 
            // deployInfoListBox
            // 
            this.deployInfoListBox.FormattingEnabled = true;
            this.deployInfoListBox.ItemHeight = 12;
            this.deployInfoListBox.Location = new System.Drawing.Point(8, 113);
            this.deployInfoListBox.Name = "deployInfoListBox";
            this.deployInfoListBox.Size = new System.Drawing.Size(485, 88);
            this.deployInfoListBox.TabIndex = 25;
            // 
            // PreviousButton
            // 
            this.PreviousButton.Enabled = false;
            this.PreviousButton.Location = new System.Drawing.Point(287, 207);
            this.PreviousButton.Name = "PreviousButton";
            this.PreviousButton.Size = new System.Drawing.Size(87, 23);
            this.PreviousButton.TabIndex = 22;
            this.PreviousButton.Text = "上一步(&P)";
            this.PreviousButton.UseVisualStyleBackColor = true;
            this.PreviousButton.Click += new System.EventHandler(this.PreviousButton_Click);
            // 
            // NextButton
            // 
            this.NextButton.Location = new System.Drawing.Point(403, 207);
            this.NextButton.Name = "NextButton";
            this.NextButton.Size = new System.Drawing.Size(87, 23);
            this.NextButton.TabIndex = 21;
            this.NextButton.Text = "下一步(&N)";
            this.NextButton.UseVisualStyleBackColor = true;
            this.NextButton.Click += new System.EventHandler(this.NextButton_Click);
            // 
            // advanceTabPage
            // 
            this.advanceTabPage.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.advanceTabPage.Controls.Add(this.connectDatabaseGroupBox);
            this.advanceTabPage.Controls.Add(this.connectServiceGroupBox);
            this.advanceTabPage.Location = new System.Drawing.Point(4, 21);
            this.advanceTabPage.Name = "advanceTabPage";
            this.advanceTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.advanceTabPage.Size = new System.Drawing.Size(502, 241);
            this.advanceTabPage.TabIndex = 1;
            this.advanceTabPage.Text = "高级配置";
            // 
            // statueBackgroundWorker
            // 
            this.statueBackgroundWorker.WorkerReportsProgress = true;
            this.statueBackgroundWorker.WorkerSupportsCancellation = true;
            this.statueBackgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.statueBackgroundWorker_DoWork);
            this.statueBackgroundWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.statueBackgroundWorker_ProgressChanged);
            // 
            // operateBackgroundWorker
            // 
            this.operateBackgroundWorker.WorkerReportsProgress = true;
            this.operateBackgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.operateBackgroundWorker_DoWork);
            this.operateBackgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.operateBackgroundWorker_RunWorkerCompleted);
            this.operateBackgroundWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.operateBackgroundWorker_ProgressChanged);
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.operateToolStripLabel,
            this.emptyToolStripLabel,
            this.toolStripProgressBar,
            this.toolStripSeparator1});
            this.statusStrip.Location = new System.Drawing.Point(0, 450);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size(515, 23);
            this.statusStrip.TabIndex = 69;
            this.statusStrip.Text = "statusStrip1";
            // 
            // operateToolStripLabel
            // 
            this.operateToolStripLabel.Name = "operateToolStripLabel";
            this.operateToolStripLabel.Size = new System.Drawing.Size(119, 21);
            this.operateToolStripLabel.Text = "                   ";
            // 
            // emptyToolStripLabel
            // 
            this.emptyToolStripLabel.Name = "emptyToolStripLabel";
            this.emptyToolStripLabel.Size = new System.Drawing.Size(35, 21);
            this.emptyToolStripLabel.Text = "     ";
            // 
            // toolStripProgressBar
            // 
            this.toolStripProgressBar.Name = "toolStripProgressBar";
            this.toolStripProgressBar.Size = new System.Drawing.Size(240, 22);
            this.toolStripProgressBar.Visible = false;
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 23);
            // 
            // DbConnect
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(515, 473);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.flowLayoutPanel1);
            this.Name = "DbConnect";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "SQL数据库配置 - RAMS";
            this.Load += new System.EventHandler(this.DbConnect_Load);
            this.sqlPanel.ResumeLayout(false);
            this.sqlPanel.PerformLayout();
            this.connectServiceGroupBox.ResumeLayout(false);
            this.connectServiceGroupBox.PerformLayout();
            this.databasePanel.ResumeLayout(false);
            this.databasePanel.PerformLayout();
            this.connectDatabaseGroupBox.ResumeLayout(false);
            this.filePanel.ResumeLayout(false);
            this.filePanel.PerformLayout();
            this.createGroupBox.ResumeLayout(false);
            this.createGroupBox.PerformLayout();
            this.applyPanel.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.databaseTabControl.ResumeLayout(false);
            this.baseTabPage.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.advanceTabPage.ResumeLayout(false);
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ToolTip serverNameToolTip;
        private System.Windows.Forms.Label serviceNameLabel;
        private System.Windows.Forms.ComboBox serviceNameComboBox;
        private System.Windows.Forms.Panel sqlPanel;
        private System.Windows.Forms.CheckBox savePasswordCheckBox;
        private System.Windows.Forms.TextBox passwordTextBox;
        private System.Windows.Forms.TextBox userNameTextBox;
        private System.Windows.Forms.Label passwordLabel;
        private System.Windows.Forms.Label userNameLabel;
        private System.Windows.Forms.Label auLabel;
        private System.Windows.Forms.ComboBox CheckComboBox;
        private System.Windows.Forms.GroupBox connectServiceGroupBox;
        private System.Windows.Forms.Panel databasePanel;
        private System.Windows.Forms.RadioButton selectDatabaseRadioButton;
        private System.Windows.Forms.ComboBox databaseComboBox;
        private System.Windows.Forms.RadioButton createNewDatabaseRadioButton;
        private System.Windows.Forms.GroupBox connectDatabaseGroupBox;
        private System.Windows.Forms.TextBox newDatabaseNameTextBox;
        private System.Windows.Forms.Label nameLabel;
        private System.Windows.Forms.RadioButton appendDatabaseRadioButton;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Panel filePanel;
        private System.Windows.Forms.Button dataBrowseButton;
        private System.Windows.Forms.TextBox databasePathTextBox;
        private System.Windows.Forms.RadioButton addNewDatabaseRadioButton;
        private System.Windows.Forms.Button createButton;
        private System.Windows.Forms.GroupBox createGroupBox;
        private System.Windows.Forms.Button testConnectButton;
        private System.Windows.Forms.Button applyButton;
        private System.Windows.Forms.Button exitButton;
        private System.Windows.Forms.Panel applyPanel;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.ComponentModel.BackgroundWorker statueBackgroundWorker;
        private System.ComponentModel.BackgroundWorker operateBackgroundWorker;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripLabel operateToolStripLabel;
        private System.Windows.Forms.ToolStripLabel emptyToolStripLabel;
        private System.Windows.Forms.ToolStripProgressBar toolStripProgressBar;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.TabControl databaseTabControl;
        private System.Windows.Forms.TabPage baseTabPage;
        private System.Windows.Forms.TabPage advanceTabPage;
        private System.Windows.Forms.Button NextButton;
        private System.Windows.Forms.ListBox deployInfoListBox;
        private System.Windows.Forms.RichTextBox GuiderTips;
        private System.Windows.Forms.Button PreviousButton;
        private System.Windows.Forms.GroupBox groupBox1;
    }
}
