/*
 * A wizard step for managing holidays: a combo box lists the holidays in Holiday.Holidays, two
 * pickers show the selected holiday's begin and end dates, and the toolstrip adds, edits, saves,
 * cancels or deletes one. CurrentHoliday is the shared state. BindHoliday points it at an entry of
 * Holiday.Holidays, InitEditItems replaces it with a new Holiday marked IsNew, and
 * SetCurrentHolidayInfo copies the form fields into it before Save. After a successful Save, a
 * confirmed Delete or a Cancel, BindHolidayList rebuilds the combo, makes it selection-only,
 * disables the pickers and selects the first entry. Previous and Next ask the owning Guider to
 * show the neighbouring step, then hide and dispose this form.
 */
using LORVIRO.Controls;
using LORVIRO.Entity;

namespace LORVIRO.GuiderForms
{
    public partial class HolidayRule : BaseGuiderForm
    {
        public HolidayRule()
        {
            InitializeComponent();

            // Translate runs after InitializeComponent so the localized texts replace the
            // designer's defaults. BindEvent wires the toolstrip handlers once, in the
            // constructor, rather than on Load.
            Translate();
            BindEvent();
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
            holiadyLabel.Text = LORVIRO.Res.Labels.Holiday;
            startLabel.Text = LORVIRO.Res.Labels.StartDate;
            endLabel.Text = LORVIRO.Res.Labels.EndDate;

            this.Text = LORVIRO.Res.Messages.GuiderHolidayTitle;
            GuiderTips.Text = LORVIRO.Res.Messages.GuiderHolidayText;

            // The resource format replaces the designer's month-day pattern, so the pickers
            // display only month and day even though Value still holds a full date.
            beginDateTimePicker.CustomFormat = LORVIRO.Res.Att.MonthDayFormat;
            endDateTimePicker.CustomFormat = LORVIRO.Res.Att.MonthDayFormat;
        }
        #endregion

        private void PreviousButton_Click(object sender, System.EventArgs e)
        {
            (Owner as Guider).ShowCompanyAttRuleForm();

            this.Hide();
            this.Dispose();
        }

        #region Event
        /// <summary>
        /// 绑定界面事件
        /// </summary>
        private void BindEvent()
        {
            // The designer wires only the combo box, the Previous and Next buttons and Load, so
            // the CmdToolStrip buttons are hooked up here.
            cmdToolStrip.AddCmd.Click += new System.EventHandler(AddCmd_Click);
            cmdToolStrip.EditCmd.Click += new System.EventHandler(EditCmd_Click);
            cmdToolStrip.CancelCmd.Click += new System.EventHandler(CancelCmd_Click);
            cmdToolStrip.SaveCmd.Click += new System.EventHandler(SaveCmd_Click);
            cmdToolStrip.DelCmd.Click += new System.EventHandler(DelCmd_Click);
        }

        private void DelCmd_Click(object sender, System.EventArgs e)
        {
            DelHoliday();
        }

        private void SaveCmd_Click(object sender, System.EventArgs e)
        {
            SaveHoliday();
        }

        private void CancelCmd_Click(object sender, System.EventArgs e)
        {
            BindHolidayList();
        }

        private void EditCmd_Click(object sender, System.EventArgs e)
        {
            // Edit keeps the selected list entry as CurrentHoliday but clears IsNew so Save treats
            // it as existing. Clearing the items and switching to DropDown turns the combo into a
            // free-text box holding the current name, which SetCurrentHolidayInfo later reads back
            // as the name.
            CurrentHoliday.IsNew = false;
            EnableEditItems(true);
            holidaysComboBox.Items.Clear();
            holidaysComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            holidaysComboBox.Text = CurrentHoliday.Name;
        }

        private void AddCmd_Click(object sender, System.EventArgs e)
        {
            // Add starts from a fresh Holiday marked new, with both dates set to now and the combo
            // text empty.
            InitEditItems();
            EnableEditItems(true);
        }
        #endregion

        #region Server
        /// <summary>
        /// Holiday class
        /// </summary>
        private Holiday CurrentHoliday;

        /// <summary>
        /// Delete holidays
        /// </summary>
        private void DelHoliday()
        {
            // The holiday is deleted and the list rebound only when the confirmation returns OK;
            // any other answer changes nothing.
            System.Windows.Forms.DialogResult rst = Utils.ShowDelAlertMessage();
            if (rst == System.Windows.Forms.DialogResult.OK)
            {
                CurrentHoliday.Delete();

                BindHolidayList();
            }
        }

