/*
 * Lets a user browse, add, edit, save and delete attendance segments, each with a work start and
 * end, a wider attendance window, punch and penalty flags, an attendance type and a result in
 * hours. Segment names fill segmentsComboBox in the same order as Segment.Segments, so a combo
 * index doubles as a list index for BindSegment. The toolbar buttons drive the flow: Add or Edit
 * unlocks the fields, Save copies them into CurrentSegment, checks that its times are consistent
 * and saves it, and Cancel, Delete and Save all end by rebinding the list. Changing the work
 * times, rest deduction or cross-midnight flag recomputes the result hours and the attendance
 * window through the ValueChanged handlers.
 */
#region 引用
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using LORVIRO.Controls;
using LORVIRO.Att;
using LORVIRO.Entity;
#endregion

#region ATT班段设置类
namespace LORVIRO.Controls
{
    public partial class AttSegment : UserControl
    {

        #region 本地变量
        /// <summary>
        /// Segment shown or being edited; null until a segment is bound or Add is pressed, and the
        /// edit, save and delete paths read it without a null check.
        /// </summary>
        private Segment CurrentSegment;
        #endregion

        #region 构造函数
        public AttSegment()
        {
            InitializeComponent();
            // Runs after InitializeComponent so the Res texts replace the captions that the
            // resource manager applied.
            Translate();
            // Only the toolbar clicks are wired here; list data is loaded later in
            // AttSegment_Load.
            BindEvent();
        }
        #endregion

        #region 语言翻译
        protected void Translate()
        {
            dutyTimeLabel.Text = Res.Labels.DutyTime;
            attTypeLabel.Text = Res.Labels.AttType;
            onDutyTimeLabel.Text = Res.Labels.OnDutyTime;
            offDutyTimeLabel.Text = Res.Labels.OffDutyTime;
            toPunchIn.Text = Res.Labels.MustClockIn;
            toPunchOut.Text = Res.Labels.MustClockOut;
            calcLabel.Text = Res.Labels.Calculate;
            hourLabel.Text = Res.Att.Hour;
            minuteLabel.Text = Res.Labels.minutes;
            autoResultRadioButton.Text = Res.Labels.Auto;
            manualResultRadioButton.Text = Res.Labels.Manual;
            resultTimeGroupBox.Text = Res.Labels.ResultTime;
            deductLabel.Text = Res.Labels.DeductRestTime;
            crossDaysCheckBox.Text = Res.Labels.CrossDays;
            endAttTimeLabel.Text = Res.Labels.EndAttTime;
            beginAttTimeLabel.Text = Res.Labels.BeginAttTime;
            calcBeLate.Text = Res.Labels.CalcBeLate;
            calcLeaveEarly.Text = Res.Labels.CalcLeaveEarly;
            calcAbsence.Text = Res.Labels.CalcAbsence;
        }
        #endregion

