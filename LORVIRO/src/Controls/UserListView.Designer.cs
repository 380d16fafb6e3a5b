namespace LORVIRO.Controls
{
    partial class UserListView
    {
        private System.Windows.Forms.Label captionLabel;
        private System.Windows.Forms.ListView userListView;
        private System.Windows.Forms.ColumnHeader deptColumnHeader;
        private System.Windows.Forms.ColumnHeader userNameColumnHeader;
        private System.Windows.Forms.ColumnHeader pinColumnHeader;
        private System.Windows.Forms.ColumnHeader dinColumnHeader;
        private System.Windows.Forms.ColumnHeader sexColumnHeader;
        private System.Windows.Forms.ColumnHeader registerDateColumnHeader;
        private System.Windows.Forms.ColumnHeader titleColumnHeader;
        private System.Windows.Forms.ColumnHeader phoneColumnHeader;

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
            this.captionLabel = new System.Windows.Forms.Label();
            this.userListView = new System.Windows.Forms.ListView();
            this.deptColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.userNameColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.pinColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.dinColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.sexColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.registerDateColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.titleColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.phoneColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // captionLabel
            // 
            this.captionLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.captionLabel.Location = new System.Drawing.Point(0, 0);
            this.captionLabel.Name = "captionLabel";
            this.captionLabel.Size = new System.Drawing.Size(700, 20);
            this.captionLabel.TabIndex = 0;
            this.captionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // userListView
            // 
            this.userListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.deptColumnHeader,
            this.userNameColumnHeader,
            this.pinColumnHeader,
            this.dinColumnHeader,
            this.sexColumnHeader,
            this.registerDateColumnHeader,
            this.titleColumnHeader,
            this.phoneColumnHeader});
            this.userListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.userListView.FullRowSelect = true;
            this.userListView.GridLines = true;
            this.userListView.HideSelection = false;
            this.userListView.Location = new System.Drawing.Point(0, 20);
            this.userListView.Name = "userListView";
            this.userListView.Size = new System.Drawing.Size(700, 277);
            this.userListView.TabIndex = 1;
            this.userListView.UseCompatibleStateImageBehavior = false;
            this.userListView.View = System.Windows.Forms.View.Details;
            // 
            // deptColumnHeader
            // 
            this.deptColumnHeader.Text = "部门";
            this.deptColumnHeader.Width = 100;
            // 
            // userNameColumnHeader
            // 
            this.userNameColumnHeader.Text = "姓名";
            this.userNameColumnHeader.Width = 90;
            // 
            // pinColumnHeader
            // 
            this.pinColumnHeader.Text = "编号";
            this.pinColumnHeader.Width = 70;
            // 
            // dinColumnHeader
            // 
            this.dinColumnHeader.Text = "登记号";
            this.dinColumnHeader.Width = 70;
            // 
            // sexColumnHeader
            // 
            this.sexColumnHeader.Text = "性别";
            this.sexColumnHeader.Width = 50;
            // 
            // registerDateColumnHeader
            // 
            this.registerDateColumnHeader.Text = "登记日期";
            this.registerDateColumnHeader.Width = 90;
            // 
            // titleColumnHeader
            // 
            this.titleColumnHeader.Text = "职务";
            this.titleColumnHeader.Width = 90;
            // 
            // phoneColumnHeader
            // 
            this.phoneColumnHeader.Text = "电话";
            this.phoneColumnHeader.Width = 100;
            // 
            // UserListView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.userListView);
            this.Controls.Add(this.captionLabel);
            this.Name = "UserListView";
            this.Size = new System.Drawing.Size(700, 297);
            this.ResumeLayout(false);
        }
    }
}
