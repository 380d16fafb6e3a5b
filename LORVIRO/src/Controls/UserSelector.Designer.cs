namespace LORVIRO.Controls
{
    partial class UserSelector
    {
        private System.Windows.Forms.ToolStrip selectorToolStrip;
        private System.Windows.Forms.ToolStripDropDownButton addUsersDropDownButton;
        private System.Windows.Forms.ToolStripButton removeUsersButton;
        private System.Windows.Forms.ToolStripLabel countToolStripLabel;
        private System.Windows.Forms.ListView userListView;
        private System.Windows.Forms.ColumnHeader userNameColumnHeader;
        private System.Windows.Forms.ColumnHeader pinColumnHeader;
        private System.Windows.Forms.ContextMenuStrip listContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem selectAllToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem selectInvertToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem;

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
            this.selectorToolStrip = new System.Windows.Forms.ToolStrip();
            this.addUsersDropDownButton = new System.Windows.Forms.ToolStripDropDownButton();
            this.removeUsersButton = new System.Windows.Forms.ToolStripButton();
            this.countToolStripLabel = new System.Windows.Forms.ToolStripLabel();
            this.userListView = new System.Windows.Forms.ListView();
            this.userNameColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.pinColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.listContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.selectAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.selectInvertToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.selectorToolStrip.SuspendLayout();
            this.listContextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // selectorToolStrip
            // 
            this.selectorToolStrip.BackColor = System.Drawing.Color.Transparent;
            this.selectorToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.selectorToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addUsersDropDownButton,
            this.removeUsersButton,
            this.countToolStripLabel});
            this.selectorToolStrip.Location = new System.Drawing.Point(0, 0);
            this.selectorToolStrip.Name = "selectorToolStrip";
            this.selectorToolStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.selectorToolStrip.Size = new System.Drawing.Size(190, 25);
            this.selectorToolStrip.TabIndex = 0;
            // 
            // addUsersDropDownButton
            // 
            this.addUsersDropDownButton.Image = global::LORVIRO.Properties.Resources.addicon;
            this.addUsersDropDownButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.addUsersDropDownButton.Name = "addUsersDropDownButton";
            this.addUsersDropDownButton.Size = new System.Drawing.Size(60, 22);
            this.addUsersDropDownButton.Text = "增加";
            // 
            // removeUsersButton
            // 
            this.removeUsersButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.removeUsersButton.Image = global::LORVIRO.Properties.Resources.deleteicon;
            this.removeUsersButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.removeUsersButton.Name = "removeUsersButton";
            this.removeUsersButton.Size = new System.Drawing.Size(23, 22);
            this.removeUsersButton.Text = "删除";
            this.removeUsersButton.Click += new System.EventHandler(this.removeUsersButton_Click);
            // 
            // countToolStripLabel
            // 
            this.countToolStripLabel.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.countToolStripLabel.Name = "countToolStripLabel";
            this.countToolStripLabel.Size = new System.Drawing.Size(11, 22);
            this.countToolStripLabel.Text = "0";
            // 
            // userListView
            // 
            this.userListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.userNameColumnHeader,
            this.pinColumnHeader});
            this.userListView.ContextMenuStrip = this.listContextMenuStrip;
            this.userListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.userListView.FullRowSelect = true;
            this.userListView.HideSelection = false;
            this.userListView.Location = new System.Drawing.Point(0, 25);
            this.userListView.Name = "userListView";
            this.userListView.Size = new System.Drawing.Size(190, 257);
            this.userListView.TabIndex = 1;
            this.userListView.UseCompatibleStateImageBehavior = false;
            this.userListView.View = System.Windows.Forms.View.Details;
            this.userListView.KeyUp += new System.Windows.Forms.KeyEventHandler(this.userListView_KeyUp);
            // 
            // userNameColumnHeader
            // 
            this.userNameColumnHeader.Text = "姓名";
            this.userNameColumnHeader.Width = 100;
            // 
            // pinColumnHeader
            // 
            this.pinColumnHeader.Text = "编号";
            this.pinColumnHeader.Width = 70;
            // 
            // listContextMenuStrip
            // 
            this.listContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.selectAllToolStripMenuItem,
            this.selectInvertToolStripMenuItem,
            this.deleteToolStripMenuItem});
            this.listContextMenuStrip.Name = "listContextMenuStrip";
            this.listContextMenuStrip.Size = new System.Drawing.Size(101, 70);
            // 
            // selectAllToolStripMenuItem
            // 
            this.selectAllToolStripMenuItem.Name = "selectAllToolStripMenuItem";
            this.selectAllToolStripMenuItem.Size = new System.Drawing.Size(100, 22);
            this.selectAllToolStripMenuItem.Text = "全选";
            this.selectAllToolStripMenuItem.Click += new System.EventHandler(this.selectAllToolStripMenuItem_Click);
            // 
            // selectInvertToolStripMenuItem
            // 
            this.selectInvertToolStripMenuItem.Name = "selectInvertToolStripMenuItem";
            this.selectInvertToolStripMenuItem.Size = new System.Drawing.Size(100, 22);
            this.selectInvertToolStripMenuItem.Text = "反选";
            this.selectInvertToolStripMenuItem.Click += new System.EventHandler(this.selectInvertToolStripMenuItem_Click);
            // 
            // deleteToolStripMenuItem
            // 
            this.deleteToolStripMenuItem.Image = global::LORVIRO.Properties.Resources.deleteicon;
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            this.deleteToolStripMenuItem.Size = new System.Drawing.Size(100, 22);
            this.deleteToolStripMenuItem.Text = "删除";
            this.deleteToolStripMenuItem.Click += new System.EventHandler(this.deleteToolStripMenuItem_Click);
            // 
            // UserSelector
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.userListView);
            this.Controls.Add(this.selectorToolStrip);
            this.Name = "UserSelector";
            this.Size = new System.Drawing.Size(190, 282);
            this.selectorToolStrip.ResumeLayout(false);
            this.selectorToolStrip.PerformLayout();
            this.listContextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
