using System;
using System.Windows.Forms;
using LORVIRO.Entity;

namespace LORVIRO.GuiderForms
{
    /// <summary>
    /// Wizard page after the welcome page: sets the administrator password. Left empty, no log-in
    /// is asked at start. The welcome page is shown once only, so this page has no previous step.
    /// </summary>
    public partial class AdminPasswordForm : BaseGuiderForm
    {
        public AdminPasswordForm()
        {
            InitializeComponent();
            Translate();

            // The original password is asked for only when one is already set, as on the
            // administrator settings page, so the wizard cannot be used to take the password over.
            bool hasPassword = !string.IsNullOrEmpty(SysSettings.Instance.AdminstratorPassword);
            orgPasswordLabel.Visible = hasPassword;
            orgPasswordTextBox.Visible = hasPassword;
        }

        #region Translate interface
        /// <summary>
        /// Multi-language support, translation of interface
        /// </summary>
        protected override void Translate()
        {
            base.Translate();
            NextButton.Text = LORVIRO.Res.Labels.NextStep;
            orgPasswordLabel.Text = LORVIRO.Res.Labels.OriginalPassword;
            passwordLabel.Text = LORVIRO.Res.Labels.NewPassword;
            confirmPasswordLabel.Text = LORVIRO.Res.Labels.ReenterPassword;

            this.Text = LORVIRO.Res.Messages.GuiderAdminPasswordTitle;
            GuiderTips.Text = LORVIRO.Res.Messages.GuiderAdminPasswordText;
        }
        #endregion

        private void NextButton_Click(object sender, EventArgs e)
        {
            if (!SavePassword())
                return;

            (Owner as Guider).ShowCompanyInfoForm();
            this.Hide();
            this.Dispose();
        }

        /// <summary>
        /// The checks of the administrator settings page: the original password (when one is set)
        /// must match exactly, and the two new entries must match. Whoever sets the password here
        /// is the administrator, so the session counts as logged in, as after a change there.
        /// </summary>
        private bool SavePassword()
        {
            string stored = SysSettings.Instance.AdminstratorPassword ?? string.Empty;
            string pwd = passwordTextBox.Text;
            string pwdCfm = confirmPasswordTextBox.Text;

            if (stored.Length > 0 && !stored.Equals(orgPasswordTextBox.Text))
            {
                Utils.ShowMessage(LORVIRO.Res.Messages.WrongOriginalPassword, MessageBoxIcon.Error);
                orgPasswordTextBox.Focus();
                return false;
            }

            if (!pwd.Equals(pwdCfm))
            {
                Utils.ShowMessage(LORVIRO.Res.Messages.PasswordConfirmFailed, MessageBoxIcon.Information);
                passwordTextBox.Text = string.Empty;
                confirmPasswordTextBox.Text = string.Empty;
                passwordTextBox.Focus();
                return false;
            }

            try
            {
                if (!stored.Equals(pwd))
                {
                    SysSettings.Instance.AdminstratorPassword = pwd;
                    SysSettings.Instance.Save();
                }
            }
            catch (Exception ex)
            {
                Utils.ShowMessage(ex.Message, MessageBoxIcon.Error);
                return false;
            }

            if (pwd.Length > 0)
            {
                Guider.Operator = User.Administrator;
                Guider.IsValid = true;
            }
            return true;
        }
    }
}