        #region 加载控件
        private void AttSegment_Load(object sender, EventArgs e)
        {
            cmdToolStrip.SetCommandState(CmdToolStrip.CmdState.Normal);
            try
            {
                // Segments are bound before attendance types, and any exception from either step
                // is caught and ignored, leaving the controls as far as binding got.
                BindSegmentList();
                BindAttTypeItemList();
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
            DelSegment();
        }

        private void SaveCmd_Click(object sender, EventArgs e)
        {
            SaveSegment();
        }

        private void CancelCmd_Click(object sender, EventArgs e)
        {
            BindSegmentList();
        }

        private void EditCmd_Click(object sender, EventArgs e)
        {
            // Marks the segment as existing, then empties the name list and switches it to
            // DropDown so the current name can be retyped as free text.
            CurrentSegment.IsNew = false;
            EnableEditItems(true);
            segmentsComboBox.Items.Clear();
            segmentsComboBox.DropDownStyle = ComboBoxStyle.DropDown;
            segmentsComboBox.Text = CurrentSegment.Name;
        }

        private void AddCmd_Click(object sender, EventArgs e)
        {
            // InitEditItems creates a fresh Segment with IsNew set, so a later Save treats it as
            // new.
            InitEditItems();
            EnableEditItems(true);
        }
        #endregion

        #region 删除班段
        private void DelSegment()
        {
            List<Shift> lists = Shift.Shifts;
            //检查要删除的班段在班次表的状态
            foreach (Shift shift in lists)
            {
                // A segment referenced by any shift cannot be deleted; the first shift found is
                // named in the message and the method returns.
                for (int i = 0; i < shift.Segments.Count; i++)
                {
                    if (shift.Segments[i].ID == CurrentSegment.ID)
                    {
                        Utils.ShowMessage(String.Format(Res.Messages.SegmentDelAlarm, shift.Name), MessageBoxIcon.Asterisk);
                        cmdToolStrip.SetCommandState(CmdToolStrip.CmdState.Add);
                        return;
                    }
                }
            }

            //检查要删除的班段是否被人员使用
            if (User.GetAttID(CurrentSegment.ID) == null)
            {
                DialogResult result = Utils.ShowDelAlertMessage();
                if (result == System.Windows.Forms.DialogResult.OK)
                {
                    CurrentSegment.Delete();
                    BindSegmentList();
                }
                else
                {
                    BindSegmentList();
                }
            }
            else
            {
                cmdToolStrip.SetCommandState(CmdToolStrip.CmdState.Add);
                Utils.ShowMessage(Res.Messages.DelShiftAlarm, MessageBoxIcon.Asterisk);
            }
        }
        #endregion

        #region 保存班段
        private void SaveSegment()
        {
            SetCurrentSegmentInfo();
            // The name lookup must return an empty string or this segment's own ID; any other ID
            // means another item already uses the name.
            string oldID = Att.Utils.GetShiftID(CurrentSegment.Name);
            if (oldID == string.Empty || oldID == CurrentSegment.ID)
            {
                if (!CheckSegmentInfo())
                {
                    cmdToolStrip.SetCommandState(CmdToolStrip.CmdState.Add);
                    Utils.ShowMessage(Res.Messages.ErrTimeConflict, MessageBoxIcon.Error);
                }
                else
                {
                    try
                    {
                        // On success the list is rebound, which reselects the last segment; on
                        // failure the fields stay editable and the exception text is shown.
                        CurrentSegment.Save();
                        BindSegmentList();
                    }
                    catch (Exception ex)
                    {
                        cmdToolStrip.SetCommandState(CmdToolStrip.CmdState.Add);
                        Utils.ShowMessage(ex.Message, MessageBoxIcon.Error);
                    }
                }
            }
            else
            {
                cmdToolStrip.SetCommandState(CmdToolStrip.CmdState.Add);
                Utils.ShowMessage(String.Format(Res.Messages.ErrItemNameRepeat, CurrentSegment.Name), MessageBoxIcon.Error);
            }
        }
        #endregion

        #region 检查班段数据
        /// <summary>
        /// 检查班段的数据, 各个时刻之间不能冲突
        /// 跨夜的情况比较复杂, 保存班段属性时,相关的时间可能会出现冲突
        /// </summary>
        /// <returns></returns>
        private bool CheckSegmentInfo()
        {
            // Comparisons use the whole DateTime values from the pickers, and equal times pass
            // because only strict "less than" fails a check.
            bool result = true;
            Segment segment = CurrentSegment;

            if (!segment.CrossDays)
            {
                // Same-day segments must satisfy BeginAtt ≤ StartWork ≤ OffWork ≤ EndAtt, e.g.
                // 07:00, 09:00, 18:00, 20:00.
                if (segment.StartWorkTime < segment.BeginAttTime) return false;
                if (segment.OffWorkTime < segment.StartWorkTime) return false;
                if (segment.EndAttTime < segment.OffWorkTime) return false;
            }
            else
            {
                // A cross-midnight segment passes if one of three wrap points fits: end of work
                // after midnight (begin 20:00, start 22:00, off 06:00, end 08:00), only the
                // attendance end after midnight (start 20:00, off 23:30, end 01:30), or only the
                // start after midnight (begin 22:30, start 00:30, off 08:00, end 10:00).
                bool valid = (segment.BeginAttTime < segment.StartWorkTime &&
                              segment.OffWorkTime < segment.StartWorkTime &&
                              segment.OffWorkTime < segment.EndAttTime)
                          || (segment.BeginAttTime < segment.StartWorkTime &&
                              segment.StartWorkTime < segment.OffWorkTime &&
                              segment.EndAttTime < segment.OffWorkTime)
                          || (segment.StartWorkTime < segment.BeginAttTime &&
                              segment.StartWorkTime < segment.OffWorkTime &&
                              segment.OffWorkTime < segment.EndAttTime);
                if (!valid) return false;
            }
            return result;
        }
        #endregion

        #region 设置当前班段信息
        /// <summary>
        /// 设置当前班段信息
        /// </summary>
        private void SetCurrentSegmentInfo()
        {
            CurrentSegment.Name = segmentsComboBox.Text.Trim();
            CurrentSegment.StartWorkTime = startWorkTime.Value;
            CurrentSegment.OffWorkTime = offWorkTime.Value;
            CurrentSegment.ToPunchIn = toPunchIn.Checked;
            CurrentSegment.ToPunchOut = toPunchOut.Checked;
            CurrentSegment.CalcBeLate = calcBeLate.Checked;
            CurrentSegment.CalcLeaveEarly = calcLeaveEarly.Checked;
            CurrentSegment.CalcAbsence = calcAbsence.Checked;
            // Needs an attendance type selected, since SelectedValue is read without a null check.
            CurrentSegment.TypeId = attTypeComboBox.SelectedValue.ToString();
            CurrentSegment.DeductMinutes = deductUpDown.Value;
            // A result of 0 is stored to mean automatic calculation; BindSegment reads a zero
            // ResultHours back as auto mode, so a manual value of 0.00 reloads as auto.
            if (autoResultRadioButton.Checked)
                CurrentSegment.ResultHours = 0.0m;
            else
                CurrentSegment.ResultHours = resultUpDown.Value;

            CurrentSegment.CrossDays = crossDaysCheckBox.Checked;
            CurrentSegment.EndAttTime = endAttTime.Value;
            CurrentSegment.BeginAttTime = beginAttTime.Value;
        }
        #endregion

        #region 设置控件可编辑状态
        /// <summary>
        /// The segment name box is not toggled here; whether a name can be typed is set through its
        /// DropDownStyle instead.
        /// </summary>
        private void EnableEditItems(bool enable)
        {
            attTypeComboBox.Enabled = enable;
            startWorkTime.Enabled = enable;
            offWorkTime.Enabled = enable;
            toPunchIn.Enabled = enable;
            toPunchOut.Enabled = enable;
            calcBeLate.Enabled = enable;
            calcLeaveEarly.Enabled = enable;
            calcAbsence.Enabled = enable;
            deductUpDown.Enabled = enable;
            // Disabling the group box also disables the radio buttons and both up-downs inside it.
            resultTimeGroupBox.Enabled = enable;
            crossDaysCheckBox.Enabled = enable;
            endAttTime.Enabled = enable;
            beginAttTime.Enabled = enable;
        }

        private void InitEditItems()
        {
            segmentsComboBox.DropDownStyle = ComboBoxStyle.DropDown;
            segmentsComboBox.Items.Clear();
            segmentsComboBox.Text = string.Empty;
            segmentsComboBox.Focus();
            // Needs at least one attendance type bound, otherwise index 0 is out of range.
            attTypeComboBox.SelectedIndex = 0;
            // Setting the work times raises WorkTime_ValueChanged, which already derives the
            // window (07:00 to 20:00 for 09:00 to 18:00); the explicit values below set the same
            // defaults.
            startWorkTime.Value = Date.MinDateValue.AddHours(9);
            offWorkTime.Value = Date.MinDateValue.AddHours(18);
            //设置班段默认考勤时间
            endAttTime.Value = Date.MinDateValue.AddHours(20);
            beginAttTime.Value = Date.MinDateValue.AddHours(7);

            toPunchIn.Checked = true;
            toPunchOut.Checked = true;
            calcBeLate.Checked = true;
            calcLeaveEarly.Checked = true;
            calcAbsence.Checked = true;
            crossDaysCheckBox.Checked = false;
            deductUpDown.Value = 0.0m;
            autoResultRadioButton.Checked = true;

            CurrentSegment = new Segment();
            CurrentSegment.IsNew = true;
            CurrentSegment.StartWorkTime = startWorkTime.Value;
            CurrentSegment.OffWorkTime = offWorkTime.Value;
        }

        /// <summary>
        /// True means auto mode, which hides the manual hours box and its labels.
        /// </summary>
        private void SetAutoResultEnabled(bool enable)
        {
            resultUpDown.Visible = !enable;
            calcLabel.Visible = !enable;
            hourLabel.Visible = !enable;
        }

        private void autoResultRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            // Both radio buttons share this handler; it decides by which button raised the event,
            // not by its Checked value.
            if (sender == autoResultRadioButton)
                SetAutoResultEnabled(true);
            else if (sender == manualResultRadioButton)
                SetAutoResultEnabled(false);
        }
        #endregion

