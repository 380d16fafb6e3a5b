using System;
using System.Windows.Forms;
using LORVIRO.Controls;
using LORVIRO.Res;

namespace LORVIRO.AttForms
{
    /// <summary>
    /// 考勤制度窗体: the attendance-rule window. Its pages are the rule lists (with their rule
    /// settings), the attendance type items, the holidays, and the time segments, shifts and shift
    /// groups; each page saves its own items. The main window shows it from its rule button, and
    /// the scheduling pattern window (ShiftSetting) opens it modally on the segment page to add
    /// shifts, getting itself shown again on return.
    /// </summary>
    public partial class AttRuleForm : BaseForm
    {
        public AttRuleForm()
        {
            InitializeComponent();
            Translate();
        }

        protected override void Translate()
        {
            base.Translate();
            this.Text = Labels.AttRule;
            ruleTabPage.Text = Labels.AttRuleOptions;
            typeItemTabPage.Text = Labels.AttendanceType;
            holidayTabPage.Text = Labels.Holiday;
            segmentTabPage.Text = Labels.AttSegment;
            shiftTabPage.Text = Labels.AttShift;
            shiftGroupTabPage.Text = Labels.AttShiftGroup;
            returnButton.Text = Labels.Return;
        }

        /// <summary>
        /// Opens the window on the time-segment page, where new segments are added; the shift and
        /// shift-group pages are next to it.
        /// </summary>
        public void BindSegment()
        {
            attRuleTabControl.SelectedTab = segmentTabPage;
        }

        private void AttRuleForm_Load(object sender, EventArgs e)
        {
            SetLocation();
        }

        /// <summary>
        /// Back to the owner: the main window, or the scheduling pattern window, which lists the
        /// segments and shifts again when it shows.
        /// </summary>
        private void returnButton_Click(object sender, EventArgs e)
        {
            Return();
        }

        /// <summary>
        /// Closing with the window's close box: BaseForm brings the main window back; a hidden
        /// scheduling pattern window is shown again here.
        /// </summary>
        private void AttRuleForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            ShiftSetting shiftSetting = this.Owner as ShiftSetting;
            if (shiftSetting != null && !shiftSetting.IsDisposed && !shiftSetting.Visible)
            {
                shiftSetting.ShowShiftSetting();
            }
        }
    }
}
