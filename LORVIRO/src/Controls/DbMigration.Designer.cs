namespace LORVIRO.Controls
{
    partial class DbMigration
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
            this.sourceGroupBox = new System.Windows.Forms.GroupBox();
            this.accessRadioButton = new System.Windows.Forms.RadioButton();
            this.sqlRadioButton = new System.Windows.Forms.RadioButton();
            this.sourceTextBox = new System.Windows.Forms.TextBox();
            this.browseButton = new TidyButton();
            this.sqlButton = new TidyButton();
            this.itemsGroupBox = new System.Windows.Forms.GroupBox();
            this.itemsCheckedListBox = new System.Windows.Forms.CheckedListBox();
            this.selectAllCheckBox = new System.Windows.Forms.CheckBox();
            this.updateCheckBox = new System.Windows.Forms.CheckBox();
            this.resultTextBox = new System.Windows.Forms.TextBox();
            this.migrationProgressBar = new System.Windows.Forms.ProgressBar();
            this.startButton = new TidyButton();
            this.returnLinkLabel = new System.Windows.Forms.LinkLabel();
            this.migrationBackgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.sourceGroupBox.SuspendLayout();
            this.itemsGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // sourceGroupBox
            // 
            this.sourceGroupBox.Controls.Add(this.accessRadioButton);
            this.sourceGroupBox.Controls.Add(this.sqlRadioButton);
            this.sourceGroupBox.Controls.Add(this.sourceTextBox);
            this.sourceGroupBox.Controls.Add(this.browseButton);
            this.sourceGroupBox.Controls.Add(this.sqlButton);
            this.sourceGroupBox.Location = new System.Drawing.Point(3, 3);
            this.sourceGroupBox.Name = "sourceGroupBox";
            this.sourceGroupBox.Size = new System.Drawing.Size(441, 76);
            this.sourceGroupBox.TabIndex = 0;
            this.sourceGroupBox.TabStop = false;
            this.sourceGroupBox.Text = "源数据库";
            // 
            // accessRadioButton
            // 
            this.accessRadioButton.AutoSize = true;
            this.accessRadioButton.Location = new System.Drawing.Point(12, 20);
            this.accessRadioButton.Name = "accessRadioButton";
            this.accessRadioButton.Size = new System.Drawing.Size(59, 16);
            this.accessRadioButton.TabIndex = 0;
            this.accessRadioButton.TabStop = true;
            this.accessRadioButton.Text = "Access";
            this.accessRadioButton.UseVisualStyleBackColor = true;
            this.accessRadioButton.CheckedChanged += new System.EventHandler(this.sourceRadioButton_CheckedChanged);
            // 
            // sqlRadioButton
            // 
            this.sqlRadioButton.AutoSize = true;
            this.sqlRadioButton.Location = new System.Drawing.Point(160, 20);
            this.sqlRadioButton.Name = "sqlRadioButton";
            this.sqlRadioButton.Size = new System.Drawing.Size(83, 16);
            this.sqlRadioButton.TabIndex = 1;
            this.sqlRadioButton.Text = "SQL Server";
            this.sqlRadioButton.UseVisualStyleBackColor = true;
            this.sqlRadioButton.CheckedChanged += new System.EventHandler(this.sourceRadioButton_CheckedChanged);
            // 
            // sourceTextBox
            // 
            this.sourceTextBox.Location = new System.Drawing.Point(12, 45);
            this.sourceTextBox.Name = "sourceTextBox";
            this.sourceTextBox.Size = new System.Drawing.Size(230, 21);
            this.sourceTextBox.TabIndex = 2;
            // 
            // browseButton
            // 
            this.browseButton.Location = new System.Drawing.Point(248, 44);
            this.browseButton.Name = "browseButton";
            this.browseButton.Size = new System.Drawing.Size(75, 23);
            this.browseButton.TabIndex = 3;
            this.browseButton.Text = "浏览...";
            this.browseButton.UseVisualStyleBackColor = true;
            this.browseButton.Click += new System.EventHandler(this.browseButton_Click);
            // 
            // sqlButton
            // 
            this.sqlButton.Enabled = false;
            this.sqlButton.Location = new System.Drawing.Point(329, 44);
            this.sqlButton.Name = "sqlButton";
            this.sqlButton.Size = new System.Drawing.Size(100, 23);
            this.sqlButton.TabIndex = 4;
            this.sqlButton.Text = "SQL 设置";
            this.sqlButton.UseVisualStyleBackColor = true;
            this.sqlButton.Click += new System.EventHandler(this.sqlButton_Click);
            // 
            // itemsGroupBox
            // 
            this.itemsGroupBox.Controls.Add(this.itemsCheckedListBox);
            this.itemsGroupBox.Controls.Add(this.selectAllCheckBox);
            this.itemsGroupBox.Controls.Add(this.updateCheckBox);
            this.itemsGroupBox.Location = new System.Drawing.Point(3, 82);
            this.itemsGroupBox.Name = "itemsGroupBox";
            this.itemsGroupBox.Size = new System.Drawing.Size(200, 205);
            this.itemsGroupBox.TabIndex = 1;
            this.itemsGroupBox.TabStop = false;
            this.itemsGroupBox.Text = "项目";
            // 
            // itemsCheckedListBox
            // 
            this.itemsCheckedListBox.CheckOnClick = true;
            this.itemsCheckedListBox.FormattingEnabled = true;
            this.itemsCheckedListBox.Location = new System.Drawing.Point(8, 18);
            this.itemsCheckedListBox.Name = "itemsCheckedListBox";
            this.itemsCheckedListBox.Size = new System.Drawing.Size(184, 132);
            this.itemsCheckedListBox.TabIndex = 0;
            // 
            // selectAllCheckBox
            // 
            this.selectAllCheckBox.AutoSize = true;
            this.selectAllCheckBox.Location = new System.Drawing.Point(8, 158);
            this.selectAllCheckBox.Name = "selectAllCheckBox";
            this.selectAllCheckBox.Size = new System.Drawing.Size(48, 16);
            this.selectAllCheckBox.TabIndex = 1;
            this.selectAllCheckBox.Text = "全选";
            this.selectAllCheckBox.UseVisualStyleBackColor = true;
            this.selectAllCheckBox.CheckedChanged += new System.EventHandler(this.selectAllCheckBox_CheckedChanged);
            // 
            // updateCheckBox
            // 
            this.updateCheckBox.AutoSize = true;
            this.updateCheckBox.Location = new System.Drawing.Point(8, 180);
            this.updateCheckBox.Name = "updateCheckBox";
            this.updateCheckBox.Size = new System.Drawing.Size(48, 16);
            this.updateCheckBox.TabIndex = 2;
            this.updateCheckBox.Text = "更新";
            this.updateCheckBox.UseVisualStyleBackColor = true;
            // 
            // resultTextBox
            // 
            this.resultTextBox.Location = new System.Drawing.Point(209, 88);
            this.resultTextBox.Multiline = true;
            this.resultTextBox.Name = "resultTextBox";
            this.resultTextBox.ReadOnly = true;
            this.resultTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.resultTextBox.Size = new System.Drawing.Size(235, 140);
            this.resultTextBox.TabIndex = 2;
            // 
            // migrationProgressBar
            // 
            this.migrationProgressBar.Location = new System.Drawing.Point(209, 234);
            this.migrationProgressBar.Name = "migrationProgressBar";
            this.migrationProgressBar.Size = new System.Drawing.Size(235, 15);
            this.migrationProgressBar.TabIndex = 3;
            this.migrationProgressBar.Visible = false;
            // 
            // startButton
            // 
            this.startButton.Location = new System.Drawing.Point(209, 258);
            this.startButton.Name = "startButton";
            this.startButton.Size = new System.Drawing.Size(75, 23);
            this.startButton.TabIndex = 4;
            this.startButton.Text = "导入(&I)";
            this.startButton.UseVisualStyleBackColor = true;
            this.startButton.Click += new System.EventHandler(this.startButton_Click);
            // 
            // returnLinkLabel
            // 
            this.returnLinkLabel.AutoSize = true;
            this.returnLinkLabel.Location = new System.Drawing.Point(400, 265);
            this.returnLinkLabel.Name = "returnLinkLabel";
            this.returnLinkLabel.Size = new System.Drawing.Size(29, 12);
            this.returnLinkLabel.TabIndex = 5;
            this.returnLinkLabel.TabStop = true;
            this.returnLinkLabel.Text = "返回";
            this.returnLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.returnLinkLabel_LinkClicked);
            // 
            // migrationBackgroundWorker
            // 
            this.migrationBackgroundWorker.WorkerReportsProgress = true;
            this.migrationBackgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.migrationBackgroundWorker_DoWork);
            this.migrationBackgroundWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.migrationBackgroundWorker_ProgressChanged);
            this.migrationBackgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.migrationBackgroundWorker_RunWorkerCompleted);
            // 
            // DbMigration
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.sourceGroupBox);
            this.Controls.Add(this.itemsGroupBox);
            this.Controls.Add(this.resultTextBox);
            this.Controls.Add(this.migrationProgressBar);
            this.Controls.Add(this.startButton);
            this.Controls.Add(this.returnLinkLabel);
            this.Name = "DbMigration";
            this.Size = new System.Drawing.Size(460, 290);
            this.sourceGroupBox.ResumeLayout(false);
            this.sourceGroupBox.PerformLayout();
            this.itemsGroupBox.ResumeLayout(false);
            this.itemsGroupBox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.GroupBox sourceGroupBox;
        private System.Windows.Forms.RadioButton accessRadioButton;
        private System.Windows.Forms.RadioButton sqlRadioButton;
        private System.Windows.Forms.TextBox sourceTextBox;
        private TidyButton browseButton;
        private TidyButton sqlButton;
        private System.Windows.Forms.GroupBox itemsGroupBox;
        private System.Windows.Forms.CheckedListBox itemsCheckedListBox;
        private System.Windows.Forms.CheckBox selectAllCheckBox;
        private System.Windows.Forms.CheckBox updateCheckBox;
        private System.Windows.Forms.TextBox resultTextBox;
        private System.Windows.Forms.ProgressBar migrationProgressBar;
        private TidyButton startButton;
        private System.Windows.Forms.LinkLabel returnLinkLabel;
        private System.ComponentModel.BackgroundWorker migrationBackgroundWorker;
    }
}
