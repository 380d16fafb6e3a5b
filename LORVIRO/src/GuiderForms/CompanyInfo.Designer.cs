namespace LORVIRO.GuiderForms
{
    partial class CompanyInfo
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
            this.companyPanel = new System.Windows.Forms.Panel();
            this.companyNameLabel = new System.Windows.Forms.Label();
            this.companyNameTextBox = new System.Windows.Forms.TextBox();
            this.PreviousButton = new System.Windows.Forms.Button();
            this.NextButton = new System.Windows.Forms.Button();
            this.companyPanel.SuspendLayout();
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
            this.GuiderTips.Text = "请根据向导一步步操作：\n\n输入公司的名称";
            // 
            // companyPanel
            // 
            this.companyPanel.BackColor = System.Drawing.Color.Transparent;
            this.companyPanel.Controls.Add(this.companyNameLabel);
            this.companyPanel.Controls.Add(this.companyNameTextBox);
            this.companyPanel.Location = new System.Drawing.Point(207, 43);
            this.companyPanel.Name = "companyPanel";
            this.companyPanel.Size = new System.Drawing.Size(420, 40);
            this.companyPanel.TabIndex = 0;
            // 
            // companyNameLabel
            // 
            this.companyNameLabel.AutoSize = true;
            this.companyNameLabel.Location = new System.Drawing.Point(3, 8);
            this.companyNameLabel.Name = "companyNameLabel";
            this.companyNameLabel.Size = new System.Drawing.Size(53, 12);
            this.companyNameLabel.TabIndex = 0;
            this.companyNameLabel.Text = "公司名称";
            // 
            // companyNameTextBox
            // 
            this.companyNameTextBox.Location = new System.Drawing.Point(120, 4);
            this.companyNameTextBox.MaxLength = 100;
            this.companyNameTextBox.Name = "companyNameTextBox";
            this.companyNameTextBox.Size = new System.Drawing.Size(290, 21);
            this.companyNameTextBox.TabIndex = 1;
            // 
            // PreviousButton
            // 
            this.PreviousButton.Location = new System.Drawing.Point(460, 333);
            this.PreviousButton.Name = "PreviousButton";
            this.PreviousButton.Size = new System.Drawing.Size(75, 23);
            this.PreviousButton.TabIndex = 16;
            this.PreviousButton.Text = "上一步(&P)";
            this.PreviousButton.UseVisualStyleBackColor = true;
            this.PreviousButton.Click += new System.EventHandler(this.PreviousButton_Click);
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
            // CompanyInfo
            // 
            this.AcceptButton = this.NextButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(674, 378);
            this.Controls.Add(this.companyPanel);
            this.Controls.Add(this.PreviousButton);
            this.Controls.Add(this.NextButton);
            this.Controls.Add(this.GuiderTips);
            this.Name = "CompanyInfo";
            this.Text = "公司信息 - RAMS";
            this.companyPanel.ResumeLayout(false);
            this.companyPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.RichTextBox GuiderTips;
        private System.Windows.Forms.Panel companyPanel;
        private System.Windows.Forms.Label companyNameLabel;
        private System.Windows.Forms.TextBox companyNameTextBox;
        private System.Windows.Forms.Button PreviousButton;
        private System.Windows.Forms.Button NextButton;
    }
}
