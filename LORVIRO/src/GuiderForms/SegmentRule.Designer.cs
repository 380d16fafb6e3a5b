namespace LORVIRO.GuiderForms
{
    partial class SegmentRule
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
            this.PreviousButton = new System.Windows.Forms.Button();
            this.NextButton = new System.Windows.Forms.Button();
            this.attRuleTabControl = new System.Windows.Forms.TabControl();
            this.segmentTabPage = new System.Windows.Forms.TabPage();
            this.attSegmentSetting = new LORVIRO.Controls.AttSegment();
            this.shiftTabPage = new System.Windows.Forms.TabPage();
            this.attShiftSetting = new LORVIRO.Controls.AttShift();
            this.shiftGroupTabPage = new System.Windows.Forms.TabPage();
            this.attShiftGroupSetting = new LORVIRO.Controls.AttShiftGroup();
            this.attRuleTabControl.SuspendLayout();
            this.segmentTabPage.SuspendLayout();
            this.shiftTabPage.SuspendLayout();
            this.shiftGroupTabPage.SuspendLayout();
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
            this.GuiderTips.TabIndex = 10;
            this.GuiderTips.Text = "请根据向导一步步操作：\n\n增加公司员工上班的时间段信息\n\n时间段可以作为员工上班的默认时间安排。当需要进行更复杂的上班时间段分配考勤时，可以通过班次实现，班次下可包括多个时间段。可在考勤制度中进行更多设置。";
            // 
            // PreviousButton
            // 
            this.PreviousButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.PreviousButton.Location = new System.Drawing.Point(460, 333);
            this.PreviousButton.Name = "PreviousButton";
            this.PreviousButton.Size = new System.Drawing.Size(75, 23);
            this.PreviousButton.TabIndex = 20;
            this.PreviousButton.Text = "上一步(&P)";
            this.PreviousButton.UseVisualStyleBackColor = true;
            this.PreviousButton.Click += new System.EventHandler(this.PreviousButton_Click);
            // 
            // NextButton
            // 
            this.NextButton.Location = new System.Drawing.Point(562, 333);
            this.NextButton.Name = "NextButton";
            this.NextButton.Size = new System.Drawing.Size(75, 23);
            this.NextButton.TabIndex = 19;
            this.NextButton.Text = "下一步(&N)";
            this.NextButton.UseVisualStyleBackColor = true;
            this.NextButton.Click += new System.EventHandler(this.NextButton_Click);
            // 
            // attRuleTabControl
            // 
            this.attRuleTabControl.Controls.Add(this.segmentTabPage);
            this.attRuleTabControl.Controls.Add(this.shiftTabPage);
            this.attRuleTabControl.Controls.Add(this.shiftGroupTabPage);
            this.attRuleTabControl.Location = new System.Drawing.Point(159, 12);
            this.attRuleTabControl.Name = "attRuleTabControl";
            this.attRuleTabControl.SelectedIndex = 0;
            this.attRuleTabControl.Size = new System.Drawing.Size(478, 308);
            this.attRuleTabControl.TabIndex = 21;
            // 
            // segmentTabPage
            // 
            this.segmentTabPage.Controls.Add(this.attSegmentSetting);
            this.segmentTabPage.Location = new System.Drawing.Point(4, 21);
            this.segmentTabPage.Name = "segmentTabPage";
            this.segmentTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.segmentTabPage.Size = new System.Drawing.Size(470, 283);
            this.segmentTabPage.TabIndex = 0;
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
            this.shiftTabPage.Size = new System.Drawing.Size(470, 283);
            this.shiftTabPage.TabIndex = 1;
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
            this.shiftGroupTabPage.Size = new System.Drawing.Size(470, 283);
            this.shiftGroupTabPage.TabIndex = 2;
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
            // SegmentRule
            // 
            this.AcceptButton = this.NextButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(674, 378);
            this.Controls.Add(this.attRuleTabControl);
            this.Controls.Add(this.PreviousButton);
            this.Controls.Add(this.NextButton);
            this.Controls.Add(this.GuiderTips);
            this.Name = "SegmentRule";
            this.Text = "设置公司上班时间段 - RAMS";
            this.attRuleTabControl.ResumeLayout(false);
            this.segmentTabPage.ResumeLayout(false);
            this.segmentTabPage.PerformLayout();
            this.shiftTabPage.ResumeLayout(false);
            this.shiftTabPage.PerformLayout();
            this.shiftGroupTabPage.ResumeLayout(false);
            this.shiftGroupTabPage.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.RichTextBox GuiderTips;
        private System.Windows.Forms.Button PreviousButton;
        private System.Windows.Forms.Button NextButton;
        private System.Windows.Forms.TabControl attRuleTabControl;
        private System.Windows.Forms.TabPage segmentTabPage;
        private System.Windows.Forms.TabPage shiftTabPage;
        private LORVIRO.Controls.AttSegment attSegmentSetting;
        private LORVIRO.Controls.AttShift attShiftSetting;
        private System.Windows.Forms.TabPage shiftGroupTabPage;
        private LORVIRO.Controls.AttShiftGroup attShiftGroupSetting;
    }
}
