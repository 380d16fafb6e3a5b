namespace LORVIRO.GuiderForms
{
    partial class CompanyAttRule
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
            this.ruleLabel = new System.Windows.Forms.Label();
            this.attRuleSettings = new LORVIRO.Controls.AttRuleSettings();
            this.PreviousButton = new System.Windows.Forms.Button();
            this.NextButton = new System.Windows.Forms.Button();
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
            this.GuiderTips.Text = "请根据向导一步步操作：\n\n设置公司的考勤规则";
            // 
            // ruleLabel
            // 
            this.ruleLabel.AutoSize = true;
            this.ruleLabel.BackColor = System.Drawing.Color.Transparent;
            this.ruleLabel.Location = new System.Drawing.Point(207, 17);
            this.ruleLabel.Name = "ruleLabel";
            this.ruleLabel.Size = new System.Drawing.Size(77, 12);
            this.ruleLabel.TabIndex = 0;
            this.ruleLabel.Text = "默认考勤规则";
            // 
            // attRuleSettings
            // 
            this.attRuleSettings.BackColor = System.Drawing.Color.Transparent;
            this.attRuleSettings.Location = new System.Drawing.Point(207, 43);
            this.attRuleSettings.Margin = new System.Windows.Forms.Padding(0);
            this.attRuleSettings.Name = "attRuleSettings";
            this.attRuleSettings.Size = new System.Drawing.Size(391, 236);
            this.attRuleSettings.TabIndex = 1;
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
            // CompanyAttRule
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(674, 378);
            this.Controls.Add(this.attRuleSettings);
            this.Controls.Add(this.ruleLabel);
            this.Controls.Add(this.PreviousButton);
            this.Controls.Add(this.NextButton);
            this.Controls.Add(this.GuiderTips);
            this.Name = "CompanyAttRule";
            this.Text = "公司考勤规则 - RAMS";
            this.Load += new System.EventHandler(this.CompanyAttRule_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.RichTextBox GuiderTips;
        private System.Windows.Forms.Label ruleLabel;
        private LORVIRO.Controls.AttRuleSettings attRuleSettings;
        private System.Windows.Forms.Button PreviousButton;
        private System.Windows.Forms.Button NextButton;
    }
}
