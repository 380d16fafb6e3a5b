namespace LORVIRO.GuiderForms
{
    partial class AdminPasswordForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
            this.GuiderTips = new System.Windows.Forms.RichTextBox();
            this.passwordPanel = new System.Windows.Forms.Panel();
            this.orgPasswordLabel = new System.Windows.Forms.Label();
            this.orgPasswordTextBox = new System.Windows.Forms.TextBox();
            this.passwordLabel = new System.Windows.Forms.Label();
            this.passwordTextBox = new System.Windows.Forms.TextBox();
            this.confirmPasswordLabel = new System.Windows.Forms.Label();
            this.confirmPasswordTextBox = new System.Windows.Forms.TextBox();
            this.NextButton = new System.Windows.Forms.Button();
            this.passwordPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // GuiderTips
            // 
            this.GuiderTips.BackColor = System.Drawing.Color.White;
            this.GuiderTips.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.GuiderTips.Location = new System.Drawing.Point(8, 12);
            this.GuiderTips.Name = "GuiderTips";
            this.GuiderTips.ReadOnly = true;
            this.GuiderTips.Size = new System.Drawing.Size(140, 308);
            this.GuiderTips.TabIndex = 8;
            this.GuiderTips.Text = "请根据向导一步步操作：\n\n设置系统管理员的密码，设置后启动系统时需要登录";
            // 
            // passwordPanel
            // 
            this.passwordPanel.BackColor = System.Drawing.Color.Transparent;
            this.passwordPanel.Controls.Add(this.orgPasswordLabel);
            this.passwordPanel.Controls.Add(this.orgPasswordTextBox);
            this.passwordPanel.Controls.Add(this.passwordLabel);
            this.passwordPanel.Controls.Add(this.passwordTextBox);
            this.passwordPanel.Controls.Add(this.confirmPasswordLabel);
            this.passwordPanel.Controls.Add(this.confirmPasswordTextBox);
            this.passwordPanel.Location = new System.Drawing.Point(207, 43);
            this.passwordPanel.Name = "passwordPanel";
            this.passwordPanel.Size = new System.Drawing.Size(300, 100);
            this.passwordPanel.TabIndex = 0;
            // 
            // orgPasswordLabel
            // 
            this.orgPasswordLabel.AutoSize = true;
            this.orgPasswordLabel.Location = new System.Drawing.Point(3, 8);
            this.orgPasswordLabel.Name = "orgPasswordLabel";
            this.orgPasswordLabel.Size = new System.Drawing.Size(53, 12);
            this.orgPasswordLabel.TabIndex = 0;
            this.orgPasswordLabel.Text = "原密码:";
            // 
            // orgPasswordTextBox
            // 
            this.orgPasswordTextBox.Location = new System.Drawing.Point(120, 4);
            this.orgPasswordTextBox.MaxLength = 50;
            this.orgPasswordTextBox.Name = "orgPasswordTextBox";
            this.orgPasswordTextBox.Size = new System.Drawing.Size(150, 21);
            this.orgPasswordTextBox.TabIndex = 1;
            this.orgPasswordTextBox.UseSystemPasswordChar = true;
            // 
            // passwordLabel
            // 
            this.passwordLabel.AutoSize = true;
            this.passwordLabel.Location = new System.Drawing.Point(3, 38);
            this.passwordLabel.Name = "passwordLabel";
            this.passwordLabel.Size = new System.Drawing.Size(53, 12);
            this.passwordLabel.TabIndex = 2;
            this.passwordLabel.Text = "新密码:";
            // 
            // passwordTextBox
            // 
            this.passwordTextBox.Location = new System.Drawing.Point(120, 34);
            this.passwordTextBox.MaxLength = 50;
            this.passwordTextBox.Name = "passwordTextBox";
            this.passwordTextBox.Size = new System.Drawing.Size(150, 21);
            this.passwordTextBox.TabIndex = 3;
            this.passwordTextBox.UseSystemPasswordChar = true;
            // 
            // confirmPasswordLabel
            // 
            this.confirmPasswordLabel.AutoSize = true;
            this.confirmPasswordLabel.Location = new System.Drawing.Point(3, 68);
            this.confirmPasswordLabel.Name = "confirmPasswordLabel";
            this.confirmPasswordLabel.Size = new System.Drawing.Size(65, 12);
            this.confirmPasswordLabel.TabIndex = 4;
            this.confirmPasswordLabel.Text = "确认密码:";
            // 
            // confirmPasswordTextBox
            // 
            this.confirmPasswordTextBox.Location = new System.Drawing.Point(120, 64);
            this.confirmPasswordTextBox.MaxLength = 50;
            this.confirmPasswordTextBox.Name = "confirmPasswordTextBox";
            this.confirmPasswordTextBox.Size = new System.Drawing.Size(150, 21);
            this.confirmPasswordTextBox.TabIndex = 5;
            this.confirmPasswordTextBox.UseSystemPasswordChar = true;
            // 
            // NextButton
            // 
            this.NextButton.Location = new System.Drawing.Point(562, 333);
            this.NextButton.Name = "NextButton";
            this.NextButton.Size = new System.Drawing.Size(75, 23);
            this.NextButton.TabIndex = 15;
            this.NextButton.Text = "下一步(&N)";
            this.NextButton.UseVisualStyleBackColor = true;
            this.NextButton.Click += new System.EventHandler(this.NextButton_Click);
            // 
            // AdminPasswordForm
            // 
            this.AcceptButton = this.NextButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(674, 378);
            this.Controls.Add(this.passwordPanel);
            this.Controls.Add(this.NextButton);
            this.Controls.Add(this.GuiderTips);
            this.Name = "AdminPasswordForm";
            this.Text = "管理员密码 - RAMS";
            this.passwordPanel.ResumeLayout(false);
            this.passwordPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.RichTextBox GuiderTips;
        private System.Windows.Forms.Panel passwordPanel;
        private System.Windows.Forms.Label orgPasswordLabel;
        private System.Windows.Forms.TextBox orgPasswordTextBox;
        private System.Windows.Forms.Label passwordLabel;
        private System.Windows.Forms.TextBox passwordTextBox;
        private System.Windows.Forms.Label confirmPasswordLabel;
        private System.Windows.Forms.TextBox confirmPasswordTextBox;
        private System.Windows.Forms.Button NextButton;
    }
}
