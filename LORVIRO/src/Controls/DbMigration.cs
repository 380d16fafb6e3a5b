/*
 * A maintenance page that copies the data of another database into the one the program is using,
 * one chosen part after another. The user picks the source: an Access file through the file
 * dialog, or a SQL Server connection through the deployment dialog, which is kept in
 * sqlConnectionString. The start button checks the source, that it differs from the destination,
 * and that at least one part is checked, then asks for confirmation. It packs everything into a
 * MigrationArgument and hands it to the background worker. The worker runs the checked parts in
 * list order on one DatabaseMigration and reports a line per part. The completion handler shows
 * the totals and the row errors.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Text;
using System.Windows.Forms;

using LORVIRO.DAL;
using LORVIRO.Entity;
using LORVIRO.Res;
using LORVIRO.SysForms;

namespace LORVIRO.Controls
{
    /// <summary>
    /// System maintenance page "RIMS migration": copies the lorviro_* tables of another RIMS
    /// database (an Access file or a SQL Server database) into the database the program uses,
    /// through DAL.DatabaseMigration. The chosen parts run in the order the migration needs
    /// (departments before users, users before everything that refers to them).
    /// </summary>
    public partial class DbMigration : UserControl
    {
        /// <summary>
        /// One part of the migration: its caption and the DatabaseMigration call(s) doing it.
        /// </summary>
        private class MigrationItem
        {
            /// <summary>
            /// The caption shown in the checked list and used at the start of each result line.
            /// </summary>
            public string Name;
            /// <summary>
            /// Gets the migration shared by all parts and the update flag, and returns that part's
            /// success and failure counts.
            /// </summary>
            public Func<DatabaseMigration, bool, DbMigrationMessage> Run;

            public MigrationItem(string name, Func<DatabaseMigration, bool, DbMigrationMessage> run)
            {
                Name = name;
                Run = run;
            }

            /// <summary>
            /// CheckedListBox displays each item by its ToString, so the list shows the caption.
            /// </summary>
            public override string ToString()
            {
                return Name;
            }
        }

        /// <summary>
        /// What the worker gets: source, destination, the parts and whether existing rows are
        /// replaced.
        /// </summary>
        private class MigrationArgument
        {
            public string Source;
            public string Destination;
            /// <summary>
            /// Filled from CheckedItems, so parts keep the list order, and DoWork runs them in that
            /// order.
            /// </summary>
            public List<MigrationItem> Items = new List<MigrationItem>();
            public bool Update;
        }

        /// <summary>
        /// Null until a host sets Maintenance; while null, Return does nothing.
        /// </summary>
        private MaintenanceForm maintenance;

        /// <summary>
        /// The SQL Server connection string chosen through the deployment dialog.
        /// </summary>
        private string sqlConnectionString = string.Empty;

        public DbMigration()
        {
            InitializeComponent();
            Translate();
            BindItems();
            // The Access file is the default source kind when the page opens.
            accessRadioButton.Checked = true;
        }

        /// <summary>
        /// The system maintenance window hosting this page; Return goes back to its database page.
        /// </summary>
        public MaintenanceForm Maintenance
        {
            get { return maintenance; }
            set { maintenance = value; }
        }

        private void Translate()
        {
            sourceGroupBox.Text = Labels.SourceDatabase;
            accessRadioButton.Text = Labels.FileName;
            sqlRadioButton.Text = Labels.SqlDeploy;
            browseButton.Text = Labels.Browse;
            sqlButton.Text = Labels.SqlDatabaseDeploy;
            itemsGroupBox.Text = Labels.Item;
            updateCheckBox.Text = Labels.Update;
            selectAllCheckBox.Text = Labels.SelectAll;
            startButton.Text = Labels.Import;
            returnLinkLabel.Text = Labels.Return;
        }

        /// <summary>
        /// The parts in the order they must run: departments, then users (with weekends,
        /// holidays, rules, photos and enrolments), then the rest.
        /// </summary>
        private void BindItems()
        {
            itemsCheckedListBox.Items.Clear();
            // The user part chains two calls. The department result is the object returned, and
            // the user counts and errors are added into it, so the user part reports one combined
            // line.
            itemsCheckedListBox.Items.Add(new MigrationItem(Labels.UserInformation, delegate (DatabaseMigration m, bool update)
            {
                DbMigrationMessage message = m.MigrationDept(update);
                message.Sum(m.MigratioUser(update));
                return message;
            }), true);
            itemsCheckedListBox.Items.Add(new MigrationItem(Labels.AttShift, delegate (DatabaseMigration m, bool update) { return m.MigrationShift(update); }), true);
            itemsCheckedListBox.Items.Add(new MigrationItem(Labels.AttType, delegate (DatabaseMigration m, bool update) { return m.MigrationAttTypeItem(update); }), true);
            itemsCheckedListBox.Items.Add(new MigrationItem(Labels.LogTitle, delegate (DatabaseMigration m, bool update) { return m.MigrationAttRecord(update); }), true);
            itemsCheckedListBox.Items.Add(new MigrationItem(Labels.AskForLeave, delegate (DatabaseMigration m, bool update) { return m.MigrationLeaveRecort(update); }), true);
            // The last argument is the initial check state: results, access control, history and
            // settings start unchecked.
            itemsCheckedListBox.Items.Add(new MigrationItem(Labels.Result, delegate (DatabaseMigration m, bool update) { return m.MigrationAttResultRecord(update); }), false);
            itemsCheckedListBox.Items.Add(new MigrationItem(Labels.Device, delegate (DatabaseMigration m, bool update) { return m.MigrationDevice(update); }), true);
            itemsCheckedListBox.Items.Add(new MigrationItem(Labels.AccessControlTab, delegate (DatabaseMigration m, bool update) { return m.MigrationAccessControl(update); }), false);
            itemsCheckedListBox.Items.Add(new MigrationItem(Labels.History, delegate (DatabaseMigration m, bool update) { return m.MigrationLog(update); }), false);
            itemsCheckedListBox.Items.Add(new MigrationItem(Labels.OptionSetting, delegate (DatabaseMigration m, bool update) { return m.MigrationSoftwearSetting(update); }), false);
        }

        private void sourceRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            // Only the Access path can be typed. For SQL the box shows a summary, while the real
            // string stays in sqlConnectionString. Switching back to SQL shows the last chosen
            // connection again, and switching to Access clears the box.
            sourceTextBox.ReadOnly = !accessRadioButton.Checked;
            browseButton.Enabled = accessRadioButton.Checked;
            sqlButton.Enabled = sqlRadioButton.Checked;
            sourceTextBox.Text = accessRadioButton.Checked ? string.Empty : SqlSourceText(sqlConnectionString);
        }

        /// <summary>
        /// The server and database of a connection string, without user and password.
        /// </summary>
        private static string SqlSourceText(string connectionString)
        {
            // No connection chosen yet gives an empty summary.
            if (string.IsNullOrEmpty(connectionString))
                return string.Empty;
            StringBuilder text = new StringBuilder();
            foreach (string part in connectionString.Split(';'))
            {
                // A part without '=' is taken whole as its key. An empty part, such as the one
                // after a trailing ';', yields an empty key and is skipped.
                string key = part.Split('=')[0].Trim();
                // Keys match case-insensitively. For example, "Server=db1;Database=rims;User
                // ID=u;Password=p" becomes "Server=db1; Database=rims; ".
                if (key.Equals("Data Source", StringComparison.OrdinalIgnoreCase)
                    || key.Equals("Server", StringComparison.OrdinalIgnoreCase)
                    || key.Equals("Initial Catalog", StringComparison.OrdinalIgnoreCase)
                    || key.Equals("Database", StringComparison.OrdinalIgnoreCase))
                {
                    text.Append(part.Trim()).Append("; ");
                }
            }
            return text.ToString();
        }

        private void browseButton_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Title = Labels.SourceDatabase;
                // Shows .mdb and .rdb files first, with a second filter for any file.
                dialog.Filter = "RIMS Database(*.mdb;*.rdb)|*.mdb;*.rdb|*.*|*.*";
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    sourceTextBox.Text = dialog.FileName;
                }
            }
        }

        /// <summary>
        /// The deployment dialog without restart only hands back the connection string.
        /// </summary>
        private void sqlButton_Click(object sender, EventArgs e)
        {
            using (DbConnect dbConnect = new DbConnect())
            {
                // Without restart, the dialog only hands back the connection string.
                dbConnect.Restart = false;
                dbConnect.InitDefaultConnection();
                dbConnect.ShowDialog();
                // An empty string, as when the dialog is cancelled, keeps the previously chosen
                // connection.
                if (!string.IsNullOrEmpty(dbConnect.ConnectionStriong))
                {
                    sqlConnectionString = dbConnect.ConnectionStriong;
                    sourceTextBox.Text = SqlSourceText(sqlConnectionString);
                }
            }
        }

        private void selectAllCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Sets every row to the box's state, so unchecking Select All clears all rows.
            for (int i = 0; i < itemsCheckedListBox.Items.Count; i++)
            {
                itemsCheckedListBox.SetItemChecked(i, selectAllCheckBox.Checked);
            }
        }

        /// <summary>
        /// The database the program works on: the Access file, or the SQL Server connection.
        /// </summary>
        private static string CurrentDatabase()
        {
            // Gives a file path for Access, or a connection string for SQL Server. This is what
            // the start checks compare against.
            return Utils.IsAccess ? LORVIRO.DAL.Utils.DatabaseFile : SQLUtils.GetDefaultConnectiongString();
        }

        private void startButton_Click(object sender, EventArgs e)
        {
            MigrationArgument argument = new MigrationArgument();
            // The destination is worked out on each start, so it follows the database the program
            // is using at that moment.
            argument.Destination = CurrentDatabase();
            argument.Update = updateCheckBox.Checked;
            if (accessRadioButton.Checked)
            {
                argument.Source = sourceTextBox.Text.Trim();
                // A blank or missing Access file stops here, before any dialog or worker.
                if (argument.Source.Length == 0 || !File.Exists(argument.Source))
                {
                    Utils.ShowMessage(Messages.InvalidFile, MessageBoxIcon.Exclamation);
                    return;
                }
                // GetFullPath turns a relative or differently written path into one absolute form
                // before comparing, without regard to case.
                if (Utils.IsAccess && string.Equals(Path.GetFullPath(argument.Source), Path.GetFullPath(argument.Destination), StringComparison.OrdinalIgnoreCase))
                {
                    // The program's own database cannot be its own source.
                    Utils.ShowMessage(Messages.Repeat, MessageBoxIcon.Exclamation);
                    return;
                }
            }
            else
            {
                argument.Source = sqlConnectionString;
                if (string.IsNullOrEmpty(argument.Source))
                {
                    Utils.ShowMessage(Messages.SqlConfig, MessageBoxIcon.Exclamation);
                    return;
                }
                // Only when the program itself runs on SQL Server can the source be that same
                // database. The whole connection strings are compared, ignoring case.
                if (!Utils.IsAccess && string.Equals(argument.Source, argument.Destination, StringComparison.OrdinalIgnoreCase))
                {
                    Utils.ShowMessage(Messages.Repeat, MessageBoxIcon.Exclamation);
                    return;
                }
            }
            // CheckedItems follows list order, so the dependency order set in BindItems holds
            // whichever rows are checked.
            foreach (object item in itemsCheckedListBox.CheckedItems)
            {
                argument.Items.Add(item as MigrationItem);
            }
            // Nothing checked gives an empty argument, which never reaches the worker.
            if (argument.Items.Count == 0)
            {
                Utils.ShowMessage(Messages.SelectFirst, MessageBoxIcon.Exclamation);
                return;
            }
            // Cancelling the confirmation leaves the page as it was; nothing has been disabled
            // yet.
            if (Utils.ShowMessage(string.Format(Messages.OperateConfirm, startButton.Text), MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
                return;

            // Controls are locked before the worker starts, so start cannot be pressed again while
            // a run is in progress.
            SetWorking(true);
            resultTextBox.Text = string.Empty;
            migrationBackgroundWorker.RunWorkerAsync(argument);
        }

        private void SetWorking(bool working)
        {
            startButton.Enabled = !working;
            sourceGroupBox.Enabled = !working;
            itemsGroupBox.Enabled = !working;
            // Return stays disabled during a run, so the page cannot be left mid-migration.
            returnLinkLabel.Enabled = !working;
            migrationProgressBar.Visible = working;
            Cursor = working ? Cursors.WaitCursor : Cursors.Default;
        }

        private void migrationBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // This runs on the worker thread. It touches no controls and passes text out only
            // through ReportProgress.
            MigrationArgument argument = e.Argument as MigrationArgument;
            // One migration object serves every part, with source and destination fixed for the
            // whole run.
            DatabaseMigration migration = new DatabaseMigration(argument.Source, argument.Destination);
            DbMigrationMessage total = new DbMigrationMessage();
            for (int i = 0; i < argument.Items.Count; i++)
            {
                MigrationItem item = argument.Items[i];
                // Each part's counts are added into the running total and also reported on their
                // own.
                DbMigrationMessage message = item.Run(migration, argument.Update);
                total.Sum(message);
                string line = string.Format("{0}: {1} {2}, {3} {4}", item.Name,
                    Labels.SuccessNum, message.SuccessNum, Labels.FailedNum, message.FailedNum);
                // The percentage uses integer division by the number of parts. For example, three
                // parts report 33, 66 and 100, and the last part always reports 100.
                migrationBackgroundWorker.ReportProgress((i + 1) * 100 / argument.Items.Count, line);
            }
            e.Result = total;
        }

        private void migrationBackgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // The value is clamped to 0..100 before being given to the progress bar.
            migrationProgressBar.Value = Math.Min(100, Math.Max(0, e.ProgressPercentage));
            resultTextBox.AppendText(e.UserState as string + Environment.NewLine);
        }

        /// <summary>
        /// Shows the totals and the errors of each row that failed; the cached lists are dropped
        /// so the windows read the migrated data.
        /// </summary>
        private void migrationBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            SetWorking(false);
            // An exception in any part stops the rest. The lines already reported stay in the box,
            // but no totals are shown.
            if (e.Error != null)
            {
                Utils.ExceptionManage(e.Error);
                resultTextBox.AppendText(Messages.OperateFailure + ": " + e.Error.Message + Environment.NewLine);
                Utils.ShowMessage(Messages.OperateFailure + Environment.NewLine + e.Error.Message, MessageBoxIcon.Error);
                return;
            }
            DbMigrationMessage total = e.Result as DbMigrationMessage;
            // The totals come from the sum of all parts, followed by each collected error message
            // on its own line.
            resultTextBox.AppendText(string.Format("{0} {1}, {2} {3}{4}", Labels.SuccessNum, total.SuccessNum,
                Labels.FailedNum, total.FailedNum, Environment.NewLine));
            foreach (string error in total.ErrorMessge)
            {
                resultTextBox.AppendText(error + Environment.NewLine);
            }
            // The cached department and user lists are dropped only after a run without exception.
            Dept.Depts = null;
            User.AllUsers = null;
            Utils.ShowMessage(Messages.OperateCompleted, MessageBoxIcon.Information);
        }

        private void returnLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Returns to the host's database maintenance page. This link is disabled while a
            // migration runs.
            if (maintenance != null)
                maintenance.BindDbMaintenance();
        }
    }
}
