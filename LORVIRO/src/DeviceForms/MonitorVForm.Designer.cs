namespace LORVIRO.DeviceForms
{
    partial class MonitorVForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MonitorVForm));
            this.backPanel = new System.Windows.Forms.Panel();
            this.settingPanel = new System.Windows.Forms.Panel();
            this.cancelButton = new System.Windows.Forms.Button();
            this.applyButton = new System.Windows.Forms.Button();
            this.screenSaverGroupBox = new System.Windows.Forms.GroupBox();
            this.saveCreenTextBox = new System.Windows.Forms.TextBox();
            this.screenSaverInfoTextBox = new System.Windows.Forms.TextBox();
            this.browseButton = new System.Windows.Forms.Button();
            this.infoLabel = new System.Windows.Forms.Label();
            this.waitLabel = new System.Windows.Forms.Label();
            this.addImageLabel = new System.Windows.Forms.Label();
            this.waitNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.minuteLabel = new System.Windows.Forms.Label();
            this.screenSaverCheckBox = new System.Windows.Forms.CheckBox();
            this.settinhGroupBox = new System.Windows.Forms.GroupBox();
            this.camerasComboBox = new System.Windows.Forms.ComboBox();
            this.monitoringRetryNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.changeBackgroudImageCheckBox = new System.Windows.Forms.CheckBox();
            this.retryLabel = new System.Windows.Forms.Label();
            this.monitoringSpanNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.recordCountCheckBox = new System.Windows.Forms.CheckBox();
            this.spanLabel = new System.Windows.Forms.Label();
            this.backgroundImageTextBox = new System.Windows.Forms.TextBox();
            this.recordsCountNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.cameraDeviceLabel = new System.Windows.Forms.Label();
            this.recordCountLabel = new System.Windows.Forms.Label();
            this.imageSizeComboBox = new System.Windows.Forms.ComboBox();
            this.imageLabel = new System.Windows.Forms.Label();
            this.backImageBrowseButton = new System.Windows.Forms.Button();
            this.capturePanel = new System.Windows.Forms.Panel();
            this.capturePictureBox = new System.Windows.Forms.PictureBox();
            this.userPicPanel = new System.Windows.Forms.Panel();
            this.userPictureBox = new System.Windows.Forms.PictureBox();
            this.deptLabel = new System.Windows.Forms.Label();
            this.nameLabel = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label7 = new System.Windows.Forms.Label();
            this.companyNameLabel = new System.Windows.Forms.Label();
            this.sexLabel = new System.Windows.Forms.Label();
            this.recordsDataGridView = new System.Windows.Forms.DataGridView();
            this.NameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DeptColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PINColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.placeLabel = new System.Windows.Forms.Label();
            this.attTypeLabel = new System.Windows.Forms.Label();
            this.timeLabel = new System.Windows.Forms.Label();
            this.verifyModeLabel = new System.Windows.Forms.Label();
            this.addRemarkButton = new System.Windows.Forms.Button();
            this.RemarkLabel = new System.Windows.Forms.Label();
            this.recordRemarkTextBox = new System.Windows.Forms.TextBox();
            this.cameraPanel = new System.Windows.Forms.Panel();
            this.videoSourcePlayer = new AForge.Controls.VideoSourcePlayer();
            this.datetimeLabel = new System.Windows.Forms.Label();
            this.monitorToolStrip = new System.Windows.Forms.ToolStrip();
            this.previousToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.nextToolStripSplitButton = new System.Windows.Forms.ToolStripSplitButton();
            this.settingToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.fullScreenToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.mainGroupBox = new System.Windows.Forms.GroupBox();
            this.datetimeTimer = new System.Windows.Forms.Timer(this.components);
            this.serverBackgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.backPanel.SuspendLayout();
            this.settingPanel.SuspendLayout();
            this.screenSaverGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.waitNumericUpDown)).BeginInit();
            this.settinhGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.monitoringRetryNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.monitoringSpanNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.recordsCountNumericUpDown)).BeginInit();
            this.capturePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.capturePictureBox)).BeginInit();
            this.userPicPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.userPictureBox)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.recordsDataGridView)).BeginInit();
            this.cameraPanel.SuspendLayout();
            this.monitorToolStrip.SuspendLayout();
            this.mainGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // backPanel
            // 
            this.backPanel.BackColor = System.Drawing.Color.Transparent;
            this.backPanel.Controls.Add(this.settingPanel);
            this.backPanel.Controls.Add(this.capturePanel);
            this.backPanel.Controls.Add(this.userPicPanel);
            this.backPanel.Controls.Add(this.deptLabel);
            this.backPanel.Controls.Add(this.nameLabel);
            this.backPanel.Controls.Add(this.groupBox1);
            this.backPanel.Controls.Add(this.companyNameLabel);
            this.backPanel.Controls.Add(this.sexLabel);
            this.backPanel.Controls.Add(this.recordsDataGridView);
            this.backPanel.Controls.Add(this.placeLabel);
            this.backPanel.Controls.Add(this.attTypeLabel);
            this.backPanel.Controls.Add(this.timeLabel);
            this.backPanel.Controls.Add(this.verifyModeLabel);
            this.backPanel.Controls.Add(this.addRemarkButton);
            this.backPanel.Controls.Add(this.RemarkLabel);
            this.backPanel.Controls.Add(this.recordRemarkTextBox);
            this.backPanel.Controls.Add(this.cameraPanel);
            this.backPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.backPanel.Location = new System.Drawing.Point(0, 13);
            this.backPanel.Margin = new System.Windows.Forms.Padding(0);
            this.backPanel.Name = "backPanel";
            this.backPanel.Size = new System.Drawing.Size(1361, 769);
            this.backPanel.TabIndex = 0;
            this.backPanel.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.MonitorForm_MouseDoubleClick);
            this.backPanel.MouseLeave += new System.EventHandler(this.MonitorForm_MouseLeave);
            this.backPanel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MonitorForm_MouseMove);
            // 
            // settingPanel
            // 
            this.settingPanel.Controls.Add(this.cancelButton);
            this.settingPanel.Controls.Add(this.applyButton);
            this.settingPanel.Controls.Add(this.screenSaverGroupBox);
            this.settingPanel.Controls.Add(this.settinhGroupBox);
            this.settingPanel.Location = new System.Drawing.Point(220, 542);
            this.settingPanel.Name = "settingPanel";
            this.settingPanel.Size = new System.Drawing.Size(911, 224);
            this.settingPanel.TabIndex = 51;
            this.settingPanel.Visible = false;
            // 
            // cancelButton
            // 
            this.cancelButton.Location = new System.Drawing.Point(729, 185);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 25);
            this.cancelButton.TabIndex = 52;
            this.cancelButton.Text = "取消";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // applyButton
            // 
            this.applyButton.Location = new System.Drawing.Point(824, 185);
            this.applyButton.Name = "applyButton";
            this.applyButton.Size = new System.Drawing.Size(75, 25);
            this.applyButton.TabIndex = 51;
            this.applyButton.Text = "应用";
            this.applyButton.UseVisualStyleBackColor = true;
            this.applyButton.Click += new System.EventHandler(this.applyButton_Click);
            // 
            // screenSaverGroupBox
            // 
            this.screenSaverGroupBox.Controls.Add(this.saveCreenTextBox);
            this.screenSaverGroupBox.Controls.Add(this.screenSaverInfoTextBox);
            this.screenSaverGroupBox.Controls.Add(this.browseButton);
            this.screenSaverGroupBox.Controls.Add(this.infoLabel);
            this.screenSaverGroupBox.Controls.Add(this.waitLabel);
            this.screenSaverGroupBox.Controls.Add(this.addImageLabel);
            this.screenSaverGroupBox.Controls.Add(this.waitNumericUpDown);
            this.screenSaverGroupBox.Controls.Add(this.minuteLabel);
            this.screenSaverGroupBox.Controls.Add(this.screenSaverCheckBox);
            this.screenSaverGroupBox.Location = new System.Drawing.Point(502, 14);
            this.screenSaverGroupBox.Name = "screenSaverGroupBox";
            this.screenSaverGroupBox.Size = new System.Drawing.Size(397, 153);
            this.screenSaverGroupBox.TabIndex = 50;
            this.screenSaverGroupBox.TabStop = false;
            this.screenSaverGroupBox.Text = "屏保设置";
            // 
            // saveCreenTextBox
            // 
            this.saveCreenTextBox.Location = new System.Drawing.Point(115, 93);
            this.saveCreenTextBox.Name = "saveCreenTextBox";
            this.saveCreenTextBox.Size = new System.Drawing.Size(197, 20);
            this.saveCreenTextBox.TabIndex = 52;
            // 
            // screenSaverInfoTextBox
            // 
            this.screenSaverInfoTextBox.Location = new System.Drawing.Point(115, 57);
            this.screenSaverInfoTextBox.Name = "screenSaverInfoTextBox";
            this.screenSaverInfoTextBox.Size = new System.Drawing.Size(197, 20);
            this.screenSaverInfoTextBox.TabIndex = 51;
            // 
            // browseButton
            // 
            this.browseButton.Location = new System.Drawing.Point(318, 92);
            this.browseButton.Name = "browseButton";
            this.browseButton.Size = new System.Drawing.Size(62, 25);
            this.browseButton.TabIndex = 48;
            this.browseButton.Text = "...";
            this.browseButton.UseVisualStyleBackColor = true;
            this.browseButton.Click += new System.EventHandler(this.browseButton_Click);
            // 
            // infoLabel
            // 
            this.infoLabel.AutoSize = true;
            this.infoLabel.Location = new System.Drawing.Point(24, 62);
            this.infoLabel.Name = "infoLabel";
            this.infoLabel.Size = new System.Drawing.Size(79, 13);
            this.infoLabel.TabIndex = 50;
            this.infoLabel.Text = "屏保滚动文字";
            // 
            // waitLabel
            // 
            this.waitLabel.AutoSize = true;
            this.waitLabel.Location = new System.Drawing.Point(24, 31);
            this.waitLabel.Name = "waitLabel";
            this.waitLabel.Size = new System.Drawing.Size(31, 13);
            this.waitLabel.TabIndex = 0;
            this.waitLabel.Text = "等待";
            // 
            // addImageLabel
            // 
            this.addImageLabel.AutoSize = true;
            this.addImageLabel.Location = new System.Drawing.Point(24, 98);
            this.addImageLabel.Name = "addImageLabel";
            this.addImageLabel.Size = new System.Drawing.Size(79, 13);
            this.addImageLabel.TabIndex = 49;
            this.addImageLabel.Text = "增加屏保图像";
            // 
            // waitNumericUpDown
            // 
            this.waitNumericUpDown.Location = new System.Drawing.Point(115, 27);
            this.waitNumericUpDown.Maximum = new decimal(new int[] {
            200,
            0,
            0,
            0});
            this.waitNumericUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.waitNumericUpDown.Name = "waitNumericUpDown";
            this.waitNumericUpDown.Size = new System.Drawing.Size(62, 20);
            this.waitNumericUpDown.TabIndex = 1;
            this.waitNumericUpDown.Value = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.waitNumericUpDown.ValueChanged += new System.EventHandler(this.waitNumericUpDown_ValueChanged);
            // 
            // minuteLabel
            // 
            this.minuteLabel.AutoSize = true;
            this.minuteLabel.Location = new System.Drawing.Point(225, 31);
            this.minuteLabel.Name = "minuteLabel";
            this.minuteLabel.Size = new System.Drawing.Size(31, 13);
            this.minuteLabel.TabIndex = 2;
            this.minuteLabel.Text = "分钟";
            // 
            // screenSaverCheckBox
            // 
            this.screenSaverCheckBox.AutoSize = true;
            this.screenSaverCheckBox.Location = new System.Drawing.Point(28, 129);
            this.screenSaverCheckBox.Name = "screenSaverCheckBox";
            this.screenSaverCheckBox.Size = new System.Drawing.Size(74, 17);
            this.screenSaverCheckBox.TabIndex = 0;
            this.screenSaverCheckBox.Text = "设置屏保";
            this.screenSaverCheckBox.UseVisualStyleBackColor = true;
            this.screenSaverCheckBox.MouseLeave += new System.EventHandler(this.MonitorForm_MouseLeave);
            this.screenSaverCheckBox.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MonitorForm_MouseMove);
            // 
            // settinhGroupBox
            // 
            this.settinhGroupBox.Controls.Add(this.camerasComboBox);
            this.settinhGroupBox.Controls.Add(this.monitoringRetryNumericUpDown);
            this.settinhGroupBox.Controls.Add(this.changeBackgroudImageCheckBox);
            this.settinhGroupBox.Controls.Add(this.retryLabel);
            this.settinhGroupBox.Controls.Add(this.monitoringSpanNumericUpDown);
            this.settinhGroupBox.Controls.Add(this.recordCountCheckBox);
            this.settinhGroupBox.Controls.Add(this.spanLabel);
            this.settinhGroupBox.Controls.Add(this.backgroundImageTextBox);
            this.settinhGroupBox.Controls.Add(this.recordsCountNumericUpDown);
            this.settinhGroupBox.Controls.Add(this.cameraDeviceLabel);
            this.settinhGroupBox.Controls.Add(this.recordCountLabel);
            this.settinhGroupBox.Controls.Add(this.imageSizeComboBox);
            this.settinhGroupBox.Controls.Add(this.imageLabel);
            this.settinhGroupBox.Controls.Add(this.backImageBrowseButton);
            this.settinhGroupBox.Location = new System.Drawing.Point(5, 14);
            this.settinhGroupBox.Name = "settinhGroupBox";
            this.settinhGroupBox.Size = new System.Drawing.Size(477, 153);
            this.settinhGroupBox.TabIndex = 6;
            this.settinhGroupBox.TabStop = false;
            this.settinhGroupBox.Text = "功能设置";
            // 
            // camerasComboBox
            // 
            this.camerasComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.camerasComboBox.FormattingEnabled = true;
            this.camerasComboBox.Location = new System.Drawing.Point(143, 124);
            this.camerasComboBox.Name = "camerasComboBox";
            this.camerasComboBox.Size = new System.Drawing.Size(312, 21);
            this.camerasComboBox.TabIndex = 57;
            this.camerasComboBox.SelectedIndexChanged += new System.EventHandler(this.camerasComboBox_SelectedIndexChanged);
            // 
            // monitoringRetryNumericUpDown
            // 
            this.monitoringRetryNumericUpDown.Enabled = false;
            this.monitoringRetryNumericUpDown.Location = new System.Drawing.Point(398, 55);
            this.monitoringRetryNumericUpDown.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.monitoringRetryNumericUpDown.Name = "monitoringRetryNumericUpDown";
            this.monitoringRetryNumericUpDown.Size = new System.Drawing.Size(57, 20);
            this.monitoringRetryNumericUpDown.TabIndex = 55;
            this.monitoringRetryNumericUpDown.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.monitoringRetryNumericUpDown.Visible = false;
            // 
            // changeBackgroudImageCheckBox
            // 
            this.changeBackgroudImageCheckBox.AutoSize = true;
            this.changeBackgroudImageCheckBox.Location = new System.Drawing.Point(21, 93);
            this.changeBackgroudImageCheckBox.Name = "changeBackgroudImageCheckBox";
            this.changeBackgroudImageCheckBox.Size = new System.Drawing.Size(98, 17);
            this.changeBackgroudImageCheckBox.TabIndex = 52;
            this.changeBackgroudImageCheckBox.Text = "更换背景图像";
            this.changeBackgroudImageCheckBox.UseVisualStyleBackColor = true;
            this.changeBackgroudImageCheckBox.CheckedChanged += new System.EventHandler(this.changeBackgroudImageCheckBox_CheckedChanged);
            // 
            // retryLabel
            // 
            this.retryLabel.AutoSize = true;
            this.retryLabel.BackColor = System.Drawing.Color.Transparent;
            this.retryLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.retryLabel.Location = new System.Drawing.Point(292, 60);
            this.retryLabel.Name = "retryLabel";
            this.retryLabel.Size = new System.Drawing.Size(79, 13);
            this.retryLabel.TabIndex = 53;
            this.retryLabel.Text = "失败重试次数";
            this.retryLabel.Visible = false;
            // 
            // monitoringSpanNumericUpDown
            // 
            this.monitoringSpanNumericUpDown.Enabled = false;
            this.monitoringSpanNumericUpDown.Increment = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this.monitoringSpanNumericUpDown.Location = new System.Drawing.Point(143, 55);
            this.monitoringSpanNumericUpDown.Maximum = new decimal(new int[] {
            60000,
            0,
            0,
            0});
            this.monitoringSpanNumericUpDown.Minimum = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this.monitoringSpanNumericUpDown.Name = "monitoringSpanNumericUpDown";
            this.monitoringSpanNumericUpDown.Size = new System.Drawing.Size(73, 20);
            this.monitoringSpanNumericUpDown.TabIndex = 56;
            this.monitoringSpanNumericUpDown.Value = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.monitoringSpanNumericUpDown.Visible = false;
            // 
            // recordCountCheckBox
            // 
            this.recordCountCheckBox.AutoSize = true;
            this.recordCountCheckBox.Location = new System.Drawing.Point(222, 28);
            this.recordCountCheckBox.Name = "recordCountCheckBox";
            this.recordCountCheckBox.Size = new System.Drawing.Size(50, 17);
            this.recordCountCheckBox.TabIndex = 51;
            this.recordCountCheckBox.Text = "保留";
            this.recordCountCheckBox.UseVisualStyleBackColor = true;
            this.recordCountCheckBox.CheckedChanged += new System.EventHandler(this.recordCountCheckBox_CheckedChanged);
            // 
            // spanLabel
            // 
            this.spanLabel.AutoSize = true;
            this.spanLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.spanLabel.Location = new System.Drawing.Point(19, 60);
            this.spanLabel.Name = "spanLabel";
            this.spanLabel.Size = new System.Drawing.Size(127, 13);
            this.spanLabel.TabIndex = 54;
            this.spanLabel.Text = "监控间隔时间（毫秒）";
            this.spanLabel.Visible = false;
            // 
            // backgroundImageTextBox
            // 
            this.backgroundImageTextBox.Location = new System.Drawing.Point(143, 91);
            this.backgroundImageTextBox.Name = "backgroundImageTextBox";
            this.backgroundImageTextBox.Size = new System.Drawing.Size(213, 20);
            this.backgroundImageTextBox.TabIndex = 50;
            // 
            // recordsCountNumericUpDown
            // 
            this.recordsCountNumericUpDown.Location = new System.Drawing.Point(143, 26);
            this.recordsCountNumericUpDown.Maximum = new decimal(new int[] {
            200000,
            0,
            0,
            0});
            this.recordsCountNumericUpDown.Name = "recordsCountNumericUpDown";
            this.recordsCountNumericUpDown.Size = new System.Drawing.Size(73, 20);
            this.recordsCountNumericUpDown.TabIndex = 49;
            this.recordsCountNumericUpDown.Value = new decimal(new int[] {
            15,
            0,
            0,
            0});
            // 
            // cameraDeviceLabel
            // 
            this.cameraDeviceLabel.AutoSize = true;
            this.cameraDeviceLabel.Location = new System.Drawing.Point(18, 127);
            this.cameraDeviceLabel.Name = "cameraDeviceLabel";
            this.cameraDeviceLabel.Size = new System.Drawing.Size(55, 13);
            this.cameraDeviceLabel.TabIndex = 48;
            this.cameraDeviceLabel.Text = "视频设备";
            // 
            // recordCountLabel
            // 
            this.recordCountLabel.AutoSize = true;
            this.recordCountLabel.Location = new System.Drawing.Point(19, 31);
            this.recordCountLabel.Name = "recordCountLabel";
            this.recordCountLabel.Size = new System.Drawing.Size(67, 13);
            this.recordCountLabel.TabIndex = 48;
            this.recordCountLabel.Text = "条监控记录";
            // 
            // imageSizeComboBox
            // 
            this.imageSizeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.imageSizeComboBox.FormattingEnabled = true;
            this.imageSizeComboBox.Location = new System.Drawing.Point(398, 26);
            this.imageSizeComboBox.Name = "imageSizeComboBox";
            this.imageSizeComboBox.Size = new System.Drawing.Size(57, 21);
            this.imageSizeComboBox.TabIndex = 46;
            this.imageSizeComboBox.SelectedIndexChanged += new System.EventHandler(this.imageSizeComboBox_SelectedIndexChanged);
            // 
            // imageLabel
            // 
            this.imageLabel.AutoSize = true;
            this.imageLabel.Location = new System.Drawing.Point(292, 31);
            this.imageLabel.Name = "imageLabel";
            this.imageLabel.Size = new System.Drawing.Size(55, 13);
            this.imageLabel.TabIndex = 45;
            this.imageLabel.Text = "头像大小";
            // 
            // backImageBrowseButton
            // 
            this.backImageBrowseButton.Location = new System.Drawing.Point(398, 89);
            this.backImageBrowseButton.Name = "backImageBrowseButton";
            this.backImageBrowseButton.Size = new System.Drawing.Size(57, 21);
            this.backImageBrowseButton.TabIndex = 44;
            this.backImageBrowseButton.Text = "...";
            this.backImageBrowseButton.UseVisualStyleBackColor = true;
            this.backImageBrowseButton.Click += new System.EventHandler(this.backImageBrowseButton_Click);
            // 
            // capturePanel
            // 
            this.capturePanel.Controls.Add(this.capturePictureBox);
            this.capturePanel.Location = new System.Drawing.Point(715, 451);
            this.capturePanel.Name = "capturePanel";
            this.capturePanel.Size = new System.Drawing.Size(400, 310);
            this.capturePanel.TabIndex = 61;
            // 
            // capturePictureBox
            // 
            this.capturePictureBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.capturePictureBox.Location = new System.Drawing.Point(20, 20);
            this.capturePictureBox.Margin = new System.Windows.Forms.Padding(0);
            this.capturePictureBox.Name = "capturePictureBox";
            this.capturePictureBox.Size = new System.Drawing.Size(360, 270);
            this.capturePictureBox.TabIndex = 0;
            this.capturePictureBox.TabStop = false;
            // 
            // userPicPanel
            // 
            this.userPicPanel.BackgroundImage = global::LORVIRO.Res.Images.user_bg;
            this.userPicPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.userPicPanel.Controls.Add(this.userPictureBox);
            this.userPicPanel.Location = new System.Drawing.Point(715, 49);
            this.userPicPanel.Name = "userPicPanel";
            this.userPicPanel.Size = new System.Drawing.Size(270, 360);
            this.userPicPanel.TabIndex = 60;
            // 
            // userPictureBox
            // 
            this.userPictureBox.Location = new System.Drawing.Point(15, 20);
            this.userPictureBox.Margin = new System.Windows.Forms.Padding(0);
            this.userPictureBox.Name = "userPictureBox";
            this.userPictureBox.Size = new System.Drawing.Size(240, 320);
            this.userPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.userPictureBox.TabIndex = 1;
            this.userPictureBox.TabStop = false;
            this.userPictureBox.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.MonitorForm_MouseDoubleClick);
            this.userPictureBox.MouseLeave += new System.EventHandler(this.MonitorForm_MouseLeave);
            this.userPictureBox.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MonitorForm_MouseMove);
            // 
            // deptLabel
            // 
            this.deptLabel.AutoSize = true;
            this.deptLabel.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.deptLabel.ForeColor = System.Drawing.Color.MediumBlue;
            this.deptLabel.Location = new System.Drawing.Point(1021, 128);
            this.deptLabel.Name = "deptLabel";
            this.deptLabel.Size = new System.Drawing.Size(60, 24);
            this.deptLabel.TabIndex = 7;
            this.deptLabel.Text = "班别";
            this.deptLabel.MouseLeave += new System.EventHandler(this.MonitorForm_MouseLeave);
            this.deptLabel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MonitorForm_MouseMove);
            // 
            // nameLabel
            // 
            this.nameLabel.AutoSize = true;
            this.nameLabel.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.nameLabel.ForeColor = System.Drawing.Color.MediumBlue;
            this.nameLabel.Location = new System.Drawing.Point(1021, 60);
            this.nameLabel.Name = "nameLabel";
            this.nameLabel.Size = new System.Drawing.Size(110, 24);
            this.nameLabel.TabIndex = 7;
            this.nameLabel.Text = "张小三四";
            this.nameLabel.MouseLeave += new System.EventHandler(this.MonitorForm_MouseLeave);
            this.nameLabel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MonitorForm_MouseMove);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Location = new System.Drawing.Point(33, 684);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(646, 77);
            this.groupBox1.TabIndex = 57;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "操作提示";
            this.groupBox1.Visible = false;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Arial Unicode MS", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label7.ForeColor = System.Drawing.Color.Green;
            this.label7.Location = new System.Drawing.Point(80, 26);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(415, 33);
            this.label7.TabIndex = 7;
            this.label7.Text = "请按指纹或刷二代身份证进行验证。";
            this.label7.MouseLeave += new System.EventHandler(this.MonitorForm_MouseLeave);
            this.label7.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MonitorForm_MouseMove);
            // 
            // companyNameLabel
            // 
            this.companyNameLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.companyNameLabel.ForeColor = System.Drawing.Color.Red;
            this.companyNameLabel.Location = new System.Drawing.Point(81, 0);
            this.companyNameLabel.Name = "companyNameLabel";
            this.companyNameLabel.Size = new System.Drawing.Size(1182, 33);
            this.companyNameLabel.TabIndex = 56;
            this.companyNameLabel.Text = "签到系统标题";
            this.companyNameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.companyNameLabel.Visible = false;
            // 
            // sexLabel
            // 
            this.sexLabel.AutoSize = true;
            this.sexLabel.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.sexLabel.ForeColor = System.Drawing.Color.MediumBlue;
            this.sexLabel.Location = new System.Drawing.Point(1021, 92);
            this.sexLabel.Name = "sexLabel";
            this.sexLabel.Size = new System.Drawing.Size(35, 24);
            this.sexLabel.TabIndex = 4;
            this.sexLabel.Text = "男";
            this.sexLabel.MouseLeave += new System.EventHandler(this.MonitorForm_MouseLeave);
            this.sexLabel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MonitorForm_MouseMove);
            // 
            // recordsDataGridView
            // 
            this.recordsDataGridView.AllowUserToAddRows = false;
            this.recordsDataGridView.AllowUserToDeleteRows = false;
            this.recordsDataGridView.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.recordsDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.recordsDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.NameColumn,
            this.DeptColumn,
            this.PINColumn});
            this.recordsDataGridView.Location = new System.Drawing.Point(373, 595);
            this.recordsDataGridView.Name = "recordsDataGridView";
            this.recordsDataGridView.RowTemplate.Height = 23;
            this.recordsDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.recordsDataGridView.Size = new System.Drawing.Size(306, 145);
            this.recordsDataGridView.TabIndex = 9;
            this.recordsDataGridView.Visible = false;
            this.recordsDataGridView.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.recordsDataGridView_RowPostPaint);
            this.recordsDataGridView.SelectionChanged += new System.EventHandler(this.recordsDataGridView_SelectionChanged);
            // 
            // NameColumn
            // 
            this.NameColumn.HeaderText = "姓名";
            this.NameColumn.Name = "NameColumn";
            // 
            // DeptColumn
            // 
            this.DeptColumn.HeaderText = "部门";
            this.DeptColumn.Name = "DeptColumn";
            // 
            // PINColumn
            // 
            this.PINColumn.HeaderText = "编号";
            this.PINColumn.Name = "PINColumn";
            // 
            // placeLabel
            // 
            this.placeLabel.AutoSize = true;
            this.placeLabel.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.placeLabel.ForeColor = System.Drawing.Color.MediumBlue;
            this.placeLabel.Location = new System.Drawing.Point(181, 595);
            this.placeLabel.Name = "placeLabel";
            this.placeLabel.Size = new System.Drawing.Size(70, 24);
            this.placeLabel.TabIndex = 4;
            this.placeLabel.Text = "Place";
            this.placeLabel.Visible = false;
            this.placeLabel.MouseLeave += new System.EventHandler(this.MonitorForm_MouseLeave);
            this.placeLabel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MonitorForm_MouseMove);
            // 
            // attTypeLabel
            // 
            this.attTypeLabel.AutoSize = true;
            this.attTypeLabel.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.attTypeLabel.ForeColor = System.Drawing.Color.MediumBlue;
            this.attTypeLabel.Location = new System.Drawing.Point(257, 595);
            this.attTypeLabel.Name = "attTypeLabel";
            this.attTypeLabel.Size = new System.Drawing.Size(94, 24);
            this.attTypeLabel.TabIndex = 10;
            this.attTypeLabel.Text = "attType";
            this.attTypeLabel.Visible = false;
            // 
            // timeLabel
            // 
            this.timeLabel.AutoSize = true;
            this.timeLabel.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.timeLabel.ForeColor = System.Drawing.Color.Blue;
            this.timeLabel.Location = new System.Drawing.Point(1021, 173);
            this.timeLabel.Name = "timeLabel";
            this.timeLabel.Size = new System.Drawing.Size(62, 24);
            this.timeLabel.TabIndex = 5;
            this.timeLabel.Text = "Time";
            this.timeLabel.MouseLeave += new System.EventHandler(this.MonitorForm_MouseLeave);
            this.timeLabel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MonitorForm_MouseMove);
            // 
            // verifyModeLabel
            // 
            this.verifyModeLabel.AutoSize = true;
            this.verifyModeLabel.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.verifyModeLabel.ForeColor = System.Drawing.Color.MediumBlue;
            this.verifyModeLabel.Location = new System.Drawing.Point(1021, 207);
            this.verifyModeLabel.Name = "verifyModeLabel";
            this.verifyModeLabel.Size = new System.Drawing.Size(88, 24);
            this.verifyModeLabel.TabIndex = 52;
            this.verifyModeLabel.Text = "verify";
            // 
            // addRemarkButton
            // 
            this.addRemarkButton.Location = new System.Drawing.Point(296, 638);
            this.addRemarkButton.Name = "addRemarkButton";
            this.addRemarkButton.Size = new System.Drawing.Size(55, 23);
            this.addRemarkButton.TabIndex = 55;
            this.addRemarkButton.Text = "增加";
            this.addRemarkButton.UseVisualStyleBackColor = true;
            this.addRemarkButton.Visible = false;
            this.addRemarkButton.Click += new System.EventHandler(this.addRemarkButton_Click);
            // 
            // RemarkLabel
            // 
            this.RemarkLabel.AutoSize = true;
            this.RemarkLabel.Location = new System.Drawing.Point(30, 643);
            this.RemarkLabel.Name = "RemarkLabel";
            this.RemarkLabel.Size = new System.Drawing.Size(44, 13);
            this.RemarkLabel.TabIndex = 53;
            this.RemarkLabel.Text = "Remark";
            this.RemarkLabel.Visible = false;
            // 
            // recordRemarkTextBox
            // 
            this.recordRemarkTextBox.Location = new System.Drawing.Point(106, 640);
            this.recordRemarkTextBox.MaxLength = 64;
            this.recordRemarkTextBox.Name = "recordRemarkTextBox";
            this.recordRemarkTextBox.Size = new System.Drawing.Size(184, 20);
            this.recordRemarkTextBox.TabIndex = 54;
            this.recordRemarkTextBox.Visible = false;
            this.recordRemarkTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.recordRemarkTextBox_KeyPress);
            // 
            // cameraPanel
            // 
            this.cameraPanel.BackgroundImage = global::LORVIRO.Res.Images.camera_bg;
            this.cameraPanel.Controls.Add(this.videoSourcePlayer);
            this.cameraPanel.Controls.Add(this.datetimeLabel);
            this.cameraPanel.Location = new System.Drawing.Point(18, 49);
            this.cameraPanel.Name = "cameraPanel";
            this.cameraPanel.Size = new System.Drawing.Size(640, 490);
            this.cameraPanel.TabIndex = 59;
            // 
            // videoSourcePlayer
            // 
            this.videoSourcePlayer.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.videoSourcePlayer.ForeColor = System.Drawing.Color.White;
            this.videoSourcePlayer.Location = new System.Drawing.Point(20, 20);
            this.videoSourcePlayer.Margin = new System.Windows.Forms.Padding(0);
            this.videoSourcePlayer.Name = "videoSourcePlayer";
            this.videoSourcePlayer.Size = new System.Drawing.Size(600, 450);
            this.videoSourcePlayer.TabIndex = 58;
            this.videoSourcePlayer.VideoSource = null;
            // 
            // datetimeLabel
            // 
            this.datetimeLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.datetimeLabel.Font = new System.Drawing.Font("Arial Unicode MS", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.datetimeLabel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.datetimeLabel.Location = new System.Drawing.Point(189, 469);
            this.datetimeLabel.Name = "datetimeLabel";
            this.datetimeLabel.Size = new System.Drawing.Size(431, 21);
            this.datetimeLabel.TabIndex = 7;
            this.datetimeLabel.Text = "2014年10月10日 10:10:10";
            this.datetimeLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.datetimeLabel.MouseLeave += new System.EventHandler(this.MonitorForm_MouseLeave);
            this.datetimeLabel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MonitorForm_MouseMove);
            // 
            // monitorToolStrip
            // 
            this.monitorToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.monitorToolStrip.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.monitorToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.previousToolStripButton,
            this.nextToolStripSplitButton,
            this.settingToolStripButton,
            this.fullScreenToolStripButton});
            this.monitorToolStrip.Location = new System.Drawing.Point(0, 0);
            this.monitorToolStrip.Name = "monitorToolStrip";
            this.monitorToolStrip.Size = new System.Drawing.Size(1364, 31);
            this.monitorToolStrip.TabIndex = 59;
            // 
            // previousToolStripButton
            // 
            this.previousToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.previousToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("previousToolStripButton.Image")));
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
            this.nextToolStripSplitButton.Image = ((System.Drawing.Image)(resources.GetObject("nextToolStripSplitButton.Image")));
            this.nextToolStripSplitButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.nextToolStripSplitButton.Name = "nextToolStripSplitButton";
            this.nextToolStripSplitButton.Size = new System.Drawing.Size(40, 28);
            this.nextToolStripSplitButton.Text = "前进";
            // 
            // settingToolStripButton
            // 
            this.settingToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.settingToolStripButton.Image = global::LORVIRO.Res.Images.SysUpdate;
            this.settingToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.settingToolStripButton.Name = "settingToolStripButton";
            this.settingToolStripButton.Size = new System.Drawing.Size(28, 28);
            this.settingToolStripButton.Text = global::LORVIRO.Res.Labels.Set;
            this.settingToolStripButton.Click += new System.EventHandler(this.settingToolStripButton_Click);
            // 
            // fullScreenToolStripButton
            // 
            this.fullScreenToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.fullScreenToolStripButton.Image = global::LORVIRO.Res.Images.SyncData_32;
            this.fullScreenToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.fullScreenToolStripButton.Name = "fullScreenToolStripButton";
            this.fullScreenToolStripButton.Size = new System.Drawing.Size(28, 28);
            this.fullScreenToolStripButton.Text = global::LORVIRO.Res.Labels.FullScreen;
            this.fullScreenToolStripButton.Click += new System.EventHandler(this.fullScreenToolStripButton_Click);
            // 
            // mainGroupBox
            // 
            this.mainGroupBox.BackColor = System.Drawing.Color.Transparent;
            this.mainGroupBox.Controls.Add(this.backPanel);
            this.mainGroupBox.Location = new System.Drawing.Point(3, 32);
            this.mainGroupBox.Name = "mainGroupBox";
            this.mainGroupBox.Padding = new System.Windows.Forms.Padding(0);
            this.mainGroupBox.Size = new System.Drawing.Size(1361, 782);
            this.mainGroupBox.TabIndex = 51;
            this.mainGroupBox.TabStop = false;
            // 
            // datetimeTimer
            // 
            this.datetimeTimer.Enabled = true;
            this.datetimeTimer.Interval = 1000;
            this.datetimeTimer.Tick += new System.EventHandler(this.datetimeTimer_Tick);
            // 
            // serverBackgroundWorker
            // 
            this.serverBackgroundWorker.WorkerReportsProgress = true;
            this.serverBackgroundWorker.WorkerSupportsCancellation = true;
            this.serverBackgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.serverBackgroundWorker_DoWork);
            this.serverBackgroundWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.serverBackgroundWorker_ProgressChanged);
            this.serverBackgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.serverBackgroundWorker_RunWorkerCompleted);
            // 
            // MonitorVForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.ClientSize = new System.Drawing.Size(1364, 814);
            this.Controls.Add(this.mainGroupBox);
            this.Controls.Add(this.monitorToolStrip);
            this.DoubleBuffered = true;
            this.MaximizeBox = true;
            this.Name = "MonitorVForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "MonitorForm - RAMS";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MonitorForm_FormClosing);
            this.Load += new System.EventHandler(this.MonitorForm_Load);
            this.Shown += new System.EventHandler(this.MonitorVForm_Shown);
            this.EnabledChanged += new System.EventHandler(this.MonitorForm_EnabledChanged);
            this.SizeChanged += new System.EventHandler(this.MonitorForm_SizeChanged);
            this.Enter += new System.EventHandler(this.MonitorASForm_Enter);
            this.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.MonitorForm_MouseDoubleClick);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MonitorForm_MouseMove);
            this.backPanel.ResumeLayout(false);
            this.backPanel.PerformLayout();
            this.settingPanel.ResumeLayout(false);
            this.screenSaverGroupBox.ResumeLayout(false);
            this.screenSaverGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.waitNumericUpDown)).EndInit();
            this.settinhGroupBox.ResumeLayout(false);
            this.settinhGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.monitoringRetryNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.monitoringSpanNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.recordsCountNumericUpDown)).EndInit();
            this.capturePanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.capturePictureBox)).EndInit();
            this.userPicPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.userPictureBox)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.recordsDataGridView)).EndInit();
            this.cameraPanel.ResumeLayout(false);
            this.monitorToolStrip.ResumeLayout(false);
            this.monitorToolStrip.PerformLayout();
            this.mainGroupBox.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel backPanel;
        private System.Windows.Forms.PictureBox userPictureBox;
        private System.Windows.Forms.Label timeLabel;
        private System.Windows.Forms.Label placeLabel;
        private System.Windows.Forms.GroupBox settinhGroupBox;
        private System.Windows.Forms.CheckBox screenSaverCheckBox;
        private System.Windows.Forms.Label nameLabel;
        private System.Windows.Forms.Button backImageBrowseButton;
        private System.Windows.Forms.ToolStrip monitorToolStrip;
        private System.Windows.Forms.ToolStripButton previousToolStripButton;
        private System.Windows.Forms.ToolStripSplitButton nextToolStripSplitButton;
        private System.Windows.Forms.Label attTypeLabel;
        private System.Windows.Forms.Label imageLabel;
        private System.Windows.Forms.ComboBox imageSizeComboBox;
        private System.Windows.Forms.Label waitLabel;
        private System.Windows.Forms.Label recordCountLabel;
        private System.Windows.Forms.Label addImageLabel;
        private System.Windows.Forms.Button browseButton;
        private System.Windows.Forms.Label minuteLabel;
        private System.Windows.Forms.NumericUpDown waitNumericUpDown;
        private System.Windows.Forms.GroupBox screenSaverGroupBox;
        private System.Windows.Forms.TextBox screenSaverInfoTextBox;
        private System.Windows.Forms.Label infoLabel;
        private System.Windows.Forms.GroupBox mainGroupBox;
        private System.Windows.Forms.Panel settingPanel;
        private System.Windows.Forms.TextBox backgroundImageTextBox;
        private System.Windows.Forms.NumericUpDown recordsCountNumericUpDown;
        private System.Windows.Forms.Button applyButton;
        private System.Windows.Forms.TextBox saveCreenTextBox;
        private System.Windows.Forms.CheckBox recordCountCheckBox;
        private System.Windows.Forms.CheckBox changeBackgroudImageCheckBox;
        private System.Windows.Forms.ToolStripButton settingToolStripButton;
        private System.Windows.Forms.ToolStripButton fullScreenToolStripButton;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.NumericUpDown monitoringRetryNumericUpDown;
        private System.Windows.Forms.NumericUpDown monitoringSpanNumericUpDown;
        private System.Windows.Forms.Label spanLabel;
        private System.Windows.Forms.Label retryLabel;
        private System.Windows.Forms.DataGridView recordsDataGridView;
        private System.Windows.Forms.DataGridViewTextBoxColumn NameColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn DeptColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn PINColumn;
        private System.Windows.Forms.Label verifyModeLabel;
        private System.Windows.Forms.Label RemarkLabel;
        private System.Windows.Forms.Button addRemarkButton;
        private System.Windows.Forms.TextBox recordRemarkTextBox;
        private System.Windows.Forms.Label companyNameLabel;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label sexLabel;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label datetimeLabel;
        private System.Windows.Forms.Timer datetimeTimer;
        private AForge.Controls.VideoSourcePlayer videoSourcePlayer;
        private System.Windows.Forms.Label deptLabel;
        private System.Windows.Forms.ComboBox camerasComboBox;
        private System.Windows.Forms.Label cameraDeviceLabel;
        private System.Windows.Forms.Panel cameraPanel;
        private System.Windows.Forms.Panel userPicPanel;
        private System.Windows.Forms.Panel capturePanel;
        private System.Windows.Forms.PictureBox capturePictureBox;
        private System.ComponentModel.BackgroundWorker serverBackgroundWorker;
    }
}
