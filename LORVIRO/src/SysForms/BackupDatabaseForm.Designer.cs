namespace LORVIRO.SysForms
{
    partial class BackupDatabaseForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BackupDatabaseForm));
            this.tipLabel = new System.Windows.Forms.Label();
            this.regularRemainRadioButton = new System.Windows.Forms.RadioButton();
            this.remainNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.remainLabel = new System.Windows.Forms.Label();
            this.manualRadioButton = new System.Windows.Forms.RadioButton();
            this.autoRadioButton = new System.Windows.Forms.RadioButton();
            this.autoNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.autoLabel = new System.Windows.Forms.Label();
            this.pathLabel = new System.Windows.Forms.Label();
            this.okButton = new System.Windows.Forms.Button();
            this.databasePathTextBox = new System.Windows.Forms.TextBox();
            this.remotePathLabel = new System.Windows.Forms.Label();
            this.browseButton = new System.Windows.Forms.Button();
            this.dbTabControl = new System.Windows.Forms.TabControl();
            this.backupTabPage = new System.Windows.Forms.TabPage();
            this.restoreTabPage = new System.Windows.Forms.TabPage();
            this.restoreButton = new System.Windows.Forms.Button();
            this.logRadioButton = new System.Windows.Forms.RadioButton();
            this.localPanel = new System.Windows.Forms.Panel();
            this.localRadioButton = new System.Windows.Forms.RadioButton();
            this.dataBrowseButton = new System.Windows.Forms.Button();
            this.dateFileNameTextBox = new System.Windows.Forms.TextBox();
            this.logListView = new LORVIRO.Controls.LogVeiw();
            this.advancedTabPage = new System.Windows.Forms.TabPage();
            this.deleteRadioButton = new System.Windows.Forms.RadioButton();
            this.deleteButton = new System.Windows.Forms.Button();
            this.deleteLogVeiw = new LORVIRO.Controls.LogVeiw();
            this.returnButton = new LORVIRO.Controls.TidyButton();
            ((System.ComponentModel.ISupportInitialize)(this.remainNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.autoNumericUpDown)).BeginInit();
            this.dbTabControl.SuspendLayout();
            this.backupTabPage.SuspendLayout();
            this.restoreTabPage.SuspendLayout();
            this.localPanel.SuspendLayout();
            this.advancedTabPage.SuspendLayout();
            this.SuspendLayout();
            // 
            // tipLabel
            // 
            this.tipLabel.AutoSize = true;
            this.tipLabel.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.tipLabel.Location = new System.Drawing.Point(7, 9);
            this.tipLabel.Name = "tipLabel";
            this.tipLabel.Size = new System.Drawing.Size(210, 13);
            this.tipLabel.TabIndex = 0;
            this.tipLabel.Text = "you have 30 days not to backup database ";
            // 
            // regularRemainRadioButton
            // 
            this.regularRemainRadioButton.AutoSize = true;
            this.regularRemainRadioButton.Checked = true;
            this.regularRemainRadioButton.Location = new System.Drawing.Point(7, 44);
            this.regularRemainRadioButton.Name = "regularRemainRadioButton";
            this.regularRemainRadioButton.Size = new System.Drawing.Size(49, 17);
            this.regularRemainRadioButton.TabIndex = 3;
            this.regularRemainRadioButton.TabStop = true;
            this.regularRemainRadioButton.Text = "每隔";
            this.regularRemainRadioButton.UseVisualStyleBackColor = true;
            // 
            // remainNumericUpDown
            // 
            this.remainNumericUpDown.Location = new System.Drawing.Point(85, 42);
            this.remainNumericUpDown.Maximum = new decimal(new int[] { 180, 0, 0, 0 });
            this.remainNumericUpDown.Name = "remainNumericUpDown";
            this.remainNumericUpDown.Size = new System.Drawing.Size(45, 20);
            this.remainNumericUpDown.TabIndex = 4;
            this.remainNumericUpDown.Value = new decimal(new int[] { 30, 0, 0, 0 });
            // 
            // remainLabel
            // 
            this.remainLabel.AutoSize = true;
            this.remainLabel.Location = new System.Drawing.Point(136, 47);
            this.remainLabel.Name = "remainLabel";
            this.remainLabel.Size = new System.Drawing.Size(187, 13);
            this.remainLabel.TabIndex = 5;
            this.remainLabel.Text = "30天定时提醒备份(0代表不再提醒)";
            // 
            // manualRadioButton
            // 
            this.manualRadioButton.AutoSize = true;
            this.manualRadioButton.Location = new System.Drawing.Point(7, 81);
            this.manualRadioButton.Name = "manualRadioButton";
            this.manualRadioButton.Size = new System.Drawing.Size(73, 17);
            this.manualRadioButton.TabIndex = 6;
            this.manualRadioButton.Text = "人工备份";
            this.manualRadioButton.UseVisualStyleBackColor = true;
            this.manualRadioButton.CheckedChanged += new System.EventHandler(this.manualRadioButton_CheckedChanged);
            // 
            // autoRadioButton
            // 
            this.autoRadioButton.AutoSize = true;
            this.autoRadioButton.Location = new System.Drawing.Point(7, 118);
            this.autoRadioButton.Name = "autoRadioButton";
            this.autoRadioButton.Size = new System.Drawing.Size(49, 17);
            this.autoRadioButton.TabIndex = 7;
            this.autoRadioButton.Text = "定期";
            this.autoRadioButton.UseVisualStyleBackColor = true;
            this.autoRadioButton.CheckedChanged += new System.EventHandler(this.autoRadioButton_CheckedChanged);
            // 
            // autoNumericUpDown
            // 
            this.autoNumericUpDown.Location = new System.Drawing.Point(85, 116);
            this.autoNumericUpDown.Maximum = new decimal(new int[] { 180, 0, 0, 0 });
            this.autoNumericUpDown.Name = "autoNumericUpDown";
            this.autoNumericUpDown.Size = new System.Drawing.Size(45, 20);
            this.autoNumericUpDown.TabIndex = 4;
            this.autoNumericUpDown.Value = new decimal(new int[] { 30, 0, 0, 0 });
            // 
            // autoLabel
            // 
            this.autoLabel.AutoSize = true;
            this.autoLabel.Location = new System.Drawing.Point(140, 120);
            this.autoLabel.Name = "autoLabel";
            this.autoLabel.Size = new System.Drawing.Size(67, 13);
            this.autoLabel.TabIndex = 5;
            this.autoLabel.Text = "天自动备份";
            // 
            // pathLabel
            // 
            this.pathLabel.AutoSize = true;
            this.pathLabel.Location = new System.Drawing.Point(7, 152);
            this.pathLabel.Name = "pathLabel";
            this.pathLabel.Size = new System.Drawing.Size(193, 13);
            this.pathLabel.TabIndex = 8;
            this.pathLabel.Text = "备份数据库的存放路径(需读写权限)";
            // 
            // okButton
            // 
            this.okButton.Location = new System.Drawing.Point(417, 237);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 25);
            this.okButton.TabIndex = 9;
            this.okButton.Text = "确定";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // databasePathTextBox
            // 
            this.databasePathTextBox.Enabled = false;
            this.databasePathTextBox.Location = new System.Drawing.Point(7, 176);
            this.databasePathTextBox.Name = "databasePathTextBox";
            this.databasePathTextBox.Size = new System.Drawing.Size(392, 20);
            this.databasePathTextBox.TabIndex = 46;
            // 
            // remotePathLabel
            // 
            this.remotePathLabel.AutoSize = true;
            this.remotePathLabel.Location = new System.Drawing.Point(7, 210);
            this.remotePathLabel.Name = "remotePathLabel";
            this.remotePathLabel.Size = new System.Drawing.Size(286, 13);
            this.remotePathLabel.TabIndex = 47;
            this.remotePathLabel.Text = "连接非本机数据库:路径为数据库所在电脑的盘符路径";
            this.remotePathLabel.Visible = false;
            // 
            // browseButton
            // 
            this.browseButton.Enabled = false;
            this.browseButton.Location = new System.Drawing.Point(417, 173);
            this.browseButton.Name = "browseButton";
            this.browseButton.Size = new System.Drawing.Size(75, 25);
            this.browseButton.TabIndex = 49;
            this.browseButton.Text = "浏览";
            this.browseButton.UseVisualStyleBackColor = true;
            this.browseButton.Click += new System.EventHandler(this.browseButton_Click);
            // 
            // dbTabControl
            // 
            this.dbTabControl.Controls.Add(this.backupTabPage);
            this.dbTabControl.Controls.Add(this.restoreTabPage);
            this.dbTabControl.Controls.Add(this.advancedTabPage);
            this.dbTabControl.Location = new System.Drawing.Point(7, 4);
            this.dbTabControl.Name = "dbTabControl";
            this.dbTabControl.SelectedIndex = 0;
            this.dbTabControl.Size = new System.Drawing.Size(515, 297);
            this.dbTabControl.TabIndex = 51;
            this.dbTabControl.SelectedIndexChanged += new System.EventHandler(this.dbTabControl_SelectedIndexChanged);
            // 
            // backupTabPage
            // 
            this.backupTabPage.Controls.Add(this.manualRadioButton);
            this.backupTabPage.Controls.Add(this.browseButton);
            this.backupTabPage.Controls.Add(this.okButton);
            this.backupTabPage.Controls.Add(this.tipLabel);
            this.backupTabPage.Controls.Add(this.regularRemainRadioButton);
            this.backupTabPage.Controls.Add(this.autoRadioButton);
            this.backupTabPage.Controls.Add(this.remainNumericUpDown);
            this.backupTabPage.Controls.Add(this.pathLabel);
            this.backupTabPage.Controls.Add(this.remotePathLabel);
            this.backupTabPage.Controls.Add(this.autoLabel);
            this.backupTabPage.Controls.Add(this.remainLabel);
            this.backupTabPage.Controls.Add(this.autoNumericUpDown);
            this.backupTabPage.Controls.Add(this.databasePathTextBox);
            this.backupTabPage.Location = new System.Drawing.Point(4, 22);
            this.backupTabPage.Name = "backupTabPage";
            this.backupTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.backupTabPage.Size = new System.Drawing.Size(507, 271);
            this.backupTabPage.TabIndex = 0;
            this.backupTabPage.Text = "备份";
            this.backupTabPage.UseVisualStyleBackColor = true;
            // 
            // restoreTabPage
            // 
            this.restoreTabPage.Controls.Add(this.restoreButton);
            this.restoreTabPage.Controls.Add(this.logRadioButton);
            this.restoreTabPage.Controls.Add(this.localPanel);
            this.restoreTabPage.Controls.Add(this.logListView);
            this.restoreTabPage.Location = new System.Drawing.Point(4, 22);
            this.restoreTabPage.Name = "restoreTabPage";
            this.restoreTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.restoreTabPage.Size = new System.Drawing.Size(507, 271);
            this.restoreTabPage.TabIndex = 1;
            this.restoreTabPage.Text = "还原";
            this.restoreTabPage.UseVisualStyleBackColor = true;
            // 
            // restoreButton
            // 
            this.restoreButton.Location = new System.Drawing.Point(417, 238);
            this.restoreButton.Name = "restoreButton";
            this.restoreButton.Size = new System.Drawing.Size(75, 25);
            this.restoreButton.TabIndex = 11;
            this.restoreButton.Text = "确定";
            this.restoreButton.UseVisualStyleBackColor = true;
            this.restoreButton.Click += new System.EventHandler(this.restoreButton_Click);
            // 
            // logRadioButton
            // 
            this.logRadioButton.AutoSize = true;
            this.logRadioButton.Checked = true;
            this.logRadioButton.Location = new System.Drawing.Point(7, 9);
            this.logRadioButton.Name = "logRadioButton";
            this.logRadioButton.Size = new System.Drawing.Size(157, 17);
            this.logRadioButton.TabIndex = 10;
            this.logRadioButton.TabStop = true;
            this.logRadioButton.Text = "选择备份日志还原数据库";
            this.logRadioButton.UseVisualStyleBackColor = true;
            this.logRadioButton.CheckedChanged += new System.EventHandler(this.logRadioButton_CheckedChanged);
            // 
            // localPanel
            // 
            this.localPanel.Controls.Add(this.localRadioButton);
            this.localPanel.Controls.Add(this.dataBrowseButton);
            this.localPanel.Controls.Add(this.dateFileNameTextBox);
            this.localPanel.Location = new System.Drawing.Point(4, 194);
            this.localPanel.Name = "localPanel";
            this.localPanel.Size = new System.Drawing.Size(497, 37);
            this.localPanel.TabIndex = 9;
            this.localPanel.Visible = false;
            // 
            // localRadioButton
            // 
            this.localRadioButton.AutoSize = true;
            this.localRadioButton.Location = new System.Drawing.Point(3, 12);
            this.localRadioButton.Name = "localRadioButton";
            this.localRadioButton.Size = new System.Drawing.Size(121, 17);
            this.localRadioButton.TabIndex = 2;
            this.localRadioButton.Text = "选择备份文件还原";
            this.localRadioButton.UseVisualStyleBackColor = true;
            this.localRadioButton.CheckedChanged += new System.EventHandler(this.localRadioButton_CheckedChanged);
            // 
            // dataBrowseButton
            // 
            this.dataBrowseButton.Enabled = false;
            this.dataBrowseButton.Location = new System.Drawing.Point(413, 9);
            this.dataBrowseButton.Name = "dataBrowseButton";
            this.dataBrowseButton.Size = new System.Drawing.Size(75, 25);
            this.dataBrowseButton.TabIndex = 3;
            this.dataBrowseButton.Text = "浏览";
            this.dataBrowseButton.UseVisualStyleBackColor = true;
            this.dataBrowseButton.Click += new System.EventHandler(this.dataBrowseButton_Click);
            // 
            // dateFileNameTextBox
            // 
            this.dateFileNameTextBox.Enabled = false;
            this.dateFileNameTextBox.Location = new System.Drawing.Point(138, 11);
            this.dateFileNameTextBox.Name = "dateFileNameTextBox";
            this.dateFileNameTextBox.Size = new System.Drawing.Size(260, 20);
            this.dateFileNameTextBox.TabIndex = 2;
            // 
            // logListView
            // 
            this.logListView.EndDate = new System.DateTime(2888, 8, 8, 8, 8, 8, 0);
            this.logListView.FromDate = new System.DateTime(2008, 8, 8, 8, 8, 8, 0);
            this.logListView.Location = new System.Drawing.Point(1, 35);
            this.logListView.LogKind = "";
            this.logListView.Name = "logListView";
            this.logListView.SelectLog = ((System.Collections.Generic.List<LORVIRO.Entity.Log>)(resources.GetObject("logListView.SelectLog")));
            this.logListView.ShowLogsList = ((System.Collections.Generic.List<LORVIRO.Entity.Log>)(resources.GetObject("logListView.ShowLogsList")));
            this.logListView.Size = new System.Drawing.Size(500, 152);
            this.logListView.TabIndex = 8;
            // 
            // advancedTabPage
            // 
            this.advancedTabPage.Controls.Add(this.deleteRadioButton);
            this.advancedTabPage.Controls.Add(this.deleteButton);
            this.advancedTabPage.Controls.Add(this.deleteLogVeiw);
            this.advancedTabPage.Location = new System.Drawing.Point(4, 22);
            this.advancedTabPage.Name = "advancedTabPage";
            this.advancedTabPage.Size = new System.Drawing.Size(507, 271);
            this.advancedTabPage.TabIndex = 2;
            this.advancedTabPage.Text = "高级";
            this.advancedTabPage.UseVisualStyleBackColor = true;
            // 
            // deleteRadioButton
            // 
            this.deleteRadioButton.AutoSize = true;
            this.deleteRadioButton.Checked = true;
            this.deleteRadioButton.Location = new System.Drawing.Point(7, 9);
            this.deleteRadioButton.Name = "deleteRadioButton";
            this.deleteRadioButton.Size = new System.Drawing.Size(157, 17);
            this.deleteRadioButton.TabIndex = 12;
            this.deleteRadioButton.TabStop = true;
            this.deleteRadioButton.Text = "选择备份日志还原数据库";
            this.deleteRadioButton.UseVisualStyleBackColor = true;
            // 
            // deleteButton
            // 
            this.deleteButton.Location = new System.Drawing.Point(417, 237);
            this.deleteButton.Name = "deleteButton";
            this.deleteButton.Size = new System.Drawing.Size(75, 25);
            this.deleteButton.TabIndex = 11;
            this.deleteButton.Text = "删除";
            this.deleteButton.UseVisualStyleBackColor = true;
            this.deleteButton.Click += new System.EventHandler(this.deleteButton_Click);
            // 
            // deleteLogVeiw
            // 
            this.deleteLogVeiw.EndDate = new System.DateTime(2888, 8, 8, 8, 8, 8, 0);
            this.deleteLogVeiw.FromDate = new System.DateTime(2008, 8, 8, 8, 8, 8, 0);
            this.deleteLogVeiw.Location = new System.Drawing.Point(1, 35);
            this.deleteLogVeiw.LogKind = "";
            this.deleteLogVeiw.Name = "deleteLogVeiw";
            this.deleteLogVeiw.SelectLog = ((System.Collections.Generic.List<LORVIRO.Entity.Log>)(resources.GetObject("deleteLogVeiw.SelectLog")));
            this.deleteLogVeiw.ShowLogsList = ((System.Collections.Generic.List<LORVIRO.Entity.Log>)(resources.GetObject("deleteLogVeiw.ShowLogsList")));
            this.deleteLogVeiw.Size = new System.Drawing.Size(500, 191);
            this.deleteLogVeiw.TabIndex = 9;
            // 
            // returnButton
            // 
            this.returnButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.returnButton.BackColor = System.Drawing.Color.Transparent;
            this.returnButton.FlatAppearance.BorderSize = 0;
            this.returnButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.returnButton.Image = global::LORVIRO.Res.Images.Return_48;
            this.returnButton.Location = new System.Drawing.Point(453, 306);
            this.returnButton.Name = "returnButton";
            this.returnButton.Size = new System.Drawing.Size(52, 56);
            this.returnButton.TabIndex = 52;
            this.returnButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.returnButton.UseVisualStyleBackColor = false;
            this.returnButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // BackupDatabaseForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(528, 373);
            this.Controls.Add(this.returnButton);
            this.Controls.Add(this.dbTabControl);
            this.Name = "BackupDatabaseForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.BackupDatabaseForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.remainNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.autoNumericUpDown)).EndInit();
            this.dbTabControl.ResumeLayout(false);
            this.backupTabPage.ResumeLayout(false);
            this.backupTabPage.PerformLayout();
            this.restoreTabPage.ResumeLayout(false);
            this.restoreTabPage.PerformLayout();
            this.localPanel.ResumeLayout(false);
            this.localPanel.PerformLayout();
            this.advancedTabPage.ResumeLayout(false);
            this.advancedTabPage.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label tipLabel;
        private System.Windows.Forms.RadioButton regularRemainRadioButton;
        private System.Windows.Forms.NumericUpDown remainNumericUpDown;
        private System.Windows.Forms.Label remainLabel;
        private System.Windows.Forms.RadioButton manualRadioButton;
        private System.Windows.Forms.RadioButton autoRadioButton;
        private System.Windows.Forms.NumericUpDown autoNumericUpDown;
        private System.Windows.Forms.Label autoLabel;
        private System.Windows.Forms.Label pathLabel;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.TextBox databasePathTextBox;
        private System.Windows.Forms.Label remotePathLabel;
        private System.Windows.Forms.Button browseButton;
        private System.Windows.Forms.TabControl dbTabControl;
        private System.Windows.Forms.TabPage backupTabPage;
        private System.Windows.Forms.TabPage restoreTabPage;
        private LORVIRO.Controls.LogVeiw logListView;
        private System.Windows.Forms.TabPage advancedTabPage;
        private LORVIRO.Controls.LogVeiw deleteLogVeiw;
        private System.Windows.Forms.Panel localPanel;
        private System.Windows.Forms.RadioButton localRadioButton;
        private System.Windows.Forms.Button dataBrowseButton;
        private System.Windows.Forms.TextBox dateFileNameTextBox;
        private System.Windows.Forms.RadioButton logRadioButton;
        private System.Windows.Forms.Button deleteButton;
        private LORVIRO.Controls.TidyButton returnButton;
        private System.Windows.Forms.Button restoreButton;
        private System.Windows.Forms.RadioButton deleteRadioButton;
    }
}