        /// <summary>
        /// Save customized holidays
        /// </summary>
        private void SaveHoliday()
        {
            // The form values are copied into CurrentHoliday before the try block, so they stay on
            // it even when Save throws.
            SetCurrentHolidayInfo();
            try
            {
                CurrentHoliday.Save();

                BindHolidayList();
            }
            catch (System.Exception ex)
            {
                // On failure the list is not rebound, so the entered values stay on screen for
                // another attempt; only the toolstrip returns to its Add state.
                this.cmdToolStrip.SetCommandState(LORVIRO.Controls.CmdToolStrip.CmdState.Add);
                Utils.ShowMessage(ex.Message, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }



        /// <summary>
        /// Set the holiday information in the current form to the current holiday
        /// </summary>
        private void SetCurrentHolidayInfo()
        {
            // The name is trimmed, so "  New Year " is stored as "New Year". In DropDown mode,
            // Text is whatever the user typed.
            CurrentHoliday.Name = holidaysComboBox.Text.Trim();
            CurrentHoliday.BeginDate = beginDateTimePicker.Value;
            CurrentHoliday.EndDate = endDateTimePicker.Value;
        }

        /// <summary>
        /// Operational interface initialization
        /// </summary>
        /// <param name="enable">true:Editable</param>   
        private void EnableEditItems(bool enable)
        {
            // Only the pickers are toggled here; whether the combo box can be edited is set
            // separately through its DropDownStyle.
            beginDateTimePicker.Enabled = enable;
            endDateTimePicker.Enabled = enable;
        }

        /// <summary>
        /// Operational interface initialization
        /// </summary>
        private void InitEditItems()
        {
            holidaysComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            holidaysComboBox.Items.Clear();
            holidaysComboBox.Text = string.Empty;

            // Both pickers start at the current date and time, and the new holiday takes its dates
            // from the pickers so the two agree.
            beginDateTimePicker.Value = System.DateTime.Now;
            endDateTimePicker.Value = System.DateTime.Now;

            CurrentHoliday = new Holiday();
            CurrentHoliday.IsNew = true;
            CurrentHoliday.BeginDate = this.beginDateTimePicker.Value;
            CurrentHoliday.EndDate = this.endDateTimePicker.Value;
        }
        #endregion

        private void NextButton_Click(object sender, System.EventArgs e)
        {
            (Owner as Guider).ShowWeekendRuleForm();

            this.Hide();
            this.Dispose();
        }

        private void HolidayRule_Load(object sender, System.EventArgs e)
        {
            // The toolstrip starts in Normal state; when at least one holiday exists, BindHoliday
            // switches it to Select.
            cmdToolStrip.SetCommandState(LORVIRO.Controls.CmdToolStrip.CmdState.Normal);

            BindHolidayList();
        }

        /// <summary>
        /// 绑定节日列表
        /// </summary>
        private void BindHolidayList()
        {
            this.holidaysComboBox.Items.Clear();
            // The combo items are the names in Holiday.Holidays order, so BindHoliday uses a combo
            // index directly as an index into that list.
            System.Collections.Generic.List<Holiday> mHolidayList = LORVIRO.Entity.Holiday.Holidays;

            System.Collections.Generic.List<string> holidayList = new System.Collections.Generic.List<string>();
            foreach (Holiday mHoliday in mHolidayList)
            {
                holidayList.Add(mHoliday.Name);
            }
            this.holidaysComboBox.Items.AddRange(holidayList.ToArray());
            // DropDownList makes the combo selection-only again after Add or Edit switched it to
            // free text.
            this.holidaysComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            EnableEditItems(false);

            // With no holidays, nothing is selected and CurrentHoliday keeps its previous value.
            // Setting SelectedIndex from -1 to 0 raises SelectedIndexChanged, which binds once,
            // and the explicit call binds again.
            if (holidayList.Count > 0)
            {
                this.holidaysComboBox.SelectedIndex = 0;
                BindHoliday(this.holidaysComboBox.SelectedIndex);
            }
        }

        /// <summary>
        /// Bind holidays
        /// </summary>
        /// <param name="i">Selected Index</param>
        private void BindHoliday(int i)
        {
            // The index must be valid for Holiday.Holidays; BindHolidayList and the combo handler
            // rely on the combo order matching that list.
            CurrentHoliday = Holiday.Holidays[i];

            this.beginDateTimePicker.Value = CurrentHoliday.BeginDate;
            this.endDateTimePicker.Value = CurrentHoliday.EndDate;
            this.cmdToolStrip.SetCommandState(LORVIRO.Controls.CmdToolStrip.CmdState.Select);
            EnableEditItems(false);
        }

        private void holidaysComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // The handler returns early when no holidays exist, so an empty list is never indexed.
            if (Holiday.Holidays.Count == 0) return;
            BindHoliday(this.holidaysComboBox.SelectedIndex);
        }
    }
}
