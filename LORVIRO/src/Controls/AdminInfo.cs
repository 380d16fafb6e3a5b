/*
 * Lets the user change the administrator password kept in SysSettings and open the user permission
 * settings dialog. Apply checks the original password against the stored one, then requires the
 * two new-password boxes to match, and only then stores, saves and clears all three boxes. Cancel
 * only clears the boxes. The link opens the permission dialog only for the Administrator user or
 * an operator whose operable resources include SmUserAuthoritySettings.
 */
using System;
using System.Windows.Forms;
using System.Xml.Serialization;

using LORVIRO.Entity;
using LORVIRO.Res;
using RIMS.Controls;

namespace LORVIRO.Controls
{
    /// <summary>
    /// 系统设置-管理员设置界面
    /// </summary>
    public partial class AdminInfo : UserControl
    {
        public AdminInfo()
        {
            InitializeComponent();
            // Runs after InitializeComponent so the localized Labels texts replace the fixed
            // captions the designer sets; in the other order the designer would overwrite them.
            Translate();
        }

        private void Translate()
        {
            cancelButton.Text = Labels.Cancel;
            applyButton.Text = Labels.Apply;
            oPasswordLabel.Text = Labels.OriginalPassword;
            passwordLabel.Text = Labels.NewPassword;
            confirmPasswordLabel.Text = Labels.ReenterPassword;
            userOperateRightSettingsLinkLabel.Text = Labels.OperateRightSettingsTitle;
        }

        private void applyButton_Click(object sender, EventArgs e)
        {
            string orgPwd=orgPasswordTextBox.Text;
            string pwd = passwordTextBox.Text;
            string pwdCfm=confirmPasswordTextBox.Text;

            //原密码是否正确
            if (!SysSettings.Instance.AdminstratorPassword.Equals(orgPwd))
            {
                // The check is an exact string Equals, so case and spaces count; on failure all
                // boxes keep their text and focus goes back to the original password box.
                Utils.ShowMessage(Messages.WrongOriginalPassword, MessageBoxIcon.Error);
                orgPasswordTextBox.Focus();
                return;
            }

            //密码确认
            if (!pwd.Equals(pwdCfm))
            {
                // Only the two new-password boxes are cleared, so the user retypes both while the
                // correct original password stays. Two empty boxes count as matching, and an empty
                // password is then stored.
                Utils.ShowMessage(Messages.PasswordConfirmFailed, MessageBoxIcon.Information);
                passwordTextBox.Text = string.Empty;
                confirmPasswordTextBox.Text = string.Empty;
                passwordTextBox.Focus();

                return;
            }

            // The value is set in memory first and then written out by Save, after which
            // Guider.IsValid is set.
            SysSettings.Instance.AdminstratorPassword=pwd;
            SysSettings.Instance.Save();
            Guider.IsValid = true;

            Utils.ShowMessage(Messages.OperateSuccess, MessageBoxIcon.Information);
            // Clears all three boxes so no password text stays on screen after success.
            InitUserControls();
        }

        private void InitUserControls()
        {
            orgPasswordTextBox.Text = string.Empty;
            passwordTextBox.Text = string.Empty;
            confirmPasswordTextBox.Text = string.Empty;
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            InitUserControls();
         }

        private void userOperateRightSettingsLinkLabel_Click(object sender, EventArgs e)
        {
            // The Administrator user passes without the resource check.
            if(Guider.Operator != User.Administrator
                && !Guider.OperableResources.Contains(Resource.SmUserAuthoritySettings))
            {
                Utils.ShowInsufficientPermissionsMessage();
                return;
            }

            ShowUserAuthoritySettings();
        }

        private void ShowUserAuthoritySettings()
        {
            // ShowDialog is modal and blocks until the dialog closes.
            SysForms.OperateRightSettings o = new LORVIRO.SysForms.OperateRightSettings();
            o.ShowDialog();
        }
    }
}
