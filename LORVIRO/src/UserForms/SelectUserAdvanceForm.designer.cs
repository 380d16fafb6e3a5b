namespace LORVIRO.UserForms
{
    partial class SelectUserAdvanceForm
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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectUserAdvanceForm));
            this.showSelectedUserSelect = new LORVIRO.Controls.ShowSelectedUser();
            this.showSelectedUserAll = new LORVIRO.Controls.ShowSelectedUser();
            this.clearDeptButton = new System.Windows.Forms.Button();
            this.allDeptButton = new System.Windows.Forms.Button();
            this.selectDeptButton = new System.Windows.Forms.Button();
            this.deleteDeptButton = new System.Windows.Forms.Button();
            this.clearUserButton = new System.Windows.Forms.Button();
            this.allUserButton = new System.Windows.Forms.Button();
            this.deleteUserButton = new System.Windows.Forms.Button();
            this.selectUserButton = new System.Windows.Forms.Button();
            this.deptTreeView = new System.Windows.Forms.TreeView();
            this.userGroupBox = new System.Windows.Forms.GroupBox();
            this.selectedLabel = new System.Windows.Forms.Label();
            this.deptUserLabel = new System.Windows.Forms.Label();
            this.deptGroupBox = new System.Windows.Forms.GroupBox();
            this.selectedDeptToolStrip = new System.Windows.Forms.ToolStrip();
            this.selectToolStripTextBox = new System.Windows.Forms.ToolStripTextBox();
            this.selectedDeptQueryToolStripSplitButton = new System.Windows.Forms.ToolStripSplitButton();
            this.selectNameToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.selectPinTtoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.selectDinToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deptQueryToolStrip = new System.Windows.Forms.ToolStrip();
            this.queryTextToolStripTextBox = new System.Windows.Forms.ToolStripTextBox();
            this.deptQueryToolStripSplitButton = new System.Windows.Forms.ToolStripSplitButton();
            this.userNameToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.userPinToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.userDinToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.selectedTreeView = new System.Windows.Forms.TreeView();
            this.selectDeptImageList = new System.Windows.Forms.ImageList(this.components);
            this.selectedDeptLabel = new System.Windows.Forms.Label();
            this.deptLabel = new System.Windows.Forms.Label();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.returnToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSplitButton1 = new System.Windows.Forms.ToolStripSplitButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.applyToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.userGroupBox.SuspendLayout();
            this.deptGroupBox.SuspendLayout();
            this.selectedDeptToolStrip.SuspendLayout();
            this.deptQueryToolStrip.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // showSelectedUserSelect
            // 
            this.showSelectedUserSelect.AllowDrop = true;
            this.showSelectedUserSelect.Location = new System.Drawing.Point(257, 37);
            this.showSelectedUserSelect.Name = "showSelectedUserSelect";
            this.showSelectedUserSelect.Size = new System.Drawing.Size(179, 387);
            this.showSelectedUserSelect.TabIndex = 1;
            // 
            // showSelectedUserAll
            // 
            this.showSelectedUserAll.AllowDrop = true;
            this.showSelectedUserAll.Location = new System.Drawing.Point(6, 37);
            this.showSelectedUserAll.Name = "showSelectedUserAll";
            this.showSelectedUserAll.Size = new System.Drawing.Size(178, 387);
            this.showSelectedUserAll.TabIndex = 0;
            // 
            // clearDeptButton
            // 
            this.clearDeptButton.AutoSize = true;
            this.clearDeptButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.clearDeptButton.ForeColor = System.Drawing.Color.Transparent;
            this.clearDeptButton.Image = global::LORVIRO.Res.Images.ClearAll;
            this.clearDeptButton.Location = new System.Drawing.Point(196, 292);
            this.clearDeptButton.Name = "clearDeptButton";
            this.clearDeptButton.Size = new System.Drawing.Size(51, 32);
            this.clearDeptButton.TabIndex = 13;
            this.clearDeptButton.UseVisualStyleBackColor = true;
            this.clearDeptButton.Click += new System.EventHandler(this.clearDeptButton_Click);
            // 
            // allDeptButton
            // 
            this.allDeptButton.AutoSize = true;
            this.allDeptButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.allDeptButton.ForeColor = System.Drawing.Color.Transparent;
            this.allDeptButton.Image = global::LORVIRO.Res.Images.SelectAll;
            this.allDeptButton.Location = new System.Drawing.Point(196, 242);
            this.allDeptButton.Name = "allDeptButton";
            this.allDeptButton.Size = new System.Drawing.Size(53, 32);
            this.allDeptButton.TabIndex = 12;
            this.allDeptButton.UseVisualStyleBackColor = true;
            this.allDeptButton.Click += new System.EventHandler(this.allDeptButton_Click);
            // 
            // selectDeptButton
            // 
            this.selectDeptButton.AutoSize = true;
            this.selectDeptButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.selectDeptButton.ForeColor = System.Drawing.Color.Transparent;
            this.selectDeptButton.Image = global::LORVIRO.Res.Images.MoveRight;
            this.selectDeptButton.Location = new System.Drawing.Point(197, 142);
            this.selectDeptButton.Name = "selectDeptButton";
            this.selectDeptButton.Size = new System.Drawing.Size(50, 32);
            this.selectDeptButton.TabIndex = 11;
            this.selectDeptButton.UseVisualStyleBackColor = true;
            this.selectDeptButton.Click += new System.EventHandler(this.selectDeptButton_Click);
            // 
            // deleteDeptButton
            // 
            this.deleteDeptButton.AutoSize = true;
            this.deleteDeptButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.deleteDeptButton.ForeColor = System.Drawing.Color.Transparent;
            this.deleteDeptButton.Image = global::LORVIRO.Res.Images.MoveLeft;
            this.deleteDeptButton.Location = new System.Drawing.Point(197, 192);
            this.deleteDeptButton.Name = "deleteDeptButton";
            this.deleteDeptButton.Size = new System.Drawing.Size(50, 32);
            this.deleteDeptButton.TabIndex = 10;
            this.deleteDeptButton.UseVisualStyleBackColor = true;
            this.deleteDeptButton.Click += new System.EventHandler(this.deleteDeptButton_Click);
            // 
            // clearUserButton
            // 
            this.clearUserButton.AutoSize = true;
            this.clearUserButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.clearUserButton.ForeColor = System.Drawing.Color.Transparent;
            this.clearUserButton.Image = global::LORVIRO.Res.Images.ClearAll;
            this.clearUserButton.Location = new System.Drawing.Point(196, 292);
            this.clearUserButton.Name = "clearUserButton";
            this.clearUserButton.Size = new System.Drawing.Size(51, 32);
            this.clearUserButton.TabIndex = 17;
            this.clearUserButton.UseVisualStyleBackColor = true;
            this.clearUserButton.Click += new System.EventHandler(this.clearUserButton_Click);
            // 
            // allUserButton
            // 
            this.allUserButton.AutoSize = true;
            this.allUserButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.allUserButton.ForeColor = System.Drawing.Color.Transparent;
            this.allUserButton.Image = global::LORVIRO.Res.Images.SelectAll;
            this.allUserButton.Location = new System.Drawing.Point(196, 242);
            this.allUserButton.Name = "allUserButton";
            this.allUserButton.Size = new System.Drawing.Size(51, 32);
            this.allUserButton.TabIndex = 16;
            this.allUserButton.UseVisualStyleBackColor = true;
            this.allUserButton.Click += new System.EventHandler(this.allUserButton_Click);
            // 
            // deleteUserButton
            // 
            this.deleteUserButton.AutoSize = true;
            this.deleteUserButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.deleteUserButton.ForeColor = System.Drawing.Color.Transparent;
            this.deleteUserButton.Image = global::LORVIRO.Res.Images.MoveLeft;
            this.deleteUserButton.Location = new System.Drawing.Point(197, 192);
            this.deleteUserButton.Name = "deleteUserButton";
            this.deleteUserButton.Size = new System.Drawing.Size(50, 32);
            this.deleteUserButton.TabIndex = 15;
            this.deleteUserButton.UseVisualStyleBackColor = true;
            this.deleteUserButton.Click += new System.EventHandler(this.delectUserButton_Click);
            // 
            // selectUserButton
            // 
            this.selectUserButton.AutoSize = true;
            this.selectUserButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.selectUserButton.ForeColor = System.Drawing.Color.Transparent;
            this.selectUserButton.Image = global::LORVIRO.Res.Images.MoveRight;
            this.selectUserButton.Location = new System.Drawing.Point(197, 142);
            this.selectUserButton.Name = "selectUserButton";
            this.selectUserButton.Size = new System.Drawing.Size(50, 32);
            this.selectUserButton.TabIndex = 14;
            this.selectUserButton.UseVisualStyleBackColor = true;
            this.selectUserButton.Click += new System.EventHandler(this.selectUserButton_Click);
            // 
            // deptTreeView
            // 
            this.deptTreeView.Location = new System.Drawing.Point(7, 63);
            this.deptTreeView.Name = "deptTreeView";
            this.deptTreeView.Size = new System.Drawing.Size(178, 361);
            this.deptTreeView.TabIndex = 38;
            this.deptTreeView.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.deptTreeView_NodeMouseDoubleClick);
            // 
            // userGroupBox
            // 
            this.userGroupBox.Controls.Add(this.selectedLabel);
            this.userGroupBox.Controls.Add(this.deptUserLabel);
            this.userGroupBox.Controls.Add(this.allUserButton);
            this.userGroupBox.Controls.Add(this.showSelectedUserAll);
            this.userGroupBox.Controls.Add(this.showSelectedUserSelect);
            this.userGroupBox.Controls.Add(this.selectUserButton);
            this.userGroupBox.Controls.Add(this.clearUserButton);
            this.userGroupBox.Controls.Add(this.deleteUserButton);
            this.userGroupBox.Location = new System.Drawing.Point(457, 35);
            this.userGroupBox.Name = "userGroupBox";
            this.userGroupBox.Size = new System.Drawing.Size(445, 430);
            this.userGroupBox.TabIndex = 39;
            this.userGroupBox.TabStop = false;
            this.userGroupBox.Text = "人员选择";
            // 
            // selectedLabel
            // 
            this.selectedLabel.AutoSize = true;
            this.selectedLabel.Location = new System.Drawing.Point(257, 22);
            this.selectedLabel.Name = "selectedLabel";
            this.selectedLabel.Size = new System.Drawing.Size(53, 12);
            this.selectedLabel.TabIndex = 19;
            this.selectedLabel.Text = "已选人员";
            // 
            // deptUserLabel
            // 
            this.deptUserLabel.AutoSize = true;
            this.deptUserLabel.Location = new System.Drawing.Point(6, 22);
            this.deptUserLabel.Name = "deptUserLabel";
            this.deptUserLabel.Size = new System.Drawing.Size(53, 12);
            this.deptUserLabel.TabIndex = 18;
            this.deptUserLabel.Text = "待选人员";
            // 
            // deptGroupBox
            // 
            this.deptGroupBox.Controls.Add(this.selectedDeptToolStrip);
            this.deptGroupBox.Controls.Add(this.deptQueryToolStrip);
            this.deptGroupBox.Controls.Add(this.selectedTreeView);
            this.deptGroupBox.Controls.Add(this.selectedDeptLabel);
            this.deptGroupBox.Controls.Add(this.deptLabel);
            this.deptGroupBox.Controls.Add(this.deleteDeptButton);
            this.deptGroupBox.Controls.Add(this.selectDeptButton);
            this.deptGroupBox.Controls.Add(this.clearDeptButton);
            this.deptGroupBox.Controls.Add(this.allDeptButton);
            this.deptGroupBox.Controls.Add(this.deptTreeView);
            this.deptGroupBox.Location = new System.Drawing.Point(6, 35);
            this.deptGroupBox.Name = "deptGroupBox";
            this.deptGroupBox.Size = new System.Drawing.Size(445, 430);
            this.deptGroupBox.TabIndex = 40;
            this.deptGroupBox.TabStop = false;
            this.deptGroupBox.Text = "部门选择";
            // 
            // selectedDeptToolStrip
            // 
            this.selectedDeptToolStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.selectedDeptToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.selectedDeptToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.selectToolStripTextBox,
            this.selectedDeptQueryToolStripSplitButton});
            this.selectedDeptToolStrip.Location = new System.Drawing.Point(259, 37);
            this.selectedDeptToolStrip.Name = "selectedDeptToolStrip";
            this.selectedDeptToolStrip.Size = new System.Drawing.Size(178, 25);
            this.selectedDeptToolStrip.TabIndex = 49;
            this.selectedDeptToolStrip.Text = "toolStrip1";
            // 
            // selectToolStripTextBox
            // 
            this.selectToolStripTextBox.Name = "selectToolStripTextBox";
            this.selectToolStripTextBox.Size = new System.Drawing.Size(141, 25);
            this.selectToolStripTextBox.TextChanged += new System.EventHandler(this.queryTextChanged);
            // 
            // selectedDeptQueryToolStripSplitButton
            // 
            this.selectedDeptQueryToolStripSplitButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.selectedDeptQueryToolStripSplitButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.selectNameToolStripMenuItem,
            this.selectPinTtoolStripMenuItem,
            this.selectDinToolStripMenuItem});
            this.selectedDeptQueryToolStripSplitButton.Image = global::LORVIRO.Res.Images.Search_16;
            this.selectedDeptQueryToolStripSplitButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.selectedDeptQueryToolStripSplitButton.Name = "selectedDeptQueryToolStripSplitButton";
            this.selectedDeptQueryToolStripSplitButton.Size = new System.Drawing.Size(32, 22);
            this.selectedDeptQueryToolStripSplitButton.Tag = "Cancel";
            this.selectedDeptQueryToolStripSplitButton.ButtonClick += new System.EventHandler(this.deptQueryButtonClick);
            // 
            // selectNameToolStripMenuItem
            // 
            this.selectNameToolStripMenuItem.Name = "selectNameToolStripMenuItem";
            this.selectNameToolStripMenuItem.Size = new System.Drawing.Size(118, 22);
            this.selectNameToolStripMenuItem.Text = "姓名";
            this.selectNameToolStripMenuItem.Click += new System.EventHandler(this.ToolStripMenuItem_Click);
            // 
            // selectPinTtoolStripMenuItem
            // 
            this.selectPinTtoolStripMenuItem.Name = "selectPinTtoolStripMenuItem";
            this.selectPinTtoolStripMenuItem.Size = new System.Drawing.Size(118, 22);
            this.selectPinTtoolStripMenuItem.Text = "编号";
            this.selectPinTtoolStripMenuItem.Click += new System.EventHandler(this.ToolStripMenuItem_Click);
            // 
            // selectDinToolStripMenuItem
            // 
            this.selectDinToolStripMenuItem.Name = "selectDinToolStripMenuItem";
            this.selectDinToolStripMenuItem.Size = new System.Drawing.Size(118, 22);
            this.selectDinToolStripMenuItem.Text = "登记号码";
            this.selectDinToolStripMenuItem.Click += new System.EventHandler(this.ToolStripMenuItem_Click);
            // 
            // deptQueryToolStrip
            // 
            this.deptQueryToolStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.deptQueryToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.deptQueryToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.queryTextToolStripTextBox,
            this.deptQueryToolStripSplitButton});
            this.deptQueryToolStrip.Location = new System.Drawing.Point(7, 37);
            this.deptQueryToolStrip.Name = "deptQueryToolStrip";
            this.deptQueryToolStrip.Size = new System.Drawing.Size(178, 25);
            this.deptQueryToolStrip.TabIndex = 48;
            this.deptQueryToolStrip.Text = "toolStrip1";
            // 
            // queryTextToolStripTextBox
            // 
            this.queryTextToolStripTextBox.Name = "queryTextToolStripTextBox";
            this.queryTextToolStripTextBox.Size = new System.Drawing.Size(141, 25);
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
            this.deptQueryToolStripSplitButton.Size = new System.Drawing.Size(32, 22);
            this.deptQueryToolStripSplitButton.Tag = "Cancel";
            this.deptQueryToolStripSplitButton.ButtonClick += new System.EventHandler(this.deptQueryButtonClick);
            // 
            // userNameToolStripMenuItem
            // 
            this.userNameToolStripMenuItem.Name = "userNameToolStripMenuItem";
            this.userNameToolStripMenuItem.Size = new System.Drawing.Size(118, 22);
            this.userNameToolStripMenuItem.Text = "姓名";
            this.userNameToolStripMenuItem.Click += new System.EventHandler(this.ToolStripMenuItem_Click);
            // 
            // userPinToolStripMenuItem
            // 
            this.userPinToolStripMenuItem.Name = "userPinToolStripMenuItem";
            this.userPinToolStripMenuItem.Size = new System.Drawing.Size(118, 22);
            this.userPinToolStripMenuItem.Text = "编号";
            this.userPinToolStripMenuItem.Click += new System.EventHandler(this.ToolStripMenuItem_Click);
            // 
            // userDinToolStripMenuItem
            // 
            this.userDinToolStripMenuItem.Name = "userDinToolStripMenuItem";
            this.userDinToolStripMenuItem.Size = new System.Drawing.Size(118, 22);
            this.userDinToolStripMenuItem.Text = "登记号码";
            this.userDinToolStripMenuItem.Click += new System.EventHandler(this.ToolStripMenuItem_Click);
            // 
            // selectedTreeView
            // 
            this.selectedTreeView.ImageIndex = 0;
            this.selectedTreeView.ImageList = this.selectDeptImageList;
            this.selectedTreeView.Location = new System.Drawing.Point(259, 63);
            this.selectedTreeView.Name = "selectedTreeView";
            this.selectedTreeView.SelectedImageIndex = 0;
            this.selectedTreeView.Size = new System.Drawing.Size(178, 361);
            this.selectedTreeView.TabIndex = 42;
            this.selectedTreeView.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.selectedTreeView_NodeMouseDoubleClick);
            // 
            // selectDeptImageList
            // 
            this.selectDeptImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("selectDeptImageList.ImageStream")));
            this.selectDeptImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.selectDeptImageList.Images.SetKeyName(0, "noSelect");
            this.selectDeptImageList.Images.SetKeyName(1, "ok_icon.png");
            this.selectDeptImageList.Images.SetKeyName(2, "Child");
            // 
            // selectedDeptLabel
            // 
            this.selectedDeptLabel.AutoSize = true;
            this.selectedDeptLabel.Location = new System.Drawing.Point(259, 22);
            this.selectedDeptLabel.Name = "selectedDeptLabel";
            this.selectedDeptLabel.Size = new System.Drawing.Size(53, 12);
            this.selectedDeptLabel.TabIndex = 40;
            this.selectedDeptLabel.Text = "已选部门";
            // 
            // deptLabel
            // 
            this.deptLabel.AutoSize = true;
            this.deptLabel.Location = new System.Drawing.Point(7, 22);
            this.deptLabel.Name = "deptLabel";
            this.deptLabel.Size = new System.Drawing.Size(53, 12);
            this.deptLabel.TabIndex = 39;
            this.deptLabel.Text = "待选部门";
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.returnToolStripButton,
            this.toolStripSplitButton1,
            this.toolStripSeparator1,
            this.applyToolStripButton});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(911, 31);
            this.toolStrip1.TabIndex = 41;
            // 
            // returnToolStripButton
            // 
            this.returnToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.returnToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("returnToolStripButton.Image")));
            this.returnToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.returnToolStripButton.Name = "returnToolStripButton";
            this.returnToolStripButton.Size = new System.Drawing.Size(28, 28);
            this.returnToolStripButton.Text = "返回";
            this.returnToolStripButton.Click += new System.EventHandler(this.returnToolStripButton_Click);
            // 
            // toolStripSplitButton1
            // 
            this.toolStripSplitButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripSplitButton1.Enabled = false;
            this.toolStripSplitButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripSplitButton1.Image")));
            this.toolStripSplitButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripSplitButton1.Name = "toolStripSplitButton1";
            this.toolStripSplitButton1.Size = new System.Drawing.Size(40, 28);
            this.toolStripSplitButton1.Text = "前进";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 31);
            // 
            // applyToolStripButton
            // 
            this.applyToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.applyToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("applyToolStripButton.Image")));
            this.applyToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.applyToolStripButton.Name = "applyToolStripButton";
            this.applyToolStripButton.Size = new System.Drawing.Size(28, 28);
            this.applyToolStripButton.Text = "数据导入";
            this.applyToolStripButton.Click += new System.EventHandler(this.applyToolStripButton_Click);
            // 
            // SelectUserAdvanceForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(911, 477);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.deptGroupBox);
            this.Controls.Add(this.userGroupBox);
            this.Name = "SelectUserAdvanceForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SelectUserAdvanceForm_FormClosing);
            this.userGroupBox.ResumeLayout(false);
            this.userGroupBox.PerformLayout();
            this.deptGroupBox.ResumeLayout(false);
            this.deptGroupBox.PerformLayout();
            this.selectedDeptToolStrip.ResumeLayout(false);
            this.selectedDeptToolStrip.PerformLayout();
            this.deptQueryToolStrip.ResumeLayout(false);
            this.deptQueryToolStrip.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private LORVIRO.Controls.ShowSelectedUser showSelectedUserAll;
        private LORVIRO.Controls.ShowSelectedUser showSelectedUserSelect;
        private System.Windows.Forms.Button clearDeptButton;
        private System.Windows.Forms.Button allDeptButton;
        private System.Windows.Forms.Button selectDeptButton;
        private System.Windows.Forms.Button deleteDeptButton;
        private System.Windows.Forms.Button clearUserButton;
        private System.Windows.Forms.Button allUserButton;
        private System.Windows.Forms.Button deleteUserButton;
        private System.Windows.Forms.Button selectUserButton;
        private System.Windows.Forms.TreeView deptTreeView;
        private System.Windows.Forms.GroupBox userGroupBox;
        private System.Windows.Forms.Label deptUserLabel;
        private System.Windows.Forms.Label selectedLabel;
        private System.Windows.Forms.GroupBox deptGroupBox;
        private System.Windows.Forms.Label selectedDeptLabel;
        private System.Windows.Forms.Label deptLabel;
        private System.Windows.Forms.TreeView selectedTreeView;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton returnToolStripButton;
        private System.Windows.Forms.ToolStripSplitButton toolStripSplitButton1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStrip selectedDeptToolStrip;
        private System.Windows.Forms.ToolStripTextBox selectToolStripTextBox;
        private System.Windows.Forms.ToolStripSplitButton selectedDeptQueryToolStripSplitButton;
        private System.Windows.Forms.ToolStripMenuItem selectNameToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem selectPinTtoolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem selectDinToolStripMenuItem;
        private System.Windows.Forms.ToolStrip deptQueryToolStrip;
        private System.Windows.Forms.ToolStripTextBox queryTextToolStripTextBox;
        private System.Windows.Forms.ToolStripSplitButton deptQueryToolStripSplitButton;
        private System.Windows.Forms.ToolStripMenuItem userNameToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem userPinToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem userDinToolStripMenuItem;
        private System.Windows.Forms.ImageList selectDeptImageList;
        private System.Windows.Forms.ToolStripButton applyToolStripButton;
    }
}
