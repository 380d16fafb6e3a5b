namespace LORVIRO.Controls
{
    partial class AdminInfo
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
            this.cancelButton = new TidyButton();
            this.applyButton = new TidyButton();
            this.passwordTextBox = new System.Windows.Forms.TextBox();
            this.passwordLabel = new System.Windows.Forms.Label();
            this.confirmPasswordTextBox = new System.Windows.Forms.TextBox();
            this.confirmPasswordLabel = new System.Windows.Forms.Label();
            this.oPasswordLabel = new System.Windows.Forms.Label();
            this.orgPasswordTextBox = new System.Windows.Forms.TextBox();
            this.userOperateRightSettingsLinkLabel = new System.Windows.Forms.LinkLabel();
            this.straightLine1 = new RIMS.Controls.StraightLine();
            this.authorityPictureBox = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.authorityPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // cancelButton
            // 
            this.cancelButton.Location = new System.Drawing.Point(111, 99);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 23;
            this.cancelButton.Text = "取消(&C)";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // applyButton
            // 
            this.applyButton.Location = new System.Drawing.Point(192, 99);
            this.applyButton.Name = "applyButton";
            this.applyButton.Size = new System.Drawing.Size(75, 23);
            this.applyButton.TabIndex = 22;
            this.applyButton.Text = "应用(&A)";
            this.applyButton.UseVisualStyleBackColor = true;
            this.applyButton.Click += new System.EventHandler(this.applyButton_Click);
            // 
            // passwordTextBox
            // 
            this.passwordTextBox.Location = new System.Drawing.Point(111, 33);
            this.passwordTextBox.Name = "passwordTextBox";
            this.passwordTextBox.Size = new System.Drawing.Size(156, 21);
            this.passwordTextBox.TabIndex = 26;
            this.passwordTextBox.UseSystemPasswordChar = true;
            // 
            // passwordLabel
            // 
            this.passwordLabel.AutoSize = true;
            this.passwordLabel.Location = new System.Drawing.Point(2, 37);
            this.passwordLabel.Name = "passwordLabel";
            this.passwordLabel.Size = new System.Drawing.Size(41, 12);
            this.passwordLabel.TabIndex = 24;
            this.passwordLabel.Text = "新密码";
            // 
            // confirmPasswordTextBox
            // 
            this.confirmPasswordTextBox.Location = new System.Drawing.Point(111, 59);
            this.confirmPasswordTextBox.Name = "confirmPasswordTextBox";
            this.confirmPasswordTextBox.Size = new System.Drawing.Size(156, 21);
            this.confirmPasswordTextBox.TabIndex = 27;
            this.confirmPasswordTextBox.UseSystemPasswordChar = true;
            // 
            // confirmPasswordLabel
            // 
            this.confirmPasswordLabel.AutoSize = true;
            this.confirmPasswordLabel.Location = new System.Drawing.Point(2, 63);
            this.confirmPasswordLabel.Name = "confirmPasswordLabel";
            this.confirmPasswordLabel.Size = new System.Drawing.Size(53, 12);
            this.confirmPasswordLabel.TabIndex = 25;
            this.confirmPasswordLabel.Text = "密码确认";
            // 
            // oPasswordLabel
            // 
            this.oPasswordLabel.AutoSize = true;
            this.oPasswordLabel.Location = new System.Drawing.Point(3, 10);
            this.oPasswordLabel.Name = "oPasswordLabel";
            this.oPasswordLabel.Size = new System.Drawing.Size(41, 12);
            this.oPasswordLabel.TabIndex = 24;
            this.oPasswordLabel.Text = "原密码";
            // 
            // orgPasswordTextBox
            // 
            this.orgPasswordTextBox.Location = new System.Drawing.Point(112, 6);
            this.orgPasswordTextBox.Name = "orgPasswordTextBox";
            this.orgPasswordTextBox.Size = new System.Drawing.Size(155, 21);
            this.orgPasswordTextBox.TabIndex = 26;
            this.orgPasswordTextBox.UseSystemPasswordChar = true;
            // 
            // userOperateRightSettingsLinkLabel
            // 
            this.userOperateRightSettingsLinkLabel.ActiveLinkColor = System.Drawing.Color.DodgerBlue;
            this.userOperateRightSettingsLinkLabel.AutoSize = true;
            this.userOperateRightSettingsLinkLabel.BackColor = System.Drawing.Color.Transparent;
            this.userOperateRightSettingsLinkLabel.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.userOperateRightSettingsLinkLabel.LinkColor = System.Drawing.Color.FromArgb(10, 124, 255);
            this.userOperateRightSettingsLinkLabel.Location = new System.Drawing.Point(39, 174);
            this.userOperateRightSettingsLinkLabel.Name = "userOperateRightSettingsLinkLabel";
            this.userOperateRightSettingsLinkLabel.Size = new System.Drawing.Size(77, 12);
            this.userOperateRightSettingsLinkLabel.TabIndex = 52;
            this.userOperateRightSettingsLinkLabel.TabStop = true;
            this.userOperateRightSettingsLinkLabel.Text = "用户权限设置";
            this.userOperateRightSettingsLinkLabel.Click += new System.EventHandler(this.userOperateRightSettingsLinkLabel_Click);
            // 
            // straightLine1
            // 
            this.straightLine1.BackColor = System.Drawing.Color.Transparent;
            this.straightLine1.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.straightLine1.LineType = RIMS.Controls.StraightLineTypes.Horizontal;
            this.straightLine1.Location = new System.Drawing.Point(41, 136);
            this.straightLine1.Name = "straightLine1";
            this.straightLine1.Size = new System.Drawing.Size(226, 23);
            this.straightLine1.TabIndex = 53;
            this.straightLine1.Text = "straightLine1";
            // 
            // authorityPictureBox
            // 
            this.authorityPictureBox.Image = global::LORVIRO.Res.Images.Dept_32;
            this.authorityPictureBox.Location = new System.Drawing.Point(4, 136);
            this.authorityPictureBox.Name = "authorityPictureBox";
            this.authorityPictureBox.Size = new System.Drawing.Size(24, 24);
            this.authorityPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.authorityPictureBox.TabIndex = 54;
            this.authorityPictureBox.TabStop = false;
            // 
            // AdminInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.authorityPictureBox);
            this.Controls.Add(this.straightLine1);
            this.Controls.Add(this.userOperateRightSettingsLinkLabel);
            this.Controls.Add(this.orgPasswordTextBox);
            this.Controls.Add(this.oPasswordLabel);
            this.Controls.Add(this.passwordTextBox);
            this.Controls.Add(this.passwordLabel);
            this.Controls.Add(this.confirmPasswordTextBox);
            this.Controls.Add(this.confirmPasswordLabel);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.applyButton);
            this.Name = "AdminInfo";
            this.Size = new System.Drawing.Size(395, 249);
            ((System.ComponentModel.ISupportInitialize)(this.authorityPictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private TidyButton cancelButton;
        private TidyButton applyButton;
        private System.Windows.Forms.TextBox passwordTextBox;
        private System.Windows.Forms.Label passwordLabel;
        private System.Windows.Forms.TextBox confirmPasswordTextBox;
        private System.Windows.Forms.Label confirmPasswordLabel;
        private System.Windows.Forms.Label oPasswordLabel;
        private System.Windows.Forms.TextBox orgPasswordTextBox;
        private System.Windows.Forms.LinkLabel userOperateRightSettingsLinkLabel;
        private RIMS.Controls.StraightLine straightLine1;
        private System.Windows.Forms.PictureBox authorityPictureBox;
    }
}
