namespace LORVIRO.FpSservice
{
    partial class FpUdpSetting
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
            this.serverIpLabel = new System.Windows.Forms.Label();
            this.serverIpTextBox = new System.Windows.Forms.TextBox();
            this.serverPortLabel = new System.Windows.Forms.Label();
            this.serverPortNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.localPortLabel = new System.Windows.Forms.Label();
            this.localPortNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.outTimeLabel = new System.Windows.Forms.Label();
            this.outTimeNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.udpProviderCheckBox = new System.Windows.Forms.CheckBox();
            this.saveButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.serverPortNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.localPortNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.outTimeNumericUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // serverIpLabel
            // 
            this.serverIpLabel.AutoSize = true;
            this.serverIpLabel.Location = new System.Drawing.Point(20, 23);
            this.serverIpLabel.Name = "serverIpLabel";
            this.serverIpLabel.Size = new System.Drawing.Size(60, 12);
            this.serverIpLabel.TabIndex = 0;
            this.serverIpLabel.Text = "IP";
            // 
            // serverIpTextBox
            // 
            this.serverIpTextBox.Location = new System.Drawing.Point(130, 20);
            this.serverIpTextBox.Name = "serverIpTextBox";
            this.serverIpTextBox.Size = new System.Drawing.Size(150, 21);
            this.serverIpTextBox.TabIndex = 1;
            // 
            // serverPortLabel
            // 
            this.serverPortLabel.AutoSize = true;
            this.serverPortLabel.Location = new System.Drawing.Point(20, 53);
            this.serverPortLabel.Name = "serverPortLabel";
            this.serverPortLabel.Size = new System.Drawing.Size(60, 12);
            this.serverPortLabel.TabIndex = 2;
            this.serverPortLabel.Text = "Port";
            // 
            // serverPortNumericUpDown
            // 
            this.serverPortNumericUpDown.Location = new System.Drawing.Point(130, 50);
            this.serverPortNumericUpDown.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.serverPortNumericUpDown.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.serverPortNumericUpDown.Name = "serverPortNumericUpDown";
            this.serverPortNumericUpDown.Size = new System.Drawing.Size(150, 21);
            this.serverPortNumericUpDown.TabIndex = 3;
            this.serverPortNumericUpDown.Value = new decimal(new int[] { 5000, 0, 0, 0 });
            // 
            // localPortLabel
            // 
            this.localPortLabel.AutoSize = true;
            this.localPortLabel.Location = new System.Drawing.Point(20, 83);
            this.localPortLabel.Name = "localPortLabel";
            this.localPortLabel.Size = new System.Drawing.Size(60, 12);
            this.localPortLabel.TabIndex = 4;
            this.localPortLabel.Text = "Local port";
            // 
            // localPortNumericUpDown
            // 
            this.localPortNumericUpDown.Location = new System.Drawing.Point(130, 80);
            this.localPortNumericUpDown.Maximum = new decimal(new int[] { 65525, 0, 0, 0 });
            this.localPortNumericUpDown.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.localPortNumericUpDown.Name = "localPortNumericUpDown";
            this.localPortNumericUpDown.Size = new System.Drawing.Size(150, 21);
            this.localPortNumericUpDown.TabIndex = 5;
            this.localPortNumericUpDown.Value = new decimal(new int[] { 5000, 0, 0, 0 });
            // 
            // outTimeLabel
            // 
            this.outTimeLabel.AutoSize = true;
            this.outTimeLabel.Location = new System.Drawing.Point(20, 113);
            this.outTimeLabel.Name = "outTimeLabel";
            this.outTimeLabel.Size = new System.Drawing.Size(60, 12);
            this.outTimeLabel.TabIndex = 6;
            this.outTimeLabel.Text = "Time-out (ms)";
            // 
            // outTimeNumericUpDown
            // 
            this.outTimeNumericUpDown.Increment = new decimal(new int[] { 500, 0, 0, 0 });
            this.outTimeNumericUpDown.Location = new System.Drawing.Point(130, 110);
            this.outTimeNumericUpDown.Maximum = new decimal(new int[] { 60000, 0, 0, 0 });
            this.outTimeNumericUpDown.Minimum = new decimal(new int[] { 500, 0, 0, 0 });
            this.outTimeNumericUpDown.Name = "outTimeNumericUpDown";
            this.outTimeNumericUpDown.Size = new System.Drawing.Size(150, 21);
            this.outTimeNumericUpDown.TabIndex = 7;
            this.outTimeNumericUpDown.Value = new decimal(new int[] { 3000, 0, 0, 0 });
            // 
            // udpProviderCheckBox
            // 
            this.udpProviderCheckBox.AutoSize = true;
            this.udpProviderCheckBox.Location = new System.Drawing.Point(22, 142);
            this.udpProviderCheckBox.Name = "udpProviderCheckBox";
            this.udpProviderCheckBox.Size = new System.Drawing.Size(150, 16);
            this.udpProviderCheckBox.TabIndex = 8;
            this.udpProviderCheckBox.Text = "UDP";
            this.udpProviderCheckBox.UseVisualStyleBackColor = true;
            // 
            // saveButton
            // 
            this.saveButton.Location = new System.Drawing.Point(205, 170);
            this.saveButton.Name = "saveButton";
            this.saveButton.Size = new System.Drawing.Size(75, 25);
            this.saveButton.TabIndex = 9;
            this.saveButton.UseVisualStyleBackColor = true;
            this.saveButton.Click += new System.EventHandler(this.saveButton_Click);
            // 
            // FpUdpSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.serverIpLabel);
            this.Controls.Add(this.serverIpTextBox);
            this.Controls.Add(this.serverPortLabel);
            this.Controls.Add(this.serverPortNumericUpDown);
            this.Controls.Add(this.localPortLabel);
            this.Controls.Add(this.localPortNumericUpDown);
            this.Controls.Add(this.outTimeLabel);
            this.Controls.Add(this.outTimeNumericUpDown);
            this.Controls.Add(this.udpProviderCheckBox);
            this.Controls.Add(this.saveButton);
            this.Name = "FpUdpSetting";
            this.Size = new System.Drawing.Size(520, 300);
            ((System.ComponentModel.ISupportInitialize)(this.serverPortNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.localPortNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.outTimeNumericUpDown)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label serverIpLabel;
        private System.Windows.Forms.TextBox serverIpTextBox;
        private System.Windows.Forms.Label serverPortLabel;
        private System.Windows.Forms.NumericUpDown serverPortNumericUpDown;
        private System.Windows.Forms.Label localPortLabel;
        private System.Windows.Forms.NumericUpDown localPortNumericUpDown;
        private System.Windows.Forms.Label outTimeLabel;
        private System.Windows.Forms.NumericUpDown outTimeNumericUpDown;
        private System.Windows.Forms.CheckBox udpProviderCheckBox;
        private System.Windows.Forms.Button saveButton;
    }
}
