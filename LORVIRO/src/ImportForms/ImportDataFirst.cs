/*
 * Shows the first wizard page, where the user picks a spreadsheet file with a dialog or types a
 * path, and exposes that path to the hosting wizard. The path is kept in _importFilename. The
 * browse handler fills it directly. SetImportFilename should run before ImportFilename is read,
 * because it re-reads the text box so that a typed or edited path replaces the last dialog choice,
 * and it reports whether the file exists.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace LORVIRO.ImportForms
{
    public class ImportDataFirst : ImportDataBase
    {
        /// <summary>
        /// Path handed to later steps; it stays null until a dialog choice or SetImportFilename
        /// sets it.
        /// </summary>
        private string _importFilename;

        private System.Windows.Forms.Label dataSourceLabel;
        private System.Windows.Forms.Button browseButton;
        private System.Windows.Forms.TextBox filenameTextBox;
        private System.Windows.Forms.Label fileNameLabel;

        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public ImportDataFirst()
        {
            InitializeComponent();
            // Runs after InitializeComponent, because the controls it labels only exist once that
            // call has created them.
            Translate();
        }

        private void Translate()
        {
            browseButton.Text = Res.Labels.Browse;
            fileNameLabel.Text = Res.Labels.FileName;
            dataSourceLabel.Text = Res.Labels.DataSource;
            titleLabel.Text = Res.Labels.ImportTitleOne;
        }

        private void browseButton_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.DefaultExt = "xlsx";//扩展名
            dlg.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);//设置初始路径为【我的文档】
            // The dialog's filter offers only .xls files.
            dlg.Filter = "Excel 97-2003|*.xls";
            dlg.Title = Res.Labels.ImportExcelFileDialogTitle;
            // If the dialog is cancelled, neither the text box nor the stored path changes.
            DialogResult res = dlg.ShowDialog();
            if (res == DialogResult.OK)
            {
                filenameTextBox.Text = dlg.FileName;
                _importFilename = dlg.FileName;
            }
        }

        public bool SetImportFilename()
        {
            // Trimming drops stray spaces around a typed path; an empty box gives an empty path,
            // for which File.Exists returns false.
            _importFilename = filenameTextBox.Text.Trim();
            return System.IO.File.Exists(_importFilename);
        }

        public string ImportFilename
        {
            get
            {
                return _importFilename;
            }
        }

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

        #region Windows 窗体设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.dataSourceLabel = new System.Windows.Forms.Label();
            this.browseButton = new System.Windows.Forms.Button();
            this.filenameTextBox = new System.Windows.Forms.TextBox();
            this.fileNameLabel = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.titlePictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // titleLabel
            // 
            this.titleLabel.AutoSize = false;
            this.titleLabel.Size = new System.Drawing.Size(128, 16);
            // 
            // dataSourceLabel
            // 
            this.dataSourceLabel.AutoSize = true;
            this.dataSourceLabel.Location = new System.Drawing.Point(10, 70);
            this.dataSourceLabel.Name = "dataSourceLabel";
            this.dataSourceLabel.Size = new System.Drawing.Size(0, 12);
            this.dataSourceLabel.TabIndex = 43;
            // 
            // browseButton
            // 
            this.browseButton.Location = new System.Drawing.Point(501, 109);
            this.browseButton.Name = "browseButton";
            this.browseButton.Size = new System.Drawing.Size(75, 23);
            this.browseButton.TabIndex = 42;
            this.browseButton.UseVisualStyleBackColor = true;
            this.browseButton.Click += new System.EventHandler(this.browseButton_Click);
            // 
            // filenameTextBox
            // 
            this.filenameTextBox.Location = new System.Drawing.Point(138, 111);
            this.filenameTextBox.Name = "filenameTextBox";
            this.filenameTextBox.Size = new System.Drawing.Size(357, 21);
            this.filenameTextBox.TabIndex = 0;
            // 
            // fileNameLabel
            // 
            this.fileNameLabel.Location = new System.Drawing.Point(10, 114);
            this.fileNameLabel.Name = "fileNameLabel";
            this.fileNameLabel.Size = new System.Drawing.Size(87, 23);
            this.fileNameLabel.TabIndex = 40;
            // 
            // ImportDataFirst
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.Controls.Add(this.dataSourceLabel);
            this.Controls.Add(this.browseButton);
            this.Controls.Add(this.filenameTextBox);
            this.Controls.Add(this.fileNameLabel);
            this.Name = "ImportDataFirst";
            this.Controls.SetChildIndex(this.fileNameLabel, 0);
            this.Controls.SetChildIndex(this.filenameTextBox, 0);
            this.Controls.SetChildIndex(this.browseButton, 0);
            this.Controls.SetChildIndex(this.dataSourceLabel, 0);
            ((System.ComponentModel.ISupportInitialize)(this.titlePictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }

}
