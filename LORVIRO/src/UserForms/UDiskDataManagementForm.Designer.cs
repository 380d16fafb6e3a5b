namespace LORVIRO.UserForms
{
    partial class UDiskDataManagementForm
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UDiskDataManagementForm));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.returnToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.forwardToolStripSplitButton = new System.Windows.Forms.ToolStripSplitButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.AddToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.OpenToolStripDropDownButton = new System.Windows.Forms.ToolStripDropDownButton();
            this.OpenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.OpenAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SaveToolStripDropDownButton = new System.Windows.Forms.ToolStripDropDownButton();
            this.SaveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SaveAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ImportToolStripDropDownButton = new System.Windows.Forms.ToolStripButton();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.lbl_Message = new System.Windows.Forms.ToolStripStatusLabel();
            this.lvw_UserList = new System.Windows.Forms.ListView();
            this.col_DIN = new System.Windows.Forms.ColumnHeader();
            this.col_UserName = new System.Windows.Forms.ColumnHeader();
            this.col_Fingerprint1 = new System.Windows.Forms.ColumnHeader();
            this.col_Fingerprint2 = new System.Windows.Forms.ColumnHeader();
            this.col_Fingerprint3 = new System.Windows.Forms.ColumnHeader();
            this.col_Fingerprint4 = new System.Windows.Forms.ColumnHeader();
            this.col_Fingerprint5 = new System.Windows.Forms.ColumnHeader();
            this.col_Fingerprint6 = new System.Windows.Forms.ColumnHeader();
            this.col_Fingerprint7 = new System.Windows.Forms.ColumnHeader();
            this.col_Fingerprint8 = new System.Windows.Forms.ColumnHeader();
            this.col_Fingerprint9 = new System.Windows.Forms.ColumnHeader();
            this.col_Fingerprint10 = new System.Windows.Forms.ColumnHeader();
            this.col_Password = new System.Windows.Forms.ColumnHeader();
            this.col_Card = new System.Windows.Forms.ColumnHeader();
            this.col_Privilege = new System.Windows.Forms.ColumnHeader();
            this.userCardContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.userNewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.userEditToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.delToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.delEnrollToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.importToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.col_Face = new System.Windows.Forms.ColumnHeader();
            this.toolStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.userCardContextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.returnToolStripButton,
            this.forwardToolStripSplitButton,
            this.toolStripSeparator1,
            this.AddToolStripButton,
            this.OpenToolStripDropDownButton,
            this.SaveToolStripDropDownButton,
            this.ImportToolStripDropDownButton});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1049, 31);
            this.toolStrip1.TabIndex = 42;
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
            // forwardToolStripSplitButton
            // 
            this.forwardToolStripSplitButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.forwardToolStripSplitButton.Enabled = false;
            this.forwardToolStripSplitButton.Image = ((System.Drawing.Image)(resources.GetObject("forwardToolStripSplitButton.Image")));
            this.forwardToolStripSplitButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.forwardToolStripSplitButton.Name = "forwardToolStripSplitButton";
            this.forwardToolStripSplitButton.Size = new System.Drawing.Size(40, 28);
            this.forwardToolStripSplitButton.Text = "前进";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 31);
            // 
            // AddToolStripButton
            // 
            this.AddToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.AddToolStripButton.Image = global::LORVIRO.Res.Images.UserNew_32;
            this.AddToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.AddToolStripButton.Name = "AddToolStripButton";
            this.AddToolStripButton.Size = new System.Drawing.Size(28, 28);
            this.AddToolStripButton.Text = "新增";
            this.AddToolStripButton.Click += new System.EventHandler(this.AddToolStripButton_Click);
            // 
            // OpenToolStripDropDownButton
            // 
            this.OpenToolStripDropDownButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.OpenToolStripDropDownButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.OpenToolStripMenuItem,
            this.OpenAllToolStripMenuItem});
            this.OpenToolStripDropDownButton.Image = global::LORVIRO.Res.Images.Open_32;
            this.OpenToolStripDropDownButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.OpenToolStripDropDownButton.Name = "OpenToolStripDropDownButton";
            this.OpenToolStripDropDownButton.Size = new System.Drawing.Size(37, 28);
            this.OpenToolStripDropDownButton.Text = "打开";
            // 
            // OpenToolStripMenuItem
            // 
            this.OpenToolStripMenuItem.Image = global::LORVIRO.Res.Images.FolderGreenOpen_16;
            this.OpenToolStripMenuItem.Name = "OpenToolStripMenuItem";
            this.OpenToolStripMenuItem.Size = new System.Drawing.Size(144, 22);
            this.OpenToolStripMenuItem.Text = "打开DB文件";
            this.OpenToolStripMenuItem.Click += new System.EventHandler(this.OpenToolStripMenuItem_Click);
            // 
            // OpenAllToolStripMenuItem
            // 
            this.OpenAllToolStripMenuItem.Image = global::LORVIRO.Res.Images.FolderYellowOpen_16;
            this.OpenAllToolStripMenuItem.Name = "OpenAllToolStripMenuItem";
            this.OpenAllToolStripMenuItem.Size = new System.Drawing.Size(144, 22);
            this.OpenAllToolStripMenuItem.Text = "打开FPS文件";
            this.OpenAllToolStripMenuItem.Click += new System.EventHandler(this.OpenAllToolStripMenuItem_Click);
            // 
            // SaveToolStripDropDownButton
            // 
            this.SaveToolStripDropDownButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.SaveToolStripDropDownButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.SaveToolStripMenuItem,
            this.SaveAllToolStripMenuItem});
            this.SaveToolStripDropDownButton.Image = global::LORVIRO.Res.Images.Save_32;
            this.SaveToolStripDropDownButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.SaveToolStripDropDownButton.Name = "SaveToolStripDropDownButton";
            this.SaveToolStripDropDownButton.Size = new System.Drawing.Size(37, 28);
            this.SaveToolStripDropDownButton.Text = "保存";
            // 
            // SaveToolStripMenuItem
            // 
            this.SaveToolStripMenuItem.Image = global::LORVIRO.Res.Images.SaveDB_16;
            this.SaveToolStripMenuItem.Name = "SaveToolStripMenuItem";
            this.SaveToolStripMenuItem.Size = new System.Drawing.Size(144, 22);
            this.SaveToolStripMenuItem.Text = "保存DB文件";
            this.SaveToolStripMenuItem.Click += new System.EventHandler(this.SaveToolStripMenuItem_Click);
            // 
            // SaveAllToolStripMenuItem
            // 
            this.SaveAllToolStripMenuItem.Image = global::LORVIRO.Res.Images.SaveFPS_16;
            this.SaveAllToolStripMenuItem.Name = "SaveAllToolStripMenuItem";
            this.SaveAllToolStripMenuItem.Size = new System.Drawing.Size(144, 22);
            this.SaveAllToolStripMenuItem.Text = "保存FPS文件";
            this.SaveAllToolStripMenuItem.Click += new System.EventHandler(this.SaveAllToolStripMenuItem_Click);
            // 
            // ImportToolStripDropDownButton
            // 
            this.ImportToolStripDropDownButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ImportToolStripDropDownButton.Image = global::LORVIRO.Res.Images.UserImport_32;
            this.ImportToolStripDropDownButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ImportToolStripDropDownButton.Name = "ImportToolStripDropDownButton";
            this.ImportToolStripDropDownButton.Size = new System.Drawing.Size(28, 28);
            this.ImportToolStripDropDownButton.Text = "导入";
            this.ImportToolStripDropDownButton.Click += new System.EventHandler(this.ImportToolStripDropDownButton_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lbl_Message});
            this.statusStrip1.Location = new System.Drawing.Point(0, 511);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1049, 22);
            this.statusStrip1.TabIndex = 43;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // lbl_Message
            // 
            this.lbl_Message.Name = "lbl_Message";
            this.lbl_Message.Size = new System.Drawing.Size(0, 17);
            // 
            // lvw_UserList
            // 
            this.lvw_UserList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.col_DIN,
            this.col_UserName,
            this.col_Fingerprint1,
            this.col_Fingerprint2,
            this.col_Fingerprint3,
            this.col_Fingerprint4,
            this.col_Fingerprint5,
            this.col_Fingerprint6,
            this.col_Fingerprint7,
            this.col_Fingerprint8,
            this.col_Fingerprint9,
            this.col_Fingerprint10,
            this.col_Password,
            this.col_Card,
            this.col_Face,
            this.col_Privilege});
            this.lvw_UserList.ContextMenuStrip = this.userCardContextMenuStrip;
            this.lvw_UserList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvw_UserList.FullRowSelect = true;
            this.lvw_UserList.HideSelection = false;
            this.lvw_UserList.Location = new System.Drawing.Point(0, 31);
            this.lvw_UserList.Name = "lvw_UserList";
            this.lvw_UserList.Size = new System.Drawing.Size(1049, 480);
            this.lvw_UserList.TabIndex = 44;
            this.lvw_UserList.UseCompatibleStateImageBehavior = false;
            this.lvw_UserList.View = System.Windows.Forms.View.Details;
            this.lvw_UserList.DoubleClick += new System.EventHandler(this.lvw_UserList_DoubleClick);
            // 
            // col_DIN
            // 
            this.col_DIN.Text = "登记号";
            this.col_DIN.Width = 90;
            // 
            // col_UserName
            // 
            this.col_UserName.Text = "姓名";
            this.col_UserName.Width = 90;
            // 
            // col_Fingerprint1
            // 
            this.col_Fingerprint1.Text = "指纹1";
            // 
            // col_Fingerprint2
            // 
            this.col_Fingerprint2.Text = "指纹2";
            // 
            // col_Fingerprint3
            // 
            this.col_Fingerprint3.Text = "指纹3";
            // 
            // col_Fingerprint4
            // 
            this.col_Fingerprint4.Text = "指纹4";
            // 
            // col_Fingerprint5
            // 
            this.col_Fingerprint5.Text = "指纹5";
            // 
            // col_Fingerprint6
            // 
            this.col_Fingerprint6.Text = "指纹6";
            // 
            // col_Fingerprint7
            // 
            this.col_Fingerprint7.Text = "指纹7";
            // 
            // col_Fingerprint8
            // 
            this.col_Fingerprint8.Text = "指纹8";
            // 
            // col_Fingerprint9
            // 
            this.col_Fingerprint9.Text = "指纹9";
            // 
            // col_Fingerprint10
            // 
            this.col_Fingerprint10.Text = "指纹10";
            // 
            // col_Password
            // 
            this.col_Password.Text = "密码";
            // 
            // col_Card
            // 
            this.col_Card.Text = "感应卡";
            // 
            // col_Privilege
            // 
            this.col_Privilege.Text = "权限";
            this.col_Privilege.Width = 120;
            // 
            // userCardContextMenuStrip
            // 
            this.userCardContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.userNewToolStripMenuItem,
            this.userEditToolStripMenuItem,
            this.delToolStripMenuItem,
            this.toolStripSeparator2,
            this.delEnrollToolStripMenuItem,
            this.toolStripSeparator3,
            this.importToolStripMenuItem});
            this.userCardContextMenuStrip.Name = "userCardContextMenuStrip";
            this.userCardContextMenuStrip.Size = new System.Drawing.Size(125, 126);
            // 
            // userNewToolStripMenuItem
            // 
            this.userNewToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("userNewToolStripMenuItem.Image")));
            this.userNewToolStripMenuItem.Name = "userNewToolStripMenuItem";
            this.userNewToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.userNewToolStripMenuItem.Text = "新建(&N)";
            this.userNewToolStripMenuItem.Click += new System.EventHandler(this.userNewToolStripMenuItem_Click);
            // 
            // userEditToolStripMenuItem
            // 
            this.userEditToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("userEditToolStripMenuItem.Image")));
            this.userEditToolStripMenuItem.Name = "userEditToolStripMenuItem";
            this.userEditToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.userEditToolStripMenuItem.Text = "编辑(&E)";
            this.userEditToolStripMenuItem.Click += new System.EventHandler(this.userEditToolStripMenuItem_Click);
            // 
            // delToolStripMenuItem
            // 
            this.delToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("delToolStripMenuItem.Image")));
            this.delToolStripMenuItem.Name = "delToolStripMenuItem";
            this.delToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.delToolStripMenuItem.Text = "删除";
            this.delToolStripMenuItem.Click += new System.EventHandler(this.delToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(121, 6);
            // 
            // delEnrollToolStripMenuItem
            // 
            this.delEnrollToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("delEnrollToolStripMenuItem.Image")));
            this.delEnrollToolStripMenuItem.Name = "delEnrollToolStripMenuItem";
            this.delEnrollToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.delEnrollToolStripMenuItem.Text = "删除登记";
            this.delEnrollToolStripMenuItem.Click += new System.EventHandler(this.delEnrollToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(121, 6);
            // 
            // importToolStripMenuItem
            // 
            this.importToolStripMenuItem.Image = global::LORVIRO.Res.Images.UserImport_32;
            this.importToolStripMenuItem.Name = "importToolStripMenuItem";
            this.importToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.importToolStripMenuItem.Text = "导入";
            this.importToolStripMenuItem.Click += new System.EventHandler(this.ImportToolStripDropDownButton_Click);
            // 
            // col_Face
            // 
            this.col_Face.Text = "Face";
            // 
            // UDiskDataManagementForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1049, 533);
            this.Controls.Add(this.lvw_UserList);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.toolStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.KeyPreview = true;
            this.MaximizeBox = true;
            this.Name = "UDiskDataManagementForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "BaseForm - RIMS";
            this.Load += new System.EventHandler(this.UDiskDataManagementForm_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.UDiskDataManagementForm_KeyDown);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.userCardContextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton returnToolStripButton;
        private System.Windows.Forms.ToolStripSplitButton forwardToolStripSplitButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton AddToolStripButton;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ListView lvw_UserList;
        private System.Windows.Forms.ColumnHeader col_DIN;
        private System.Windows.Forms.ColumnHeader col_UserName;
        private System.Windows.Forms.ColumnHeader col_Fingerprint1;
        private System.Windows.Forms.ColumnHeader col_Fingerprint2;
        private System.Windows.Forms.ColumnHeader col_Fingerprint3;
        private System.Windows.Forms.ColumnHeader col_Fingerprint4;
        private System.Windows.Forms.ColumnHeader col_Fingerprint5;
        private System.Windows.Forms.ColumnHeader col_Fingerprint6;
        private System.Windows.Forms.ColumnHeader col_Fingerprint7;
        private System.Windows.Forms.ColumnHeader col_Fingerprint8;
        private System.Windows.Forms.ColumnHeader col_Fingerprint9;
        private System.Windows.Forms.ColumnHeader col_Fingerprint10;
        private System.Windows.Forms.ColumnHeader col_Password;
        private System.Windows.Forms.ColumnHeader col_Card;
        private System.Windows.Forms.ColumnHeader col_Privilege;
        private System.Windows.Forms.ContextMenuStrip userCardContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem userNewToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem userEditToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem delToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem delEnrollToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripStatusLabel lbl_Message;
        private System.Windows.Forms.ToolStripDropDownButton OpenToolStripDropDownButton;
        private System.Windows.Forms.ToolStripMenuItem OpenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem OpenAllToolStripMenuItem;
        private System.Windows.Forms.ToolStripDropDownButton SaveToolStripDropDownButton;
        private System.Windows.Forms.ToolStripMenuItem SaveToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem SaveAllToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton ImportToolStripDropDownButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem importToolStripMenuItem;
        private System.Windows.Forms.ColumnHeader col_Face;
    }
}
