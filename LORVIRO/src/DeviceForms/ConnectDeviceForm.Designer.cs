namespace LORVIRO.DeviceForms
{
    partial class ConnectDeviceForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.searchDeviceWorker = new System.ComponentModel.BackgroundWorker();
            this.searchButton = new System.Windows.Forms.Button();
            this.returnButton = new System.Windows.Forms.Button();
            this.deviceSearchPictureBox = new System.Windows.Forms.PictureBox();
            this.containerPanel = new System.Windows.Forms.Panel();
            this.communicateComboBox = new System.Windows.Forms.ComboBox();
            this.communicationPasswordLabel = new System.Windows.Forms.Label();
            this.placeButton = new System.Windows.Forms.Button();
            this.placeIdLabel = new System.Windows.Forms.Label();
            this.passwordNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.communicationLabel = new System.Windows.Forms.Label();
            this.placeIdComboBox = new System.Windows.Forms.ComboBox();
            this.DNLabel = new System.Windows.Forms.Label();
            this.dnNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.comPanel = new System.Windows.Forms.Panel();
            this.baudrateComboBox = new System.Windows.Forms.ComboBox();
            this.comPortComboBox = new System.Windows.Forms.ComboBox();
            this.baudrateLabel = new System.Windows.Forms.Label();
            this.COMPortLabel = new System.Windows.Forms.Label();
            this.tcpPanel = new System.Windows.Forms.Panel();
            this.ipAddressTextBox = new System.Windows.Forms.TextBox();
            this.IPPortLabel = new System.Windows.Forms.Label();
            this.ipPortNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.IPAddressLabel = new System.Windows.Forms.Label();
            this.p2pServerIpComboBox = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.deviceSearchPictureBox)).BeginInit();
            this.containerPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.passwordNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dnNumericUpDown)).BeginInit();
            this.comPanel.SuspendLayout();
            this.tcpPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ipPortNumericUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // searchDeviceWorker
            // 
            this.searchDeviceWorker.WorkerSupportsCancellation = true;
            this.searchDeviceWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.searchDeviceWorker_DoWork);
            this.searchDeviceWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.searchDeviceWorker_RunWorkerCompleted);
            // 
            // searchButton
            // 
            this.searchButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.searchButton.FlatAppearance.BorderSize = 0;
            this.searchButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.searchButton.Image = global::LORVIRO.Res.Images.Search;
            this.searchButton.Location = new System.Drawing.Point(241, 194);
            this.searchButton.Name = "searchButton";
            this.searchButton.Size = new System.Drawing.Size(55, 60);
            this.searchButton.TabIndex = 28;
            this.searchButton.Text = "查找";
            this.searchButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.searchButton.UseVisualStyleBackColor = true;
            this.searchButton.Click += new System.EventHandler(this.searchButton_Click);
            // 
            // returnButton
            // 
            this.returnButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.returnButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.returnButton.FlatAppearance.BorderSize = 0;
            this.returnButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.returnButton.ForeColor = System.Drawing.SystemColors.ControlText;
            this.returnButton.Image = global::LORVIRO.Res.Images.Return_32;
            this.returnButton.Location = new System.Drawing.Point(302, 194);
            this.returnButton.Name = "returnButton";
            this.returnButton.Size = new System.Drawing.Size(55, 60);
            this.returnButton.TabIndex = 28;
            this.returnButton.Text = "返回";
            this.returnButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.returnButton.UseVisualStyleBackColor = true;
            this.returnButton.Click += new System.EventHandler(this.returnButton_Click);
            // 
            // deviceSearchPictureBox
            // 
            this.deviceSearchPictureBox.BackColor = System.Drawing.Color.Transparent;
            this.deviceSearchPictureBox.Image = LORVIRO.Res.Images.DeviceSearch_128;
            this.deviceSearchPictureBox.Location = new System.Drawing.Point(2, 15);
            this.deviceSearchPictureBox.Name = "deviceSearchPictureBox";
            this.deviceSearchPictureBox.Size = new System.Drawing.Size(128, 128);
            this.deviceSearchPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.deviceSearchPictureBox.TabIndex = 7;
            this.deviceSearchPictureBox.TabStop = false;
            // 
            // containerPanel
            // 
            this.containerPanel.Controls.Add(this.communicateComboBox);
            this.containerPanel.Controls.Add(this.communicationPasswordLabel);
            this.containerPanel.Controls.Add(this.placeButton);
            this.containerPanel.Controls.Add(this.placeIdLabel);
            this.containerPanel.Controls.Add(this.passwordNumericUpDown);
            this.containerPanel.Controls.Add(this.communicationLabel);
            this.containerPanel.Controls.Add(this.placeIdComboBox);
            this.containerPanel.Controls.Add(this.DNLabel);
            this.containerPanel.Controls.Add(this.dnNumericUpDown);
            this.containerPanel.Controls.Add(this.comPanel);
            this.containerPanel.Controls.Add(this.tcpPanel);
            this.containerPanel.Location = new System.Drawing.Point(136, 15);
            this.containerPanel.Name = "containerPanel";
            this.containerPanel.Size = new System.Drawing.Size(221, 179);
            this.containerPanel.TabIndex = 29;
            // 
            // communicateComboBox
            // 
            this.communicateComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.communicateComboBox.Items.AddRange(new object[] {
            "RS232/RS485",
            "TCP/IP",
            "USB"});
            this.communicateComboBox.Location = new System.Drawing.Point(82, 35);
            this.communicateComboBox.Name = "communicateComboBox";
            this.communicateComboBox.Size = new System.Drawing.Size(100, 21);
            this.communicateComboBox.TabIndex = 2;
            this.communicateComboBox.SelectedIndexChanged += new System.EventHandler(this.communicateComboBox_SelectedIndexChanged);
            // 
            // communicationPasswordLabel
            // 
            this.communicationPasswordLabel.AutoSize = true;
            this.communicationPasswordLabel.Location = new System.Drawing.Point(5, 151);
            this.communicationPasswordLabel.Name = "communicationPasswordLabel";
            this.communicationPasswordLabel.Size = new System.Drawing.Size(58, 13);
            this.communicationPasswordLabel.TabIndex = 3;
            this.communicationPasswordLabel.Text = "通讯密码:";
            // 
            // placeButton
            // 
            this.placeButton.Location = new System.Drawing.Point(188, 4);
            this.placeButton.Name = "placeButton";
            this.placeButton.Size = new System.Drawing.Size(32, 25);
            this.placeButton.TabIndex = 7;
            this.placeButton.Text = "...";
            this.placeButton.UseVisualStyleBackColor = true;
            this.placeButton.Click += new System.EventHandler(this.placeButton_Click);
            // 
            // placeIdLabel
            // 
            this.placeIdLabel.AutoSize = true;
            this.placeIdLabel.BackColor = System.Drawing.Color.Transparent;
            this.placeIdLabel.Location = new System.Drawing.Point(3, 10);
            this.placeIdLabel.Name = "placeIdLabel";
            this.placeIdLabel.Size = new System.Drawing.Size(58, 13);
            this.placeIdLabel.TabIndex = 1;
            this.placeIdLabel.Text = "所属位置:";
            // 
            // passwordNumericUpDown
            // 
            this.passwordNumericUpDown.Location = new System.Drawing.Point(82, 148);
            this.passwordNumericUpDown.Maximum = new decimal(new int[] {
            99999999,
            0,
            0,
            0});
            this.passwordNumericUpDown.Name = "passwordNumericUpDown";
            this.passwordNumericUpDown.Size = new System.Drawing.Size(100, 20);
            this.passwordNumericUpDown.TabIndex = 4;
            this.passwordNumericUpDown.ValueChanged += new System.EventHandler(this.passwordNumericUpDown_ValueChanged);
            // 
            // communicationLabel
            // 
            this.communicationLabel.AutoSize = true;
            this.communicationLabel.BackColor = System.Drawing.Color.Transparent;
            this.communicationLabel.Location = new System.Drawing.Point(5, 39);
            this.communicationLabel.Name = "communicationLabel";
            this.communicationLabel.Size = new System.Drawing.Size(58, 13);
            this.communicationLabel.TabIndex = 1;
            this.communicationLabel.Text = "通信方式:";
            // 
            // placeIdComboBox
            // 
            this.placeIdComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.placeIdComboBox.Location = new System.Drawing.Point(82, 7);
            this.placeIdComboBox.Name = "placeIdComboBox";
            this.placeIdComboBox.Size = new System.Drawing.Size(100, 21);
            this.placeIdComboBox.TabIndex = 2;
            this.placeIdComboBox.SelectedIndexChanged += new System.EventHandler(this.communicateComboBox_SelectedIndexChanged);
            // 
            // DNLabel
            // 
            this.DNLabel.AutoSize = true;
            this.DNLabel.BackColor = System.Drawing.Color.Transparent;
            this.DNLabel.Location = new System.Drawing.Point(5, 68);
            this.DNLabel.Name = "DNLabel";
            this.DNLabel.Size = new System.Drawing.Size(46, 13);
            this.DNLabel.TabIndex = 3;
            this.DNLabel.Text = "设备号:";
            // 
            // dnNumericUpDown
            // 
            this.dnNumericUpDown.Location = new System.Drawing.Point(82, 64);
            this.dnNumericUpDown.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.dnNumericUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.dnNumericUpDown.Name = "dnNumericUpDown";
            this.dnNumericUpDown.Size = new System.Drawing.Size(100, 20);
            this.dnNumericUpDown.TabIndex = 4;
            this.dnNumericUpDown.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // comPanel
            // 
            this.comPanel.AutoSize = true;
            this.comPanel.BackColor = System.Drawing.Color.Transparent;
            this.comPanel.Controls.Add(this.baudrateComboBox);
            this.comPanel.Controls.Add(this.comPortComboBox);
            this.comPanel.Controls.Add(this.baudrateLabel);
            this.comPanel.Controls.Add(this.COMPortLabel);
            this.comPanel.Location = new System.Drawing.Point(3, 87);
            this.comPanel.Name = "comPanel";
            this.comPanel.Size = new System.Drawing.Size(182, 62);
            this.comPanel.TabIndex = 6;
            // 
            // baudrateComboBox
            // 
            this.baudrateComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.baudrateComboBox.FormattingEnabled = true;
            this.baudrateComboBox.Items.AddRange(new object[] {
            "9600",
            "19200",
            "38400",
            "57600",
            "115200"});
            this.baudrateComboBox.Location = new System.Drawing.Point(79, 33);
            this.baudrateComboBox.Name = "baudrateComboBox";
            this.baudrateComboBox.Size = new System.Drawing.Size(100, 21);
            this.baudrateComboBox.TabIndex = 5;
            // 
            // comPortComboBox
            // 
            this.comPortComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comPortComboBox.FormattingEnabled = true;
            this.comPortComboBox.Location = new System.Drawing.Point(79, 5);
            this.comPortComboBox.Name = "comPortComboBox";
            this.comPortComboBox.Size = new System.Drawing.Size(100, 21);
            this.comPortComboBox.TabIndex = 5;
            // 
            // baudrateLabel
            // 
            this.baudrateLabel.AutoSize = true;
            this.baudrateLabel.Location = new System.Drawing.Point(3, 36);
            this.baudrateLabel.Name = "baudrateLabel";
            this.baudrateLabel.Size = new System.Drawing.Size(46, 13);
            this.baudrateLabel.TabIndex = 4;
            this.baudrateLabel.Text = "波特率:";
            // 
            // COMPortLabel
            // 
            this.COMPortLabel.AutoSize = true;
            this.COMPortLabel.Location = new System.Drawing.Point(3, 8);
            this.COMPortLabel.Name = "COMPortLabel";
            this.COMPortLabel.Size = new System.Drawing.Size(58, 13);
            this.COMPortLabel.TabIndex = 4;
            this.COMPortLabel.Text = "通讯端口:";
            // 
            // tcpPanel
            // 
            this.tcpPanel.AutoSize = true;
            this.tcpPanel.BackColor = System.Drawing.Color.Transparent;
            this.tcpPanel.Controls.Add(this.ipAddressTextBox);
            this.tcpPanel.Controls.Add(this.IPPortLabel);
            this.tcpPanel.Controls.Add(this.ipPortNumericUpDown);
            this.tcpPanel.Controls.Add(this.IPAddressLabel);
            this.tcpPanel.Controls.Add(this.p2pServerIpComboBox);
            this.tcpPanel.Location = new System.Drawing.Point(5, 87);
            this.tcpPanel.Name = "tcpPanel";
            this.tcpPanel.Size = new System.Drawing.Size(180, 62);
            this.tcpPanel.TabIndex = 5;
            this.tcpPanel.Visible = false;
            // 
            // ipAddressTextBox
            // 
            this.ipAddressTextBox.Location = new System.Drawing.Point(77, 3);
            this.ipAddressTextBox.Name = "ipAddressTextBox";
            this.ipAddressTextBox.Size = new System.Drawing.Size(100, 20);
            this.ipAddressTextBox.TabIndex = 4;
            BaseFormToolTip.SetToolTip(this.ipAddressTextBox, "IP or domain/host name");
            // 
            // IPPortLabel
            // 
            this.IPPortLabel.AutoSize = true;
            this.IPPortLabel.Location = new System.Drawing.Point(0, 35);
            this.IPPortLabel.Name = "IPPortLabel";
            this.IPPortLabel.Size = new System.Drawing.Size(44, 13);
            this.IPPortLabel.TabIndex = 3;
            this.IPPortLabel.Text = "IP端口:";
            // 
            // ipPortNumericUpDown
            // 
            this.ipPortNumericUpDown.Location = new System.Drawing.Point(77, 33);
            this.ipPortNumericUpDown.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.ipPortNumericUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.ipPortNumericUpDown.Name = "ipPortNumericUpDown";
            this.ipPortNumericUpDown.Size = new System.Drawing.Size(100, 20);
            this.ipPortNumericUpDown.TabIndex = 4;
            this.ipPortNumericUpDown.Value = new decimal(new int[] {
            5005,
            0,
            0,
            0});
            // 
            // IPAddressLabel
            // 
            this.IPAddressLabel.AutoSize = true;
            this.IPAddressLabel.Location = new System.Drawing.Point(0, 7);
            this.IPAddressLabel.Name = "IPAddressLabel";
            this.IPAddressLabel.Size = new System.Drawing.Size(44, 13);
            this.IPAddressLabel.TabIndex = 3;
            this.IPAddressLabel.Text = "IP地址:";
            // 
            // p2pServerIpComboBox
            // 
            this.p2pServerIpComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.p2pServerIpComboBox.FormattingEnabled = true;
            this.p2pServerIpComboBox.Items.AddRange(new object[] {
            "Auto",
            "s1.p2pserver.example",
            "203.0.113.81",
            "203.0.113.124"});
            this.p2pServerIpComboBox.Location = new System.Drawing.Point(77, 33);
            this.p2pServerIpComboBox.Name = "p2pServerIpComboBox";
            this.p2pServerIpComboBox.Size = new System.Drawing.Size(100, 21);
            this.p2pServerIpComboBox.TabIndex = 5;
            this.p2pServerIpComboBox.Visible = false;
            this.p2pServerIpComboBox.SelectedIndexChanged += new System.EventHandler(this.p2pServerIpComboBox_SelectedIndexChanged);
            // 
            // ConnectDeviceForm
            // 
            this.AcceptButton = this.searchButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.CancelButton = this.returnButton;
            this.ClientSize = new System.Drawing.Size(369, 267);
            this.ControlBox = false;
            this.Controls.Add(this.searchButton);
            this.Controls.Add(this.returnButton);
            this.Controls.Add(this.deviceSearchPictureBox);
            this.Controls.Add(this.containerPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "ConnectDeviceForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "连接设备 - RAMS";
            this.Load += new System.EventHandler(this.ConnectDeviceForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.deviceSearchPictureBox)).EndInit();
            this.containerPanel.ResumeLayout(false);
            this.containerPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.passwordNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dnNumericUpDown)).EndInit();
            this.comPanel.ResumeLayout(false);
            this.comPanel.PerformLayout();
            this.tcpPanel.ResumeLayout(false);
            this.tcpPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ipPortNumericUpDown)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.Label communicationLabel;
        private System.Windows.Forms.ComboBox communicateComboBox;
        private System.Windows.Forms.Label DNLabel;
        private System.Windows.Forms.NumericUpDown dnNumericUpDown;
        private System.Windows.Forms.Panel tcpPanel;
        private System.Windows.Forms.Panel comPanel;
        private System.Windows.Forms.Label IPAddressLabel;
        private System.Windows.Forms.TextBox ipAddressTextBox;
        private System.Windows.Forms.Label IPPortLabel;
        private System.Windows.Forms.PictureBox deviceSearchPictureBox;
        private System.Windows.Forms.Label communicationPasswordLabel;
        private System.Windows.Forms.NumericUpDown passwordNumericUpDown;
        private System.Windows.Forms.NumericUpDown ipPortNumericUpDown;
        private System.Windows.Forms.Label COMPortLabel;
        private System.Windows.Forms.ComboBox comPortComboBox;
        private System.Windows.Forms.ComboBox baudrateComboBox;
        private System.Windows.Forms.Label baudrateLabel;
        private System.Windows.Forms.Button returnButton;
        private System.Windows.Forms.Button searchButton;
        private System.Windows.Forms.Panel containerPanel;
        private System.ComponentModel.BackgroundWorker searchDeviceWorker;
        private System.Windows.Forms.Label placeIdLabel;
        private System.Windows.Forms.ComboBox placeIdComboBox;
        private System.Windows.Forms.Button placeButton;
        private System.Windows.Forms.ComboBox p2pServerIpComboBox;

        
    }
}
