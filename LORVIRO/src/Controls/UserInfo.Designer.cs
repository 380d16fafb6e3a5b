namespace LORVIRO.Controls
{
    partial class UserInfo
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.TableLayoutPanel userInfoTableLayoutPanel;
        private System.Windows.Forms.Label nameLabelText;
        private System.Windows.Forms.Label namelabelT;
        private System.Windows.Forms.Label departmentLabel;
        private System.Windows.Forms.Label departmentLabelText;
        private System.Windows.Forms.Label nameLabel;
        private System.Windows.Forms.Label dinLabel;
        private System.Windows.Forms.Label dinLabelText;
        private System.Windows.Forms.Label pinLabel;
        private System.Windows.Forms.Label pinLabelText;
        private System.Windows.Forms.Label registeLabel;
        private System.Windows.Forms.Label registeLabelText;
        private System.Windows.Forms.Label deptlabel;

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
            this.userInfoTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.nameLabelText = new System.Windows.Forms.Label();
            this.departmentLabel = new System.Windows.Forms.Label();
            this.namelabelT = new System.Windows.Forms.Label();
            this.departmentLabelText = new System.Windows.Forms.Label();
            this.nameLabel = new System.Windows.Forms.Label();
            this.dinLabel = new System.Windows.Forms.Label();
            this.dinLabelText = new System.Windows.Forms.Label();
            this.pinLabel = new System.Windows.Forms.Label();
            this.pinLabelText = new System.Windows.Forms.Label();
            this.registeLabel = new System.Windows.Forms.Label();
            this.registeLabelText = new System.Windows.Forms.Label();
            this.deptlabel = new System.Windows.Forms.Label();
            this.userInfoTableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // userInfoTableLayoutPanel
            // 
            this.userInfoTableLayoutPanel.ColumnCount = 8;
            this.userInfoTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 35.60606F));
            this.userInfoTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 64.39394F));
            this.userInfoTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 62F));
            this.userInfoTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 68F));
            this.userInfoTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 75F));
            this.userInfoTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 104F));
            this.userInfoTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 63F));
            this.userInfoTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 66F));
            this.userInfoTableLayoutPanel.Controls.Add(this.nameLabelText, 1, 0);
            this.userInfoTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.userInfoTableLayoutPanel.Name = "userInfoTableLayoutPanel";
            this.userInfoTableLayoutPanel.RowCount = 1;
            this.userInfoTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.userInfoTableLayoutPanel.Size = new System.Drawing.Size(200, 100);
            this.userInfoTableLayoutPanel.TabIndex = 0;
            // 
            // nameLabelText
            // 
            this.nameLabelText.AutoSize = true;
            this.nameLabelText.ForeColor = System.Drawing.Color.Blue;
            this.nameLabelText.Location = new System.Drawing.Point(-81, 0);
            this.nameLabelText.Name = "nameLabelText";
            this.nameLabelText.Size = new System.Drawing.Size(1, 12);
            this.nameLabelText.TabIndex = 1;
            this.nameLabelText.Text = "公孙欧阳";
            // 
            // departmentLabel
            // 
            this.departmentLabel.AutoSize = true;
            this.departmentLabel.Location = new System.Drawing.Point(104, 0);
            this.departmentLabel.Name = "departmentLabel";
            this.departmentLabel.Size = new System.Drawing.Size(29, 12);
            this.departmentLabel.TabIndex = 4;
            this.departmentLabel.Text = "部门";
            // 
            // namelabelT
            // 
            this.namelabelT.AutoSize = true;
            this.namelabelT.ForeColor = System.Drawing.Color.Blue;
            this.namelabelT.Location = new System.Drawing.Point(40, 2);
            this.namelabelT.Name = "namelabelT";
            this.namelabelT.Size = new System.Drawing.Size(53, 12);
            this.namelabelT.TabIndex = 1;
            this.namelabelT.Text = "公孙欧阳";
            // 
            // departmentLabelText
            // 
            this.departmentLabelText.AutoSize = true;
            this.departmentLabelText.ForeColor = System.Drawing.Color.Blue;
            this.departmentLabelText.Location = new System.Drawing.Point(138, 2);
            this.departmentLabelText.Name = "departmentLabelText";
            this.departmentLabelText.Size = new System.Drawing.Size(41, 12);
            this.departmentLabelText.TabIndex = 7;
            this.departmentLabelText.Text = "研发部";
            // 
            // nameLabel
            // 
            this.nameLabel.AutoSize = true;
            this.nameLabel.Location = new System.Drawing.Point(7, 2);
            this.nameLabel.Name = "nameLabel";
            this.nameLabel.Size = new System.Drawing.Size(29, 12);
            this.nameLabel.TabIndex = 0;
            this.nameLabel.Text = "姓名";
            // 
            // dinLabel
            // 
            this.dinLabel.AutoSize = true;
            this.dinLabel.Location = new System.Drawing.Point(209, 2);
            this.dinLabel.Name = "dinLabel";
            this.dinLabel.Size = new System.Drawing.Size(53, 12);
            this.dinLabel.TabIndex = 5;
            this.dinLabel.Text = "登记号码";
            // 
            // dinLabelText
            // 
            this.dinLabelText.AutoSize = true;
            this.dinLabelText.ForeColor = System.Drawing.Color.Blue;
            this.dinLabelText.Location = new System.Drawing.Point(262, 2);
            this.dinLabelText.Name = "dinLabelText";
            this.dinLabelText.Size = new System.Drawing.Size(47, 12);
            this.dinLabelText.TabIndex = 6;
            this.dinLabelText.Text = "9999999";
            // 
            // pinLabel
            // 
            this.pinLabel.AutoSize = true;
            this.pinLabel.Location = new System.Drawing.Point(309, 2);
            this.pinLabel.Name = "pinLabel";
            this.pinLabel.Size = new System.Drawing.Size(29, 12);
            this.pinLabel.TabIndex = 2;
            this.pinLabel.Text = "编号";
            // 
            // pinLabelText
            // 
            this.pinLabelText.AutoSize = true;
            this.pinLabelText.ForeColor = System.Drawing.Color.Blue;
            this.pinLabelText.Location = new System.Drawing.Point(343, 2);
            this.pinLabelText.Name = "pinLabelText";
            this.pinLabelText.Size = new System.Drawing.Size(59, 12);
            this.pinLabelText.TabIndex = 3;
            this.pinLabelText.Text = "999999999";
            // 
            // registeLabel
            // 
            this.registeLabel.AutoSize = true;
            this.registeLabel.Location = new System.Drawing.Point(402, 2);
            this.registeLabel.Name = "registeLabel";
            this.registeLabel.Size = new System.Drawing.Size(53, 12);
            this.registeLabel.TabIndex = 8;
            this.registeLabel.Text = "入职日期";
            // 
            // registeLabelText
            // 
            this.registeLabelText.AutoSize = true;
            this.registeLabelText.ForeColor = System.Drawing.Color.Blue;
            this.registeLabelText.Location = new System.Drawing.Point(458, 2);
            this.registeLabelText.Name = "registeLabelText";
            this.registeLabelText.Size = new System.Drawing.Size(77, 12);
            this.registeLabelText.TabIndex = 9;
            this.registeLabelText.Text = "2010年1011日";
            // 
            // deptlabel
            // 
            this.deptlabel.AutoSize = true;
            this.deptlabel.Location = new System.Drawing.Point(102, 2);
            this.deptlabel.Name = "deptlabel";
            this.deptlabel.Size = new System.Drawing.Size(29, 12);
            this.deptlabel.TabIndex = 10;
            this.deptlabel.Text = "部门";
            // 
            // UserInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.deptlabel);
            this.Controls.Add(this.registeLabelText);
            this.Controls.Add(this.registeLabel);
            this.Controls.Add(this.pinLabelText);
            this.Controls.Add(this.pinLabel);
            this.Controls.Add(this.dinLabelText);
            this.Controls.Add(this.dinLabel);
            this.Controls.Add(this.departmentLabelText);
            this.Controls.Add(this.namelabelT);
            this.Controls.Add(this.nameLabel);
            this.Name = "UserInfo";
            this.Size = new System.Drawing.Size(540, 18);
            this.userInfoTableLayoutPanel.ResumeLayout(false);
            this.userInfoTableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
