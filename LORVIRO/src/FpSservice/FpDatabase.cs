using System;
using System.Windows.Forms;
using LORVIRO.Res;
using LORVIRO.SysForms;

namespace LORVIRO.FpSservice
{
    /// <summary>
    /// The service's database page: sets up the fingerprint service's SQL Server database
    /// (DbConnect with IsFpService, saved as fpServiceConnectString/fpServiceProvider) or goes
    /// back to the program's own Access database. As on the system maintenance page
    /// (Controls.DbMaintenance) the hosting window is hidden while the dialog is open:
    /// MaintenanceFormHide is set and StateChanged raised.
    /// </summary>
    public partial class FpDatabase : FpServiceBase
    {
        private bool maintenanceFormHide = false;

        /// <summary>
        /// Raised when the hosting window should hide (MaintenanceFormHide true) or come back.
        /// </summary>
        public event EventHandler StateChanged;

        public FpDatabase()
        {
            InitializeComponent();
            Translate();
            BindDataSource();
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
            sqlDeployButton.Text = Labels.SqlDatabaseDeploy;
            systemDatabaseButton.Text = Labels.SystemDatabase;
        }

        public override void RefleshStatus()
        {
            base.RefleshStatus();
            BindDataSource();
        }

        private void BindDataSource()
        {
            FpProviders provider = CurrentFpProvider;
            dataSourceLabel.Text = string.Format("{0}: {1}", Labels.DataSource,
                provider == FpProviders.SqlAttProvider ? Labels.SqlDeploy : (provider == FpProviders.UdpAttProvider ? "UDP" : Labels.SystemDatabase));
            systemDatabaseButton.Enabled = provider != FpProviders.AccessAttProvider;
        }

        private void SetMaintenanceFormHide(bool hide)
        {
            maintenanceFormHide = hide;
            EventHandler handler = StateChanged;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        private void sqlDeployButton_Click(object sender, EventArgs e)
        {
            SetMaintenanceFormHide(true);
            try
            {
                using (DbConnect dbConnect = new DbConnect())
                {
                    dbConnect.IsFpService = true;
                    dbConnect.InitDefaultConnection();
                    dbConnect.ShowDialog();
                }
            }
            finally
            {
                SetMaintenanceFormHide(false);
            }
            RefleshStatus();
        }

        private void systemDatabaseButton_Click(object sender, EventArgs e)
        {
            LORVIRO.DAL.Utils.SaveSettings("fpServiceProvider", FpProviders.AccessAttProvider.ToString());
            ControlMessage = Messages.OperateSuccess;
            proccessIndex = 0;
            OnMessageChanged(this);
            RefleshStatus();
        }
    }
}
