/*
 * Runs terminal operations from the device form. Each menu or link handler starts a
 * BackgroundWorker whose DoWork talks to the terminal through Device.Operate, and the progress and
 * completion handlers update the status strip, the log grid and the device's IsOnline flag. Batch
 * operations fill OperateDevices and then loop over it on the worker thread, pointing
 * CurrentDevice, LastOperateDevice and the static operate device at each entry before opening it.
 * Per-device loops report -1 when a device starts and -2 with a Boolean string when it ends, the
 * codes DeviceOperateWorker_ProressChanged understands; other values are percentages with a
 * message. Downloaded attendance and enrolls are saved locally, and uploads send users from sad or
 * User.Users to each device.
 */
using AForge.Video;
using AForge.Video.DirectShow;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Threading;
using System.Web;
using System.Windows.Forms;
using LORVIRO.Att;
using LORVIRO.Controls;
using LORVIRO.Entity;
using LORVIRO.Res;
using DorroFen;

using SyleViaEnroll = DorroFen.Enroll;
using AttRecord = LORVIRO.Entity.AttRecord;
using Device = LORVIRO.Entity.Device;
using Enroll = LORVIRO.Entity.Enroll;
using User = LORVIRO.Entity.User;

namespace LORVIRO
{
    public partial class DeviceForm : BaseForm
    {
        /// <summary>
        /// Maps every DN in CheckedDeviceCollection to its Device through Device.GetDevice and
        /// drops any DN that gives null. It returns the list sorted by the Device type's own
        /// comparison, so an empty checked set gives an empty list.
        /// </summary>
        public List<Device> GetCheckedListDeviceCollection()
        {
            List<Device> devices = new List<Device>();
            
            foreach (int DN in CheckedDeviceCollection)
            {
                Device device = Device.GetDevice(DN);
              
                if (device != null)
                    devices.Add(device);
            }
            devices.Sort();
            
            return devices;
        }

        #region Device Log

        private void ClearLogView()
        {
            // Removes rows only; the grid's columns are left as they are.
            mdoLogDataGridView.Rows.Clear();
        }

        #endregion

        #region Attendance

        private void getNewAttToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The status strip is reset and the monitor suspended before the device list is built.
            // So even when there is nothing to operate, the bar is shown at 0 by the time
            // NothingToOperate runs.
            deviceToolStripStatusLabel.Text = Labels.Working;
            deviceToolStripProgressBar.Visible = true;
            deviceToolStripProgressBar.Value = 0;
            Att.Utils.SuspendMonitor(MainGuider);

            OperateDevices = GetBatchOperateDevices();
            if (OperateDevices.Count > 0)
            {
                // The log is cleared on the UI thread before the worker starts, so one batch's
                // rows are not mixed with the previous run's.
                ClearLogView();
                getNewAttWorker.RunWorkerAsync();
            }
            else
                NothingToOperate();
        }

