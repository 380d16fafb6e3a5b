/*
 * A settings panel for software updates: a link and an icon both start a manual update check, and
 * a checkbox stores whether updates are checked at startup. The checkbox starts from the saved
 * setting when the control loads, and each change writes the setting back and saves it.
 */
using System;
using System.Windows.Forms;

namespace LORVIRO.Controls
{
    public partial class SysUpdateUC : UserControl
    {
        public SysUpdateUC()
        {
            InitializeComponent();
            // Runs after InitializeComponent, because the controls must already exist and this
            // replaces the designer's fixed Chinese texts.
            Translate();
        }

        private void Translate()
        {
            checkSysUpdateLink.Text = Res.Labels.CheckForUpdates;
            checkSysUpdateAtStartup.Text = Res.Labels.CheckForUpdatesAtStartup;
        }

        private void checkSysUpdateLink_Click(object sender, EventArgs e)
        {
            Utils.CheckForSysUpdates();
        }

        private void checkSysUpdateAtStartup_CheckedChanged(object sender, EventArgs e)
        {
            Properties.Settings.Default.CheckForUpdatesAtStartup = checkSysUpdateAtStartup.Checked;
            Properties.Settings.Default.Save();
        }

        private void SysUpdateUC_Load(object sender, EventArgs e)
        {
            // When the saved value is true this raises CheckedChanged, which writes the same value
            // back and saves again.
            checkSysUpdateAtStartup.Checked = Properties.Settings.Default.CheckForUpdatesAtStartup;
        }
    }
}
