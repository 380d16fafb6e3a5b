/*
 * Lets the user choose how the system database is backed up, restore it from a logged backup or a
 * chosen file, and delete logged backup files. The constructor loads the stored backup method and
 * span from SysSettings and works out Host once. Load then fills both log views with backup
 * entries whose log kinds depend on Host. The backup tab's radio buttons and OK button write the
 * method, span and path back to SysSettings and save it. On the restore tab, the two source radio
 * buttons toggle each other through their handlers, and a restore first takes a fresh backup and
 * restores only if that backup succeeds.
 */
using System;
using System.Windows.Forms;
using LORVIRO.Entity;
using LORVIRO.DAL;
using LORVIRO.Res;
using System.IO;
using Riss.Devices;

namespace LORVIRO.SysForms
{
    public partial class BackupDatabaseForm : LORVIRO.Controls.BaseForm
    {
        /// <summary>
        /// True when Utils.IsAccess is set or SQLUtils.IsHost accepts the default connection
        /// string. Load reads it to show the local-file restore panel, and
        /// InitDatabaseCheckedListBox reads it to widen the log kinds from LD04 to LD02,LD04.
        /// </summary>
        private bool Host = false;
        public BackupDatabaseForm()
        {
            InitializeComponent();
            regularRemainRadioButton.Checked = SysSettings.Instance.DatabaseBackupMethods == 0;
            // When the stored method is Auto, this assignment raises
            // autoRadioButton_CheckedChanged, which enables and fills the path box before the form
            // is shown.
            autoRadioButton.Checked = SysSettings.Instance.DatabaseBackupMethods == Enums.BackupMethods.Auto;
            // Both spinners get the same stored span; with Maximum 180 and a default Minimum of 0,
            // a stored span outside that range makes the Value setter throw.
            remainNumericUpDown.Value = autoNumericUpDown.Value = SysSettings.Instance.DatabaseAutoBackupSpan;
            Host = Utils.IsAccess || SQLUtils.IsHost(SQLUtils.GetDefaultConnectiongString());
            // Runs after InitializeComponent so the localized Labels texts replace the designer
            // texts.
            Translate();
        }

        protected override void Translate()
        {
            this.Text = Labels.SystemDatabase;
            tipLabel.Text = string.Format(Labels.BackupTips, SysSettings.Instance.LastDatabaseBackupDate);
            regularRemainRadioButton.Text = Labels.Regular;
            remainLabel.Text = Labels.Remain;
            autoLabel.Text = Labels.AutoTips;
            remotePathLabel.Text = Labels.RemoteTips;
            pathLabel.Text = Labels.BackPath;
            autoRadioButton.Text = Labels.Regular;
            manualRadioButton.Text = Labels.ManualBackup;
            browseButton.Text = Labels.browseButton;
            okButton.Text = Labels.Apply;
            restoreButton.Text = Labels.Apply;
            deleteButton.Text = Labels.Apply;
            restoreTabPage.Text = Labels.RestoreDatabase;
            backupTabPage.Text = Labels.Backup;
            advancedTabPage.Text = Labels.AdvancedOption;
            dataBrowseButton.Text = Labels.Browse;
            logRadioButton.Text = Labels.LogToRestore;
            localRadioButton.Text = Labels.FileToRestore;
            deleteRadioButton.Text = Labels.DeleteRecords;
        }

