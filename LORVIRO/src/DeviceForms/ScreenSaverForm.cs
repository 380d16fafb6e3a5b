using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace LORVIRO.DeviceForms
{
    /// <summary>
    /// The monitor windows' screen saver: a full-screen black window that shows the pictures
    /// chosen in the monitor settings (Images\MonitorScreenSaverImage) one after another, with
    /// the screen-saver text scrolling across the bottom. Moving the mouse, clicking or pressing
    /// a key hides it again and clears IsShow; the monitor window's timer shows it again later.
    /// </summary>
    public partial class ScreenSaverForm : Form
    {
        /// <summary>
        /// Pixels the mouse must move before the saver hides (a window that appears under a
        /// resting mouse gets a move event too).
        /// </summary>
        private const int MouseTolerance = 4;

        /// <summary>
        /// True while the saver is shown; set by the monitor window when it shows it.
        /// </summary>
        public bool IsShow = false;

        private readonly List<string> imageFiles = new List<string>();

        private int imageIndex = -1;

        private Point? mouseStart = null;

        private bool cursorHidden = false;

        public ScreenSaverForm(string info)
        {
            InitializeComponent();
            infoLabel.Text = info ?? string.Empty;
            Text = Res.Labels.ScreenSaver;
        }

        /// <summary>
        /// The folder the monitor settings copy the screen-saver pictures to.
        /// </summary>
        public static string ImageDirectory
        {
            get { return string.Format("{0}\\Images\\MonitorScreenSaverImage", Application.StartupPath); }
        }

        private void LoadImageFiles()
        {
            imageFiles.Clear();
            if (!Directory.Exists(ImageDirectory))
                return;
            foreach (string file in Directory.GetFiles(ImageDirectory))
            {
                string extension = Path.GetExtension(file).ToLowerInvariant();
                if (extension == ".jpg" || extension == ".jpeg" || extension == ".png" || extension == ".bmp" || extension == ".gif")
                {
                    imageFiles.Add(file);
                }
            }
            imageFiles.Sort(StringComparer.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Shows the next picture (a copy, so the file stays free); unreadable files are skipped.
        /// </summary>
        private void ShowNextImage()
        {
            for (int tries = 0; tries < imageFiles.Count; tries++)
            {
                imageIndex = (imageIndex + 1) % imageFiles.Count;
                try
                {
                    using (FileStream stream = File.Open(imageFiles[imageIndex], FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                    {
                        using (Image image = Image.FromStream(stream))
                        {
                            Image old = imagePictureBox.Image;
                            imagePictureBox.Image = new Bitmap(image);
                            if (old != null)
                                old.Dispose();
                        }
                    }
                    return;
                }
                catch (Exception ex)
                {
                    Utils.ExceptionManage(ex);
                }
            }
        }

        private void ScreenSaverForm_VisibleChanged(object sender, EventArgs e)
        {
            if (Visible)
            {
                mouseStart = null;
                WindowState = FormWindowState.Maximized;
                LoadImageFiles();
                imageIndex = -1;
                ShowNextImage();
                infoLabel.Left = ClientSize.Width;
                imageTimer.Enabled = imageFiles.Count > 1;
                scrollTimer.Enabled = infoLabel.Text.Length > 0;
                if (!cursorHidden)
                {
                    Cursor.Hide();
                    cursorHidden = true;
                }
            }
            else
            {
                imageTimer.Enabled = false;
                scrollTimer.Enabled = false;
                wakeTimer.Enabled = false;
                if (cursorHidden)
                {
                    Cursor.Show();
                    cursorHidden = false;
                }
            }
        }

        /// <summary>
        /// The monitor window disables a saver that has been shown for a whole further interval.
        /// A disabled window gets no mouse or key events, so the pictures stop and the mouse
        /// position is watched instead; moving the mouse still ends the saver.
        /// </summary>
        private void ScreenSaverForm_EnabledChanged(object sender, EventArgs e)
        {
            if (!Enabled && Visible)
            {
                imageTimer.Enabled = false;
                scrollTimer.Enabled = false;
                mouseStart = Control.MousePosition;
                wakeTimer.Enabled = true;
            }
            else
            {
                wakeTimer.Enabled = false;
            }
        }

        private void wakeTimer_Tick(object sender, EventArgs e)
        {
            Point position = Control.MousePosition;
            if (mouseStart == null)
            {
                mouseStart = position;
                return;
            }
            if (Math.Abs(position.X - mouseStart.Value.X) > MouseTolerance
                || Math.Abs(position.Y - mouseStart.Value.Y) > MouseTolerance)
            {
                wakeTimer.Enabled = false;
                Enabled = true;
                CloseScreenSaver();
            }
        }

        private void imageTimer_Tick(object sender, EventArgs e)
        {
            ShowNextImage();
        }

        /// <summary>
        /// Moves the text leftwards and lets it come in again from the right edge.
        /// </summary>
        private void scrollTimer_Tick(object sender, EventArgs e)
        {
            infoLabel.Left -= 3;
            if (infoLabel.Right < 0)
            {
                infoLabel.Left = ClientSize.Width;
            }
        }

        private void CloseScreenSaver()
        {
            IsShow = false;
            Hide();
        }

        private void ScreenSaver_MouseMove(object sender, MouseEventArgs e)
        {
            Point position = Control.MousePosition;
            if (mouseStart == null)
            {
                mouseStart = position;
                return;
            }
            if (Math.Abs(position.X - mouseStart.Value.X) > MouseTolerance
                || Math.Abs(position.Y - mouseStart.Value.Y) > MouseTolerance)
            {
                CloseScreenSaver();
            }
        }

        private void ScreenSaver_MouseDown(object sender, MouseEventArgs e)
        {
            CloseScreenSaver();
        }

        private void ScreenSaverForm_KeyDown(object sender, KeyEventArgs e)
        {
            CloseScreenSaver();
        }

        /// <summary>
        /// Closing by the user (Alt+F4) only hides it; the monitor window keeps the instance.
        /// </summary>
        private void ScreenSaverForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing && IsShow)
            {
                e.Cancel = true;
                CloseScreenSaver();
            }
        }
    }
}
