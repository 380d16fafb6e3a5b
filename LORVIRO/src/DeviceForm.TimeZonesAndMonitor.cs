using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Web;
using System.Windows.Forms;
using Newtonsoft.Json;
using LORVIRO.DeviceForms;
using Device = LORVIRO.Entity.Device;
using LORVIRO.Entity;
using LORVIRO.Att;
using LORVIRO.Controls;
using DorroFen;
using LORVIRO.Res;

namespace LORVIRO
{
    public partial class DeviceForm
    {
        #region 分组时段
        /// <summary>
        /// 设置分组时段的编辑项
        /// </summary>
        private void GroupTimeInitEditItems()
        {
            // Switching to DropDown lets the user type a new group name, which a DropDownList
            // would not accept. CurrentGroupTime is replaced by a fresh object flagged IsNew, so
            // nothing edited next is tied to an existing group.
            groupTimeComboBox.DropDownStyle = ComboBoxStyle.DropDown;
            groupTimeComboBox.Items.Clear();
            groupTimeComboBox.Text = string.Empty;

            CurrentGroupTime = new GroupTime();
            CurrentGroupTime.IsNew = true;
            SetCurrentPassTimes();
            passTimeListBox.Items.Clear();
            foreach (PassTime pT in CurrentPassTimes)
            {
                string name = pT.ItemName;
                string startTime = pT.StartTime.ToString(Res.Att.ShortTimeFormat);
                string endTime = pT.EndTime.ToString(Res.Att.ShortTimeFormat);
                // "Passes" and "NoEntry" are resource keys, so they are shown translated through
                // Res.Att's ResourceManager, while user-defined names are shown as stored. Each
                // entry reads name(start-end); for example, with a ShortTimeFormat of HH:mm a slot
                // named Lunch from 12:00 to 13:00 is shown as "Lunch(12:00-13:00)".
                if (name == "Passes" || name == "NoEntry")
                {
                    passTimeListBox.Items.Add(Res.Att.ResourceManager.GetString(name) + "(" + startTime + "-" + endTime + ")");
                }
                else
                {
                    passTimeListBox.Items.Add(name + "(" + startTime + "-" + endTime + ")");
                }

            }
        }

        /// <summary>
        /// 绑定时段组
        /// </summary>
        private void BindGroupTimeList()
        {
            // The combo is rebuilt from CurrentGroupTimes after SetCurrentGroupTimes refreshes it,
            // one name per group in the same order. Combo position i therefore matches
            // CurrentGroupTimes[i], which BindGroupTimes relies on.
            groupTimeComboBox.Items.Clear();

            SetCurrentGroupTimes();

            List<string> _groupTimeNames = new List<string>();
            foreach (GroupTime g in CurrentGroupTimes)
            {
                if (g.ItemName == "Passes" || g.ItemName == "NoEntry")
                {
                    _groupTimeNames.Add(Res.Att.ResourceManager.GetString(g.ItemName));
                }
                else
                {
                    _groupTimeNames.Add(g.ItemName);
                }
            }
            
            groupTimeComboBox.Items.AddRange(_groupTimeNames.ToArray());
            // The combo becomes DropDownList only after it is filled, so the user can then only
            // pick an existing group. Editing stays disabled until a command enables it.
            groupTimeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;

            GroupTimeEnableEditItems(false);
            // When the device has no groups, nothing is selected and passTimeListBox keeps
            // whatever it showed before.
            if (_groupTimeNames.Count > 0)
            {
                groupTimeComboBox.SelectedIndex = 0;
                BindGroupTimes(groupTimeComboBox.SelectedIndex);
            }
        }

