namespace LORVIRO.UserForms
{
    partial class ImportUsersDataFourth
    {
        private System.Windows.Forms.ProgressBar importDataProgressBar;
        private System.Windows.Forms.Label allLabel;
        private System.Windows.Forms.Label processRecordLabel;
        private System.Windows.Forms.Label successLabel;
        private System.Windows.Forms.Label successRecordLabel;
        private System.Windows.Forms.Label failedLabel;
        private System.Windows.Forms.Label failedRecordLabel;
        private System.Windows.Forms.RichTextBox messageBox;
        public System.ComponentModel.BackgroundWorker importDataWorker;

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
            this.importDataProgressBar = new System.Windows.Forms.ProgressBar();
            this.allLabel = new System.Windows.Forms.Label();
            this.processRecordLabel = new System.Windows.Forms.Label();
            this.successLabel = new System.Windows.Forms.Label();
            this.successRecordLabel = new System.Windows.Forms.Label();
            this.failedLabel = new System.Windows.Forms.Label();
            this.failedRecordLabel = new System.Windows.Forms.Label();
            this.messageBox = new System.Windows.Forms.RichTextBox();
            this.importDataWorker = new System.ComponentModel.BackgroundWorker();
            ((System.ComponentModel.ISupportInitialize)(this.titlePictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // titleLabel
            // 
            this.titleLabel.Size = new System.Drawing.Size(88, 16);
            this.titleLabel.Text = "4.导入数据";
            // 
            // importDataProgressBar
            // 
            this.importDataProgressBar.Location = new System.Drawing.Point(3, 324);
            this.importDataProgressBar.Name = "importDataProgressBar";
            this.importDataProgressBar.Size = new System.Drawing.Size(604, 23);
            this.importDataProgressBar.TabIndex = 36;
            // 
            // allLabel
            // 
            this.allLabel.AutoSize = true;
            this.allLabel.Location = new System.Drawing.Point(10, 70);
            this.allLabel.Name = "allLabel";
            this.allLabel.Size = new System.Drawing.Size(71, 12);
            this.allLabel.TabIndex = 37;
            this.allLabel.Text = "已处理记录:";
            // 
            // processRecordLabel
            // 
            this.processRecordLabel.AutoSize = true;
            this.processRecordLabel.Location = new System.Drawing.Point(88, 70);
            this.processRecordLabel.Name = "processRecordLabel";
            this.processRecordLabel.Size = new System.Drawing.Size(11, 12);
            this.processRecordLabel.TabIndex = 38;
            this.processRecordLabel.Text = "0";
            // 
            // successLabel
            // 
            this.successLabel.AutoSize = true;
            this.successLabel.Location = new System.Drawing.Point(139, 70);
            this.successLabel.Name = "successLabel";
            this.successLabel.Size = new System.Drawing.Size(35, 12);
            this.successLabel.TabIndex = 37;
            this.successLabel.Text = "成功:";
            // 
            // successRecordLabel
            // 
            this.successRecordLabel.AutoSize = true;
            this.successRecordLabel.ForeColor = System.Drawing.Color.Green;
            this.successRecordLabel.Location = new System.Drawing.Point(180, 70);
            this.successRecordLabel.Name = "successRecordLabel";
            this.successRecordLabel.Size = new System.Drawing.Size(11, 12);
            this.successRecordLabel.TabIndex = 38;
            this.successRecordLabel.Text = "0";
            // 
            // failedLabel
            // 
            this.failedLabel.AutoSize = true;
            this.failedLabel.Location = new System.Drawing.Point(235, 70);
            this.failedLabel.Name = "failedLabel";
            this.failedLabel.Size = new System.Drawing.Size(35, 12);
            this.failedLabel.TabIndex = 37;
            this.failedLabel.Text = "失败:";
            // 
            // failedRecordLabel
            // 
            this.failedRecordLabel.AutoSize = true;
            this.failedRecordLabel.ForeColor = System.Drawing.Color.Red;
            this.failedRecordLabel.Location = new System.Drawing.Point(276, 70);
            this.failedRecordLabel.Name = "failedRecordLabel";
            this.failedRecordLabel.Size = new System.Drawing.Size(11, 12);
            this.failedRecordLabel.TabIndex = 38;
            this.failedRecordLabel.Text = "0";
            // 
            // messageBox
            // 
            this.messageBox.Location = new System.Drawing.Point(3, 93);
            this.messageBox.Name = "messageBox";
            this.messageBox.Size = new System.Drawing.Size(604, 225);
            this.messageBox.TabIndex = 39;
            // 
            // importDataWorker
            // 
            this.importDataWorker.WorkerReportsProgress = true;
            this.importDataWorker.WorkerSupportsCancellation = true;
            this.importDataWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.importDataWorker_DoWork);
            this.importDataWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.importDataWorker_RunWorkerCompleted);
            this.importDataWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.importDataWorker_ProgressChanged);
            // 
            // ImportUsersDataFourth
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.Controls.Add(this.messageBox);
            this.Controls.Add(this.processRecordLabel);
            this.Controls.Add(this.successRecordLabel);
            this.Controls.Add(this.importDataProgressBar);
            this.Controls.Add(this.failedRecordLabel);
            this.Controls.Add(this.allLabel);
            this.Controls.Add(this.successLabel);
            this.Controls.Add(this.failedLabel);
            this.Name = "ImportUsersDataFourth";
            this.Controls.SetChildIndex(this.failedLabel, 0);
            this.Controls.SetChildIndex(this.successLabel, 0);
            this.Controls.SetChildIndex(this.allLabel, 0);
            this.Controls.SetChildIndex(this.failedRecordLabel, 0);
            this.Controls.SetChildIndex(this.importDataProgressBar, 0);
            this.Controls.SetChildIndex(this.successRecordLabel, 0);
            this.Controls.SetChildIndex(this.processRecordLabel, 0);
            this.Controls.SetChildIndex(this.messageBox, 0);
            ((System.ComponentModel.ISupportInitialize)(this.titlePictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
