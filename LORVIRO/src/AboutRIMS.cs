using System;
using System.Windows.Forms;
using LORVIRO.Res;

namespace LORVIRO
{
    /// <summary>
    /// The About box of the main window (help menu, double click, about picture) and of the
    /// fingerprint service window: the system name and the program version.
    /// </summary>
    public partial class AboutRIMS : LorviroForm
    {
        public AboutRIMS()
        {
            InitializeComponent();
            Translate();
        }

        protected override void Translate()
        {
            base.Translate();
            this.Text = Labels.About;
            sysNameLabel.Text = Labels.SysName;
            versionLabel.Text = Application.ProductName + " " + Application.ProductVersion;
            okButton.Text = Labels.OK;
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
