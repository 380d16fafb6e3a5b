namespace LORVIRO.GuiderForms
{
    partial class WeekendRule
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
            this.weekendPanel = new System.Windows.Forms.Panel();
            this.weekendLabel = new System.Windows.Forms.Label();
            this.amLabel = new System.Windows.Forms.Label();
            this.pmLabel = new System.Windows.Forms.Label();
            this.monLabel = new System.Windows.Forms.Label();
            this.monAmCheckBox = new System.Windows.Forms.CheckBox();
            this.monPmCheckBox = new System.Windows.Forms.CheckBox();
            this.tueLabel = new System.Windows.Forms.Label();
            this.tueAmCheckBox = new System.Windows.Forms.CheckBox();
            this.tuePmCheckBox = new System.Windows.Forms.CheckBox();
            this.wedLabel = new System.Windows.Forms.Label();
            this.wedAmCheckBox = new System.Windows.Forms.CheckBox();
            this.wedPmCheckBox = new System.Windows.Forms.CheckBox();
            this.thurLabel = new System.Windows.Forms.Label();
            this.thurAmCheckBox = new System.Windows.Forms.CheckBox();
            this.thurPmCheckBox = new System.Windows.Forms.CheckBox();
            this.friLabel = new System.Windows.Forms.Label();
            this.friAmCheckBox = new System.Windows.Forms.CheckBox();
            this.friPmCheckBox = new System.Windows.Forms.CheckBox();
            this.satLabel = new System.Windows.Forms.Label();
            this.satAmCheckBox = new System.Windows.Forms.CheckBox();
            this.satPmCheckBox = new System.Windows.Forms.CheckBox();
            this.sunLabel = new System.Windows.Forms.Label();
            this.sunAmCheckBox = new System.Windows.Forms.CheckBox();
            this.sunPmCheckBox = new System.Windows.Forms.CheckBox();
            this.PreviousButton = new System.Windows.Forms.Button();
            this.NextButton = new System.Windows.Forms.Button();
            this.weekendPanel.SuspendLayout();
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
            this.GuiderTips.Text = "请根据向导一步步操作：\n\n勾选公司的休息日（上午、下午）";
            // 
            // weekendPanel
            // 
            this.weekendPanel.BackColor = System.Drawing.Color.Transparent;
            this.weekendPanel.Controls.Add(this.weekendLabel);
            this.weekendPanel.Controls.Add(this.amLabel);
            this.weekendPanel.Controls.Add(this.pmLabel);
            this.weekendPanel.Controls.Add(this.monLabel);
            this.weekendPanel.Controls.Add(this.monAmCheckBox);
            this.weekendPanel.Controls.Add(this.monPmCheckBox);
            this.weekendPanel.Controls.Add(this.tueLabel);
            this.weekendPanel.Controls.Add(this.tueAmCheckBox);
            this.weekendPanel.Controls.Add(this.tuePmCheckBox);
            this.weekendPanel.Controls.Add(this.wedLabel);
            this.weekendPanel.Controls.Add(this.wedAmCheckBox);
            this.weekendPanel.Controls.Add(this.wedPmCheckBox);
            this.weekendPanel.Controls.Add(this.thurLabel);
            this.weekendPanel.Controls.Add(this.thurAmCheckBox);
            this.weekendPanel.Controls.Add(this.thurPmCheckBox);
            this.weekendPanel.Controls.Add(this.friLabel);
            this.weekendPanel.Controls.Add(this.friAmCheckBox);
            this.weekendPanel.Controls.Add(this.friPmCheckBox);
            this.weekendPanel.Controls.Add(this.satLabel);
            this.weekendPanel.Controls.Add(this.satAmCheckBox);
            this.weekendPanel.Controls.Add(this.satPmCheckBox);
            this.weekendPanel.Controls.Add(this.sunLabel);
            this.weekendPanel.Controls.Add(this.sunAmCheckBox);
            this.weekendPanel.Controls.Add(this.sunPmCheckBox);
            this.weekendPanel.Location = new System.Drawing.Point(207, 43);
            this.weekendPanel.Name = "weekendPanel";
            this.weekendPanel.Size = new System.Drawing.Size(300, 214);
            this.weekendPanel.TabIndex = 0;
            // 
            // weekendLabel
            // 
            this.weekendLabel.AutoSize = true;
            this.weekendLabel.Location = new System.Drawing.Point(3, 6);
            this.weekendLabel.Name = "weekendLabel";
            this.weekendLabel.Size = new System.Drawing.Size(53, 12);
            this.weekendLabel.TabIndex = 0;
            this.weekendLabel.Text = "默认周末";
            // 
            // amLabel
            // 
            this.amLabel.Location = new System.Drawing.Point(120, 6);
            this.amLabel.Name = "amLabel";
            this.amLabel.Size = new System.Drawing.Size(56, 12);
            this.amLabel.TabIndex = 1;
            this.amLabel.Text = "上午";
            this.amLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pmLabel
            // 
            this.pmLabel.Location = new System.Drawing.Point(200, 6);
            this.pmLabel.Name = "pmLabel";
            this.pmLabel.Size = new System.Drawing.Size(56, 12);
            this.pmLabel.TabIndex = 1;
            this.pmLabel.Text = "下午";
            this.pmLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // monLabel
            // 
            this.monLabel.AutoSize = true;
            this.monLabel.Location = new System.Drawing.Point(3, 30);
            this.monLabel.Name = "monLabel";
            this.monLabel.Size = new System.Drawing.Size(41, 12);
            this.monLabel.TabIndex = 2;
            this.monLabel.Text = "星期一";
            // 
            // monAmCheckBox
            // 
            this.monAmCheckBox.AutoSize = true;
            this.monAmCheckBox.Location = new System.Drawing.Point(140, 28);
            this.monAmCheckBox.Name = "monAmCheckBox";
            this.monAmCheckBox.Size = new System.Drawing.Size(15, 14);
            this.monAmCheckBox.TabIndex = 3;
            this.monAmCheckBox.UseVisualStyleBackColor = true;
            // 
            // monPmCheckBox
            // 
            this.monPmCheckBox.AutoSize = true;
            this.monPmCheckBox.Location = new System.Drawing.Point(220, 28);
            this.monPmCheckBox.Name = "monPmCheckBox";
            this.monPmCheckBox.Size = new System.Drawing.Size(15, 14);
            this.monPmCheckBox.TabIndex = 4;
            this.monPmCheckBox.UseVisualStyleBackColor = true;
            // 
            // tueLabel
            // 
            this.tueLabel.AutoSize = true;
            this.tueLabel.Location = new System.Drawing.Point(3, 56);
            this.tueLabel.Name = "tueLabel";
            this.tueLabel.Size = new System.Drawing.Size(41, 12);
            this.tueLabel.TabIndex = 5;
            this.tueLabel.Text = "星期二";
            // 
            // tueAmCheckBox
            // 
            this.tueAmCheckBox.AutoSize = true;
            this.tueAmCheckBox.Location = new System.Drawing.Point(140, 54);
            this.tueAmCheckBox.Name = "tueAmCheckBox";
            this.tueAmCheckBox.Size = new System.Drawing.Size(15, 14);
            this.tueAmCheckBox.TabIndex = 6;
            this.tueAmCheckBox.UseVisualStyleBackColor = true;
            // 
            // tuePmCheckBox
            // 
            this.tuePmCheckBox.AutoSize = true;
            this.tuePmCheckBox.Location = new System.Drawing.Point(220, 54);
            this.tuePmCheckBox.Name = "tuePmCheckBox";
            this.tuePmCheckBox.Size = new System.Drawing.Size(15, 14);
            this.tuePmCheckBox.TabIndex = 7;
            this.tuePmCheckBox.UseVisualStyleBackColor = true;
            // 
            // wedLabel
            // 
            this.wedLabel.AutoSize = true;
            this.wedLabel.Location = new System.Drawing.Point(3, 82);
            this.wedLabel.Name = "wedLabel";
            this.wedLabel.Size = new System.Drawing.Size(41, 12);
            this.wedLabel.TabIndex = 8;
            this.wedLabel.Text = "星期三";
            // 
            // wedAmCheckBox
            // 
            this.wedAmCheckBox.AutoSize = true;
            this.wedAmCheckBox.Location = new System.Drawing.Point(140, 80);
            this.wedAmCheckBox.Name = "wedAmCheckBox";
            this.wedAmCheckBox.Size = new System.Drawing.Size(15, 14);
            this.wedAmCheckBox.TabIndex = 9;
            this.wedAmCheckBox.UseVisualStyleBackColor = true;
            // 
            // wedPmCheckBox
            // 
            this.wedPmCheckBox.AutoSize = true;
            this.wedPmCheckBox.Location = new System.Drawing.Point(220, 80);
            this.wedPmCheckBox.Name = "wedPmCheckBox";
            this.wedPmCheckBox.Size = new System.Drawing.Size(15, 14);
            this.wedPmCheckBox.TabIndex = 10;
            this.wedPmCheckBox.UseVisualStyleBackColor = true;
            // 
            // thurLabel
            // 
            this.thurLabel.AutoSize = true;
            this.thurLabel.Location = new System.Drawing.Point(3, 108);
            this.thurLabel.Name = "thurLabel";
            this.thurLabel.Size = new System.Drawing.Size(41, 12);
            this.thurLabel.TabIndex = 11;
            this.thurLabel.Text = "星期四";
            // 
            // thurAmCheckBox
            // 
            this.thurAmCheckBox.AutoSize = true;
            this.thurAmCheckBox.Location = new System.Drawing.Point(140, 106);
            this.thurAmCheckBox.Name = "thurAmCheckBox";
            this.thurAmCheckBox.Size = new System.Drawing.Size(15, 14);
            this.thurAmCheckBox.TabIndex = 12;
            this.thurAmCheckBox.UseVisualStyleBackColor = true;
            // 
            // thurPmCheckBox
            // 
            this.thurPmCheckBox.AutoSize = true;
            this.thurPmCheckBox.Location = new System.Drawing.Point(220, 106);
            this.thurPmCheckBox.Name = "thurPmCheckBox";
            this.thurPmCheckBox.Size = new System.Drawing.Size(15, 14);
            this.thurPmCheckBox.TabIndex = 13;
            this.thurPmCheckBox.UseVisualStyleBackColor = true;
            // 
            // friLabel
            // 
            this.friLabel.AutoSize = true;
            this.friLabel.Location = new System.Drawing.Point(3, 134);
            this.friLabel.Name = "friLabel";
            this.friLabel.Size = new System.Drawing.Size(41, 12);
            this.friLabel.TabIndex = 14;
            this.friLabel.Text = "星期五";
            // 
            // friAmCheckBox
            // 
            this.friAmCheckBox.AutoSize = true;
            this.friAmCheckBox.Location = new System.Drawing.Point(140, 132);
            this.friAmCheckBox.Name = "friAmCheckBox";
            this.friAmCheckBox.Size = new System.Drawing.Size(15, 14);
            this.friAmCheckBox.TabIndex = 15;
            this.friAmCheckBox.UseVisualStyleBackColor = true;
            // 
            // friPmCheckBox
            // 
            this.friPmCheckBox.AutoSize = true;
            this.friPmCheckBox.Location = new System.Drawing.Point(220, 132);
            this.friPmCheckBox.Name = "friPmCheckBox";
            this.friPmCheckBox.Size = new System.Drawing.Size(15, 14);
            this.friPmCheckBox.TabIndex = 16;
            this.friPmCheckBox.UseVisualStyleBackColor = true;
            // 
            // satLabel
            // 
            this.satLabel.AutoSize = true;
            this.satLabel.Location = new System.Drawing.Point(3, 160);
            this.satLabel.Name = "satLabel";
            this.satLabel.Size = new System.Drawing.Size(41, 12);
            this.satLabel.TabIndex = 17;
            this.satLabel.Text = "星期六";
            // 
            // satAmCheckBox
            // 
            this.satAmCheckBox.AutoSize = true;
            this.satAmCheckBox.Location = new System.Drawing.Point(140, 158);
            this.satAmCheckBox.Name = "satAmCheckBox";
            this.satAmCheckBox.Size = new System.Drawing.Size(15, 14);
            this.satAmCheckBox.TabIndex = 18;
            this.satAmCheckBox.UseVisualStyleBackColor = true;
            // 
            // satPmCheckBox
            // 
            this.satPmCheckBox.AutoSize = true;
            this.satPmCheckBox.Location = new System.Drawing.Point(220, 158);
            this.satPmCheckBox.Name = "satPmCheckBox";
            this.satPmCheckBox.Size = new System.Drawing.Size(15, 14);
            this.satPmCheckBox.TabIndex = 19;
            this.satPmCheckBox.UseVisualStyleBackColor = true;
            // 
            // sunLabel
            // 
            this.sunLabel.AutoSize = true;
            this.sunLabel.Location = new System.Drawing.Point(3, 186);
            this.sunLabel.Name = "sunLabel";
            this.sunLabel.Size = new System.Drawing.Size(41, 12);
            this.sunLabel.TabIndex = 20;
            this.sunLabel.Text = "星期日";
            // 
            // sunAmCheckBox
            // 
            this.sunAmCheckBox.AutoSize = true;
            this.sunAmCheckBox.Location = new System.Drawing.Point(140, 184);
            this.sunAmCheckBox.Name = "sunAmCheckBox";
            this.sunAmCheckBox.Size = new System.Drawing.Size(15, 14);
            this.sunAmCheckBox.TabIndex = 21;
            this.sunAmCheckBox.UseVisualStyleBackColor = true;
            // 
            // sunPmCheckBox
            // 
            this.sunPmCheckBox.AutoSize = true;
            this.sunPmCheckBox.Location = new System.Drawing.Point(220, 184);
            this.sunPmCheckBox.Name = "sunPmCheckBox";
            this.sunPmCheckBox.Size = new System.Drawing.Size(15, 14);
            this.sunPmCheckBox.TabIndex = 22;
            this.sunPmCheckBox.UseVisualStyleBackColor = true;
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
            // WeekendRule
            // 
            this.AcceptButton = this.NextButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(674, 378);
            this.Controls.Add(this.weekendPanel);
            this.Controls.Add(this.PreviousButton);
            this.Controls.Add(this.NextButton);
            this.Controls.Add(this.GuiderTips);
            this.Name = "WeekendRule";
            this.Text = "设置周末 - RAMS";
            this.Load += new System.EventHandler(this.WeekendRule_Load);
            this.weekendPanel.ResumeLayout(false);
            this.weekendPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.RichTextBox GuiderTips;
        private System.Windows.Forms.Panel weekendPanel;
        private System.Windows.Forms.Label weekendLabel;
        private System.Windows.Forms.Label amLabel;
        private System.Windows.Forms.Label pmLabel;
        private System.Windows.Forms.Label monLabel;
        private System.Windows.Forms.CheckBox monAmCheckBox;
        private System.Windows.Forms.CheckBox monPmCheckBox;
        private System.Windows.Forms.Label tueLabel;
        private System.Windows.Forms.CheckBox tueAmCheckBox;
        private System.Windows.Forms.CheckBox tuePmCheckBox;
        private System.Windows.Forms.Label wedLabel;
        private System.Windows.Forms.CheckBox wedAmCheckBox;
        private System.Windows.Forms.CheckBox wedPmCheckBox;
        private System.Windows.Forms.Label thurLabel;
        private System.Windows.Forms.CheckBox thurAmCheckBox;
        private System.Windows.Forms.CheckBox thurPmCheckBox;
        private System.Windows.Forms.Label friLabel;
        private System.Windows.Forms.CheckBox friAmCheckBox;
        private System.Windows.Forms.CheckBox friPmCheckBox;
        private System.Windows.Forms.Label satLabel;
        private System.Windows.Forms.CheckBox satAmCheckBox;
        private System.Windows.Forms.CheckBox satPmCheckBox;
        private System.Windows.Forms.Label sunLabel;
        private System.Windows.Forms.CheckBox sunAmCheckBox;
        private System.Windows.Forms.CheckBox sunPmCheckBox;
        private System.Windows.Forms.Button PreviousButton;
        private System.Windows.Forms.Button NextButton;
    }
}