        private void BackupDatabaseForm_Load(object sender, EventArgs e)
        {
            // The log views are filled before the panel is shown, because
            // InitDatabaseCheckedListBox picks their log kinds from Host.
            InitDatabaseCheckedListBox();
            localPanel.Visible = Host;
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void dbTabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Runs both when Auto is checked and when it is unchecked, so leaving Auto also disables
        /// the path box and the browse button.
        /// </summary>
        private void autoRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            remotePathLabel.Visible = false;
            databasePathTextBox.Enabled = autoRadioButton.Checked;
            browseButton.Enabled = autoRadioButton.Checked;
            if (autoRadioButton.Checked)
            {
                string backPath = SysSettings.Instance.AutoBackupPath;
                databasePathTextBox.Text = backPath;
                if (!Utils.IsAccess)
                {
                    string connString = SQLUtils.GetDefaultConnectiongString();
                    // When IsHost is true, the folder browser is hidden and remotePathLabel is
                    // shown, so the path must be typed by hand.
                    if (SQLUtils.IsHost(connString))
                    {
                        remotePathLabel.Visible = true;
                        browseButton.Visible = false;
                    }
                    else
                    {
                        // The yyyyMMddHHmmssfff format gives a 17-digit stamp of the current time,
                        // down to milliseconds.
                        if (backPath == string.Empty)
                            backPath = Application.StartupPath + @"\AutoBackup\RAMS_AutoBackup_" + DateTime.Now.ToString("yyyyMMddHHmmssfff") + ".rdb";
                    }
                }
                else
                {
                    if (backPath == string.Empty)
                        backPath = Application.StartupPath + @"\AutoBackup\RAMS_AutoBackup_" + DateTime.Now.ToString("yyyyMMddHHmmssfff") + ".rdb";
                }
            }
        }

        /// <summary>
        /// Choosing manual backup acts at once: it backs up, records the time and saves. Checking
        /// regularRemainRadioButton, a sibling in the same tab page, then unchecks manual, so
        /// picking manual again reruns the backup.
        /// </summary>
        private void manualRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (manualRadioButton.Checked)
            {
                Utils.BackupDatabase();
                SysSettings.Instance.LastDatabaseBackupDate = DateTime.Now;
                SysSettings.Instance.Save();
                regularRemainRadioButton.Checked = true;
            }
        }

