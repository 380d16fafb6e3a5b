namespace LORVIRO.GuiderForms
{
    partial class HolidayRule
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
            this.cmdToolStrip = new LORVIRO.Controls.CmdToolStrip();
            this.holidaysComboBox = new System.Windows.Forms.ComboBox();
            this.holiadyLabel = new System.Windows.Forms.Label();
            this.startLabel = new System.Windows.Forms.Label();
            this.endLabel = new System.Windows.Forms.Label();
            this.beginDateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.endDateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.PreviousButton = new System.Windows.Forms.Button();
            this.NextButton = new System.Windows.Forms.Button();
            this.holidayPanel = new System.Windows.Forms.Panel();
            this.holidayPanel.SuspendLayout();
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
            this.GuiderTips.Text = "请根据向导一步步操作：\n\n增加公司的公共节假日，免去当这些节日来临时，需要单独对这些节日的处理";
            // 
            // cmdToolStrip
            // 
            this.cmdToolStrip.AutoSize = true;
            this.cmdToolStrip.BackColor = System.Drawing.Color.Transparent;
            this.cmdToolStrip.Location = new System.Drawing.Point(207, 12);
            this.cmdToolStrip.Name = "cmdToolStrip";
            this.cmdToolStrip.Size = new System.Drawing.Size(127, 25);
            this.cmdToolStrip.TabIndex = 10;
            // 
            // holidaysComboBox
            // 
            this.holidaysComboBox.FormattingEnabled = true;
            this.holidaysComboBox.Location = new System.Drawing.Point(97, 2);
            this.holidaysComboBox.Name = "holidaysComboBox";
            this.holidaysComboBox.Size = new System.Drawing.Size(100, 20);
            this.holidaysComboBox.TabIndex = 11;
            this.holidaysComboBox.SelectedIndexChanged += new System.EventHandler(this.holidaysComboBox_SelectedIndexChanged);
            // 
            // holiadyLabel
            // 
            this.holiadyLabel.AutoSize = true;
            this.holiadyLabel.Location = new System.Drawing.Point(5, 6);
            this.holiadyLabel.Name = "holiadyLabel";
            this.holiadyLabel.Size = new System.Drawing.Size(29, 12);
            this.holiadyLabel.TabIndex = 12;
            this.holiadyLabel.Text = "节日";
            // 
            // startLabel
            // 
            this.startLabel.AutoSize = true;
            this.startLabel.Location = new System.Drawing.Point(3, 31);
            this.startLabel.Name = "startLabel";
            this.startLabel.Size = new System.Drawing.Size(59, 12);
            this.startLabel.TabIndex = 13;
            this.startLabel.Text = "开始日期:";
            // 
            // endLabel
            // 
            this.endLabel.AutoSize = true;
            this.endLabel.Location = new System.Drawing.Point(3, 57);
            this.endLabel.Name = "endLabel";
            this.endLabel.Size = new System.Drawing.Size(59, 12);
            this.endLabel.TabIndex = 13;
            this.endLabel.Text = "结束日期:";
            // 
            // beginDateTimePicker
            // 
            this.beginDateTimePicker.CustomFormat = "MM月dd日";
            this.beginDateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.beginDateTimePicker.Location = new System.Drawing.Point(97, 27);
            this.beginDateTimePicker.Name = "beginDateTimePicker";
            this.beginDateTimePicker.ShowUpDown = true;
            this.beginDateTimePicker.Size = new System.Drawing.Size(100, 21);
            this.beginDateTimePicker.TabIndex = 14;
            this.beginDateTimePicker.Value = new System.DateTime(2008, 1, 1, 0, 0, 0, 0);
            // 
            // endDateTimePicker
            // 
            this.endDateTimePicker.CustomFormat = "MM月dd日";
            this.endDateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.endDateTimePicker.Location = new System.Drawing.Point(97, 53);
            this.endDateTimePicker.Name = "endDateTimePicker";
            this.endDateTimePicker.ShowUpDown = true;
            this.endDateTimePicker.Size = new System.Drawing.Size(100, 21);
            this.endDateTimePicker.TabIndex = 14;
            this.endDateTimePicker.Value = new System.DateTime(2008, 1, 1, 0, 0, 0, 0);
            // 
            // PreviousButton
            // 
            this.PreviousButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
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
            this.NextButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.NextButton.Location = new System.Drawing.Point(562, 333);
            this.NextButton.Name = "NextButton";
            this.NextButton.Size = new System.Drawing.Size(75, 23);
            this.NextButton.TabIndex = 15;
            this.NextButton.Text = "下一步(&N)";
            this.NextButton.UseVisualStyleBackColor = true;
            this.NextButton.Click += new System.EventHandler(this.NextButton_Click);
            // 
            // holidayPanel
            // 
            this.holidayPanel.Controls.Add(this.endLabel);
            this.holidayPanel.Controls.Add(this.holidaysComboBox);
            this.holidayPanel.Controls.Add(this.holiadyLabel);
            this.holidayPanel.Controls.Add(this.endDateTimePicker);
            this.holidayPanel.Controls.Add(this.startLabel);
            this.holidayPanel.Controls.Add(this.beginDateTimePicker);
            this.holidayPanel.Location = new System.Drawing.Point(207, 43);
            this.holidayPanel.Name = "holidayPanel";
            this.holidayPanel.Size = new System.Drawing.Size(229, 91);
            this.holidayPanel.TabIndex = 17;
            // 
            // HolidayRule
            // 
            this.AcceptButton = this.NextButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.CancelButton = this.NextButton;
            this.ClientSize = new System.Drawing.Size(674, 378);
            this.Controls.Add(this.holidayPanel);
            this.Controls.Add(this.PreviousButton);
            this.Controls.Add(this.NextButton);
            this.Controls.Add(this.cmdToolStrip);
            this.Controls.Add(this.GuiderTips);
            this.Name = "HolidayRule";
            this.Text = "设置公共节日 - RAMS";
            this.Load += new System.EventHandler(this.HolidayRule_Load);
            this.holidayPanel.ResumeLayout(false);
            this.holidayPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.RichTextBox GuiderTips;
        private LORVIRO.Controls.CmdToolStrip cmdToolStrip;
        private System.Windows.Forms.ComboBox holidaysComboBox;
        private System.Windows.Forms.Label holiadyLabel;
        private System.Windows.Forms.Label startLabel;
        private System.Windows.Forms.Label endLabel;
        private System.Windows.Forms.DateTimePicker beginDateTimePicker;
        private System.Windows.Forms.DateTimePicker endDateTimePicker;
        private System.Windows.Forms.Button PreviousButton;
        private System.Windows.Forms.Button NextButton;
        private System.Windows.Forms.Panel holidayPanel;
    }
}
