namespace LORVIRO.Controls
{
    partial class AttShiftGroup
    {
        private System.Windows.Forms.Panel ShiftGroupPanel;
        private CmdToolStrip cmdToolStrip;
        private System.Windows.Forms.Label shiftGroupLabel;
        private System.Windows.Forms.ComboBox shiftGroupsComboBox;
        private System.Windows.Forms.Label shiftsLabel;
        private System.Windows.Forms.CheckedListBox shiftsCheckedListBox;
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
            this.ShiftGroupPanel = new System.Windows.Forms.Panel();
            this.shiftGroupLabel = new System.Windows.Forms.Label();
            this.shiftGroupsComboBox = new System.Windows.Forms.ComboBox();
            this.shiftsLabel = new System.Windows.Forms.Label();
            this.shiftsCheckedListBox = new System.Windows.Forms.CheckedListBox();
            this.remarkLabel = new System.Windows.Forms.Label();
            this.remarkTextBox = new System.Windows.Forms.TextBox();
            this.cmdToolStrip = new CmdToolStrip();
            this.ShiftGroupPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // ShiftGroupPanel
            // 
            this.ShiftGroupPanel.BackColor = System.Drawing.Color.Transparent;
            this.ShiftGroupPanel.Controls.Add(this.shiftGroupLabel);
            this.ShiftGroupPanel.Controls.Add(this.shiftGroupsComboBox);
            this.ShiftGroupPanel.Controls.Add(this.shiftsLabel);
            this.ShiftGroupPanel.Controls.Add(this.shiftsCheckedListBox);
            this.ShiftGroupPanel.Controls.Add(this.remarkLabel);
            this.ShiftGroupPanel.Controls.Add(this.remarkTextBox);
            this.ShiftGroupPanel.Location = new System.Drawing.Point(0, 30);
            this.ShiftGroupPanel.Name = "ShiftGroupPanel";
            this.ShiftGroupPanel.Size = new System.Drawing.Size(303, 243);
            this.ShiftGroupPanel.TabIndex = 1;
            // 
            // shiftGroupLabel
            // 
            this.shiftGroupLabel.Location = new System.Drawing.Point(3, 8);
            this.shiftGroupLabel.Name = "shiftGroupLabel";
            this.shiftGroupLabel.Size = new System.Drawing.Size(70, 18);
            this.shiftGroupLabel.TabIndex = 0;
            this.shiftGroupLabel.Text = "班组";
            this.shiftGroupLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // shiftGroupsComboBox
            // 
            this.shiftGroupsComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.shiftGroupsComboBox.FormattingEnabled = true;
            this.shiftGroupsComboBox.Location = new System.Drawing.Point(79, 6);
            this.shiftGroupsComboBox.Name = "shiftGroupsComboBox";
            this.shiftGroupsComboBox.Size = new System.Drawing.Size(212, 20);
            this.shiftGroupsComboBox.TabIndex = 1;
            this.shiftGroupsComboBox.SelectedIndexChanged += new System.EventHandler(this.shiftGroupsComboBox_SelectedIndexChanged);
            // 
            // shiftsLabel
            // 
            this.shiftsLabel.Location = new System.Drawing.Point(3, 36);
            this.shiftsLabel.Name = "shiftsLabel";
            this.shiftsLabel.Size = new System.Drawing.Size(70, 18);
            this.shiftsLabel.TabIndex = 2;
            this.shiftsLabel.Text = "班次";
            this.shiftsLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // shiftsCheckedListBox
            // 
            this.shiftsCheckedListBox.CheckOnClick = true;
            this.shiftsCheckedListBox.FormattingEnabled = true;
            this.shiftsCheckedListBox.IntegralHeight = false;
            this.shiftsCheckedListBox.Location = new System.Drawing.Point(79, 36);
            this.shiftsCheckedListBox.Name = "shiftsCheckedListBox";
            this.shiftsCheckedListBox.Size = new System.Drawing.Size(212, 150);
            this.shiftsCheckedListBox.TabIndex = 3;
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
            // AttShiftGroup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.ShiftGroupPanel);
            this.Controls.Add(this.cmdToolStrip);
            this.Name = "AttShiftGroup";
            this.Size = new System.Drawing.Size(306, 276);
            this.Load += new System.EventHandler(this.AttShiftGroup_Load);
            this.ShiftGroupPanel.ResumeLayout(false);
            this.ShiftGroupPanel.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