        /// <summary>
        /// 显示时段组详细信息
        /// </summary>
        /// <param name="index"></param>
        private void BindGroupTimes(int index)
        {
            // Reads the first ten PassTimes slots of the chosen group, so PassTimes must hold at
            // least ten entries. The list ends up in one of three shapes. If slot 0 is "Passes", a
            // single checked Passes entry is shown. If slot 0 is "NoEntry", a checked NoEntry
            // entry is followed by unchecked entries for later slots. Otherwise, slots are listed
            // checked until the first "Passes".
            passTimeListBox.Items.Clear();
            string timeItemName;
            int id, dn;
            int i = 0;
            // index must be a valid position in CurrentGroupTimes; -1 or an index past the end
            // makes the List indexer throw ArgumentOutOfRangeException.
            CurrentGroupTime = CurrentGroupTimes[index];
            for (int siteId = 0; siteId < 10; siteId++)
            {
                PassTime passTime = CurrentGroupTime.PassTimes[siteId];
                id = passTime.ID;
                dn = passTime.DN;
                string startTime = passTime.StartTime.ToString(Res.Att.ShortTimeFormat);
                string endTime = passTime.EndTime.ToString(Res.Att.ShortTimeFormat);
                string format = "{0}({1}-{2})";
                string timeDesc = Res.Att.Passes;
                string noEntryDesc = Res.Att.NoEntry;

                timeItemName = passTime.ItemName;
                if (siteId == 0 && timeItemName == "Passes")
                {
                    passTimeListBox.Items.Clear();
                    passTimeListBox.Items.Add(string.Format(format, timeDesc, startTime, endTime));
                    passTimeListBox.SetItemChecked(siteId, true);
                    break;
                }
                if (siteId == 0 && timeItemName == "NoEntry")
                {
                    passTimeListBox.Items.Add(string.Format(format, noEntryDesc, startTime, endTime));
                    passTimeListBox.SetItemChecked(siteId, true);
                    // In the NoEntry shape, the names for slots 1 to 9 come from
                    // PassTime.GetPassTime(dn, id), while the times still come from the group's
                    // own slot. Slots whose looked-up name is "NoEntry" are left out. Each added
                    // entry is unchecked at Items.Count - 1, because skipped slots make the slot
                    // number differ from the list position.
                    for (int j = 1; j < 10; j++)
                    {
                        dn = CurrentGroupTime.PassTimes[j].DN;
                        id = CurrentGroupTime.PassTimes[j].ID;
                        PassTime currentPassTime = PassTime.GetPassTime(dn, id);
                        timeItemName = currentPassTime.ItemName;
                        if (timeItemName != "NoEntry")
                        {
                            passTimeListBox.Items.Add(timeItemName + "(" + CurrentGroupTime.PassTimes[j].StartTime.ToString(Res.Att.ShortTimeFormat) + "-" + CurrentGroupTime.PassTimes[j].EndTime.ToString(Res.Att.ShortTimeFormat) + ")");
                            passTimeListBox.SetItemChecked(passTimeListBox.Items.Count - 1, false);
                        }
                    }
                    break;
                }
                // A "Passes" slot after slot 0 discards everything listed so far and leaves one
                // checked Passes entry at position 0. The loop then stops.
                if (timeItemName == "Passes")
                {
                    passTimeListBox.Items.Clear();
                    passTimeListBox.Items.Add(timeDesc + "(" + startTime + "-" + endTime + ")");
                    passTimeListBox.SetItemChecked(0, true);
                    break;
                }
                // Skipped NoEntry slots do not advance i, so i always equals the number of entries
                // already added, and SetItemChecked(i) targets the entry just appended. For
                // example, slots [A, NoEntry, B] give A at position 0 and B at position 1.
                if (timeItemName == "NoEntry")
                {
                    continue;
                }
                passTimeListBox.Items.AddRange(new object[] { timeItemName + "(" + startTime + "-" + endTime + ")" });
                passTimeListBox.SetItemChecked(i, true);
                i++;
            }
            // The first and last groups in the list get the Cancel command state with editing
            // disabled. Every other group gets Select with editing enabled.
            if (index == 0 || index == CurrentGroupTimes.Count - 1)
            {
                groupTimeCmdToolStrip.SetCommandState(CmdToolStrip.CmdState.Cancel);
                GroupTimeEnableEditItems(false);
            }
            else
            {
                groupTimeCmdToolStrip.SetCommandState(CmdToolStrip.CmdState.Select);
                GroupTimeEnableEditItems(true);
            }
        }

        /// <summary>
        /// 选重其他时间区域
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void groupTimeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            BindGroupTimes(groupTimeComboBox.SelectedIndex);
        }

        private void passTimeListBox_SelectedValueChanged(object sender, EventArgs e)
        {
            // The clicked position is found by comparing each item with SelectedItem using Equals.
            // Items are strings, so if two are equal the last match wins. When nothing matches,
            // for example when SelectedItem is null, the position stays 0.
            int indexOfClickItem = 0;
            CheckedListBox passCheckedListBox = sender as CheckedListBox;
            for (int i = 0; i < passTimeListBox.Items.Count; i++)
            {
                if (passTimeListBox.Items[i].Equals(passCheckedListBox.SelectedItem))
                {
                    indexOfClickItem = i;
                }
            }
            ListBoxSelectedChanged(indexOfClickItem);
        }

