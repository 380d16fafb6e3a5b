/*
 * A wizard step that hosts three tabs of settings controls, one each for segments, shifts and
 * shift groups, and adds only localization and navigation. Previous asks the owning Guider for the
 * weekend-rule step and Next for the add-department step. Each then hides and disposes this form.
 */
using System;
using System.Windows.Forms;

namespace LORVIRO.GuiderForms
{
    public partial class SegmentRule : BaseGuiderForm
    {
        public SegmentRule()
        {
            InitializeComponent();
            // Translate runs after InitializeComponent so the resource texts replace the designer
            // texts on the buttons, tabs, tips and title.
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

            segmentTabPage.Text = LORVIRO.Res.Labels.AttSegment;
            shiftTabPage.Text = LORVIRO.Res.Labels.AttShift;
            shiftGroupTabPage.Text = LORVIRO.Res.Labels.AttShiftGroup;

            GuiderTips.Text = LORVIRO.Res.Labels.SegmentRuleGuiderTips;
            this.Text = LORVIRO.Res.Labels.SetSegmentRule;
        }
        #endregion
        private void PreviousButton_Click(object sender, EventArgs e)
        {
            (Owner as Guider).ShowWeekendRuleForm();
            // The form is disposed right after the owner shows the other step, so this instance is
            // never reused.
            this.Hide();
            this.Dispose();
        }

        private void NextButton_Click(object sender, System.EventArgs e)
        {
            (Owner as Guider).ShowAddDeptForm();
            this.Hide();
            this.Dispose();
        }
    }
}
