namespace LORVIRO.Controls
{
    partial class SysUpdateUC
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.checkSysUpdateAtStartup = new System.Windows.Forms.CheckBox();
            this.checkSysUpdatePictureBox = new System.Windows.Forms.PictureBox();
            this.checkSysUpdateLink = new System.Windows.Forms.LinkLabel();
            ((System.ComponentModel.ISupportInitialize)(this.checkSysUpdatePictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // checkSysUpdateAtStartup
            // 
            this.checkSysUpdateAtStartup.AutoSize = true;
            this.checkSysUpdateAtStartup.Location = new System.Drawing.Point(42, 26);
            this.checkSysUpdateAtStartup.Name = "checkSysUpdateAtStartup";
            this.checkSysUpdateAtStartup.Size = new System.Drawing.Size(180, 16);
            this.checkSysUpdateAtStartup.TabIndex = 0;
            this.checkSysUpdateAtStartup.Text = "程序运行后自动检查软件更新";
            this.checkSysUpdateAtStartup.UseVisualStyleBackColor = true;
            this.checkSysUpdateAtStartup.CheckedChanged += new System.EventHandler(this.checkSysUpdateAtStartup_CheckedChanged);
            // 
            // checkSysUpdatePictureBox
            // 
            this.checkSysUpdatePictureBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.checkSysUpdatePictureBox.Image = global::LORVIRO.Res.Images.UpdateNow_24;
            this.checkSysUpdatePictureBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.checkSysUpdatePictureBox.Location = new System.Drawing.Point(7, 12);
            this.checkSysUpdatePictureBox.Name = "checkSysUpdatePictureBox";
            this.checkSysUpdatePictureBox.Size = new System.Drawing.Size(24, 24);
            this.checkSysUpdatePictureBox.TabIndex = 13;
            this.checkSysUpdatePictureBox.TabStop = false;
            this.checkSysUpdatePictureBox.Click += new System.EventHandler(this.checkSysUpdateLink_Click);
            // 
            // checkSysUpdateLink
            // 
            this.checkSysUpdateLink.ActiveLinkColor = System.Drawing.Color.DodgerBlue;
            this.checkSysUpdateLink.AutoSize = true;
            this.checkSysUpdateLink.BackColor = System.Drawing.Color.Transparent;
            this.checkSysUpdateLink.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.checkSysUpdateLink.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.checkSysUpdateLink.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(124)))), ((int)(((byte)(255)))));
            this.checkSysUpdateLink.Location = new System.Drawing.Point(42, 10);
            this.checkSysUpdateLink.Name = "checkSysUpdateLink";
            this.checkSysUpdateLink.Size = new System.Drawing.Size(53, 12);
            this.checkSysUpdateLink.TabIndex = 14;
            this.checkSysUpdateLink.TabStop = true;
            this.checkSysUpdateLink.Text = "检查更新";
            this.checkSysUpdateLink.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(124)))), ((int)(((byte)(255)))));
            this.checkSysUpdateLink.Click += new System.EventHandler(this.checkSysUpdateLink_Click);
            // 
            // SysUpdateUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.checkSysUpdateLink);
            this.Controls.Add(this.checkSysUpdatePictureBox);
            this.Controls.Add(this.checkSysUpdateAtStartup);
            this.Name = "SysUpdateUC";
            this.Size = new System.Drawing.Size(470, 275);
            this.Load += new System.EventHandler(this.SysUpdateUC_Load);
            ((System.ComponentModel.ISupportInitialize)(this.checkSysUpdatePictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckBox checkSysUpdateAtStartup;
        private System.Windows.Forms.PictureBox checkSysUpdatePictureBox;
        private System.Windows.Forms.LinkLabel checkSysUpdateLink;
    }
}