        /// <summary>
        /// 通道过滤组选项改变
        /// </summary>
        private void ListBoxSelectedChanged(int index)
        {
            // Applies the checking rules only when between two and ten items are checked. If item
            // 0 is checked, every other checked item is unchecked. Otherwise, the first checked
            // item whose text equals NoEntry(00:00-00:00) is unchecked. Above ten checked items,
            // the clicked item is unchecked and a warning is shown. With zero or one checked item,
            // nothing changes.
            string timeDesc = Res.Att.Passes;
            string noEntry = Res.Att.NoEntry;
            CheckedListBox.CheckedIndexCollection indexOfCheckedItem = passTimeListBox.CheckedIndices;
            bool isNoEntryState = (passTimeListBox.GetItemCheckState(0) == CheckState.Checked);
            int count = passTimeListBox.CheckedIndices.Count;
            // Midnight is formatted with the same ShortTimeFormat used to build the entries, so
            // the comparison string matches an entry's text exactly. Only the time part of the
            // parsed date is used.
            DateTime time = Convert.ToDateTime("00:00");
            string timeDesc00 = time.ToString(Res.Att.ShortTimeFormat);
            if (count > 1 && count <= 10)
            {
                for (int i = 0; i < count; i++)
                {
                    if (isNoEntryState)
                    {
                        // CheckedIndices is read live from the list, so unchecking shrinks it.
                        // Walking from the end removes positions that will not be visited again.
                        // Only indexOfCheckedItem[0], which is item 0, stays checked when the
                        // method returns.
                        for (int j = count - 1; j > 0; j--)
                        {
                            passTimeListBox.SetItemChecked(indexOfCheckedItem[j], false);
                        }
                        passTimeListBox.SetItemChecked(indexOfCheckedItem[i], true);
                        return;
                    }
                    string item = passTimeListBox.Items[indexOfCheckedItem[i]].ToString();
                    if (item == noEntry + "(" + timeDesc00 + "-" + timeDesc00 + ")")
                    {
                        passTimeListBox.SetItemChecked(indexOfCheckedItem[i], false);
                        return;
                    }
                }
            }
            // count was taken before any change. Here the item at the clicked position is
            // unchecked, which brings the total back down when that item was the extra checked
            // one.
            if (count > 10)
            {
                passTimeListBox.SetItemChecked(index, false);
                Utils.ShowMessage(Res.Messages.ControlTimeChooseAlarm, MessageBoxIcon.Asterisk);
            }
        }

        private void passTimeListBox_DoubleClick(object sender, EventArgs e)
        {
            // Double-click runs the same position lookup and checking rules as a selection change.
            int indexOfClickItem = 0;
            CheckedListBox passCheckedListBox = sender as CheckedListBox;
            for (int i = 0; i < passTimeListBox.Items.Count; i++)
            {
                if (passTimeListBox.Items[i].Equals(passCheckedListBox.SelectedItem))
                {
                    indexOfClickItem = i;
                }
            }
            ListBoxSelectedChanged(indexOfClickItem);
        }

        #endregion

        #region 设备时段

        private void BindAreaTimeEvent()
        {
            // Each call adds another handler to every command, so this must run only once per
            // form. Otherwise each click would run its action several times.
            areaTimeCmdToolStrip.AddCmd.Click += new EventHandler(AddAreaTime_Click);
            areaTimeCmdToolStrip.EditCmd.Click += new EventHandler(EditAreaTime_Click);
            areaTimeCmdToolStrip.CancelCmd.Click += new EventHandler(CancelAreaTime_Click);
            areaTimeCmdToolStrip.SaveCmd.Click += new EventHandler(SaveAreaTime_Click);
            areaTimeCmdToolStrip.DelCmd.Click += new EventHandler(DelAreaTime_Click);
        }

