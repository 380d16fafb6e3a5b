using System;
using System.Drawing;
using System.Windows.Forms;

using AForge.Video;
using AForge.Video.DirectShow;

using LORVIRO.Controls;
using LORVIRO.Res;

namespace LORVIRO.UserForms
{
    /// <summary>
    /// Takes a user's photo with a camera: the chosen camera's picture runs live, Capture freezes
    /// the current frame into the preview, OK hands it to the caller in ResultImage. Closing
    /// without OK leaves ResultImage null.
    /// </summary>
    public partial class CaptureImageForm : BaseForm
    {
        private FilterInfoCollection videoDevices;

        /// <summary>
        /// The captured picture after OK; null when the window was closed without one.
        /// </summary>
        public Bitmap ResultImage = null;

        /// <summary>
        /// The frame shown in the preview, not yet accepted.
        /// </summary>
        private Bitmap capturedImage = null;

        public CaptureImageForm()
        {
            InitializeComponent();
            Translate();
        }

        protected override void Translate()
        {
            base.Translate();
            Text = Labels.CaptureImage;
            cameraLabel.Text = Labels.CameraDevice;
            captureButton.Text = Labels.CaptureImage;
            okButton.Text = Labels.OK;
            cancelButton.Text = Labels.Cancel;
        }

        /// <summary>
        /// Lists the cameras; without any, the list shows "no capture devices" and capture stays
        /// off.
        /// </summary>
        private void LoadCameras()
        {
            camerasComboBox.Items.Clear();
            videoDevices = new FilterInfoCollection(FilterCategory.VideoInputDevice);
            if (videoDevices.Count > 0)
            {
                foreach (FilterInfo device in videoDevices)
                {
                    camerasComboBox.Items.Add(device.Name);
                }
            }
            else
            {
                camerasComboBox.Items.Add(Labels.NoCaptureDevices);
                videoDevices = null;
            }
            captureButton.Enabled = videoDevices != null;
        }

        private void CaptureImageForm_Shown(object sender, EventArgs e)
        {
            LoadCameras();
            // Selecting the first entry opens that camera.
            camerasComboBox.SelectedIndex = 0;
        }

        private void camerasComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (videoDevices != null && camerasComboBox.SelectedIndex >= 0 && camerasComboBox.SelectedIndex < videoDevices.Count)
            {
                OpenVideoSource(new VideoCaptureDevice(videoDevices[camerasComboBox.SelectedIndex].MonikerString));
            }
        }

        private void OpenVideoSource(IVideoSource source)
        {
            Cursor = Cursors.WaitCursor;
            DeviceForms.MonitorVForm.CloseCurrentVideoSource(videoSourcePlayer);
            videoSourcePlayer.VideoSource = source;
            videoSourcePlayer.Start();
            Cursor = Cursors.Default;
        }

        private void captureButton_Click(object sender, EventArgs e)
        {
            if (videoSourcePlayer.VideoSource == null)
                return;
            Bitmap frame = videoSourcePlayer.GetCurrentVideoFrame();
            if (frame == null)
                return;
            if (capturedImage != null)
            {
                capturePictureBox.Image = null;
                capturedImage.Dispose();
            }
            capturedImage = frame;
            capturePictureBox.Image = capturedImage;
            okButton.Enabled = true;
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            if (capturedImage == null)
                return;
            ResultImage = capturedImage;
            // The caller owns the picture now.
            capturedImage = null;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void CaptureImageForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            DeviceForms.MonitorVForm.CloseCurrentVideoSource(videoSourcePlayer);
            if (capturedImage != null)
            {
                capturePictureBox.Image = null;
                capturedImage.Dispose();
                capturedImage = null;
            }
        }
    }
}
