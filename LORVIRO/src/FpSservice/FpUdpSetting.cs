/*
 * Edits the fingerprint service's UDP settings on a page of the service window. The constructor
 * and every RefleshStatus fill the controls from SysSettings and appSettings through BindSettings,
 * clamping each number into its box's range. The save button writes the values back and reports
 * the outcome through ControlMessage and MessageChanged.
 */
using System;
using System.Net;
using System.Windows.Forms;
using LORVIRO.Res;
using LORVIRO.Entity;

namespace LORVIRO.FpSservice
{
    /// <summary>
    /// The UDP page: the fingerprint service's address and port, the local port (the service
    /// listens on it, the enrolment client on it plus 10), the reply time-out, and whether the
    /// enrolment page keeps users and templates on the service over UDP
    /// (fpServiceProvider = UdpAttProvider).
    /// </summary>
    public partial class FpUdpSetting : FpServiceBase
    {
        public FpUdpSetting()
        {
            InitializeComponent();
            Translate();
            BindSettings();
        }

        private void Translate()
        {
            serverIpLabel.Text = Labels.IPAddress;
            serverPortLabel.Text = Labels.IPPort;
            saveButton.Text = Labels.Save;
        }

        public override void RefleshStatus()
        {
            base.RefleshStatus();
            BindSettings();
        }

        /// <summary>
        /// Setting NumericUpDown.Value outside Minimum..Maximum throws, so stored values are
        /// clamped first; e.g. a FpLocalPort of 0 shows as 1, and 65530 shows as 65525.
        /// </summary>
        private static decimal InRange(NumericUpDown box, int value)
        {
            return Math.Max(box.Minimum, Math.Min(box.Maximum, value));
        }

        private void BindSettings()
        {
            SysSettings settings = SysSettings.Instance;
            // No stored address shows the loopback address.
            serverIpTextBox.Text = string.IsNullOrEmpty(settings.FpServerIp) ? IPAddress.Loopback.ToString() : settings.FpServerIp;
            serverPortNumericUpDown.Value = InRange(serverPortNumericUpDown, settings.FpServerPort);
            localPortNumericUpDown.Value = InRange(localPortNumericUpDown, settings.FpLocalPort);
            outTimeNumericUpDown.Value = InRange(outTimeNumericUpDown, UdpOutTime);
            udpProviderCheckBox.Checked = CurrentFpProvider == FpProviders.UdpAttProvider;
        }

        private void saveButton_Click(object sender, EventArgs e)
        {
            IPAddress address;
            // Text that is not an IP address stops the save before anything is written; a parsed
            // address is stored in its IPAddress.ToString form.
            if (!IPAddress.TryParse(serverIpTextBox.Text.Trim(), out address))
            {
                Utils.ShowMessage(string.Format(Messages.ErrItemEmpty, Labels.IPAddress), MessageBoxIcon.Error);
                return;
            }
            try
            {
                SysSettings settings = SysSettings.Instance;
                settings.FpServerIp = address.ToString();
                settings.FpServerPort = (int)serverPortNumericUpDown.Value;
                settings.FpLocalPort = (int)localPortNumericUpDown.Value;
                settings.Save();
                LORVIRO.DAL.Utils.SaveSettings("fpUdpOutTime", ((int)outTimeNumericUpDown.Value).ToString());
                // Unchecking resets the provider to AccessAttProvider only when it was
                // UdpAttProvider, so any other stored provider is kept.
                if (udpProviderCheckBox.Checked)
                {
                    LORVIRO.DAL.Utils.SaveSettings("fpServiceProvider", FpProviders.UdpAttProvider.ToString());
                }
                else if (CurrentFpProvider == FpProviders.UdpAttProvider)
                {
                    LORVIRO.DAL.Utils.SaveSettings("fpServiceProvider", FpProviders.AccessAttProvider.ToString());
                }
                ControlMessage = Messages.OperateSuccess;
            }
            catch (Exception ex)
            {
                // Writes done before the failing step stay saved; only the error text is shown.
                ControlMessage = ex.Message;
            }
            proccessIndex = 0;
            OnMessageChanged(this);
        }
    }
}
