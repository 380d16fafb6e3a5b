using System;
using System.Drawing;
using System.Windows.Forms;

namespace LORVIRO.GuiderForms
{
    /// <summary>
    /// Base of the set-up wizard pages (Welcome, holiday, shift and segment rules, ...). Each page
    /// is owned by the Guider, shown in the Guider's place while the Guider is hidden, and hands
    /// over to the next or previous page itself (Hide, then Dispose). Closing a page with its
    /// close box ends the wizard and brings the Guider back.
    /// </summary>
    public partial class BaseGuiderForm : LorviroForm
    {
        public BaseGuiderForm()
        {
            InitializeComponent();
        }

        #region Translate interface
        /// <summary>
        /// Pages override this to set their texts and call it first, so the shared settings
        /// (icon, right-to-left for Arabic) are applied before the page's own texts.
        /// </summary>
        protected override void Translate()
        {
            base.Translate();
        }
        #endregion

        /// <summary>
        /// Every page takes the place the Guider had when it was hidden, so stepping through the
        /// wizard does not move the window. Without a saved place the page is centred on screen.
        /// </summary>
        private void BaseGuiderForm_Load(object sender, EventArgs e)
        {
            Guider guider = this.Owner as Guider;
            if (guider != null && (guider.StrictLocation.X > 0 || guider.StrictLocation.Y > 0))
            {
                this.Location = guider.StrictLocation;
            }
            else
            {
                Rectangle area = Screen.PrimaryScreen.WorkingArea;
                this.Location = new Point(area.Left + (area.Width - this.Width) / 2, area.Top + (area.Height - this.Height) / 2);
            }
        }

        /// <summary>
        /// Only a close by the user ends the wizard; a page that hands over hides and disposes
        /// itself, which raises no FormClosing.
        /// </summary>
        private void BaseGuiderForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason != CloseReason.UserClosing) return;
            Guider guider = this.Owner as Guider;
            if (guider != null && !guider.IsDisposed)
            {
                if (this.Left > 0 || this.Top > 0)
                    guider.StrictLocation = this.Location;
                guider.ShowMainGuider();
            }
        }
    }
}