        private void AddAreaTime_Click(object sender, EventArgs e)
        {
            // Starts a new area time and enables the seven weekday combos.
            AreaTimeInitEditItems();
            AreaTimeEnableEditItems(true);
        }
        private void EditAreaTime_Click(object sender, EventArgs e)
        {
            // Because IsNew is cleared first, BindAreaTimeWeek preselects each day from
            // CurrentAreaTime.GroupTimes instead of defaulting to the last group.
            CurrentAreaTime.IsNew = false;
            AreaTimeEnableEditItems(true);
            BindAreaTimeWeek();
        }
        private void CancelAreaTime_Click(object sender, EventArgs e)
        {
            // Cancelling reloads the area times for the device and rebinds the first one, which
            // replaces CurrentAreaTime and drops unsaved edits.
            BindAreaTimeList();
        }
        private void DelAreaTime_Click(object sender, EventArgs e)
        {
            // The weekday combos are disabled whether or not the user confirmed the delete.
            DelAreaTime();
            AreaTimeEnableEditItems(false);
        }
        private void SaveAreaTime_Click(object sender, EventArgs e)
        {
            SaveAreaTime();
        }
        private void DelAreaTime()
        {
            // The delete and rebind happen only when the confirmation returns OK.
            DialogResult delDialogresult = Utils.ShowDelAlertMessage();
            if (delDialogresult == DialogResult.OK)
            {
                CurrentAreaTime.Delete();
                BindAreaTimeList();
            }
        }
        private void SaveAreaTime()
        {
            // The area times already stored for this device are counted before the save. If there
            // are more than 32, a message is shown and nothing is saved. For example, with 32
            // stored the save goes ahead, so a new entry would make 33, and the next save is
            // refused.
            List<AreaTime> _areaTimes = AreaTime.AreaTimes;
            List<AreaTime> _currentDeviceAreaTimes = new List<AreaTime>();
            foreach (AreaTime a in _areaTimes)
            {
                if(a.DN == CurrentDevice.DN)
                    _currentDeviceAreaTimes.Add(a);
            }
            if (_currentDeviceAreaTimes.Count > 32)
            {
                Utils.ShowMessage(Res.Messages.PassTimeSaveAlarm, MessageBoxIcon.Asterisk);
            }
            else
            {
                // AreaTimeInfo copies the form values into CurrentAreaTime before Save. If Save
                // throws, the list is not rebound and the exception message is shown.
                AreaTimeInfo();
                try
                {
                    CurrentAreaTime.Save();
                    BindAreaTimeList();
                }
                catch (Exception ex)
                {
                    passTimeCmdToolStrip.SetCommandState(CmdToolStrip.CmdState.Add);
                    Utils.ShowMessage(ex.Message, MessageBoxIcon.Error);
                }
            }
        }
        private void AreaTimeInfo()
        {
            // The area time's name is the trimmed combo text.
            CurrentAreaTime.DN = CurrentDevice.DN;
            CurrentAreaTime.ItemName = areaTimeComboBox.Text.Trim();
            int dn = CurrentDevice.DN;
            // The device's groups are collected in the order they appear in GroupTime.GroupTimes.
            // Each weekday combo's SelectedIndex is used as a position in this list. This holds
            // only while that order matches the CurrentGroupTimes order the combos were filled
            // from. A combo with no selection (-1) makes the indexer throw.
            List<GroupTime> _groupTimes = new List<GroupTime>();
            foreach (GroupTime g in GroupTime.GroupTimes)
            {
                if(g.DN==CurrentDevice.DN)
                    _groupTimes.Add(g);
            }
            CurrentAreaTime.Sunday = GroupTime.GetGroupTime(dn, _groupTimes[sundayComboBox.SelectedIndex].ID);
            CurrentAreaTime.Monday = GroupTime.GetGroupTime(dn, _groupTimes[mondayComboBox.SelectedIndex].ID);
            CurrentAreaTime.Tuesday = GroupTime.GetGroupTime(dn, _groupTimes[tuesdayComboBox.SelectedIndex].ID);
            CurrentAreaTime.Wednesday = GroupTime.GetGroupTime(dn, _groupTimes[wednesdayComboBox.SelectedIndex].ID);
            CurrentAreaTime.Thursday = GroupTime.GetGroupTime(dn, _groupTimes[thursdayComboBox.SelectedIndex].ID);
            CurrentAreaTime.Friday = GroupTime.GetGroupTime(dn, _groupTimes[fridayComboBox.SelectedIndex].ID);
            CurrentAreaTime.Saturday = GroupTime.GetGroupTime(dn, _groupTimes[saturdayComboBox.SelectedIndex].ID);
        }

        private void AreaTimeEnableEditItems(bool enable)
        {
            sundayComboBox.Enabled = enable;
            mondayComboBox.Enabled = enable;
            tuesdayComboBox.Enabled = enable;
            wednesdayComboBox.Enabled = enable;
            thursdayComboBox.Enabled = enable;
            fridayComboBox.Enabled = enable;
            saturdayComboBox.Enabled = enable;
        }

        /// <summary>
        /// 绑定设备时段详细信息
        /// </summary>
        private void BindAreaTimeWeek()
        {
            // Each weekday combo is refilled with the current group names, built-ins translated. A
            // new area time defaults every day to the last group. An existing one selects the
            // position of that day's group in CurrentGroupTimes.
            ClearAreaTimeWeek();
            SetCurrentGroupTimes();
            string _groupTimeName;
            List<string> _groupTimeNames = new List<string>();
            foreach (GroupTime g in CurrentGroupTimes)
            {
                if (g.ItemName == "Passes" || g.ItemName == "NoEntry")
                {
                    _groupTimeName = Res.Att.ResourceManager.GetString(g.ItemName);
                    _groupTimeNames.Add(_groupTimeName);
                }
                else
                {
                    _groupTimeNames.Add(g.ItemName);
                }
            }

            string[] comboBoxTexts = _groupTimeNames.ToArray();
            // With no groups this is -1, which leaves the combo without a selection.
            int _selectedIndex = _groupTimeNames.Count - 1;
            int i = 0;
            // ComboBoxes are matched to days by their order in areaTimeWeekPanel.Controls. The
            // i-th ComboBox reads GroupTimes[i], so the panel's control order must follow the day
            // order of GroupTimes.
            foreach (Control c in areaTimeWeekPanel.Controls)
            {
                if (c is ComboBox)
                {
                    ComboBox _comboBox = c as ComboBox;
                    _comboBox.Items.AddRange(comboBoxTexts);
                    if (CurrentAreaTime.IsNew)
                        _comboBox.SelectedIndex = _selectedIndex;
                    else
                        _comboBox.SelectedIndex = GetGroupTimeIndex(CurrentAreaTime.GroupTimes[i]);
                    // The combos become DropDownList only after filling, so days can only be set
                    // to listed groups.
                    _comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
                    i++;
                }
            }
        }

