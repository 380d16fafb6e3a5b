namespace LORVIRO.Controls
{
    partial class DbMaintenance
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
            this.components = new System.ComponentModel.Container();
            this.mainPanel = new System.Windows.Forms.Panel();
            this.deployPanel = new System.Windows.Forms.Panel();
            this.transitionPanel = new System.Windows.Forms.Panel();
            this.backupButton = new TidyButton();
            this.restoreButton = new TidyButton();
            this.compactButton = new TidyButton();
            this.deleteRecordsButton = new TidyButton();
            this.deployButton = new TidyButton();
            this.transitionButton = new TidyButton();
            this.sqlDeployButton = new TidyButton();
            this.systemDatabaseButton = new TidyButton();
            this.rimsMigrationButton = new TidyButton();
            this.otherMigrationButton = new TidyButton();
            this.dataSourceLabel = new System.Windows.Forms.Label();
            this.deployReturnLinkLabel = new System.Windows.Forms.LinkLabel();
            this.transitionReturnLinkLabel = new System.Windows.Forms.LinkLabel();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.mainPanel.SuspendLayout();
            this.deployPanel.SuspendLayout();
            this.transitionPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainPanel
            // 
            this.mainPanel.Controls.Add(this.backupButton);
            this.mainPanel.Controls.Add(this.restoreButton);
            this.mainPanel.Controls.Add(this.compactButton);
            this.mainPanel.Controls.Add(this.deleteRecordsButton);
            this.mainPanel.Controls.Add(this.deployButton);
            this.mainPanel.Controls.Add(this.transitionButton);
            this.mainPanel.Location = new System.Drawing.Point(0, 0);
            this.mainPanel.Name = "mainPanel";
            this.mainPanel.Size = new System.Drawing.Size(460, 290);
            this.mainPanel.TabIndex = 0;
            // 
            // deployPanel
            // 
            this.deployPanel.Controls.Add(this.sqlDeployButton);
            this.deployPanel.Controls.Add(this.systemDatabaseButton);
            this.deployPanel.Controls.Add(this.dataSourceLabel);
            this.deployPanel.Controls.Add(this.deployReturnLinkLabel);
            this.deployPanel.Location = new System.Drawing.Point(0, 0);
            this.deployPanel.Name = "deployPanel";
            this.deployPanel.Size = new System.Drawing.Size(460, 290);
            this.deployPanel.TabIndex = 1;
            // 
            // transitionPanel
            // 
            this.transitionPanel.Controls.Add(this.rimsMigrationButton);
            this.transitionPanel.Controls.Add(this.otherMigrationButton);
            this.transitionPanel.Controls.Add(this.transitionReturnLinkLabel);
            this.transitionPanel.Location = new System.Drawing.Point(0, 0);
            this.transitionPanel.Name = "transitionPanel";
            this.transitionPanel.Size = new System.Drawing.Size(460, 290);
            this.transitionPanel.TabIndex = 2;
            // 
            // backupButton
            // 
            this.backupButton.Image = global::LORVIRO.Res.Images.DatabaseBackup_24;
            this.backupButton.Location = new System.Drawing.Point(10, 10);
            this.backupButton.Name = "backupButton";
            this.backupButton.Size = new System.Drawing.Size(140, 70);
            this.backupButton.TabIndex = 0;
            this.backupButton.Text = "备份数据库";
            this.backupButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.backupButton.UseVisualStyleBackColor = true;
            this.backupButton.Click += new System.EventHandler(this.backupButton_Click);
            // 
            // restoreButton
            // 
            this.restoreButton.Image = global::LORVIRO.Res.Images.DatabaseRestore_24;
            this.restoreButton.Location = new System.Drawing.Point(160, 10);
            this.restoreButton.Name = "restoreButton";
            this.restoreButton.Size = new System.Drawing.Size(140, 70);
            this.restoreButton.TabIndex = 1;
            this.restoreButton.Text = "恢复数据库";
            this.restoreButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.restoreButton.UseVisualStyleBackColor = true;
            this.restoreButton.Click += new System.EventHandler(this.restoreButton_Click);
            // 
            // compactButton
            // 
            this.compactButton.Image = global::LORVIRO.Res.Images.DatabaseCompact_24;
            this.compactButton.Location = new System.Drawing.Point(310, 10);
            this.compactButton.Name = "compactButton";
            this.compactButton.Size = new System.Drawing.Size(140, 70);
            this.compactButton.TabIndex = 2;
            this.compactButton.Text = "压缩数据库";
            this.compactButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.compactButton.UseVisualStyleBackColor = true;
            this.compactButton.Click += new System.EventHandler(this.compactButton_Click);
            // 
            // deleteRecordsButton
            // 
            this.deleteRecordsButton.Image = global::LORVIRO.Res.Images.DatabaseDelRecords_24;
            this.deleteRecordsButton.Location = new System.Drawing.Point(10, 90);
            this.deleteRecordsButton.Name = "deleteRecordsButton";
            this.deleteRecordsButton.Size = new System.Drawing.Size(140, 70);
            this.deleteRecordsButton.TabIndex = 3;
            this.deleteRecordsButton.Text = "删除记录";
            this.deleteRecordsButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.deleteRecordsButton.UseVisualStyleBackColor = true;
            this.deleteRecordsButton.Click += new System.EventHandler(this.deleteRecordsButton_Click);
            // 
            // deployButton
            // 
            this.deployButton.Image = global::LORVIRO.Res.Images.DatabaseInit_24;
            this.deployButton.Location = new System.Drawing.Point(160, 90);
            this.deployButton.Name = "deployButton";
            this.deployButton.Size = new System.Drawing.Size(140, 70);
            this.deployButton.TabIndex = 4;
            this.deployButton.Text = "数据源";
            this.deployButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.deployButton.UseVisualStyleBackColor = true;
            this.deployButton.Click += new System.EventHandler(this.deployButton_Click);
            // 
            // transitionButton
            // 
            this.transitionButton.Image = global::LORVIRO.Res.Images.TransitionDatabase;
            this.transitionButton.Location = new System.Drawing.Point(310, 90);
            this.transitionButton.Name = "transitionButton";
            this.transitionButton.Size = new System.Drawing.Size(140, 70);
            this.transitionButton.TabIndex = 5;
            this.transitionButton.Text = "数据转换";
            this.transitionButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.transitionButton.UseVisualStyleBackColor = true;
            this.transitionButton.Click += new System.EventHandler(this.transitionButton_Click);
            // 
            // sqlDeployButton
            // 
            this.sqlDeployButton.Image = global::LORVIRO.Res.Images.DatabaseAccept_32;
            this.sqlDeployButton.Location = new System.Drawing.Point(10, 40);
            this.sqlDeployButton.Name = "sqlDeployButton";
            this.sqlDeployButton.Size = new System.Drawing.Size(140, 70);
            this.sqlDeployButton.TabIndex = 6;
            this.sqlDeployButton.Text = "SQL数据库部署";
            this.sqlDeployButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.sqlDeployButton.UseVisualStyleBackColor = true;
            this.sqlDeployButton.Click += new System.EventHandler(this.sqlDeployButton_Click);
            // 
            // systemDatabaseButton
            // 
            this.systemDatabaseButton.Image = global::LORVIRO.Res.Images.DatabaseNext_32;
            this.systemDatabaseButton.Location = new System.Drawing.Point(160, 40);
            this.systemDatabaseButton.Name = "systemDatabaseButton";
            this.systemDatabaseButton.Size = new System.Drawing.Size(140, 70);
            this.systemDatabaseButton.TabIndex = 7;
            this.systemDatabaseButton.Text = "系统数据库";
            this.systemDatabaseButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.systemDatabaseButton.UseVisualStyleBackColor = true;
            this.systemDatabaseButton.Click += new System.EventHandler(this.systemDatabaseButton_Click);
            // 
            // rimsMigrationButton
            // 
            this.rimsMigrationButton.Image = global::LORVIRO.Res.Images.MigrationRIMS;
            this.rimsMigrationButton.Location = new System.Drawing.Point(10, 10);
            this.rimsMigrationButton.Name = "rimsMigrationButton";
            this.rimsMigrationButton.Size = new System.Drawing.Size(140, 70);
            this.rimsMigrationButton.TabIndex = 8;
            this.rimsMigrationButton.Text = "RIMS迁移";
            this.rimsMigrationButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.rimsMigrationButton.UseVisualStyleBackColor = true;
            this.rimsMigrationButton.Click += new System.EventHandler(this.rimsMigrationButton_Click);
            // 
            // otherMigrationButton
            // 
            this.otherMigrationButton.Image = global::LORVIRO.Res.Images.MigrationZK;
            this.otherMigrationButton.Location = new System.Drawing.Point(160, 10);
            this.otherMigrationButton.Name = "otherMigrationButton";
            this.otherMigrationButton.Size = new System.Drawing.Size(140, 70);
            this.otherMigrationButton.TabIndex = 9;
            this.otherMigrationButton.Text = "其他软件迁移";
            this.otherMigrationButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.otherMigrationButton.UseVisualStyleBackColor = true;
            this.otherMigrationButton.Click += new System.EventHandler(this.otherMigrationButton_Click);
            // 
            // dataSourceLabel
            // 
            this.dataSourceLabel.AutoSize = true;
            this.dataSourceLabel.ForeColor = System.Drawing.Color.MidnightBlue;
            this.dataSourceLabel.Location = new System.Drawing.Point(10, 14);
            this.dataSourceLabel.Name = "dataSourceLabel";
            this.dataSourceLabel.Size = new System.Drawing.Size(53, 12);
            this.dataSourceLabel.TabIndex = 10;
            this.dataSourceLabel.Text = "数据源";
            // 
            // deployReturnLinkLabel
            // 
            this.deployReturnLinkLabel.AutoSize = true;
            this.deployReturnLinkLabel.Location = new System.Drawing.Point(400, 265);
            this.deployReturnLinkLabel.Name = "deployReturnLinkLabel";
            this.deployReturnLinkLabel.Size = new System.Drawing.Size(29, 12);
            this.deployReturnLinkLabel.TabIndex = 20;
            this.deployReturnLinkLabel.TabStop = true;
            this.deployReturnLinkLabel.Text = "返回";
            this.deployReturnLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.returnLinkLabel_LinkClicked);
            // 
            // transitionReturnLinkLabel
            // 
            this.transitionReturnLinkLabel.AutoSize = true;
            this.transitionReturnLinkLabel.Location = new System.Drawing.Point(400, 265);
            this.transitionReturnLinkLabel.Name = "transitionReturnLinkLabel";
            this.transitionReturnLinkLabel.Size = new System.Drawing.Size(29, 12);
            this.transitionReturnLinkLabel.TabIndex = 20;
            this.transitionReturnLinkLabel.TabStop = true;
            this.transitionReturnLinkLabel.Text = "返回";
            this.transitionReturnLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.returnLinkLabel_LinkClicked);
            // 
            // DbMaintenance
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.mainPanel);
            this.Controls.Add(this.deployPanel);
            this.Controls.Add(this.transitionPanel);
            this.Name = "DbMaintenance";
            this.Size = new System.Drawing.Size(460, 290);
            this.mainPanel.ResumeLayout(false);
            this.mainPanel.PerformLayout();
            this.deployPanel.ResumeLayout(false);
            this.deployPanel.PerformLayout();
            this.transitionPanel.ResumeLayout(false);
            this.transitionPanel.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel mainPanel;
        private System.Windows.Forms.Panel deployPanel;
        private System.Windows.Forms.Panel transitionPanel;
        private TidyButton backupButton;
        private TidyButton restoreButton;
        private TidyButton compactButton;
        private TidyButton deleteRecordsButton;
        private TidyButton deployButton;
        private TidyButton transitionButton;
        private TidyButton sqlDeployButton;
        private TidyButton systemDatabaseButton;
        private TidyButton rimsMigrationButton;
        private TidyButton otherMigrationButton;
        private System.Windows.Forms.Label dataSourceLabel;
        private System.Windows.Forms.LinkLabel deployReturnLinkLabel;
        private System.Windows.Forms.LinkLabel transitionReturnLinkLabel;
        private System.Windows.Forms.ToolTip toolTip;
    }
}
