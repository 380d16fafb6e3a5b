/*
 * Deletes punch, leave and result records either before one day or within a range of days. Dates
 * are capped at a limit set in the general options. The chosen dates and record kinds are gathered
 * into a DeleteParameters on the UI thread. That object goes to a BackgroundWorker, which calls
 * the service once per checked kind, and the completion handler reports the combined outcome.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using LORVIRO.Att;
using LORVIRO.Entity;
using LORVIRO.Providers;
using LORVIRO.Res;
using LORVIRO.SysForms;

namespace LORVIRO.Controls
{
    /// <summary>
    /// System maintenance page "Delete records": deletes punch records, leave records and
    /// calculated results before a date or within a date range. The newest months set in the
    /// general options (SysSettings.DeleteDateBefore, "allow deleting records older than") are
    /// protected: the date pickers do not reach them.
    /// </summary>
    public partial class DbDelRecords : UserControl
    {
        /// <summary>
        /// What to delete, handed to the worker.
        /// </summary>
        private class DeleteParameters
        {
            /// <summary>
            /// True selects the single cut-off BeforeDate; false selects the FromDate to ToDate
            /// range, and the other dates are then unused.
            /// </summary>
            public bool Before;
            public DateTime BeforeDate;
            public DateTime FromDate;
            /// <summary>
            /// Exclusive end: the day after the last picked day, so picking the 10th gives the 11th
            /// at 00:00.
            /// </summary>
            public DateTime ToDate;
            /// <summary>
            /// Each flag adds one service call of its kind in DoWork.
            /// </summary>
            public bool AttRecords;
            public bool LeaveRecords;
            public bool ResultRecords;
        }

        /// <summary>
        /// May stay null; the return link then does nothing.
        /// </summary>
        private MaintenanceForm maintenance;

        public DbDelRecords()
        {
            InitializeComponent();
            Translate();
            InitDates();
            beforeRadioButton.Checked = true;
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
        /// The number of protected months: DeleteDateBefore is kept in units of
        /// Date.DeleteDateBeforePerMonth, so 334800 gives 3.
        /// </summary>
        public static int ProtectedMonths
        {
            // Integer division, so a partial month is dropped.
            get { return SysSettings.Instance.DeleteDateBefore / Date.DeleteDateBeforePerMonth; }
        }

        /// <summary>
        /// The latest day that may be deleted: today less the protected months.
        /// </summary>
        public static DateTime LatestDeletableDate(DateTime today)
        {
            // AddMonths clamps to the month's end, so 31 May less three months gives the last day
            // of February.
            return today.Date.AddMonths(-ProtectedMonths);
        }

        private void Translate()
        {
            deleteGroupBox.Text = Labels.DeleteRecords;
            beforeRadioButton.Text = Labels.EndDate;
            rangeRadioButton.Text = Labels.DateRange;
            toLabel.Text = "-";
            kindGroupBox.Text = Labels.Type;
            attRecordsCheckBox.Text = Labels.LogTitle;
            leaveRecordsCheckBox.Text = Labels.AskForLeave;
            resultRecordsCheckBox.Text = Labels.Result;
            applyButton.Text = Labels.Delete;
            returnLinkLabel.Text = Labels.Return;
            dateToolTip.ToolTipTitle = string.Format(Messages.TimeLimitTip, ProtectedMonths);
            dateToolTip.SetToolTip(beforeDateTimePicker, Messages.TimeLimit);
            dateToolTip.SetToolTip(fromDateTimePicker, Messages.TimeLimit);
            dateToolTip.SetToolTip(toDateTimePicker, Messages.TimeLimit);
        }

        private void InitDates()
        {
            // Computed once at construction; a page left open past midnight keeps the earlier
            // limit.
            DateTime latest = LatestDeletableDate(DateTime.Now);
            foreach (DateTimePicker picker in new DateTimePicker[] { beforeDateTimePicker, fromDateTimePicker, toDateTimePicker })
            {
                picker.CustomFormat = LORVIRO.Res.Att.DateFormat;
                picker.MinDate = Date.MinDateValue;
                // MaxDate is set before Value so the new value already lies within range.
                picker.MaxDate = latest;
                picker.Value = latest;
            }
            // The range starts one month before its end, clamped to the minimum: a latest date of
            // 15 March gives 15 February.
            fromDateTimePicker.Value = latest.AddMonths(-1) < Date.MinDateValue ? Date.MinDateValue : latest.AddMonths(-1);
        }

        private void modeRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            // Only the pickers of the chosen mode can be changed.
            beforeDateTimePicker.Enabled = beforeRadioButton.Checked;
            fromDateTimePicker.Enabled = rangeRadioButton.Checked;
            toDateTimePicker.Enabled = rangeRadioButton.Checked;
        }

        private DeleteParameters GetParameters()
        {
            DeleteParameters p = new DeleteParameters();
            p.Before = beforeRadioButton.Checked;
            // "Before a day" keeps that day itself; a range covers its last day up to midnight.
            p.BeforeDate = beforeDateTimePicker.Value.Date;
            p.FromDate = fromDateTimePicker.Value.Date;
            p.ToDate = toDateTimePicker.Value.Date.AddDays(1);
            p.AttRecords = attRecordsCheckBox.Checked;
            p.LeaveRecords = leaveRecordsCheckBox.Checked;
            p.ResultRecords = resultRecordsCheckBox.Checked;
            return p;
        }

        private void applyButton_Click(object sender, EventArgs e)
        {
            DeleteParameters p = GetParameters();
            // With no kind checked there is nothing to delete.
            if (!p.AttRecords && !p.LeaveRecords && !p.ResultRecords)
            {
                Utils.ShowMessage(Messages.SelectFirst, MessageBoxIcon.Exclamation);
                return;
            }
            // ToDate is already the day after, so one picked day passes: From 10th and To 10th
            // give 10th and 11th. To 9th gives 10th, which is not after 10th, and is rejected.
            if (!p.Before && p.ToDate <= p.FromDate)
            {
                Utils.ShowMessage(Messages.ErrBeginDateOverEnd, MessageBoxIcon.Exclamation);
                return;
            }
            if (Utils.ShowMessage(Messages.DelRecordsWarning, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
                return;

            // Stays disabled until the worker is done, so it never runs twice at once.
            applyButton.Enabled = false;
            Cursor = Cursors.WaitCursor;
            // The parameters are read in DoWork, off the UI thread, so the controls are not
            // touched there.
            deleteBackgroundWorker.RunWorkerAsync(p);
        }

        private void deleteBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            DeleteParameters p = e.Argument as DeleteParameters;
            bool ok = true;
            if (p.AttRecords)
            {
                // The right-hand side of &= is always evaluated, so later kinds are still deleted
                // after an earlier one reports false.
                ok &= p.Before ? AttService.DelAttRecords(p.BeforeDate) : AttService.DelAttRecords(p.FromDate, p.ToDate);
            }
            if (p.LeaveRecords)
            {
                ok &= p.Before ? AttService.DelAttLeaveRecords(p.BeforeDate) : AttService.DelAttLeaveRecords(p.FromDate, p.ToDate);
            }
            if (p.ResultRecords)
            {
                ok &= p.Before ? AttService.DelAttResultRecords(p.BeforeDate) : AttService.DelAttResultRecords(p.FromDate, p.ToDate);
            }
            // True only if every selected deletion reported success.
            e.Result = ok;
        }

        private void deleteBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Cursor and button are restored before any branch, so a failure still re-enables
            // Apply.
            Cursor = Cursors.Default;
            applyButton.Enabled = true;
            // An exception from DoWork arrives here as Error, and reading Result in that case
            // would throw, so Error is checked first.
            if (e.Error != null)
            {
                Utils.ExceptionManage(e.Error);
                Utils.ShowMessage(Messages.DelRecordsFailed + Environment.NewLine + e.Error.Message, MessageBoxIcon.Error);
            }
            else if ((bool)e.Result)
            {
                Utils.ShowMessage(Messages.OperateSuccess, MessageBoxIcon.Information);
            }
            else
            {
                // A false result means at least one service call reported failure without
                // throwing.
                Utils.ShowMessage(Messages.DelRecordsFailed, MessageBoxIcon.Error);
            }
        }

        private void returnLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Goes back to the database maintenance page of the hosting window.
            if (maintenance != null)
                maintenance.BindDbMaintenance();
        }
    }
}
