namespace LORVIRO.SysForms
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    using LORVIRO.Res;
    partial class NotifyForm
    {
        private System.Windows.Forms.PictureBox userPictureBox;

        private System.Windows.Forms.Panel titlePanel;

        private System.Windows.Forms.Label dinText;
        private System.Windows.Forms.Label dinLabel;
        private System.Windows.Forms.Label nameText;
        private System.Windows.Forms.PictureBox closePictureBox;
        private System.Windows.Forms.Timer notifyTimer;
        private System.Windows.Forms.Timer fadeInTimer;
        private System.Windows.Forms.FlowLayoutPanel infoPanel;
        private System.Windows.Forms.Timer fadeOutTimer;
        private System.Windows.Forms.Timer pauseTimer;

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
            this.nameText = new System.Windows.Forms.Label();
            this.notifyTimer = new System.Windows.Forms.Timer(this.components);
            this.fadeInTimer = new System.Windows.Forms.Timer(this.components);
            this.titlePanel = new System.Windows.Forms.Panel();
            this.closePictureBox = new System.Windows.Forms.PictureBox();
            this.dinText = new System.Windows.Forms.Label();
            this.dinLabel = new System.Windows.Forms.Label();
            this.userPictureBox = new System.Windows.Forms.PictureBox();
            this.infoPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.fadeOutTimer = new System.Windows.Forms.Timer(this.components);
            this.pauseTimer = new System.Windows.Forms.Timer(this.components);
            this.titlePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.closePictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.userPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // nameText
            // 
            this.nameText.AutoSize = true;
            this.nameText.BackColor = System.Drawing.Color.Transparent;
            this.nameText.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.nameText.Location = new System.Drawing.Point(110, 33);
            this.nameText.Margin = new System.Windows.Forms.Padding(0);
            this.nameText.Name = "nameText";
            this.nameText.Size = new System.Drawing.Size(35, 16);
            this.nameText.TabIndex = 2;
            this.nameText.Text = "Amy";
            // 
            // notifyTimer
            // 
            this.notifyTimer.Enabled = true;
            this.notifyTimer.Interval = 3000;
            this.notifyTimer.Tick += new System.EventHandler(this.notifyTimer_Tick);
            // 
            // fadeInTimer
            // 
            this.fadeInTimer.Enabled = true;
            this.fadeInTimer.Interval = 40;
            this.fadeInTimer.Tick += new System.EventHandler(this.fadeInTimer_Tick);
            // 
            // titlePanel
            // 
            this.titlePanel.BackgroundImage = global::LORVIRO.Res.Images.UserCardTitle_Bg;
            this.titlePanel.Controls.Add(this.closePictureBox);
            this.titlePanel.Controls.Add(this.dinText);
            this.titlePanel.Controls.Add(this.dinLabel);
            this.titlePanel.Location = new System.Drawing.Point(1, 1);
            this.titlePanel.Margin = new System.Windows.Forms.Padding(0);
            this.titlePanel.Name = "titlePanel";
            this.titlePanel.Padding = new System.Windows.Forms.Padding(2);
            this.titlePanel.Size = new System.Drawing.Size(238, 20);
            this.titlePanel.TabIndex = 1;
            // 
            // closePictureBox
            // 
            this.closePictureBox.BackColor = System.Drawing.Color.Transparent;
            this.closePictureBox.Image = global::LORVIRO.Res.Images.Close_16;
            this.closePictureBox.Location = new System.Drawing.Point(225, 3);
            this.closePictureBox.Name = "closePictureBox";
            this.closePictureBox.Size = new System.Drawing.Size(12, 13);
            this.closePictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.closePictureBox.TabIndex = 2;
            this.closePictureBox.TabStop = false;
            this.closePictureBox.Click += new System.EventHandler(this.closePictureBox_Click);
            // 
            // dinText
            // 
            this.dinText.AutoSize = true;
            this.dinText.BackColor = System.Drawing.Color.Transparent;
            this.dinText.ForeColor = System.Drawing.Color.Teal;
            this.dinText.Location = new System.Drawing.Point(29, 4);
            this.dinText.Name = "dinText";
            this.dinText.Size = new System.Drawing.Size(37, 13);
            this.dinText.TabIndex = 1;
            this.dinText.Text = "00028";
            // 
            // dinLabel
            // 
            this.dinLabel.AutoSize = true;
            this.dinLabel.BackColor = System.Drawing.Color.Transparent;
            this.dinLabel.ForeColor = System.Drawing.Color.SteelBlue;
            this.dinLabel.Location = new System.Drawing.Point(5, 4);
            this.dinLabel.Name = "dinLabel";
            this.dinLabel.Size = new System.Drawing.Size(26, 13);
            this.dinLabel.TabIndex = 0;
            this.dinLabel.Text = "DIN";
            // 
            // userPictureBox
            // 
            this.userPictureBox.Location = new System.Drawing.Point(7, 24);
            this.userPictureBox.Name = "userPictureBox";
            this.userPictureBox.Size = new System.Drawing.Size(88, 130);
            this.userPictureBox.TabIndex = 0;
            this.userPictureBox.TabStop = false;
            // 
            // infoPanel
            // 
            this.infoPanel.Location = new System.Drawing.Point(111, 61);
            this.infoPanel.Name = "infoPanel";
            this.infoPanel.Size = new System.Drawing.Size(115, 93);
            this.infoPanel.TabIndex = 5;
            // 
            // fadeOutTimer
            // 
            this.fadeOutTimer.Interval = 40;
            this.fadeOutTimer.Tick += new System.EventHandler(this.fadeOutTimer_Tick);
            // 
            // pauseTimer
            // 
            this.pauseTimer.Interval = 1000;
            this.pauseTimer.Tick += new System.EventHandler(this.pauseTimer_Tick);
            // 
            // NotifyForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(240, 169);
            this.ControlBox = false;
            this.Controls.Add(this.infoPanel);
            this.Controls.Add(this.nameText);
            this.Controls.Add(this.titlePanel);
            this.Controls.Add(this.userPictureBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NotifyForm";
            this.Opacity = 0.9;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "NotifyForm";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.NotifyForm_Load);
            this.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.NotifyForm_MouseDoubleClick);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.NotifyForm_MouseDown);
            this.MouseEnter += new System.EventHandler(this.NotifyForm_MouseEnter);
            this.MouseLeave += new System.EventHandler(this.NotifyForm_MouseLeave);
            this.MouseHover += new System.EventHandler(this.NotifyForm_MouseHover);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.NotifyForm_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.NotifyForm_MouseUp);
            this.titlePanel.ResumeLayout(false);
            this.titlePanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.closePictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.userPictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