        #region 绑定班段项目
        /// <summary>
        /// 绑定班段考勤类型数据列表
        /// </summary>
        private void BindAttTypeItemList()
        {
            Att.Utils.BindAttType(attTypeComboBox, false);
        }

        /// <summary>
        /// 绑定班段列表控件数据
        /// </summary>
        private void BindSegmentList()
        {
            segmentsComboBox.Items.Clear();
            List<Segment> lists = Segment.Segments;
            List<string> names = new List<string>();
            int count = 0;
            foreach (Segment item in lists)
            {
                names.Add(item.Name);
            }
            segmentsComboBox.Items.AddRange(names.ToArray());
            segmentsComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            // The last segment is selected by default; DropDownList prevents typing a name while
            // browsing.
            count = segmentsComboBox.Items.Count - 1;
            EnableEditItems(false);
            if (names.Count > 0)
            {
                segmentsComboBox.SelectedIndex = count;
                BindSegment(segmentsComboBox.SelectedIndex);
            }
        }

        /// <summary>
        /// 绑定班段控件数据
        /// </summary>
        /// <param name="i">班段在列表中的索引</param>
        private void BindSegment(int i)
        {
            // The index comes from the name list, which BindSegmentList fills in Segment.Segments
            // order.
            CurrentSegment = Segment.Segments[i];
            // Each assignment that changes a value can raise WorkTime_ValueChanged and rewrite the
            // attendance window and the result, so the stored window is assigned after the work
            // times to take precedence.
            startWorkTime.Value = CurrentSegment.StartWorkTime;
            offWorkTime.Value = CurrentSegment.OffWorkTime;
            deductUpDown.Value = CurrentSegment.DeductMinutes;
            endAttTime.Value = CurrentSegment.EndAttTime;
            beginAttTime.Value = CurrentSegment.BeginAttTime;
            // A window stored as 00:00 to 00:00 is derived from the work times instead of being
            // shown as is.
            if (CurrentSegment.EndAttTime.ToString("HH:mm") == "00:00"
                && CurrentSegment.BeginAttTime.ToString("HH:mm") == "00:00")
            {
                AutoSetAttRemainTime();
            }

            toPunchOut.Checked = CurrentSegment.ToPunchOut;
            toPunchIn.Checked = CurrentSegment.ToPunchIn;
            calcBeLate.Checked = CurrentSegment.CalcBeLate;
            calcLeaveEarly.Checked = CurrentSegment.CalcLeaveEarly;
            calcAbsence.Checked = CurrentSegment.CalcAbsence;
            crossDaysCheckBox.Checked = CurrentSegment.CrossDays;
            // Assigned after crossDaysCheckBox, whose CheckedChanged recalculates the result, so
            // the stored hours are what is shown.
            resultUpDown.Value = CurrentSegment.ResultHours;
            AttTypeItem attTypeItem = AttTypeItem.GetAttTypeItem(CurrentSegment.TypeId);
            attTypeComboBox.SelectedValue = attTypeItem.ID;
            attTypeComboBox.SelectedText = attTypeItem.Name;
            cmdToolStrip.SetCommandState(CmdToolStrip.CmdState.Select);
            EnableEditItems(false);
            autoResultRadioButton.Checked = CurrentSegment.ResultHours == 0.0m;
            manualResultRadioButton.Checked = !autoResultRadioButton.Checked;
            SetAutoResultEnabled(autoResultRadioButton.Checked);
        }
        #endregion

