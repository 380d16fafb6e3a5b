/*
 * Restores the database from a backup listed in the log view or from a .bak file picked on disk,
 * after first taking a fresh backup of the current database. The constructor derives Host from the
 * default connection string. Host shows or hides the local-file panel, chooses the log kind loaded
 * on Load, and chooses the folder for the pre-restore backup. The two radio buttons sit in
 * different containers, so their handlers keep them mutually exclusive by hand.
 */
using System;
using System.Windows.Forms;
using LORVIRO.DAL;
using LORVIRO.Entity;
using LORVIRO.Controls;

namespace LORVIRO.SysForms
{
    public partial class DbRestore : LORVIRO.Controls.BaseForm
    {
        bool Host = false;
        public string RemotePath=string.Empty;

        public DbRestore()
        {
            InitializeComponent();
            // Must be set before Load fires, because InitDatabaseCheckedListBox reads it to choose
            // the log kind.
            this.Host = SQLUtils.IsHost(SQLUtils.GetDefaultConnectiongString());

            // Without Host the local panel stays hidden, so only log-based restore is offered.
            this.localPanel.Visible = this.Host;

            Translate();        // Language
        }

        /// <summary>
        /// Language
        /// </summary>
        protected override void Translate()
        {
            this.Text = LORVIRO.Res.Labels.RestoreDatabase;
            this.okButton.Text = LORVIRO.Res.Labels.OK;
            this.cancelButton.Text = LORVIRO.Res.Labels.Cancel;
            this.dataBrowseButton.Text = LORVIRO.Res.Labels.Browse;
            this.logRadioButton.Text = LORVIRO.Res.Labels.LogToRestore;
            this.localRadioButton.Text = LORVIRO.Res.Labels.FileToRestore;
        }


        private void InitDatabaseCheckedListBox()
        {
            this.logListView.SetCheckBox(true);
            this.logListView.LogKind = this.Host ? "LD02" : "LD04";
            this.logListView.ShowBackupLogs();
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            // Starts from the text box; in log mode the first selected entry's Contents overrides
            // it, and with no selection the text box value is kept.
            string bakPath = this.dateFileNameTextBox.Text;
            if (this.logRadioButton.Checked)
                if (logListView.SelectLog.Count > 0)
                    bakPath = logListView.SelectLog[0].Contents;
            // With neither a selection nor a file the click does nothing and shows no message.
            if (bakPath == String.Empty)
                return;
            bool result = false;

            //恢复数据库
            if (bakPath != string.Empty)
            {
                try
                {
                    if (Host)
                    {
                        string backupPath = Application.StartupPath + "\\AutoBackup\\";
                        // The current database is backed up first; if that backup reports failure,
                        // the restore is skipped and the failure message is shown.
                        result = SQLUtils.BackUpDatabase(backupPath, true);
                    }

                    else
                    {
                        string backupPath = string.Empty;
                        result = SQLUtils.BackUpDatabase(backupPath, true);
                    }

                    if (result)
                        result = SQLUtils.RestoreDatabase(bakPath);

                    if (result)
                    {
                        Utils.ShowMessage(string.Format(LORVIRO.Res.Messages.DatabaseRestoreSuccess, bakPath, System.Environment.NewLine), MessageBoxIcon.Asterisk);
                        Utils.RestartApplication();
                    }
                    else
                    {
                        Utils.ShowMessage(string.Format("{0}", LORVIRO.Res.Messages.DatabaseRestoreFailed), MessageBoxIcon.Error);
                        result = false;
                    }
                }
                catch (Exception ex)
                {
                    // Exceptions from backup or restore are shown with their message after a line
                    // break, and the application is not restarted.
                    Utils.ShowMessage(string.Format("{0}:{1}{2}", LORVIRO.Res.Messages.DatabaseRestoreFailed, System.Environment.NewLine, ex.Message), MessageBoxIcon.Error);
                }
            }
        }

        private void localRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            this.logListView.Enabled = !this.localRadioButton.Checked;
            // Setting Checked to its current value raises no event, so this handler and
            // logRadioButton_CheckedChanged update each other once and then stop.
            this.logRadioButton.Checked = !this.localRadioButton.Checked;
            this.dateFileNameTextBox.Enabled = this.localRadioButton.Checked;
            this.dataBrowseButton.Enabled = this.localRadioButton.Checked;

            if (this.localRadioButton.Checked)
            {
                // Choosing file mode empties the list, so switching back reloads the backup logs
                // for the current kind.
                this.logListView .ClearListViewItem();
            }
            else
            {
                
                this.logListView.ShowBackupLogs();
            }
        }

        private void dataBrowseButton_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            // Opens in the user's Documents folder and lists only .bak files; cancelling leaves
            // the text box unchanged.
            ofd.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            ofd.Title = LORVIRO.Res.Messages.DatabaseRestoreDialogTitle;
            ofd.Filter = "RAMS Database(.bak)|*.bak";
            ofd.DefaultExt = "bak";
            string connectionString = SQLUtils.GetDefaultConnectiongString();

            DialogResult result = ofd.ShowDialog();

            if (result == DialogResult.OK)
            {
                dateFileNameTextBox.Text = ofd.FileName;
            }
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void DbRestore_Load(object sender, EventArgs e)
        {
            InitDatabaseCheckedListBox();
        }

        private void logRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            this.localRadioButton.Checked = !this.logRadioButton.Checked;
        }
    }
}
