/*
 * Shows the first import step, where the user names an Excel 97-2003 file either through the
 * Browse dialog or by typing into the text box. SetImportFilename rereads and trims the box and
 * reports whether the file exists. Calling it before reading ImportFilename is what picks up a
 * typed or edited path.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using LORVIRO.Res;
using LORVIRO.Controls;

namespace LORVIRO.UserForms
{
    public class ImportUsersDataFirst : ImportUsersDataBase
    {
        private string _importFilename;
        private Label dataSourceLabel;
        private Button browseButton;
        private TextBox filenameTextBox;
        private Label fileNameLabel;

        public ImportUsersDataFirst()
        {
            InitializeComponent();
            // Must follow InitializeComponent, which sets literal texts that this then replaces,
            // including the inherited title caption.
            Translate();
        }

        private void Translate()
        {
            this.browseButton.Text = Labels.Browse;
            this.fileNameLabel.Text = Labels.FileName;
            this.dataSourceLabel.Text = Labels.DataSource;

            this.titleLabel.Text = Labels.ImportTitleOne;
            this.Text = Labels.ImportUerInfo;
        }

        private void browseButton_Click(object sender, System.EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.DefaultExt = "xls";

            dialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            dialog.Filter = "Excel 97-2003|*.xls";

            dialog.Title = Labels.ImportExcelFileDialogTitle;

            DialogResult dr = dialog.ShowDialog();
            if (dr == DialogResult.OK)
            {
                this.filenameTextBox.Text = dialog.FileName;
                // Only a confirmed dialog updates the path. Cancelling leaves both the box and the
                // field unchanged.
                this._importFilename = dialog.FileName;
            }
        }

        #region Component
        /// <summary>
        /// The base class keeps its own private container, so each level disposes its own before
        /// calling base.Dispose.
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
            this.titleLabel.Size = new System.Drawing.Size(168, 16);
            this.titleLabel.Text = "1.Choose data source";
            // 
            // dataSourceLabel
            // 
            this.dataSourceLabel.AutoSize = true;
            this.dataSourceLabel.Location = new System.Drawing.Point(10, 70);
            this.dataSourceLabel.Name = "dataSourceLabel";
            this.dataSourceLabel.Size = new System.Drawing.Size(107, 12);
            this.dataSourceLabel.TabIndex = 43;
            this.dataSourceLabel.Text = "指定Excel数据源。";
            // 
            // browseButton
            // 
            this.browseButton.Location = new System.Drawing.Point(501, 109);
            this.browseButton.Name = "browseButton";
            this.browseButton.Size = new System.Drawing.Size(75, 23);
            this.browseButton.TabIndex = 42;
            this.browseButton.Text = "浏览(&B)...";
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
            this.fileNameLabel.AutoSize = true;
            this.fileNameLabel.Location = new System.Drawing.Point(18, 115);
            this.fileNameLabel.Name = "fileNameLabel";
            this.fileNameLabel.Size = new System.Drawing.Size(47, 12);
            this.fileNameLabel.TabIndex = 40;
            this.fileNameLabel.Text = "文件名:";
            // 
            // ImportUsersDataFirst
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.Controls.Add(this.dataSourceLabel);
            this.Controls.Add(this.browseButton);
            this.Controls.Add(this.filenameTextBox);
            this.Controls.Add(this.fileNameLabel);
            this.Name = "ImportUsersDataFirst";
            this.Controls.SetChildIndex(this.fileNameLabel, 0);
            this.Controls.SetChildIndex(this.filenameTextBox, 0);
            this.Controls.SetChildIndex(this.browseButton, 0);
            this.Controls.SetChildIndex(this.dataSourceLabel, 0);
            ((System.ComponentModel.ISupportInitialize)(this.titlePictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private void ImportUsersDataFirst_Load(object sender, EventArgs e)
        {

        }

        public bool SetImportFilename()
        {
            // Stored even when the file is missing. An empty or whitespace-only box becomes an
            // empty string, for which File.Exists returns false.
            this._importFilename = this.filenameTextBox.Text.Trim();

            return File.Exists(this._importFilename);
        }

        public string ImportFilename
        {
            get
            {
                return this._importFilename;
            }
        }
    }
}
