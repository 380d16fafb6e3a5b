/*
 * Lets a user keep shift groups. BindShiftGroupList fills the shift checklist and the group
 * drop-down from ShiftGroup.ShiftGroups, then selects the last group, and the SelectedIndexChanged
 * handler binds that group into CurrentShiftGroup. Add and Edit unlock the checklist and remark
 * and make the drop-down an editable name box; Save copies the controls back into
 * CurrentShiftGroup, checks them, saves and rebinds. Cancel, a successful Save and a confirmed or
 * cancelled Delete all end in BindShiftGroupList, which returns the controls to the stored list.
 * Checklist positions are used as indexes into Shift.Shifts, so both must keep the same order.
 */
#region 引用
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using LORVIRO.Att;
using LORVIRO.Entity;
#endregion

#region ATT班组设置类
namespace LORVIRO.Controls
{
    /// <summary>
    /// 班组设置: a shift group (rotating schedule) is a named list of shifts. The page lists the
    /// groups, shows the shifts of the current one checked, and adds, edits, saves and deletes
    /// groups through its command strip, as AttSegment and AttShift do.
    /// </summary>
    public partial class AttShiftGroup : UserControl
    {

        #region 本地变量
        /// <summary>
        /// The group being shown or edited. It is null when no groups exist, and Add replaces it
        /// with a new object.
        /// </summary>
        private ShiftGroup CurrentShiftGroup;
        #endregion

        #region 构造函数
        public AttShiftGroup()
        {
            InitializeComponent();
            // Translate and BindEvent run after InitializeComponent, because they need the labels
            // and strip buttons it creates.
            Translate();
            BindEvent();
        }
        #endregion

        #region 语言翻译
        protected void Translate()
        {
            shiftGroupLabel.Text = Res.Labels.AttShiftGroup;
            shiftsLabel.Text = Res.Labels.AttShift;
            remarkLabel.Text = Res.Labels.Remark;
        }
        #endregion

        #region 加载控件
        private void AttShiftGroup_Load(object sender, EventArgs e)
        {
            // Normal is the state with no group; binding switches to Select if a group is present.
            cmdToolStrip.SetCommandState(CmdToolStrip.CmdState.Normal);
            try
            {
                // A failure while loading is ignored, so the page stays with whatever the controls
                // held.
                BindShiftGroupList();
            }
            catch (Exception)
            {
            }
        }
        #endregion

        #region 绑定控件事件
        private void BindEvent()
        {
            cmdToolStrip.AddCmd.Click += new EventHandler(AddCmd_Click);
            cmdToolStrip.EditCmd.Click += new EventHandler(EditCmd_Click);
            cmdToolStrip.CancelCmd.Click += new EventHandler(CancelCmd_Click);
            cmdToolStrip.SaveCmd.Click += new EventHandler(SaveCmd_Click);
            cmdToolStrip.DelCmd.Click += new EventHandler(DelCmd_Click);
        }
        #endregion

        #region 工具栏按钮事件
        private void DelCmd_Click(object sender, EventArgs e)
        {
            DelShiftGroup();
        }

        private void SaveCmd_Click(object sender, EventArgs e)
        {
            SaveShiftGroup();
        }

        private void CancelCmd_Click(object sender, EventArgs e)
        {
            BindShiftGroupList();
        }

        private void EditCmd_Click(object sender, EventArgs e)
        {
            // IsNew false makes the save replace this group instead of adding one.
            CurrentShiftGroup.IsNew = false;
            EnableEditItems(true);
            // With the items cleared, SelectedIndex is -1 while the name is typed, so no group is
            // rebound.
            shiftGroupsComboBox.Items.Clear();
            shiftGroupsComboBox.DropDownStyle = ComboBoxStyle.DropDown;
            // SetCurrentShiftGroupInfo later reads this text as the group's name.
            shiftGroupsComboBox.Text = CurrentShiftGroup.Name;
        }

        private void AddCmd_Click(object sender, EventArgs e)
        {
            // InitEditItems creates the new group object; EnableEditItems then unlocks the shift
            // list and remark.
            InitEditItems();
            EnableEditItems(true);
        }
        #endregion

