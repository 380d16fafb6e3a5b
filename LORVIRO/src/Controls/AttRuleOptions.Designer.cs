namespace LORVIRO.Controls
{
    partial class AttRuleOptions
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
            this.ruleListComboBox = new System.Windows.Forms.ComboBox();
            this.cmdToolStrip = new CmdToolStrip();
            this.attRuleSettings = new AttRuleSettings();
            this.SuspendLayout();
            // 
            // ruleListComboBox
            // 
            this.ruleListComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ruleListComboBox.FormattingEnabled = true;
            this.ruleListComboBox.Location = new System.Drawing.Point(137, 7);
            this.ruleListComboBox.Name = "ruleListComboBox";
            this.ruleListComboBox.Size = new System.Drawing.Size(180, 20);
            this.ruleListComboBox.TabIndex = 4;
            this.ruleListComboBox.SelectedIndexChanged += new System.EventHandler(this.ruleListComboBox_SelectedIndexChanged);
            // 
            // cmdToolStrip
            // 
            this.cmdToolStrip.AutoSize = true;
            this.cmdToolStrip.BackColor = System.Drawing.Color.Transparent;
            this.cmdToolStrip.Location = new System.Drawing.Point(3, 3);
            this.cmdToolStrip.Name = "cmdToolStrip";
            this.cmdToolStrip.Size = new System.Drawing.Size(127, 25);
            this.cmdToolStrip.TabIndex = 3;
            // 
            // attRuleSettings
            // 
            this.attRuleSettings.BackColor = System.Drawing.Color.Transparent;
            this.attRuleSettings.Location = new System.Drawing.Point(0, 35);
            this.attRuleSettings.Margin = new System.Windows.Forms.Padding(0);
            this.attRuleSettings.Name = "attRuleSettings";
            this.attRuleSettings.Size = new System.Drawing.Size(391, 236);
            this.attRuleSettings.TabIndex = 0;
            // 
            // AttRuleOptions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.ruleListComboBox);
            this.Controls.Add(this.cmdToolStrip);
            this.Controls.Add(this.attRuleSettings);
            this.Name = "AttRuleOptions";
            this.Size = new System.Drawing.Size(396, 294);
            this.Load += new System.EventHandler(this.AttRuleOptions_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private AttRuleSettings attRuleSettings;
        private CmdToolStrip cmdToolStrip;
        private System.Windows.Forms.ComboBox ruleListComboBox;
    }
}
