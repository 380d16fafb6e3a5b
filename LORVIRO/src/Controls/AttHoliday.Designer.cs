namespace LORVIRO.Controls
{
    partial class AttHoliday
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
            this.holidayPanel = new System.Windows.Forms.Panel();
            this.endLabel = new System.Windows.Forms.Label();
            this.holiadyLabel = new System.Windows.Forms.Label();
            this.startLabel = new System.Windows.Forms.Label();
            this.holidaysComboBox = new System.Windows.Forms.ComboBox();
            this.endDateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.beginDateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.cmdToolStrip = new CmdToolStrip();
            this.holidayPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // holidayPanel
            // 
            this.holidayPanel.Controls.Add(this.endLabel);
            this.holidayPanel.Controls.Add(this.holiadyLabel);
            this.holidayPanel.Controls.Add(this.startLabel);
            this.holidayPanel.Controls.Add(this.holidaysComboBox);
            this.holidayPanel.Controls.Add(this.endDateTimePicker);
            this.holidayPanel.Controls.Add(this.beginDateTimePicker);
            this.holidayPanel.Location = new System.Drawing.Point(3, 35);
            this.holidayPanel.Name = "holidayPanel";
            this.holidayPanel.Size = new System.Drawing.Size(188, 103);
            this.holidayPanel.TabIndex = 19;
            // 
            // endLabel
            // 
            this.endLabel.AutoSize = true;
            this.endLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.endLabel.Location = new System.Drawing.Point(1, 67);
            this.endLabel.Name = "endLabel";
            this.endLabel.Size = new System.Drawing.Size(59, 12);
            this.endLabel.TabIndex = 17;
            this.endLabel.Text = "结束日期:";
            // 
            // holiadyLabel
            // 
            this.holiadyLabel.AutoSize = true;
            this.holiadyLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.holiadyLabel.Location = new System.Drawing.Point(3, 10);
            this.holiadyLabel.Name = "holiadyLabel";
            this.holiadyLabel.Size = new System.Drawing.Size(29, 12);
            this.holiadyLabel.TabIndex = 15;
            this.holiadyLabel.Text = "节日";
            // 
            // startLabel
            // 
            this.startLabel.AutoSize = true;
            this.startLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.startLabel.Location = new System.Drawing.Point(1, 38);
            this.startLabel.Name = "startLabel";
            this.startLabel.Size = new System.Drawing.Size(59, 12);
            this.startLabel.TabIndex = 16;
            this.startLabel.Text = "开始日期:";
            // 
            // holidaysComboBox
            // 
            this.holidaysComboBox.FormattingEnabled = true;
            this.holidaysComboBox.Location = new System.Drawing.Point(70, 7);
            this.holidaysComboBox.Name = "holidaysComboBox";
            this.holidaysComboBox.Size = new System.Drawing.Size(100, 20);
            this.holidaysComboBox.TabIndex = 11;
            this.holidaysComboBox.SelectedIndexChanged += new System.EventHandler(this.holidaysComboBox_SelectedIndexChanged);
            // 
            // endDateTimePicker
            // 
            this.endDateTimePicker.CustomFormat = "MM月dd日";
            this.endDateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.endDateTimePicker.Location = new System.Drawing.Point(70, 64);
            this.endDateTimePicker.Name = "endDateTimePicker";
            this.endDateTimePicker.ShowUpDown = true;
            this.endDateTimePicker.Size = new System.Drawing.Size(100, 21);
            this.endDateTimePicker.TabIndex = 14;
            this.endDateTimePicker.Value = new System.DateTime(2008, 1, 1, 0, 0, 0, 0);
            // 
            // beginDateTimePicker
            // 
            this.beginDateTimePicker.CustomFormat = "MM月dd日";
            this.beginDateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.beginDateTimePicker.Location = new System.Drawing.Point(70, 35);
            this.beginDateTimePicker.Name = "beginDateTimePicker";
            this.beginDateTimePicker.ShowUpDown = true;
            this.beginDateTimePicker.Size = new System.Drawing.Size(100, 21);
            this.beginDateTimePicker.TabIndex = 14;
            this.beginDateTimePicker.Value = new System.DateTime(2008, 1, 1, 0, 0, 0, 0);
            // 
            // cmdToolStrip
            // 
            this.cmdToolStrip.AutoSize = true;
            this.cmdToolStrip.BackColor = System.Drawing.Color.Transparent;
            this.cmdToolStrip.Location = new System.Drawing.Point(3, 3);
            this.cmdToolStrip.Name = "cmdToolStrip";
            this.cmdToolStrip.Size = new System.Drawing.Size(127, 25);
            this.cmdToolStrip.TabIndex = 18;
            // 
            // AttHoliday
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.holidayPanel);
            this.Controls.Add(this.cmdToolStrip);
            this.Name = "AttHoliday";
            this.Size = new System.Drawing.Size(283, 165);
            this.Load += new System.EventHandler(this.AttHoliday_Load);
            this.holidayPanel.ResumeLayout(false);
            this.holidayPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Panel holidayPanel;
        private System.Windows.Forms.ComboBox holidaysComboBox;
        private System.Windows.Forms.DateTimePicker endDateTimePicker;
        private System.Windows.Forms.DateTimePicker beginDateTimePicker;
        private CmdToolStrip cmdToolStrip;
        private System.Windows.Forms.Label endLabel;
        private System.Windows.Forms.Label holiadyLabel;
        private System.Windows.Forms.Label startLabel;
    }
}
