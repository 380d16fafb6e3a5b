/*
 * Edits the holiday list, where each holiday has a name plus begin and end dates shown as month
 * and day. While browsing, the combo box is a read-only DropDownList of the names in
 * Holiday.Holidays and the date pickers are disabled. Add and Edit make the combo box editable and
 * enable the pickers. Save copies the name and dates into CurrentHoliday and saves it. Cancel,
 * Save and Delete each rebuild the list from Holiday.Holidays. Combo index i stands for
 * Holiday.Holidays[i], so the names must be added in list order.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using LORVIRO.Entity;
using LORVIRO.Res;

namespace LORVIRO.Controls
{
    using Att = LORVIRO.Res.Att;
    public partial class AttHoliday : UserControl
    {
        /// <summary>
        /// Shared target of every toolbar command; it is null until a holiday is bound or Add is
        /// pressed.
        /// </summary>
        Holiday CurrentHoliday=null;

        /// <summary>
        /// 节假日控件
        /// </summary>
        public AttHoliday()
        {
            InitializeComponent();
            Translate();
            // Handlers are attached once here, so each toolbar click calls its handler once.
            BindEvent();
        }

        private void Translate()
        {
            holiadyLabel.Text = Labels.Holiday;
            startLabel.Text = Labels.StartDate;
            endLabel.Text = Labels.EndDate;
            beginDateTimePicker.CustomFormat = Att.MonthDayFormat;
            endDateTimePicker.CustomFormat = Att.MonthDayFormat;
        }

        private void AttHoliday_Load(object sender, EventArgs e)
        {
            cmdToolStrip.SetCommandState(CmdToolStrip.CmdState.Normal);
            // Fills the combo box and, when any holiday exists, selects and shows the first one.
            BindHolidayList();
        }

        private void BindEvent()
        {
            cmdToolStrip.AddCmd.Click += new EventHandler(AddCmd_Click);
            cmdToolStrip.EditCmd.Click += new EventHandler(EditCmd_Click);
            cmdToolStrip.CancelCmd.Click += new EventHandler(CancelCmd_Click);
            cmdToolStrip.SaveCmd.Click += new EventHandler(SaveCmd_Click);
            cmdToolStrip.DelCmd.Click += new EventHandler(DelCmd_Click);
        }

        private void DelCmd_Click(object sender, EventArgs e)
        {
            DelHoliday();
        }

        private void SaveCmd_Click(object sender, EventArgs e)
        {
            SaveHoliday();
        }

        private void CancelCmd_Click(object sender, EventArgs e)
        {
            // Edits are discarded by reloading from Holiday.Holidays, which restores the read-only
            // list and the first holiday.
            BindHolidayList();
        }

        private void EditCmd_Click(object sender, EventArgs e)
        {
            // Edit keeps the same entity and sets IsNew false, so Save updates it rather than
            // adding one. The items are cleared and the style switched to DropDown so the name can
            // be typed.
            CurrentHoliday.IsNew = false;
            EnableEditItems(true);
            holidaysComboBox.Items.Clear();
            holidaysComboBox.DropDownStyle = ComboBoxStyle.DropDown;
            holidaysComboBox.Text = CurrentHoliday.Name;
        }

        private void AddCmd_Click(object sender, EventArgs e)
        {
            InitEditItems();
            EnableEditItems(true);
        }

        private void DelHoliday()
        {
            DialogResult flag = Utils.ShowDelAlertMessage();
            // Any answer other than OK deletes nothing and returns the toolbar to Select state.
            if (flag == DialogResult.OK)
            {
                CurrentHoliday.Delete();
                BindHolidayList();
            }
            else
            {
                cmdToolStrip.SetCommandState(CmdToolStrip.CmdState.Select);
            }
        }

        private void SaveHoliday()
        {
            // The screen values are copied in before Save so the entity holds what is shown; the
            // name is trimmed, so " Spring " is saved as "Spring".
            SetCurrentHolidayInfo();

            try
            {
                CurrentHoliday.Save();
                BindHolidayList();
            }
            catch (Exception ex)
            {
                // On failure the toolbar goes to Add state and the entered values stay in the
                // enabled controls, so the user can correct them and save again.
                cmdToolStrip.SetCommandState(CmdToolStrip.CmdState.Add);
                Utils.ShowMessage(ex.Message, MessageBoxIcon.Error);
            }
        }

        private void SetCurrentHolidayInfo()
        {
            CurrentHoliday.Name = holidaysComboBox.Text.Trim();
            CurrentHoliday.BeginDate = beginDateTimePicker.Value;
            CurrentHoliday.EndDate = endDateTimePicker.Value;
        }

        private void EnableEditItems(bool enable)
        {
            // Only the pickers are toggled; whether the name can be typed depends on the combo box
            // DropDownStyle.
            beginDateTimePicker.Enabled = enable;
            endDateTimePicker.Enabled = enable;
        }

        private void InitEditItems()
        {
            holidaysComboBox.DropDownStyle = ComboBoxStyle.DropDown;
            holidaysComboBox.Items.Clear();
            holidaysComboBox.Text = string.Empty;
            // Both pickers start at the current time, so a new holiday defaults to a single day,
            // today.
            beginDateTimePicker.Value = DateTime.Now;
            endDateTimePicker.Value=DateTime.Now;

            //初始化当前考勤事件实体
            CurrentHoliday = new Holiday();
            // IsNew true marks this as a holiday still to be added; the dates are copied now so
            // the entity matches the pickers even before Save.
            CurrentHoliday.IsNew = true;
            CurrentHoliday.BeginDate = beginDateTimePicker.Value;
            CurrentHoliday.EndDate = endDateTimePicker.Value;
        }

        private void BindHolidayList()
        {
            holidaysComboBox.Items.Clear();

            // Names are collected in Holiday.Holidays order so the combo index equals the list
            // index that BindHoliday uses.
            List<Holiday> list = Holiday.Holidays;
            List<string> strList = new List<string>();
            foreach (Holiday s in list)
            {
                strList.Add(s.Name);
            }
            holidaysComboBox.Items.AddRange(strList.ToArray());

            holidaysComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            EnableEditItems(false);

            // With no holidays nothing is selected, CurrentHoliday keeps its previous value and
            // the toolbar keeps its last state.
            if (strList.Count > 0)
            {
                // Setting SelectedIndex after the items were cleared raises SelectedIndexChanged,
                // which also calls BindHoliday, so entry 0 is bound twice.
                holidaysComboBox.SelectedIndex = 0;
                BindHoliday(holidaysComboBox.SelectedIndex);
            }
        }

        private void BindHoliday(int i)
        {
            // i must be a valid index into Holiday.Holidays; the entry itself becomes
            // CurrentHoliday, so later edits change this object.
            Holiday h = Holiday.Holidays[i];
            CurrentHoliday = h;

            beginDateTimePicker.Value = h.BeginDate;
            endDateTimePicker.Value = h.EndDate;
            cmdToolStrip.SetCommandState(CmdToolStrip.CmdState.Select);
            EnableEditItems(false);
        }

        private void holidaysComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Returns when there are no holidays, so no index into an empty list is taken.
            if (Holiday.Holidays.Count == 0)
                return;
            BindHoliday(holidaysComboBox.SelectedIndex);
        }
    }
}
