namespace LORVIRO
{
    partial class Logo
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
            this.components = new System.ComponentModel.Container();
            this.logoPictureBox = new System.Windows.Forms.PictureBox();
            this.sysNameLabel = new System.Windows.Forms.Label();
            this.versionLabel = new System.Windows.Forms.Label();
            this.closeTimer = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.logoPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // logoPictureBox
            // 
            this.logoPictureBox.BackColor = System.Drawing.Color.Transparent;
            this.logoPictureBox.Image = global::LORVIRO.Properties.Resources.lorviro_Logo;
            this.logoPictureBox.Location = new System.Drawing.Point(24, 24);
            this.logoPictureBox.Name = "logoPictureBox";
            this.logoPictureBox.Size = new System.Drawing.Size(96, 110);
            this.logoPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.logoPictureBox.TabIndex = 0;
            this.logoPictureBox.TabStop = false;
            this.logoPictureBox.Click += new System.EventHandler(this.Logo_Click);
            // 
            // sysNameLabel
            // 
            this.sysNameLabel.BackColor = System.Drawing.Color.Transparent;
            this.sysNameLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold);
            this.sysNameLabel.ForeColor = System.Drawing.Color.MidnightBlue;
            this.sysNameLabel.Location = new System.Drawing.Point(132, 48);
            this.sysNameLabel.Name = "sysNameLabel";
            this.sysNameLabel.Size = new System.Drawing.Size(300, 60);
            this.sysNameLabel.TabIndex = 1;
            this.sysNameLabel.Text = "Time Attendance Management System";
            this.sysNameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.sysNameLabel.Click += new System.EventHandler(this.Logo_Click);
            // 
            // versionLabel
            // 
            this.versionLabel.BackColor = System.Drawing.Color.Transparent;
            this.versionLabel.ForeColor = System.Drawing.Color.DimGray;
            this.versionLabel.Location = new System.Drawing.Point(132, 112);
            this.versionLabel.Name = "versionLabel";
            this.versionLabel.Size = new System.Drawing.Size(300, 16);
            this.versionLabel.TabIndex = 2;
            this.versionLabel.Text = "1.0.0.0";
            this.versionLabel.Click += new System.EventHandler(this.Logo_Click);
            // 
            // closeTimer
            // 
            this.closeTimer.Interval = 1200;
            this.closeTimer.Tick += new System.EventHandler(this.closeTimer_Tick);
            // 
            // Logo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.BackgroundImage = global::LORVIRO.Properties.Resources.lorviro_bg2;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(460, 160);
            this.Controls.Add(this.versionLabel);
            this.Controls.Add(this.sysNameLabel);
            this.Controls.Add(this.logoPictureBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Logo";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "RAMS";
            this.TopMost = true;
            this.Shown += new System.EventHandler(this.Logo_Shown);
            this.Click += new System.EventHandler(this.Logo_Click);
            ((System.ComponentModel.ISupportInitialize)(this.logoPictureBox)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.PictureBox logoPictureBox;
        private System.Windows.Forms.Label sysNameLabel;
        private System.Windows.Forms.Label versionLabel;
        private System.Windows.Forms.Timer closeTimer;
    }
}
