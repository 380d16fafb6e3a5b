namespace LORVIRO.ImportForms
{
    partial class ImportDataThird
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
            this.importDataGridView = new System.Windows.Forms.DataGridView();
            this.importDataNavigator = new System.Windows.Forms.BindingNavigator(true);
            ((System.ComponentModel.ISupportInitialize)(this.titlePictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.importDataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.importDataNavigator)).BeginInit();
            this.SuspendLayout();
            // 
            // titleLabel
            // 
            this.titleLabel.Size = new System.Drawing.Size(88, 16);
            this.titleLabel.Text = "3.检查数据";
            // 
            // importDataGridView
            // 
            this.importDataGridView.AllowUserToAddRows = false;
            this.importDataGridView.BackgroundColor = System.Drawing.Color.White;
            this.importDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.importDataGridView.Location = new System.Drawing.Point(3, 56);
            this.importDataGridView.Name = "importDataGridView";
            this.importDataGridView.RowHeadersWidth = 50;
            this.importDataGridView.RowTemplate.Height = 23;
            this.importDataGridView.Size = new System.Drawing.Size(604, 264);
            this.importDataGridView.TabIndex = 36;
            this.importDataGridView.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.importDataGridView_RowPostPaint);
            // 
            // importDataNavigator
            // 
            this.importDataNavigator.Dock = System.Windows.Forms.DockStyle.None;
            this.importDataNavigator.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.importDataNavigator.Location = new System.Drawing.Point(0, 325);
            this.importDataNavigator.Name = "importDataNavigator";
            this.importDataNavigator.Size = new System.Drawing.Size(610, 25);
            this.importDataNavigator.TabIndex = 37;
            // 
            // ImportDataThird
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.Controls.Add(this.importDataGridView);
            this.Controls.Add(this.importDataNavigator);
            this.Name = "ImportDataThird";
            this.Controls.SetChildIndex(this.importDataNavigator, 0);
            this.Controls.SetChildIndex(this.importDataGridView, 0);
            ((System.ComponentModel.ISupportInitialize)(this.titlePictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.importDataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.importDataNavigator)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.DataGridView importDataGridView;
        private System.Windows.Forms.BindingNavigator importDataNavigator;
    }
}
