namespace LORVIRO.DeviceForms
{
    partial class SearchDeviceButtonInfoControl
    {
        private System.Windows.Forms.Label currentDeviceLabel;
        private System.Windows.Forms.PictureBox onlinePictureBox;
        private System.Windows.Forms.PictureBox offlinePictureBox;
        private System.Windows.Forms.PictureBox unknowPictureBox;
        private System.Windows.Forms.Label onlineCountLabel;
        private System.Windows.Forms.Label offlineCountLabel;
        private System.Windows.Forms.Label unknowCountLabel;
        private System.Windows.Forms.ToolTip infoToolTip;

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
            this.components = new System.ComponentModel.Container();
            this.currentDeviceLabel = new System.Windows.Forms.Label();
            this.onlinePictureBox = new System.Windows.Forms.PictureBox();
            this.offlinePictureBox = new System.Windows.Forms.PictureBox();
            this.unknowPictureBox = new System.Windows.Forms.PictureBox();
            this.onlineCountLabel = new System.Windows.Forms.Label();
            this.offlineCountLabel = new System.Windows.Forms.Label();
            this.unknowCountLabel = new System.Windows.Forms.Label();
            this.infoToolTip = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.onlinePictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.offlinePictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.unknowPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // currentDeviceLabel
            // 
            this.currentDeviceLabel.AutoEllipsis = true;
            this.currentDeviceLabel.Location = new System.Drawing.Point(2, 2);
            this.currentDeviceLabel.Name = "currentDeviceLabel";
            this.currentDeviceLabel.Size = new System.Drawing.Size(136, 18);
            this.currentDeviceLabel.TabIndex = 0;
            this.currentDeviceLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // onlinePictureBox
            // 
            this.onlinePictureBox.Image = global::LORVIRO.Res.Images.DeviceOnline;
            this.onlinePictureBox.Location = new System.Drawing.Point(4, 24);
            this.onlinePictureBox.Name = "onlinePictureBox";
            this.onlinePictureBox.Size = new System.Drawing.Size(16, 16);
            this.onlinePictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.onlinePictureBox.TabStop = false;
            // 
            // onlineCountLabel
            // 
            this.onlineCountLabel.Location = new System.Drawing.Point(22, 24);
            this.onlineCountLabel.Name = "onlineCountLabel";
            this.onlineCountLabel.Size = new System.Drawing.Size(24, 16);
            this.onlineCountLabel.TabIndex = 1;
            this.onlineCountLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // offlinePictureBox
            // 
            this.offlinePictureBox.Image = global::LORVIRO.Res.Images.DeviceOffline;
            this.offlinePictureBox.Location = new System.Drawing.Point(50, 24);
            this.offlinePictureBox.Name = "offlinePictureBox";
            this.offlinePictureBox.Size = new System.Drawing.Size(16, 16);
            this.offlinePictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.offlinePictureBox.TabStop = false;
            // 
            // offlineCountLabel
            // 
            this.offlineCountLabel.Location = new System.Drawing.Point(68, 24);
            this.offlineCountLabel.Name = "offlineCountLabel";
            this.offlineCountLabel.Size = new System.Drawing.Size(24, 16);
            this.offlineCountLabel.TabIndex = 2;
            this.offlineCountLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // unknowPictureBox
            // 
            this.unknowPictureBox.Image = global::LORVIRO.Res.Images.DeviceUnknown;
            this.unknowPictureBox.Location = new System.Drawing.Point(96, 24);
            this.unknowPictureBox.Name = "unknowPictureBox";
            this.unknowPictureBox.Size = new System.Drawing.Size(16, 16);
            this.unknowPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.unknowPictureBox.TabStop = false;
            // 
            // unknowCountLabel
            // 
            this.unknowCountLabel.Location = new System.Drawing.Point(114, 24);
            this.unknowCountLabel.Name = "unknowCountLabel";
            this.unknowCountLabel.Size = new System.Drawing.Size(24, 16);
            this.unknowCountLabel.TabIndex = 3;
            this.unknowCountLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // SearchDeviceButtonInfoControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.currentDeviceLabel);
            this.Controls.Add(this.onlinePictureBox);
            this.Controls.Add(this.onlineCountLabel);
            this.Controls.Add(this.offlinePictureBox);
            this.Controls.Add(this.offlineCountLabel);
            this.Controls.Add(this.unknowPictureBox);
            this.Controls.Add(this.unknowCountLabel);
            this.Name = "SearchDeviceButtonInfoControl";
            this.Size = new System.Drawing.Size(140, 64);
            ((System.ComponentModel.ISupportInitialize)(this.onlinePictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.offlinePictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.unknowPictureBox)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
