/*
 * Runs the import of another attendance program's database from a maintenance page.
 * startButton_Click checks the chosen file and asks for confirmation. It then copies the control
 * values into a TransitionArgument, locks the page with SetWorking and starts the background
 * worker. DoWork runs the import steps in a fixed order and reports a percentage and a status text
 * before each one, which ProgressChanged shows on the UI thread. RunWorkerCompleted unlocks the
 * page, resets the static Dept.Depts and User.AllUsers values, and reports success or the error.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

using LORVIRO.Att;
using LORVIRO.Entity;
using LORVIRO.Res;
using LORVIRO.SysForms;

namespace LORVIRO.Controls
{
    /// <summary>
    /// System maintenance page "Migrate from other software": imports an att2000 Access database
    /// of the other attendance software through Entity.TransitionZhongKongDatabase: departments,
    /// users, punches (from a date on) and leave.
    /// </summary>
    public partial class TranslateZKdatabase : UserControl
    {
        /// <summary>
        /// The choices handed to the worker.
        /// </summary>
        private class TransitionArgument
        {
            public string DatabaseSource;
            public DateTime FromTime;
            public bool ImportAtt;
            public bool ImportLeaveInfo;
            /// <summary>
            /// Holds the negation of the resigned-staff check box, so unchecked means true.
            /// </summary>
            public bool DisImportLeaveOffice;
        }

        /// <summary>
        /// Stays null until the host sets Maintenance, and Return then does nothing.
        /// </summary>
        private MaintenanceForm maintenance;

        public TranslateZKdatabase()
        {
            InitializeComponent();
            Translate();
            // MinDate is set before Value, so the default below is checked against the new lower
            // bound.
            fromDateTimePicker.MinDate = Date.MinDateValue;
            // Defaults to midnight one month back, so a run on the 15th starts from the 15th of
            // the previous month.
            fromDateTimePicker.Value = DateTime.Now.Date.AddMonths(-1);
        }

        /// <summary>
        /// The system maintenance window hosting this page; Return goes back to its database page.
        /// </summary>
        public MaintenanceForm Maintenance
        {
            get { return maintenance; }
            set { maintenance = value; }
        }

        /// <summary>
        /// Replaces the designer's fixed texts with resource strings, including the picker's date
        /// pattern.
        /// </summary>
        private void Translate()
        {
            sourceLabel.Text = Labels.SourceDatabase;
            browseButton.Text = Labels.Browse;
            optionGroupBox.Text = Labels.Option;
            importAttCheckBox.Text = Labels.LogTitle;
            fromLabel.Text = Labels.FromTime;
            importLeaveCheckBox.Text = Labels.AskForLeave;
            importLeaveOfficeCheckBox.Text = Labels.LeaveOfficeUsers;
            fromDateTimePicker.CustomFormat = LORVIRO.Res.Att.DateFormat;
            startButton.Text = Labels.Import;
            returnLinkLabel.Text = Labels.Return;
            stateLabel.Text = string.Empty;
        }

        private void importAttCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Both check boxes share this handler, so the start date stays editable while either
            // kind of record is imported.
            fromDateTimePicker.Enabled = importAttCheckBox.Checked || importLeaveCheckBox.Checked;
        }

        private void browseButton_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Title = Labels.SourceDatabase;
                // Lists .mdb files first, with a second entry for any file.
                dialog.Filter = "att2000 (*.mdb)|*.mdb|*.*|*.*";
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    sourceTextBox.Text = dialog.FileName;
                }
            }
        }

        private void startButton_Click(object sender, EventArgs e)
        {
            // The path is trimmed, so a blank entry or one that is not an existing file is
            // rejected before the confirmation prompt.
            string source = sourceTextBox.Text.Trim();
            if (source.Length == 0 || !File.Exists(source))
            {
                Utils.ShowMessage(Messages.InvalidFile, MessageBoxIcon.Exclamation);
                return;
            }
            // The prompt names the start button's current text, and any answer but OK stops here.
            if (Utils.ShowMessage(string.Format(Messages.OperateConfirm, startButton.Text), MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
                return;

            TransitionArgument argument = new TransitionArgument();
            argument.DatabaseSource = source;
            // The time of day is dropped, so the import starts at midnight of the chosen day.
            argument.FromTime = fromDateTimePicker.Value.Date;
            argument.ImportAtt = importAttCheckBox.Checked;
            argument.ImportLeaveInfo = importLeaveCheckBox.Checked;
            argument.DisImportLeaveOffice = !importLeaveOfficeCheckBox.Checked;

            // The page is locked before the worker starts, so no second click can reach
            // RunWorkerAsync while it is busy.
            SetWorking(true);
            transitionBackgroundWorker.RunWorkerAsync(argument);
        }

        private void SetWorking(bool working)
        {
            startButton.Enabled = !working;
            browseButton.Enabled = !working;
            optionGroupBox.Enabled = !working;
            returnLinkLabel.Enabled = !working;
            transitionProgressBar.Visible = working;
            Cursor = working ? Cursors.WaitCursor : Cursors.Default;
        }

        /// <summary>
        /// Each step disposes the shared connection of its TransitionZhongKongDatabase, so every
        /// step gets an instance of its own with the same settings. Departments come first, since
        /// users find their department through the old department number kept in its remark;
        /// punches and leave find their user through the users saved before.
        /// </summary>
        private static TransitionZhongKongDatabase CreateTransition(TransitionArgument argument)
        {
            TransitionZhongKongDatabase transition = new TransitionZhongKongDatabase();
            transition.DatabaseSource = argument.DatabaseSource;
            transition.FromTime = argument.FromTime;
            transition.ImportAtt = argument.ImportAtt;
            transition.ImportLeaveInfo = argument.ImportLeaveInfo;
            transition.DisImportLeaveOffice = argument.DisImportLeaveOffice;
            return transition;
        }

        private void transitionBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            TransitionArgument argument = e.Argument as TransitionArgument;
            BackgroundWorker worker = sender as BackgroundWorker;

            // The progress milestones are 0, 20, 50, 80 and 100, and the optional steps are
            // skipped without changing the later percentages.
            worker.ReportProgress(0, Messages.TranslateDeparment);
            CreateTransition(argument).TransitionDept();
            // Reset after departments are written, before the user step that depends on them.
            Dept.Depts = null;

            worker.ReportProgress(20, Messages.TranslateUser);
            CreateTransition(argument).TransitionUser();
            User.AllUsers = null;

            if (argument.ImportAtt)
            {
                worker.ReportProgress(50, Messages.TranslateAttendance);
                CreateTransition(argument).TransitionAttendance();
                // Both attendance steps belong to the same ImportAtt choice and run one after the
                // other.
                CreateTransition(argument).TransitionActuallyAttendance();
            }
            if (argument.ImportLeaveInfo)
            {
                worker.ReportProgress(80, Messages.TranslateLeaveInfo);
                CreateTransition(argument).TransitionLeaveLog();
            }
            // An exception in any step skips this line and arrives in RunWorkerCompleted as
            // e.Error.
            worker.ReportProgress(100, Messages.OperateCompleted);
        }

        private void transitionBackgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Keeps the value inside the bar's 0 to 100 range, so 120 would show as 100.
            transitionProgressBar.Value = Math.Min(100, Math.Max(0, e.ProgressPercentage));
            // A state that is not a string clears the label.
            stateLabel.Text = e.UserState as string;
        }

        private void transitionBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            SetWorking(false);
            // Both values are reset on success and on failure, since a failed run may already have
            // written some rows.
            Dept.Depts = null;
            User.AllUsers = null;
            if (e.Error != null)
            {
                // The error is first passed to ExceptionManage, then the label and a message box
                // report the failure with the exception text.
                Utils.ExceptionManage(e.Error);
                stateLabel.Text = Messages.OperateFailure;
                Utils.ShowMessage(Messages.OperateFailure + Environment.NewLine + e.Error.Message, MessageBoxIcon.Error);
            }
            else
            {
                Utils.ShowMessage(Messages.OperateCompleted, MessageBoxIcon.Information);
            }
        }

        private void returnLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (maintenance != null)
                maintenance.BindDbMaintenance();
        }
    }
}
