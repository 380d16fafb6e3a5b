namespace LORVIRO.Controls
{
    partial class ShowDeviceUser
    {
        private System.Windows.Forms.ListView userListView;
        private System.Windows.Forms.ColumnHeader dinColumnHeader;
        private System.Windows.Forms.ColumnHeader userNameColumnHeader;
        private System.Windows.Forms.ColumnHeader enrollColumnHeader;
        private System.Windows.Forms.ContextMenuStrip listContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem selectAllToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem selectInvertToolStripMenuItem;
        private System.Windows.Forms.Label countLabel;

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
            this.userListView = new System.Windows.Forms.ListView();
            this.dinColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.userNameColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.enrollColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.listContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.selectAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.selectInvertToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.listContextMenuStrip.SuspendLayout();
            this.countLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // userListView
            // 
            this.userListView.AllowDrop = true;
            this.userListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.dinColumnHeader,
            this.userNameColumnHeader,
            this.enrollColumnHeader});
            this.userListView.ContextMenuStrip = this.listContextMenuStrip;
            this.userListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.userListView.FullRowSelect = true;
            this.userListView.HideSelection = false;
            this.userListView.Location = new System.Drawing.Point(0, 0);
            this.userListView.Name = "userListView";
            this.userListView.Size = new System.Drawing.Size(178, 369);
            this.userListView.TabIndex = 0;
            this.userListView.UseCompatibleStateImageBehavior = false;
            this.userListView.View = System.Windows.Forms.View.Details;
            this.userListView.SelectedIndexChanged += new System.EventHandler(this.userListView_SelectedIndexChanged);
            this.userListView.DoubleClick += new System.EventHandler(this.userListView_DoubleClick);
            this.userListView.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.userListView_ItemDrag);
            this.userListView.DragEnter += new System.Windows.Forms.DragEventHandler(this.userListView_DragEnter);
            this.userListView.DragDrop += new System.Windows.Forms.DragEventHandler(this.userListView_DragDrop);
            // 
            // dinColumnHeader
            // 
            this.dinColumnHeader.Text = "登记号";
            this.dinColumnHeader.Width = 60;
            // 
            // userNameColumnHeader
            // 
            this.userNameColumnHeader.Text = "姓名";
            this.userNameColumnHeader.Width = 70;
            // 
            // enrollColumnHeader
            // 
            this.enrollColumnHeader.Text = "登记";
            this.enrollColumnHeader.Width = 50;
            // 
            // listContextMenuStrip
            // 
            this.listContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.selectAllToolStripMenuItem,
            this.selectInvertToolStripMenuItem});
            this.listContextMenuStrip.Name = "listContextMenuStrip";
            this.listContextMenuStrip.Size = new System.Drawing.Size(101, 48);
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
            // countLabel
            // 
            this.countLabel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.countLabel.Location = new System.Drawing.Point(0, 369);
            this.countLabel.Name = "countLabel";
            this.countLabel.Size = new System.Drawing.Size(178, 18);
            this.countLabel.TabIndex = 1;
            this.countLabel.Text = "0";
            this.countLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ShowDeviceUser
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.userListView);
            this.Controls.Add(this.countLabel);
            this.Name = "ShowDeviceUser";
            this.Size = new System.Drawing.Size(198, 541);
            this.listContextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
