using System.Windows.Forms;

namespace LORVIRO.DeviceForms
{
    /// <summary>
    /// Summary shown beside the device buttons when there are more than five devices: the text of
    /// the device last updated, and how many devices are online, offline and unknown. DeviceForm
    /// sets the values; the control only shows them.
    /// </summary>
    public partial class SearchDeviceButtonInfoControl : UserControl
    {
        private int onlineCount;
        private int offlineCount;
        private int unknowCount;

        public SearchDeviceButtonInfoControl()
        {
            InitializeComponent();
            Translate();
            ShowCounts();
        }

        private void Translate()
        {
            infoToolTip.SetToolTip(onlinePictureBox, Res.Labels.Device);
            infoToolTip.SetToolTip(offlinePictureBox, Res.Labels.Offline);
            infoToolTip.SetToolTip(unknowPictureBox, Res.Labels.Unknown);
        }

        /// <summary>
        /// The button text of the device last changed, e.g. "Lobby#3".
        /// </summary>
        public string CurrentDeviceInfo
        {
            get { return currentDeviceLabel.Text; }
            set
            {
                currentDeviceLabel.Text = value;
                infoToolTip.SetToolTip(currentDeviceLabel, value);
            }
        }

        /// <summary>
        /// Devices online or busy.
        /// </summary>
        public int OnlineCount
        {
            get { return onlineCount; }
            set
            {
                onlineCount = value;
                ShowCounts();
            }
        }

        /// <summary>
        /// Devices tried and not reached.
        /// </summary>
        public int OfflineCount
        {
            get { return offlineCount; }
            set
            {
                offlineCount = value;
                ShowCounts();
            }
        }

        /// <summary>
        /// Devices never tried.
        /// </summary>
        public int UnknowCount
        {
            get { return unknowCount; }
            set
            {
                unknowCount = value;
                ShowCounts();
            }
        }

        private void ShowCounts()
        {
            onlineCountLabel.Text = onlineCount.ToString();
            offlineCountLabel.Text = offlineCount.ToString();
            unknowCountLabel.Text = unknowCount.ToString();
        }
    }
}
