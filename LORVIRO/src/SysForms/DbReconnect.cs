/*
 * Retries the default database connection up to five times on a background worker, writing one
 * line per attempt to the read-only message box and moving the status-bar progress bar. The worker
 * stores the outcome in connectSuccess. The completion handler reads it to decide whether to add
 * the fallback notice, and both closing buttons read it to pick the dialog result. The settings
 * button can replace the string exposed through ConnectionString, but each reconnect attempt
 * reloads the default string over it.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace LORVIRO.SysForms
{
    public partial class DbReconnect : LORVIRO.Controls.BaseForm
    {
        /// <summary>
        /// Written on the worker thread and read on the UI thread after the run completes or when
        /// the dialog closes; stays false until an attempt succeeds.
        /// </summary>
        bool connectSuccess;
        string connectionString;

        public string ConnectionString
        {
            get { return connectionString; }
        }

        public DbReconnect()
        {
            InitializeComponent();
            // Runs after InitializeComponent so the localized labels replace the designer's text.
            Translate();
        }

        protected override void Translate()
        {
            Text = Res.Labels.SqlDatabaseDeploy;

            previousToolStripButton.Text = Res.Labels.Return;
            previousToolStripButton.ToolTipText = Res.Labels.Return;
            ToolStripButtonDbReconnect.Text = Res.Labels.DbReconnect;
            ToolStripButtonDbReconnect.ToolTipText = Res.Labels.DbReconnect;
            ToolStripButtonDbSetting.Text = Res.Labels.DbSetting;
            ToolStripButtonDbSetting.ToolTipText = Res.Labels.DbSetting;
            ToolStripButtonCancel.Text = Res.Labels.Cancel;
            ToolStripButtonCancel.ToolTipText = Res.Labels.Cancel;
        }

        private void CloseDbReconnect()
        {
            // When the form is shown with ShowDialog, assigning DialogResult closes it, so the
            // caller sees OK only if the latest attempt connected.
            if (connectSuccess)
            {
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                this.DialogResult = DialogResult.Cancel;
            }
        }

        private void OperateStart()
        {
            lbl_Message.Text = Res.Labels.Working;
            bgr_Progress.Visible = true;
            bgr_Progress.Value = 0;
        }

        private void OperateCompleted()
        {
            lbl_Message.Text = Res.Messages.OperateCompleted;
            bgr_Progress.Visible = false;
        }

        #region Event Handler
        private void previousToolStripButton_Click(object sender, EventArgs e)
        {
            CloseDbReconnect();
        }

        private void ToolStripButtonDbReconnect_Click(object sender, EventArgs e)
        {
            rtb_Message.Clear();
            // RunWorkerAsync throws if the worker is already running, so a click during a run only
            // clears the log.
            if (!bgw_DbReconnect.IsBusy)
            {
                OperateStart();
                bgw_DbReconnect.RunWorkerAsync();
            }
        }

        private void ToolStripButtonDbSetting_Click(object sender, EventArgs e)
        {
            DbConnect dbc = new DbConnect();
            // Only an OK result adopts the new string; connectSuccess is left unchanged.
            if (DialogResult.OK.Equals(dbc.ShowDialog()))
            {
                connectionString = dbc.ConnectionStriong;
            }
        }

        private void ToolStripButtonCancel_Click(object sender, EventArgs e)
        {
            CloseDbReconnect();
        }

        private void bgw_DbReconnect_DoWork(object sender, DoWorkEventArgs e)
        {
            string userState = string.Empty;
            for (int i = 1; i <= 5; i++)
            {
                this.connectionString = DAL.SQLUtils.GetDefaultConnectiongString();
                bool isCon = DAL.SQLUtils.CheckDatabase(this.connectionString);
                if (isCon)
                {
                    connectSuccess = true;
                    userState = string.Format(Res.Messages.DbReconnectMessage, i) + Res.Messages.OperateSuccess;
                    // A success jumps straight to 100 and returns, ending the loop before the
                    // remaining attempts.
                    bgw_DbReconnect.ReportProgress(100, userState);
                    return;
                }
                else
                {
                    connectSuccess = false;
                    userState = string.Format(Res.Messages.DbReconnectMessage, i) + Res.Messages.OperateFailure;
                    // A failure maps attempt i to i/5 of the bar: the third failure gives (3 /
                    // 5.0) * 100 = 60, and the fifth gives 100.
                    int num = (int)((i / 5.0f) * 100);
                    bgw_DbReconnect.ReportProgress(num, userState);
                }
            }
        }

        private void bgw_DbReconnect_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Raised on the UI thread, so the controls can be updated directly.
            rtb_Message.AppendText(e.UserState.ToString() + "\r\n");
            bgr_Progress.Value = e.ProgressPercentage;
        }

        private void bgw_DbReconnect_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            rtb_Message.AppendText(Res.Messages.DbReconnectComplete + "\r\n");

            // Still false here only when all five attempts failed.
            if (!connectSuccess)
                rtb_Message.AppendText(Res.Messages.UseAccessDB + "\t\n");

            OperateCompleted();
        }
        #endregion
    }
}
