namespace LORVIRO.UserForms
{
    partial class CaptureImageForm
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
            this.cameraLabel = new System.Windows.Forms.Label();
            this.camerasComboBox = new System.Windows.Forms.ComboBox();
            this.cameraPanel = new System.Windows.Forms.Panel();
            this.videoSourcePlayer = new AForge.Controls.VideoSourcePlayer();
            this.capturePictureBox = new System.Windows.Forms.PictureBox();
            this.captureButton = new LORVIRO.Controls.TidyButton();
            this.okButton = new LORVIRO.Controls.TidyButton();
            this.cancelButton = new LORVIRO.Controls.TidyButton();
            this.cameraPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.capturePictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // cameraLabel
            // 
            this.cameraLabel.AutoSize = true;
            this.cameraLabel.BackColor = System.Drawing.Color.Transparent;
            this.cameraLabel.Location = new System.Drawing.Point(12, 15);
            this.cameraLabel.Name = "cameraLabel";
            this.cameraLabel.Size = new System.Drawing.Size(53, 12);
            this.cameraLabel.TabIndex = 0;
            this.cameraLabel.Text = "视频设备";
            // 
            // camerasComboBox
            // 
            this.camerasComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.camerasComboBox.FormattingEnabled = true;
            this.camerasComboBox.Location = new System.Drawing.Point(90, 11);
            this.camerasComboBox.Name = "camerasComboBox";
            this.camerasComboBox.Size = new System.Drawing.Size(250, 20);
            this.camerasComboBox.TabIndex = 1;
            this.camerasComboBox.SelectedIndexChanged += new System.EventHandler(this.camerasComboBox_SelectedIndexChanged);
            // 
            // cameraPanel
            // 
            this.cameraPanel.BackgroundImage = global::LORVIRO.Res.Images.camera_bg;
            this.cameraPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.cameraPanel.Controls.Add(this.videoSourcePlayer);
            this.cameraPanel.Location = new System.Drawing.Point(12, 40);
            this.cameraPanel.Name = "cameraPanel";
            this.cameraPanel.Size = new System.Drawing.Size(340, 260);
            this.cameraPanel.TabIndex = 2;
            // 
            // videoSourcePlayer
            // 
            this.videoSourcePlayer.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.videoSourcePlayer.ForeColor = System.Drawing.Color.White;
            this.videoSourcePlayer.Location = new System.Drawing.Point(10, 10);
            this.videoSourcePlayer.Margin = new System.Windows.Forms.Padding(0);
            this.videoSourcePlayer.Name = "videoSourcePlayer";
            this.videoSourcePlayer.Size = new System.Drawing.Size(320, 240);
            this.videoSourcePlayer.TabIndex = 0;
            this.videoSourcePlayer.VideoSource = null;
            // 
            // capturePictureBox
            // 
            this.capturePictureBox.BackgroundImage = global::LORVIRO.Res.Images.capture_bg;
            this.capturePictureBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.capturePictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.capturePictureBox.Location = new System.Drawing.Point(362, 40);
            this.capturePictureBox.Name = "capturePictureBox";
            this.capturePictureBox.Size = new System.Drawing.Size(195, 260);
            this.capturePictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.capturePictureBox.TabIndex = 3;
            this.capturePictureBox.TabStop = false;
            // 
            // captureButton
            // 
            this.captureButton.Enabled = false;
            this.captureButton.Location = new System.Drawing.Point(12, 312);
            this.captureButton.Name = "captureButton";
            this.captureButton.Size = new System.Drawing.Size(100, 23);
            this.captureButton.TabIndex = 4;
            this.captureButton.Text = "拍照";
            this.captureButton.UseVisualStyleBackColor = true;
            this.captureButton.Click += new System.EventHandler(this.captureButton_Click);
            // 
            // okButton
            // 
            this.okButton.Enabled = false;
            this.okButton.Location = new System.Drawing.Point(401, 312);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 5;
            this.okButton.Text = "确定(&O)";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.Location = new System.Drawing.Point(482, 312);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 6;
            this.cancelButton.Text = "取消(&C)";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // CaptureImageForm
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(569, 347);
            this.Controls.Add(this.cameraLabel);
            this.Controls.Add(this.camerasComboBox);
            this.Controls.Add(this.cameraPanel);
            this.Controls.Add(this.capturePictureBox);
            this.Controls.Add(this.captureButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CaptureImageForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "拍照";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CaptureImageForm_FormClosing);
            this.Shown += new System.EventHandler(this.CaptureImageForm_Shown);
            this.cameraPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.capturePictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label cameraLabel;
        private System.Windows.Forms.ComboBox camerasComboBox;
        private System.Windows.Forms.Panel cameraPanel;
        private AForge.Controls.VideoSourcePlayer videoSourcePlayer;
        private System.Windows.Forms.PictureBox capturePictureBox;
        private LORVIRO.Controls.TidyButton captureButton;
        private LORVIRO.Controls.TidyButton okButton;
        private LORVIRO.Controls.TidyButton cancelButton;
    }
}
