namespace LORVIRO.SysForms
{
    partial class OperateRightSettings
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.TabControl userOperateRightTabControl;
        private System.Windows.Forms.TabPage userRightTabPage;
        private System.Windows.Forms.TabPage roleSettingsTabPage;
        private LORVIRO.Controls.UserSelector userSelector;
        private System.Windows.Forms.CheckedListBox rolesListBox;
        private System.Windows.Forms.Label roleAssignLabel;
        private System.Windows.Forms.TreeView deptTreeView;
        private System.Windows.Forms.Label deptAssignLabel;
        private System.Windows.Forms.ToolStrip dmsToolStrip;
        private System.Windows.Forms.ToolStripButton previousToolStripButton;
        private System.Windows.Forms.ToolStripSplitButton nextToolStripSplitButton;
        private System.Windows.Forms.ToolStripSeparator dmsToolStripSeparator1;
        private System.Windows.Forms.TextBox passwordTextBox;
        private System.Windows.Forms.Label passwordLabel;
        private System.Windows.Forms.TextBox confirmPasswordTextBox;
        private System.Windows.Forms.Label confirmPasswordLabel;
        private LORVIRO.Controls.TidyButton applyButton;
        private System.Windows.Forms.SplitContainer rolesDeptSplitContainer;
        private System.Windows.Forms.TableLayoutPanel rolesListTableLayoutPanel;
        private System.Windows.Forms.TableLayoutPanel deptTableLayoutPanel;
        private System.Windows.Forms.LinkLabel addRoleLinkLabel;
        private LORVIRO.Controls.CmdToolStrip cmdToolStrip;
        private System.Windows.Forms.CheckedListBox resourcesCheckedListBox;
        private System.Windows.Forms.ListBox roleListBox;
        private System.Windows.Forms.TextBox roleNameTextBox;
        private System.Windows.Forms.Label roleNameLabel;
        private System.Windows.Forms.Label resourceAssignLabel;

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
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.userOperateRightTabControl = new System.Windows.Forms.TabControl();
            this.userRightTabPage = new System.Windows.Forms.TabPage();
            this.rolesDeptSplitContainer = new System.Windows.Forms.SplitContainer();
            this.rolesListTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.rolesListBox = new System.Windows.Forms.CheckedListBox();
            this.roleAssignLabel = new System.Windows.Forms.Label();
            this.addRoleLinkLabel = new System.Windows.Forms.LinkLabel();
            this.deptTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.deptTreeView = new System.Windows.Forms.TreeView();
            this.deptAssignLabel = new System.Windows.Forms.Label();
            this.applyButton = new LORVIRO.Controls.TidyButton();
            this.passwordTextBox = new System.Windows.Forms.TextBox();
            this.passwordLabel = new System.Windows.Forms.Label();
            this.confirmPasswordTextBox = new System.Windows.Forms.TextBox();
            this.confirmPasswordLabel = new System.Windows.Forms.Label();
            this.userSelector = new LORVIRO.Controls.UserSelector();
            this.roleSettingsTabPage = new System.Windows.Forms.TabPage();
            this.resourceAssignLabel = new System.Windows.Forms.Label();
            this.roleNameTextBox = new System.Windows.Forms.TextBox();
            this.roleNameLabel = new System.Windows.Forms.Label();
            this.roleListBox = new System.Windows.Forms.ListBox();
            this.cmdToolStrip = new LORVIRO.Controls.CmdToolStrip();
            this.resourcesCheckedListBox = new System.Windows.Forms.CheckedListBox();
            this.dmsToolStrip = new System.Windows.Forms.ToolStrip();
            this.previousToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.nextToolStripSplitButton = new System.Windows.Forms.ToolStripSplitButton();
            this.dmsToolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.userOperateRightTabControl.SuspendLayout();
            this.userRightTabPage.SuspendLayout();
            this.rolesDeptSplitContainer.Panel1.SuspendLayout();
            this.rolesDeptSplitContainer.Panel2.SuspendLayout();
            this.rolesDeptSplitContainer.SuspendLayout();
            this.rolesListTableLayoutPanel.SuspendLayout();
            this.deptTableLayoutPanel.SuspendLayout();
            this.roleSettingsTabPage.SuspendLayout();
            this.dmsToolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // statusStrip1
            // 
            this.statusStrip1.Location = new System.Drawing.Point(0, 362);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(584, 22);
            this.statusStrip1.TabIndex = 0;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // userOperateRightTabControl
            // 
            this.userOperateRightTabControl.Controls.Add(this.userRightTabPage);
            this.userOperateRightTabControl.Controls.Add(this.roleSettingsTabPage);
            this.userOperateRightTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.userOperateRightTabControl.Location = new System.Drawing.Point(0, 31);
            this.userOperateRightTabControl.Name = "userOperateRightTabControl";
            this.userOperateRightTabControl.SelectedIndex = 0;
            this.userOperateRightTabControl.Size = new System.Drawing.Size(584, 331);
            this.userOperateRightTabControl.TabIndex = 1;
            // 
            // userRightTabPage
            // 
            this.userRightTabPage.Controls.Add(this.rolesDeptSplitContainer);
            this.userRightTabPage.Controls.Add(this.applyButton);
            this.userRightTabPage.Controls.Add(this.passwordTextBox);
            this.userRightTabPage.Controls.Add(this.passwordLabel);
            this.userRightTabPage.Controls.Add(this.confirmPasswordTextBox);
            this.userRightTabPage.Controls.Add(this.confirmPasswordLabel);
            this.userRightTabPage.Controls.Add(this.userSelector);
            this.userRightTabPage.Location = new System.Drawing.Point(4, 22);
            this.userRightTabPage.Name = "userRightTabPage";
            this.userRightTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.userRightTabPage.Size = new System.Drawing.Size(576, 305);
            this.userRightTabPage.TabIndex = 0;
            this.userRightTabPage.Text = "权限分配";
            this.userRightTabPage.UseVisualStyleBackColor = true;
            // 
            // rolesDeptSplitContainer
            // 
            this.rolesDeptSplitContainer.Location = new System.Drawing.Point(201, 47);
            this.rolesDeptSplitContainer.Name = "rolesDeptSplitContainer";
            // 
            // rolesDeptSplitContainer.Panel1
            // 
            this.rolesDeptSplitContainer.Panel1.Controls.Add(this.rolesListTableLayoutPanel);
            // 
            // rolesDeptSplitContainer.Panel2
            // 
            this.rolesDeptSplitContainer.Panel2.Controls.Add(this.deptTableLayoutPanel);
            this.rolesDeptSplitContainer.Size = new System.Drawing.Size(369, 242);
            this.rolesDeptSplitContainer.SplitterDistance = 180;
            this.rolesDeptSplitContainer.TabIndex = 43;
            // 
            // rolesListTableLayoutPanel
            // 
            this.rolesListTableLayoutPanel.ColumnCount = 2;
            this.rolesListTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.rolesListTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.rolesListTableLayoutPanel.Controls.Add(this.rolesListBox, 0, 1);
            this.rolesListTableLayoutPanel.Controls.Add(this.roleAssignLabel, 0, 0);
            this.rolesListTableLayoutPanel.Controls.Add(this.addRoleLinkLabel, 1, 0);
            this.rolesListTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rolesListTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.rolesListTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.rolesListTableLayoutPanel.Name = "rolesListTableLayoutPanel";
            this.rolesListTableLayoutPanel.RowCount = 2;
            this.rolesListTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.rolesListTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.rolesListTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.rolesListTableLayoutPanel.Size = new System.Drawing.Size(180, 242);
            this.rolesListTableLayoutPanel.TabIndex = 0;
            // 
            // rolesListBox
            // 
            this.rolesListBox.CheckOnClick = true;
            this.rolesListTableLayoutPanel.SetColumnSpan(this.rolesListBox, 2);
            this.rolesListBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rolesListBox.FormattingEnabled = true;
            this.rolesListBox.Location = new System.Drawing.Point(3, 25);
            this.rolesListBox.Name = "rolesListBox";
            this.rolesListBox.Size = new System.Drawing.Size(174, 214);
            this.rolesListBox.TabIndex = 1;
            // 
            // roleAssignLabel
            // 
            this.roleAssignLabel.AutoSize = true;
            this.roleAssignLabel.Location = new System.Drawing.Point(3, 0);
            this.roleAssignLabel.Name = "roleAssignLabel";
            this.roleAssignLabel.Size = new System.Drawing.Size(55, 13);
            this.roleAssignLabel.TabIndex = 2;
            this.roleAssignLabel.Text = "角色分配";
            // 
            // addRoleLinkLabel
            // 
            this.addRoleLinkLabel.ActiveLinkColor = System.Drawing.Color.DodgerBlue;
            this.addRoleLinkLabel.AutoSize = true;
            this.addRoleLinkLabel.BackColor = System.Drawing.Color.Transparent;
            this.addRoleLinkLabel.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.addRoleLinkLabel.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(124)))), ((int)(((byte)(255)))));
            this.addRoleLinkLabel.Location = new System.Drawing.Point(93, 0);
            this.addRoleLinkLabel.Name = "addRoleLinkLabel";
            this.addRoleLinkLabel.Size = new System.Drawing.Size(55, 13);
            this.addRoleLinkLabel.TabIndex = 53;
            this.addRoleLinkLabel.TabStop = true;
            this.addRoleLinkLabel.Text = "新增角色";
            this.addRoleLinkLabel.Click += new System.EventHandler(this.addRoleLinkLabel_Click);
            // 
            // deptTableLayoutPanel
            // 
            this.deptTableLayoutPanel.ColumnCount = 1;
            this.deptTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.deptTableLayoutPanel.Controls.Add(this.deptTreeView, 0, 1);
            this.deptTableLayoutPanel.Controls.Add(this.deptAssignLabel, 0, 0);
            this.deptTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.deptTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.deptTableLayoutPanel.Name = "deptTableLayoutPanel";
            this.deptTableLayoutPanel.RowCount = 2;
            this.deptTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.deptTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.deptTableLayoutPanel.Size = new System.Drawing.Size(185, 242);
            this.deptTableLayoutPanel.TabIndex = 4;
            // 
            // deptTreeView
            // 
            this.deptTreeView.CheckBoxes = true;
            this.deptTreeView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.deptTreeView.Location = new System.Drawing.Point(3, 25);
            this.deptTreeView.Name = "deptTreeView";
            this.deptTreeView.Size = new System.Drawing.Size(179, 214);
            this.deptTreeView.TabIndex = 3;
            // 
            // deptAssignLabel
            // 
            this.deptAssignLabel.AutoSize = true;
            this.deptAssignLabel.Location = new System.Drawing.Point(3, 0);
            this.deptAssignLabel.Name = "deptAssignLabel";
            this.deptAssignLabel.Size = new System.Drawing.Size(79, 13);
            this.deptAssignLabel.TabIndex = 2;
            this.deptAssignLabel.Text = "部门权限分配";
            // 
            // applyButton
            // 
            this.applyButton.Location = new System.Drawing.Point(491, 15);
            this.applyButton.Name = "applyButton";
            this.applyButton.Size = new System.Drawing.Size(75, 25);
            this.applyButton.TabIndex = 42;
            this.applyButton.Text = "应用(&A)";
            this.applyButton.UseVisualStyleBackColor = true;
            this.applyButton.Click += new System.EventHandler(this.applyButton_Click);
            // 
            // passwordTextBox
            // 
            this.passwordTextBox.Location = new System.Drawing.Point(260, 17);
            this.passwordTextBox.MaxLength = 32;
            this.passwordTextBox.Name = "passwordTextBox";
            this.passwordTextBox.Size = new System.Drawing.Size(60, 20);
            this.passwordTextBox.TabIndex = 40;
            this.passwordTextBox.UseSystemPasswordChar = true;
            // 
            // passwordLabel
            // 
            this.passwordLabel.AutoSize = true;
            this.passwordLabel.Location = new System.Drawing.Point(199, 21);
            this.passwordLabel.Name = "passwordLabel";
            this.passwordLabel.Size = new System.Drawing.Size(31, 13);
            this.passwordLabel.TabIndex = 38;
            this.passwordLabel.Text = "密码";
            // 
            // confirmPasswordTextBox
            // 
            this.confirmPasswordTextBox.Location = new System.Drawing.Point(421, 17);
            this.confirmPasswordTextBox.MaxLength = 32;
            this.confirmPasswordTextBox.Name = "confirmPasswordTextBox";
            this.confirmPasswordTextBox.Size = new System.Drawing.Size(60, 20);
            this.confirmPasswordTextBox.TabIndex = 41;
            this.confirmPasswordTextBox.UseSystemPasswordChar = true;
            // 
            // confirmPasswordLabel
            // 
            this.confirmPasswordLabel.AutoSize = true;
            this.confirmPasswordLabel.Location = new System.Drawing.Point(330, 21);
            this.confirmPasswordLabel.Name = "confirmPasswordLabel";
            this.confirmPasswordLabel.Size = new System.Drawing.Size(55, 13);
            this.confirmPasswordLabel.TabIndex = 39;
            this.confirmPasswordLabel.Text = "密码确认";
            // 
            // userSelector
            // 
            this.userSelector.BackColor = System.Drawing.Color.Transparent;
            this.userSelector.Location = new System.Drawing.Point(3, 7);
            this.userSelector.Name = "userSelector";
            this.userSelector.Size = new System.Drawing.Size(190, 282);
            this.userSelector.TabIndex = 0;
            // 
            // roleSettingsTabPage
            // 
            this.roleSettingsTabPage.Controls.Add(this.resourceAssignLabel);
            this.roleSettingsTabPage.Controls.Add(this.roleNameTextBox);
            this.roleSettingsTabPage.Controls.Add(this.roleNameLabel);
            this.roleSettingsTabPage.Controls.Add(this.roleListBox);
            this.roleSettingsTabPage.Controls.Add(this.cmdToolStrip);
            this.roleSettingsTabPage.Controls.Add(this.resourcesCheckedListBox);
            this.roleSettingsTabPage.Location = new System.Drawing.Point(4, 22);
            this.roleSettingsTabPage.Name = "roleSettingsTabPage";
            this.roleSettingsTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.roleSettingsTabPage.Size = new System.Drawing.Size(576, 300);
            this.roleSettingsTabPage.TabIndex = 1;
            this.roleSettingsTabPage.Text = "角色设置";
            this.roleSettingsTabPage.UseVisualStyleBackColor = true;
            // 
            // resourceAssignLabel
            // 
            this.resourceAssignLabel.AutoSize = true;
            this.resourceAssignLabel.Location = new System.Drawing.Point(189, 47);
            this.resourceAssignLabel.Name = "resourceAssignLabel";
            this.resourceAssignLabel.Size = new System.Drawing.Size(79, 13);
            this.resourceAssignLabel.TabIndex = 5;
            this.resourceAssignLabel.Text = "功能权限选择";
            // 
            // roleNameTextBox
            // 
            this.roleNameTextBox.Location = new System.Drawing.Point(47, 42);
            this.roleNameTextBox.Name = "roleNameTextBox";
            this.roleNameTextBox.Size = new System.Drawing.Size(121, 20);
            this.roleNameTextBox.TabIndex = 4;
            // 
            // roleNameLabel
            // 
            this.roleNameLabel.AutoSize = true;
            this.roleNameLabel.Location = new System.Drawing.Point(3, 47);
            this.roleNameLabel.Name = "roleNameLabel";
            this.roleNameLabel.Size = new System.Drawing.Size(31, 13);
            this.roleNameLabel.TabIndex = 3;
            this.roleNameLabel.Text = "角色";
            // 
            // roleListBox
            // 
            this.roleListBox.FormattingEnabled = true;
            this.roleListBox.Location = new System.Drawing.Point(3, 79);
            this.roleListBox.Name = "roleListBox";
            this.roleListBox.Size = new System.Drawing.Size(166, 199);
            this.roleListBox.TabIndex = 2;
            this.roleListBox.SelectedIndexChanged += new System.EventHandler(this.roleListBox_SelectedIndexChanged);
            // 
            // cmdToolStrip
            // 
            this.cmdToolStrip.AutoSize = true;
            this.cmdToolStrip.BackColor = System.Drawing.Color.Transparent;
            this.cmdToolStrip.Location = new System.Drawing.Point(3, 7);
            this.cmdToolStrip.Name = "cmdToolStrip";
            this.cmdToolStrip.Size = new System.Drawing.Size(127, 27);
            this.cmdToolStrip.TabIndex = 1;
            // 
            // resourcesCheckedListBox
            // 
            this.resourcesCheckedListBox.CheckOnClick = true;
            this.resourcesCheckedListBox.ColumnWidth = 170;
            this.resourcesCheckedListBox.FormattingEnabled = true;
            this.resourcesCheckedListBox.Location = new System.Drawing.Point(191, 79);
            this.resourcesCheckedListBox.MultiColumn = true;
            this.resourcesCheckedListBox.Name = "resourcesCheckedListBox";
            this.resourcesCheckedListBox.Size = new System.Drawing.Size(348, 184);
            this.resourcesCheckedListBox.TabIndex = 0;
            // 
            // dmsToolStrip
            // 
            this.dmsToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.dmsToolStrip.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.dmsToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.previousToolStripButton,
            this.nextToolStripSplitButton,
            this.dmsToolStripSeparator1});
            this.dmsToolStrip.Location = new System.Drawing.Point(0, 0);
            this.dmsToolStrip.Name = "dmsToolStrip";
            this.dmsToolStrip.Size = new System.Drawing.Size(584, 31);
            this.dmsToolStrip.TabIndex = 37;
            // 
            // previousToolStripButton
            // 
            this.previousToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.previousToolStripButton.Image = LORVIRO.Res.Images.Previous_24;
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
            this.nextToolStripSplitButton.Image = LORVIRO.Res.Images.Next_24;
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
            // OperateRightSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(584, 384);
            this.Controls.Add(this.userOperateRightTabControl);
            this.Controls.Add(this.dmsToolStrip);
            this.Controls.Add(this.statusStrip1);
            this.Name = "OperateRightSettings";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "用户权限设置 - RAMS";
            this.Load += new System.EventHandler(this.OperateRightSettings_Load);
            this.userOperateRightTabControl.ResumeLayout(false);
            this.userRightTabPage.ResumeLayout(false);
            this.userRightTabPage.PerformLayout();
            this.rolesDeptSplitContainer.Panel1.ResumeLayout(false);
            this.rolesDeptSplitContainer.Panel2.ResumeLayout(false);
            this.rolesDeptSplitContainer.ResumeLayout(false);
            this.rolesListTableLayoutPanel.ResumeLayout(false);
            this.rolesListTableLayoutPanel.PerformLayout();
            this.deptTableLayoutPanel.ResumeLayout(false);
            this.deptTableLayoutPanel.PerformLayout();
            this.roleSettingsTabPage.ResumeLayout(false);
            this.roleSettingsTabPage.PerformLayout();
            this.dmsToolStrip.ResumeLayout(false);
            this.dmsToolStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
