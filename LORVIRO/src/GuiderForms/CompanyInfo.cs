using System;
using System.Windows.Forms;
using LORVIRO.Entity;

namespace LORVIRO.GuiderForms
{
    /// <summary>
    /// Wizard page: the company name, which the tray balloons and the monitor windows show as
    /// their title. Steps: administrator password, this page, company attendance rule.
    /// </summary>
    public partial class CompanyInfo : BaseGuiderForm
    {
        public CompanyInfo()
        {
            InitializeComponent();
            Translate();
            companyNameTextBox.Text = SysSettings.Instance.CompanyName;
        }

        #region Translate interface
        /// <summary>
        /// Multi-language support, translation of interface
        /// </summary>
        protected override void Translate()
        {
            base.Translate();
            PreviousButton.Text = LORVIRO.Res.Labels.PreviousStep;
            NextButton.Text = LORVIRO.Res.Labels.NextStep;
            companyNameLabel.Text = LORVIRO.Res.Labels.CompanyInfo;

            this.Text = LORVIRO.Res.Messages.GuiderCompanyInfoTitle;
            GuiderTips.Text = LORVIRO.Res.Messages.GuiderCompanyInfoText;
        }
        #endregion

        private void PreviousButton_Click(object sender, EventArgs e)
        {
            (Owner as Guider).ShowAdminPasswordGuider();
            this.Hide();
            this.Dispose();
        }

        private void NextButton_Click(object sender, EventArgs e)
        {
            if (!SaveCompanyInfo())
                return;

            (Owner as Guider).ShowCompanyAttRuleForm();
            this.Hide();
            this.Dispose();
        }

        /// <summary>
        /// The name is stored trimmed; an empty name is allowed (the captions then show none).
        /// </summary>
        private bool SaveCompanyInfo()
        {
            string name = companyNameTextBox.Text.Trim();
            if (name == (SysSettings.Instance.CompanyName ?? string.Empty))
                return true;
            try
            {
                SysSettings.Instance.CompanyName = name;
                SysSettings.Instance.Save();
                return true;
            }
            catch (Exception ex)
            {
                Utils.ShowMessage(ex.Message, MessageBoxIcon.Error);
                return false;
            }
        }
    }
}
