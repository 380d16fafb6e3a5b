/*
 * Enters attendance clocks by hand for the users picked in the user selector, either at one chosen
 * date and time or at the start and end of each checked shift segment. Save first asks Repeat
 * whether any target clock already has a record. It then copies the form's inputs into the _save
 * fields and starts a background worker, whose DoWork builds and saves the records from those
 * copies. The progress and completion handlers drive the status strip and re-enable the selector.
 * The toolbar's Add, Edit and Cancel commands toggle the edit controls, and closing the form
 * always passes through returnButton_Click.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections.Generic;
using LORVIRO.Controls;
using LORVIRO.Entity;
using LORVIRO.Res;
using System.ServiceProcess;

namespace LORVIRO.AttForms
{
    /// <summary>
    /// Derives from BaseForm, whose Translate, SetLocation and Return this form calls.
    /// </summary>
    public class Attendance : BaseForm
    {
        /// <summary>
        /// Holds the last list read from or given to Users; each read of the getter overwrites it.
        /// </summary>
        List<User> _users;
        /// <summary>
        /// Filled by SetRecord and saved inside DoWork; it is replaced for every clock, so it only
        /// ever holds the latest record built.
        /// </summary>
        AttRecord record;
        /// <summary>
        /// Stays false until a save has been started, and returnButton_Click reads it to decide
        /// whether the form returns DialogResult.OK.
        /// </summary>
        bool _saved;
        /// <summary>
        /// This and the _save fields below are taken on the UI thread just before the worker
        /// starts, so DoWork reads these copies rather than the controls.
        /// </summary>
        List<User> _saveUsers;
        DateTime _saveDate;
        DateTime _saveTime;
        /// <summary>
        /// Null selects the single-clock time mode in DoWork. In the shift, segment and group modes
        /// it is a list that may be empty, and an empty list saves nothing for the user although
        /// progress is still reported.
        /// </summary>
        List<Segment> _saveSegments;
        /// <summary>
        /// SetRecord calls ToString on this, so a null selection throws inside DoWork's try block
        /// and ends up as an error message.
        /// </summary>
        object _saveTypeValue;
        string _saveRemark;
        #region Component

        private Panel contextPanel;
        private DateTimePicker attTimePicker;
        private DateTimePicker attDatePicker;
        private Label attTimeLabel;
        private Label attDateLabel;
        private TextBox attRemarktextBox;
        private Label attRemarkLabel;
        private LORVIRO.Controls.TidyButton returnButton;
        private ComboBox attTypeComboBox;
        private Label typeLabel;
        private StatusStrip attStatusStrip;
        private ToolStripStatusLabel attendanceToolStripStatusLabel;
        private LORVIRO.Controls.UserSelector userSelector;
        private System.ComponentModel.BackgroundWorker attendanceBackgroundWorker;
        private ToolStripProgressBar attendanceToolStripProgressBar;
        public LORVIRO.Controls.CmdToolStrip cmdToolStrip;
        private LORVIRO.Controls.TidyButton timeListButton;
        private ContextMenuStrip timeListContextMenuStrip;
        private Panel shiftPanel;
        private LORVIRO.Controls.LeaveShift leaveShift;
        private Panel timePanel;
        private RadioButton bySegmentRadioButton;
        private RadioButton byGroupRadioButton;
        private RadioButton byShiftRadioButton;
        private RadioButton timeRadioButton;
        private System.ComponentModel.IContainer components = null;

        #endregion
        /// <summary>
        /// 补签到窗口
        /// </summary>
        public Attendance()
        {
            // Must run first, because every following line reads or changes controls that it
            // creates.
            InitializeComponent();
            _saved = false;
            // Set after InitializeComponent, so these resource formats replace the designer's
            // fixed patterns.
            attDatePicker.CustomFormat = Res.Att.DateFormat;
            attTimePicker.CustomFormat = Res.Att.ShortTimeFormat;
            Translate();
            BindEvent();
            // The menu is built once here from Segment.Segments, so segments added later do not
            // appear in it until the form is created again.
            BindTimeListMenu();
        }
        protected override void Translate()
        {
            // The base class translates first, so the texts set below take precedence over
            // anything it sets on the same controls.
            base.Translate();       
            this.Text = Labels.AppendClocks;
            attTimeLabel.Text = Res.Att.Time;
            attDateLabel.Text = Res.Att.Date;
            attRemarkLabel.Text = Labels.Remark;
            typeLabel.Text = Labels.AttType;
            byShiftRadioButton.Text = Labels.AttShift;
            bySegmentRadioButton.Text = Labels.AttSegment;
            byGroupRadioButton.Text = Labels.AttShiftGroup;
            timeRadioButton.Text = Labels.Time;
        }
        /// <summary>
        /// Each read goes back to the selector's current selection, so indexing Users[i] in a loop
        /// re-queries it on every step. The setter copies the given list before adding it to the
        /// selector, and a null value throws from AddRange.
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
                _users = new List<User>();
                _users.AddRange(value);
                userSelector.AddUsers(_users);
            }
        }
        #region 事件绑定
        private void BindEvent()
        {
            // Only the toolbar commands are wired here. The Return button, the worker, the radio
            // buttons and the form events are wired in InitializeComponent.
            cmdToolStrip.AddCmd.Click += new EventHandler(AddCmd_Click);
            cmdToolStrip.EditCmd.Click += new EventHandler(EditCmd_Click);
            cmdToolStrip.CancelCmd.Click += new EventHandler(CancelCmd_Click);
            cmdToolStrip.SaveCmd.Click += new EventHandler(SaveCmd_Click);
        }
        #endregion
        #region 保存
        private void SaveCmd_Click(object sender, EventArgs e)
        {
            // The count is read before Repeat runs, and Repeat reads the selection again on its
            // own.
            int count = this.UserCount;
            // The duplicate check runs before the user count check, and both leave the toolbar in
            // the Add state so the user can correct the entry and try again.
            bool isNot = Repeat();
            // Repeat returns true when no existing record was found, so false means at least one
            // target clock already exists.
            if (!isNot)
            {
                Utils.ShowMessage(Messages.Repeat, MessageBoxIcon.Asterisk);
                this.cmdToolStrip.SetCommandState(LORVIRO.Controls.CmdToolStrip.CmdState.Add);
                return;
            }
            if (count <= 0)
            {
                Utils.ShowMessage(Messages.UserAlarm, MessageBoxIcon.Asterisk);
                this.cmdToolStrip.SetCommandState(LORVIRO.Controls.CmdToolStrip.CmdState.Add);
                return;
            }

            // The selector is disabled before the snapshot below, so the selection cannot change
            // while the worker runs.
            this.AttProcessStart();
            _saveUsers = Users;
            _saveDate = attDatePicker.Value;
            _saveTime = attTimePicker.Value;
            _saveSegments = null;
            if (byShiftRadioButton.Checked || bySegmentRadioButton.Checked || byGroupRadioButton.Checked)
            {
                _saveSegments = new List<Segment>();
                // CheckedIndices are positions in the list box, so this relies on
                // leaveShift.Segments being in the same order as the list box items.
                foreach (int index in leaveShift.listBox.CheckedIndices) _saveSegments.Add(leaveShift.Segments[index]);
            }
            _saveTypeValue = attTypeComboBox.SelectedValue;
            _saveRemark = attRemarktextBox.Text;
            // RunWorkerAsync throws InvalidOperationException if the worker is still busy with an
            // earlier save.
            attendanceBackgroundWorker.RunWorkerAsync();
            // This is set as soon as the worker starts, not when it finishes. Closing the form
            // afterwards then returns DialogResult.OK.
            _saved = true;
        }
        #endregion

        #region 取消
        private void CancelCmd_Click(object sender, EventArgs e)
        {
            // Cancel only disables the edit controls and does not reset their values.
            EnableEditItems(false);
        }
        #endregion

        #region 变更
        private void EditCmd_Click(object sender, EventArgs e)
        {
            EnableEditItems(true);
        }
        #endregion

        #region 追加
        private void AddCmd_Click(object sender, EventArgs e)
        {
            // The inputs are reset to the current moment and the first type before editing is
            // enabled.
            InitEditItems();
            EnableEditItems(true);
        }
        #endregion

        #region 设置 考勤记录
        /// <summary>
        /// A new AttRecord is built for every save, so each call to Save writes its own record
        /// instead of reusing the previous one.
        /// </summary>
        private void SetRecord(DateTime clock)
        {
            record = new AttRecord();
            record.ClearErr();
            // DIN is not set here. Each caller sets record.DIN right after this returns, because
            // SetRecord knows nothing of the user.
            record.AttTypeId = _saveTypeValue.ToString();
            record.Clock = clock;
            record.Action = 8;
            record.Remark = _saveRemark;
            record.IsNew = true;
        }
        #endregion

        /// <summary>
        /// 所选择的用户数
        /// </summary>
        private int UserCount
        {
            get
            {
                // Reads the selector directly, so the count matches what the Users getter returns
                // at the same moment.
                int count = userSelector.GetSelectedUsers().Count;
                return count;
            }
        }
        /// <summary>
        /// An overnight segment is placed by how its own times compare. If the window opens before
        /// the start and the off time is earlier than the start (start 22:00, off 06:00), only the
        /// end moves to the next day. If the start is earlier than the window's opening and also
        /// earlier than the off time (window opens 23:00, start 01:00, off 05:00), both ends move
        /// to the next day. Otherwise both stay on the chosen date.
        /// </summary>
        private static void PlaceOvernight(Segment s, ref DateTime start, ref DateTime end)
        {
            // Segments that do not cross days keep both ends on the chosen date.
            if (s.CrossDays)
            {
                if (s.BeginAttTime < s.StartWorkTime && s.OffWorkTime < s.StartWorkTime && s.OffWorkTime < s.EndAttTime)
                {
                    end = end.AddDays(1);
                }
                else
                {
                    if (s.StartWorkTime < s.BeginAttTime && s.StartWorkTime < s.OffWorkTime && s.OffWorkTime < s.EndAttTime)
                    {
                        start = start.AddDays(1);
                        end = end.AddDays(1);
                    }
                }
            }
        }

        #region 判断计算是否重复
        /// <summary>
        /// 判断计算是否重复
        /// </summary>
        /// <returns></returns>
        private bool Repeat()
        {
            // Stops at the first clash and returns false. It returns true only when every selected
            // user has been checked without a hit.
            int count = this.UserCount;
            for (int i = 0; i < count; i++)
            {
                User user = Users[i];
                // In these modes each checked segment's start and end are checked, shifted by
                // PlaceOvernight exactly as DoWork shifts them, so the times checked are the times
                // that would be saved.
                if (byShiftRadioButton.Checked || byGroupRadioButton.Checked||bySegmentRadioButton.Checked)
                {
                    CheckedListBox.CheckedIndexCollection indexes = leaveShift.listBox.CheckedIndices;
                    int count2 = leaveShift.listBox.CheckedIndices.Count;
                    for (int ii = 0; ii < count2; ii++)
                    {
                        Segment shift = leaveShift.Segments[indexes[ii]];
                        DateTime startWorkTime = shift.StartWorkTime;
                        DateTime endWorkTime = shift.OffWorkTime;
                        //按开始上班时间和结束上班时间查询
                        DateTime begin = Convert.ToDateTime(string.Format("{0} {1}", attDatePicker.Value.ToString("yyyy-MM-dd"), startWorkTime.ToString("HH:mm")));
                        DateTime end = Convert.ToDateTime(string.Format("{0} {1}", attDatePicker.Value.ToString("yyyy-MM-dd"), endWorkTime.ToString("HH:mm")));
                        PlaceOvernight(shift, ref begin, ref end);
                        AttRecord beginAtt = AttRecord.GetAttRecordClock(user.DIN, begin);
                        AttRecord endAtt = AttRecord.GetAttRecordClock(user.DIN, end);                        
                        // A record at either end of any checked segment counts as a clash for the
                        // whole save.
                        if (beginAtt != null)
                        {
                            return false;
                        }
                        if (endAtt != null)
                        {
                            return false;
                        }
              
                    }
                }
             
                else
                {
                    // The same minute-truncated date and time that DoWork saves in time mode, so a
                    // picker set to 17:32:45 checks 17:32:00.
                    DateTime time = Convert.ToDateTime(string.Format("{0} {1}", attDatePicker.Value.ToString("yyyy-MM-dd"), attTimePicker.Value.ToString("HH:mm")));
                    AttRecord att = AttRecord.GetAttRecordClock(user.DIN, time);
                    if (att != null)
                    {
                        return false;
                    }                
                }
            }
            return true;
        }
        #endregion
        #region 处理补签
        private void attendanceBackgroundWorker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // The count comes from the snapshot, so the loop is not affected by the selector after
            // the save starts.
            int count = _saveUsers.Count;
            try
            {
                for (int i = 0; i < count; i++)
                {
                    User user = _saveUsers[i];
                    // A null entry is skipped entirely: no record is saved for it and no progress
                    // is reported.
                    if (user != null)
                    {
                        // The trailing space in the date format is what separates the date from
                        // the time in the concatenations below. The seconds are dropped, so every
                        // clock falls on a whole minute.
                        string newdate = _saveDate.ToString("yyyy-MM-dd ");
                        string format = "HH:mm";
                        // For example, a time picker reading 17:32:45 produces the picked date at
                        // 17:32:00.
                        DateTime clock = Convert.ToDateTime(string.Format("{0}{1}", newdate, _saveTime.ToString(format)));//如果需要签到时间带上时分秒使用：HH:mm:ss
                        if (_saveSegments != null)
                        {
                            int count2 = _saveSegments.Count;
                            for (int ii = 0; ii < count2; ii++)
                            {
                                Segment shift = _saveSegments[ii];
                                // Built the same way as in Repeat, so the saved times are the
                                // times Repeat looked up.
                                DateTime startAttTime = Convert.ToDateTime(string.Format("{0}{1}", newdate, shift.StartWorkTime.ToString(format)));
                                DateTime endAttTime = Convert.ToDateTime(string.Format("{0}{1}", newdate, shift.OffWorkTime.ToString(format)));
                                PlaceOvernight(shift, ref startAttTime, ref endAttTime);
                                // Each checked segment yields two separate records, one at its
                                // start and one at its end. The clock from the time picker is not
                                // used in these modes.
                                clock = startAttTime;
                                SetRecord(clock);
                                record.DIN = user.DIN;
                                // The type chosen in the combo box is overwritten here, because in
                                // these modes the record type follows the segment's own kind. The
                                // start and end of the same segment get paired types, except for
                                // the catch-all kind, which uses H01 for both.
                                string kind = shift.TypeId;
                                if (kind == "A01") record.AttTypeId = "H05";//正常班次
                                else if (kind == "B01" || kind == "B02" || kind == "B03") record.AttTypeId = "H07";//午休
                                else record.AttTypeId = "H01";//加班
                                // The start record is saved before SetRecord replaces record, so
                                // the end's settings never touch the record already written.
                                record.Save();
                                clock = endAttTime;
                                SetRecord(clock);
                                record.DIN = user.DIN;
                                if (kind == "A01") record.AttTypeId = "H06";
                                else if (kind == "B01" || kind == "B02" || kind == "B03") record.AttTypeId = "H08";//午休
                                else record.AttTypeId = "H01";//加班
                                record.Save();
                            }
                        }
                        else
                        {
                            // In time mode each user gets exactly one record, with the type from
                            // the combo box and the clock from the pickers.
                            SetRecord(clock);
                            record.DIN = user.DIN;
                            record.Save();
                        }
                        // The float cast keeps the division from truncating to 0. With 4 users the
                        // values reported are 0, 25, 50 and 75, so 100 is never reported from
                        // inside the loop, and the bar is hidden on completion instead. The count
                        // here is always above zero, because the loop only runs when it is.
                        int taskPercent = (int)(((float)i / (float)count) * 100);
                        string processing = string.Format(Messages.AttendanceInProcess, user.UserName);
                        // ReportProgress is called on the worker thread, and the BackgroundWorker
                        // raises ProgressChanged on the UI thread.
                        this.attendanceBackgroundWorker.ReportProgress(taskPercent, processing);
                    }
                }

            }
            catch (Exception err)
            {
                // Invoke runs this on the UI thread and waits for the message box. The loop has
                // already stopped at the failing user, and records saved for earlier users remain.
                this.Invoke((MethodInvoker)delegate
                {
                    this.cmdToolStrip.SetCommandState(LORVIRO.Controls.CmdToolStrip.CmdState.Add);
                    Utils.ShowMessage(err.Message, MessageBoxIcon.Error);
                });
            }
        }

        private void attendanceBackgroundWorker_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            // Values stay between 0 and 99, inside the bar's default 0 to 100 range.
            attendanceToolStripProgressBar.Value = e.ProgressPercentage;
            // UserState is the processing message passed to ReportProgress for the current user.
            attendanceToolStripStatusLabel.Text = (string)e.UserState;
        }

        private void attendanceBackgroundWorker_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // Runs after both success and failure, because DoWork catches its own exceptions.
            AttProcessCompleted();
        }
        /// <summary>
        /// 补签开始
        /// </summary>
        private void AttProcessStart()
        {
            attendanceToolStripStatusLabel.Text = Labels.Working;
            attendanceToolStripProgressBar.Visible = true;
            attendanceToolStripProgressBar.Value = 0;
            // Re-enabled in AttProcessCompleted once the worker has finished.
            userSelector.Enabled = false;
        }
        private void AttProcessCompleted()
        {
            attendanceToolStripStatusLabel.Text = Messages.OperateCompleted;
            attendanceToolStripProgressBar.Visible = false;
            // The edit controls are disabled here, but the toolbar state is left as it is. After a
            // failure, DoWork has already set it to Add.
            EnableEditItems(false);
            userSelector.Enabled = true;
        }

        #endregion

        public void EnableEditItems(bool enable)
        {
            // timeRadioButton is not in this list, so it stays enabled even while editing is off.
            attTypeComboBox.Enabled = enable;
            attDatePicker.Enabled = enable;
            attTimePicker.Enabled = enable;
            attRemarktextBox.Enabled = enable;
            leaveShift.Enabled= enable;
            timeListButton.Enabled = enable;
            bySegmentRadioButton.Enabled = enable;
            byShiftRadioButton.Enabled = enable;
            byGroupRadioButton.Enabled = enable;
        }
        /// <summary>
        /// 初始化编辑项
        /// </summary>
        private void InitEditItems()
        {
            // The date and the time both start from the current moment. Setting SelectedIndex to 0
            // requires the type list to be bound already, which happens in Attendance_Load.
            DateTime now = System.DateTime.Now;
            attDatePicker.Value = now;
            attTimePicker.Value = now;
            attTypeComboBox.SelectedIndex = 0;
            attRemarktextBox.Text = string.Empty;
            // DoWork replaces this record through SetRecord for every clock it saves.
            record = new AttRecord();
        }
        /// <summary>
        /// 绑定选中的考勤记录列表
        /// </summary>
        /// <param name="att"></param>
        private void BindRecords(AttRecord att)
        {
            // Lists the record's user in the selector by UID and name, and copies the record's
            // remark into the remark box.
            User user = User.GetUserByDIN(att.DIN);
            userSelector.UserList.Items.Add(user.UID.ToString(), user.UserName, "");               
            attRemarktextBox.Text = att.Remark;            
        }

        /// <summary>
        /// 绑定考勤类型列表
        /// </summary>
        private void BindAttTypeList() {
            Att.Utils.BindAttItemID(attTypeComboBox, false);
            // DropDownList stops typed text, so SelectedValue always comes from the bound items.
            attTypeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;     
        }
        /// <summary>
        /// 补签到窗口加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Attendance_Load(object sender, EventArgs e)
        {
            // The type list is bound before BindUsers, because BindUsers can enable editing, and
            // InitEditItems needs the list to be bound before it selects index 0.
            userSelector.CreateMainMenu();
            this.SetLocation();
            BindAttTypeList();
            // The form starts in the Normal state with editing off, and BindUsers switches it to
            // Add only when users are present.
            this.cmdToolStrip.SetCommandState(LORVIRO.Controls.CmdToolStrip.CmdState.Normal);
            this.EnableEditItems(false);
            BindUsers();
            Control.CheckForIllegalCrossThreadCalls = false;
        }
        private void BindUsers()
        {
            // Editing starts enabled only when users are already selected at load. Otherwise the
            // form opens with the edit items disabled and the toolbar in the Normal state.
            if (Users != null && Users.Count > 0)
            {
                userSelector.AddUsers(Users);
                this.cmdToolStrip.SetCommandState(LORVIRO.Controls.CmdToolStrip.CmdState.Add);
                this.EnableEditItems(true);
            }
        }
        /// <summary>
        /// 返回，退出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void returnButton_Click(object sender, EventArgs e)
        {
            // While the worker is still saving, the form is only returned and not disposed.
            // Otherwise, an enabled Save command is taken as a sign of unsaved input, and the user
            // must confirm before leaving.
            if (this.attendanceBackgroundWorker.IsBusy)
            {
                this.Return();
            }
            else
            {
                if (this.cmdToolStrip.SaveCmd.Enabled)
                {
                    DialogResult rs = Utils.ShowMessage(Messages.ConfirmQuit, MessageBoxButtons.OKCancel,MessageBoxIcon.Question);
                    if (rs == DialogResult.OK)
                    {
                        // Cancel disables the edit controls before the toolbar is set to the
                        // Cancel state and the form is returned.
                        this.CancelCmd_Click(sender, e);
                        this.cmdToolStrip.SetCommandState(LORVIRO.Controls.CmdToolStrip.CmdState.Cancel);
                        this.Return();
                        // Disposing before Close is what makes IsDisposed true when
                        // Attendance_FormClosing checks it, so the close goes through.
                        Dispose();
                        this.Close();
                    }
                }
                else
                {
                    this.Return();
                    // OK is returned only after a save has been started during this form's life.
                    if(_saved)DialogResult = DialogResult.OK;
                    Dispose();
                    this.Close();
                }
            }
        }

        private void Attendance_KeyUp(object sender, KeyEventArgs e)
        {
        }
    
        private void BindTimeListMenu()
        {
            string timeFormat = Res.Att.ShortTimeFormat;
            // Cleared first so that rebuilding the menu does not duplicate items.
            timeListContextMenuStrip.Items.Clear();
            List<string> times = new List<string>();
            // Start and off times from all segments are merged, and a time shared by several
            // segments appears only once.
            foreach (Segment segment in Segment.Segments)
            {
                string startWorkTime = segment.StartWorkTime.ToString(timeFormat);
                if (!times.Contains(startWorkTime))times.Add(startWorkTime);
                startWorkTime = segment.OffWorkTime.ToString(timeFormat);
                if (!times.Contains(startWorkTime)) times.Add(startWorkTime);
            }
            // The times are sorted as text, so the menu is in time order only when the format
            // writes hours as two-digit 24-hour values, e.g. "08:30" before "17:00".
            times.Sort();
            foreach (string time in times)
            {
                ToolStripMenuItem menuItem = new ToolStripMenuItem(time);
                menuItem.Click += new EventHandler(TimeListMenu_Click);
                this.timeListContextMenuStrip.Items.Add(menuItem);
            }
        }
        private void TimeListMenu_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem item = sender as ToolStripMenuItem;
            attTimePicker.Value =DateTime.Parse(string.Format("{0} {1}",attDatePicker.Value.ToString("yyyy-MM-hh"), item.Text));
        }

        private void timeListButton_Click(object sender, EventArgs e)
        {
            // The menu opens at an offset of 12 by 12 pixels from the button's top-left corner.
            Button button = sender as Button;
            timeListContextMenuStrip.Show(button, 12, 12);
        }

        private void Attendance_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing from the title bar takes the same path as the Return button, including the
            // confirmation prompt.
            returnButton_Click(sender, e);
            // IsDisposed is true only when returnButton_Click has disposed the form. Otherwise the
            // close is cancelled, for example while the worker is busy or after the user declines
            // to quit.
            e.Cancel = !this.IsDisposed;
        }
        /// <summary>
        /// In the shift, segment and group modes the type combo box is disabled, because the types
        /// come from each segment's kind.
        /// </summary>
        private void ChangeStatus()
        {           
            // Both panels sit at nearly the same place on the form, so exactly one of them is
            // shown at a time.
            if (bySegmentRadioButton.Checked||byShiftRadioButton.Checked || byGroupRadioButton.Checked)
            {
                
                timePanel.Visible = false;
                shiftPanel.Visible = true;
                attTypeComboBox.Enabled = false;

            }
            else { timePanel.Visible = true; shiftPanel.Visible = false; attTypeComboBox.Enabled = true; }
        }

        private void bySegmentRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (bySegmentRadioButton.Checked)
            {
                // The segment list is bound from the first selected user's AttId, so all selected
                // users are offered that user's segments.
                if (Users.Count > 0)
                {
                    User user = Users[0];
                    // The three mode handlers differ only in this letter, and each binds the
                    // segment list from the first user's AttId.
                    leaveShift.SelectKind = "E";
                    leaveShift.BindShiftList(user.AttId);
                }
                else
                {
                    // Unchecking here fires this handler again with Checked false, and that pass
                    // only runs ChangeStatus.
                    bySegmentRadioButton.Checked = false;
                   Utils.ShowMessage(Messages.UserAlarm, MessageBoxIcon.Asterisk);
                    this.cmdToolStrip.SetCommandState(LORVIRO.Controls.CmdToolStrip.CmdState.Add);
                }

            }
            // This runs whether the button became checked or unchecked. When another mode button
            // is checked, this button unchecks and its handler also lands here, so the panels
            // follow the button that ends up checked.
            ChangeStatus();
        }

        private void byGroupRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (byGroupRadioButton.Checked)
            {
                if (Users.Count > 0)
                {
                    User user = Users[0];
                    leaveShift.SelectKind = "G";
                    leaveShift.BindShiftList(user.AttId);
                }
                else
                {
                    byGroupRadioButton.Checked = false;
                    Utils.ShowMessage(Messages.UserAlarm, MessageBoxIcon.Asterisk);
                    this.cmdToolStrip.SetCommandState(LORVIRO.Controls.CmdToolStrip.CmdState.Add);
                }
  
            }
            ChangeStatus();
        }

        private void byShiftRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (byShiftRadioButton.Checked)
            {
                if (Users.Count > 0)
                {
                    User user = Users[0];
                    leaveShift.SelectKind = "S";
                    leaveShift.BindShiftList(user.AttId);
                }
                else
                {
                    byShiftRadioButton.Checked = false;
                    Utils.ShowMessage(Messages.UserAlarm, MessageBoxIcon.Asterisk);
                    this.cmdToolStrip.SetCommandState(LORVIRO.Controls.CmdToolStrip.CmdState.Add);
                }

            }
            ChangeStatus();
        }

        private void timeRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            // The time mode needs no segment list, so only the panels and the combo box state
            // change.
            ChangeStatus();
        }

        #region 释放资源
        /// <summary>
        /// 资源释放
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // components owns the time list context menu, which is created with this container, so
            // disposing it also disposes the menu.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // The base class disposes the child controls that were added to the form.
            base.Dispose(disposing);
        }
        #endregion


        /// <summary>
        /// Creates and lays out the controls and wires the worker, radio button and form events.
        /// timeRadioButton starts checked, so the form opens in time mode with timePanel shown and
        /// shiftPanel hidden, and the picker formats set here are replaced in the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Attendance));
            this.contextPanel = new System.Windows.Forms.Panel();
            this.attTypeComboBox = new System.Windows.Forms.ComboBox();
            this.typeLabel = new System.Windows.Forms.Label();
            this.attDatePicker = new System.Windows.Forms.DateTimePicker();
            this.attDateLabel = new System.Windows.Forms.Label();
            this.timeListButton = new LORVIRO.Controls.TidyButton();
            this.timeListContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.attTimePicker = new System.Windows.Forms.DateTimePicker();
            this.attTimeLabel = new System.Windows.Forms.Label();
            this.attRemarktextBox = new System.Windows.Forms.TextBox();
            this.attRemarkLabel = new System.Windows.Forms.Label();
            this.returnButton = new LORVIRO.Controls.TidyButton();
            this.cmdToolStrip = new LORVIRO.Controls.CmdToolStrip();
            this.attStatusStrip = new System.Windows.Forms.StatusStrip();
            this.attendanceToolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.attendanceToolStripProgressBar = new System.Windows.Forms.ToolStripProgressBar();
            this.userSelector = new LORVIRO.Controls.UserSelector();
            this.attendanceBackgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.shiftPanel = new System.Windows.Forms.Panel();
            this.leaveShift = new LORVIRO.Controls.LeaveShift();
            this.timePanel = new System.Windows.Forms.Panel();
            this.bySegmentRadioButton = new System.Windows.Forms.RadioButton();
            this.byGroupRadioButton = new System.Windows.Forms.RadioButton();
            this.byShiftRadioButton = new System.Windows.Forms.RadioButton();
            this.timeRadioButton = new System.Windows.Forms.RadioButton();
            this.contextPanel.SuspendLayout();
            this.attStatusStrip.SuspendLayout();
            this.shiftPanel.SuspendLayout();
            this.timePanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // contextPanel
            // 
            this.contextPanel.BackColor = System.Drawing.Color.Transparent;
            this.contextPanel.Controls.Add(this.attTypeComboBox);
            this.contextPanel.Controls.Add(this.typeLabel);
            this.contextPanel.Controls.Add(this.attDatePicker);
            this.contextPanel.Controls.Add(this.attDateLabel);
            this.contextPanel.Location = new System.Drawing.Point(208, 47);
            this.contextPanel.Name = "contextPanel";
            this.contextPanel.Size = new System.Drawing.Size(258, 63);
            this.contextPanel.TabIndex = 21;
            // 
            // attTypeComboBox
            // 
            this.attTypeComboBox.FormattingEnabled = true;
            this.attTypeComboBox.Location = new System.Drawing.Point(79, 4);
            this.attTypeComboBox.Name = "attTypeComboBox";
            this.attTypeComboBox.Size = new System.Drawing.Size(120, 21);
            this.attTypeComboBox.TabIndex = 31;
            // 
            // typeLabel
            // 
            this.typeLabel.AutoSize = true;
            this.typeLabel.Location = new System.Drawing.Point(9, 11);
            this.typeLabel.Name = "typeLabel";
            this.typeLabel.Size = new System.Drawing.Size(31, 13);
            this.typeLabel.TabIndex = 30;
            this.typeLabel.Text = "类别";
            // 
            // attDatePicker
            // 
            this.attDatePicker.CustomFormat = "yyyy年MM月dd日";
            this.attDatePicker.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.attDatePicker.Location = new System.Drawing.Point(79, 33);
            this.attDatePicker.Name = "attDatePicker";
            this.attDatePicker.Size = new System.Drawing.Size(120, 20);
            this.attDatePicker.TabIndex = 6;
            // 
            // attDateLabel
            // 
            this.attDateLabel.AutoSize = true;
            this.attDateLabel.Location = new System.Drawing.Point(9, 41);
            this.attDateLabel.Name = "attDateLabel";
            this.attDateLabel.Size = new System.Drawing.Size(31, 13);
            this.attDateLabel.TabIndex = 2;
            this.attDateLabel.Text = "日期";
            // 
            // timeListButton
            // 
            this.timeListButton.ContextMenuStrip = this.timeListContextMenuStrip;
            this.timeListButton.Image = global::LORVIRO.Res.Images.Clock;
            this.timeListButton.Location = new System.Drawing.Point(173, 5);
            this.timeListButton.Name = "timeListButton";
            this.timeListButton.Size = new System.Drawing.Size(26, 25);
            this.timeListButton.TabIndex = 32;
            this.timeListButton.UseVisualStyleBackColor = true;
            this.timeListButton.Click += new System.EventHandler(this.timeListButton_Click);
            // 
            // timeListContextMenuStrip
            // 
            this.timeListContextMenuStrip.Name = "timeListContextMenuStrip";
            this.timeListContextMenuStrip.Size = new System.Drawing.Size(61, 4);
            // 
            // attTimePicker
            // 
            this.attTimePicker.ContextMenuStrip = this.timeListContextMenuStrip;
            this.attTimePicker.CustomFormat = "HH:mm";
            this.attTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.attTimePicker.Location = new System.Drawing.Point(79, 5);
            this.attTimePicker.Name = "attTimePicker";
            this.attTimePicker.ShowUpDown = true;
            this.attTimePicker.Size = new System.Drawing.Size(84, 20);
            this.attTimePicker.TabIndex = 8;
            this.attTimePicker.Value = new System.DateTime(2008, 8, 20, 17, 32, 0, 0);
            // 
            // attTimeLabel
            // 
            this.attTimeLabel.AutoSize = true;
            this.attTimeLabel.Location = new System.Drawing.Point(9, 11);
            this.attTimeLabel.Name = "attTimeLabel";
            this.attTimeLabel.Size = new System.Drawing.Size(31, 13);
            this.attTimeLabel.TabIndex = 4;
            this.attTimeLabel.Text = "时间";
            // 
            // attRemarktextBox
            // 
            this.attRemarktextBox.Location = new System.Drawing.Point(287, 241);
            this.attRemarktextBox.Name = "attRemarktextBox";
            this.attRemarktextBox.Size = new System.Drawing.Size(154, 20);
            this.attRemarktextBox.TabIndex = 29;
            // 
            // attRemarkLabel
            // 
            this.attRemarkLabel.AutoSize = true;
            this.attRemarkLabel.BackColor = System.Drawing.Color.Transparent;
            this.attRemarkLabel.Location = new System.Drawing.Point(217, 244);
            this.attRemarkLabel.Name = "attRemarkLabel";
            this.attRemarkLabel.Size = new System.Drawing.Size(31, 13);
            this.attRemarkLabel.TabIndex = 28;
            this.attRemarkLabel.Text = "备注";
            // 
            // returnButton
            // 
            this.returnButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.returnButton.BackColor = System.Drawing.Color.Transparent;
            this.returnButton.FlatAppearance.BorderSize = 0;
            this.returnButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.returnButton.Image = global::LORVIRO.Res.Images.Return_48;
            this.returnButton.Location = new System.Drawing.Point(470, 277);
            this.returnButton.Name = "returnButton";
            this.returnButton.Size = new System.Drawing.Size(52, 56);
            this.returnButton.TabIndex = 32;
            this.returnButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.returnButton.UseVisualStyleBackColor = false;
            this.returnButton.Click += new System.EventHandler(this.returnButton_Click);
            // 
            // cmdToolStrip
            // 
            this.cmdToolStrip.AutoSize = true;
            this.cmdToolStrip.BackColor = System.Drawing.Color.Transparent;
            this.cmdToolStrip.Location = new System.Drawing.Point(208, 12);
            this.cmdToolStrip.Name = "cmdToolStrip";
            this.cmdToolStrip.Size = new System.Drawing.Size(134, 27);
            this.cmdToolStrip.TabIndex = 27;
            // 
            // attStatusStrip
            // 
            this.attStatusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.attendanceToolStripStatusLabel,
            this.attendanceToolStripProgressBar});
            this.attStatusStrip.Location = new System.Drawing.Point(0, 338);
            this.attStatusStrip.Name = "attStatusStrip";
            this.attStatusStrip.Size = new System.Drawing.Size(539, 23);
            this.attStatusStrip.TabIndex = 34;
            this.attStatusStrip.Text = "statusStrip1";
            // 
            // attendanceToolStripStatusLabel
            // 
            this.attendanceToolStripStatusLabel.AutoSize = false;
            this.attendanceToolStripStatusLabel.Name = "attendanceToolStripStatusLabel";
            this.attendanceToolStripStatusLabel.Size = new System.Drawing.Size(340, 18);
            this.attendanceToolStripStatusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // attendanceToolStripProgressBar
            // 
            this.attendanceToolStripProgressBar.Name = "attendanceToolStripProgressBar";
            this.attendanceToolStripProgressBar.Size = new System.Drawing.Size(100, 17);
            this.attendanceToolStripProgressBar.Visible = false;
            // 
            // userSelector
            // 
            this.userSelector.BackColor = System.Drawing.Color.Transparent;
            this.userSelector.Location = new System.Drawing.Point(7, 8);
            this.userSelector.Name = "userSelector";
            this.userSelector.Size = new System.Drawing.Size(198, 326);
            this.userSelector.TabIndex = 35;
            // 
            // attendanceBackgroundWorker
            // 
            this.attendanceBackgroundWorker.WorkerReportsProgress = true;
            this.attendanceBackgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.attendanceBackgroundWorker_DoWork);
            this.attendanceBackgroundWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.attendanceBackgroundWorker_ProgressChanged);
            this.attendanceBackgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.attendanceBackgroundWorker_RunWorkerCompleted);
            // 
            // shiftPanel
            // 
            this.shiftPanel.BackColor = System.Drawing.Color.Transparent;
            this.shiftPanel.Controls.Add(this.leaveShift);
            this.shiftPanel.Location = new System.Drawing.Point(208, 139);
            this.shiftPanel.Name = "shiftPanel";
            this.shiftPanel.Size = new System.Drawing.Size(260, 79);
            this.shiftPanel.TabIndex = 42;
            this.shiftPanel.Visible = false;
            // 
            // leaveShift
            // 
            this.leaveShift.BackColor = System.Drawing.Color.Transparent;
            this.leaveShift.Location = new System.Drawing.Point(2, 1);
            this.leaveShift.Name = "leaveShift";
            this.leaveShift.Size = new System.Drawing.Size(255, 77);
            this.leaveShift.TabIndex = 0;
            // 
            // timePanel
            // 
            this.timePanel.BackColor = System.Drawing.Color.Transparent;
            this.timePanel.Controls.Add(this.attTimeLabel);
            this.timePanel.Controls.Add(this.attTimePicker);
            this.timePanel.Controls.Add(this.timeListButton);
            this.timePanel.Location = new System.Drawing.Point(208, 140);
            this.timePanel.Name = "timePanel";
            this.timePanel.Size = new System.Drawing.Size(224, 39);
            this.timePanel.TabIndex = 43;
            // 
            // bySegmentRadioButton
            // 
            this.bySegmentRadioButton.AutoSize = true;
            this.bySegmentRadioButton.Location = new System.Drawing.Point(288, 115);
            this.bySegmentRadioButton.Name = "bySegmentRadioButton";
            this.bySegmentRadioButton.Size = new System.Drawing.Size(73, 17);
            this.bySegmentRadioButton.TabIndex = 46;
            this.bySegmentRadioButton.Text = "按时间段";
            this.bySegmentRadioButton.UseVisualStyleBackColor = true;
            this.bySegmentRadioButton.CheckedChanged += new System.EventHandler(this.bySegmentRadioButton_CheckedChanged);
            // 
            // byGroupRadioButton
            // 
            this.byGroupRadioButton.AutoSize = true;
            this.byGroupRadioButton.Location = new System.Drawing.Point(462, 115);
            this.byGroupRadioButton.Name = "byGroupRadioButton";
            this.byGroupRadioButton.Size = new System.Drawing.Size(61, 17);
            this.byGroupRadioButton.TabIndex = 47;
            this.byGroupRadioButton.Text = "按班组";
            this.byGroupRadioButton.UseVisualStyleBackColor = true;
            this.byGroupRadioButton.CheckedChanged += new System.EventHandler(this.byGroupRadioButton_CheckedChanged);
            // 
            // byShiftRadioButton
            // 
            this.byShiftRadioButton.AutoSize = true;
            this.byShiftRadioButton.Location = new System.Drawing.Point(381, 115);
            this.byShiftRadioButton.Name = "byShiftRadioButton";
            this.byShiftRadioButton.Size = new System.Drawing.Size(61, 17);
            this.byShiftRadioButton.TabIndex = 48;
            this.byShiftRadioButton.Text = "按班次";
            this.byShiftRadioButton.UseVisualStyleBackColor = true;
            this.byShiftRadioButton.CheckedChanged += new System.EventHandler(this.byShiftRadioButton_CheckedChanged);
            // 
            // timeRadioButton
            // 
            this.timeRadioButton.AutoSize = true;
            this.timeRadioButton.Checked = true;
            this.timeRadioButton.Location = new System.Drawing.Point(219, 115);
            this.timeRadioButton.Name = "timeRadioButton";
            this.timeRadioButton.Size = new System.Drawing.Size(49, 17);
            this.timeRadioButton.TabIndex = 53;
            this.timeRadioButton.TabStop = true;
            this.timeRadioButton.Text = "时间";
            this.timeRadioButton.UseVisualStyleBackColor = true;
            this.timeRadioButton.CheckedChanged += new System.EventHandler(this.timeRadioButton_CheckedChanged);
            // 
            // Attendance
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(539, 361);
            this.Controls.Add(this.timeRadioButton);
            this.Controls.Add(this.byShiftRadioButton);
            this.Controls.Add(this.bySegmentRadioButton);
            this.Controls.Add(this.byGroupRadioButton);
            this.Controls.Add(this.shiftPanel);
            this.Controls.Add(this.timePanel);
            this.Controls.Add(this.userSelector);
            this.Controls.Add(this.attStatusStrip);
            this.Controls.Add(this.cmdToolStrip);
            this.Controls.Add(this.contextPanel);
            this.Controls.Add(this.returnButton);
            this.Controls.Add(this.attRemarktextBox);
            this.Controls.Add(this.attRemarkLabel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "Attendance";
            this.Text = "补签到";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Attendance_FormClosing);
            this.Load += new System.EventHandler(this.Attendance_Load);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Attendance_KeyUp);
            this.contextPanel.ResumeLayout(false);
            this.contextPanel.PerformLayout();
            this.attStatusStrip.ResumeLayout(false);
            this.attStatusStrip.PerformLayout();
            this.shiftPanel.ResumeLayout(false);
            this.timePanel.ResumeLayout(false);
            this.timePanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
