/*
 * A base form that sets the icon, mirrors its layout when the UI language is Arabic and swaps in
 * an OEM background file if one exists. When it is first shown, it strips a "RAMS" marker from the
 * title. Translate repeats the icon and mirroring steps for subclasses to override, and
 * SetControlsRightToLeftLayout applies mirroring down the control tree.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Threading;

namespace LORVIRO
{
    public partial class LorviroForm : Form
    {
        public LorviroForm()
        {
            InitializeComponent();

            this.Icon = Res.Images.realand_neutral_icon;

            //RTL/LTR
            string CultureName_temp = Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName;

            

            // Only the two-letter code "ar" turns on mirroring; every other culture keeps the
            // designer's left-to-right layout.
            if (CultureName_temp.Equals("ar"))
            {
                this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
                this.RightToLeftLayout = true;
                // Controls with their own RightToLeftLayout property don't take it from the form,
                // so it is set on each of them.
                SetControlsRightToLeftLayout(this.Controls, true);
            }

            //背景OEM可定制
            string localBackgroundPath = Application.StartupPath + @"\Images\OEM\background";

            // With no file, the designer's lorviro_bg2 stays; a failed load falls back to the same
            // image.
            if (System.IO.File.Exists(localBackgroundPath))
            {
                try
                {
                    // The share flags let other processes read, write or delete the file while it
                    // is open; Image.FromStream needs the stream kept open as long as the image is
                    // used.
                    System.IO.FileStream FileStream = new System.IO.FileStream(localBackgroundPath, System.IO.FileMode.Open,
                                                                                                System.IO.FileAccess.Read,
                                                                                                System.IO.FileShare.Read | System.IO.FileShare.Write | System.IO.FileShare.Delete);
                    this.BackgroundImage = System.Drawing.Image.FromStream(FileStream);
                }
                catch
                {
                    this.BackgroundImage = Properties.Resources.lorviro_bg2;
                }
            }
        }




        private void LorviroForm_Shown(object sender, EventArgs e)
        {
            // For example, "Settings - RAMS" becomes "Settings".
            this.Text = this.Text.Replace(" - RAMS", string.Empty);
            // A bare "RAMS" is removed only when no " - " separator is left, so "Log - Device
            // RAMS" keeps it.
            if (this.Text.IndexOf(" - ") < 0)
            {
                this.Text = this.Text.Replace("RAMS", string.Empty);
            }
        }

        /// <summary>
        /// Subclasses can override this to add their own localized texts.
        /// </summary>
        protected virtual void Translate()
        {
            this.Icon = Res.Images.realand_neutral_icon;

            //RTL/LTR
            string CultureName_temp = Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName;

            if (CultureName_temp.Equals("ar"))
            {
                this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
                this.RightToLeftLayout = true;
                SetControlsRightToLeftLayout(this.Controls, true);
            }
        }

        protected void SetControlsRightToLeftLayout(Control.ControlCollection controls, bool value)
        {
            foreach (Control con in controls)
            {
                // Only these six types get the property; every other control is only searched for
                // children.
                if (con is DateTimePicker) (con as DateTimePicker).RightToLeftLayout = value;
                else if (con is ListView) (con as ListView).RightToLeftLayout = value;
                else if (con is ProgressBar) (con as ProgressBar).RightToLeftLayout = value;
                else if (con is TabControl) (con as TabControl).RightToLeftLayout = value;
                else if (con is TrackBar) (con as TrackBar).RightToLeftLayout = value;
                else if (con is TreeView) (con as TreeView).RightToLeftLayout = value;
                // A TreeView's children are skipped; any other control with children is walked
                // recursively, so nested panels and tab pages are reached.
                if (!(con is TreeView))
                {
                    if (con.Controls.Count > 0) SetControlsRightToLeftLayout(con.Controls, value);
                }
            }
        }
    }
}
