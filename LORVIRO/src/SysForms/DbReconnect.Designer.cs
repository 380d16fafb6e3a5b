namespace LORVIRO.SysForms
{
    partial class DbReconnect
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton previousToolStripButton;
        private System.Windows.Forms.ToolStripSplitButton nextToolStripSplitButton;
        private System.Windows.Forms.ToolStripSeparator usmToolStripSeparator1;
        private System.Windows.Forms.ToolStripButton ToolStripButtonDbReconnect;
        private System.Windows.Forms.ToolStripButton ToolStripButtonDbSetting;
        private System.Windows.Forms.ToolStripButton ToolStripButtonCancel;
        private System.Windows.Forms.RichTextBox rtb_Message;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.ComponentModel.BackgroundWorker bgw_DbReconnect;
        private System.Windows.Forms.ToolStripStatusLabel lbl_Message;
        private System.Windows.Forms.ToolStripProgressBar bgr_Progress;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DbReconnect));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.previousToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.nextToolStripSplitButton = new System.Windows.Forms.ToolStripSplitButton();
            this.usmToolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.ToolStripButtonDbReconnect = new System.Windows.Forms.ToolStripButton();
            this.ToolStripButtonDbSetting = new System.Windows.Forms.ToolStripButton();
            this.ToolStripButtonCancel = new System.Windows.Forms.ToolStripButton();
            this.rtb_Message = new System.Windows.Forms.RichTextBox();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.lbl_Message = new System.Windows.Forms.ToolStripStatusLabel();
            this.bgr_Progress = new System.Windows.Forms.ToolStripProgressBar();
            this.bgw_DbReconnect = new System.ComponentModel.BackgroundWorker();
            this.toolStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.previousToolStripButton,
            this.nextToolStripSplitButton,
            this.usmToolStripSeparator1,
            this.ToolStripButtonDbReconnect,
            this.ToolStripButtonDbSetting,
            this.ToolStripButtonCancel});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(459, 31);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // previousToolStripButton
            // 
            this.previousToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.previousToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("previousToolStripButton.Image")));
            this.previousToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.previousToolStripButton.Name = "previousToolStripButton";
            this.previousToolStripButton.Size = new System.Drawing.Size(28, 28);
            this.previousToolStripButton.Text = "返回";
            this.previousToolStripButton.Click += new System.EventHandler(this.previousToolStripButton_Click);
            // 
            // nextToolStripSplitButton
            // 
            this.nextToolStripSplitButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.nextToolStripSplitButton.Enabled = false;
            this.nextToolStripSplitButton.Image = ((System.Drawing.Image)(resources.GetObject("nextToolStripSplitButton.Image")));
            this.nextToolStripSplitButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.nextToolStripSplitButton.Name = "nextToolStripSplitButton";
            this.nextToolStripSplitButton.Size = new System.Drawing.Size(40, 28);
            this.nextToolStripSplitButton.Text = "前进";
            // 
            // usmToolStripSeparator1
            // 
            this.usmToolStripSeparator1.Name = "usmToolStripSeparator1";
            this.usmToolStripSeparator1.Size = new System.Drawing.Size(6, 31);
            // 
            // ToolStripButtonDbReconnect
            // 
            this.ToolStripButtonDbReconnect.Image = global::LORVIRO.Res.Images.DbSearch_32;
            this.ToolStripButtonDbReconnect.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolStripButtonDbReconnect.Name = "ToolStripButtonDbReconnect";
            this.ToolStripButtonDbReconnect.Size = new System.Drawing.Size(84, 28);
            this.ToolStripButtonDbReconnect.Text = "重新连接";
            this.ToolStripButtonDbReconnect.Click += new System.EventHandler(this.ToolStripButtonDbReconnect_Click);
            // 
            // ToolStripButtonDbSetting
            // 
            this.ToolStripButtonDbSetting.Image = global::LORVIRO.Res.Images.Settings_32;
            this.ToolStripButtonDbSetting.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolStripButtonDbSetting.Name = "ToolStripButtonDbSetting";
            this.ToolStripButtonDbSetting.Size = new System.Drawing.Size(60, 28);
            this.ToolStripButtonDbSetting.Text = "配置";
            this.ToolStripButtonDbSetting.Click += new System.EventHandler(this.ToolStripButtonDbSetting_Click);
            // 
            // ToolStripButtonCancel
            // 
            this.ToolStripButtonCancel.Image = global::LORVIRO.Res.Images.Cancel_32;
            this.ToolStripButtonCancel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolStripButtonCancel.Name = "ToolStripButtonCancel";
            this.ToolStripButtonCancel.Size = new System.Drawing.Size(60, 28);
            this.ToolStripButtonCancel.Text = "取消";
            this.ToolStripButtonCancel.Click += new System.EventHandler(this.ToolStripButtonCancel_Click);
            // 
            // rtb_Message
            // 
            this.rtb_Message.BackColor = System.Drawing.SystemColors.Window;
            this.rtb_Message.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtb_Message.Location = new System.Drawing.Point(0, 31);
            this.rtb_Message.Name = "rtb_Message";
            this.rtb_Message.ReadOnly = true;
            this.rtb_Message.Size = new System.Drawing.Size(459, 251);
            this.rtb_Message.TabIndex = 1;
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lbl_Message,
            this.bgr_Progress});
            this.statusStrip1.Location = new System.Drawing.Point(0, 260);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(459, 22);
            this.statusStrip1.TabIndex = 2;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // lbl_Message
            // 
            this.lbl_Message.AutoSize = false;
            this.lbl_Message.Name = "lbl_Message";
            this.lbl_Message.Size = new System.Drawing.Size(340, 17);
            this.lbl_Message.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // bgr_Progress
            // 
            this.bgr_Progress.Name = "bgr_Progress";
            this.bgr_Progress.Size = new System.Drawing.Size(100, 16);
            this.bgr_Progress.Visible = false;
            // 
            // bgw_DbReconnect
            // 
            this.bgw_DbReconnect.WorkerReportsProgress = true;
            this.bgw_DbReconnect.WorkerSupportsCancellation = true;
            this.bgw_DbReconnect.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgw_DbReconnect_DoWork);
            this.bgw_DbReconnect.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bgw_DbReconnect_ProgressChanged);
            this.bgw_DbReconnect.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgw_DbReconnect_RunWorkerCompleted);
            // 
            // DbReconnect
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(459, 282);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.rtb_Message);
            this.Controls.Add(this.toolStrip1);
            this.Name = "DbReconnect";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "DbReconnect - RAMS";
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
