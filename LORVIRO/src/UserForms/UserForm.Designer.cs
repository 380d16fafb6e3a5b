namespace LORVIRO.UserForms
{
    partial class UserForm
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.userTabControl = new System.Windows.Forms.TabControl();
            this.baseUserInfoTabPage = new System.Windows.Forms.TabPage();
            this.invalidDateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.invalidDateLabel = new System.Windows.Forms.Label();
            this.validDateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.validDateLabel = new System.Windows.Forms.Label();
            this.remoteEnrollCompleteButton = new System.Windows.Forms.Button();
            this.remoteCardButton = new System.Windows.Forms.Button();
            this.remoteFpButton = new System.Windows.Forms.Button();
            this.captureImageButton = new System.Windows.Forms.Button();
            this.enrollFpButton = new System.Windows.Forms.Button();
            this.statusFlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.authorityComboBox = new System.Windows.Forms.ComboBox();
            this.totalConsumptionLabel = new System.Windows.Forms.Label();
            this.authorityLabel = new System.Windows.Forms.Label();
            this.attTypeTipLabel = new System.Windows.Forms.Label();
            this.attTypeComboBox = new System.Windows.Forms.ComboBox();
            this.deviceAccessLabel = new System.Windows.Forms.Label();
            this.straightLine1 = new RIMS.Controls.StraightLine();
            this.passwordLabel = new System.Windows.Forms.Label();
            this.cardNoLabel = new System.Windows.Forms.Label();
            this.passwordTextBox = new System.Windows.Forms.TextBox();
            this.totalConsumptionNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.dinNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.cardNoTextBox = new System.Windows.Forms.TextBox();
            this.deptLabel = new System.Windows.Forms.Label();
            this.dinLabel = new System.Windows.Forms.Label();
            this.deptTreeView = new System.Windows.Forms.TreeView();
            this.pictureButton = new System.Windows.Forms.Button();
            this.pictureContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.changePictureToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.removePictureToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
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
            this.userDeviceParamPanel = new System.Windows.Forms.Panel();
            this.dtp_InvalidDate = new System.Windows.Forms.DateTimePicker();
            this.nud_Department = new System.Windows.Forms.NumericUpDown();
            this.nud_AccessTimeZone = new System.Windows.Forms.NumericUpDown();
            this.lbl_DefaultParam = new System.Windows.Forms.Label();
            this.chk_UseUserGroupVM = new System.Windows.Forms.CheckBox();
            this.straightLine2 = new RIMS.Controls.StraightLine();
            this.chk_UseUserGroupACTZ = new System.Windows.Forms.CheckBox();
            this.lbl_AttType = new System.Windows.Forms.Label();
            this.chk_ValidityPeriod = new System.Windows.Forms.CheckBox();
            this.nud_AttType = new System.Windows.Forms.NumericUpDown();
            this.chk_AccessControl2 = new System.Windows.Forms.CheckBox();
            this.lbl_Department = new System.Windows.Forms.Label();
            this.chk_AccessControl1 = new System.Windows.Forms.CheckBox();
            this.lbl_InvalidDate = new System.Windows.Forms.Label();
            this.lbl_UserGroup = new System.Windows.Forms.Label();
            this.nud_UserGroup = new System.Windows.Forms.NumericUpDown();
            this.dtp_ValidDate = new System.Windows.Forms.DateTimePicker();
            this.lbl_AccessTimeZone = new System.Windows.Forms.Label();
            this.lbl_ValidDate = new System.Windows.Forms.Label();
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
            this.cmdToolStrip = new LORVIRO.Controls.UserCmdToolStrip();
            this.remoteEnrollBackgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.getEnrollBackgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.userTabControl.SuspendLayout();
            this.baseUserInfoTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.totalConsumptionNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dinNumericUpDown)).BeginInit();
            this.pictureContextMenuStrip.SuspendLayout();
            this.userExTabPage.SuspendLayout();
            this.userDeviceParamPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nud_Department)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_AccessTimeZone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_AttType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_UserGroup)).BeginInit();
            this.attRuleTabPage.SuspendLayout();
            this.SuspendLayout();
            // 
            // userTabControl
            // 
            this.userTabControl.Controls.Add(this.baseUserInfoTabPage);
            this.userTabControl.Controls.Add(this.userExTabPage);
            this.userTabControl.Controls.Add(this.attRuleTabPage);
            this.userTabControl.Location = new System.Drawing.Point(12, 12);
            this.userTabControl.Name = "userTabControl";
            this.userTabControl.SelectedIndex = 0;
            this.userTabControl.Size = new System.Drawing.Size(637, 342);
            this.userTabControl.TabIndex = 18;
            // 
            // baseUserInfoTabPage
            // 
            this.baseUserInfoTabPage.Controls.Add(this.invalidDateTimePicker);
            this.baseUserInfoTabPage.Controls.Add(this.invalidDateLabel);
            this.baseUserInfoTabPage.Controls.Add(this.validDateTimePicker);
            this.baseUserInfoTabPage.Controls.Add(this.validDateLabel);
            this.baseUserInfoTabPage.Controls.Add(this.remoteEnrollCompleteButton);
            this.baseUserInfoTabPage.Controls.Add(this.remoteCardButton);
            this.baseUserInfoTabPage.Controls.Add(this.remoteFpButton);
            this.baseUserInfoTabPage.Controls.Add(this.captureImageButton);
            this.baseUserInfoTabPage.Controls.Add(this.enrollFpButton);
            this.baseUserInfoTabPage.Controls.Add(this.statusFlowLayoutPanel);
            this.baseUserInfoTabPage.Controls.Add(this.authorityComboBox);
            this.baseUserInfoTabPage.Controls.Add(this.totalConsumptionLabel);
            this.baseUserInfoTabPage.Controls.Add(this.authorityLabel);
            this.baseUserInfoTabPage.Controls.Add(this.attTypeTipLabel);
            this.baseUserInfoTabPage.Controls.Add(this.attTypeComboBox);
            this.baseUserInfoTabPage.Controls.Add(this.deviceAccessLabel);
            this.baseUserInfoTabPage.Controls.Add(this.straightLine1);
            this.baseUserInfoTabPage.Controls.Add(this.passwordLabel);
            this.baseUserInfoTabPage.Controls.Add(this.cardNoLabel);
            this.baseUserInfoTabPage.Controls.Add(this.passwordTextBox);
            this.baseUserInfoTabPage.Controls.Add(this.totalConsumptionNumericUpDown);
            this.baseUserInfoTabPage.Controls.Add(this.dinNumericUpDown);
            this.baseUserInfoTabPage.Controls.Add(this.cardNoTextBox);
            this.baseUserInfoTabPage.Controls.Add(this.deptLabel);
            this.baseUserInfoTabPage.Controls.Add(this.dinLabel);
            this.baseUserInfoTabPage.Controls.Add(this.deptTreeView);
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
            this.baseUserInfoTabPage.Size = new System.Drawing.Size(629, 316);
            this.baseUserInfoTabPage.TabIndex = 0;
            this.baseUserInfoTabPage.Text = "基本信息";
            this.baseUserInfoTabPage.UseVisualStyleBackColor = true;
            // 
            // invalidDateTimePicker
            // 
            this.invalidDateTimePicker.CustomFormat = "yyyy-MM-dd HH:mm";
            this.invalidDateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.invalidDateTimePicker.Location = new System.Drawing.Point(473, 261);
            this.invalidDateTimePicker.Name = "invalidDateTimePicker";
            this.invalidDateTimePicker.Size = new System.Drawing.Size(152, 21);
            this.invalidDateTimePicker.TabIndex = 342;
            this.invalidDateTimePicker.ValueChanged += new System.EventHandler(this.invalidDateTimePicker_ValueChanged);
            // 
            // invalidDateLabel
            // 
            this.invalidDateLabel.AutoSize = true;
            this.invalidDateLabel.Location = new System.Drawing.Point(409, 264);
            this.invalidDateLabel.Name = "invalidDateLabel";
            this.invalidDateLabel.Size = new System.Drawing.Size(59, 12);
            this.invalidDateLabel.TabIndex = 341;
            this.invalidDateLabel.Text = "失效日期:";
            // 
            // validDateTimePicker
            // 
            this.validDateTimePicker.CustomFormat = "yyyy-MM-dd HH:mm";
            this.validDateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.validDateTimePicker.Location = new System.Drawing.Point(473, 233);
            this.validDateTimePicker.Name = "validDateTimePicker";
            this.validDateTimePicker.Size = new System.Drawing.Size(152, 21);
            this.validDateTimePicker.TabIndex = 340;
            this.validDateTimePicker.ValueChanged += new System.EventHandler(this.validDateTimePicker_ValueChanged);
            // 
            // validDateLabel
            // 
            this.validDateLabel.AutoSize = true;
            this.validDateLabel.Location = new System.Drawing.Point(409, 237);
            this.validDateLabel.Name = "validDateLabel";
            this.validDateLabel.Size = new System.Drawing.Size(59, 12);
            this.validDateLabel.TabIndex = 339;
            this.validDateLabel.Text = "生效日期:";
            // 
            // remoteEnrollCompleteButton
            // 
            this.remoteEnrollCompleteButton.Location = new System.Drawing.Point(6, 287);
            this.remoteEnrollCompleteButton.Name = "remoteEnrollCompleteButton";
            this.remoteEnrollCompleteButton.Size = new System.Drawing.Size(127, 21);
            this.remoteEnrollCompleteButton.TabIndex = 338;
            this.remoteEnrollCompleteButton.Tag = "RemoteEnroll";
            this.remoteEnrollCompleteButton.Text = "远程登记完成";
            this.remoteEnrollCompleteButton.UseVisualStyleBackColor = true;
            this.remoteEnrollCompleteButton.Visible = false;
            this.remoteEnrollCompleteButton.Click += new System.EventHandler(this.remoteEnrollCompleteButton_Click);
            // 
            // remoteCardButton
            // 
            this.remoteCardButton.Location = new System.Drawing.Point(6, 259);
            this.remoteCardButton.Name = "remoteCardButton";
            this.remoteCardButton.Size = new System.Drawing.Size(127, 21);
            this.remoteCardButton.TabIndex = 338;
            this.remoteCardButton.Tag = "RemoteEnroll";
            this.remoteCardButton.Text = "远程登记卡片";
            this.remoteCardButton.UseVisualStyleBackColor = true;
            this.remoteCardButton.Visible = false;
            this.remoteCardButton.Click += new System.EventHandler(this.remoteCardButton_Click);
            // 
            // remoteFpButton
            // 
            this.remoteFpButton.Location = new System.Drawing.Point(6, 233);
            this.remoteFpButton.Name = "remoteFpButton";
            this.remoteFpButton.Size = new System.Drawing.Size(127, 21);
            this.remoteFpButton.TabIndex = 338;
            this.remoteFpButton.Tag = "RemoteEnroll";
            this.remoteFpButton.Text = "远程登记指纹";
            this.remoteFpButton.UseVisualStyleBackColor = true;
            this.remoteFpButton.Visible = false;
            this.remoteFpButton.Click += new System.EventHandler(this.remoteFpButton_Click);
            // 
            // captureImageButton
            // 
            this.captureImageButton.Location = new System.Drawing.Point(530, 115);
            this.captureImageButton.Name = "captureImageButton";
            this.captureImageButton.Size = new System.Drawing.Size(93, 21);
            this.captureImageButton.TabIndex = 337;
            this.captureImageButton.Text = "捕捉照片";
            this.captureImageButton.UseVisualStyleBackColor = true;
            this.captureImageButton.Click += new System.EventHandler(this.captureImageButton_Click);
            // 
            // enrollFpButton
            // 
            this.enrollFpButton.Location = new System.Drawing.Point(530, 84);
            this.enrollFpButton.Name = "enrollFpButton";
            this.enrollFpButton.Size = new System.Drawing.Size(93, 21);
            this.enrollFpButton.TabIndex = 337;
            this.enrollFpButton.Text = "添加照片";
            this.enrollFpButton.UseVisualStyleBackColor = true;
            this.enrollFpButton.Click += new System.EventHandler(this.enrollFpButton_Click);
            // 
            // statusFlowLayoutPanel
            // 
            this.statusFlowLayoutPanel.AutoSize = true;
            this.statusFlowLayoutPanel.BackColor = System.Drawing.Color.Transparent;
            this.statusFlowLayoutPanel.Location = new System.Drawing.Point(541, 6);
            this.statusFlowLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.statusFlowLayoutPanel.Name = "statusFlowLayoutPanel";
            this.statusFlowLayoutPanel.Size = new System.Drawing.Size(85, 16);
            this.statusFlowLayoutPanel.TabIndex = 336;
            // 
            // authorityComboBox
            // 
            this.authorityComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.authorityComboBox.FormattingEnabled = true;
            this.authorityComboBox.Location = new System.Drawing.Point(237, 261);
            this.authorityComboBox.Name = "authorityComboBox";
            this.authorityComboBox.Size = new System.Drawing.Size(165, 20);
            this.authorityComboBox.TabIndex = 335;
            // 
            // totalConsumptionLabel
            // 
            this.totalConsumptionLabel.AutoSize = true;
            this.totalConsumptionLabel.Location = new System.Drawing.Point(136, 292);
            this.totalConsumptionLabel.Name = "totalConsumptionLabel";
            this.totalConsumptionLabel.Size = new System.Drawing.Size(41, 12);
            this.totalConsumptionLabel.TabIndex = 334;
            this.totalConsumptionLabel.Text = " 计次:";
            this.totalConsumptionLabel.Visible = false;
            // 
            // authorityLabel
            // 
            this.authorityLabel.AutoSize = true;
            this.authorityLabel.Location = new System.Drawing.Point(139, 264);
            this.authorityLabel.Name = "authorityLabel";
            this.authorityLabel.Size = new System.Drawing.Size(35, 12);
            this.authorityLabel.TabIndex = 334;
            this.authorityLabel.Text = "权限:";
            // 
            // attTypeTipLabel
            // 
            this.attTypeTipLabel.AutoSize = true;
            this.attTypeTipLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(124)))), ((int)(((byte)(255)))));
            this.attTypeTipLabel.Location = new System.Drawing.Point(429, 148);
            this.attTypeTipLabel.Name = "attTypeTipLabel";
            this.attTypeTipLabel.Size = new System.Drawing.Size(0, 12);
            this.attTypeTipLabel.TabIndex = 21;
            // 
            // attTypeComboBox
            // 
            this.attTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.attTypeComboBox.FormattingEnabled = true;
            this.attTypeComboBox.Items.AddRange(new object[] {
            "时间段",
            "班次",
            "班组"});
            this.attTypeComboBox.Location = new System.Drawing.Point(238, 145);
            this.attTypeComboBox.Name = "attTypeComboBox";
            this.attTypeComboBox.Size = new System.Drawing.Size(67, 20);
            this.attTypeComboBox.TabIndex = 5;
            this.attTypeComboBox.SelectedIndexChanged += new System.EventHandler(this.attTypeComboBox_SelectedIndexChanged);
            // 
            // deviceAccessLabel
            // 
            this.deviceAccessLabel.AutoSize = true;
            this.deviceAccessLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(124)))), ((int)(((byte)(255)))));
            this.deviceAccessLabel.Location = new System.Drawing.Point(140, 180);
            this.deviceAccessLabel.Name = "deviceAccessLabel";
            this.deviceAccessLabel.Size = new System.Drawing.Size(53, 12);
            this.deviceAccessLabel.TabIndex = 19;
            this.deviceAccessLabel.Text = "设备访问";
            // 
            // straightLine1
            // 
            this.straightLine1.BackColor = System.Drawing.Color.Transparent;
            this.straightLine1.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.straightLine1.LineType = RIMS.Controls.StraightLineTypes.Horizontal;
            this.straightLine1.Location = new System.Drawing.Point(199, 174);
            this.straightLine1.Name = "straightLine1";
            this.straightLine1.Size = new System.Drawing.Size(204, 23);
            this.straightLine1.TabIndex = 18;
            this.straightLine1.Text = "straightLine1";
            // 
            // passwordLabel
            // 
            this.passwordLabel.AutoSize = true;
            this.passwordLabel.Location = new System.Drawing.Point(139, 237);
            this.passwordLabel.Name = "passwordLabel";
            this.passwordLabel.Size = new System.Drawing.Size(35, 12);
            this.passwordLabel.TabIndex = 0;
            this.passwordLabel.Text = "密码:";
            // 
            // cardNoLabel
            // 
            this.cardNoLabel.AutoSize = true;
            this.cardNoLabel.Location = new System.Drawing.Point(139, 208);
            this.cardNoLabel.Name = "cardNoLabel";
            this.cardNoLabel.Size = new System.Drawing.Size(59, 12);
            this.cardNoLabel.TabIndex = 0;
            this.cardNoLabel.Text = "卡片号码:";
            // 
            // passwordTextBox
            // 
            this.passwordTextBox.Location = new System.Drawing.Point(238, 232);
            this.passwordTextBox.MaxLength = 8;
            this.passwordTextBox.Name = "passwordTextBox";
            this.passwordTextBox.Size = new System.Drawing.Size(165, 21);
            this.passwordTextBox.TabIndex = 8;
            this.passwordTextBox.TextChanged += new System.EventHandler(this.passwordTextBox_TextChanged);
            // 
            // totalConsumptionNumericUpDown
            // 
            this.totalConsumptionNumericUpDown.Location = new System.Drawing.Point(237, 290);
            this.totalConsumptionNumericUpDown.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.totalConsumptionNumericUpDown.Name = "totalConsumptionNumericUpDown";
            this.totalConsumptionNumericUpDown.Size = new System.Drawing.Size(165, 21);
            this.totalConsumptionNumericUpDown.TabIndex = 1;
            this.totalConsumptionNumericUpDown.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.totalConsumptionNumericUpDown.Visible = false;
            this.totalConsumptionNumericUpDown.Leave += new System.EventHandler(this.dinNumericUpDown_Leave);
            // 
            // dinNumericUpDown
            // 
            this.dinNumericUpDown.Location = new System.Drawing.Point(238, 34);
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
            this.dinNumericUpDown.Size = new System.Drawing.Size(165, 21);
            this.dinNumericUpDown.TabIndex = 1;
            this.BaseFormToolTip.SetToolTip(this.dinNumericUpDown, "1~999999999999999999 Compatible");
            this.dinNumericUpDown.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.dinNumericUpDown.Leave += new System.EventHandler(this.dinNumericUpDown_Leave);
            // 
            // cardNoTextBox
            // 
            this.cardNoTextBox.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.cardNoTextBox.Location = new System.Drawing.Point(238, 203);
            this.cardNoTextBox.MaxLength = 10;
            this.cardNoTextBox.Name = "cardNoTextBox";
            this.cardNoTextBox.Size = new System.Drawing.Size(165, 21);
            this.cardNoTextBox.TabIndex = 7;
            this.cardNoTextBox.TextChanged += new System.EventHandler(this.cardNoTextBox_TextChanged);
            // 
            // deptLabel
            // 
            this.deptLabel.AutoSize = true;
            this.deptLabel.Location = new System.Drawing.Point(139, 9);
            this.deptLabel.Name = "deptLabel";
            this.deptLabel.Size = new System.Drawing.Size(35, 12);
            this.deptLabel.TabIndex = 0;
            this.deptLabel.Text = "部门:";
            // 
            // dinLabel
            // 
            this.dinLabel.AutoSize = true;
            this.dinLabel.Location = new System.Drawing.Point(139, 37);
            this.dinLabel.Name = "dinLabel";
            this.dinLabel.Size = new System.Drawing.Size(59, 12);
            this.dinLabel.TabIndex = 0;
            this.dinLabel.Text = "登记号码:";
            // 
            // deptTreeView
            // 
            this.deptTreeView.Location = new System.Drawing.Point(6, 6);
            this.deptTreeView.Name = "deptTreeView";
            this.deptTreeView.Size = new System.Drawing.Size(127, 215);
            this.deptTreeView.TabIndex = 10;
            this.deptTreeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.deptTreeView_AfterSelect);
            // 
            // pictureButton
            // 
            this.pictureButton.ContextMenuStrip = this.pictureContextMenuStrip;
            this.pictureButton.Image = global::LORVIRO.Res.Images.NoPicture;
            this.pictureButton.Location = new System.Drawing.Point(431, 26);
            this.pictureButton.Name = "pictureButton";
            this.pictureButton.Size = new System.Drawing.Size(90, 111);
            this.pictureButton.TabIndex = 9;
            this.BaseFormToolTip.SetToolTip(this.pictureButton, "头像尺寸推荐为宽480像素、高640像素");
            this.pictureButton.UseVisualStyleBackColor = true;
            this.pictureButton.Click += new System.EventHandler(this.pictureButton_Click);
            // 
            // pictureContextMenuStrip
            // 
            this.pictureContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.changePictureToolStripMenuItem,
            this.removePictureToolStripMenuItem});
            this.pictureContextMenuStrip.Name = "pictureContextMenuStrip";
            this.pictureContextMenuStrip.Size = new System.Drawing.Size(101, 48);
            this.pictureContextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.pictureContextMenuStrip_Opening);
            // 
            // changePictureToolStripMenuItem
            // 
            this.changePictureToolStripMenuItem.Image = global::LORVIRO.Res.Images.UserCardFolder_16;
            this.changePictureToolStripMenuItem.Name = "changePictureToolStripMenuItem";
            this.changePictureToolStripMenuItem.Size = new System.Drawing.Size(100, 22);
            this.changePictureToolStripMenuItem.Text = "更换";
            this.changePictureToolStripMenuItem.Click += new System.EventHandler(this.changePictureToolStripMenuItem_Click);
            // 
            // removePictureToolStripMenuItem
            // 
            this.removePictureToolStripMenuItem.Image = global::LORVIRO.Res.Images.Recycle_16;
            this.removePictureToolStripMenuItem.Name = "removePictureToolStripMenuItem";
            this.removePictureToolStripMenuItem.Size = new System.Drawing.Size(100, 22);
            this.removePictureToolStripMenuItem.Text = "移除";
            this.removePictureToolStripMenuItem.Click += new System.EventHandler(this.removePictureToolStripMenuItem_Click);
            // 
            // usernameLabel
            // 
            this.usernameLabel.AutoSize = true;
            this.usernameLabel.Location = new System.Drawing.Point(139, 65);
            this.usernameLabel.Name = "usernameLabel";
            this.usernameLabel.Size = new System.Drawing.Size(35, 12);
            this.usernameLabel.TabIndex = 0;
            this.usernameLabel.Text = "姓名:";
            // 
            // attTypeValueComboBox
            // 
            this.attTypeValueComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.attTypeValueComboBox.FormattingEnabled = true;
            this.attTypeValueComboBox.Location = new System.Drawing.Point(311, 145);
            this.attTypeValueComboBox.Name = "attTypeValueComboBox";
            this.attTypeValueComboBox.Size = new System.Drawing.Size(92, 20);
            this.attTypeValueComboBox.TabIndex = 6;
            this.attTypeValueComboBox.SelectedIndexChanged += new System.EventHandler(this.attTypeValueComboBox_SelectedIndexChanged);
            // 
            // sexComboBox
            // 
            this.sexComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.sexComboBox.FormattingEnabled = true;
            this.sexComboBox.Location = new System.Drawing.Point(238, 117);
            this.sexComboBox.Name = "sexComboBox";
            this.sexComboBox.Size = new System.Drawing.Size(165, 20);
            this.sexComboBox.TabIndex = 4;
            // 
            // deptTextBox
            // 
            this.deptTextBox.BackColor = System.Drawing.SystemColors.Window;
            this.deptTextBox.Enabled = false;
            this.deptTextBox.Location = new System.Drawing.Point(238, 6);
            this.deptTextBox.MaxLength = 64;
            this.deptTextBox.Name = "deptTextBox";
            this.deptTextBox.Size = new System.Drawing.Size(165, 21);
            this.deptTextBox.TabIndex = 333;
            // 
            // usernameTextBox
            // 
            this.usernameTextBox.Location = new System.Drawing.Point(238, 61);
            this.usernameTextBox.MaxLength = 24;
            this.usernameTextBox.Name = "usernameTextBox";
            this.usernameTextBox.Size = new System.Drawing.Size(165, 21);
            this.usernameTextBox.TabIndex = 2;
            this.usernameTextBox.Leave += new System.EventHandler(this.usernameTextBox_Leave);
            // 
            // pinTextBox
            // 
            this.pinTextBox.Location = new System.Drawing.Point(238, 89);
            this.pinTextBox.MaxLength = 64;
            this.pinTextBox.Name = "pinTextBox";
            this.pinTextBox.Size = new System.Drawing.Size(165, 21);
            this.pinTextBox.TabIndex = 3;
            // 
            // pinLabel
            // 
            this.pinLabel.AutoSize = true;
            this.pinLabel.Location = new System.Drawing.Point(139, 93);
            this.pinLabel.Name = "pinLabel";
            this.pinLabel.Size = new System.Drawing.Size(35, 12);
            this.pinLabel.TabIndex = 0;
            this.pinLabel.Text = "编号:";
            // 
            // defaultAttLabel
            // 
            this.defaultAttLabel.AutoSize = true;
            this.defaultAttLabel.Location = new System.Drawing.Point(139, 149);
            this.defaultAttLabel.Name = "defaultAttLabel";
            this.defaultAttLabel.Size = new System.Drawing.Size(59, 12);
            this.defaultAttLabel.TabIndex = 0;
            this.defaultAttLabel.Text = "默认考勤:";
            // 
            // genderLabel
            // 
            this.genderLabel.AutoSize = true;
            this.genderLabel.Location = new System.Drawing.Point(139, 121);
            this.genderLabel.Name = "genderLabel";
            this.genderLabel.Size = new System.Drawing.Size(35, 12);
            this.genderLabel.TabIndex = 0;
            this.genderLabel.Text = "性别:";
            // 
            // userExTabPage
            // 
            this.userExTabPage.Controls.Add(this.userDeviceParamPanel);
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
            this.userExTabPage.Size = new System.Drawing.Size(629, 316);
            this.userExTabPage.TabIndex = 1;
            this.userExTabPage.Text = "扩展信息";
            this.userExTabPage.UseVisualStyleBackColor = true;
            // 
            // userDeviceParamPanel
            // 
            this.userDeviceParamPanel.Controls.Add(this.dtp_InvalidDate);
            this.userDeviceParamPanel.Controls.Add(this.nud_Department);
            this.userDeviceParamPanel.Controls.Add(this.nud_AccessTimeZone);
            this.userDeviceParamPanel.Controls.Add(this.lbl_DefaultParam);
            this.userDeviceParamPanel.Controls.Add(this.chk_UseUserGroupVM);
            this.userDeviceParamPanel.Controls.Add(this.straightLine2);
            this.userDeviceParamPanel.Controls.Add(this.chk_UseUserGroupACTZ);
            this.userDeviceParamPanel.Controls.Add(this.lbl_AttType);
            this.userDeviceParamPanel.Controls.Add(this.chk_ValidityPeriod);
            this.userDeviceParamPanel.Controls.Add(this.nud_AttType);
            this.userDeviceParamPanel.Controls.Add(this.chk_AccessControl2);
            this.userDeviceParamPanel.Controls.Add(this.lbl_Department);
            this.userDeviceParamPanel.Controls.Add(this.chk_AccessControl1);
            this.userDeviceParamPanel.Controls.Add(this.lbl_InvalidDate);
            this.userDeviceParamPanel.Controls.Add(this.lbl_UserGroup);
            this.userDeviceParamPanel.Controls.Add(this.nud_UserGroup);
            this.userDeviceParamPanel.Controls.Add(this.dtp_ValidDate);
            this.userDeviceParamPanel.Controls.Add(this.lbl_AccessTimeZone);
            this.userDeviceParamPanel.Controls.Add(this.lbl_ValidDate);
            this.userDeviceParamPanel.Location = new System.Drawing.Point(0, 142);
            this.userDeviceParamPanel.Name = "userDeviceParamPanel";
            this.userDeviceParamPanel.Size = new System.Drawing.Size(629, 176);
            this.userDeviceParamPanel.TabIndex = 33;
            this.userDeviceParamPanel.Visible = false;
            // 
            // dtp_InvalidDate
            // 
            this.dtp_InvalidDate.CustomFormat = "yyyy-MM-dd HH:mm";
            this.dtp_InvalidDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtp_InvalidDate.Location = new System.Drawing.Point(392, 86);
            this.dtp_InvalidDate.Name = "dtp_InvalidDate";
            this.dtp_InvalidDate.Size = new System.Drawing.Size(152, 21);
            this.dtp_InvalidDate.TabIndex = 27;
            this.dtp_InvalidDate.ValueChanged += new System.EventHandler(this.dtp_InvalidDate_ValueChanged);
            // 
            // nud_Department
            // 
            this.nud_Department.Location = new System.Drawing.Point(392, 30);
            this.nud_Department.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.nud_Department.Name = "nud_Department";
            this.nud_Department.Size = new System.Drawing.Size(102, 21);
            this.nud_Department.TabIndex = 19;
            this.nud_Department.Visible = false;
            this.nud_Department.Click += new System.EventHandler(this.NumericUpDown_Click);
            this.nud_Department.Enter += new System.EventHandler(this.NumericUpDown_Enter);
            // 
            // nud_AccessTimeZone
            // 
            this.nud_AccessTimeZone.Location = new System.Drawing.Point(392, 57);
            this.nud_AccessTimeZone.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nud_AccessTimeZone.Name = "nud_AccessTimeZone";
            this.nud_AccessTimeZone.Size = new System.Drawing.Size(102, 21);
            this.nud_AccessTimeZone.TabIndex = 23;
            this.nud_AccessTimeZone.Click += new System.EventHandler(this.NumericUpDown_Click);
            this.nud_AccessTimeZone.Enter += new System.EventHandler(this.NumericUpDown_Enter);
            // 
            // lbl_DefaultParam
            // 
            this.lbl_DefaultParam.AutoSize = true;
            this.lbl_DefaultParam.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(124)))), ((int)(((byte)(255)))));
            this.lbl_DefaultParam.Location = new System.Drawing.Point(3, 13);
            this.lbl_DefaultParam.Name = "lbl_DefaultParam";
            this.lbl_DefaultParam.Size = new System.Drawing.Size(101, 12);
            this.lbl_DefaultParam.TabIndex = 14;
            this.lbl_DefaultParam.Text = "设备默认参数设置";
            // 
            // chk_UseUserGroupVM
            // 
            this.chk_UseUserGroupVM.AutoSize = true;
            this.chk_UseUserGroupVM.Location = new System.Drawing.Point(392, 112);
            this.chk_UseUserGroupVM.Name = "chk_UseUserGroupVM";
            this.chk_UseUserGroupVM.Size = new System.Drawing.Size(132, 16);
            this.chk_UseUserGroupVM.TabIndex = 32;
            this.chk_UseUserGroupVM.Text = "使用用户组识别模式";
            this.chk_UseUserGroupVM.UseVisualStyleBackColor = true;
            this.chk_UseUserGroupVM.Visible = false;
            // 
            // straightLine2
            // 
            this.straightLine2.BackColor = System.Drawing.Color.Transparent;
            this.straightLine2.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.straightLine2.LineType = RIMS.Controls.StraightLineTypes.Horizontal;
            this.straightLine2.Location = new System.Drawing.Point(103, 6);
            this.straightLine2.Name = "straightLine2";
            this.straightLine2.Size = new System.Drawing.Size(517, 23);
            this.straightLine2.TabIndex = 15;
            this.straightLine2.Text = "straightLine2";
            // 
            // chk_UseUserGroupACTZ
            // 
            this.chk_UseUserGroupACTZ.AutoSize = true;
            this.chk_UseUserGroupACTZ.Location = new System.Drawing.Point(392, 133);
            this.chk_UseUserGroupACTZ.Name = "chk_UseUserGroupACTZ";
            this.chk_UseUserGroupACTZ.Size = new System.Drawing.Size(132, 16);
            this.chk_UseUserGroupACTZ.TabIndex = 31;
            this.chk_UseUserGroupACTZ.Text = "使用用户组通行时区";
            this.chk_UseUserGroupACTZ.UseVisualStyleBackColor = true;
            this.chk_UseUserGroupACTZ.Visible = false;
            // 
            // lbl_AttType
            // 
            this.lbl_AttType.AutoSize = true;
            this.lbl_AttType.Location = new System.Drawing.Point(3, 32);
            this.lbl_AttType.Name = "lbl_AttType";
            this.lbl_AttType.Size = new System.Drawing.Size(71, 12);
            this.lbl_AttType.TabIndex = 16;
            this.lbl_AttType.Text = "时间段序号:";
            this.lbl_AttType.Visible = false;
            // 
            // chk_ValidityPeriod
            // 
            this.chk_ValidityPeriod.AutoSize = true;
            this.chk_ValidityPeriod.Location = new System.Drawing.Point(6, 112);
            this.chk_ValidityPeriod.Name = "chk_ValidityPeriod";
            this.chk_ValidityPeriod.Size = new System.Drawing.Size(108, 16);
            this.chk_ValidityPeriod.TabIndex = 30;
            this.chk_ValidityPeriod.Text = "启用用户有效期";
            this.chk_ValidityPeriod.UseVisualStyleBackColor = true;
            // 
            // nud_AttType
            // 
            this.nud_AttType.Location = new System.Drawing.Point(116, 30);
            this.nud_AttType.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nud_AttType.Name = "nud_AttType";
            this.nud_AttType.Size = new System.Drawing.Size(74, 21);
            this.nud_AttType.TabIndex = 17;
            this.nud_AttType.Visible = false;
            this.nud_AttType.Click += new System.EventHandler(this.NumericUpDown_Click);
            this.nud_AttType.Enter += new System.EventHandler(this.NumericUpDown_Enter);
            // 
            // chk_AccessControl2
            // 
            this.chk_AccessControl2.AutoSize = true;
            this.chk_AccessControl2.Location = new System.Drawing.Point(116, 133);
            this.chk_AccessControl2.Name = "chk_AccessControl2";
            this.chk_AccessControl2.Size = new System.Drawing.Size(42, 16);
            this.chk_AccessControl2.TabIndex = 29;
            this.chk_AccessControl2.Text = "锁2";
            this.chk_AccessControl2.UseVisualStyleBackColor = true;
            // 
            // lbl_Department
            // 
            this.lbl_Department.AutoSize = true;
            this.lbl_Department.Location = new System.Drawing.Point(299, 32);
            this.lbl_Department.Name = "lbl_Department";
            this.lbl_Department.Size = new System.Drawing.Size(83, 12);
            this.lbl_Department.TabIndex = 18;
            this.lbl_Department.Text = "设备部门序号:";
            this.lbl_Department.Visible = false;
            // 
            // chk_AccessControl1
            // 
            this.chk_AccessControl1.AutoSize = true;
            this.chk_AccessControl1.Location = new System.Drawing.Point(6, 133);
            this.chk_AccessControl1.Name = "chk_AccessControl1";
            this.chk_AccessControl1.Size = new System.Drawing.Size(42, 16);
            this.chk_AccessControl1.TabIndex = 28;
            this.chk_AccessControl1.Text = "锁1";
            this.chk_AccessControl1.UseVisualStyleBackColor = true;
            // 
            // lbl_InvalidDate
            // 
            this.lbl_InvalidDate.AutoSize = true;
            this.lbl_InvalidDate.Location = new System.Drawing.Point(299, 90);
            this.lbl_InvalidDate.Name = "lbl_InvalidDate";
            this.lbl_InvalidDate.Size = new System.Drawing.Size(59, 12);
            this.lbl_InvalidDate.TabIndex = 26;
            this.lbl_InvalidDate.Text = "失效日期:";
            // 
            // lbl_UserGroup
            // 
            this.lbl_UserGroup.AutoSize = true;
            this.lbl_UserGroup.Location = new System.Drawing.Point(3, 60);
            this.lbl_UserGroup.Name = "lbl_UserGroup";
            this.lbl_UserGroup.Size = new System.Drawing.Size(71, 12);
            this.lbl_UserGroup.TabIndex = 20;
            this.lbl_UserGroup.Text = "设备用户组:";
            // 
            // nud_UserGroup
            // 
            this.nud_UserGroup.Location = new System.Drawing.Point(116, 57);
            this.nud_UserGroup.Maximum = new decimal(new int[] {
            1023,
            0,
            0,
            0});
            this.nud_UserGroup.Name = "nud_UserGroup";
            this.nud_UserGroup.Size = new System.Drawing.Size(74, 21);
            this.nud_UserGroup.TabIndex = 21;
            this.nud_UserGroup.Click += new System.EventHandler(this.NumericUpDown_Click);
            this.nud_UserGroup.Enter += new System.EventHandler(this.NumericUpDown_Enter);
            // 
            // dtp_ValidDate
            // 
            this.dtp_ValidDate.CustomFormat = "yyyy-MM-dd HH:mm";
            this.dtp_ValidDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtp_ValidDate.Location = new System.Drawing.Point(116, 86);
            this.dtp_ValidDate.Name = "dtp_ValidDate";
            this.dtp_ValidDate.Size = new System.Drawing.Size(152, 21);
            this.dtp_ValidDate.TabIndex = 25;
            this.dtp_ValidDate.ValueChanged += new System.EventHandler(this.dtp_ValidDate_ValueChanged);
            // 
            // lbl_AccessTimeZone
            // 
            this.lbl_AccessTimeZone.AutoSize = true;
            this.lbl_AccessTimeZone.Location = new System.Drawing.Point(299, 60);
            this.lbl_AccessTimeZone.Name = "lbl_AccessTimeZone";
            this.lbl_AccessTimeZone.Size = new System.Drawing.Size(83, 12);
            this.lbl_AccessTimeZone.TabIndex = 22;
            this.lbl_AccessTimeZone.Text = "门禁通行时区:";
            // 
            // lbl_ValidDate
            // 
            this.lbl_ValidDate.AutoSize = true;
            this.lbl_ValidDate.Location = new System.Drawing.Point(3, 90);
            this.lbl_ValidDate.Name = "lbl_ValidDate";
            this.lbl_ValidDate.Size = new System.Drawing.Size(59, 12);
            this.lbl_ValidDate.TabIndex = 24;
            this.lbl_ValidDate.Text = "生效日期:";
            // 
            // birthdayDateTimePicker
            // 
            this.birthdayDateTimePicker.CustomFormat = "yyyy年MM月dd日";
            this.birthdayDateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.birthdayDateTimePicker.Location = new System.Drawing.Point(94, 37);
            this.birthdayDateTimePicker.Name = "birthdayDateTimePicker";
            this.birthdayDateTimePicker.Size = new System.Drawing.Size(110, 21);
            this.birthdayDateTimePicker.TabIndex = 5;
            // 
            // registerDatePicker
            // 
            this.registerDatePicker.CustomFormat = "yyyy年MM月dd日";
            this.registerDatePicker.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.registerDatePicker.Location = new System.Drawing.Point(94, 10);
            this.registerDatePicker.Name = "registerDatePicker";
            this.registerDatePicker.Size = new System.Drawing.Size(110, 21);
            this.registerDatePicker.TabIndex = 1;
            // 
            // registerLabel
            // 
            this.registerLabel.AutoSize = true;
            this.registerLabel.Location = new System.Drawing.Point(6, 13);
            this.registerLabel.Name = "registerLabel";
            this.registerLabel.Size = new System.Drawing.Size(59, 12);
            this.registerLabel.TabIndex = 0;
            this.registerLabel.Text = "入职日期:";
            // 
            // birthdayLabel
            // 
            this.birthdayLabel.AutoSize = true;
            this.birthdayLabel.Location = new System.Drawing.Point(6, 42);
            this.birthdayLabel.Name = "birthdayLabel";
            this.birthdayLabel.Size = new System.Drawing.Size(59, 12);
            this.birthdayLabel.TabIndex = 4;
            this.birthdayLabel.Text = "出生日期:";
            // 
            // idNumberLabel
            // 
            this.idNumberLabel.AutoSize = true;
            this.idNumberLabel.Location = new System.Drawing.Point(305, 41);
            this.idNumberLabel.Name = "idNumberLabel";
            this.idNumberLabel.Size = new System.Drawing.Size(47, 12);
            this.idNumberLabel.TabIndex = 6;
            this.idNumberLabel.Text = "证件号:";
            // 
            // titleLabel
            // 
            this.titleLabel.AutoSize = true;
            this.titleLabel.Location = new System.Drawing.Point(305, 14);
            this.titleLabel.Name = "titleLabel";
            this.titleLabel.Size = new System.Drawing.Size(35, 12);
            this.titleLabel.TabIndex = 2;
            this.titleLabel.Text = "职务:";
            // 
            // idNumberTextBox
            // 
            this.idNumberTextBox.Location = new System.Drawing.Point(394, 37);
            this.idNumberTextBox.MaxLength = 24;
            this.idNumberTextBox.Name = "idNumberTextBox";
            this.idNumberTextBox.Size = new System.Drawing.Size(130, 21);
            this.idNumberTextBox.TabIndex = 7;
            // 
            // titleTextBox
            // 
            this.titleTextBox.Location = new System.Drawing.Point(394, 10);
            this.titleTextBox.Name = "titleTextBox";
            this.titleTextBox.Size = new System.Drawing.Size(130, 21);
            this.titleTextBox.TabIndex = 3;
            // 
            // phoneNumberTextBox
            // 
            this.phoneNumberTextBox.Location = new System.Drawing.Point(94, 64);
            this.phoneNumberTextBox.Name = "phoneNumberTextBox";
            this.phoneNumberTextBox.Size = new System.Drawing.Size(174, 21);
            this.phoneNumberTextBox.TabIndex = 9;
            // 
            // homeAddressTextBox
            // 
            this.homeAddressTextBox.Location = new System.Drawing.Point(94, 118);
            this.homeAddressTextBox.Name = "homeAddressTextBox";
            this.homeAddressTextBox.Size = new System.Drawing.Size(386, 21);
            this.homeAddressTextBox.TabIndex = 13;
            // 
            // emailTextBox
            // 
            this.emailTextBox.Location = new System.Drawing.Point(94, 91);
            this.emailTextBox.Name = "emailTextBox";
            this.emailTextBox.Size = new System.Drawing.Size(174, 21);
            this.emailTextBox.TabIndex = 11;
            // 
            // phoneLabel
            // 
            this.phoneLabel.AutoSize = true;
            this.phoneLabel.Location = new System.Drawing.Point(6, 70);
            this.phoneLabel.Name = "phoneLabel";
            this.phoneLabel.Size = new System.Drawing.Size(59, 12);
            this.phoneLabel.TabIndex = 8;
            this.phoneLabel.Text = "联系电话:";
            // 
            // addressLabel
            // 
            this.addressLabel.AutoSize = true;
            this.addressLabel.Location = new System.Drawing.Point(6, 122);
            this.addressLabel.Name = "addressLabel";
            this.addressLabel.Size = new System.Drawing.Size(59, 12);
            this.addressLabel.TabIndex = 12;
            this.addressLabel.Text = "家庭住址:";
            // 
            // emailLabel
            // 
            this.emailLabel.AutoSize = true;
            this.emailLabel.Location = new System.Drawing.Point(6, 96);
            this.emailLabel.Name = "emailLabel";
            this.emailLabel.Size = new System.Drawing.Size(41, 12);
            this.emailLabel.TabIndex = 10;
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
            this.attRuleTabPage.Size = new System.Drawing.Size(629, 316);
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
            // cmdToolStrip
            // 
            this.cmdToolStrip.BackColor = System.Drawing.Color.Transparent;
            this.cmdToolStrip.Location = new System.Drawing.Point(253, 3);
            this.cmdToolStrip.Name = "cmdToolStrip";
            this.cmdToolStrip.Size = new System.Drawing.Size(212, 25);
            this.cmdToolStrip.TabIndex = 336;
            // 
            // remoteEnrollBackgroundWorker
            // 
            this.remoteEnrollBackgroundWorker.WorkerReportsProgress = true;
            this.remoteEnrollBackgroundWorker.WorkerSupportsCancellation = true;
            this.remoteEnrollBackgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.remoteEnrollBackgroundWorker_DoWork);
            this.remoteEnrollBackgroundWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.remoteEnrollBackgroundWorker_ProgressChanged);
            this.remoteEnrollBackgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.remoteEnrollBackgroundWorker_RunWorkerCompleted);
            // 
            // getEnrollBackgroundWorker
            // 
            this.getEnrollBackgroundWorker.WorkerReportsProgress = true;
            this.getEnrollBackgroundWorker.WorkerSupportsCancellation = true;
            this.getEnrollBackgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.getEnrollBackgroundWorker_DoWork);
            this.getEnrollBackgroundWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.getEnrollBackgroundWorker_ProgressChanged);
            this.getEnrollBackgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.getEnrollBackgroundWorker_RunWorkerCompleted);
            // 
            // UserForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.BackgroundImage = null;
            this.ClientSize = new System.Drawing.Size(661, 366);
            this.Controls.Add(this.cmdToolStrip);
            this.Controls.Add(this.userTabControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "UserForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "人员信息 - RIMS";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.UserForm_FormClosing);
            this.Load += new System.EventHandler(this.UserForm_Load);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.UserForm_KeyUp);
            this.userTabControl.ResumeLayout(false);
            this.baseUserInfoTabPage.ResumeLayout(false);
            this.baseUserInfoTabPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.totalConsumptionNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dinNumericUpDown)).EndInit();
            this.pictureContextMenuStrip.ResumeLayout(false);
            this.userExTabPage.ResumeLayout(false);
            this.userExTabPage.PerformLayout();
            this.userDeviceParamPanel.ResumeLayout(false);
            this.userDeviceParamPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nud_Department)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_AccessTimeZone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_AttType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_UserGroup)).EndInit();
            this.attRuleTabPage.ResumeLayout(false);
            this.attRuleTabPage.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl userTabControl;
        private System.Windows.Forms.TabPage baseUserInfoTabPage;
        private System.Windows.Forms.NumericUpDown dinNumericUpDown;
        private System.Windows.Forms.Label dinLabel;
        private System.Windows.Forms.Button pictureButton;
        private System.Windows.Forms.Label usernameLabel;
        private System.Windows.Forms.ComboBox attTypeValueComboBox;
        private System.Windows.Forms.ComboBox sexComboBox;
        private System.Windows.Forms.TextBox usernameTextBox;
        private System.Windows.Forms.TextBox pinTextBox;
        private System.Windows.Forms.Label pinLabel;
        private System.Windows.Forms.Label defaultAttLabel;
        private System.Windows.Forms.Label genderLabel;
        private System.Windows.Forms.TabPage userExTabPage;
        private System.Windows.Forms.DateTimePicker birthdayDateTimePicker;
        private System.Windows.Forms.DateTimePicker registerDatePicker;
        private System.Windows.Forms.Label registerLabel;
        private System.Windows.Forms.Label birthdayLabel;
        private System.Windows.Forms.Label idNumberLabel;
        private System.Windows.Forms.Label titleLabel;
        private System.Windows.Forms.TextBox idNumberTextBox;
        private System.Windows.Forms.TextBox titleTextBox;
        private System.Windows.Forms.TextBox phoneNumberTextBox;
        private System.Windows.Forms.TextBox homeAddressTextBox;
        private System.Windows.Forms.TextBox emailTextBox;
        private System.Windows.Forms.Label phoneLabel;
        private System.Windows.Forms.Label addressLabel;
        private System.Windows.Forms.Label emailLabel;
        private System.Windows.Forms.TabPage attRuleTabPage;
        private System.Windows.Forms.ComboBox weekendComboBox;
        private System.Windows.Forms.Label defaultWeekendLabel;
        private System.Windows.Forms.TreeView deptTreeView;
        private System.Windows.Forms.Label deptLabel;
        private System.Windows.Forms.TextBox deptTextBox;
        private System.Windows.Forms.Label passwordLabel;
        private System.Windows.Forms.Label cardNoLabel;
        private System.Windows.Forms.TextBox cardNoTextBox;
        private System.Windows.Forms.Label deviceAccessLabel;
        private RIMS.Controls.StraightLine straightLine1;
        private System.Windows.Forms.TextBox passwordTextBox;
        private System.Windows.Forms.ComboBox attTypeComboBox;
        private System.Windows.Forms.Label attTypeTipLabel;
        private System.Windows.Forms.ContextMenuStrip pictureContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem changePictureToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem removePictureToolStripMenuItem;
        private System.Windows.Forms.ComboBox attRulecListCmboBox;
        private System.Windows.Forms.Label attRuleLabel;
        private System.Windows.Forms.ComboBox authorityComboBox;
        private System.Windows.Forms.Label authorityLabel;
        private System.Windows.Forms.Label lbl_InvalidDate;
        private System.Windows.Forms.DateTimePicker dtp_InvalidDate;
        private System.Windows.Forms.DateTimePicker dtp_ValidDate;
        private System.Windows.Forms.Label lbl_ValidDate;
        private System.Windows.Forms.NumericUpDown nud_AccessTimeZone;
        private System.Windows.Forms.Label lbl_AccessTimeZone;
        private System.Windows.Forms.NumericUpDown nud_UserGroup;
        private System.Windows.Forms.Label lbl_UserGroup;
        private System.Windows.Forms.NumericUpDown nud_Department;
        private System.Windows.Forms.Label lbl_Department;
        private System.Windows.Forms.NumericUpDown nud_AttType;
        private System.Windows.Forms.Label lbl_AttType;
        private System.Windows.Forms.Label lbl_DefaultParam;
        private RIMS.Controls.StraightLine straightLine2;
        private System.Windows.Forms.CheckBox chk_UseUserGroupVM;
        private System.Windows.Forms.CheckBox chk_UseUserGroupACTZ;
        private System.Windows.Forms.CheckBox chk_ValidityPeriod;
        private System.Windows.Forms.CheckBox chk_AccessControl2;
        private System.Windows.Forms.CheckBox chk_AccessControl1;
        internal LORVIRO.Controls.UserCmdToolStrip cmdToolStrip;
        private System.Windows.Forms.Panel userDeviceParamPanel;
        private System.Windows.Forms.Label totalConsumptionLabel;
        private System.Windows.Forms.NumericUpDown totalConsumptionNumericUpDown;
        private System.Windows.Forms.FlowLayoutPanel statusFlowLayoutPanel;
        private System.Windows.Forms.Button enrollFpButton;
        private System.Windows.Forms.Button remoteCardButton;
        private System.Windows.Forms.Button remoteFpButton;
        private System.ComponentModel.BackgroundWorker remoteEnrollBackgroundWorker;
        private System.Windows.Forms.Button remoteEnrollCompleteButton;
        private System.ComponentModel.BackgroundWorker getEnrollBackgroundWorker;
        private System.Windows.Forms.Button captureImageButton;
        private System.Windows.Forms.DateTimePicker invalidDateTimePicker;
        private System.Windows.Forms.Label invalidDateLabel;
        private System.Windows.Forms.DateTimePicker validDateTimePicker;
        private System.Windows.Forms.Label validDateLabel;
    }
}
