namespace LORVIRO.AttForms
{
    partial class AttRuleForm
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
            this.attRuleTabControl = new System.Windows.Forms.TabControl();
            this.ruleTabPage = new System.Windows.Forms.TabPage();
            this.attRuleOptions = new LORVIRO.Controls.AttRuleOptions();
            this.typeItemTabPage = new System.Windows.Forms.TabPage();
            this.attTypeItemOptions = new LORVIRO.Controls.AttTypeItemOptions();
            this.holidayTabPage = new System.Windows.Forms.TabPage();
            this.attHoliday = new LORVIRO.Controls.AttHoliday();
            this.segmentTabPage = new System.Windows.Forms.TabPage();
            this.attSegmentSetting = new LORVIRO.Controls.AttSegment();
            this.shiftTabPage = new System.Windows.Forms.TabPage();
            this.attShiftSetting = new LORVIRO.Controls.AttShift();
            this.shiftGroupTabPage = new System.Windows.Forms.TabPage();
            this.attShiftGroupSetting = new LORVIRO.Controls.AttShiftGroup();
            this.returnButton = new LORVIRO.Controls.TidyButton();
            this.attRuleTabControl.SuspendLayout();
            this.ruleTabPage.SuspendLayout();
            this.typeItemTabPage.SuspendLayout();
            this.holidayTabPage.SuspendLayout();
            this.segmentTabPage.SuspendLayout();
            this.shiftTabPage.SuspendLayout();
            this.shiftGroupTabPage.SuspendLayout();
            this.SuspendLayout();
            // 
            // attRuleTabControl
            // 
            this.attRuleTabControl.Controls.Add(this.ruleTabPage);
            this.attRuleTabControl.Controls.Add(this.typeItemTabPage);
            this.attRuleTabControl.Controls.Add(this.holidayTabPage);
            this.attRuleTabControl.Controls.Add(this.segmentTabPage);
            this.attRuleTabControl.Controls.Add(this.shiftTabPage);
            this.attRuleTabControl.Controls.Add(this.shiftGroupTabPage);
            this.attRuleTabControl.Location = new System.Drawing.Point(8, 8);
            this.attRuleTabControl.Name = "attRuleTabControl";
            this.attRuleTabControl.SelectedIndex = 0;
            this.attRuleTabControl.Size = new System.Drawing.Size(488, 336);
            this.attRuleTabControl.TabIndex = 0;
            // 
            // ruleTabPage
            // 
            this.ruleTabPage.Controls.Add(this.attRuleOptions);
            this.ruleTabPage.Location = new System.Drawing.Point(4, 21);
            this.ruleTabPage.Name = "ruleTabPage";
            this.ruleTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.ruleTabPage.Size = new System.Drawing.Size(480, 311);
            this.ruleTabPage.TabIndex = 0;
            this.ruleTabPage.Text = "考勤规则";
            this.ruleTabPage.UseVisualStyleBackColor = true;
            // 
            // attRuleOptions
            // 
            this.attRuleOptions.BackColor = System.Drawing.Color.Transparent;
            this.attRuleOptions.Location = new System.Drawing.Point(3, 6);
            this.attRuleOptions.Name = "attRuleOptions";
            this.attRuleOptions.Size = new System.Drawing.Size(396, 294);
            this.attRuleOptions.TabIndex = 0;
            // 
            // typeItemTabPage
            // 
            this.typeItemTabPage.Controls.Add(this.attTypeItemOptions);
            this.typeItemTabPage.Location = new System.Drawing.Point(4, 21);
            this.typeItemTabPage.Name = "typeItemTabPage";
            this.typeItemTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.typeItemTabPage.Size = new System.Drawing.Size(480, 311);
            this.typeItemTabPage.TabIndex = 1;
            this.typeItemTabPage.Text = "考勤类型";
            this.typeItemTabPage.UseVisualStyleBackColor = true;
            // 
            // attTypeItemOptions
            // 
            this.attTypeItemOptions.BackColor = System.Drawing.Color.Transparent;
            this.attTypeItemOptions.Location = new System.Drawing.Point(3, 6);
            this.attTypeItemOptions.Name = "attTypeItemOptions";
            this.attTypeItemOptions.Size = new System.Drawing.Size(463, 300);
            this.attTypeItemOptions.TabIndex = 0;
            // 
            // holidayTabPage
            // 
            this.holidayTabPage.Controls.Add(this.attHoliday);
            this.holidayTabPage.Location = new System.Drawing.Point(4, 21);
            this.holidayTabPage.Name = "holidayTabPage";
            this.holidayTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.holidayTabPage.Size = new System.Drawing.Size(480, 311);
            this.holidayTabPage.TabIndex = 2;
            this.holidayTabPage.Text = "节假日";
            this.holidayTabPage.UseVisualStyleBackColor = true;
            // 
            // attHoliday
            // 
            this.attHoliday.BackColor = System.Drawing.Color.Transparent;
            this.attHoliday.Location = new System.Drawing.Point(3, 6);
            this.attHoliday.Name = "attHoliday";
            this.attHoliday.Size = new System.Drawing.Size(283, 165);
            this.attHoliday.TabIndex = 0;
            // 
            // segmentTabPage
            // 
            this.segmentTabPage.Controls.Add(this.attSegmentSetting);
            this.segmentTabPage.Location = new System.Drawing.Point(4, 21);
            this.segmentTabPage.Name = "segmentTabPage";
            this.segmentTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.segmentTabPage.Size = new System.Drawing.Size(480, 311);
            this.segmentTabPage.TabIndex = 3;
            this.segmentTabPage.Text = "时间段";
            this.segmentTabPage.UseVisualStyleBackColor = true;
            // 
            // attSegmentSetting
            // 
            this.attSegmentSetting.AutoSize = true;
            this.attSegmentSetting.BackColor = System.Drawing.Color.Transparent;
            this.attSegmentSetting.Location = new System.Drawing.Point(3, 6);
            this.attSegmentSetting.Name = "attSegmentSetting";
            this.attSegmentSetting.Size = new System.Drawing.Size(463, 270);
            this.attSegmentSetting.TabIndex = 0;
            // 
            // shiftTabPage
            // 
            this.shiftTabPage.Controls.Add(this.attShiftSetting);
            this.shiftTabPage.Location = new System.Drawing.Point(4, 21);
            this.shiftTabPage.Name = "shiftTabPage";
            this.shiftTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.shiftTabPage.Size = new System.Drawing.Size(480, 311);
            this.shiftTabPage.TabIndex = 4;
            this.shiftTabPage.Text = "班次";
            this.shiftTabPage.UseVisualStyleBackColor = true;
            // 
            // attShiftSetting
            // 
            this.attShiftSetting.AutoSize = true;
            this.attShiftSetting.BackColor = System.Drawing.Color.Transparent;
            this.attShiftSetting.Location = new System.Drawing.Point(3, 6);
            this.attShiftSetting.Name = "attShiftSetting";
            this.attShiftSetting.Size = new System.Drawing.Size(306, 276);
            this.attShiftSetting.TabIndex = 0;
            // 
            // shiftGroupTabPage
            // 
            this.shiftGroupTabPage.Controls.Add(this.attShiftGroupSetting);
            this.shiftGroupTabPage.Location = new System.Drawing.Point(4, 21);
            this.shiftGroupTabPage.Name = "shiftGroupTabPage";
            this.shiftGroupTabPage.Size = new System.Drawing.Size(480, 311);
            this.shiftGroupTabPage.TabIndex = 5;
            this.shiftGroupTabPage.Text = "班组";
            this.shiftGroupTabPage.UseVisualStyleBackColor = true;
            // 
            // attShiftGroupSetting
            // 
            this.attShiftGroupSetting.AutoSize = true;
            this.attShiftGroupSetting.BackColor = System.Drawing.Color.Transparent;
            this.attShiftGroupSetting.Location = new System.Drawing.Point(3, 6);
            this.attShiftGroupSetting.Name = "attShiftGroupSetting";
            this.attShiftGroupSetting.Size = new System.Drawing.Size(306, 276);
            this.attShiftGroupSetting.TabIndex = 0;
            // 
            // returnButton
            // 
            this.returnButton.Location = new System.Drawing.Point(421, 352);
            this.returnButton.Name = "returnButton";
            this.returnButton.Size = new System.Drawing.Size(75, 23);
            this.returnButton.TabIndex = 1;
            this.returnButton.Text = "返回(&R)";
            this.returnButton.UseVisualStyleBackColor = true;
            this.returnButton.Click += new System.EventHandler(this.returnButton_Click);
            // 
            // AttRuleForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(504, 384);
            this.Controls.Add(this.returnButton);
            this.Controls.Add(this.attRuleTabControl);
            this.Name = "AttRuleForm";
            this.Text = "考勤制度 - RAMS";
            this.Load += new System.EventHandler(this.AttRuleForm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.AttRuleForm_FormClosing);
            this.attRuleTabControl.ResumeLayout(false);
            this.ruleTabPage.ResumeLayout(false);
            this.typeItemTabPage.ResumeLayout(false);
            this.holidayTabPage.ResumeLayout(false);
            this.segmentTabPage.ResumeLayout(false);
            this.segmentTabPage.PerformLayout();
            this.shiftTabPage.ResumeLayout(false);
            this.shiftTabPage.PerformLayout();
            this.shiftGroupTabPage.ResumeLayout(false);
            this.shiftGroupTabPage.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl attRuleTabControl;
        private System.Windows.Forms.TabPage ruleTabPage;
        private LORVIRO.Controls.AttRuleOptions attRuleOptions;
        private System.Windows.Forms.TabPage typeItemTabPage;
        private LORVIRO.Controls.AttTypeItemOptions attTypeItemOptions;
        private System.Windows.Forms.TabPage holidayTabPage;
        private LORVIRO.Controls.AttHoliday attHoliday;
        private System.Windows.Forms.TabPage segmentTabPage;
        private LORVIRO.Controls.AttSegment attSegmentSetting;
        private System.Windows.Forms.TabPage shiftTabPage;
        private LORVIRO.Controls.AttShift attShiftSetting;
        private System.Windows.Forms.TabPage shiftGroupTabPage;
        private LORVIRO.Controls.AttShiftGroup attShiftGroupSetting;
        private LORVIRO.Controls.TidyButton returnButton;
    }
}
