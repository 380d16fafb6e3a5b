using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace LORVIRO
{
    /// <summary>
    /// The start-up splash. The Guider shows it (not modal) while it is hidden and moves on to the
    /// welcome page or the main window from its own LoadGuiderTimer; nothing there closes this
    /// form, so it closes itself after the same span (1200 ms, 2200 ms off Vista) or on a click.
    /// </summary>
    public partial class Logo : Form
    {
        public Logo()
        {
            InitializeComponent();
            Translate();

            if (!Utils.IsVistaOS())
            {
                closeTimer.Interval = 2200;
            }

            // The same OEM logo file the welcome page uses replaces the built-in one when it
            // exists and can be read.
            string logoPath = Application.StartupPath + "\\Images\\Logo";
            if (File.Exists(logoPath))
            {
                try
                {
                    using (FileStream logo = File.Open(logoPath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                    {
                        // A copy, so the image does not depend on the closed stream.
                        using (Image image = Image.FromStream(logo))
                        {
                            logoPictureBox.Image = new Bitmap(image);
                        }
                    }
                }
                catch
                {
                    // The built-in logo stays.
                }
            }
        }

        private void Translate()
        {
            this.Text = Res.Labels.SysName;
            sysNameLabel.Text = Res.Labels.SysName;
            versionLabel.Text = Application.ProductVersion;
        }

        private void Logo_Shown(object sender, EventArgs e)
        {
            closeTimer.Enabled = true;
        }

        private void closeTimer_Tick(object sender, EventArgs e)
        {
            closeTimer.Enabled = false;
            Close();
        }

        private void Logo_Click(object sender, EventArgs e)
        {
            closeTimer.Enabled = false;
            Close();
        }
    }
}
