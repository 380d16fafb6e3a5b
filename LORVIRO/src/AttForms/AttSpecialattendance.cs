/*
 * A form that creates attendance records for the users picked in the user selector, over a date
 * range, either from a time-of-day range or from the segments checked in the shift list. Load
 * fills the type list, disables the inputs and binds any users. Add or Edit enables editing. Save
 * runs ErrorProcess and, if that passes, disables the inputs and starts the background worker.
 * DoWork builds and saves the records for each user and reports progress to the status strip, and
 * RunWorkerCompleted restores the selector. Closing the window goes through returnButton_Click, so
 * the quit prompt also covers the title-bar close.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using LORVIRO.Controls;
using LORVIRO.Att;
using LORVIRO.Entity;
using LORVIRO.Res;

namespace LORVIRO.AttForms
{
    public partial class AttSpecialattendance : BaseForm
    {
        /// <summary>
        /// Created by InitEditItems only; DoWork builds its own records and does not read this
        /// field.
        /// </summary>
        AttLeaveRecord CurrentAttLeaveRecord;
        
        /// <summary>
        /// Set as soon as a save is started, not when it ends; returnButton_Click uses it to return
        /// DialogResult.OK.
        /// </summary>
        private bool _saved;

        public AttSpecialattendance()
        {
            InitializeComponent();
            _saved = false;
            // The picker formats are set before Translate and BindEvent run.
            attBegindateTimePicker.CustomFormat = Res.Att.DateFormat;
            attBeginTimePicker.CustomFormat = Res.Att.ShortTimeFormat;
            attEnddateTimePicker.CustomFormat = Res.Att.DateFormat;
            attEndTimePicker.CustomFormat = Res.Att.ShortTimeFormat;

            Translate();

            // Must run only once per instance, since each call adds another set of click handlers
            // to the toolstrip commands.
            BindEvent();
        }

        /// <summary>
        /// Fills in the localized text for the title, labels, group boxes, checkbox and mode radio
        /// buttons after the base class has done its own translation.
        /// </summary>
        protected override void Translate()
        {
            base.Translate();
            

            this.Text = LORVIRO.Res.Labels.AskForLeave;
            typeLabel.Text = Labels.AttType;

            dateGroupBox.Text = Labels.DateRange;
            timeGroupBox.Text = Labels.TimeRange;

            remarkLabel.Text = Labels.Remark;
            fromDateLabel.Text = Res.Att.From;
            fromLabel.Text = Res.Att.From;
            toDateLabel.Text = Res.Att.To;
            toLabel.Text = Res.Att.To;

            uninterruptedCheckBox.Text = Labels.DateUninterrupted;
            byShiftRadioButton.Text = Labels.AttShift;
            bySegmentRadioButton.Text = Labels.AttSegment;
            byGroupRadioButton.Text = Labels.AttShiftGroup;
            timeRadioButton.Text = Labels.Time;
        }

        private List<User> _users;
        /// <summary>
        /// The getter reads the selector's current selection on every call and overwrites _users,
        /// so the list always matches what is picked at that moment. The setter pushes the given
        /// users into the selector.
        /// </summary>
        public List<User> Users
        {
            get
            {
                _users = userSelector.GetSelectedUsers();
                return _users;
            }
            set
            {
                _users = value;
                userSelector.AddUsers(_users);
            }
        }

        #region 按钮事件处理

        private void BindEvent()
        {
            cmdToolStrip.AddCmd.Click += new EventHandler(AddCmd_Click);
            cmdToolStrip.EditCmd.Click += new EventHandler(EditCmd_Click);
            cmdToolStrip.CancelCmd.Click += new EventHandler(CancelCmd_Click);
            cmdToolStrip.SaveCmd.Click += new EventHandler(SaveCmd_Click);
        }

        /// <summary>
        /// ErrorProcess returns true after it has already shown a warning; the toolbar then goes
        /// back to the Add state so the user can correct the input and save again.
        /// </summary>
        private void SaveCmd_Click(object sender, EventArgs e)
        {
            bool error = ErrorProcess();
            if (error)
            {
                cmdToolStrip.SetCommandState(CmdToolStrip.CmdState.Add);
            }
            else
            {
                // Inputs are disabled before the worker starts, so the values it reads from the
                // controls cannot change during the run.
                AttProcessStart();
                leaveBackgroundWorker.RunWorkerAsync();
                _saved = true;
            }
        }

        /// <summary>
        /// Rebinding the type list throws away the current choice, and the inputs are locked again.
        /// </summary>
        private void CancelCmd_Click(object sender, EventArgs e)
        {
            BindAttTypeList();
            EnableEditItems(false);
        }

        private void EditCmd_Click(object sender, EventArgs e)
        {
            InitEditItems();
            EnableEditItems(true);
        }

        private void AddCmd_Click(object sender, EventArgs e)
        {//新录入可重新录入。
            InitEditItems();
            EnableEditItems(true);
        }

        /// <summary>
        /// Called once per user inside the worker. It fills the fields that are the same for every
        /// record of that user. If the type combo has no selected value, ToString throws, and
        /// DoWork's catch block reports the error.
        /// </summary>
        private void SetAttLeaveRecord(AttLeaveRecord attLeaveRecords)
        {
            attLeaveRecords.ClearErr();

            attLeaveRecords.IsNew = true;
            attLeaveRecords.AttTypeId = attTypeComboBox.SelectedValue.ToString();
            attLeaveRecords.Remark = AttRemarktextBox.Text;
        }

        #endregion
        #region 方法

        /// <summary>
        /// Toggles every input used to define a record. The user selector and the time radio button
        /// are not in this set.
        /// </summary>
        public void EnableEditItems(bool enable)
        {
            attTypeComboBox.Enabled = enable;
            attBegindateTimePicker.Enabled = enable;
            attEnddateTimePicker.Enabled = enable;
            attBeginTimePicker.Enabled = enable;
            attEndTimePicker.Enabled = enable;
            AttRemarktextBox.Enabled = enable;
            leaveShift.Enabled = enable;
            uninterruptedCheckBox.Enabled = enable;
            bySegmentRadioButton.Enabled = enable;
            byShiftRadioButton.Enabled = enable;
            byGroupRadioButton.Enabled = enable;
        }

        /// <summary>
        /// SelectedIndex = 0 requires the type list to hold at least one item, or the combo throws.
        /// </summary>
        private void InitEditItems()
        {//用户选择或者新建
            attTypeComboBox.SelectedIndex = 0;
            AttRemarktextBox.Text = string.Empty;
            AttTypeItem ati = new AttTypeItem();

            CurrentAttLeaveRecord = new AttLeaveRecord();
            CurrentAttLeaveRecord.IsNew = true;
        }

        /// <summary>
        /// Because Users reads the selector, this only acts when the selector already has a
        /// selection; it then switches the form straight into the Add state with inputs enabled.
        /// </summary>
        private void BindUsers()
        {//有用户传入才绑定
            if (Users != null && Users.Count > 0)
            {
                userSelector.AddUsers(Users);

                cmdToolStrip.SetCommandState(CmdToolStrip.CmdState.Add);
                EnableEditItems(true);
            }
        }

        private void BindAttTypeList()
        {
            Att.Utils.BindAttTypeName(attTypeComboBox, false);
            attTypeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
        }

        #endregion
        #region 事件

        /// <summary>
        /// Startup order: menu, position, Normal toolbar state, type list, locked inputs, then
        /// users. BindUsers comes last so it can override the Normal state and the locked inputs.
        /// </summary>
        private void Specialattendance_Load(object sender, EventArgs e)
        {
            userSelector.CreateMainMenu();

            SetLocation();

            cmdToolStrip.SetCommandState(CmdToolStrip.CmdState.Normal);
            BindAttTypeList();
            EnableEditItems(false);
            BindUsers();

            // Turning off the cross-thread check lets DoWork read the pickers, checkboxes and
            // shift list from the worker thread without that check firing.
            Control.CheckForIllegalCrossThreadCalls = false;
        }

        /// <summary>
        /// While the worker runs, only Return is called and the method exits without the prompt,
        /// Dispose or Close.
        /// </summary>
        private void returnButton_Click(object sender, EventArgs e)
        {//假如后台线程正在运行，直接关闭窗口
            if (leaveBackgroundWorker.IsBusy)
            {
                Return();
                return;
            }
            // An enabled Save command is taken to mean the form is in editing mode.
            if (cmdToolStrip.SaveCmd.Enabled)//在编辑状态，则提示是否退出
            {
                DialogResult dr = Utils.ShowMessage(Messages.ConfirmQuit, MessageBoxButtons.OKCancel, 
                    MessageBoxIcon.Question);

                if (dr == DialogResult.OK)
                {//不做保存
                    // Cancelling and then setting the Cancel state puts the toolbar back before
                    // the form is disposed and closed.
                    CancelCmd_Click(sender, e);
                    cmdToolStrip.SetCommandState(CmdToolStrip.CmdState.Cancel);
                    Return();
                    Dispose();
                    this.Close();
                }
            }
            else
            {
                Return();
                if (_saved) DialogResult = DialogResult.OK;
                Dispose();
                this.Close();
            }
        }
        #region 工作流程

        /// <summary>
        /// Queries the selector each time, so it counts the current selection rather than a cached
        /// value.
        /// </summary>
        private int UserCount
        {
            get 
            {
                return userSelector.GetSelectedUsers().Count;
            }
        }

        private DateTime BeginDate() 
        {
            return attBegindateTimePicker.Value;
        }

        private DateTime EndDate() 
        {
            return attEnddateTimePicker.Value;
        }

        /// <summary>
        /// BeginTime and EndTime are strings in ShortTimeFormat, which are later glued onto a
        /// yyyy-MM-dd date and parsed with Convert.ToDateTime.
        /// </summary>
        private string BeginTime() 
        {
            return attBeginTimePicker.Value.ToString(Res.Att.ShortTimeFormat);
        }

        private string EndTime() 
        {
            return attEndTimePicker.Value.ToString(Res.Att.ShortTimeFormat);
        }

        /// <summary>
        /// Counts whole calendar days only. For example, day 1 at 23:00 to day 2 at 01:00 gives 1
        /// day.
        /// </summary>
        private TimeSpan SpanDate() 
        {
            DateTime beginDate = BeginDate();
            return EndDate().Date - beginDate.Date;
        }

        /// <summary>
        /// Returns true when the input is rejected; each failing branch shows its message first.
        /// Checks run in order: no users, full start/end timestamps in time mode, same-day
        /// uninterrupted ranges, then the time-of-day order for non-uninterrupted ranges. Every
        /// date check is skipped in segment, shift or group mode.
        /// </summary>
        private bool ErrorProcess()
        {
            int __numUsers = UserCount;
            DateTime __startDate = BeginDate();
            DateTime __endDate = EndDate();
            string __startTime = BeginTime();
            string __endTime = EndTime();

            // __sDate and __eDate are built before the "00:00" rewrite below, so that rewrite does
            // not affect the timestamp check.
            DateTime __sDate = Convert.ToDateTime(string.Format("{0} {1}", __startDate.ToString("yyyy-MM-dd"), 
                __startTime));
            DateTime __eDate = Convert.ToDateTime(string.Format("{0} {1}", __endDate.ToString("yyyy-MM-dd"), __endTime));
            TimeSpan __difDate = __endDate.Date - __startDate.Date;
            
            // The "00:00" match only works when ShortTimeFormat renders midnight that way. After
            // the rewrite, the time-of-day checks compare against 23:59. For example, 22:00 to
            // 00:00 passes because 22:00 < 23:59.
            if (__endTime == "00:00")
            {
                __endDate = __endDate.AddDays(-1);
                __endTime = "23:59";
            }
            
            
            if (__numUsers == 0)
            {
                Utils.ShowMessage(Messages.UserAlarm, MessageBoxIcon.Asterisk);
                return true;
            }
            else if (__sDate >= __eDate && !bySegmentRadioButton.Checked 
                && !byGroupRadioButton.Checked && !byShiftRadioButton.Checked)
            {//普通时段
                Utils.ShowMessage(Messages.DateAlarm, MessageBoxIcon.Asterisk);
                return true;
            }
            else if (uninterruptedCheckBox.Checked && __difDate.Days == 0
                && Convert.ToDateTime(__startTime) >= Convert.ToDateTime(__endTime)
                && !bySegmentRadioButton.Checked && !byGroupRadioButton.Checked && !byShiftRadioButton.Checked)
            {//连续时段
                Utils.ShowMessage(Messages.DateAlarm, MessageBoxIcon.Asterisk);
                return true;
            }
            else if (!uninterruptedCheckBox.Checked 
                && Convert.ToDateTime(__startTime) >= Convert.ToDateTime(__endTime)
                && !bySegmentRadioButton.Checked && !byShiftRadioButton.Checked && !byGroupRadioButton.Checked)
            {//自定义时段
                Utils.ShowMessage(Messages.DateAlarm, MessageBoxIcon.Asterisk);
            return true;
            }
            return false;
        }

        /// <summary>
        /// Runs on the worker thread and reads its input straight from the controls. Per user, it
        /// saves either one record per checked segment across the whole range, or one record per
        /// day (per checked segment in shift modes). It stops at the first exception; Save calls
        /// already made are not undone here.
        /// </summary>
        private void leaveBackgroundWorker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            int __numUsers = UserCount;
            DateTime __startDate = BeginDate();
            DateTime __endDate  = EndDate();
            string __startTime = BeginTime();
            string __endTime = EndTime();
            
            TimeSpan __difDate = SpanDate();
            int __count = 0;
            string __userdef=string.Empty;

            try
            {
                for (int i = 0; i < __numUsers; i++)
                {
                    // Users is re-read from the selector on each access inside the loop.
                    User __user = Users[i];
                    if (__user != null)
                    {
                        // One record object per user is reused for every save; its dates are
                        // overwritten and IsNew is set again before each Save.
                        AttLeaveRecord __attLegleave = new AttLeaveRecord();

                        // This is the progress denominator for the per-day branch. For example,
                        // with a 3-day range (Days = 2) and 2 users, it is 4 × 2 = 8, while
                        // __count reaches 6, so the bar peaks at 75%.
                        int __total = ((__difDate.Days+2) * __numUsers);
                        SetAttLeaveRecord(__attLegleave);//卡号、类型、备注
                        __attLegleave.UID = __user.UID;
                        if (uninterruptedCheckBox.Checked)
                        {//大区开始--日期持续
                            // These stay at the current time if no segment is checked; the
                            // progress text below then shows today's date.
                            DateTime __sDate = DateTime.Now;
                            DateTime __eDate = DateTime.Now;
                            if (byShiftRadioButton.Checked || bySegmentRadioButton.Checked || byGroupRadioButton.Checked)
                            {//大区开始--日期持续--班次
                                CheckedListBox.CheckedIndexCollection checkedItems = leaveShift.listBox.CheckedIndices;
                                // The bound j is the checked count, read once before the loop.
                                for (int j = leaveShift.listBox.CheckedIndices.Count, c = 0; c < j; c++)
                                {
                                    Segment segment=leaveShift.Segments[checkedItems[c]];
                                    __startTime = segment.StartWorkTime.ToString("HH:mm");
                                    __endTime = segment.OffWorkTime.ToString("HH:mm");

                                    __sDate = Convert.ToDateTime(string.Format("{0} {1}",
                                        __startDate.ToString("yyyy-MM-dd"), __startTime));
                                    __eDate = Convert.ToDateTime(string.Format("{0} {1}", 
                                        __endDate.ToString("yyyy-MM-dd"), __endTime));
                                    __attLegleave.FromDate = __sDate;
                                    // A cross-day segment ends on the following day. For example,
                                    // a 22:00–06:00 segment over day 1 to day 3 gives day 1 at
                                    // 22:00 to day 4 at 06:00.
                                    if (segment.CrossDays)
                                        __eDate = __eDate.AddDays(1);//跨天
                                    __attLegleave.ToDate = __eDate;
                                    __attLegleave.IsNew = true;
                                    
                                    __attLegleave.Save();
                                }
                                
                            }
                            else
                            {//大区开始--日期持续--时间
                                // In time mode, one record spans from the begin date at the start
                                // time to the end date at the end time.
                                __sDate = Convert.ToDateTime(
                                string.Format("{0} {1}", __startDate.ToString("yyyy-MM-dd"), __startTime));
                                __eDate = Convert.ToDateTime(
                                    string.Format("{0} {1}", __endDate.ToString("yyyy-MM-dd"), __endTime));

                                __attLegleave.FromDate = __sDate;//必须在后续，否则时间会乱
                                __attLegleave.ToDate = __eDate;
                                __attLegleave.IsNew = true;


                                __attLegleave.Save();
                            }

                            // Progress is reported once per user, using the index before
                            // completion. For example, 4 users report 0, 25, 50 and 75.
                            int progressPercentage = (int)((((float)i)/((float)__numUsers)) * 100);
                            __userdef = string.Format(Messages.AttendanceInProcess, Users[i].UserName + __sDate.Date.ToString(Res.Att.ShortDateFormat));
                            leaveBackgroundWorker.
                                ReportProgress(progressPercentage, __userdef);

                        }//大区结束-日期持续
                        
                        else
                        {//大区开始--日期不连续
                            // The loop is inclusive, so a range of day 1 to day 3 (Days = 2) saves
                            // for 3 days.
                            for (int j = 0; j <= __difDate.Days; j++)
                            {
                                __count++;
                                string __date=__startDate.AddDays(j).ToString("yyyy-MM-dd");

                                //按班次、时段与班组方式
                                if (byShiftRadioButton.Checked || bySegmentRadioButton.Checked || byGroupRadioButton.Checked)
                                {
                                    CheckedListBox.CheckedIndexCollection checkedItems = leaveShift.listBox.CheckedIndices;
                                    for (int q = leaveShift.listBox.CheckedIndices.Count, c = 0; c < q; c++)
                                    {
                                        Segment segment = leaveShift.Segments[checkedItems[c]];
                                        __startTime = segment.StartWorkTime.ToString("HH:mm");
                                        __endTime = segment.OffWorkTime.ToString("HH:mm");
                                        __attLegleave.FromDate = Convert.ToDateTime(
                                            string.Format("{0} {1}", __date, __startTime));
                                        // Each segment is placed on the loop day. For example, a
                                        // cross-day 22:00–06:00 segment on day 2 becomes day 2 at
                                        // 22:00 to day 3 at 06:00.
                                        __attLegleave.ToDate = Convert.ToDateTime(
                                            string.Format("{0} {1}", __date, __endTime)).AddDays(segment.CrossDays ? 1 : 0);
                                        __attLegleave.IsNew = true;
                                        __attLegleave.Save();
                                    }
                                }else {
                                    __attLegleave.FromDate = Convert.ToDateTime(
                                        string.Format("{0} {1}", __date, __startTime));
                                    // An end time of 00:00 is read as midnight at the end of that
                                    // day. For example, 22:00–00:00 on day 2 ends at day 3 at
                                    // 00:00.
                                    __attLegleave.ToDate = Convert.ToDateTime(
                                        string.Format("{0} {1}", __date, __endTime)).AddDays(__endTime == "00:00" ? 1 : 0);
                                    __attLegleave.IsNew = true;

                                    __attLegleave.Save();
                                }
                                
                                int progressPercentage = (int)((((float)__count) / ((float)__total)) * 100);
                                
                                __userdef = string.Format(Messages.AttendanceInProcess, Users[i].UserName + __date);
                                
                                leaveBackgroundWorker.ReportProgress(progressPercentage, __userdef);
                            }
                        }//大区结束--日期不连续
                    }
                }
            }
            catch (Exception err)
            {
                // Errors are shown on the UI thread through Invoke, and the toolbar returns to the
                // Add state so the save can be retried.
                this.Invoke((MethodInvoker)delegate
                {
                    cmdToolStrip.SetCommandState(CmdToolStrip.CmdState.Add);
                    Utils.ShowMessage(err.Message, MessageBoxIcon.Error);
                });
            }
        }

        /// <summary>
        /// Raised on the UI thread; it moves the bar and shows the user/date text built in DoWork.
        /// </summary>
        private void leaveBackgroundWorker_ProgressChanged(object sender, 
            System.ComponentModel.ProgressChangedEventArgs e)
        {
            leaveToolStripProgressBar.Value = e.ProgressPercentage;
            leaveSaveToolStripStatusLabel.Text = (string)e.UserState;
        }

        private void leaveBackgroundWorker_RunWorkerCompleted(object sender, 
            System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // Runs after DoWork ends, including after a caught exception. It does not re-enable
            // the edit inputs; that happens through Add or Edit.
            AttProcessCompleted();
        }

        private void AttProcessStart()
        {
            leaveSaveToolStripStatusLabel.Text = Labels.Working;
            leaveToolStripProgressBar.Visible = true;
            leaveToolStripProgressBar.Value = 0;
            userSelector.Enabled = false;
            EnableEditItems(false);
        }

        /// <summary>
        /// Undoes AttProcessStart, except for the inputs locked by EnableEditItems.
        /// </summary>
        private void AttProcessCompleted()
        {
            leaveSaveToolStripStatusLabel.Text = Messages.OperateCompleted;
            leaveToolStripProgressBar.Visible = false;
            userSelector.Enabled = true;
        }

        #endregion
        #endregion
        private void AttSpecialattendance_KeyUp(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// Checking uninterrupted clears the by-shift choice. The segment radio is enabled in both
        /// cases.
        /// </summary>
        private void attCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (uninterruptedCheckBox.Checked)
            {//如果选中连续时间
                bySegmentRadioButton.Enabled = true;
                byShiftRadioButton.Checked = false;
            }
            else
            {
                bySegmentRadioButton.Enabled = true;
            }
        }

        /// <summary>
        /// The close is cancelled unless returnButton_Click disposed the form. If the user declines
        /// the quit prompt, or the worker is busy, the window stays open.
        /// </summary>
        private void AttSpecialattendance_FormClosing(object sender, FormClosingEventArgs e)
        {
            returnButton_Click(sender, e);
            e.Cancel = !this.IsDisposed;
        }

        #region 状态改变

        /// <summary>
        /// Switches between the time-of-day panel and the shift list. The type combo can be changed
        /// only in time mode.
        /// </summary>
        private void ChangeStatus()
        {
            if (byShiftRadioButton.Checked || bySegmentRadioButton.Checked || byGroupRadioButton.Checked)
            {
                timePanel.Visible = false;
                shiftPanel.Visible = true;
                attTypeComboBox.Enabled = false;
            }
            else
            {
                timePanel.Visible = true;
                shiftPanel.Visible = false;
                attTypeComboBox.Enabled = true;
            }
        }

        /// <summary>
        /// The shift list is loaded for the first selected user's AttId, with the kind code set
        /// first. With no users, the radio is unchecked again, which raises this handler once more
        /// and refreshes the panels before the warning.
        /// </summary>
        private void bySegmentRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (bySegmentRadioButton.Checked)
            {
                if (Users.Count > 0)
                {
                    User __user = Users[0];
                    leaveShift.SelectKind = "E";
                    leaveShift.BindShiftList(__user.AttId);
                }
                else
                {
                    bySegmentRadioButton.Checked = false;
                    Utils.ShowMessage(Messages.UserAlarm, MessageBoxIcon.Asterisk);
                    cmdToolStrip.SetCommandState(CmdToolStrip.CmdState.Add);
                }
            }
            ChangeStatus();
        }

        /// <summary>
        /// The same flow as the segment radio, using the group kind code.
        /// </summary>
        private void byGroupRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (byGroupRadioButton.Checked)
            {
                if (Users.Count > 0)
                {
                    User __user = Users[0];
                    leaveShift.SelectKind = "G";
                    leaveShift.BindShiftList(__user.AttId);
                }
                else {
                    byGroupRadioButton.Checked = false;
                    Utils.ShowMessage(Messages.UserAlarm, MessageBoxIcon.Asterisk);
                    cmdToolStrip.SetCommandState(CmdToolStrip.CmdState.Add);
                }
            }
            ChangeStatus();
        }

        /// <summary>
        /// The same flow as the segment radio, using the shift kind code.
        /// </summary>
        private void byShiftRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (byShiftRadioButton.Checked)
            {
                if (Users.Count > 0)
                {
                    User __user = Users[0];
                    leaveShift.SelectKind = "S";
                    leaveShift.BindShiftList(__user.AttId);
                }
                else 
                {
                    byShiftRadioButton.Checked = false;
                    Utils.ShowMessage(Messages.UserAlarm, MessageBoxIcon.Asterisk);
                    cmdToolStrip.SetCommandState(CmdToolStrip.CmdState.Add);
                }
            }
            ChangeStatus();
        }

        /// <summary>
        /// Time mode needs no list binding; only the panels and the type combo change.
        /// </summary>
        private void timeRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            ChangeStatus();
        }
        #endregion
    }
}
