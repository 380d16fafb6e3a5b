#region 引用
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using LORVIRO.Att;
using LORVIRO.Entity;
#endregion

#region ATT班次设置类
namespace LORVIRO.Controls
{
    /// <summary>
    /// 班次设置: a shift is a named set of time segments. The page lists the shifts, shows the
    /// segments of the current one checked, and adds, edits, saves and deletes shifts through its
    /// command strip, as AttSegment does for segments.
    /// </summary>
    public partial class AttShift : UserControl
    {

        #region 本地变量
        private Shift CurrentShift;
        #endregion

        #region 构造函数
        public AttShift()
        {
            InitializeComponent();
            Translate();
            BindEvent();
        }
        #endregion

        #region 语言翻译
        protected void Translate()
        {
            shiftLabel.Text = Res.Labels.AttShift;
            segmentsLabel.Text = Res.Labels.AttSegment;
            remarkLabel.Text = Res.Labels.Remark;
        }
        #endregion

        #region 加载控件
        private void AttShift_Load(object sender, EventArgs e)
        {
            cmdToolStrip.SetCommandState(CmdToolStrip.CmdState.Normal);
            // Binding failures are swallowed, so the panel opens empty instead of failing to load.
            try
            {
                BindShiftList();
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
            DelShift();
        }

        private void SaveCmd_Click(object sender, EventArgs e)
        {
            SaveShift();
        }

        private void CancelCmd_Click(object sender, EventArgs e)
        {
            BindShiftList();
        }

        private void EditCmd_Click(object sender, EventArgs e)
        {
            // IsNew false makes the save replace this shift instead of adding one.
            CurrentShift.IsNew = false;
            EnableEditItems(true);
            // The list is emptied and made editable so the name can be typed as free text for a
            // rename.
            shiftsComboBox.Items.Clear();
            shiftsComboBox.DropDownStyle = ComboBoxStyle.DropDown;
            shiftsComboBox.Text = CurrentShift.Name;
        }

        private void AddCmd_Click(object sender, EventArgs e)
        {
            InitEditItems();
            EnableEditItems(true);
        }
        #endregion

        #region 删除班次
        private void DelShift()
        {
            // A shift used by any shift group is refused before staff use is checked. The loop
            // stops at the first group that uses it.
            foreach (ShiftGroup group in ShiftGroup.ShiftGroups)
            {
                foreach (Shift shift in group.Shifts)
                {
                    if (shift != null && shift.ID == CurrentShift.ID)
                    {
                        Att.Utils.ShowMessage(String.Format(Res.Messages.ShiftDelAlarm, group.Name), MessageBoxIcon.Asterisk);
                        cmdToolStrip.SetCommandState(CmdToolStrip.CmdState.Select);
                        return;
                    }
                }
            }

            //检查要删除的班次是否被人员使用
            if (User.GetAttID(CurrentShift.ID) == null)
            {
                DialogResult result = Att.Utils.ShowDelAlertMessage();
                if (result == DialogResult.OK)
                {
                    CurrentShift.Delete();
                }
                // Rebinding on cancel also resets the controls to the saved shift.
                BindShiftList();
            }
            else
            {
                cmdToolStrip.SetCommandState(CmdToolStrip.CmdState.Select);
                Att.Utils.ShowMessage(Res.Messages.DelShiftAlarm, MessageBoxIcon.Asterisk);
            }
        }
        #endregion

        #region 保存班次
        private void SaveShift()
        {
            SetCurrentShiftInfo();
            if (CurrentShift.Name == string.Empty)
            {
                cmdToolStrip.SetCommandState(CmdToolStrip.CmdState.Add);
                Att.Utils.ShowMessage(Res.Messages.ErrItemNameEmpty, MessageBoxIcon.Error);
                return;
            }
            if (CurrentShift.Segments.Count == 0)
            {
                cmdToolStrip.SetCommandState(CmdToolStrip.CmdState.Add);
                Att.Utils.ShowMessage(Res.Messages.NoSegmentSelected, MessageBoxIcon.Error);
                return;
            }
            string oldID = FindItemID(CurrentShift.Name);
            // An empty ID means nothing has this name. A match on the shift's own ID means it is
            // being edited under its current name. Any other ID is a duplicate name.
            if (oldID != string.Empty && oldID != CurrentShift.ID)
            {
                cmdToolStrip.SetCommandState(CmdToolStrip.CmdState.Add);
                Att.Utils.ShowMessage(String.Format(Res.Messages.ErrItemNameRepeat, CurrentShift.Name), MessageBoxIcon.Error);
                return;
            }
            if (!CheckShiftInfo(CurrentShift.Segments))
            {
                cmdToolStrip.SetCommandState(CmdToolStrip.CmdState.Add);
                Att.Utils.ShowMessage(Res.Messages.ErrTimeConflict, MessageBoxIcon.Error);
                return;
            }
            try
            {
                // The list is rebound only after a successful save, so on failure the edit fields
                // keep what the user entered.
                CurrentShift.Save();
                BindShiftList();
            }
            catch (Exception ex)
            {
                cmdToolStrip.SetCommandState(CmdToolStrip.CmdState.Add);
                Att.Utils.ShowMessage(ex.Message, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region 名称检查
        /// <summary>
        /// The ID of the segment, shift or shift group called name (looked up in that order), or
        /// "" when none is. Names are kept unique across the three kinds, since a user's default
        /// attendance item is chosen among all of them by name.
        /// </summary>
        internal static string FindItemID(string name)
        {
            foreach (Segment segment in Segment.Segments)
            {
                if (segment.Name == name) return segment.ID;
            }
            foreach (Shift shift in Shift.Shifts)
            {
                if (shift.Name == name) return shift.ID;
            }
            foreach (ShiftGroup group in ShiftGroup.ShiftGroups)
            {
                if (group.Name == name) return group.ID;
            }
            return string.Empty;
        }
        #endregion

        #region 检查班次数据
        /// <summary>
        /// The work times of a shift's segments must not overlap within the day. A segment runs
        /// from StartWorkTime to OffWorkTime (time of day only); a cross-day segment runs to
        /// midnight and on from midnight to its off time. Touching ends (one ends at 12:00, the
        /// next starts at 12:00) do not conflict.
        /// </summary>
        internal static bool CheckShiftInfo(List<Segment> segments)
        {
            List<int[]> spans = new List<int[]>();
            foreach (Segment segment in segments)
            {
                int start = (int)segment.StartWorkTime.TimeOfDay.TotalMinutes;
                int off = (int)segment.OffWorkTime.TimeOfDay.TotalMinutes;
                if (segment.CrossDays || off < start)
                {
                    spans.Add(new int[] { start, 24 * 60 });
                    spans.Add(new int[] { 0, off });
                }
                else
                {
                    spans.Add(new int[] { start, off });
                }
            }
            // Spans of the same segment never overlap, so every pair can be compared.
            for (int i = 0; i < spans.Count; i++)
            {
                for (int j = i + 1; j < spans.Count; j++)
                {
                    if (spans[i][0] < spans[j][1] && spans[j][0] < spans[i][1])
                        return false;
                }
            }
            return true;
        }
        #endregion

        #region 设置当前班次信息
        /// <summary>
        /// 设置当前班次信息: name, remark and the checked segments, in list order.
        /// </summary>
        private void SetCurrentShiftInfo()
        {
            CurrentShift.Name = shiftsComboBox.Text.Trim();
            CurrentShift.Remark = remarkTextBox.Text.Trim();
            List<Segment> all = Segment.Segments;
            CurrentShift.Segments.Clear();
            foreach (int index in segmentsCheckedListBox.CheckedIndices)
            {
                CurrentShift.Segments.Add(all[index]);
            }
        }
        #endregion

        #region 设置控件可编辑状态
        private void EnableEditItems(bool enable)
        {
            segmentsCheckedListBox.Enabled = enable;
            remarkTextBox.Enabled = enable;
        }

        private void InitEditItems()
        {
            shiftsComboBox.DropDownStyle = ComboBoxStyle.DropDown;
            shiftsComboBox.Items.Clear();
            shiftsComboBox.Text = string.Empty;
            shiftsComboBox.Focus();
            remarkTextBox.Text = string.Empty;
            for (int i = 0; i < segmentsCheckedListBox.Items.Count; i++)
                segmentsCheckedListBox.SetItemChecked(i, false);

            CurrentShift = new Shift();
            CurrentShift.IsNew = true;
        }
        #endregion

        #region 绑定班次项目
        /// <summary>
        /// 绑定班段列表: every segment, in Segment.Segments order, unchecked.
        /// </summary>
        private void BindSegmentItems()
        {
            segmentsCheckedListBox.Items.Clear();
            foreach (Segment segment in Segment.Segments)
            {
                segmentsCheckedListBox.Items.Add(string.Format("{0} ({1}-{2})", segment.Name,
                    segment.StartWorkTime.ToString("HH:mm"), segment.OffWorkTime.ToString("HH:mm")), false);
            }
        }

        /// <summary>
        /// 绑定班次列表控件数据
        /// </summary>
        private void BindShiftList()
        {
            BindSegmentItems();
            shiftsComboBox.Items.Clear();
            List<Shift> lists = Shift.Shifts;
            foreach (Shift item in lists)
            {
                shiftsComboBox.Items.Add(item.Name);
            }
            // DropDownList stops free typing outside edit mode.
            shiftsComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            EnableEditItems(false);
            remarkTextBox.Text = string.Empty;
            if (lists.Count > 0)
            {
                // The last shift is selected, which binds it through SelectedIndexChanged.
                shiftsComboBox.SelectedIndex = lists.Count - 1;
            }
            else
            {
                CurrentShift = null;
                cmdToolStrip.SetCommandState(CmdToolStrip.CmdState.Normal);
            }
        }

        /// <summary>
        /// 绑定班次控件数据
        /// </summary>
        /// <param name="i">班次在列表中的索引</param>
        private void BindShift(int i)
        {
            // Shift.Shifts is indexed by the combo position, which BindShiftList fills in the
            // same order.
            CurrentShift = Shift.Shifts[i];
            remarkTextBox.Text = CurrentShift.Remark;
            List<Segment> all = Segment.Segments;
            for (int k = 0; k < all.Count && k < segmentsCheckedListBox.Items.Count; k++)
            {
                bool used = false;
                foreach (Segment segment in CurrentShift.Segments)
                {
                    if (segment != null && segment.ID == all[k].ID)
                    {
                        used = true;
                        break;
                    }
                }
                segmentsCheckedListBox.SetItemChecked(k, used);
            }
            cmdToolStrip.SetCommandState(CmdToolStrip.CmdState.Select);
            EnableEditItems(false);
        }
        #endregion

        #region 班次项目下拉选项更改事件
        private void shiftsComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // In edit mode the list is empty, so there is nothing to bind.
            if (shiftsComboBox.SelectedIndex < 0 || Shift.Shifts.Count == 0)
                return;
            BindShift(shiftsComboBox.SelectedIndex);
        }
        #endregion
    }
}
#endregion
