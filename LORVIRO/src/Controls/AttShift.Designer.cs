namespace LORVIRO.Controls
{
    partial class AttShift
    {
        private System.Windows.Forms.Panel ShiftPanel;
        private CmdToolStrip cmdToolStrip;
        private System.Windows.Forms.Label shiftLabel;
        private System.Windows.Forms.ComboBox shiftsComboBox;
        private System.Windows.Forms.Label segmentsLabel;
        private System.Windows.Forms.CheckedListBox segmentsCheckedListBox;
        private System.Windows.Forms.Label remarkLabel;
        private System.Windows.Forms.TextBox remarkTextBox;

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
            this.ShiftPanel = new System.Windows.Forms.Panel();
            this.shiftLabel = new System.Windows.Forms.Label();
            this.shiftsComboBox = new System.Windows.Forms.ComboBox();
            this.segmentsLabel = new System.Windows.Forms.Label();
            this.segmentsCheckedListBox = new System.Windows.Forms.CheckedListBox();
            this.remarkLabel = new System.Windows.Forms.Label();
            this.remarkTextBox = new System.Windows.Forms.TextBox();
            this.cmdToolStrip = new CmdToolStrip();
            this.ShiftPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // ShiftPanel
            // 
            this.ShiftPanel.BackColor = System.Drawing.Color.Transparent;
            this.ShiftPanel.Controls.Add(this.shiftLabel);
            this.ShiftPanel.Controls.Add(this.shiftsComboBox);
            this.ShiftPanel.Controls.Add(this.segmentsLabel);
            this.ShiftPanel.Controls.Add(this.segmentsCheckedListBox);
            this.ShiftPanel.Controls.Add(this.remarkLabel);
            this.ShiftPanel.Controls.Add(this.remarkTextBox);
            this.ShiftPanel.Location = new System.Drawing.Point(0, 30);
            this.ShiftPanel.Name = "ShiftPanel";
            this.ShiftPanel.Size = new System.Drawing.Size(303, 243);
            this.ShiftPanel.TabIndex = 1;
            // 
            // shiftLabel
            // 
            this.shiftLabel.Location = new System.Drawing.Point(3, 8);
            this.shiftLabel.Name = "shiftLabel";
            this.shiftLabel.Size = new System.Drawing.Size(70, 18);
            this.shiftLabel.TabIndex = 0;
            this.shiftLabel.Text = "班次";
            this.shiftLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // shiftsComboBox
            // 
            this.shiftsComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.shiftsComboBox.FormattingEnabled = true;
            this.shiftsComboBox.Location = new System.Drawing.Point(79, 6);
            this.shiftsComboBox.Name = "shiftsComboBox";
            this.shiftsComboBox.Size = new System.Drawing.Size(212, 20);
            this.shiftsComboBox.TabIndex = 1;
            this.shiftsComboBox.SelectedIndexChanged += new System.EventHandler(this.shiftsComboBox_SelectedIndexChanged);
            // 
            // segmentsLabel
            // 
            this.segmentsLabel.Location = new System.Drawing.Point(3, 36);
            this.segmentsLabel.Name = "segmentsLabel";
            this.segmentsLabel.Size = new System.Drawing.Size(70, 18);
            this.segmentsLabel.TabIndex = 2;
            this.segmentsLabel.Text = "班段";
            this.segmentsLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // segmentsCheckedListBox
            // 
            this.segmentsCheckedListBox.CheckOnClick = true;
            this.segmentsCheckedListBox.FormattingEnabled = true;
            this.segmentsCheckedListBox.IntegralHeight = false;
            this.segmentsCheckedListBox.Location = new System.Drawing.Point(79, 36);
            this.segmentsCheckedListBox.Name = "segmentsCheckedListBox";
            this.segmentsCheckedListBox.Size = new System.Drawing.Size(212, 150);
            this.segmentsCheckedListBox.TabIndex = 3;
            // 
            // remarkLabel
            // 
            this.remarkLabel.Location = new System.Drawing.Point(3, 196);
            this.remarkLabel.Name = "remarkLabel";
            this.remarkLabel.Size = new System.Drawing.Size(70, 18);
            this.remarkLabel.TabIndex = 4;
            this.remarkLabel.Text = "备注";
            this.remarkLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // remarkTextBox
            // 
            this.remarkTextBox.Location = new System.Drawing.Point(79, 194);
            this.remarkTextBox.MaxLength = 100;
            this.remarkTextBox.Name = "remarkTextBox";
            this.remarkTextBox.Size = new System.Drawing.Size(212, 21);
            this.remarkTextBox.TabIndex = 5;
            // 
            // cmdToolStrip
            // 
            this.cmdToolStrip.BackColor = System.Drawing.Color.Transparent;
            this.cmdToolStrip.Location = new System.Drawing.Point(3, 0);
            this.cmdToolStrip.Name = "cmdToolStrip";
            this.cmdToolStrip.Size = new System.Drawing.Size(127, 27);
            this.cmdToolStrip.TabIndex = 0;
            // 
            // AttShift
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.ShiftPanel);
            this.Controls.Add(this.cmdToolStrip);
            this.Name = "AttShift";
            this.Size = new System.Drawing.Size(306, 276);
            this.Load += new System.EventHandler(this.AttShift_Load);
            this.ShiftPanel.ResumeLayout(false);
            this.ShiftPanel.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