        #region 班段项目下拉选项更改事件
        private void segmentsComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Ignores index changes while no segments exist.
            if (Segment.Segments.Count == 0)
                return;
            else
                BindSegment(segmentsComboBox.SelectedIndex);
        }
        #endregion

        #region 修改时间后自动计算时间段和最小考勤时间
        /// <summary>
        /// 根据上下班时间设置开始/结束考勤时间:
        /// 上下班时间均为00:00时, 前后各留半小时
        /// 否则前后各留两个小时
        /// </summary>
        private void AutoSetAttRemainTime()
        {
            // With work at 09:00 to 18:00 the window becomes 07:00 to 20:00; with both at 00:00 it
            // becomes 23:30 to 00:30, as only the time of day is shown.
            double h = 2.0;
            if (startWorkTime.Value.ToString("HH:mm") == "00:00"
                && offWorkTime.Value.ToString("HH:mm") == "00:00")
            {
                h = 0.5;
            }
            beginAttTime.Value = startWorkTime.Value.AddHours(-h);
            endAttTime.Value = offWorkTime.Value.AddHours(h);
        }
        #endregion

        #region 上下班时间修改事件
        private void WorkTime_ValueChanged(object sender, EventArgs e)
        {
            CalcResutlTime();
            AutoSetAttRemainTime();
        }
        #endregion

