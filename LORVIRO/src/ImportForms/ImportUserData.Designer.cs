namespace LORVIRO.ImportForms
{
    partial class ImportUserData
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
            this.titlePictureBox = new System.Windows.Forms.PictureBox();
            this.tipsLabel = new System.Windows.Forms.Label();
            this.fileLabel = new System.Windows.Forms.Label();
            this.fileTextBox = new System.Windows.Forms.TextBox();
            this.browseButton = new LORVIRO.Controls.TidyButton();
            this.importButton = new LORVIRO.Controls.TidyButton();
            this.allLabel = new System.Windows.Forms.Label();
            this.processedLabel = new System.Windows.Forms.Label();
            this.successLabel = new System.Windows.Forms.Label();
            this.succeededLabel = new System.Windows.Forms.Label();
            this.failedLabel = new System.Windows.Forms.Label();
            this.failedCountLabel = new System.Windows.Forms.Label();
            this.messageTextBox = new System.Windows.Forms.TextBox();
            this.importProgressBar = new System.Windows.Forms.ProgressBar();
            this.returnButton = new LORVIRO.Controls.TidyButton();
            this.importWorker = new System.ComponentModel.BackgroundWorker();
            ((System.ComponentModel.ISupportInitialize)(this.titlePictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // titlePictureBox
            // 
            this.titlePictureBox.BackColor = System.Drawing.Color.Transparent;
            this.titlePictureBox.Image = global::LORVIRO.Res.Images.USBFlashCardWithCardReader_48;
            this.titlePictureBox.Location = new System.Drawing.Point(12, 12);
            this.titlePictureBox.Name = "titlePictureBox";
            this.titlePictureBox.Size = new System.Drawing.Size(48, 48);
            this.titlePictureBox.TabIndex = 0;
            this.titlePictureBox.TabStop = false;
            // 
            // tipsLabel
            // 
            this.tipsLabel.BackColor = System.Drawing.Color.Transparent;
            this.tipsLabel.Location = new System.Drawing.Point(70, 14);
            this.tipsLabel.Name = "tipsLabel";
            this.tipsLabel.Size = new System.Drawing.Size(540, 44);
            this.tipsLabel.TabIndex = 1;
            this.tipsLabel.Text = "请选择U盘中的考勤记录文件（默认文件名为 T8.audrecord 或 TA8.audrecord）。";
            // 
            // fileLabel
            // 
            this.fileLabel.AutoSize = true;
            this.fileLabel.BackColor = System.Drawing.Color.Transparent;
            this.fileLabel.Location = new System.Drawing.Point(12, 76);
            this.fileLabel.Name = "fileLabel";
            this.fileLabel.Size = new System.Drawing.Size(41, 12);
            this.fileLabel.TabIndex = 2;
            this.fileLabel.Text = "文件名";
            // 
            // fileTextBox
            // 
            this.fileTextBox.Location = new System.Drawing.Point(90, 72);
            this.fileTextBox.Name = "fileTextBox";
            this.fileTextBox.Size = new System.Drawing.Size(358, 21);
            this.fileTextBox.TabIndex = 3;
            // 
            // browseButton
            // 
            this.browseButton.Location = new System.Drawing.Point(454, 71);
            this.browseButton.Name = "browseButton";
            this.browseButton.Size = new System.Drawing.Size(75, 23);
            this.browseButton.TabIndex = 4;
            this.browseButton.Text = "浏览...";
            this.browseButton.UseVisualStyleBackColor = true;
            this.browseButton.Click += new System.EventHandler(this.browseButton_Click);
            // 
            // importButton
            // 
            this.importButton.Location = new System.Drawing.Point(535, 71);
            this.importButton.Name = "importButton";
            this.importButton.Size = new System.Drawing.Size(75, 23);
            this.importButton.TabIndex = 5;
            this.importButton.Text = "导入(&I)";
            this.importButton.UseVisualStyleBackColor = true;
            this.importButton.Click += new System.EventHandler(this.importButton_Click);
            // 
            // allLabel
            // 
            this.allLabel.AutoSize = true;
            this.allLabel.BackColor = System.Drawing.Color.Transparent;
            this.allLabel.Location = new System.Drawing.Point(12, 108);
            this.allLabel.Name = "allLabel";
            this.allLabel.Size = new System.Drawing.Size(71, 12);
            this.allLabel.TabIndex = 6;
            this.allLabel.Text = "已处理记录:";
            // 
            // processedLabel
            // 
            this.processedLabel.AutoSize = true;
            this.processedLabel.BackColor = System.Drawing.Color.Transparent;
            this.processedLabel.Location = new System.Drawing.Point(90, 108);
            this.processedLabel.Name = "processedLabel";
            this.processedLabel.Size = new System.Drawing.Size(11, 12);
            this.processedLabel.TabIndex = 7;
            this.processedLabel.Text = "0";
            // 
            // successLabel
            // 
            this.successLabel.AutoSize = true;
            this.successLabel.BackColor = System.Drawing.Color.Transparent;
            this.successLabel.Location = new System.Drawing.Point(160, 108);
            this.successLabel.Name = "successLabel";
            this.successLabel.Size = new System.Drawing.Size(35, 12);
            this.successLabel.TabIndex = 8;
            this.successLabel.Text = "成功:";
            // 
            // succeededLabel
            // 
            this.succeededLabel.AutoSize = true;
            this.succeededLabel.BackColor = System.Drawing.Color.Transparent;
            this.succeededLabel.ForeColor = System.Drawing.Color.Green;
            this.succeededLabel.Location = new System.Drawing.Point(230, 108);
            this.succeededLabel.Name = "succeededLabel";
            this.succeededLabel.Size = new System.Drawing.Size(11, 12);
            this.succeededLabel.TabIndex = 9;
            this.succeededLabel.Text = "0";
            // 
            // failedLabel
            // 
            this.failedLabel.AutoSize = true;
            this.failedLabel.BackColor = System.Drawing.Color.Transparent;
            this.failedLabel.Location = new System.Drawing.Point(300, 108);
            this.failedLabel.Name = "failedLabel";
            this.failedLabel.Size = new System.Drawing.Size(35, 12);
            this.failedLabel.TabIndex = 10;
            this.failedLabel.Text = "失败:";
            // 
            // failedCountLabel
            // 
            this.failedCountLabel.AutoSize = true;
            this.failedCountLabel.BackColor = System.Drawing.Color.Transparent;
            this.failedCountLabel.ForeColor = System.Drawing.Color.Red;
            this.failedCountLabel.Location = new System.Drawing.Point(370, 108);
            this.failedCountLabel.Name = "failedCountLabel";
            this.failedCountLabel.Size = new System.Drawing.Size(11, 12);
            this.failedCountLabel.TabIndex = 11;
            this.failedCountLabel.Text = "0";
            // 
            // messageTextBox
            // 
            this.messageTextBox.BackColor = System.Drawing.Color.White;
            this.messageTextBox.Location = new System.Drawing.Point(12, 130);
            this.messageTextBox.Multiline = true;
            this.messageTextBox.Name = "messageTextBox";
            this.messageTextBox.ReadOnly = true;
            this.messageTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.messageTextBox.Size = new System.Drawing.Size(598, 220);
            this.messageTextBox.TabIndex = 12;
            // 
            // importProgressBar
            // 
            this.importProgressBar.Location = new System.Drawing.Point(12, 358);
            this.importProgressBar.Name = "importProgressBar";
            this.importProgressBar.Size = new System.Drawing.Size(598, 15);
            this.importProgressBar.TabIndex = 13;
            this.importProgressBar.Visible = false;
            // 
            // returnButton
            // 
            this.returnButton.Location = new System.Drawing.Point(535, 381);
            this.returnButton.Name = "returnButton";
            this.returnButton.Size = new System.Drawing.Size(75, 23);
            this.returnButton.TabIndex = 14;
            this.returnButton.Text = "返回";
            this.returnButton.UseVisualStyleBackColor = true;
            this.returnButton.Click += new System.EventHandler(this.returnButton_Click);
            // 
            // importWorker
            // 
            this.importWorker.WorkerReportsProgress = true;
            this.importWorker.WorkerSupportsCancellation = true;
            this.importWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.importWorker_DoWork);
            this.importWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.importWorker_ProgressChanged);
            this.importWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.importWorker_RunWorkerCompleted);
            // 
            // ImportUserData
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(622, 416);
            this.Controls.Add(this.titlePictureBox);
            this.Controls.Add(this.tipsLabel);
            this.Controls.Add(this.fileLabel);
            this.Controls.Add(this.fileTextBox);
            this.Controls.Add(this.browseButton);
            this.Controls.Add(this.importButton);
            this.Controls.Add(this.allLabel);
            this.Controls.Add(this.processedLabel);
            this.Controls.Add(this.successLabel);
            this.Controls.Add(this.succeededLabel);
            this.Controls.Add(this.failedLabel);
            this.Controls.Add(this.failedCountLabel);
            this.Controls.Add(this.messageTextBox);
            this.Controls.Add(this.importProgressBar);
            this.Controls.Add(this.returnButton);
            this.Name = "ImportUserData";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "导入记录";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ImportUserData_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.titlePictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.PictureBox titlePictureBox;
        private System.Windows.Forms.Label tipsLabel;
        private System.Windows.Forms.Label fileLabel;
        private System.Windows.Forms.TextBox fileTextBox;
        private LORVIRO.Controls.TidyButton browseButton;
        private LORVIRO.Controls.TidyButton importButton;
        private System.Windows.Forms.Label allLabel;
        private System.Windows.Forms.Label processedLabel;
        private System.Windows.Forms.Label successLabel;
        private System.Windows.Forms.Label succeededLabel;
        private System.Windows.Forms.Label failedLabel;
        private System.Windows.Forms.Label failedCountLabel;
        private System.Windows.Forms.TextBox messageTextBox;
        private System.Windows.Forms.ProgressBar importProgressBar;
        private LORVIRO.Controls.TidyButton returnButton;
        private System.ComponentModel.BackgroundWorker importWorker;
    }
}
