using System;
using System.Windows.Forms;

using LORVIRO.Providers;
using LORVIRO.Res;
using LORVIRO.SysForms;

namespace LORVIRO.Controls
{
    /// <summary>
    /// System maintenance page "Database maintenance". The main panel backs up, restores and
    /// compacts the database and leads to deleting old records; the deployment panel sets up a
    /// SQL Server database or goes back to the system (Access) database; the migration panel
    /// leads to the RIMS and the other-software migration pages. The hosting window swaps the
    /// page title with each panel (BindMaitenanceTip, BindDeployDatabaseTip, BindTranslateTip)
    /// and opens the record, migration and import pages in its own panel.
    /// </summary>
    public partial class DbMaintenance : UserControl
    {
        private MaintenanceForm maintenance;

        private bool maintenanceFormHide = false;

        /// <summary>
        /// Raised when the hosting window should hide (MaintenanceFormHide true, while a database
        /// dialog of its own is open) or come back (false).
        /// </summary>
        public event EventHandler StateChanged;

        public DbMaintenance()
        {
            InitializeComponent();
            Translate();
            ShowPanel(mainPanel);
        }

        /// <summary>
        /// The system maintenance window hosting this page; it shows the pages this one leads to.
        /// </summary>
        public MaintenanceForm Maintenance
        {
            get { return maintenance; }
            set { maintenance = value; }
        }

        /// <summary>
        /// True while the hosting window is to stay hidden; read by the StateChanged handler.
        /// </summary>
        public bool MaintenanceFormHide
        {
            get { return maintenanceFormHide; }
        }

        private void Translate()
        {
            backupButton.Text = Labels.DBBackup;
            restoreButton.Text = Labels.DBRestore;
            compactButton.Text = Labels.DbMaintenance;
            deleteRecordsButton.Text = Labels.DeleteRecords;
            deployButton.Text = Labels.SqlDeploy;
            transitionButton.Text = Labels.DataTransition;
            toolTip.SetToolTip(backupButton, Labels.DBBackupTooltipText);
            toolTip.SetToolTip(restoreButton, Labels.DBRestoreTooltipText);
            toolTip.SetToolTip(compactButton, Labels.DbMaintenanceSummary);
            toolTip.SetToolTip(deleteRecordsButton, Labels.DbDelRecordsSummary);
            toolTip.SetToolTip(deployButton, Labels.DataSourceSummary);
            toolTip.SetToolTip(transitionButton, Labels.DataTransitionSummary);

            sqlDeployButton.Text = Labels.SqlDatabaseDeploy;
            systemDatabaseButton.Text = Labels.SystemDatabase;
            deployReturnLinkLabel.Text = Labels.Return;

            rimsMigrationButton.Text = Labels.RIMSMigration;
            otherMigrationButton.Text = Labels.OtherMigration;
            toolTip.SetToolTip(rimsMigrationButton, Labels.RimsMigrationSummary);
            toolTip.SetToolTip(otherMigrationButton, Labels.OtherMigrationSummary);
            transitionReturnLinkLabel.Text = Labels.Return;
        }

        /// <summary>
        /// Shows one of the three panels; the others are hidden.
        /// </summary>
        private void ShowPanel(Panel panel)
        {
            mainPanel.Visible = panel == mainPanel;
            deployPanel.Visible = panel == deployPanel;
            transitionPanel.Visible = panel == transitionPanel;
            if (panel == deployPanel)
            {
                BindDataSource();
            }
            // Compacting is a file operation of the Access database only.
            compactButton.Enabled = Utils.IsAccess;
        }

        private void BindDataSource()
        {
            bool isAccess = Utils.IsAccess;
            dataSourceLabel.Text = string.Format("{0}: {1}", Labels.DataSource,
                isAccess ? Labels.SystemDatabase : Labels.SqlDeploy);
            systemDatabaseButton.Enabled = !isAccess;
        }

        /// <summary>
        /// Sets MaintenanceFormHide and tells the hosting window.
        /// </summary>
        private void SetMaintenanceFormHide(bool hide)
        {
            maintenanceFormHide = hide;
            EventHandler handler = StateChanged;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        private void backupButton_Click(object sender, EventArgs e)
        {
            Utils.BackupDatabase();
        }

        /// <summary>
        /// Restore backs the current database up first and restarts the program; the hosting
        /// window stays hidden while the file dialog and the restore run.
        /// </summary>
        private void restoreButton_Click(object sender, EventArgs e)
        {
            SetMaintenanceFormHide(true);
            try
            {
                Utils.RestoreDatabase();
            }
            finally
            {
                SetMaintenanceFormHide(false);
            }
        }

        private void compactButton_Click(object sender, EventArgs e)
        {
            if (Utils.ShowMessage(string.Format(Messages.OperateConfirm, compactButton.Text), MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
                return;
            Cursor current = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                AttService.CompactDatabase();
                Utils.ShowMessage(Messages.OperateSuccess, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                Utils.ExceptionManage(ex);
                Utils.ShowMessage(Messages.OperateFailure + Environment.NewLine + ex.Message, MessageBoxIcon.Error);
            }
            finally
            {
                Cursor.Current = current;
            }
        }

        private void deleteRecordsButton_Click(object sender, EventArgs e)
        {
            if (maintenance != null)
                maintenance.BindDbDelRecords();
        }

        private void deployButton_Click(object sender, EventArgs e)
        {
            ShowPanel(deployPanel);
            if (maintenance != null)
                maintenance.BindDeployDatabaseTip();
        }

        private void transitionButton_Click(object sender, EventArgs e)
        {
            ShowPanel(transitionPanel);
            if (maintenance != null)
                maintenance.BindTranslateTip();
        }

        private void returnLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ShowPanel(mainPanel);
            if (maintenance != null)
                maintenance.BindMaitenanceTip();
        }

        /// <summary>
        /// The SQL Server deployment dialog saves the new provider settings and restarts the
        /// program when applied; the hosting window is hidden while it is open.
        /// </summary>
        private void sqlDeployButton_Click(object sender, EventArgs e)
        {
            SetMaintenanceFormHide(true);
            try
            {
                using (DbConnect dbConnect = new DbConnect())
                {
                    dbConnect.ShowDialog();
                }
            }
            finally
            {
                SetMaintenanceFormHide(false);
            }
            BindDataSource();
        }

        /// <summary>
        /// Goes back from SQL Server to the program's own Access database; takes effect after the
        /// restart.
        /// </summary>
        private void systemDatabaseButton_Click(object sender, EventArgs e)
        {
            if (Utils.ShowMessage(string.Format(Messages.OperateConfirm, systemDatabaseButton.Text), MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
                return;
            Utils.ChangeProviderInfo(string.Empty, false);
            Utils.RestartApplication();
        }

        private void rimsMigrationButton_Click(object sender, EventArgs e)
        {
            if (maintenance != null)
                maintenance.BindMigarationRIMS();
        }

        private void otherMigrationButton_Click(object sender, EventArgs e)
        {
            if (maintenance != null)
                maintenance.BindTranslateDatabase();
        }
    }
}