        #region 计算允许计算的时间
        /// <summary>
        /// 计算工作时段可以允许计算的时间
        /// </summary>
        private void CalcResutlTime()
        {
            string format = "HH:mm:ss";
            // Only the time of day is kept, so the pickers' date parts do not affect the span.
            TimeSpan startSpan = TimeSpan.Parse(startWorkTime.Value.ToString(format));
            TimeSpan endSpan = TimeSpan.Parse(offWorkTime.Value.ToString(format));
            // For a cross-midnight segment an end earlier than the start moves 24 hours later:
            // 22:00 to 06:00 becomes 22:00 to 30:00, i.e. 8 hours.
            if (crossDaysCheckBox.Checked && endSpan < startSpan)
                endSpan = endSpan.Add(new TimeSpan(24, 0, 0));
            // The deduction is in minutes, so 22:00 to 06:00 across midnight with 60 deducted
            // gives 8 − 1 = 7.00; 09:00 to 18:00 with 90 deducted gives 7.50.
            resultUpDown.Value = (decimal)(endSpan - startSpan).TotalHours - deductUpDown.Value / 60;
        }
        #endregion

        #region "跨午夜"属性状态变化事件
        private void crossDaysCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Toggling the flag changes how an end earlier than the start is counted, so the
            // result is recomputed.
            CalcResutlTime();
        }
        #endregion

        private void attTypeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            //选择无效的考勤类型的话,应该把"自动计算"选项开启，否则将导致统计的结果错误！         
            List<AttTypeItem> items = AttTypeItem.GetAttTypeItems("C");
            manualResultRadioButton.Enabled = true;
            foreach (AttTypeItem item in items)
            {
                if (attTypeComboBox.Text == item.Name)
                {
                    manualResultRadioButton.Checked = false;
                    autoResultRadioButton.Checked = true;
                    manualResultRadioButton.Enabled = false;
                    resultUpDown.Value = 0.0m;
                    break;
                }
            }
        }
    }
}
#endregion