        /// <summary>
        /// Auto needs a non-empty path. Otherwise a remain value of 0 stores Never and leaves the
        /// span unchanged, while 45, for example, stores Regular with a span of 45.
        /// </summary>
        private void okButton_Click(object sender, EventArgs e)
        {
            if (autoRadioButton.Checked)
            {
                if (databasePathTextBox.Text == string.Empty)
                {
                    
                    Utils.ShowMessage("Backup path not exist!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                SysSettings.Instance.DatabaseBackupMethods = Enums.BackupMethods.Auto;
                SysSettings.Instance.DatabaseAutoBackupSpan = (int)autoNumericUpDown.Value;
                SysSettings.Instance.AutoBackupPath = databasePathTextBox.Text;
            }
            else
            {
                if (regularRemainRadioButton.Checked && remainNumericUpDown.Value == 0)
                {
                    SysSettings.Instance.DatabaseBackupMethods = Enums.BackupMethods.Never;
                }
                else
                {
                    SysSettings.Instance.DatabaseBackupMethods = Enums.BackupMethods.Regular;
                    SysSettings.Instance.DatabaseAutoBackupSpan = (int)remainNumericUpDown.Value;
                }
            }
            SysSettings.Instance.Save();
            Close();
        }

        /// <summary>
        /// Both views show checkboxes, and only the delete view allows multiple selection. LD02 is
        /// also the kind that deleteButton_Click writes for its own records.
        /// </summary>
        private void InitDatabaseCheckedListBox()
        {
            logListView.SetCheckBox(true);
            logListView.LogKind = Host?"LD02,LD04":"LD04";
            logListView.ShowBackupLogs();
            deleteLogVeiw.SetCheckBox(true);
            deleteLogVeiw.MultiSelect = true;
            deleteLogVeiw.LogKind = Host ? "LD02,LD04" : "LD04";
            deleteLogVeiw.ShowBackupLogs();
        }

        private void dataBrowseButton_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.InitialDirectory = System.Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            dialog.Title = Messages.DatabaseRestoreDialogTitle;
            // The filter and the default extension follow the database type: .rdb for Access and
            // .bak otherwise.
            dialog.Filter = Utils.IsAccess?"RAMS Database(.rdb)|*.rdb": "RAMS Database(.bak)|*.bak";
            dialog.DefaultExt = Utils.IsAccess ? "rdb" : "bak";
            string connString = SQLUtils.GetDefaultConnectiongString();
            DialogResult result = dialog.ShowDialog();
            if (result == DialogResult.OK)
            {
                dateFileNameTextBox.Text = dialog.FileName;
            }   
        }

        /// <summary>
        /// The text box path is used unless the log source is checked and a log is selected; then
        /// the first selected log's Contents is taken as the file path. An empty path returns
        /// without doing anything.
        /// </summary>
        private void restoreButton_Click(object sender, EventArgs e)
        {
            string filePath = dateFileNameTextBox.Text;
            if (logRadioButton.Checked)
                if (logListView.SelectLog.Count > 0)
                    filePath = logListView.SelectLog[0].Contents;
            if (filePath == string.Empty) return;

            bool succeed = false; 
            if (filePath != string.Empty) {
                try
                {
                    // A safety backup goes to AutoBackupPath, or to a timestamped .rdb under
                    // AutoBackup in the startup folder when that setting is empty. The restore
                    // runs only if this backup reports success.
                    string backPath = SysSettings.Instance.AutoBackupPath;
                    if(backPath == string.Empty)
                     backPath = Application.StartupPath + @"\AutoBackup\AutoBackup_" + DateTime.Now.ToString("yyyyMMddhhmmss") + ".rdb";
                    if (Utils.BackupDatabase(backPath))
                    {
                        succeed = Utils.RestoreDatabase(filePath);
                    }
                    else
                        Utils.ShowMessage(Messages.DatabaseBackupFailed, MessageBoxIcon.Error);
                  
                }
                catch (Exception ex)
                {
                    // Exceptions from either the backup or the restore end up here and are shown
                    // together with the restore-failed message.
                    Utils.ShowMessage(string.Format("{0}:{1}{2}", Messages.DatabaseRestoreFailed, System.Environment.NewLine, ex.Message), MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// localRadioButton sits in localPanel and logRadioButton sits in the tab page, so the
        /// framework does not uncheck one when the other is checked; these two handlers do it
        /// instead. The second assignment fires logRadioButton_CheckedChanged, which writes the
        /// value localRadioButton already has. No further event follows, so the exchange stops
        /// there.
        /// </summary>
        private void localRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            logListView.Enabled = !localRadioButton.Checked;
            logRadioButton.Checked = !localRadioButton.Checked;
            dateFileNameTextBox.Enabled = localRadioButton.Checked;
            dataBrowseButton.Enabled = localRadioButton.Checked;
            if (localRadioButton.Checked)
            {
                // The list is cleared while a file is the source and reloaded by ShowBackupLogs
                // when the log source returns.
                logListView.ClearListViewItem();
            }
            else
            {
                logListView.ShowBackupLogs();
            }
        }

        private void logRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            localRadioButton.Checked = !logRadioButton.Checked;
        }

        private void deleteButton_Click(object sender, EventArgs e)
        {
            if (deleteLogVeiw.SelectLog.Count > 0)
            {
                for (int i = 0; i < deleteLogVeiw.SelectLog.Count; i++)
                {
                    string file = deleteLogVeiw.SelectLog[i].Contents;
                    bool exist = false;
                    if (File.Exists(file))
                    {
                        File.Delete(file);
                        exist = true;
                    }
                    deleteLogVeiw.SelectLog[i].Contents = deleteLogVeiw.SelectLog[i].Contents += "@@" + LORVIRO.Res.Labels.Delete;
                    deleteLogVeiw.SelectLog[i].Save();

                    Log log = new Log();
                    log.UID = Guider.Operator == null ? -65535 : Guider.Operator.UID;
                    log.LogDates = DateTime.Now;
                    log.OperateResult = exist;
                    log.TypeId = "LD02";
                    log.Contents = LORVIRO.Res.Labels.Delete + "@@" + deleteLogVeiw.SelectLog[i].Contents;
                    log.Save();
                }
            }
        }

        /// <summary>
        /// Only a dialog result of OK copies the path into the box, and the value is a folder, not
        /// a file name.
        /// </summary>
        private void browseButton_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog FBD = new FolderBrowserDialog();

            if (DialogResult.OK.Equals(FBD.ShowDialog()))
            {
                databasePathTextBox.Text = FBD.SelectedPath;
            }
        }
    }
}