        /// <summary>
        /// Downloads only the new attendance logs from each device in OperateDevices, one device at
        /// a time on the worker thread. For each device it opens the connection with retries and
        /// asks for the new-log count over the device's full date range. It then reads and saves
        /// the logs record by record, with the user photo if requested, and finally clears the
        /// stored new count and closes the device. e.Result is overwritten for each device, so
        /// after the loop it holds the last device's open result.
        /// </summary>
        private void getNewAttWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            Utils.SetCurrentUICulture();
            foreach (Device device in this.OperateDevices)
            {
                // CurrentDevice and LastOperateDevice are read by the progress handler for the log
                // row and SetDeviceTip. SetOperateDevice must run before Device.Operate and
                // Device.OperateDevice are used below, because every call in this pass goes
                // through them.
                CurrentDevice = device;
                LastOperateDevice = device;
                Device.SetOperateDevice(CurrentDevice);
                // -1 tells the progress handler that a new device is starting. It resets the bar,
                // logs "#DN, Begin." and suspends the monitor.
                getNewAttWorker.ReportProgress(-1, string.Empty);

                bool m_success = false;
                string message = string.Empty;

                int DN = Device.Operate.DN;

                //Added for retry.
                int retryCount = UserSettings.Instance.MultiDeviceOperateRetryTimes;
                // retryCount is the number of extra open attempts after the first. With retryCount
                // 2 and spanSecond 5, a device that stays closed is tried three times, with a 5 s
                // sleep before each retry. With spanSecond 0 the retries follow each other with no
                // pause.
                int spanSecond = UserSettings.Instance.MultiDeviceOperateSpanSecond;

                try
                {
                    m_success = Device.Operate.OpenDevice();

                    int n = 1;
                    while (m_success == false && retryCount > 0)
                    {
                        // Progress 0 keeps the bar at zero while the retry message is shown.
                        getNewAttWorker.ReportProgress(0, string.Format("#{0}, Open: {1}, Sleep {2} second(s), Retry: {3}.", DN, m_success, spanSecond, n));
                        if (spanSecond != 0) { Thread.Sleep(spanSecond * 1000); }

                        m_success = Device.Operate.OpenDevice();
                        n++;
                        retryCount--;
                    }
                }
                catch (Exception ex)
                {
                    // If OpenDevice throws, the device is closed, marked offline and not busy, and
                    // the static operate device is cleared. m_success is still false here, because
                    // the retry loop only runs while it is false. So the download below is skipped
                    // and the loop goes on to the next device.
                    Device.Operate.CloseDevice();
                    Device.OperateDevice.IsOnline = false;
                    Device.OperateDevice.IsBusy = false;
                    Device.SetOperateDevice(null);
                    getNewAttWorker.ReportProgress(0, string.Format("#{0}, Error: {1}", DN, ex.Message));
                }

                if (m_success)
                {
                    getNewAttWorker.ReportProgress(1, string.Format("#{0}, Open: {1}", DN, m_success));

                    // The date list spans the device's minimum to maximum date, so the count and
                    // the read cover every stored day rather than a chosen range.
                    List<DateTime> dateTimeList = Utils.GetDateTimeList(ZDC2911Utils.DeviceMinDateValue,
                        ZDC2911Utils.DeviceMaxDateValue);
                    // The raw status from the device is copied into the stored device Status.
                    // NewlyAttendance from that copy decides whether anything is read; zero goes
                    // straight to closing the device.
                    DorroFen.Status sta =Device.Operate.GetNewlyGeneralLogCountO(dateTimeList);
                    Att.Utils.ConvertNewlyAttendance(Device.OperateDevice.Status, sta);
               
                    int allCount = Device.OperateDevice.Status.NewlyAttendance;
                    if (allCount > 0)
                    {
                        // ReadGeneralLogData starts the read and its result opens the loop. After
                        // that, each GetGeneralLogDataO call both fills one Record and decides
                        // whether the loop goes on, so a single false from the device ends the
                        // download for this device.
                        bool reading = Device.Operate.ReadGeneralLogData(dateTimeList);

                        message = string.Format(Messages.GetDataCount, allCount);
                        getNewAttWorker.ReportProgress(20, message);

                        List<AttRecord> records = new List<AttRecord>();

                        int n = 0;
                        bool savePhoto = false;
                        while (reading)
                        {
                            Record raw = new Record();
                            reading = Device.Operate.GetGeneralLogDataO(raw);
                            // On a failed read the loop writes to the console and waits 3 s.
                            // reading is already false, so the while condition ends the loop after
                            // this pass.
                            if (!reading)
                            {
                                Console.WriteLine("获取记录失败了！！");
                                Thread.Sleep(3000);
                            }
                            if (reading)
                            {
                                // CollectDate and LastUpdatedDate get the same local time, taken
                                // when the record arrives.
                                DateTime dt = DateTime.Now;
                                AttRecord att = new AttRecord();
                                Att.Utils.Convert(att, raw);
                                att.CollectDate = dt;
                                att.LastUpdatedDate = dt;

                                n++;
                                // Above 3000 new records, rows are buffered and written with
                                // AttRecord.SaveBatch in groups of 50; at or below 3000, each
                                // record is saved on its own. For allCount 3001, records 1 to 3000
                                // go out in 60 batches and record 3001 is flushed alone by the n
                                // == allCount test.
                                if (allCount > 3000)
                                {
                                    records.Add(att);
                                    // The flush on n == allCount only fires if the device yields
                                    // exactly allCount records. If reading stops early, the rows
                                    // still buffered are saved after the loop.
                                    if (records.Count == 50 || n == allCount)
                                    {
                                        AttRecord.SaveBatch(records);
                                        records.Clear();
                                    }
                                }
                                else
                                {
                                    att.Save();
                                }

                                // When _getUserPhoto is false, savePhoto stays at its initial
                                // false, so the message carries no photo suffix.
                                if (_getUserPhoto)
                                {
                                    savePhoto = Att.Utils.SaveUserPhoto(att);
                                }

                                // Progress runs from 20 to 100 across the records. With allCount
                                // 200, the 50th record gives 20 + 50/200 × 80 = 40. The clamp
                                // keeps the bar in range if the device yields more records than it
                                // counted.
                                int progress = 20 + (int)((float)n / (float)allCount * 80);
                                if (progress > 100)
                                    progress = 100;
                                message = Messages.SavedRecord;
                                // Messages.SavedRecord is filled with the DIN, the localized name
                                // looked up by AttTypeId in the Att resources, and the clock time.
                                // Messages.SavePhoto is appended only when the photo was saved.
                                if (savePhoto)
                                    message = string.Format(message, att.DIN, Res.Att.ResourceManager.GetString(att.AttTypeId), att.Clock) + Messages.SavePhoto;
                                else
                                    message = string.Format(message, att.DIN, Res.Att.ResourceManager.GetString(att.AttTypeId), att.Clock);

                                getNewAttWorker.ReportProgress(progress, message);
                            }
                        }

                        if (records.Count > 0)
                        {
                            AttRecord.SaveBatch(records);
                            records.Clear();
                        }

                        // The stored new-attendance count is cleared after reading, whether or not
                        // the device returned every counted record.
                        Device.OperateDevice.Status.NewlyAttendance = 0;
                    }

                
                    Device.Operate.CloseDevice();
                }

                e.Result = m_success;
                // -2 carries the Boolean open result as text. The progress handler parses it to
                // set IsOnline, logs the end row and resumes the monitor.
                getNewAttWorker.ReportProgress(-2, m_success.ToString());

                //When two or more devices are downloading attendance record, the server needs to salve for a moment.
                if (spanSecond != 0)
                {
                    // The pause between devices uses the same spanSecond as the retries. With
                    // spanSecond 0 and more than one device, a fixed 100 ms gap is used instead.
                    getNewAttWorker.ReportProgress(1, string.Format("Sleep {0} second(s).", spanSecond));
                    Thread.Sleep(spanSecond * 1000);
                }
                else
                {
                    if (OperateDevices.Count > 1) { Thread.Sleep(100); }
                }
            }
        }
        #endregion

        #region EmptyOperateRight

        /// <summary>
        /// Runs against whatever device Device.Operate refers to at this point. Unlike the batch
        /// handlers, it builds no OperateDevices list and asks for no confirmation.
        /// </summary>
        private void emptyOperateRightToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OperateStart();
            emptyOperateRightWorker.RunWorkerAsync();
        }

        /// <summary>
        /// Sets every enroll whose Privilege is not 1 to 1 and writes it back with
        /// ModifyPrivilegeO, counting only the writes that succeed. If the open fails, nothing is
        /// read or closed and e.Result is false.
        /// </summary>
        private void emptyOperateRightWorker_DoWork(object sender, DoWorkEventArgs e)
        {

            bool m_success = Device.Operate.OpenDevice();
            int DN = Device.Operate.DN;
            if (m_success)
            {
                List<SyleViaEnroll> enrolls = Device.Operate.GetAllEnrollO();
                int count = Device.OperateDevice.Status.Managers;
                int n = 0;
                foreach (SyleViaEnroll enroll in enrolls)
                {
                    if (enroll.Privilege != 1)
                    {
                        enroll.Privilege = 1;
                        if (Device.Operate.ModifyPrivilegeO(enroll))
                            n++;
                    }
                }
                // The stored Managers count is reduced by the number of successful changes and
                // clamped at zero. With Managers 3 and 5 changes, 3 − 5 = −2 becomes 0.
                Device.OperateDevice.Status.Managers = Device.OperateDevice.Status.Managers - n;
                if (Device.OperateDevice.Status.Managers < 0)
                    Device.OperateDevice.Status.Managers = 0;
                Device.Operate.CloseDevice();
            }
            e.Result = m_success;
        }

        private void emptyOperateRightWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Convert.ToBoolean turns a null result into false, so a worker that set nothing marks
            // the last operated device offline before OperateCompleted.
            bool isOnline = Convert.ToBoolean(e.Result);
            LastOperateDevice.IsOnline = isOnline;
            OperateCompleted();
        }

        #endregion

        #region EmptyAttendanceAndDeviceData

        /// <summary>
        /// In batch mode the confirmation names every device: DNs 1, 2 and 3 give "1,#2,#3", with
        /// the last DN added without a separator. Otherwise only CurrentDevice's DN is shown, and
        /// CurrentDevice must be set because its DN is read in both modes. The worker starts only
        /// on OK and only when OperateDevices is not empty.
        /// </summary>
        private void emptyAttToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OperateDevices = GetBatchOperateDevices();

            string deviceNumber = CurrentDevice.DN.ToString();
            if (BatchDeviceOperate)
            {
                StringBuilder sb = new StringBuilder();
                int n = 0;
                foreach (Device device in OperateDevices)
                {
                    if (n != OperateDevices.Count - 1)
                    {
                        sb.Append(device.DN).Append(",").Append("#");
                    }
                    else
                    {
                        sb.Append(device.DN);
                    }
                    n++;
                }
                deviceNumber = sb.ToString();
            }

            DialogResult result = Utils.ShowMessage(string.Format(Messages.EmptyDeviceAttRecordAlarm, deviceNumber), MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
            if (result == DialogResult.OK)
            {
                if (OperateDevices.Count > 0)
                {
                    OperateStart();
                    emptyAttWorker.RunWorkerAsync();
                }
            }
        }

        /// <summary>
        /// Empties all records on each device in turn and, on success, zeroes the four attendance
        /// and management counters in the stored status. Unlike the download and upload loops, it
        /// does not open or close the device itself and makes no retries. e.Result is set for each
        /// device, so the completion handler sees only the last device's outcome. Progress is the
        /// share of devices done: three devices report 33, 66 and 100.
        /// </summary>
        private void emptyAttWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            int n = 0;
            foreach (Device device in this.OperateDevices)
            {
                CurrentDevice = device;
                LastOperateDevice = device;
                Device.SetOperateDevice(CurrentDevice);

                if (Device.Operate.EmptyAllRecords())
                {
                    Device.OperateDevice.Status.AllAttendance = 0;
                    Device.OperateDevice.Status.AllManagement = 0;
                    Device.OperateDevice.Status.NewlyAttendance = 0;
                    Device.OperateDevice.Status.NewlyManagement = 0;

                    e.Result = true;
                }
                else
                {
                    e.Result = false;
                }

                int progress = (n + 1) * 100 / OperateDevices.Count;
                emptyAttWorker.ReportProgress(progress, string.Format("{0}：{1}，{2}：{3}",
                    Labels.Device, device.DN, Labels.EmptyAllRecords, e.Result.ToString()));
                n++;

                if (OperateDevices.Count > 1) { Thread.Sleep(100); }
            }
        }

        private void emptyAttWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // The percentage from the empty-attendance loop lies between 100/Count and 100, so it
            // is put on the bar as it is, together with the per-device message.
            deviceToolStripProgressBar.Value = e.ProgressPercentage;
            deviceToolStripStatusLabel.Text = e.UserState.ToString();
        }

        private void emptyAttWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            bool isOnline = Convert.ToBoolean(e.Result);
            LastOperateDevice.IsOnline = isOnline;
            OperateCompleted();
        }

        /// <summary>
        /// Only CurrentDevice is confirmed and cleared; the batch selection is not consulted.
        /// </summary>
        private void emptyDeviceDataToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DialogResult result = Utils.ShowMessage(string.Format(Messages.EmptyDeviceDataAlarm, CurrentDevice.DN), MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
            if (result == DialogResult.OK)
            {
                OperateStart();
                emptyDeviceDataWorker.RunWorkerAsync();
            }
        }

        /// <summary>
        /// On success, the device's own status after ClearKeeperData is copied into the stored
        /// Status so the form's counts match the emptied device. On failure the stored status is
        /// left unchanged.
        /// </summary>
        private void emptyDeviceDataWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            if (Device.Operate.ClearKeeperData())
            {
                Att.Utils.Convert(Device.OperateDevice.Status, Device.Operate.Status);
                e.Result = true;
            }
            else
            {
                e.Result = false;
            }
        }

        private void emptyDeviceDataWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            bool isOnline = Convert.ToBoolean(e.Result);
            LastOperateDevice.IsOnline = isOnline;
            OperateCompleted();
        }

        #endregion

        #region Enroll

        /// <summary>
        /// Downloads all enrolls from each device in OperateDevices. After opening with the same
        /// retry scheme as the attendance download, it refreshes the stored status and, if Users
        /// plus Managers is positive, fetches the enroll list. It then fetches each entry's full
        /// data with up to 10 attempts and saves every returned enroll, plus the user info from the
        /// first one. One DeviceOperateResult is reused for all devices, so IsOnline and TotalCount
        /// in e.Result describe the last device. TotalCount counts list entries fetched, not single
        /// enroll records.
        /// </summary>
        private void getEnrollWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            Utils.SetCurrentUICulture();
            DeviceOperateResult r = new DeviceOperateResult();
            List<SyleViaEnroll> enrolls = new List<SyleViaEnroll>();
            foreach (Device device in this.OperateDevices)
            {
                CurrentDevice = device;
                LastOperateDevice = device;

                Device.SetOperateDevice(CurrentDevice);
                getEnrollWorker.ReportProgress(-1, string.Empty);

            
                // IC card support is checked once per device and passed to every Convert call for
                // this device's enrolls.
                bool supportICCard = DorroFen.Device.SupportICCard(Device.Operate);
                int totalCount = 0;

                bool m_success = false;
                string message = string.Empty;

                int DN = Device.Operate.DN;

                //Added for retry.
                int retryCount = UserSettings.Instance.MultiDeviceOperateRetryTimes;
                int spanSecond = UserSettings.Instance.MultiDeviceOperateSpanSecond;

                try
                {
                    m_success = Device.Operate.OpenDevice();

                    int n = 1;
                    while (m_success == false && retryCount > 0)
                    {
                        getEnrollWorker.ReportProgress(0, string.Format("#{0}, Open: {1}, Sleep {2} second(s), Retry: {3}.", DN, m_success, spanSecond, n));
                        if (spanSecond != 0) { Thread.Sleep(spanSecond * 1000); }

                        m_success = Device.Operate.OpenDevice();
                        n++;
                        retryCount--;
                    }
                }
                catch (Exception ex)
                {
                    Device.Operate.CloseDevice();
                    Device.OperateDevice.IsOnline = false;
                    Device.OperateDevice.IsBusy = false;
                    Device.SetOperateDevice(null);
                    getEnrollWorker.ReportProgress(0, string.Format("#{0}, Error: {1}", DN, ex.Message));
                }

                if (m_success)
                {
                    getEnrollWorker.ReportProgress(1, string.Format("#{0}, Open: {1}", DN, m_success));

                    Att.Utils.Convert(Device.OperateDevice.Status, Device.Operate.GetStatusO());

                    // Both counts come from the status just read; if they add up to zero, the
                    // enroll list is not requested.
                    if (Device.OperateDevice.Status.Users
                        + Device.OperateDevice.Status.Managers > 0)
                    {
                        List<SyleViaEnroll> raws = Device.Operate.GetAllEnrollO();
                        int count = raws.Count;
                        if (count > 0)
                        {
                            message = string.Format(Messages.GetDataCount, count);
                            getEnrollWorker.ReportProgress(20, message);

                            int n = 1;
                            foreach (SyleViaEnroll raw in raws)
                            {
                                bool success = false;
                                // Each entry is wrapped in a one-item list because GetEnrollO
                                // takes a list by ref. Every item in Enrolls as it stands after
                                // the call is then saved.
                                int times = 10;
                                List<SyleViaEnroll> Enrolls = new List<SyleViaEnroll>();
                                Enrolls.Add(raw);
                                // Up to 10 attempts are made, with a 3 s sleep after each failure.
                                // An entry that never succeeds takes about 30 s before its failure
                                // message.
                                while (!success && times > 0)
                                {
                                    Console.WriteLine("开始的backupnumber：" + Enrolls[0].BackupNumber);
                                    times--;
                                    success = Device.Operate.GetEnrollO(ref Enrolls);
                                    if (!success)
                                    {
                                        Console.WriteLine("还可以尝试失败获取用户次数：" + times);
                                        Thread.Sleep(3000);
                                    }
                                }

                                if (success)
                                {

                                    foreach (SyleViaEnroll enroll in Enrolls)
                                    {
                                        Enroll on = new Enroll();
                                        Att.Utils.Convert(on, enroll, supportICCard);
                                        on.Save();

                                        UInt64 dn = on.DIN;
                                        int bn = on.BackupNumber;
                                        string password = on.Password;

                                        // The message depends on BackupNumber: 10 uses the
                                        // password message and 11 the card message with the
                                        // Password value. A value equal to TimerGroupCount uses
                                        // the face message, 13 the face-photo message, and any
                                        // other number the fingerprint message with that number.
                                        if (bn == 10)
                                        {
                                            message = string.Format(Messages.SavedPasswordEnroll, DN, dn);
                                        }
                                        else if (bn == 11)
                                        {
                                            message = string.Format(Messages.SavedCardEnroll, DN, dn, password);
                                        }
                                        else if (bn == TimerGroupCount)
                                        {
                                            message = string.Format("DN:{0}, DIN:{1}, {2} Saved.", DN, dn, Labels.EnrollFace);
                                        }
                                        else if (bn == 13)
                                        {
                                            message = string.Format("DN:{0}, DIN:{1}, {2} photo Saved.", DN, dn, Labels.EnrollFace);
                                        }
                                        else
                                        {
                                            message = string.Format(Messages.SavedFingerprintEnroll, DN, dn, bn);
                                        }

                                        // n counts list entries, so all enrolls saved from one
                                        // entry share one progress value. With count 40, the 10th
                                        // entry reports 20 + 10/40 × 80 = 40. n is also raised for
                                        // failed entries, so the bar reaches 100 on the last entry
                                        // either way.
                                        int progress = 20 + (int)((float)n / (float)count * 80);
                                        getEnrollWorker.ReportProgress(progress, message);
                                    }

                                    // User info is taken from the first enroll only, once per
                                    // entry, after all of that entry's enrolls are saved.
                                    Utils.SaveUserInfo(Enrolls[0]);
                                    totalCount++;
                                    n++;
                                }
                                else
                                {
                                    message = string.Format("Device#{0}, Enroll: {1}", DN, raw.DIN) + "，" + Messages.OperateFailure;
                                    int progress = 20 + (int)((float)n / (float)count * 80);
                                    getEnrollWorker.ReportProgress(progress, message);
                                    n++;
                                }
                            }
                        }
                    }
                    Device.Operate.CloseDevice();
                }

                r.IsOnline = m_success;
                r.TotalCount = totalCount;
                r.InnerData = enrolls;

                e.Result = r;

                getEnrollWorker.ReportProgress(-2, m_success.ToString());

                //When two or more devices are downloading attendance record, the server needs to salve for a moment.
                if (spanSecond != 0)
                {
                    getEnrollWorker.ReportProgress(1, string.Format("Sleep {0} second(s).", spanSecond));
                    Thread.Sleep(spanSecond * 1000);
                }
                else
                {
                    if (OperateDevices.Count > 1) { Thread.Sleep(100); }
                }
            }

        }

        #endregion

        #region Upload

        /// <summary>
        /// Builds the same "1,#2,#3" style device list as the empty-attendance handler for the
        /// confirmation. After OK, the status strip is reset and the monitor suspended before the
        /// device count is checked, so NothingToOperate also runs with the bar shown.
        /// </summary>
        private void uploadToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //If sad is null then upload all users.

            //Get Device Collection
            OperateDevices = GetBatchOperateDevices();

            string deviceNumber = CurrentDevice.DN.ToString();
            if (BatchDeviceOperate)
            {
                StringBuilder sb = new StringBuilder();
                int n = 0;
                foreach (Device device in OperateDevices)
                {
                    if (n != OperateDevices.Count - 1)
                    {
                        sb.Append(device.DN).Append(",").Append("#");
                    }
                    else
                    {
                        sb.Append(device.DN);
                    }
                    n++;
                }
                deviceNumber = sb.ToString();
            }



            DialogResult result = Utils.ShowMessage(string.Format(Messages.UploadEnrollToDevice, deviceNumber), MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
            if (result == DialogResult.OK)
            {
                deviceToolStripStatusLabel.Text = Labels.Working;
                deviceToolStripProgressBar.Visible = true;
                deviceToolStripProgressBar.Value = 0;
                Att.Utils.SuspendMonitor(MainGuider);

                if (OperateDevices.Count > 0)
                {
                    ClearLogView();
                    uploadWorker.RunWorkerAsync();
                }
                else
                    NothingToOperate();
            }
        }

        /// <summary>
        /// Writes users and their enrolls to each device in OperateDevices. For each device it
        /// opens with retries, then converts each user's stored enrolls to the device format and
        /// stamps them with this device's DN. All of a user's enrolls go out in one SetEnrollO
        /// call, retried up to 10 times 3 s apart. Afterwards the stored status is refreshed from
        /// the device before it is closed. r is created per device, so e.Result keeps the last
        /// device's result.
        /// </summary>
        private void uploadWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            Utils.SetCurrentUICulture();
            foreach (Device device in this.OperateDevices)
            {
                CurrentDevice = device;
                LastOperateDevice = device;
                Device.SetOperateDevice(CurrentDevice);
                uploadWorker.ReportProgress(-1, string.Empty);

                bool supportICCard = DorroFen.Device.SupportICCard(Device.Operate);


                DeviceOperateResult r = new DeviceOperateResult();
                List<SyleViaEnroll> enrolls = new List<SyleViaEnroll>();
                int totalCount = 0;

             
                Device operateDevice = CurrentDevice;

                bool m_success = false;
                string message = string.Empty;

                int DN = Device.Operate.DN;

                //Added for retry.
                int retryCount = UserSettings.Instance.MultiDeviceOperateRetryTimes;
                int spanSecond = UserSettings.Instance.MultiDeviceOperateSpanSecond;

                try
                {
                    m_success = Device.Operate.OpenDevice();

                    int n = 1;
                    while (m_success == false && retryCount > 0)
                    {
                        uploadWorker.ReportProgress(0, string.Format("#{0}, Open: {1}, Sleep {2} second(s), Retry: {3}.", DN, m_success, spanSecond, n));
                        if (spanSecond != 0) { Thread.Sleep(spanSecond * 1000); }

                        m_success = Device.Operate.OpenDevice();
                        n++;
                        retryCount--;
                    }
                }
                catch (Exception ex)
                {
                    Device.Operate.CloseDevice();
                    Device.OperateDevice.IsOnline = false;
                    Device.OperateDevice.IsBusy = false;
                    Device.SetOperateDevice(null);
                    uploadWorker.ReportProgress(0, string.Format("#{0}, Error: {1}", DN, ex.Message));
                }

                if (m_success)
                {
                    uploadWorker.ReportProgress(1, string.Format("#{0}, Open: {1}", DN, m_success));
                    int i = 1;
                    int count = 0;
                    List<User> users;
                    // users comes from sad.SelectedUsers when sad is set and from User.Users
                    // otherwise. count is taken from the chosen list for the progress percentage.
                    if (sad == null)
                    {
                        users = User.Users;
                        count = users.Count;
                    }
                    else
                    {
                        users = sad.SelectedUsers;
                        count = users.Count;
                    }


                    foreach (User user in users)
                    {
                        List<SyleViaEnroll> rawEnrolls = new List<SyleViaEnroll>();

                        StringBuilder sb = new StringBuilder();
                        // Each raw enroll is filled in two passes: first from the stored enroll,
                        // using this device's IC card support, then from the user. Only after both
                        // passes is DN set to this device.
                        foreach (Enroll enroll in user.Enrolls)
                        {

                            SyleViaEnroll rawEnroll = new SyleViaEnroll();



                            Att.Utils.Convert(rawEnroll, enroll, supportICCard);




                            Att.Utils.Convert(rawEnroll,user);

                            rawEnroll.DN = DN;

                            rawEnrolls.Add(rawEnroll);

                            // sb lists what is written, for the log message: backup numbers below
                            // 10 as fingerprints, 10 as password, 11 as card with its Password
                            // value, and a value equal to TimerGroupCount as face. Any other
                            // number adds nothing.
                            if (rawEnroll.BackupNumber < 10)
                            {
                                sb.Append(string.Format(Messages.Fingerprint, rawEnroll.BackupNumber)).Append("，");
                            }
                            else if (10 == rawEnroll.BackupNumber)
                            {
                                sb.Append(Messages.Password).Append("，");
                            }
                            else if (11 == rawEnroll.BackupNumber)
                            {
                                sb.Append(string.Format(Messages.Card, rawEnroll.Password)).Append("，");


                            }
                            else if (TimerGroupCount == rawEnroll.BackupNumber)
                            {
                                sb.Append(Labels.EnrollFace).Append("，");
                            }

                        }

                        // When IsWriteUserWithNoEnroll is on, a user with no enrolls still gets
                        // one raw enroll, built by the one-argument Convert and then filled from
                        // the user. sb stays empty for that user.
                        if (UserSettings.Instance.IsWriteUserWithNoEnroll)
                        {
                            if (user.Enrolls.Count == 0)
                            {

                                SyleViaEnroll rawEnroll = new SyleViaEnroll();

                                Att.Utils.Convert(rawEnroll);

                                Att.Utils.Convert(rawEnroll, user);

                                rawEnroll.DN = DN;

                                rawEnrolls.Add(rawEnroll);
                            }
                        }

                        // Users with nothing to send are skipped without a progress report and
                        // without raising i, so the bar can finish below 100. With count 4 and one
                        // user skipped, the last report is 3/4 × 100 = 75.
                        if (rawEnrolls.Count > 0)
                        {

                            bool success = false;
                            int times = 10;
                            // Up to 10 attempts are made, with a 3 s sleep after each failure; a
                            // success leaves the loop at once.
                            while (!success && times > 0)
                            {
                               
                                times--;
                                success = Device.Operate.SetEnrollO(rawEnrolls);
                                if (!success)
                                {
                                    Console.WriteLine("还可以尝试失败下发用户次数：" + times);
                                  
                                    Thread.Sleep(3000);

                                }
                                else
                                {
                                    break;
                                }
                            }

                            if (success)
                            {
                                
                                // totalCount counts users written, not enrolls.
                                totalCount++;
                                message = string.Format(Messages.DeviceWroteUserEnroll, DN, user.DIN) + "，" + sb.ToString() + Messages.OperateSuccess;
                            }
                            else
                            {
                                message = string.Format(Messages.DeviceWroteUserEnroll, DN, user.DIN) + "，" + sb.ToString() + Messages.OperateFailure;
                            }

                            int progress = (int)((float)i / (float)count * 100);
                            uploadWorker.ReportProgress(progress, message);
                            i++;
                        }
                    }

                    // The status is read again after all writes, so the stored counts reflect this
                    // device's contents after the upload.
                    Att.Utils.Convert(Device.OperateDevice.Status, Device.Operate.GetStatusO());
                    Device.Operate.CloseDevice();
                }

                r.TotalCount = totalCount;
                r.InnerData = enrolls;
                r.IsOnline = m_success;

                e.Result = r;

                uploadWorker.ReportProgress(-2, m_success.ToString());

                //When two or more devices are downloading attendance record, the server needs to salve for a moment.
                if (spanSecond != 0)
                {
                    uploadWorker.ReportProgress(1, string.Format("Sleep {0} second(s).", spanSecond));
                    Thread.Sleep(spanSecond * 1000);
                }
                else
                {
                    if (OperateDevices.Count > 1) { Thread.Sleep(100); }
                }
            }
        }

        /// <summary>
        /// Runs only when OperateDevices is not empty. e.Result is the DeviceOperateResult the
        /// worker assigned last, and its IsOnline marks the last operated device.
        /// </summary>
        private void uploadWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (OperateDevices.Count > 0)
            {
                DeviceOperateResult or = (DeviceOperateResult)e.Result;
                LastOperateDevice.IsOnline = or.IsOnline;

                OperateCompleted();
            }
        }

        #endregion
 
        private void previousToolStripButton_Click(object sender, EventArgs e)
        {
            Return();
        }

        #region Device Operate

        /// <summary>
        /// Only mirrors the track bar value in the label; nothing is sent until the set link is
        /// clicked.
        /// </summary>
        private void deviceDisplayTrackBar_Scroll(object sender, EventArgs e)
        {
            deviceDisplayValueLabel.Text = deviceDisplayTrackBar.Value.ToString();
        }

        private void setDeviceDisplayLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            OperateStart();
            // The track bar value goes to the worker as its argument, so DoWork gets it without
            // touching the control from the worker thread.
            setDisplayBrightnessWorker.RunWorkerAsync(deviceDisplayTrackBar.Value);
        }

        private void setDisplayBrightnessWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // The argument is the boxed int taken from the track bar.
            int degree = (int)e.Argument;
            if (Device.Operate.SetDeviceDisplay(degree, false))
            {
                e.Result = true;
            }
            else
            {
                e.Result = false;
            }
        }

        /// <summary>
        /// Reads the codes the per-device loops report: -1 starts a device's run, -2 ends it with
        /// the Boolean open result as text, and any other value sets the bar directly. On -2 the
        /// tip is set before IsOnline is updated, and the monitor suspended on -1 is resumed.
        /// Values 0 and 1 from the retry, error and sleep messages leave the bar near empty while
        /// the label shows the text.
        /// </summary>
        private void DeviceOperateWorker_ProressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (e.ProgressPercentage < 0)
            {
                if (e.ProgressPercentage == -1)
                {
                    deviceToolStripStatusLabel.Text = Labels.Working;
                    deviceToolStripProgressBar.Visible = true;
                    deviceToolStripProgressBar.Value = 0;
                    AddRowToLogView(1, string.Format("#{0}, Begin.", CurrentDevice.DN));
                    Att.Utils.SuspendMonitor(MainGuider);
                }
                else
                {
                    // Boolean.Parse needs "True" or "False"; the per-device loops send
                    // m_success.ToString() with -2.
                    bool OperateResult = Boolean.Parse(e.UserState.ToString());
                    SetDeviceTip(LastOperateDevice);
                    LastOperateDevice.IsOnline = OperateResult;
                    deviceToolStripStatusLabel.Text = Messages.OperateCompleted;
                    deviceToolStripProgressBar.Visible = false;
                    AddRowToLogView(1, string.Format("#{0}, End, {1}", CurrentDevice.DN, OperateResult));
                    Att.Utils.ResumeMonitor(MainGuider);
                }
            }
            else
            {
                deviceToolStripProgressBar.Value = e.ProgressPercentage;
                deviceToolStripStatusLabel.Text = e.UserState.ToString();
            }
        }

        private void DeviceOperateWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Convert.ToBoolean turns a null result into false, so the last operated device is
            // marked offline unless the worker returned true.
            bool isOnline = Convert.ToBoolean(e.Result);
            LastOperateDevice.IsOnline = isOnline;
            OperateCompleted();
        }
     
        private void getDeviceTextLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // SB3000 devices get no text download; the form only switches to the message tab.
            if (Device.IsSB3000(CurrentDevice))
            {
                deviceOptionsInTabControl.SelectedTab = messageTabPage;
            }
            else
            {
                OperateStart();
                getDisplayTextWorker.RunWorkerAsync();
            }
        }

        private void getDisplayTextWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            string title = string.Empty;

            bool success = Device.Operate.GetDeviceText(ref title, false);

            if (success)
            {
                // NUL characters are removed from the returned text before it becomes the device
                // label.
                Device.OperateDevice.Label = title.Replace("\0", string.Empty);
            }
            e.Result = success;
        }

        private void getDisplayTextWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            bool isOnline = Convert.ToBoolean(e.Result);
            LastOperateDevice.IsOnline = isOnline;

              // The text box gets the label even when the read failed, so it then shows the label
              // stored before. The label is saved only when it is not empty.
              deviceTextTextBox.Text = LastOperateDevice.Label;

            if (!string.IsNullOrEmpty(LastOperateDevice.Label))
                LastOperateDevice.Save();

            OperateCompleted();
        }

        private void setDeviceTextLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            OperateStart();


            string deviceText = deviceTextTextBox.Text.Trim();


            // Empty input sends Labels.Welcome to the device without changing or saving the stored
            // label. Any other text is stored as the label and saved before the worker starts.
            if (deviceText == string.Empty)
            {
                deviceText =  Labels.Welcome;
                
            }
            else
            {
                CurrentDevice.Label = deviceTextTextBox.Text = deviceText;
                CurrentDevice.Save();
            }


            setDisplayTextWorker.RunWorkerAsync(deviceText);
        }

        private void setDisplayTextWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            string deviceText = (string)e.Argument;
            bool success = Device.Operate.SetDeviceText(deviceText, false);
            e.Result = success;
        }

     
        #endregion

        #region 夹字设置
        private void lbl_GetStandbyTitle_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            OperateStart();
            getDeviceStandbyTextWorker.RunWorkerAsync();
        }

        private void getDeviceStandbyTextWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            string temp = string.Empty;

            // Unlike the display text, the standby text is stored in Label as returned, without
            // removing NUL characters. Its completion handler fills the text box but does not save
            // the device.
            bool success = Device.Operate.GetDeviceStandbyText(ref temp, false);

            if (success)
            {
                Device.OperateDevice.Label = temp;
            }
            e.Result = success;
        }

        private void getDeviceStandbyTextWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            bool isOnline = Convert.ToBoolean(e.Result);
            LastOperateDevice.IsOnline = isOnline;

            txt_StandbyTitle.Text = LastOperateDevice.Label;

            OperateCompleted();
        }

        private void lbl_SetStandbyTitle_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            OperateStart();
            string standbyText = txt_StandbyTitle.Text.Trim();
            if (string.IsNullOrEmpty(standbyText))
            {
                standbyText = Labels.Welcome;
            }

            // Label and the text box are updated here, including with Labels.Welcome for empty
            // input, but the device record is not saved.
            CurrentDevice.Label = txt_StandbyTitle.Text = standbyText;

            setDeviceStandbyTextWorker.RunWorkerAsync(standbyText);
        }

        private void setDeviceStandbyTextWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            string standbyText = (string)e.Argument;
            bool success = Device.Operate.SetDeviceStandbyText(standbyText, false);
            e.Result = success;
        }
        #endregion

        #region Advanced

        private void setDoorStatusWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // The argument must be a uint array with at least two items; the first two are passed
            // to SetDoorStatus in order.
            uint[] arguments = (uint[])e.Argument;

            if (Device.Operate.SetDoorStatus(arguments[0], arguments[1], false))
            {
                e.Result = true;
            }
            else
            {
                e.Result = false;
            }
        }

        private void restartDeviceLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            OperateStart();
            // Restart goes through shutdownWorker with the int argument 2; that worker's DoWork
            // decides what the value selects.
            shutdownWorker.RunWorkerAsync(2);
        }

        private void setDoorOpenLink_Click(object sender, EventArgs e)
        {
            OperateStart();
            // The door-open link passes { 0, 1 } as the two SetDoorStatus values.
            setDoorStatusWorker.RunWorkerAsync(new uint[] { 0, 1 });
        }

        #endregion
    }
}
