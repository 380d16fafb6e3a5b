using System;
using System.Windows.Forms;

namespace LORVIRO.GuiderForms
{
    /// <summary>
    /// Wizard page: the company's default attendance rule list (R001), edited with the same rule
    /// settings control as the attendance-rule window. Steps: company information, this page,
    /// holidays.
    /// </summary>
    public partial class CompanyAttRule : BaseGuiderForm
    {
        public CompanyAttRule()
        {
            InitializeComponent();
            Translate();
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
            ruleLabel.Text = LORVIRO.Res.Labels.DefaultAttRule;

            this.Text = LORVIRO.Res.Messages.GuiderCompanyRuleTitle;
            GuiderTips.Text = LORVIRO.Res.Messages.GuiderCompanyRuleText;
        }
        #endregion

        private void CompanyAttRule_Load(object sender, EventArgs e)
        {
            // The stored default list is shown (made when missing) and can be edited at once.
            attRuleSettings.BindRules();
            attRuleSettings.EnableEditControls(true);
        }

        private void PreviousButton_Click(object sender, EventArgs e)
        {
            (Owner as Guider).ShowCompanyInfoForm();
            this.Hide();
            this.Dispose();
        }

        private void NextButton_Click(object sender, EventArgs e)
        {
            try
            {
                // Saved as the default list R001.
                attRuleSettings.SaveRuleList();
            }
            catch (Exception ex)
            {
                // The page stays, with the entered values, for another attempt.
                Utils.ShowMessage(ex.Message, MessageBoxIcon.Error);
                return;
            }

            (Owner as Guider).ShowHolidayRuleForm();
            this.Hide();
            this.Dispose();
        }
    }
}
