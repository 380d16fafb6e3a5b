namespace LORVIRO.FpSservice
{
    partial class FpDatabase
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
            this.dataSourceLabel = new System.Windows.Forms.Label();
            this.sqlDeployButton = new System.Windows.Forms.Button();
            this.systemDatabaseButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // dataSourceLabel
            // 
            this.dataSourceLabel.AutoSize = true;
            this.dataSourceLabel.Location = new System.Drawing.Point(20, 20);
            this.dataSourceLabel.Name = "dataSourceLabel";
            this.dataSourceLabel.Size = new System.Drawing.Size(0, 12);
            this.dataSourceLabel.TabIndex = 0;
            // 
            // sqlDeployButton
            // 
            this.sqlDeployButton.Location = new System.Drawing.Point(22, 50);
            this.sqlDeployButton.Name = "sqlDeployButton";
            this.sqlDeployButton.Size = new System.Drawing.Size(160, 30);
            this.sqlDeployButton.TabIndex = 1;
            this.sqlDeployButton.UseVisualStyleBackColor = true;
            this.sqlDeployButton.Click += new System.EventHandler(this.sqlDeployButton_Click);
            // 
            // systemDatabaseButton
            // 
            this.systemDatabaseButton.Location = new System.Drawing.Point(200, 50);
            this.systemDatabaseButton.Name = "systemDatabaseButton";
            this.systemDatabaseButton.Size = new System.Drawing.Size(160, 30);
            this.systemDatabaseButton.TabIndex = 2;
            this.systemDatabaseButton.UseVisualStyleBackColor = true;
            this.systemDatabaseButton.Click += new System.EventHandler(this.systemDatabaseButton_Click);
            // 
            // FpDatabase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dataSourceLabel);
            this.Controls.Add(this.sqlDeployButton);
            this.Controls.Add(this.systemDatabaseButton);
            this.Name = "FpDatabase";
            this.Size = new System.Drawing.Size(520, 300);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label dataSourceLabel;
        private System.Windows.Forms.Button sqlDeployButton;
        private System.Windows.Forms.Button systemDatabaseButton;
    }
}
