using System;
using System.Net;
using System.Windows.Forms;
using LORVIRO.Res;
using LORVIRO.Entity;

namespace LORVIRO.FpSservice
{
    /// <summary>
    /// The service page: starts and stops the fingerprint service (UdpServerClass) on this
    /// machine's loopback address and the local port of the settings (SysSettings.FpLocalPort),
    /// and shows its state and the connected clients. The service starts by itself when the
    /// window first shows this page and a local port is set.
    /// </summary>
    public partial class FpService : FpServiceBase
    {
        private static UdpServerClass server;

        public FpService()
        {
            InitializeComponent();
            Translate();
            Load += new EventHandler(FpService_Load);
        }

        /// <summary>
        /// The program in fingerprint-service mode is the service: it starts when its window
        /// first shows this page, once a local port is set.
        /// </summary>
        private void FpService_Load(object sender, EventArgs e)
        {
            if ((server == null || !server.IsRunning) && SysSettings.Instance.FpLocalPort > 0)
            {
                StartService(SysSettings.Instance.FpLocalPort);
            }
        }

        /// <summary>
        /// The running service, or null.
        /// </summary>
        public static UdpServerClass Server
        {
            get { return server; }
        }

        private void Translate()
        {
            portLabel.Text = Labels.IPPort;
            addressLabel.Text = Labels.IPAddress;
        }

        public override void RefleshStatus()
        {
            base.RefleshStatus();
            bool running = server != null && server.IsRunning;
            addressTextBox.Text = IPAddress.Loopback.ToString();
            portNumericUpDown.Value = Math.Max(portNumericUpDown.Minimum, Math.Min(portNumericUpDown.Maximum,
                running ? server.Port : SysSettings.Instance.FpLocalPort));
            portNumericUpDown.Enabled = !running;
            startButton.Enabled = !running;
            stopButton.Enabled = running;
            clientListBox.Items.Clear();
            if (running)
            {
                foreach (string name in server.ClientNames)
                {
                    clientListBox.Items.Add(name);
                }
            }
            statusLabel.Text = running ? server.Message : string.Empty;
        }

        private void startButton_Click(object sender, EventArgs e)
        {
            int port = (int)portNumericUpDown.Value;
            if (SysSettings.Instance.FpLocalPort != port)
            {
                SysSettings.Instance.FpLocalPort = port;
                SysSettings.Instance.Save();
            }
            StartService(port);
        }

        private void StartService(int port)
        {
            try
            {
                server = new UdpServerClass(IPAddress.Loopback, port);
                server.MessageChanged += server_MessageChanged;
                server.Start();
                ControlMessage = server.Message;
            }
            catch (Exception ex)
            {
                server = null;
                ControlMessage = ex.Message;
            }
            proccessIndex = 0;
            OnMessageChanged(this);
            RefleshStatus();
        }

        private void stopButton_Click(object sender, EventArgs e)
        {
            if (server != null)
            {
                server.Stop();
                ControlMessage = server.Message;
                server.MessageChanged -= server_MessageChanged;
                server = null;
            }
            proccessIndex = 0;
            OnMessageChanged(this);
            RefleshStatus();
        }

        /// <summary>
        /// Raised on the service's thread; the page is updated on its own.
        /// </summary>
        private void server_MessageChanged(object sender, EventArgs e)
        {
            if (IsHandleCreated)
            {
                BeginInvoke(new MethodInvoker(delegate()
                {
                    ControlMessage = ((UdpServerClass)sender).Message;
                    proccessIndex = 0;
                    OnMessageChanged(this);
                    RefleshStatus();
                }));
            }
        }
    }
}
