using System;
using System.Text;
using System.ComponentModel;
using System.Windows.Forms;
using LORVIRO.Res;

namespace LORVIRO.FpSservice
{
    /// <summary>
    /// Base of the pages of the fingerprint-service window (FpMaintenanceForm). A page reports
    /// its state through ControlMessage and proccessIndex and raises MessageChanged; the window
    /// shows the message and the progress (a negative proccessIndex switches the page title).
    /// Pages that use the USB reader open it with connectReaderBackgroundWorker (progress 100
    /// means the reader is open) and close it with CloseDevice; connectDbBackgroundWorker
    /// switches the program to the fingerprint service's database.
    /// </summary>
    public class FpServiceBase : UserControl
    {
        /// <summary>
        /// Raised whenever ControlMessage or proccessIndex changed; the sender is the page.
        /// </summary>
        public event EventHandler MessageChanged;

        /// <summary>
        /// Status text of the last operation.
        /// </summary>
        public string ControlMessage = string.Empty;

        /// <summary>
        /// Progress 0-100 of the running operation, or a negative page title index.
        /// </summary>
        public int proccessIndex = 0;

        /// <summary>
        /// True while users and templates can be written to a database.
        /// </summary>
        public bool DatabaseConnected = false;

        protected BackgroundWorker connectReaderBackgroundWorker;
        protected BackgroundWorker connectDbBackgroundWorker;

        public FpServiceBase()
        {
            // The size of the window's page panel; a page whose designer sets no size keeps it.
            Size = new System.Drawing.Size(640, 400);
            connectReaderBackgroundWorker = new BackgroundWorker();
            connectReaderBackgroundWorker.WorkerReportsProgress = true;
            connectReaderBackgroundWorker.DoWork += new DoWorkEventHandler(connectReaderBackgroundWorker_DoWork);
            connectReaderBackgroundWorker.ProgressChanged += new ProgressChangedEventHandler(connectReaderBackgroundWorker_ProgressChanged);

            connectDbBackgroundWorker = new BackgroundWorker();
            connectDbBackgroundWorker.DoWork += new DoWorkEventHandler(connectDbBackgroundWorker_DoWork);
            connectDbBackgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(connectBackgroundWorker_RunWorkerCompleted);
        }

        /// <summary>
        /// The provider chosen for the fingerprint service (appSettings fpServiceProvider); an
        /// unknown or missing value means the local Access database.
        /// </summary>
        public FpProviders CurrentFpProvider
        {
            get
            {
                string value = LORVIRO.DAL.Utils.GetAccessSettingsValue("fpServiceProvider");
                FpProviders provider;
                if (!string.IsNullOrEmpty(value) && Enum.IsDefined(typeof(FpProviders), value))
                {
                    provider = (FpProviders)Enum.Parse(typeof(FpProviders), value);
                }
                else
                {
                    provider = FpProviders.AccessAttProvider;
                }
                return provider;
            }
        }

        /// <summary>
        /// Milliseconds a UDP request waits for the service's reply (appSettings fpUdpOutTime,
        /// 3000 when missing or not a positive number).
        /// </summary>
        public int UdpOutTime
        {
            get
            {
                int outTime;
                if (!int.TryParse(LORVIRO.DAL.Utils.GetAccessSettingsValue("fpUdpOutTime"), out outTime) || outTime <= 0)
                {
                    outTime = 3000;
                }
                return outTime;
            }
        }

        public void OnMessageChanged(object sender)
        {
            EventHandler handler = MessageChanged;
            if (handler != null)
            {
                handler(sender, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Reports the page state again (the window's refresh button).
        /// </summary>
        public virtual void RefleshStatus()
        {
            if (!connectDbBackgroundWorker.IsBusy)
            {
                connectDbBackgroundWorker.RunWorkerAsync(false);
            }
        }

        #region reader
        private void connectReaderBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            connectReaderBackgroundWorker.ReportProgress(10, Messages.ConnetingDevice);
            int ret = ReaderDevic.Open();
            if (ret >= 0)
            {
                connectReaderBackgroundWorker.ReportProgress(100, string.Format(Messages.DeviceConnectSuccess, Labels.FingerprintReader));
            }
            else
            {
                connectReaderBackgroundWorker.ReportProgress(0, string.Format("{0}: {1}", Messages.FingerprintReaderInitFailed, (ReturnValue)ret));
            }
        }

        /// <summary>
        /// Shows the reader connection state; 100 means the reader is open.
        /// </summary>
        protected virtual void connectReaderBackgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            ControlMessage = e.UserState == null ? string.Empty : e.UserState.ToString();
            proccessIndex = e.ProgressPercentage == 100 ? 0 : e.ProgressPercentage;
            OnMessageChanged(this);
        }

        /// <summary>
        /// Closes the USB reader.
        /// </summary>
        public void CloseDevice()
        {
            ReaderDevic.Close();
        }
        #endregion

        #region database
        /// <summary>
        /// The argument true switches the program to the fingerprint service's SQL database
        /// (appSettings fpServiceConnectString) and restarts it; false only works out whether
        /// a database can be written: the UDP provider has none, the SQL provider needs the
        /// program to run on SQL Server.
        /// </summary>
        private void connectDbBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            bool change = e.Argument is bool && (bool)e.Argument;
            if (change)
            {
                string connectString = LORVIRO.DAL.Utils.GetAccessSettingsValue("fpServiceConnectString");
                e.Result = !string.IsNullOrEmpty(connectString) && LORVIRO.DAL.Utils.SetProviderInfo(connectString, true);
            }
            else
            {
                e.Result = false;
            }
        }

        protected virtual void connectBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                DatabaseConnected = false;
                ControlMessage = e.Error.Message;
            }
            else if (e.Result is bool && (bool)e.Result)
            {
                // The providers are created at start-up, so the new database takes effect
                // after a restart.
                Utils.RestartApplication();
                return;
            }
            else
            {
                FpProviders provider = CurrentFpProvider;
                DatabaseConnected = provider != FpProviders.UdpAttProvider
                    && !(provider == FpProviders.SqlAttProvider && Utils.IsAccess);
            }
            OnMessageChanged(this);
        }
        #endregion

        /// <summary>
        /// The text form of a template slot kept in Enroll.Fingerprint, the reverse of
        /// FpHelper.GetFpShortData: two leading groups (the slot's DIN and its backup number
        /// with the valid flag), then every four bytes of the slot as one 8-digit hex group of
        /// the value BitConverter reads from them, groups separated by spaces.
        /// </summary>
        public static string MakeLongeFingerprint(FPINFO fi)
        {
            byte[] data = FpHelper.StructToBytes(fi, FpHelper.ARM9Size);
            StringBuilder sb = new StringBuilder();
            sb.Append(fi.ID.ToString("X8"));
            sb.Append(' ');
            sb.Append(((fi.FingerNum << 8) | fi.Valid).ToString("X8"));
            for (int i = 0; i + 4 <= data.Length; i += 4)
            {
                sb.Append(' ');
                sb.Append(BitConverter.ToInt32(data, i).ToString("X8"));
            }
            return sb.ToString();
        }
    }
}
