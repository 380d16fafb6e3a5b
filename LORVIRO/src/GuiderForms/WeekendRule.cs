/*
 * Lets the operator mark which half-days of each week are rest time in the default weekend, as one
 * wizard step between holidays and segments. On load the page copies the default weekend's
 * fourteen half-day flags into matching AM/PM check boxes. The previous-step button returns to the
 * holiday page without saving. The next-step button first writes the boxes back and stores the
 * weekend, and moves on to the segment page only if that succeeds. The loaded weekend is held in a
 * field shared by the load handler and the save method.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using LORVIRO.Entity;

namespace LORVIRO.GuiderForms
{
    /// <summary>
    /// Wizard page: the company's rest half-days, stored in the default weekend (a ticked box is a
    /// half-day off, as in the built-in weekend W000 that has none). Steps: holidays, this page,
    /// segments and shifts.
    /// </summary>
    public partial class WeekendRule : BaseGuiderForm
    {
        public WeekendRule()
        {
            InitializeComponent();
            // Translate must follow InitializeComponent because it writes text into the controls
            // that call creates.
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
            weekendLabel.Text = LORVIRO.Res.Labels.DefaultWeekend;

            monLabel.Text = LORVIRO.Res.Labels.Monday;
            tueLabel.Text = LORVIRO.Res.Labels.Tuesday;
            wedLabel.Text = LORVIRO.Res.Labels.Wednesday;
            thurLabel.Text = LORVIRO.Res.Labels.Thursday;
            friLabel.Text = LORVIRO.Res.Labels.Friday;
            satLabel.Text = LORVIRO.Res.Labels.Saturday;
            sunLabel.Text = LORVIRO.Res.Labels.Sunday;

            // The culture's own AM/PM designators head the two columns.
            DateTimeFormatInfo dtf = CultureInfo.CurrentUICulture.DateTimeFormat;
            // When the culture supplies an empty designator, the literal AM or PM is used so that
            // the column header is never blank.
            amLabel.Text = string.IsNullOrEmpty(dtf.AMDesignator) ? "AM" : dtf.AMDesignator;
            pmLabel.Text = string.IsNullOrEmpty(dtf.PMDesignator) ? "PM" : dtf.PMDesignator;

            this.Text = LORVIRO.Res.Labels.DefaultWeekend;
            GuiderTips.Text = LORVIRO.Res.Labels.DefaultWeekend;
        }
        #endregion

        /// <summary>
        /// The weekend this page edits.
        /// </summary>
        private Weekend CurrentWeekend;

        private void WeekendRule_Load(object sender, EventArgs e)
        {
            CurrentWeekend = Weekend.GetDefaultWeekend();
            // With no default weekend, the boxes keep their designer state, and SaveWeekend later
            // passes through without storing anything.
            if (CurrentWeekend == null)
                return;

            // Each box mirrors the flag of the same name: Monday to Sunday, with morning first and
            // then afternoon.
            monAmCheckBox.Checked = CurrentWeekend.MonAm;
            monPmCheckBox.Checked = CurrentWeekend.MonPm;
            tueAmCheckBox.Checked = CurrentWeekend.TueAm;
            tuePmCheckBox.Checked = CurrentWeekend.TuePm;
            wedAmCheckBox.Checked = CurrentWeekend.WedAm;
            wedPmCheckBox.Checked = CurrentWeekend.WedPm;
            thurAmCheckBox.Checked = CurrentWeekend.ThurAm;
            thurPmCheckBox.Checked = CurrentWeekend.ThurPm;
            friAmCheckBox.Checked = CurrentWeekend.FriAm;
            friPmCheckBox.Checked = CurrentWeekend.FriPm;
            satAmCheckBox.Checked = CurrentWeekend.SatAm;
            satPmCheckBox.Checked = CurrentWeekend.SatPm;
            sunAmCheckBox.Checked = CurrentWeekend.SunAm;
            sunPmCheckBox.Checked = CurrentWeekend.SunPm;
        }

        private void PreviousButton_Click(object sender, EventArgs e)
        {
            (Owner as Guider).ShowHolidayRuleForm();
            // Going back does not save, so ticks changed on this page are dropped when it is
            // disposed.
            this.Hide();
            this.Dispose();
        }

        private void NextButton_Click(object sender, EventArgs e)
        {
            // Saving comes before showing the next page; a false result keeps this page open with
            // its ticks so the operator can try again.
            if (!SaveWeekend())
                return;

            (Owner as Guider).ShowSegmentRuleForm();
            this.Hide();
            this.Dispose();
        }

        /// <summary>
        /// Writes the boxes into the default weekend and stores it under its ID. A failure keeps
        /// the page and its ticks.
        /// </summary>
        private bool SaveWeekend()
        {
            // Nothing was loaded, so there is nothing to write; returning true lets the wizard
            // move on.
            if (CurrentWeekend == null)
                return true;

            // The flags are copied onto the loaded object before Save runs, so the object already
            // holds the new ticks if Save throws; a retry copies them from the boxes again.
            CurrentWeekend.MonAm = monAmCheckBox.Checked;
            CurrentWeekend.MonPm = monPmCheckBox.Checked;
            CurrentWeekend.TueAm = tueAmCheckBox.Checked;
            CurrentWeekend.TuePm = tuePmCheckBox.Checked;
            CurrentWeekend.WedAm = wedAmCheckBox.Checked;
            CurrentWeekend.WedPm = wedPmCheckBox.Checked;
            CurrentWeekend.ThurAm = thurAmCheckBox.Checked;
            CurrentWeekend.ThurPm = thurPmCheckBox.Checked;
            CurrentWeekend.FriAm = friAmCheckBox.Checked;
            CurrentWeekend.FriPm = friPmCheckBox.Checked;
            CurrentWeekend.SatAm = satAmCheckBox.Checked;
            CurrentWeekend.SatPm = satPmCheckBox.Checked;
            CurrentWeekend.SunAm = sunAmCheckBox.Checked;
            CurrentWeekend.SunPm = sunPmCheckBox.Checked;
            try
            {
                CurrentWeekend.Save();
                return true;
            }
            catch (Exception ex)
            {
                // The error is shown and reported as false rather than rethrown, which keeps the
                // wizard on this page.
                Utils.ShowMessage(ex.Message, MessageBoxIcon.Error);
                return false;
            }
        }
    }
}
