namespace LORVIRO.GuiderForms
{
    partial class ShiftRule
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
            this.SuspendLayout();
            // 
            // GuiderTips
            // 
            this.GuiderTips.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.GuiderTips.Location = new System.Drawing.Point(12, 12);
            this.GuiderTips.Name = "GuiderTips";
            this.GuiderTips.Size = new System.Drawing.Size(189, 299);
            this.GuiderTips.TabIndex = 9;
            this.GuiderTips.Text = "请根据向导一步步操作：\n\n增加公司的员工考勤上班时间段\n时间段可以作为员工的默认考勤时间段。当需要进行更复杂的上班时间段分配考勤时，可以通过班次实现，班次下可包括多个时间段。";
            // 
            // ShiftRule
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(549, 323);
            this.Controls.Add(this.GuiderTips);
            this.Name = "ShiftRule";
            this.Text = "设置班次";
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.RichTextBox GuiderTips;
    }
}