        #region 删除班组
        private void DelShiftGroup()
        {
            //检查要删除的班组是否被人员使用
            if (User.GetAttID(CurrentShiftGroup.ID) == null)
            {
                // Only OK deletes.
                DialogResult result = Att.Utils.ShowDelAlertMessage();
                if (result == DialogResult.OK)
                {
                    CurrentShiftGroup.Delete();
                }
                // Rebinding on cancel also resets the controls to the saved group.
                BindShiftGroupList();
            }
            else
            {
                // When the check finds a match, the group stays selected and nothing is deleted.
                cmdToolStrip.SetCommandState(CmdToolStrip.CmdState.Select);
                Att.Utils.ShowMessage(Res.Messages.DelShiftAlarm, MessageBoxIcon.Asterisk);
            }
        }
        #endregion

        #region 保存班组
        private void SaveShiftGroup()
        {
            // The controls are copied into CurrentShiftGroup before any check. A rejected save
            // therefore leaves the edited values in the object and the controls still in edit
            // mode.
            SetCurrentShiftGroupInfo();
            if (CurrentShiftGroup.Name == string.Empty)
            {
                // Each rejection sets Add state and returns without saving, so the user can
                // correct the input.
                cmdToolStrip.SetCommandState(CmdToolStrip.CmdState.Add);
                Att.Utils.ShowMessage(Res.Messages.ErrItemNameEmpty, MessageBoxIcon.Error);
                return;
            }
            if (CurrentShiftGroup.Shifts.Count == 0)
            {
                cmdToolStrip.SetCommandState(CmdToolStrip.CmdState.Add);
                Att.Utils.ShowMessage(Res.Messages.ErrorShift, MessageBoxIcon.Error);
                return;
            }
            string oldID = AttShift.FindItemID(CurrentShiftGroup.Name);
            // An empty ID means nothing has this name. A match on the group's own ID means it is
            // being edited under its current name. Any other ID is a duplicate name.
            if (oldID != string.Empty && oldID != CurrentShiftGroup.ID)
            {
                cmdToolStrip.SetCommandState(CmdToolStrip.CmdState.Add);
                Att.Utils.ShowMessage(String.Format(Res.Messages.ErrItemNameRepeat, CurrentShiftGroup.Name), MessageBoxIcon.Error);
                return;
            }
            try
            {
                // After the save the page is rebound, which selects the last group in the list,
                // not necessarily the one just saved.
                CurrentShiftGroup.Save();
                BindShiftGroupList();
            }
            catch (Exception ex)
            {
                // A failed save keeps the edit state so the user can try again.
                cmdToolStrip.SetCommandState(CmdToolStrip.CmdState.Add);
                Att.Utils.ShowMessage(ex.Message, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region 设置当前班组信息
        /// <summary>
        /// 设置当前班组信息: name, remark and the checked shifts, in list order.
        /// </summary>
        private void SetCurrentShiftGroupInfo()
        {
            // Values are trimmed, so a name of only spaces becomes empty and fails the name check.
            CurrentShiftGroup.Name = shiftGroupsComboBox.Text.Trim();
            CurrentShiftGroup.Remark = remarkTextBox.Text.Trim();
            List<Shift> all = Shift.Shifts;
            CurrentShiftGroup.Shifts.Clear();
            // CheckedIndices comes in ascending order. Checked items 0 and 2 add Shift.Shifts[0]
            // and Shift.Shifts[2], which is right only while BindShiftItems built the list from
            // Shift.Shifts in the same order.
            foreach (int index in shiftsCheckedListBox.CheckedIndices)
            {
                CurrentShiftGroup.Shifts.Add(all[index]);
            }
        }
        #endregion

        #region 设置控件可编辑状态
        private void EnableEditItems(bool enable)
        {
            // The name box is not switched here; changing its DropDownStyle makes it editable or
            // fixed.
            shiftsCheckedListBox.Enabled = enable;
            remarkTextBox.Enabled = enable;
        }

        private void InitEditItems()
        {
            shiftGroupsComboBox.DropDownStyle = ComboBoxStyle.DropDown;
            shiftGroupsComboBox.Items.Clear();
            // An empty name is left for the user to type.
            shiftGroupsComboBox.Text = string.Empty;
            shiftGroupsComboBox.Focus();
            remarkTextBox.Text = string.Empty;
            // Every shift is unchecked, so a new group starts with none.
            for (int i = 0; i < shiftsCheckedListBox.Items.Count; i++)
                shiftsCheckedListBox.SetItemChecked(i, false);

            // IsNew true makes the save add a group.
            CurrentShiftGroup = new ShiftGroup();
            CurrentShiftGroup.IsNew = true;
        }
        #endregion

        #region 绑定班组项目
        /// <summary>
        /// 绑定班次列表: every shift, in Shift.Shifts order, unchecked.
        /// </summary>
        private void BindShiftItems()
        {
            shiftsCheckedListBox.Items.Clear();
            foreach (Shift shift in Shift.Shifts)
            {
                shiftsCheckedListBox.Items.Add(shift.Name, false);
            }
        }

        /// <summary>
        /// 绑定班组列表控件数据
        /// </summary>
        private void BindShiftGroupList()
        {
            // Shifts are bound first so BindShiftGroup finds the checklist items it checks.
            BindShiftItems();
            shiftGroupsComboBox.Items.Clear();
            List<ShiftGroup> lists = ShiftGroup.ShiftGroups;
            foreach (ShiftGroup item in lists)
            {
                shiftGroupsComboBox.Items.Add(item.Name);
            }
            // DropDownList ends any name editing.
            shiftGroupsComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            EnableEditItems(false);
            // Cleared here; BindShiftGroup refills it when a group gets selected.
            remarkTextBox.Text = string.Empty;
            if (lists.Count > 0)
            {
                // The last group is selected, which binds it through SelectedIndexChanged.
                shiftGroupsComboBox.SelectedIndex = lists.Count - 1;
            }
            else
            {
                // With no groups there is no current group, and only the Normal commands apply.
                CurrentShiftGroup = null;
                cmdToolStrip.SetCommandState(CmdToolStrip.CmdState.Normal);
            }
        }

        /// <summary>
        /// 绑定班组控件数据
        /// </summary>
        /// <param name="i">班组在列表中的索引</param>
        private void BindShiftGroup(int i)
        {
            // Index i matches ShiftGroup.ShiftGroups because the drop-down was filled from that
            // list in the same order.
            CurrentShiftGroup = ShiftGroup.ShiftGroups[i];
            remarkTextBox.Text = CurrentShiftGroup.Remark;
            List<Shift> all = Shift.Shifts;
            // For each listed shift, the loop checks whether the group holds a shift with the same
            // ID, skipping null entries. For example, with shifts A, B and C and a group holding A
            // and C, items 0 and 2 are checked and item 1 is cleared. Bounding by both counts
            // keeps k inside the checklist.
            for (int k = 0; k < all.Count && k < shiftsCheckedListBox.Items.Count; k++)
            {
                bool used = false;
                foreach (Shift shift in CurrentShiftGroup.Shifts)
                {
                    if (shift != null && shift.ID == all[k].ID)
                    {
                        used = true;
                        break;
                    }
                }
                shiftsCheckedListBox.SetItemChecked(k, used);
            }
            // Viewing mode: the group is selected and the editable controls are locked.
            cmdToolStrip.SetCommandState(CmdToolStrip.CmdState.Select);
            EnableEditItems(false);
        }
        #endregion

        #region 班组项目下拉选项更改事件
        private void shiftGroupsComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // In edit mode the list is empty, so there is nothing to bind.
            if (shiftGroupsComboBox.SelectedIndex < 0 || ShiftGroup.ShiftGroups.Count == 0)
                return;
            // The drop-down index doubles as the index into ShiftGroup.ShiftGroups.
            BindShiftGroup(shiftGroupsComboBox.SelectedIndex);
        }
        #endregion
    }
}
#endregion
