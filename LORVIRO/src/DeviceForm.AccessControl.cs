/*
 * Drives a door controller's access features from the device form: lock mode commands, lock status
 * reads, door access settings, pass time, group time and area time tables, and per-user access
 * rights. Most device calls go through BackgroundWorkers: a click handler calls OperateStart,
 * passes its input to RunWorkerAsync, DoWork talks to Entity.Device.Operate, and the completed
 * handler updates the UI and calls OperateCompleted. The pass, group and area time handlers
 * instead call the device directly on the UI thread. Local pass time and group time lists are
 * edited through toolstrip commands and kept in CurrentPassTimes, CurrentPassTime,
 * CurrentGroupTimes and CurrentGroupTime. The default pass times with IDs 0 and 31 must exist
 * before the default group times, which look them up.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;
using DorroFen;
using LORVIRO.Entity;
using LORVIRO.Controls;
using LORVIRO.Res;

namespace LORVIRO
{
    /// <summary>
    /// Device窗体类（包括设备控制，用户信息操作等功能）
    /// </summary>
    public partial class DeviceForm : BaseForm
    {
        #region 设备锁控制相关方法

        /// <summary>
        /// 锁一处于长开状态
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void setDoorAutoLink_Click(object sender, EventArgs e)
        {
            // OperateStart comes before RunWorkerAsync here and in the other handlers.
            // RunWorkerAsync throws InvalidOperationException if this worker is still running from
            // an earlier click.
            OperateStart();
            // The array gives the lock index first (0 for lock one, 1 for lock two) and the mode
            // code second. Lock one uses 2, 3 and 4 for auto, force open and force close.
            setDoorStatusWorker.RunWorkerAsync(new uint[] { 0, 2 });

        }
        /// <summary>
        /// 锁一处于强开状态
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void setDoorForceOpenLink_Click(object sender, EventArgs e)
        {
            OperateStart();
            // Same lock-one index 0, with mode code 3, the code this file's force-open handler
            // uses.
            setDoorStatusWorker.RunWorkerAsync(new uint[] { 0, 3 });
        }
        /// <summary>
        /// 锁一处于强关状态
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void setDoorForceCloseLink_Click(object sender, EventArgs e)
        {
            OperateStart();
            // Lock-one index 0, with mode code 4, the code this file's force-close handler uses.
            setDoorStatusWorker.RunWorkerAsync(new uint[] { 0, 4 });
        }
        /// <summary>
        /// 锁二常开
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lock2OpenLinkLabel_Click(object sender, EventArgs e)
        {
            OperateStart();
            // Lock two is index 1. Code 1 appears only in this handler; lock one has no click
            // handler that sends it.
            setDoorStatusWorker.RunWorkerAsync(new uint[] { 1, 1 });
        }
        /// <summary>
        /// 锁二为正常状态
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lock2AutoLinkLabel_Click(object sender, EventArgs e)
        {
            OperateStart();            
            // Lock-two index 1 with mode code 2, the same code the lock-one auto handler sends.
            setDoorStatusWorker.RunWorkerAsync(new uint[] { 1, 2 });
        }
        /// <summary>
        /// 锁二保持开门状态
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lock2KeepOpenLinkLabel_Click(object sender, EventArgs e)
        {
            OperateStart();
            // Lock-two index 1 with mode code 3, matching the lock-one force-open code.
            setDoorStatusWorker.RunWorkerAsync(new uint[] { 1, 3 });
        }
        /// <summary>
        /// 锁二保持关门状态
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lock2KeepCloseLinkLabel_Click(object sender, EventArgs e)
        {
            OperateStart();
            // Lock-two index 1 with mode code 4, matching the lock-one force-close code.
            setDoorStatusWorker.RunWorkerAsync(new uint[] { 1, 4 });
        }
        /// <summary>
        /// 取消报警
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void setDoorCancelWarnLink_Click(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// 获取锁二状态
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lock2GetStatusLinkLabel_Click(object sender, EventArgs e)
        {
            OperateStart();
            // ActionLock is set on the UI thread before the worker starts, and the completed
            // handler reads it to choose which label to update. The worker argument only tells the
            // device which lock to query.
            ActionLock = 1;
            getDoorStatusWorker.RunWorkerAsync(1);
        }
        /// <summary>
        /// 获取锁一状态
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void getDoorStatusLink_Click(object sender, EventArgs e)
        {
            OperateStart();
            // Lock one is index 0 both in ActionLock and in the worker argument.
            ActionLock = 0;
            getDoorStatusWorker.RunWorkerAsync(0);
        }

        private void getDoorStatusWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // The lock index from the click handler is the starting value passed by ref. Whatever
            // GetDoorStatus leaves in the variable is then treated as the door status.
            int doorStatus = Convert.ToInt32(e.Argument);

            bool isSuccess = Entity.Device.Operate.GetDoorStatus(ref doorStatus);
            DeviceOperateResult result = new DeviceOperateResult(isSuccess,0);
            // The status travels to the UI thread inside the result object, because DoWork must
            // not touch controls.
            result.Result = doorStatus;
            e.Result = result;
        }

        private void getDoorStatusWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The cast assumes DoWork ran to completion. If DoWork threw, reading e.Result raises
            // the stored exception instead.
            DeviceOperateResult result = (DeviceOperateResult)e.Result;
            LastOperateDevice.IsOnline = result.IsOnline;
            int status = (int)result.Result ;
            // The open-door text is the default, so only status 0 shows the closed text. For
            // example, 0 gives CloseDoor, while 1, 5 or -1 all give OpenDoor.
            string statusStr = Labels.OpenDoor;
            if (status == 0)
            {
                statusStr = Labels.CloseDoor;
            }
            else if (status == 1)
            {
                statusStr = Labels.OpenDoor;
            }
            // ActionLock values other than 0 or 1 leave both labels unchanged, but
            // OperateCompleted still runs.
            if (ActionLock == 0)
                doorStatusLabel.Text = statusStr;
            else if (ActionLock == 1)
                lock2StatusLabel.Text = statusStr;
            OperateCompleted();
        }

        #endregion

        #region 设备通行权限设置相关方法

        /// <summary>
        /// 下载门禁权限参数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void getAccessControlSettingsLink_Click(object sender, EventArgs e)
        {
            OperateStart();
            getAccessControlSettingsWorker.RunWorkerAsync();
        }

        private void getAccessControlSettingsWorker_DoWork(object sender, DoWorkEventArgs e)
        {            
            // A device-side settings object is created on the worker thread and filled by
            // GetDoorKey.
            DorroFen.AccessControlSettings reader = new DorroFen.AccessControlSettings();

            bool isSuccess= Entity.Device.Operate.GetDoorKey(reader);
            if (isSuccess)
            {
                // Going by the other Convert calls, where a fresh buffer comes first and is then
                // sent, the first argument is the one that gets filled. Here the downloaded values
                // are copied into the stored door settings, and only when the read succeeded.
                Att.Utils.Convert(Entity.Device.OperateDevice.DoorAccessSettings, reader);
            }
            e.Result = isSuccess;
        }

        private void getAccessControlSettingsWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            bool isSuccess = Convert.ToBoolean(e.Result);
            // The boolean result stands for both operation success and device reachability, so a
            // failed read marks the device offline.
            LastOperateDevice.IsOnline = isSuccess;
            if (isSuccess)
            {
                // Binding and saving happen on the UI thread after DoWork has filled
                // DoorAccessSettings.
                BindAccessControlSettings(LastOperateDevice.DoorAccessSettings);
                LastOperateDevice.Save();
            }
            OperateCompleted();
        }
        /// <summary>
        /// 绑定门禁控制参数
        /// </summary>
        /// <param name="settings">门禁控制参数</param>
        private void BindAccessControlSettings(Entity.AccessControlSettings settings)
        {
            // Each stored byte is used directly as a combo box index or a NumericUpDown value. A
            // value outside a combo's item range, or outside a NumericUpDown's Minimum and
            // Maximum, makes WinForms throw ArgumentOutOfRangeException and stops the binding
            // partway through.
            WiegandItem.SelectedIndex = settings.Wiegand;
            HijackOpenItem.SelectedIndex = settings.HijackOpen;
            HijackAlarmItem.SelectedIndex = settings.HijackAlarm;
            AntiPassbackItem.SelectedIndex = settings.AntiPassback;
            FireAlarmItem.SelectedIndex = settings.FireAlarm;
            HijackFpNoItem.SelectedIndex = settings.HijackFpNo;
            AntiHijackEnableItem.SelectedIndex = settings.EnableAntiHijack;
            SecondLockItem.SelectedIndex = settings.Lock2Control;
            // The hijack password is copied as text. The other fields map one-to-one onto the
            // controls listed in SetAccessControlSettings, in the same order.
            HijackPasswordItem.Text = settings.HijackPassword;
            OpenDoor1TimeItem.Value = settings.Lock1OpenDelay;
            CheckDoor1StatusItem.SelectedIndex  = settings.CheckDoor1Status;
            OpenDoor1OvertimeAlarmItem.Value = settings.Lock1OpenOvertimeAlarm;
            IllegalOpenDoor1TimeItem.Value = settings.Lock1IllegalOpenAlarm;
            OpenDoor2TimeItem.Value = settings.Lock2OpenDelay;
            CheckDoor2StatusItem.SelectedIndex = settings.CheckDoor2Status;
            OpenDoor2OvertimeAlarmItem.Value = settings.Lock2OpenOvertimeAlarm;
            IllegalOpenDoor2TimeItem.Value = settings.Lock2IllegalOpenAlarm;
            MultOpenEnableItem.SelectedIndex = settings.MultOpen;
            LinkageOpenItem.SelectedIndex = settings.LinkageOpen;
            LinkageAlarmItem.SelectedIndex = settings.LinkageAlarm;
            AutoUnlock1PassGroupItem.Value = settings.Unlock1PassGroup;
            AutoUnlock2PassGroupItem.Value = settings.Unlock2PassGroup;
            EnableRealyAlarmItem.SelectedIndex = settings.EnableRelayAlarm;
        }
        /// <summary>
        /// 设置门禁控制参数
        /// </summary>
        /// <param name="settings">门禁控制参数</param>
        private void SetAccessControlSettings(DorroFen.AccessControlSettings settings)
        {
            // This is the reverse of BindAccessControlSettings. In the default unchecked context a
            // SelectedIndex of -1, meaning nothing selected, becomes byte 255.
            settings.Wiegand = (byte)WiegandItem.SelectedIndex;
            settings.HijackOpen = (byte)HijackOpenItem.SelectedIndex;
            settings.HijackAlarm = (byte)HijackAlarmItem.SelectedIndex;
            settings.AntiPassback = (byte)AntiPassbackItem.SelectedIndex;
            settings.FireAlarm = (byte)FireAlarmItem.SelectedIndex;
            settings.HijackFpNo = (byte)HijackFpNoItem.SelectedIndex;
            settings.EnableAntiHijack = (byte)AntiHijackEnableItem.SelectedIndex;
            settings.Lock2Control = (byte)SecondLockItem.SelectedIndex;
            settings.HijackPassword = HijackPasswordItem.Text;
            // NumericUpDown.Value is a decimal. The explicit conversion to byte drops the
            // fraction, so 2.7 becomes 2, and throws OverflowException for values below 0 or above
            // 255.
            settings.Lock1OpenDelay = (byte)OpenDoor1TimeItem.Value;
            settings.CheckDoor1Status = (byte)CheckDoor1StatusItem.SelectedIndex;
            settings.Lock1OpenOvertimeAlarm = (byte)OpenDoor1OvertimeAlarmItem.Value;
            settings.Lock1IllegalOpenAlarm = (byte)IllegalOpenDoor1TimeItem.Value;
            settings.Lock2OpenDelay = (byte)OpenDoor2TimeItem.Value;
            settings.CheckDoor2Status = (byte)CheckDoor2StatusItem.SelectedIndex;
            settings.Lock2OpenOvertimeAlarm = (byte)OpenDoor2OvertimeAlarmItem.Value;
            settings.Lock2IllegalOpenAlarm = (byte)IllegalOpenDoor2TimeItem.Value;
            settings.MultOpen = (byte)MultOpenEnableItem.SelectedIndex;
            settings.LinkageOpen = (byte)LinkageOpenItem.SelectedIndex;
            settings.LinkageAlarm = (byte)LinkageAlarmItem.SelectedIndex;
            settings.Unlock1PassGroup = (byte)AutoUnlock1PassGroupItem.Value;
            settings.Unlock2PassGroup = (byte)AutoUnlock2PassGroupItem.Value;
            settings.EnableRelayAlarm = (byte)EnableRealyAlarmItem.SelectedIndex;

            // Res1 is always written as 3, whatever the form shows.
            settings.Res1 = 3;
        }
        /// <summary>
        /// 上传门禁权限参数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void setAccessControlSettingsLink_Click(object sender, EventArgs e)
        {
            OperateStart();
            // The settings object is filled from the controls here on the UI thread and handed to
            // the worker as its argument, because the worker thread must not read WinForms
            // controls.
            DorroFen.AccessControlSettings data = new DorroFen.AccessControlSettings();
            SetAccessControlSettings(data);
            setAccessControlSettingsWorker.RunWorkerAsync(data);
        }

        private void setAccessControlSettingsWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            DorroFen.AccessControlSettings settings = (DorroFen.AccessControlSettings)e.Argument;

            // SetDoorKey sends the settings built from the form.
            bool isSuccess = Entity.Device.Operate.SetDoorKey(settings);

            if (isSuccess)
            {
                // The stored door settings are updated and saved only after the device accepted
                // the upload. This runs on the worker thread.
                Att.Utils.Convert(Entity.Device.OperateDevice.DoorAccessSettings, settings);
                Entity.Device.OperateDevice.Save();
            }
            e.Result = isSuccess;
        }

        #endregion

        #region 通行时段设置相关方法

        /// <summary>
        /// 下载通行时段
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void getPassTimeLink_Click(object sender, EventArgs e)
        {
            // Unlike the worker-based operations, this download runs synchronously, so the form
            // waits until the device answers.
            OperateStart();
            List<System.TimeSpan> times = new List<System.TimeSpan>();
            bool isSuccess = Entity.Device.Operate.GetPassTime(times);
            if (isSuccess)
            {
                // ConvertToPassTime stores the received times against the operated device's DN.
                // This happens only on success, so a failed read leaves the stored pass times
                // unchanged.
                Att.Utils.ConvertToPassTime(times, Entity.Device.OperateDevice.DN);
            }
            LastOperateDevice.IsOnline = isSuccess;
            OperateCompleted();
            // The combo is rebound after OperateCompleted. It reloads from storage, so it shows
            // the downloaded entries only if the read succeeded.
            BindPassTimeList();
        }

        /// <summary>
        /// 通行时段下载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void getPassTimeWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Same download steps as getPassTimeLink_Click, but the result goes into e.Result for
            // the completed handler.
            List<System.TimeSpan> times = new List<System.TimeSpan>();
            bool isSuccess = Entity.Device.Operate.GetPassTime(times);
            if (isSuccess)
            {
                Att.Utils.ConvertToPassTime(times, Entity.Device.OperateDevice.DN);
            }
            e.Result = isSuccess;
        }

        private void getPassTimeWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            bool isSuccess = Convert.ToBoolean(e.Result);
            // The completed handler only records reachability and ends the operation. It does not
            // rebind the pass time list.
            LastOperateDevice.IsOnline = isSuccess;
            OperateCompleted();
        }

        /// <summary>
        /// 上传通行时段
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void setPassTimeLink_Click(object sender, EventArgs e)
        {
            OperateStart();

            // The upload list is built from CurrentPassTimes, which holds whatever
            // SetCurrentPassTimes last loaded: this device's pass times, sorted.
            List<System.TimeSpan> times = new List<System.TimeSpan>();
            Att.Utils.Convert(times, CurrentPassTimes);
            
            // SetPassTime runs on the UI thread. Its boolean result sets the online flag, and
            // nothing is saved locally.
            bool isSuccess = Entity.Device.Operate.SetPassTime(times);
            
            LastOperateDevice.IsOnline = isSuccess;
            OperateCompleted();
        }

        /// <summary>
        /// 通行时段上传
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void setPassTimeWorker_DoWork(object sender, DoWorkEventArgs e)
        {
        }

        #endregion

        #region 组解锁时区设置相关方法

        /// <summary>
        /// 下载组解锁时区时段
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void getGroupTimeLink_Click(object sender, EventArgs e)
        {
            OperateStart();

            // A fixed 320-byte buffer is passed by ref for the device to fill with group unlock
            // times.
            byte[] groupTimes = new byte[320];
            bool isSuccess = Entity.Device.Operate.GetGroupTime(ref groupTimes);
            if (isSuccess)
            {
                // The buffer is stored against the operated device's DN only if the read
                // succeeded.
                Att.Utils.ConvertToGroupTime(groupTimes, Entity.Device.OperateDevice.DN);
            }
            LastOperateDevice.IsOnline = isSuccess;
            OperateCompleted();
            // The group time list is rebound from storage after the operation ends.
            BindGroupTimeList();
        }

        /// <summary>
        /// 组解锁时段下载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void getGroupTimeWorker_DoWork(object sender, DoWorkEventArgs e)
        {
        }

        private void getGroupTimeWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
        }

        /// <summary>
        /// 上传组解锁时区时段
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void setGroupTimeLink_Click(object sender, EventArgs e)
        {
            OperateStart();

            // The upload buffer has the same 320-byte size as the download buffer and is filled
            // from CurrentGroupTimes.
            byte[] times = new byte[320];//320/4=80
            Att.Utils.Convert(times, CurrentGroupTimes);
            // Only the success flag is kept, as the device's online state.
            bool isSuccess = Entity.Device.Operate.SetGroupTime(times);
            LastOperateDevice.IsOnline = isSuccess;
            OperateCompleted();
        }

        /// <summary>
        /// 组解锁时段上传
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void setGroupTimeWorker_DoWork(object sender, DoWorkEventArgs e)
        {
        }

        #endregion

        #region 门禁区域时区设置相关方法

        /// <summary>
        /// 下载门禁区域时区时段
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void getAreaTimeLink_Click(object sender, EventArgs e)
        {
            OperateStart();
            // Area time zones use a fixed 224-byte buffer that GetTimeZone fills by ref.
            byte[] areaTimes = new byte[224];
            bool isSuccess = Entity.Device.Operate.GetTimeZone(ref areaTimes);
            if (isSuccess)
            {
                // Stored against the operated device's DN only on success, then rebound into the
                // area time list.
                Att.Utils.ConvertToAreaTime(areaTimes, Entity.Device.OperateDevice.DN);
            }
            LastOperateDevice.IsOnline = isSuccess;
            OperateCompleted();
            BindAreaTimeList();
        }

        /// <summary>
        /// 门禁区域时段下载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void getAreaTimeWorker_DoWork(object sender, DoWorkEventArgs e)
        {
        }

        private void getAreaTimeWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
        }

        /// <summary>
        /// 上传门禁区域时区时段
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void setAreaTimeLink_Click(object sender, EventArgs e)
        {
            OperateStart();

            // The 224-byte upload buffer is filled from CurrentAreaTimes before being sent with
            // SetTimeZone.
            byte[] times = new byte[224];
            Att.Utils.Convert(times, CurrentAreaTimes);            
            bool isSuccess = Entity.Device.Operate.SetTimeZone(times);
            
            LastOperateDevice.IsOnline = isSuccess;
            OperateCompleted();
        }

        /// <summary>
        /// 门禁区域时段上传
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void setAreaTimeWorker_DoWork(object sender, DoWorkEventArgs e)
        {
        }
        #endregion

        #region 用户门禁权限设置相关方法
        /// <summary>
        /// 选中用户变化后绑定相关信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void userSelector_SelectedUserChanged(object sender, EventArgs e)
        {
            // Only the first selected user is shown in the edit controls, even when several users
            // are selected.
            List<User> users = userSelector.GetSelectedUsers();
            if (users != null && users.Count > 0)
            {
                // A null or empty selection leaves the controls as they were.
                BindUserControl(users[0]);
            }
        }

        /// <summary>
        /// 绑定用户门禁权限信息
        /// </summary>
        /// <param name="user"></param>
        private void BindUserControl(User user)
        {
            validDatePicker.Value = user.ValidDate;
            invalidDatePicker.Value = user.InvalidDate;
            chk_ValidityPeriod.Checked = user.ValidityPeriod;
            userUnlockGroupComboBox.SelectedIndex = user.UserGroup;
            // AccessControl is a bit mask: bit 0 is lock one and bit 1 is lock two. For example, 3
            // checks both boxes, 2 checks only the second, and 0 checks neither.
            chk_AccessControl1.Checked = (user.AccessControl & 1) > 0 ;
            chk_AccessControl2.Checked = (user.AccessControl & 2) > 0 ;
            
            // Index 0 is the fallback when no area time has the user's time zone ID.
            accessTimeZoneComboBox.SelectedIndex = 0;
            for (int i = 0; i < CurrentAreaTimes.Count; i++)
            {
                
                // The combo rows are assumed to match CurrentAreaTimes by position, so the
                // matching list index is used as the combo index. The first match wins and ends
                // the method.
                if (user.AccessTimeZone == CurrentAreaTimes[i].ID)
                {
                    accessTimeZoneComboBox.SelectedIndex = i;
                    return;
                }
            }
        }

        /// <summary>
        /// 上传用户门禁权限信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void setUsersAccessLink_Click(object sender, EventArgs e)
        {
            // The area time ID is taken from CurrentAreaTimes at the combo's position. The raw
            // index is also kept so the selection can be restored after the list is reloaded
            // below.
            int atz = CurrentAreaTimes[accessTimeZoneComboBox.SelectedIndex].ID;
            int index = accessTimeZoneComboBox.SelectedIndex;
            bool vp = chk_ValidityPeriod.Checked;
            int ac = 0;
            // The checkboxes rebuild the bit mask read in BindUserControl. Both checked gives 3,
            // and only the second checked gives 2.
            if (chk_AccessControl1.Checked) ac |= 1;
            if (chk_AccessControl2.Checked) ac |= 2;

            List<User> users = userSelector.GetSelectedUsers();
            // An empty selection shows a message and returns before OperateStart, so no operation
            // is started.
            if (users.Count == 0)
            {
                Utils.ShowMessage(Messages.UserAlarm, MessageBoxIcon.Information);
                return;
            }

            //设置用户门禁权限开始
            OperateStart();

            List<DorroFen.Enroll> list = new List<DorroFen.Enroll>();
            // The area time list is reloaded after the ID was captured, so the ID comes from the
            // list as it was when the user made the choice.
            SetCurrentAreaTimes();
            DateTime validDate = validDatePicker.Value;
            DateTime invalidDate = invalidDatePicker.Value;
            int userGroup = userUnlockGroupComboBox.SelectedIndex;
            // Every selected user gets the same values in memory. Each user is saved only later,
            // in the worker, once the device accepts that user.
            foreach (User user in users)
            {
                user.AccessTimeZone = atz;
                user.ValidDate = validDate;
                user.InvalidDate = invalidDate;
                user.UserGroup = userGroup;
                user.ValidityPeriod = vp;
                user.AccessControl = ac;
            }
            // After the reload, the selection is reapplied. If the stored ID is greater than the
            // item count, the last item is selected. Otherwise the index captured before the
            // reload is used.
            if (atz > accessTimeZoneComboBox.Items.Count)
                accessTimeZoneComboBox.SelectedIndex = accessTimeZoneComboBox.Items.Count - 1;
            else
                accessTimeZoneComboBox.SelectedIndex = index;

            // The users list is handed to the worker as its argument. The worker reads the user
            // objects and does not touch controls.
            setUserAccessWorker.RunWorkerAsync(users);
        }

        /// <summary>
        /// 用户授权
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void setUserAccessWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // The device is opened once for the whole batch rather than once per user. If opening
            // fails, no user is sent and the result is false.
            bool isOpen = Entity.Device.Operate.OpenDevice();
            string msg = string.Empty;
            int dn = Entity.Device.Operate.DN;
            List<User> users = e.Argument as List<User>;

            bool supportICCard = DorroFen.Device.SupportICCard(Entity.Device.Operate);

            if (isOpen)
            {
                int index = 1;
                int count = users.Count;

                foreach (User user in users)
                {
                    DorroFen.Enroll tmpUser = new DorroFen.Enroll();
                    tmpUser.DIN = user.DIN;
                    tmpUser.AccessControl = user.AccessControl;
                    tmpUser.Enable = user.IsApproved;
                    tmpUser.AttType = user.AttType;
                    tmpUser.Department = user.Department;
                    tmpUser.DN = dn;
                    tmpUser.InvalidDate = user.InvalidDate;
                    tmpUser.ValidDate = user.ValidDate;
                    tmpUser.ValidityPeriod = user.ValidityPeriod;
                    // Privilege defaults to 1 and is replaced by the first enrollment's privilege
                    // when the user has any enrollments.
                    tmpUser.Privilege = 1;

                    if (user.Enrolls.Count > 0)
                        tmpUser.Privilege = user.Enrolls[0].Privilege;
                    // UnlockGroup and UserGroup both take the user's group value.
                    tmpUser.UnlockGroup = user.UserGroup;
                    tmpUser.UserGroup = user.UserGroup;
                    tmpUser.UseUserGroupACTZ = user.UseUserGroupACTZ;
                    tmpUser.UseUserGroupVM = user.UseUserGroupVM;
                    tmpUser.TimeAccessZone = user.AccessTimeZone;

                    // Each user is sent separately. A failure changes only the progress message
                    // for that user and does not stop the loop.
                    bool isSuccess = Entity.Device.Operate.SetUserCtrl(tmpUser, true);
                    if (isSuccess)
                    {
                        ulong din = tmpUser.DIN;
                        // DeviceSetAccessControl is used as a format string with the DIN as its
                        // argument, and "..." is appended.
                        msg = string.Format(Messages.DeviceSetAccessControl + "...", din);
                        user.Save();
                    }
                    else
                    {
                        msg = Messages.OperateFailure;
                    }
                    // The percentage counts users handled so far. With 3 users the float results
                    // 33.33, 66.67 and 100 truncate to 33, 66 and 100.
                    int progressPercentage = (int)(((float)index / (float)count) * 100);
                    setUserAccessWorker.ReportProgress(progressPercentage, msg);
                    index++;
                }

                // CloseDevice is reached only when OpenDevice succeeded.
                Entity.Device.Operate.CloseDevice();
            }

            // The result reports only whether the device opened, not whether every user was
            // accepted. Per-user outcomes appear only in the progress messages.
            e.Result = isOpen;
        }
        #endregion

        #region 时段设置列表事件及相关方法

        /// <summary>
        /// 绑定时段设置事件
        /// </summary>
        private void BindPassTimeEvent()
        {
            // Each call adds another set of handlers. Calling this twice would run every command
            // twice per click.
            passTimeCmdToolStrip.AddCmd.Click += new EventHandler(AddPassTimeCmd_Click);
            passTimeCmdToolStrip.EditCmd.Click += new EventHandler(EditPassTimeCmd_Click);
            passTimeCmdToolStrip.CancelCmd.Click += new EventHandler(CancelPassTimeCmd_Click);
            passTimeCmdToolStrip.SaveCmd.Click += new EventHandler(SavePassTimeCmd_Click);
            passTimeCmdToolStrip.DelCmd.Click += new EventHandler(DelPassTimeCmd_Click);
        }

        /// <summary>
        /// 保存时段设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SavePassTimeCmd_Click(object sender, EventArgs e)
        {
            SavePassTime();
        }

        /// <summary>
        /// 取消时段设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CancelPassTimeCmd_Click(object sender, EventArgs e)
        {
            // Cancel discards unsaved edits by rebinding from storage, which also replaces
            // CurrentPassTime with the first stored entry.
            BindPassTimeList();
        }

        /// <summary>
        /// 编辑时段设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void EditPassTimeCmd_Click(object sender, EventArgs e)
        {
            // Clearing IsNew marks the following save as an update of the selected entry rather
            // than an insert.
            CurrentPassTime.IsNew = false;
            PassTimeEnableEditItems(true);
            passTimeComboBox.Items.Clear();
            // DropDown style lets the name be typed. Items are cleared so the box holds only the
            // text being edited.
            passTimeComboBox.DropDownStyle = ComboBoxStyle.DropDown;
            // The two reserved names are stored untranslated and shown through the resource
            // manager. Any other name is shown as stored.
            if (CurrentPassTime.ItemName == "Passes" || CurrentPassTime.ItemName == "NoEntry")
            {
                passTimeComboBox.Text = Res.Att.ResourceManager.GetString(CurrentPassTime.ItemName);
            }
            else
            {
                passTimeComboBox.Text = CurrentPassTime.ItemName;
            }
        }

        /// <summary>
        /// 新增时段设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AddPassTimeCmd_Click(object sender, EventArgs e)
        {
            // A fresh PassTime is created with IsNew set, and the pickers are enabled for input.
            PassTimeInitEditItems();
            PassTimeEnableEditItems(true);
        }

        /// <summary>
        /// 删除时段设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DelPassTimeCmd_Click(object sender, EventArgs e)
        {
            DelPassTime();
            // The pickers are disabled whether or not the deletion was confirmed.
            PassTimeEnableEditItems(false);
        }

        /// <summary>
        /// 删除时段设置
        /// </summary>
        private void DelPassTime()
        {
            DialogResult delResult = Utils.ShowDelAlertMessage();
            // Only OK deletes. Any other dialog result leaves the entry and the list untouched.
            if (delResult == DialogResult.OK)
            {
                CurrentPassTime.Delete();
                BindPassTimeList();
            }
        }

        /// <summary>
        /// 保存时段设置信息
        /// </summary>
        private void SavePassTime()
        {
            List<LORVIRO.Entity.PassTime> allPassTimes = LORVIRO.Entity.PassTime.PassTimes;
            List<LORVIRO.Entity.PassTime> passTimes = new List<Entity.PassTime>();
            // Counts the stored pass times belonging to the current device only.
            foreach (LORVIRO.Entity.PassTime ptItem in allPassTimes)
            {
                if (ptItem.DN == CurrentDevice.DN)
                    passTimes.Add(ptItem);
            }
            // If more than 32 entries are already stored, any save is refused, including an edit
            // of an existing entry. The count is taken before this entry is added.
            if(passTimes.Count > 32)
            {
                LORVIRO.Controls.Utils.ShowMessage(Messages.PassTimeSaveAlarm, MessageBoxIcon.Information);
                return;
            }
            // The form values are copied into CurrentPassTime before validation, so a rejected
            // entry stays in memory until the list is rebound.
            PassTimeInfo();
            // The comparison uses the full DateTime from both pickers. A new entry whose pickers
            // both still hold DateTime.Now, as set by PassTimeInitEditItems, is rejected.
            if (startPassTime.Value >= endPassTime.Value)
            {
                LORVIRO.Controls.Utils.ShowMessage(Messages.DateAlarm, MessageBoxIcon.Information);
                // After a rejection, or a save error below, the toolstrip returns to the Add state
                // so the entry can be corrected and saved again.
                passTimeCmdToolStrip.SetCommandState(CmdToolStrip.CmdState.Add);
            }
            else
            {
                try
                {
                    CurrentPassTime.Save();                    
                    // After a successful save, the list is rebuilt from storage and the first
                    // entry is selected.
                    BindPassTimeList();
                }
                catch (Exception exp)
                {
                    passTimeCmdToolStrip.SetCommandState(CmdToolStrip.CmdState.Add);
                    LORVIRO.Controls.Utils.ShowMessage(exp.Message, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// 获取时段设置信息
        /// </summary>
        private void PassTimeInfo()
        {
            CurrentPassTime.DN = CurrentDevice.DN;
            // The name is the trimmed combo text, so surrounding spaces are never stored.
            CurrentPassTime.ItemName = passTimeComboBox.Text.Trim();
            CurrentPassTime.StartTime = startPassTime.Value;
            CurrentPassTime.EndTime = endPassTime.Value;
        }

        private void PassTimeEnableEditItems(bool enable)
        {
            startPassTime.Enabled = enable;
            endPassTime.Enabled = enable;
        }
        private void PassTimeInitEditItems()
        {
            passTimeComboBox.DropDownStyle = ComboBoxStyle.DropDown;
            passTimeComboBox.Items.Clear();
            passTimeComboBox.Text = string.Empty;
            startPassTime.Value = DateTime.Now;
            endPassTime.Value = DateTime.Now;
            // A new PassTime replaces the current one. Its times come from the pickers just set to
            // now, which SavePassTime rejects until they are changed.
            CurrentPassTime = new LORVIRO.Entity.PassTime();
            CurrentPassTime.IsNew = true;
            CurrentPassTime.StartTime = startPassTime.Value;
            CurrentPassTime.EndTime = endPassTime.Value;
        }

        private void SetCurrentPassTimes()
        {
            int dn = CurrentDevice.DN;
            // Loads only this device's pass times and sorts them. The sorted order defines the
            // combo positions and the check list positions used elsewhere.
            CurrentPassTimes = LORVIRO.Entity.PassTime.GetPassTimes(dn);
            CurrentPassTimes.Sort();
           
        }
        private void BindPassTimeList()
        {
            // Items are cleared before the list is reloaded, so the combo rows and
            // CurrentPassTimes are rebuilt together and stay aligned by index.
            passTimeComboBox.Items.Clear();
            SetCurrentPassTimes();
            foreach (LORVIRO.Entity.PassTime pt in CurrentPassTimes)
            {
                string passTime = pt.ItemName;
                if (pt.ItemName == "Passes" || pt.ItemName == "NoEntry")
                {
                    passTime = Res.Att.ResourceManager.GetString(pt.ItemName);
                }
                passTimeComboBox.Items.Add(passTime);
            }
            // DropDownList style allows only listed entries, undoing the typed-name mode set by
            // the edit and add commands.
            passTimeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            PassTimeEnableEditItems(false);

            if (CurrentPassTimes.Count > 0)
            {
                
                // Setting SelectedIndex to 0 raises SelectedIndexChanged, which already binds
                // entry 0. The explicit call below binds it again.
                passTimeComboBox.SelectedIndex = 0;
                BindPassTimes(passTimeComboBox.SelectedIndex);
            }
        }
        private void BindPassTimes(int index)
        {
            CurrentPassTime = CurrentPassTimes[index];
            startPassTime.Value = CurrentPassTime.StartTime;
            endPassTime.Value = CurrentPassTime.EndTime;

            
            // The entries at both ends of the sorted list get the Cancel command state. Entries in
            // between get the Select state with the pickers locked. With only two entries, both
            // get Cancel.
            if (index == 0 || index == CurrentPassTimes.Count - 1)
            {
                passTimeCmdToolStrip.SetCommandState(CmdToolStrip.CmdState.Cancel);
            }
            else
            {
                passTimeCmdToolStrip.SetCommandState(CmdToolStrip.CmdState.Select);
                PassTimeEnableEditItems(false);
            }
            
        }

        private void passTimeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            BindPassTimes(passTimeComboBox.SelectedIndex);
        }

        /// <summary>
        /// 若时段列表为空，添加默认时段
        /// </summary>
        private void BindFirstPassTime()
        {
            // The defaults are created only when this device has no pass times at all, and the
            // list is bound in either case.
            SetCurrentPassTimes();
            if (CurrentPassTimes.Count == 0)
            {
                LORVIRO.Entity.PassTime passTime = new LORVIRO.Entity.PassTime();
                passTime.DN = CurrentDevice.DN;
                passTime.ID = 0;
                // Convert.ToDateTime on a time-only string gives today's date at that time. Entry
                // ID 0 therefore spans 0:00 to 23:59 of the current day.
                passTime.StartTime = Convert.ToDateTime("0:00");
                passTime.EndTime = Convert.ToDateTime("23:59");
                passTime.ItemName = "Passes";
                passTime.IsNew = false;
                passTime.Save();
                passTime = new LORVIRO.Entity.PassTime();
                passTime.DN = CurrentDevice.DN;
                // ID 31 is the entry that GroupTimeInfo and BindFirstGroupTime look up by ID, so
                // it must exist before any group time is saved or seeded.
                passTime.ID = 31;
                passTime.StartTime = Convert.ToDateTime("0:00");
                // Start and end are equal, so this entry spans no time.
                passTime.EndTime = Convert.ToDateTime("0:00");
                passTime.ItemName = "NoEntry";
                passTime.IsNew = false;
                passTime.Save();
            }
            BindPassTimeList();
        }
        #endregion

        #region 组时段设置列表事件及相关方法
        private void SetCurrentGroupTimes()
        {
            int dn = CurrentDevice.DN;
            // Loads and sorts only this device's group times, which become the list used by the
            // group combo and the upload buffer.
            CurrentGroupTimes = LORVIRO.Entity.GroupTime.GetGroupTimes(dn);
            CurrentGroupTimes.Sort();
           
        }

        /// <summary>
        /// 绑定组时段设置列表事件
        /// </summary>
        private void BindGroupTimeEvent()
        {
            // Adds one handler per command. Like BindPassTimeEvent, this must be called only once.
            groupTimeCmdToolStrip.AddCmd.Click += new EventHandler(AddGoupTimeCmd_Click);
            groupTimeCmdToolStrip.EditCmd.Click += new EventHandler(EditGroupTimeCmd_Click);
            groupTimeCmdToolStrip.CancelCmd.Click += new EventHandler(CancelGoupTimeCmd_Click);
            groupTimeCmdToolStrip.SaveCmd.Click += new EventHandler(SaveGroupTimeCmd_Click);
            groupTimeCmdToolStrip.DelCmd.Click += new EventHandler(DelGoupTimeCmd_Click);
        }

        /// <summary>
        /// 保存组时段设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SaveGroupTimeCmd_Click(object sender, EventArgs e)
        {
            SaveGroupTime();
        }

        /// <summary>
        /// 删除组时段设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DelGoupTimeCmd_Click(object sender, EventArgs e)
        {
            DelGroupTime();
            // The pass time check list is disabled whether or not the deletion was confirmed.
            GroupTimeEnableEditItems(false);
        }

        /// <summary>
        /// 取消组时段设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CancelGoupTimeCmd_Click(object sender, EventArgs e)
        {
            BindGroupTimeList();
        }

        /// <summary>
        /// 新增组时段设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AddGoupTimeCmd_Click(object sender, EventArgs e)
        {
            GroupTimeInitEditItems();
            GroupTimeEnableEditItems(true);
        }

        /// <summary>
        /// 编辑组时段设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void EditGroupTimeCmd_Click(object sender, EventArgs e)
        {
            // Like the pass time edit, clearing IsNew makes the next save an update.
            CurrentGroupTime.IsNew = false;
            GroupTimeEnableEditItems(true);
            groupTimeComboBox.Items.Clear();
            // Reloads pass times so the check list reflects current storage.
            SetCurrentPassTimes();
            List<string> checkedNames = new List<string>();
            // The checked labels are remembered as text before the list is rebuilt, so checks can
            // be restored by label.
            foreach (object checkedItem in passTimeListBox.CheckedItems)
            {
                checkedNames.Add(checkedItem.ToString());
            }
            passTimeListBox.Items.Clear();
            string currentItemName = CurrentGroupTime.ItemName;
            string itemName = "";
            string startTime = "";
            string endTime = "";
            foreach (LORVIRO.Entity.PassTime t in CurrentPassTimes)
            {
                itemName = t.ItemName;
                startTime = t.StartTime.ToString(Res.Att.ShortTimeFormat);
                endTime = t.EndTime.ToString(Res.Att.ShortTimeFormat);
                if (itemName == "Passes" || itemName == "NoEntry")
                {
                    itemName = Res.Att.ResourceManager.GetString(t.ItemName);
                }
                bool addFlag = true;
                // Remove takes out one matching label at a time. If two pass times share the same
                // name and times, only as many are rechecked as were checked before.
                if (checkedNames.Remove(itemName + "(" + startTime + "-" + endTime + ")"))
                {
                    // A label looks like name(start-end), with both times formatted by
                    // ShortTimeFormat and reserved names translated first.
                    passTimeListBox.Items.Add(itemName + "(" + startTime + "-" + endTime + ")", true);
                    addFlag = false;
                }
                if (addFlag)
                {
                    passTimeListBox.Items.Add(itemName + "(" + startTime + "-" + endTime + ")");
                    
                }
                addFlag = true;
            }
           
            // The group name becomes editable text, shown translated for the reserved names.
            groupTimeComboBox.DropDownStyle = ComboBoxStyle.DropDown;
            if (currentItemName == "Passes" || currentItemName == "NoEntry")
            {
                groupTimeComboBox.Text = Res.Att.ResourceManager.GetString(currentItemName);
            }
            else
            {
                groupTimeComboBox.Text = currentItemName;
            }
        }

        /// <summary>
        /// 删除组时段设置
        /// </summary>
        private void DelGroupTime()
        {
            DialogResult delResult = Utils.ShowDelAlertMessage();
            if (delResult == DialogResult.OK)
            {
                CurrentGroupTime.Delete();
                BindGroupTimeList();
            }
        }

        /// <summary>
        /// 保存组时段设置信息
        /// </summary>
        private void SaveGroupTime()
        {
            List<LORVIRO.Entity.GroupTime> allGroupTimes = LORVIRO.Entity.GroupTime.GroupTimes;
            List<LORVIRO.Entity.GroupTime> groupTimes = new List<Entity.GroupTime>();
            foreach (LORVIRO.Entity.GroupTime gtItem in allGroupTimes)
            {
                if (gtItem.DN == CurrentDevice.DN)
                    groupTimes.Add(gtItem);
            }
            // Same over-32 limit as pass times, reusing the pass time message. Unlike pass times,
            // no time-order check follows.
            if (groupTimes.Count > 32)
            {
                LORVIRO.Controls.Utils.ShowMessage(Messages.PassTimeSaveAlarm, MessageBoxIcon.Information);
            }
            else
            {
                GroupTimeInfo();
                try
                {
                    // Save errors reset the toolstrip to Add and show the exception message.
                    CurrentGroupTime.Save();
                    BindGroupTimeList();
                }
                catch (Exception exp)
                {
                    groupTimeCmdToolStrip.SetCommandState(CmdToolStrip.CmdState.Add);
                    LORVIRO.Controls.Utils.ShowMessage(exp.Message, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// 获取组时段设置信息
        /// </summary>
        private void GroupTimeInfo()
        {
            int dn;
            // dn is assigned together with the group's DN so the lookups below use the same
            // device.
            CurrentGroupTime.DN = dn = CurrentDevice.DN;
            CurrentGroupTime.ItemName = groupTimeComboBox.Text.Trim();
            int selectCount = passTimeListBox.CheckedIndices.Count;
            CheckedListBox.CheckedIndexCollection cic = passTimeListBox.CheckedIndices;
            for (int i = 0; i < selectCount; i++)
            {
                // Checked positions are mapped into a fresh GetPassTimes(dn) list. This relies on
                // that list having the same order as the sorted list the check box was filled
                // from.
                CurrentGroupTime.PassTimes[i] = LORVIRO.Entity.PassTime.GetPassTimes(dn)[cic[i]];
            }
            // Unchecked slots up to ten are filled with the ID 31 pass time. For example, 3
            // checked entries fill slots 0 to 2, and slots 3 to 9 get the ID 31 entry.
            if (selectCount < 10)
            {
                LORVIRO.Entity.PassTime forbidPt = LORVIRO.Entity.PassTime.GetPassTime(CurrentDevice.DN, 31);
                for (int i = selectCount; i < 10; i++)
                {
                    CurrentGroupTime.PassTimes[i] = forbidPt;
                }
            }
        }

        /// <summary>
        /// 若组时段列表为空，添加默认组时段
        /// </summary>
        private void BindFirstGroupTime()
        {
            SetCurrentGroupTimes();
            LORVIRO.Entity.PassTime pt;
            // The defaults are seeded only when this device has no group times, and the list is
            // bound in either case.
            if (CurrentGroupTimes.Count == 0)
            {
                LORVIRO.Entity.GroupTime groupTime = new LORVIRO.Entity.GroupTime();
                groupTime.IsNew = false;
                groupTime.ID = 0;
                int dn = CurrentDevice.DN;
                groupTime.DN = dn;
                groupTime.ItemName = "Passes";
                // The lookups of pass time IDs 0 and 31 depend on BindFirstPassTime having seeded
                // them first.
                pt = LORVIRO.Entity.PassTime.GetPassTime(dn, 0);
                // All ten slots of group 0 point at pass time 0.
                for (int i = 0; i < 10;i++ )
                {
                    groupTime.PassTimes[i] = pt;
                }
                groupTime.Save();
                groupTime = new LORVIRO.Entity.GroupTime();
                groupTime.IsNew = false;
                groupTime.ID = 31;
                groupTime.DN = dn;
                groupTime.ItemName = "NoEntry";
                pt = LORVIRO.Entity.PassTime.GetPassTime(dn, 31);

                // All ten slots of group 31 point at pass time 31.
                for (int i = 0; i < 10; i++)
                {
                    groupTime.PassTimes[i] = pt; 
                }
                groupTime.Save();
            }
            BindGroupTimeList();
        }
        private void GroupTimeEnableEditItems(bool enable)
        {
            // Only the pass time check list is toggled. The group name combo is not affected.
            passTimeListBox.Enabled = enable;
        }
        #endregion
    }
}
