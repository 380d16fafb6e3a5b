namespace LORVIRO.SysForms
{
    partial class DbRestore
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.RadioButton logRadioButton;
        private System.Windows.Forms.TextBox dateFileNameTextBox;
        private System.Windows.Forms.Button dataBrowseButton;
        private System.Windows.Forms.Panel localPanel;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.RadioButton localRadioButton;
        private LORVIRO.Controls.LogVeiw logListView;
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DbRestore));
            this.logRadioButton = new System.Windows.Forms.RadioButton();
            this.dateFileNameTextBox = new System.Windows.Forms.TextBox();
            this.dataBrowseButton = new System.Windows.Forms.Button();
            this.localPanel = new System.Windows.Forms.Panel();
            this.localRadioButton = new System.Windows.Forms.RadioButton();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.logListView = new LORVIRO.Controls.LogVeiw();
            this.localPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // logRadioButton
            // 
            this.logRadioButton.AutoSize = true;
            this.logRadioButton.Checked = true;
            this.logRadioButton.Location = new System.Drawing.Point(12, 10);
            this.logRadioButton.Name = "logRadioButton";
            this.logRadioButton.Size = new System.Drawing.Size(155, 16);
            this.logRadioButton.TabIndex = 1;
            this.logRadioButton.TabStop = true;
            this.logRadioButton.Text = "选择备份日志还原数据库";
            this.logRadioButton.UseVisualStyleBackColor = true;
            this.logRadioButton.CheckedChanged += new System.EventHandler(this.logRadioButton_CheckedChanged);
            // 
            // dateFileNameTextBox
            // 
            this.dateFileNameTextBox.Enabled = false;
            this.dateFileNameTextBox.Location = new System.Drawing.Point(182, 10);
            this.dateFileNameTextBox.Name = "dateFileNameTextBox";
            this.dateFileNameTextBox.Size = new System.Drawing.Size(227, 21);
            this.dateFileNameTextBox.TabIndex = 2;
            // 
            // dataBrowseButton
            // 
            this.dataBrowseButton.Enabled = false;
            this.dataBrowseButton.Location = new System.Drawing.Point(427, 8);
            this.dataBrowseButton.Name = "dataBrowseButton";
            this.dataBrowseButton.Size = new System.Drawing.Size(75, 23);
            this.dataBrowseButton.TabIndex = 3;
            this.dataBrowseButton.Text = "浏览";
            this.dataBrowseButton.UseVisualStyleBackColor = true;
            this.dataBrowseButton.Click += new System.EventHandler(this.dataBrowseButton_Click);
            // 
            // localPanel
            // 
            this.localPanel.Controls.Add(this.localRadioButton);
            this.localPanel.Controls.Add(this.dataBrowseButton);
            this.localPanel.Controls.Add(this.dateFileNameTextBox);
            this.localPanel.Location = new System.Drawing.Point(12, 212);
            this.localPanel.Name = "localPanel";
            this.localPanel.Size = new System.Drawing.Size(505, 34);
            this.localPanel.TabIndex = 4;
            this.localPanel.Visible = false;
            // 
            // localRadioButton
            // 
            this.localRadioButton.AutoSize = true;
            this.localRadioButton.Location = new System.Drawing.Point(3, 11);
            this.localRadioButton.Name = "localRadioButton";
            this.localRadioButton.Size = new System.Drawing.Size(119, 16);
            this.localRadioButton.TabIndex = 2;
            this.localRadioButton.Text = "选择备份文件还原";
            this.localRadioButton.UseVisualStyleBackColor = true;
            this.localRadioButton.CheckedChanged += new System.EventHandler(this.localRadioButton_CheckedChanged);
            // 
            // okButton
            // 
            this.okButton.Location = new System.Drawing.Point(346, 263);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 5;
            this.okButton.Text = "确定";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.Location = new System.Drawing.Point(439, 263);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 6;
            this.cancelButton.Text = "取消";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // logListView
            // 
            this.logListView.EndDate = new System.DateTime(2888, 8, 8, 8, 8, 8, 0);
            this.logListView.FromDate = new System.DateTime(2008, 8, 8, 8, 8, 8, 0);
            this.logListView.Location = new System.Drawing.Point(14, 32);
            this.logListView.LogKind = "";
            this.logListView.Name = "logListView";
            this.logListView.SelectLog = ((System.Collections.Generic.List<LORVIRO.Entity.Log>)(resources.GetObject("logListView.SelectLog")));
            this.logListView.ShowLogsList = ((System.Collections.Generic.List<LORVIRO.Entity.Log>)(resources.GetObject("logListView.ShowLogsList")));
            this.logListView.Size = new System.Drawing.Size(500, 182);
            this.logListView.TabIndex = 7;
            // 
            // DbRestore
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(539, 304);
            this.Controls.Add(this.logListView);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.localPanel);
            this.Controls.Add(this.logRadioButton);
            this.Name = "DbRestore";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "还原数据库 - RAMS";
            this.Load += new System.EventHandler(this.DbRestore_Load);
            this.localPanel.ResumeLayout(false);
            this.localPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