        private int GetGroupTimeIndex(GroupTime groupTime)
        {
            // Uses GroupTime's Equals; a group not in CurrentGroupTimes gives -1, so the combo
            // shows no selection.
            return CurrentGroupTimes.IndexOf(groupTime);
        }

        private void ClearAreaTimeWeek()
        {
            // The combos are reset to DropDown because BindAreaTimes sets their Text directly
            // after clearing the items. A DropDown shows any text, while a DropDownList only shows
            // text that matches an item.
            foreach (Control c in areaTimeWeekPanel.Controls)
            {
                if (c is ComboBox)
                {
                    ComboBox _comboBox = c as ComboBox;
                    _comboBox.Items.Clear();
                    _comboBox.DropDownStyle = ComboBoxStyle.DropDown;
                }
            }
        }

        private void AreaTimeInitEditItems()
        {
            // Typing is allowed so the user can name the new area time. CurrentAreaTime is
            // replaced by a new object flagged IsNew, so the weekday combos default to the last
            // group.
            areaTimeComboBox.DropDownStyle = ComboBoxStyle.DropDown;
            areaTimeComboBox.Items.Clear();

            areaTimeComboBox.Text = string.Empty;
            CurrentAreaTime = new AreaTime();
            CurrentAreaTime.IsNew = true;
            BindAreaTimeWeek();
        }

        private void BindAreaTimeList()
        {
            // Both combos are filled from the same sorted CurrentAreaTimes, so a position in
            // either one refers to the same area time.
            areaTimeComboBox.Items.Clear();
            accessTimeZoneComboBox.Items.Clear();

            SetCurrentAreaTimes();

            Att.Utils.BindAreaTimeList(areaTimeComboBox, CurrentAreaTimes, false);
            Att.Utils.BindAreaTimeList(accessTimeZoneComboBox, CurrentAreaTimes, false);
            areaTimeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            AreaTimeEnableEditItems(false);
            // With no area times, neither combo gets a selection and the weekday combos keep their
            // previous state.
            if (CurrentAreaTimes.Count > 0)
            {
                areaTimeComboBox.SelectedIndex = 0;
                accessTimeZoneComboBox.SelectedIndex = 0;
                BindAreaTimes(areaTimeComboBox.SelectedIndex);
            }
        }

        private void SetCurrentAreaTimes()
        {
            // The list is sorted with AreaTime's default ordering, which keeps combo positions and
            // list positions aligned across rebinds.
            int dN = CurrentDevice.DN;
            CurrentAreaTimes = AreaTime.GetAreaTimes(dN);
            CurrentAreaTimes.Sort();
        }

        private void BindAreaTimes(int index)
        {
            // Only text is shown here, since the weekday combos have just been cleared of items. A
            // day with no group is shown as the translated NoEntry. Built-in names are translated,
            // and other names are shown as stored.
            ClearAreaTimeWeek();
            CurrentAreaTime = CurrentAreaTimes[index];
            int dataIndex = 0;
            foreach (Control c in areaTimeWeekPanel.Controls)
            {
                if (c is ComboBox)
                {
                    string groupTimeName =Res.Att.NoEntry;
                    if(CurrentAreaTime.GroupTimes[dataIndex] != null)
                        groupTimeName = CurrentAreaTime.GroupTimes[dataIndex].ItemName;
                    if (groupTimeName == "Passes")
                        groupTimeName = Res.Att.Passes;
                    else if (groupTimeName == "NoEntry")
                        groupTimeName = Res.Att.NoEntry;
                    (c as ComboBox).Text = groupTimeName;
                    dataIndex++;
                }
            }
            // The first and last area times get Cancel; the weekday combos keep their enabled
            // state in that branch. Others get Select with the weekday combos disabled.
            if (index == 0 || index == CurrentAreaTimes.Count - 1)
            {
                areaTimeCmdToolStrip.SetCommandState(CmdToolStrip.CmdState.Cancel);
            }
            else
            {
                areaTimeCmdToolStrip.SetCommandState(CmdToolStrip.CmdState.Select);
                AreaTimeEnableEditItems(false);
            }
        }

        private void BindFirstAreaTime()
        {
            // When the device has no area times, two are created before binding. ID 0 is named
            // "Passes" and uses group time 0 on all seven days. ID 31 is named "NoEntry" and uses
            // group time 31. Both are marked not new before Save. If a group time is not found,
            // BindAreaTimes shows that day as NoEntry.
            SetCurrentAreaTimes();
            if (CurrentAreaTimes.Count == 0)
            {
                AreaTime first = new AreaTime();
                first.IsNew = false;
                first.ID = 0;
                int _currentDN = CurrentDevice.DN;
                first.DN = _currentDN;
                first.ItemName = "Passes";
                GroupTime _currentGroupTime = GroupTime.GetGroupTime(_currentDN, 0);
                for (int i = 0; i < 7; i++)
                {
                    first.GroupTimes[i] = _currentGroupTime;
                }
                first.Save();
                first = new AreaTime();
                first.IsNew = false;
                first.ID = 31;
                first.DN = _currentDN;
                first.ItemName = "NoEntry";
                _currentGroupTime = GroupTime.GetGroupTime(_currentDN, 31);
                for (int i = 0; i < 7; i++)
                {
                    first.GroupTimes[i] = _currentGroupTime;
                }
                first.Save();
            }
            BindAreaTimeList();
        }

