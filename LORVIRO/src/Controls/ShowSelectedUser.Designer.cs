namespace LORVIRO.Controls
{
    partial class ShowSelectedUser
    {
        private System.Windows.Forms.ListView userListView;
        private System.Windows.Forms.ColumnHeader userNameColumnHeader;
        private System.Windows.Forms.ColumnHeader pinColumnHeader;
        private System.Windows.Forms.ColumnHeader deptColumnHeader;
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
            this.userListView = new System.Windows.Forms.ListView();
            this.userNameColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.pinColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.deptColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.countLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // userListView
            // 
            this.userListView.AllowDrop = true;
            this.userListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.userNameColumnHeader,
            this.pinColumnHeader,
            this.deptColumnHeader});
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
            // userNameColumnHeader
            // 
            this.userNameColumnHeader.Text = "姓名";
            this.userNameColumnHeader.Width = 70;
            // 
            // pinColumnHeader
            // 
            this.pinColumnHeader.Text = "编号";
            this.pinColumnHeader.Width = 50;
            // 
            // deptColumnHeader
            // 
            this.deptColumnHeader.Text = "部门";
            this.deptColumnHeader.Width = 54;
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
            // ShowSelectedUser
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.userListView);
            this.Controls.Add(this.countLabel);
            this.Name = "ShowSelectedUser";
            this.Size = new System.Drawing.Size(178, 387);
            this.ResumeLayout(false);
        }
    }
}
