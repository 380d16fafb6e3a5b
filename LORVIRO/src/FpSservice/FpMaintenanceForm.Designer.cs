namespace LORVIRO.FpSservice
{
    partial class FpMaintenanceForm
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

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode(LORVIRO.Res.Labels.FpServiceInfo);
            System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode(LORVIRO.Res.Labels.FpEnrollInfo);
            System.Windows.Forms.TreeNode treeNode3 = new System.Windows.Forms.TreeNode(LORVIRO.Res.Labels.SqlDeploy);
            System.Windows.Forms.TreeNode treeNode4 = new System.Windows.Forms.TreeNode("Udp通讯");
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FpMaintenanceForm));
            this.rulePanel = new System.Windows.Forms.Panel();
            this.titlePanel = new System.Windows.Forms.Panel();
            this.summaryLabel = new System.Windows.Forms.Label();
            this.titleLabel = new System.Windows.Forms.Label();
            this.titlePictureBox = new System.Windows.Forms.PictureBox();
            this.ruleOptionsTreeView = new System.Windows.Forms.TreeView();
            this.ruleImageList = new System.Windows.Forms.ImageList(this.components);
            this.dmsToolStrip = new System.Windows.Forms.ToolStrip();
            this.previousToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.nextToolStripSplitButton = new System.Windows.Forms.ToolStripSplitButton();
            this.dmsToolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.dmsRefreshToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.dmsStatusStrip = new System.Windows.Forms.StatusStrip();
            this.contorMessageToolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.controlToolStripProgressBar = new System.Windows.Forms.ToolStripProgressBar();
            this.GuiderNotifyContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.showMainToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.languageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.autoLangToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.langToolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.arabicToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.chineseSimplifiedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.chineseTraditionalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.englishToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.frenchToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.thaiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.webResToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.hpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.downloadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.supportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.productsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.onlineHelpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bugReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.aboutRIMSToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.titlePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.titlePictureBox)).BeginInit();
            this.dmsToolStrip.SuspendLayout();
            this.dmsStatusStrip.SuspendLayout();
            this.GuiderNotifyContextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // rulePanel
            // 
            this.rulePanel.BackColor = System.Drawing.Color.White;
            this.rulePanel.Location = new System.Drawing.Point(145, 86);
            this.rulePanel.Margin = new System.Windows.Forms.Padding(0);
            this.rulePanel.Name = "rulePanel";
            this.rulePanel.Size = new System.Drawing.Size(640, 400);
            this.rulePanel.TabIndex = 35;
            // 
            // titlePanel
            // 
            this.titlePanel.BackgroundImage = LORVIRO.Res.Images.Title_bg;
            this.titlePanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.titlePanel.Controls.Add(this.summaryLabel);
            this.titlePanel.Controls.Add(this.titleLabel);
            this.titlePanel.Controls.Add(this.titlePictureBox);
            this.titlePanel.Location = new System.Drawing.Point(145, 42);
            this.titlePanel.Margin = new System.Windows.Forms.Padding(0);
            this.titlePanel.Name = "titlePanel";
            this.titlePanel.Size = new System.Drawing.Size(640, 44);
            this.titlePanel.TabIndex = 34;
            // 
            // summaryLabel
            // 
            this.summaryLabel.AutoSize = true;
            this.summaryLabel.BackColor = System.Drawing.Color.Transparent;
            this.summaryLabel.ForeColor = System.Drawing.Color.White;
            this.summaryLabel.Location = new System.Drawing.Point(45, 24);
            this.summaryLabel.Name = "summaryLabel";
            this.summaryLabel.Size = new System.Drawing.Size(137, 12);
            this.summaryLabel.TabIndex = 2;
            this.summaryLabel.Text = "设置公司的名称、LOGO等";
            // 
            // titleLabel
            // 
            this.titleLabel.AutoSize = true;
            this.titleLabel.BackColor = System.Drawing.Color.Transparent;
            this.titleLabel.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.titleLabel.ForeColor = System.Drawing.Color.White;
            this.titleLabel.Location = new System.Drawing.Point(45, 8);
            this.titleLabel.Name = "titleLabel";
            this.titleLabel.Size = new System.Drawing.Size(57, 12);
            this.titleLabel.TabIndex = 1;
            this.titleLabel.Text = "公司信息";
            // 
            // titlePictureBox
            // 
            this.titlePictureBox.BackColor = System.Drawing.Color.Transparent;
            this.titlePictureBox.Location = new System.Drawing.Point(12, 10);
            this.titlePictureBox.Name = "titlePictureBox";
            this.titlePictureBox.Size = new System.Drawing.Size(24, 24);
            this.titlePictureBox.TabIndex = 0;
            this.titlePictureBox.TabStop = false;
            // 
            // ruleOptionsTreeView
            // 
            this.ruleOptionsTreeView.ImageIndex = 0;
            this.ruleOptionsTreeView.ImageList = this.ruleImageList;
            this.ruleOptionsTreeView.ItemHeight = 32;
            this.ruleOptionsTreeView.Location = new System.Drawing.Point(12, 42);
            this.ruleOptionsTreeView.Name = "ruleOptionsTreeView";
            treeNode1.ImageKey = "CompanyInfo";
            treeNode1.Name = "ServiceSetting";
            treeNode1.SelectedImageKey = "CompanyInfo";
            treeNode1.Text = LORVIRO.Res.Labels.FpServiceInfo;
            treeNode2.ImageKey = "Enroll";
            treeNode2.Name = "EnrollSetting";
            treeNode2.SelectedImageKey = "Enroll";
            treeNode2.Text = LORVIRO.Res.Labels.FpEnrollInfo;
            treeNode3.ImageKey = "Normal";
            treeNode3.Name = "DatabaseSetting";
            treeNode3.SelectedImageKey = "Normal";
            treeNode3.Text = LORVIRO.Res.Labels.SqlDeploy;
            treeNode4.ImageKey = "Udp";
            treeNode4.Name = "UdpSetting";
            treeNode4.SelectedImageKey = "Udp";
            treeNode4.Text = "Udp通讯";
            this.ruleOptionsTreeView.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode1,
            treeNode2,
            treeNode3,
            treeNode4});
            this.ruleOptionsTreeView.SelectedImageIndex = 0;
            this.ruleOptionsTreeView.ShowLines = false;
            this.ruleOptionsTreeView.ShowPlusMinus = false;
            this.ruleOptionsTreeView.ShowRootLines = false;
            this.ruleOptionsTreeView.Size = new System.Drawing.Size(123, 443);
            this.ruleOptionsTreeView.TabIndex = 32;
            this.ruleOptionsTreeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.ruleOptionsTreeView_AfterSelect);
            // 
            // ruleImageList
            // 
            this.ruleImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ruleImageList.ImageStream")));
            this.ruleImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.ruleImageList.Images.SetKeyName(0, "CompanyInfo");
            this.ruleImageList.Images.SetKeyName(1, "Enroll");
            this.ruleImageList.Images.SetKeyName(2, "Normal");
            this.ruleImageList.Images.SetKeyName(3, "Database");
            this.ruleImageList.Images.SetKeyName(4, "SysUpdate");
            this.ruleImageList.Images.SetKeyName(5, "ClearUpImage");
            this.ruleImageList.Images.SetKeyName(6, "DatabaseEnroll");
            this.ruleImageList.Images.SetKeyName(7, "Udp");
            this.ruleImageList.Images.SetKeyName(8, "FpReader");
            // 
            // dmsToolStrip
            // 
            this.dmsToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.dmsToolStrip.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.dmsToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.previousToolStripButton,
            this.nextToolStripSplitButton,
            this.dmsToolStripSeparator1,
            this.dmsRefreshToolStripButton,
            this.toolStripSeparator2});
            this.dmsToolStrip.Location = new System.Drawing.Point(0, 0);
            this.dmsToolStrip.Name = "dmsToolStrip";
            this.dmsToolStrip.Size = new System.Drawing.Size(794, 31);
            this.dmsToolStrip.TabIndex = 36;
            // 
            // previousToolStripButton
            // 
            this.previousToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.previousToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("previousToolStripButton.Image")));
            this.previousToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.previousToolStripButton.Name = "previousToolStripButton";
            this.previousToolStripButton.Size = new System.Drawing.Size(28, 28);
            this.previousToolStripButton.Text = "返回";
            this.previousToolStripButton.Click += new System.EventHandler(this.returnButton_Click);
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
            // dmsToolStripSeparator1
            // 
            this.dmsToolStripSeparator1.Name = "dmsToolStripSeparator1";
            this.dmsToolStripSeparator1.Size = new System.Drawing.Size(6, 31);
            // 
            // dmsRefreshToolStripButton
            // 
            this.dmsRefreshToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.dmsRefreshToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("dmsRefreshToolStripButton.Image")));
            this.dmsRefreshToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.dmsRefreshToolStripButton.Name = "dmsRefreshToolStripButton";
            this.dmsRefreshToolStripButton.Size = new System.Drawing.Size(28, 28);
            this.dmsRefreshToolStripButton.Text = "刷新";
            this.dmsRefreshToolStripButton.Click += new System.EventHandler(this.dmsRefreshToolStripButton_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 31);
            // 
            // dmsStatusStrip
            // 
            this.dmsStatusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.contorMessageToolStripStatusLabel,
            this.controlToolStripProgressBar});
            this.dmsStatusStrip.Location = new System.Drawing.Point(0, 496);
            this.dmsStatusStrip.Name = "dmsStatusStrip";
            this.dmsStatusStrip.Size = new System.Drawing.Size(794, 22);
            this.dmsStatusStrip.TabIndex = 37;
            this.dmsStatusStrip.Text = "statusStrip1";
            // 
            // contorMessageToolStripStatusLabel
            // 
            this.contorMessageToolStripStatusLabel.AutoSize = false;
            this.contorMessageToolStripStatusLabel.Name = "contorMessageToolStripStatusLabel";
            this.contorMessageToolStripStatusLabel.Size = new System.Drawing.Size(570, 17);
            this.contorMessageToolStripStatusLabel.Text = "  ";
            this.contorMessageToolStripStatusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // controlToolStripProgressBar
            // 
            this.controlToolStripProgressBar.Name = "controlToolStripProgressBar";
            this.controlToolStripProgressBar.Size = new System.Drawing.Size(200, 16);
            this.controlToolStripProgressBar.Visible = false;
            // 
            // GuiderNotifyContextMenuStrip
            // 
            this.GuiderNotifyContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.showMainToolStripMenuItem,
            this.toolStripSeparator3,
            this.languageToolStripMenuItem,
            this.webResToolStripMenuItem,
            this.helpToolStripMenuItem,
            this.toolStripSeparator4,
            this.exitToolStripMenuItem});
            this.GuiderNotifyContextMenuStrip.Name = "contextMenuStrip1";
            this.GuiderNotifyContextMenuStrip.Size = new System.Drawing.Size(182, 126);
            // 
            // showMainToolStripMenuItem
            // 
            this.showMainToolStripMenuItem.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.showMainToolStripMenuItem.Name = "showMainToolStripMenuItem";
            this.showMainToolStripMenuItem.Size = new System.Drawing.Size(181, 22);
            this.showMainToolStripMenuItem.Text = "打开/隐藏 RAMS(&O)";
            this.showMainToolStripMenuItem.Click += new System.EventHandler(this.showMainToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(178, 6);
            // 
            // languageToolStripMenuItem
            // 
            this.languageToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.autoLangToolStripMenuItem,
            this.langToolStripSeparator,
            this.arabicToolStripMenuItem,
            this.chineseSimplifiedToolStripMenuItem,
            this.chineseTraditionalToolStripMenuItem,
            this.englishToolStripMenuItem,
            this.frenchToolStripMenuItem,
            this.thaiToolStripMenuItem});
            this.languageToolStripMenuItem.Name = "languageToolStripMenuItem";
            this.languageToolStripMenuItem.Size = new System.Drawing.Size(181, 22);
            this.languageToolStripMenuItem.Text = "Language";
            // 
            // autoLangToolStripMenuItem
            // 
            this.autoLangToolStripMenuItem.Name = "autoLangToolStripMenuItem";
            this.autoLangToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
            this.autoLangToolStripMenuItem.Tag = "Auto";
            this.autoLangToolStripMenuItem.Text = "自动";
            this.autoLangToolStripMenuItem.Click += new System.EventHandler(this.LangToolStripMenuItem_Click);
            // 
            // langToolStripSeparator
            // 
            this.langToolStripSeparator.Name = "langToolStripSeparator";
            this.langToolStripSeparator.Size = new System.Drawing.Size(187, 6);
            // 
            // arabicToolStripMenuItem
            // 
            this.arabicToolStripMenuItem.Name = "arabicToolStripMenuItem";
            this.arabicToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
            this.arabicToolStripMenuItem.Tag = "ar";
            this.arabicToolStripMenuItem.Text = "Arabic";
            this.arabicToolStripMenuItem.Click += new System.EventHandler(this.LangToolStripMenuItem_Click);
            // 
            // chineseSimplifiedToolStripMenuItem
            // 
            this.chineseSimplifiedToolStripMenuItem.Name = "chineseSimplifiedToolStripMenuItem";
            this.chineseSimplifiedToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
            this.chineseSimplifiedToolStripMenuItem.Tag = "zh-CN";
            this.chineseSimplifiedToolStripMenuItem.Text = "Chinese(Simplified)";
            this.chineseSimplifiedToolStripMenuItem.Click += new System.EventHandler(this.LangToolStripMenuItem_Click);
            // 
            // chineseTraditionalToolStripMenuItem
            // 
            this.chineseTraditionalToolStripMenuItem.Name = "chineseTraditionalToolStripMenuItem";
            this.chineseTraditionalToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
            this.chineseTraditionalToolStripMenuItem.Tag = "zh-CHT";
            this.chineseTraditionalToolStripMenuItem.Text = "Chinese(Traditional)";
            this.chineseTraditionalToolStripMenuItem.Click += new System.EventHandler(this.LangToolStripMenuItem_Click);
            // 
            // englishToolStripMenuItem
            // 
            this.englishToolStripMenuItem.Name = "englishToolStripMenuItem";
            this.englishToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
            this.englishToolStripMenuItem.Tag = "en";
            this.englishToolStripMenuItem.Text = "English";
            this.englishToolStripMenuItem.Click += new System.EventHandler(this.LangToolStripMenuItem_Click);
            // 
            // frenchToolStripMenuItem
            // 
            this.frenchToolStripMenuItem.Name = "frenchToolStripMenuItem";
            this.frenchToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
            this.frenchToolStripMenuItem.Tag = "fr";
            this.frenchToolStripMenuItem.Text = "French";
            this.frenchToolStripMenuItem.Click += new System.EventHandler(this.LangToolStripMenuItem_Click);
            // 
            // thaiToolStripMenuItem
            // 
            this.thaiToolStripMenuItem.Name = "thaiToolStripMenuItem";
            this.thaiToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
            this.thaiToolStripMenuItem.Tag = "th";
            this.thaiToolStripMenuItem.Text = "Thai";
            this.thaiToolStripMenuItem.Click += new System.EventHandler(this.LangToolStripMenuItem_Click);
            // 
            // webResToolStripMenuItem
            // 
            this.webResToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.hpToolStripMenuItem,
            this.downloadToolStripMenuItem,
            this.supportToolStripMenuItem,
            this.productsToolStripMenuItem});
            this.webResToolStripMenuItem.Image = LORVIRO.Res.Images.Web_16;
            this.webResToolStripMenuItem.Name = "webResToolStripMenuItem";
            this.webResToolStripMenuItem.Size = new System.Drawing.Size(181, 22);
            this.webResToolStripMenuItem.Text = "Web 资源";
            // 
            // hpToolStripMenuItem
            // 
            this.hpToolStripMenuItem.Image = LORVIRO.Res.Images.Web_16;
            this.hpToolStripMenuItem.Name = "hpToolStripMenuItem";
            this.hpToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.hpToolStripMenuItem.Text = "Zalnetra 主页";
            this.hpToolStripMenuItem.Click += new System.EventHandler(this.hpToolStripMenuItem_Click);
            // 
            // downloadToolStripMenuItem
            // 
            this.downloadToolStripMenuItem.Image = LORVIRO.Res.Images.Web_16;
            this.downloadToolStripMenuItem.Name = "downloadToolStripMenuItem";
            this.downloadToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.downloadToolStripMenuItem.Text = "软件下载/更新";
            this.downloadToolStripMenuItem.Click += new System.EventHandler(this.downloadToolStripMenuItem_Click);
            // 
            // supportToolStripMenuItem
            // 
            this.supportToolStripMenuItem.Image = LORVIRO.Res.Images.Web_16;
            this.supportToolStripMenuItem.Name = "supportToolStripMenuItem";
            this.supportToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.supportToolStripMenuItem.Text = "服务支持";
            this.supportToolStripMenuItem.Click += new System.EventHandler(this.supportToolStripMenuItem_Click);
            // 
            // productsToolStripMenuItem
            // 
            this.productsToolStripMenuItem.Image = LORVIRO.Res.Images.Web_16;
            this.productsToolStripMenuItem.Name = "productsToolStripMenuItem";
            this.productsToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.productsToolStripMenuItem.Text = "产品咨询";
            this.productsToolStripMenuItem.Click += new System.EventHandler(this.productsToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.onlineHelpToolStripMenuItem,
            this.bugReportToolStripMenuItem,
            this.toolStripSeparator5,
            this.aboutRIMSToolStripMenuItem});
            this.helpToolStripMenuItem.Image = LORVIRO.Res.Images.Help_16;
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(181, 22);
            this.helpToolStripMenuItem.Text = "帮助";
            // 
            // onlineHelpToolStripMenuItem
            // 
            this.onlineHelpToolStripMenuItem.Image = LORVIRO.Res.Images.Help_16;
            this.onlineHelpToolStripMenuItem.Name = "onlineHelpToolStripMenuItem";
            this.onlineHelpToolStripMenuItem.Size = new System.Drawing.Size(142, 22);
            this.onlineHelpToolStripMenuItem.Text = LORVIRO.Res.Labels.OnlineUserManual;
            this.onlineHelpToolStripMenuItem.Click += new System.EventHandler(this.onlineHelpToolStripMenuItem_Click);
            // 
            // bugReportToolStripMenuItem
            // 
            this.bugReportToolStripMenuItem.Image = LORVIRO.Res.Images.Web_16;
            this.bugReportToolStripMenuItem.Name = "bugReportToolStripMenuItem";
            this.bugReportToolStripMenuItem.Size = new System.Drawing.Size(142, 22);
            this.bugReportToolStripMenuItem.Text = "问题反馈";
            this.bugReportToolStripMenuItem.Click += new System.EventHandler(this.bugReportToolStripMenuItem_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(139, 6);
            // 
            // aboutRIMSToolStripMenuItem
            // 
            this.aboutRIMSToolStripMenuItem.Image = LORVIRO.Res.Images.About_16;
            this.aboutRIMSToolStripMenuItem.Name = "aboutRIMSToolStripMenuItem";
            this.aboutRIMSToolStripMenuItem.Size = new System.Drawing.Size(142, 22);
            this.aboutRIMSToolStripMenuItem.Text = LORVIRO.Res.Labels.About;
            this.aboutRIMSToolStripMenuItem.Click += new System.EventHandler(this.aboutRIMSToolStripMenuItem_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(178, 6);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Image = LORVIRO.Properties.Resources.exit;
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(181, 22);
            this.exitToolStripMenuItem.Text = LORVIRO.Res.Labels.Exit;
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // FpMaintenanceForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(794, 518);
            this.ContextMenuStrip = this.GuiderNotifyContextMenuStrip;
            this.Controls.Add(this.dmsStatusStrip);
            this.Controls.Add(this.rulePanel);
            this.Controls.Add(this.titlePanel);
            this.Controls.Add(this.ruleOptionsTreeView);
            this.Controls.Add(this.dmsToolStrip);
            this.Name = "FpMaintenanceForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "指纹读头配置 - RAMS";
            this.Load += new System.EventHandler(this.MaintenanceForm_Load);
            this.titlePanel.ResumeLayout(false);
            this.titlePanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.titlePictureBox)).EndInit();
            this.dmsToolStrip.ResumeLayout(false);
            this.dmsToolStrip.PerformLayout();
            this.dmsStatusStrip.ResumeLayout(false);
            this.dmsStatusStrip.PerformLayout();
            this.GuiderNotifyContextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Panel rulePanel;
        private System.Windows.Forms.Panel titlePanel;
        private System.Windows.Forms.Label summaryLabel;
        private System.Windows.Forms.Label titleLabel;
        private System.Windows.Forms.PictureBox titlePictureBox;
        private System.Windows.Forms.TreeView ruleOptionsTreeView;
        private System.Windows.Forms.ImageList ruleImageList;
        private System.Windows.Forms.ToolStrip dmsToolStrip;
        private System.Windows.Forms.ToolStripButton previousToolStripButton;
        private System.Windows.Forms.ToolStripSplitButton nextToolStripSplitButton;
        private System.Windows.Forms.ToolStripSeparator dmsToolStripSeparator1;
        private System.Windows.Forms.StatusStrip dmsStatusStrip;
        private System.Windows.Forms.ToolStripButton dmsRefreshToolStripButton;
        private System.Windows.Forms.ToolStripStatusLabel contorMessageToolStripStatusLabel;
        private System.Windows.Forms.ToolStripProgressBar controlToolStripProgressBar;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ContextMenuStrip GuiderNotifyContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem showMainToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem languageToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem autoLangToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator langToolStripSeparator;
        private System.Windows.Forms.ToolStripMenuItem arabicToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem chineseSimplifiedToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem chineseTraditionalToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem englishToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem frenchToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem thaiToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem webResToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem hpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem downloadToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem supportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem productsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem onlineHelpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem bugReportToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem aboutRIMSToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
    }
}