        private void areaTimeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            BindAreaTimes(areaTimeComboBox.SelectedIndex);
        }
        #endregion

        #region 监控
        private void SetMonitorStatus()
        {
            // While monitoring, the settings controls are locked. When monitoring stops, they are
            // unlocked again. MonitorMode 0 governs the listen-port control; any other value
            // governs the serial port and baud rate controls. Span and retry are always disabled.
            bool isInMonitoring = MainGuider.InMonitoring;
            startMonitorButton.Enabled = !isInMonitoring;
            stopMonitorButton.Enabled = isInMonitoring;
            cbo_MonitorMode.Enabled = !isInMonitoring;
            if (UserSettings.Instance.MonitorMode == 0)
            {
                nud_ListenPort.Enabled = !isInMonitoring;
            }
            else
            {
                cbo_SerialPort.Enabled = !isInMonitoring;
                cbo_Baudrate.Enabled = !isInMonitoring;
            }
            monitoringSpanNumericUpDown.Enabled = false;
            monitoringRetryNumericUpDown.Enabled = false;
            showUserImageCheckBox.Enabled = !isInMonitoring;
            advancedMonitorRadioButton.Enabled = !isInMonitoring;
            nomalRadioButton.Enabled = !isInMonitoring;
            autoMonitorOnAppStartupCheckBox.Enabled = !isInMonitoring;
            // The advanced-monitor button is only shown here. It is hidden in
            // stopMonitorButton_Click.
            if (advancedMonitorRadioButton.Checked && isInMonitoring)
                showAdvanceMonitorButton.Visible = true;
            // Setting Checked raises customMusicCheckBox_CheckedChanged when the value changes.
            // With a stored sound path, that handler opens no dialog.
            customMusicCheckBox.Checked = !string.IsNullOrEmpty(UserSettings.Instance.NotifySound);
            playNotifySoundCheckBox.Checked = UserSettings.Instance.PlayNotifySound;
        }

        private void SaveMonitorSettings()
        {
            // Copies the controls into UserSettings.Instance. The UDP address is taken from the
            // local machine's IP rather than from a control.
            UserSettings.Instance.MonitoringRetry = (int)monitoringRetryNumericUpDown.Value;
            UserSettings.Instance.MonitoringSpan = (int)monitoringSpanNumericUpDown.Value;
            UserSettings.Instance.MonitorMode = cbo_MonitorMode.SelectedIndex;
            UserSettings.Instance.UDPAddress = Att.Utils.GetLocalIPAddress();
            UserSettings.Instance.UDPPort = (int)nud_ListenPort.Value;
            if (cbo_SerialPort.Items.Count > 0)
            {
                // Serial port names such as "COM3" (or "/dev/ttyS3" under Mono) are stored as the
                // number alone, 3.
                UserSettings.Instance.SerialPort = Convert.ToInt32(System.Text.RegularExpressions.Regex.Replace(cbo_SerialPort.SelectedItem.ToString(), "\\D", string.Empty));
            }
            // Convert.ToInt32 returns 0 for a null item, so with no baud rate selected, 0 is
            // stored.
            UserSettings.Instance.SerialBaudrate = Convert.ToInt32(cbo_Baudrate.SelectedItem);
            UserSettings.Instance.AutoMonitorOnAppStartup = autoMonitorOnAppStartupCheckBox.Checked;
        }

        private void BindMonitorSettings()
        {
            // NumericUpDown throws ArgumentOutOfRangeException when a stored value is outside its
            // Minimum and Maximum. Setting the mode index raises
            // cbo_MonitorMode_SelectedIndexChanged when it changes, which refills cbo_SerialPort
            // before the loop below searches it.
            monitoringRetryNumericUpDown.Value = UserSettings.Instance.MonitoringRetry;
            monitoringSpanNumericUpDown.Value = UserSettings.Instance.MonitoringSpan;
            showUserImageCheckBox.Checked = UserSettings.Instance.ShowUserImageInMonitorNotify;
            cbo_MonitorMode.SelectedIndex = UserSettings.Instance.MonitorMode;
            nud_ListenPort.Value = UserSettings.Instance.UDPPort;
            try
            {
                // Ports are matched on their digits alone, and the first match wins. A port name
                // with no digits makes Convert.ToInt32 throw FormatException. The empty catch then
                // skips the remaining port and baud matching, leaving the earlier selections in
                // place.
                for (int i = 0; i < cbo_SerialPort.Items.Count; i++)
                {
                    int tempPort = Convert.ToInt32(System.Text.RegularExpressions.Regex.Replace(cbo_SerialPort.Items[i].ToString(), "\\D", string.Empty));
                    if (UserSettings.Instance.SerialPort == tempPort)
                    {
                        cbo_SerialPort.SelectedIndex = i;
                        break;
                    }
                }
                for (int i = 0; i < cbo_Baudrate.Items.Count; i++)
                {
                    int tempPort = Convert.ToInt32(cbo_Baudrate.Items[i]);
                    if (UserSettings.Instance.SerialBaudrate == tempPort)
                    {
                        cbo_Baudrate.SelectedIndex = i;
                        break;
                    }
                }
            }
            catch { }
            // A change here raises the checkbox handler, which calls SaveMonitorSettings and
            // writes every control back into the settings.
            autoMonitorOnAppStartupCheckBox.Checked = UserSettings.Instance.AutoMonitorOnAppStartup;
        }

        private void startMonitorButton_Click(object sender, EventArgs e)
        {
            // Serial mode (index 1) needs a selected port before monitoring can start.
            if (1 == cbo_MonitorMode.SelectedIndex && -1 == cbo_SerialPort.SelectedIndex)
            {
                Utils.ShowMessage(Res.Messages.SelectSerialPort, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                UserSettings.Instance.ShowUserImageInMonitorNotify = showUserImageCheckBox.Checked;
                // Settings are saved first, so the MonitorMode check below sees the mode chosen in
                // the combo.
                SaveMonitorSettings();
                // When the current device is online with Communication 0 and serial monitoring is
                // chosen, the device link is closed through Device.Operate. The device is then
                // marked offline and as an RS485 monitor and remembered as LastOperateDevice.
                // stopMonitorButton_Click clears the RS485 flag again.
                if (CurrentDevice != null && CurrentDevice.IsOnline && 0 == CurrentDevice.Communication && 1 == UserSettings.Instance.MonitorMode)
                {
                    Device.Operate.CloseCommunication();
                    CurrentDevice.IsOnline = false;
                    CurrentDevice.IsRS485Monitor = true;
                    LastOperateDevice = CurrentDevice;
                }
                MainGuider.StartMonitor();
                SetMonitorStatus();
                string companyName = SysSettings.Instance.CompanyName;
                // The balloon uses a 1000 ms timeout and takes its title from the configured
                // company name.
                MainGuider.GuiderNotifyIcon.ShowBalloonTip(1000, companyName, Res.Messages.MonitorWorking, ToolTipIcon.Info);
            }
        }

        private void stopMonitorButton_Click(object sender, EventArgs e)
        {
            showAdvanceMonitorButton.Visible = false;
            MainGuider.StopMonitor();
            SetMonitorStatus();
            monitorSettingsGroupBox.Enabled = true;
            string companyName = SysSettings.Instance.CompanyName;
            MainGuider.GuiderNotifyIcon.ShowBalloonTip(1000, companyName, Res.Messages.MonitorStopped, ToolTipIcon.Info);
            // IsRS485Monitor is cleared only when the device is still offline with Communication 0
            // and serial mode is still set, matching the condition under which starting set it.
            if (CurrentDevice != null)
            {
                CurrentDevice.StandBy = false;
                if (CurrentDevice.IsOnline == false && 0 == CurrentDevice.Communication && 1 == UserSettings.Instance.MonitorMode)
                {
                    CurrentDevice.IsRS485Monitor = false;
                }
            }
        }

        private void autoMonitorOnAppStartupCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Saves every monitor setting, not just the startup flag.
            SaveMonitorSettings();
        }

        private void cbo_MonitorMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Ports are re-read on every mode change and the first one is selected, so a previous
            // port choice is replaced. Mode indices other than 0 and 1 leave the enabled states as
            // they were.
            string[] ports = System.IO.Ports.SerialPort.GetPortNames();
            if (ports != null)
            {
                cbo_SerialPort.Items.Clear();
                foreach (string port in ports)
                {
                    cbo_SerialPort.Items.Add(port);
                }
                if (cbo_SerialPort.Items.Count > 0)
                {
                    cbo_SerialPort.SelectedIndex = 0;
                }
            }
            switch (cbo_MonitorMode.SelectedIndex)
            {
                case 0:
                    nud_ListenPort.Enabled = true;
                    cbo_SerialPort.Enabled = false;
                    cbo_Baudrate.Enabled = false;
                    break;
                case 1:
                    nud_ListenPort.Enabled = false;
                    cbo_SerialPort.Enabled = true;
                    cbo_Baudrate.Enabled = true;
                    break;
            }
        }

        private void advancedMonitorRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            UserSettings.Instance.AdvancedMonitor = advancedMonitorRadioButton.Checked;
            // The user-image option is hidden while advanced monitoring is chosen.
            showUserImageCheckBox.Visible = (advancedMonitorRadioButton.Checked ? false : true);
        }

        private void showAdvanceMonitorButton_Click(object sender, EventArgs e)
        {
            // The window is restored before being shown, so a minimized monitor window comes back
            // at normal size.
            MonitorForm.Instance.WindowState = FormWindowState.Normal;
            MonitorForm.Instance.Show();
        }

        /// <summary>
        /// 获取主界面
        /// </summary>
        private Guider MainGuider
        {
            get
            {
                // The lookup result is cached. The owner, or the owner's owner when the direct
                // owner is not a Guider, is cast with as. A result that is not a Guider gives
                // null, so the lookup is repeated on the next access.
                if (_mainGuider == null)
                {
                    _mainGuider = GetGuider(this) as Guider;
                }
                return _mainGuider;
            }
        }

        private Control GetGuider(Control ctl)
        {
            if (this.Owner is Guider)
                return Owner;
            else
                return Owner.Owner;
        }

        private void playNotifySoundCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            UserSettings.Instance.PlayNotifySound = playNotifySoundCheckBox.Checked;
            // Custom sound can only be chosen while notification sounds are on.
            customMusicCheckBox.Enabled = playNotifySoundCheckBox.Checked;
        }

        private void customMusicCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Checking the box with no stored sound opens a file dialog. If the dialog is
            // cancelled, the box is unchecked, which re-enters this handler and clears
            // NotifySound. A sound path already stored is kept without asking. Unchecking always
            // clears it.
            if (customMusicCheckBox.Checked)
            {
                if (string.IsNullOrEmpty(UserSettings.Instance.NotifySound))
                {
                    OpenFileDialog _openFileDialog = new OpenFileDialog();
                    _openFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.MyMusic);
                    _openFileDialog.Filter = "Notify sound(*.wav)|*.wav|Notify sound(*.mp3)|*.mp3";
                    _openFileDialog.CheckFileExists = true;
                    DialogResult _diglogResult = _openFileDialog.ShowDialog();
                    if (_diglogResult == DialogResult.OK)
                    {
                        UserSettings.Instance.NotifySound = _openFileDialog.FileName;
                    }
                    else
                    {
                        customMusicCheckBox.Checked = false;
                    }
                }
            }
            else
            {
                UserSettings.Instance.NotifySound = string.Empty;
            }
        }
        
        #endregion 监控

        #region 设备操作

        private List<Device> GetBatchOperateDevices()
        {
            // Batch mode uses the checked devices only when BatchDeviceOperate is set and more
            // than one device is online. Otherwise the online list is cleared and reused to hold
            // only CurrentDevice. Either list is sorted before it is returned.
            List<Device> operateDevices = Device.GetOnLineDevices();
            if (BatchDeviceOperate && operateDevices.Count > 1)
            {
                operateDevices = GetCheckedListDeviceCollection();
            }
            else
            {
                operateDevices.Clear();
                operateDevices.Add(CurrentDevice);
            }
            operateDevices.Sort();
            return operateDevices;
        }
        
        private void getAllRecordsLink_Click(object sender, EventArgs e)
        {
            // Monitoring is suspended before devices are contacted. For each device, a modal form
            // asks about the record span. When a span is chosen, the date list is replaced with
            // its begin and end. The one list passed to the worker holds the range from the last
            // device that chose a span, or the device's full date range when none did.
            deviceToolStripStatusLabel.Text = Labels.Working;
            deviceToolStripProgressBar.Visible = true;
            deviceToolStripProgressBar.Value = 0;
            Att.Utils.SuspendMonitor(MainGuider);
            OperateDevices = GetBatchOperateDevices();
            List<DateTime> _dataDateTimeValues = Utils.GetDateTimeList(ZDC2911Utils.DeviceMinDateValue, ZDC2911Utils.DeviceMaxDateValue);
            foreach (Device currentDevice in OperateDevices)
            {
                Device.SetOperateDevice(currentDevice);
                DownloadSpanRecordsFrom downloadAllDataForm = new DownloadSpanRecordsFrom(Device.OperateDevice.Status.AllAttendance);
                downloadAllDataForm.ShowDialog(this);
                if (downloadAllDataForm.SpanRecods)
                {
                    _dataDateTimeValues.Clear();
                    _dataDateTimeValues.Add(downloadAllDataForm.BeginTime);
                    _dataDateTimeValues.Add(downloadAllDataForm.EndTime);
                }
            }
            // RunWorkerAsync throws InvalidOperationException if the worker is still busy from an
            // earlier run. With no devices, nothing is downloaded.
            if (OperateDevices.Count > 0)
            {
                ClearLogView();
                getAllAttRecordWorker.RunWorkerAsync(_dataDateTimeValues);
            }
            else
                NothingToOperate();
        }

        #endregion
    }
}
