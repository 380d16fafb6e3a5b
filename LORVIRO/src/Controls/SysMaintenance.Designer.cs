namespace LORVIRO.Controls
{
    partial class SysMaintenance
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
            this.companyNameLabel = new System.Windows.Forms.Label();
            this.companyNameTextBox = new System.Windows.Forms.TextBox();
            this.logoGroupBox = new System.Windows.Forms.GroupBox();
            this.logoPictureBox = new System.Windows.Forms.PictureBox();
            this.changeLogoButton = new TidyButton();
            this.removeLogoButton = new TidyButton();
            this.logoTipsLabel = new System.Windows.Forms.Label();
            this.cancelButton = new TidyButton();
            this.applyButton = new TidyButton();
            this.logoGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.logoPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // companyNameLabel
            // 
            this.companyNameLabel.AutoSize = true;
            this.companyNameLabel.Location = new System.Drawing.Point(2, 12);
            this.companyNameLabel.Name = "companyNameLabel";
            this.companyNameLabel.Size = new System.Drawing.Size(53, 12);
            this.companyNameLabel.TabIndex = 0;
            this.companyNameLabel.Text = "公司名称";
            // 
            // companyNameTextBox
            // 
            this.companyNameTextBox.Location = new System.Drawing.Point(111, 8);
            this.companyNameTextBox.MaxLength = 100;
            this.companyNameTextBox.Name = "companyNameTextBox";
            this.companyNameTextBox.Size = new System.Drawing.Size(330, 21);
            this.companyNameTextBox.TabIndex = 1;
            // 
            // logoGroupBox
            // 
            this.logoGroupBox.Controls.Add(this.logoPictureBox);
            this.logoGroupBox.Controls.Add(this.changeLogoButton);
            this.logoGroupBox.Controls.Add(this.removeLogoButton);
            this.logoGroupBox.Controls.Add(this.logoTipsLabel);
            this.logoGroupBox.Location = new System.Drawing.Point(4, 40);
            this.logoGroupBox.Name = "logoGroupBox";
            this.logoGroupBox.Size = new System.Drawing.Size(437, 170);
            this.logoGroupBox.TabIndex = 2;
            this.logoGroupBox.TabStop = false;
            this.logoGroupBox.Text = "LOGO";
            // 
            // logoPictureBox
            // 
            this.logoPictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.logoPictureBox.Location = new System.Drawing.Point(12, 20);
            this.logoPictureBox.Name = "logoPictureBox";
            this.logoPictureBox.Size = new System.Drawing.Size(120, 120);
            this.logoPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.logoPictureBox.TabIndex = 0;
            this.logoPictureBox.TabStop = false;
            // 
            // changeLogoButton
            // 
            this.changeLogoButton.Location = new System.Drawing.Point(150, 20);
            this.changeLogoButton.Name = "changeLogoButton";
            this.changeLogoButton.Size = new System.Drawing.Size(100, 23);
            this.changeLogoButton.TabIndex = 1;
            this.changeLogoButton.Text = "更换图片";
            this.changeLogoButton.UseVisualStyleBackColor = true;
            this.changeLogoButton.Click += new System.EventHandler(this.changeLogoButton_Click);
            // 
            // removeLogoButton
            // 
            this.removeLogoButton.Location = new System.Drawing.Point(150, 49);
            this.removeLogoButton.Name = "removeLogoButton";
            this.removeLogoButton.Size = new System.Drawing.Size(100, 23);
            this.removeLogoButton.TabIndex = 2;
            this.removeLogoButton.Text = "移除图片";
            this.removeLogoButton.UseVisualStyleBackColor = true;
            this.removeLogoButton.Click += new System.EventHandler(this.removeLogoButton_Click);
            // 
            // logoTipsLabel
            // 
            this.logoTipsLabel.ForeColor = System.Drawing.Color.MidnightBlue;
            this.logoTipsLabel.Location = new System.Drawing.Point(150, 84);
            this.logoTipsLabel.Name = "logoTipsLabel";
            this.logoTipsLabel.Size = new System.Drawing.Size(275, 56);
            this.logoTipsLabel.TabIndex = 3;
            this.logoTipsLabel.Text = "只支持 100 KB 以内的 GIF 文件。";
            // 
            // cancelButton
            // 
            this.cancelButton.Location = new System.Drawing.Point(285, 222);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 4;
            this.cancelButton.Text = "取消(&C)";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // applyButton
            // 
            this.applyButton.Location = new System.Drawing.Point(366, 222);
            this.applyButton.Name = "applyButton";
            this.applyButton.Size = new System.Drawing.Size(75, 23);
            this.applyButton.TabIndex = 3;
            this.applyButton.Text = "应用(&A)";
            this.applyButton.UseVisualStyleBackColor = true;
            this.applyButton.Click += new System.EventHandler(this.applyButton_Click);
            // 
            // SysMaintenance
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.companyNameLabel);
            this.Controls.Add(this.companyNameTextBox);
            this.Controls.Add(this.logoGroupBox);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.applyButton);
            this.Name = "SysMaintenance";
            this.Size = new System.Drawing.Size(460, 290);
            this.logoGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.logoPictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label companyNameLabel;
        private System.Windows.Forms.TextBox companyNameTextBox;
        private System.Windows.Forms.GroupBox logoGroupBox;
        private System.Windows.Forms.PictureBox logoPictureBox;
        private TidyButton changeLogoButton;
        private TidyButton removeLogoButton;
        private System.Windows.Forms.Label logoTipsLabel;
        private TidyButton cancelButton;
        private TidyButton applyButton;
    }
}
