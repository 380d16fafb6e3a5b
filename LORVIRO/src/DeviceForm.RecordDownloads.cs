/*
 * Downloads attendance records from one or more terminals on a background worker and edits several
 * terminal settings from the form. getAllAttRecordWorker_DoWork takes each device in
 * OperateDevices in turn: it opens it with retries, reads its records into the database, and
 * optionally writes them to one Excel or text file shared by the whole run. It signals the UI
 * through ReportProgress, where percentages -1 and -2 mark a device's start and end and other
 * values are real progress. The bell, timer, unlock-group and message handlers each map a row of
 * generated controls onto a fixed-size array that is read from or written to the terminal through
 * Device.Operate, between OperateStart and OperateCompleted. The log-scheduler tab reads and
 * writes one comma-separated settings string and the scheduler options in SysSettings.
 */
#region Namespaces

using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.IO;
using System.Management;
using System.Text;
using System.Threading;
using System.Windows.Forms;


using LORVIRO.Entity;
using LORVIRO.Att;
using LORVIRO.Controls;
using LORVIRO.Reports;
using LORVIRO.Res;
using DorroFen;
using Device = LORVIRO.Entity.Device;

#endregion

namespace LORVIRO
{
    public partial class DeviceForm : BaseForm
    {
        #region OperateDevice 操作设备 方法

        /// <summary>
        /// Runs on the worker thread, and e.Argument must be a List&lt;DateTime&gt;, which is
        /// passed unchanged to both the count and the read calls on every device. e.Result is set
        /// again for each device, so once the loop ends it holds the open result of the last device
        /// only.
        /// </summary>
        private void getAllAttRecordWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // A worker thread does not carry the UI thread's culture setting, so it is set here
            // before any Res text is formatted into progress messages.
            Utils.SetCurrentUICulture();
            List<DateTime> DTS = (List<DateTime>)e.Argument;

            #region 写入文件与数据库

            // The mode is 0 for no file, 1 for an Excel sheet and 2 for a text file, matching what
            // applyLogSchedulerLink_LinkClicked stores.
            int writeToFilesInScheduler = SysSettings.Instance.WriteToFilesInLogScheduler;
            bool getRecordPhoto = SysSettings.Instance.GetRecordPhotoInLogScheduler;
            bool emptyRecords = SysSettings.Instance.EmptyRecordsInLogScheduler;

            // These start as empty or null so that the closing block after the device loop can
            // test what was actually created and dispose only that.
            string FileName = string.Empty;
            string FallerPath = string.Empty;
            OleDbCommand cmdInsertToExcel = null;
            OleDbConnection cnn = null;
            DataGridView dgvRecord = null;
            StreamWriter txtWriter = null;
            if (writeToFilesInScheduler != 0)
            {
                DateTime dtNow = DateTime.Now;
                // Output goes under the startup folder in Log\year\MM\dd, with a two-digit month
                // and day, and the folder is created on first use.
                FallerPath = string.Format(@"{0}\Log\{1}\{2}\{3}"
                    , Application.StartupPath, dtNow.Year, dtNow.ToString("MM"), dtNow.ToString("dd"));
                if (!Directory.Exists(FallerPath))
                {
                    Directory.CreateDirectory(FallerPath);
                }

                // This grid is never shown. It only carries the REP10001 column layout, and its
                // columns are later matched one by one against each record's values, so the column
                // set and order decide what every output row contains.
                dgvRecord = new DataGridView();
                dgvRecord.Tag = "REP10001";
                Att.Report.CreateRep10001Columns(dgvRecord, false);
                ReportBaseUC report = new ReportBaseUC();
                report.ReportView = dgvRecord;
                report.SetColumnWidth(Guider.Operator.UID, false);  // 设置列宽。

                if (writeToFilesInScheduler == 1)
                {
                    // The file name is the run's start time down to the second, so all devices in
                    // one run write into the same file.
                    FileName = string.Format(@"{0}\{1}.xls"
                        , FallerPath, dtNow.ToString("yyyyMMddHHmmss"));
                    string connStr = string.Empty;
                    // CreateExcelTable returns the insert command and gives back the connection
                    // string. A null command means no Excel output, and both the per-record write
                    // and the closing block check for that null.
                    cmdInsertToExcel = Att.Utils.CreateExcelTable(dgvRecord, out connStr, FileName);
                    if (cmdInsertToExcel != null)
                    {
                        cnn = new OleDbConnection(connStr);
                        cmdInsertToExcel.Connection = cnn;
                        // The connection is opened once and kept open for every record of every
                        // device, and is disposed only after the device loop ends.
                        cnn.Open();
                    }
                }
                else if (writeToFilesInScheduler == 2)
                {
                    FileName = string.Format(@"{0}\{1}.txt"
                        , FallerPath, dtNow.ToString("yyyyMMddHHmmss"));
                    // File.CreateText creates or overwrites the file. The writer stays open across
                    // all devices until the closing block.
                    txtWriter = File.CreateText(FileName);
                }
            }

            #endregion

            // 逐个考勤设备获取数据
            foreach (Device dev in OperateDevices)
            {
                // Both fields are set before ReportProgress(-1) because the progress handler reads
                // CurrentDevice at the start marker and LastOperateDevice at the end marker.
                CurrentDevice = dev;
                LastOperateDevice = dev;

                // After this call, Device.Operate acts on this terminal, and every Device.Operate
                // call below depends on it.
                Device.SetOperateDevice(CurrentDevice);

                // The -1 marker makes the UI mark the device busy, show its number and place,
                // reset the progress bar and suspend device monitoring.
                getAllAttRecordWorker.ReportProgress(-1, string.Empty);

                bool operatedSuccess = false;

                // spanSecond is used twice: as the wait between open attempts and as the pause
                // after each device.
                int retryTimes = UserSettings.Instance.MultiDeviceOperateRetryTimes;
                int spanSecond = UserSettings.Instance.MultiDeviceOperateSpanSecond;
                string logInfo = string.Empty;
                // The number is captured before opening so that error and retry messages can still
                // name the terminal after the catch clears the operate device.
                int dn = Device.Operate.DN;

                try
                {
                    // There is one first attempt plus up to retryTimes retries. For example, with
                    // retryTimes 3 and spanSecond 2 there are at most four opens and three
                    // 2-second waits, reported as Retry: 1 to Retry: 3.
                    operatedSuccess = Device.Operate.OpenDevice();
                    int i = 1;
                    while (!operatedSuccess && retryTimes > 0)
                    {
                        getAllAttRecordWorker.ReportProgress(
                            0, string.Format("#{0}, Open: {1}, Sleep {2} second(s), Retry: {3}.",
                            dn, operatedSuccess, spanSecond, i));

                        if (spanSecond != 0) Thread.Sleep(spanSecond * 1000);
                        operatedSuccess = Device.Operate.OpenDevice();
                        i++;
                        retryTimes--;
                    }
                }
                catch (Exception ex)
                {
                    // Only OpenDevice calls sit inside this try, so operatedSuccess is still false
                    // here, and the rest of this device's download is skipped. The device is
                    // closed, marked offline and not busy, and the operate device is cleared.
                    Device.Operate.CloseDevice();
                    Device.OperateDevice.IsOnline = false;
                    Device.OperateDevice.IsBusy = false;
                    Device.SetOperateDevice(null);
                    getAllAttRecordWorker.ReportProgress(0, string.Format("#{0}, Error: {1}", dn, ex.Message));
                }

                if (operatedSuccess)
                {
                    getAllAttRecordWorker.ReportProgress(1, string.Format("#{0}, Open: {1}", dn, operatedSuccess));
                    // AllAttendance decides the path taken. A positive value is a known count, -1
                    // means the count is not given and records are read until the device stops
                    // returning them, and any other value reads nothing, although the device is
                    // still closed below.
                    Status devInfo = Device.Operate.GetGeneralLogCountO(DTS);
                    int newRecordCount = devInfo.AllAttendance;
                    if (newRecordCount > 0)
                    {
                        // ReadAllGLogData prepares the read for the DTS range, and each following
                        // GetAllGLogDataO call fills one Record until it returns false.
                        Device.Operate.ReadAllGLogData(DTS);

                        logInfo = string.Format(Res.Messages.GetDataCount, newRecordCount);
                        getAllAttRecordWorker.ReportProgress(20, logInfo);

                        Record tmp;
                        List<AttRecord> recordList = new List<AttRecord>();

                        // k counts the records received. It drives both the last-batch test and
                        // the progress value.
                        int k = 0;
                        bool operated = true;
                        bool photoSaved = false;
                        while (operated)
                        {
                            tmp = new Record();
                            operated = Device.Operate.GetAllGLogDataO(tmp);
                            if (operated)
                            {
                                k += 1;
                                DateTime now = DateTime.Now;

                                AttRecord rd = new AttRecord();
                                // Each device Record is converted into a new AttRecord, and the
                                // collect and update times are stamped with the same moment.
                                Att.Utils.Convert(rd, tmp);
                                rd.CollectDate = now;
                                rd.LastUpdatedDate = now;

                                // 分批保存	
                                if (newRecordCount > 5000)
                                {
                                    recordList.Add(rd);
                                    if (recordList.Count == 100 || k == newRecordCount)
                                    {
                                        AttRecord.SaveBatch(recordList);
                                        recordList.Clear();
                                    }
                                }
                                else
                                {
                                    // At 5000 records or fewer, each record is saved on its own as
                                    // soon as it is read.
                                    rd.Save();
                                }

                                if (writeToFilesInScheduler > 0)
                                {
                                    // items is indexed by column position below, so it must line
                                    // up one to one with dgvRecord's columns, hidden ones
                                    // included.
                                    ArrayList items = Utils.GetRecordsInfo(rd);

                                    #region 写入到 Excel 文件

                                    if (writeToFilesInScheduler == 1 && cmdInsertToExcel != null)
                                    {
                                        OleDbParameterCollection ps = cmdInsertToExcel.Parameters;
                                        int iParam = 0;
                                        // Hidden columns are skipped, but the parameter index only
                                        // counts visible ones. With columns A visible, B hidden
                                        // and C visible, parameter 0 gets items[0] and parameter 1
                                        // gets items[2].
                                        for (int i = 0; i < dgvRecord.Columns.Count; i++)
                                        {
                                            DataGridViewColumn col = dgvRecord.Columns[i];
                                            if (col.Visible)
                                            {
                                                ps[iParam].Value = items[i];
                                                iParam++;
                                            }
                                        }

                                        cmdInsertToExcel.ExecuteNonQuery();
                                    }

                                    #endregion

                                    #region 写入到 Txt 文件

                                    else if (writeToFilesInScheduler == 2)
                                    {
                                        // Only visible columns are written, comma-separated, one
                                        // line per record. The comma test looks at the column
                                        // position, not at whether a later visible column follows.
                                        StringBuilder sbLine = new StringBuilder();
                                        for (int i = 0; i < dgvRecord.Columns.Count; i++)
                                        {
                                            DataGridViewColumn col = dgvRecord.Columns[i];
                                            if (col.Visible)
                                            {
                                                sbLine.Append(items[i]);
                                                if (i != dgvRecord.Columns.Count - 1)
                                                {
                                                    sbLine.Append(',');
                                                }
                                            }
                                        }

                                        txtWriter.WriteLine(sbLine.ToString());
                                    }

                                    #endregion
                                }

                                #region 保存照片到文件夹

                                // Photos are saved here only when _getUserPhoto is set. photoSaved
                                // then decides whether the save-photo note is appended to this
                                // record's log line.
                                if (_getUserPhoto)
                                {
                                    photoSaved = Att.Utils.SaveUserPhoto(rd);
                                }

                                #endregion

                                // The first 20% is used by the count message, and the records fill
                                // the remaining 80%. For example, record 250 of 1000 gives 20 + 20
                                // = 40. The cap at 100 covers a device returning more records than
                                // it announced.
                                int progress = 20 + (int)((float)k / newRecordCount * 80);
                                if (progress > 100)
                                    progress = 100;
                                logInfo = Res.Messages.SavedRecord;
                                // SavedRecord is formatted with the DIN, the localized name of the
                                // attendance type and the clock time. The photo note is appended
                                // when the photo was saved.
                                if (photoSaved) logInfo = string.Format(logInfo, rd.DIN, Res.Att.ResourceManager.GetString(rd.AttTypeId), rd.Clock) + Res.Messages.SavePhoto;
                                else logInfo = string.Format(logInfo, rd.DIN, Res.Att.ResourceManager.GetString(rd.AttTypeId), rd.Clock);
                                getAllAttRecordWorker.ReportProgress(progress, logInfo);
                            }
                        }
                        // This saves what is still left when the device returned fewer records
                        // than announced, so the k == newRecordCount flush never fired.
                        if (recordList.Count > 0) AttRecord.SaveBatch(recordList);
                    }
                    else if (newRecordCount == -1)
                    {
                        // The count is unknown here, so reading starts directly, and the loop runs
                        // until the device stops returning records.
                        bool getAllDataResult = Device.Operate.ReadAllGLogData(DTS);

                        Record tmp;
                        int j = 0;
                        List<AttRecord> recordList = new List<AttRecord>();
                        while (getAllDataResult)
                        {
                            tmp = new Record();
                            getAllDataResult = Device.Operate.GetAllGLogDataO(tmp);
                            if (getAllDataResult)
                            {
                                j += 1;
                                DateTime now = DateTime.Now;

                                AttRecord rd = new AttRecord();
                                Att.Utils.Convert(rd, tmp);
                                rd.CollectDate = now;
                                rd.LastUpdatedDate = now;

                                // 分批保存	
                                if (newRecordCount > 5000)
                                {
                                    recordList.Add(rd);
                                    if (recordList.Count == 100 || j == newRecordCount)
                                    {
                                        AttRecord.SaveBatch(recordList);
                                        recordList.Clear();
                                    }
                                }
                                else
                                {
                                    rd.Save();
                                }
                                int progress = 20 + (int)((float)j / newRecordCount * 80);
                                logInfo = Res.Messages.SavedRecord;
                                logInfo = string.Format(logInfo, rd.DIN, Res.Att.ResourceManager.GetString(rd.AttTypeId), rd.Clock);
                                getAllAttRecordWorker.ReportProgress(progress, logInfo);
                            }
                        }
                    }

                    // The device's new-record counter is cleared after a download, before the
                    // device is closed.
                    Device.OperateDevice.Status.NewlyAttendance = 0;
                    Device.Operate.CloseDevice();
                }

                e.Result = operatedSuccess;

                // The -2 marker carries the open result as "True" or "False", which the handler
                // turns back into a bool with bool.Parse.
                getAllAttRecordWorker.ReportProgress(-2, operatedSuccess.ToString());

                // The pause also follows the last device. With no span set, a 100 ms gap is kept
                // only when several devices are processed.
                if (spanSecond != 0)
                {
                    getAllAttRecordWorker.ReportProgress(1, string.Format("Sleep {0} second(s).", spanSecond));
                    Thread.Sleep(spanSecond * 1000);
                }
                else
                {
                    if (OperateDevices.Count > 1)
                    {
                        Thread.Sleep(100);
                    }
                }
            }

            #region 关闭文件输出流

            // The Excel command and connection are disposed only when they were created. Disposing
            // the text writer flushes its remaining lines to the file.
            if (writeToFilesInScheduler != 0)
            {
                if (writeToFilesInScheduler == 1 && cmdInsertToExcel != null)
                {
                    cmdInsertToExcel.Dispose();
                    cnn.Dispose();
                }

                if (dgvRecord != null) dgvRecord.Dispose();
                if (txtWriter != null) txtWriter.Dispose();
            }

            #endregion
        }

        #endregion

        #region OperateDevice 操作设备 事件

        /// <summary>
        /// Each log row holds the current time in "G" format and the message. The first cell turns
        /// red for state 0 or for text containing the localized failure message, and green for text
        /// containing "True", which overrides red. For example, "#3, End: True" is green, and "#3,
        /// End: False" with state 0 is red.
        /// </summary>
        private void AddRowToLogView(int state, object value)
        {
            int rowIndex = mdoLogDataGridView.Rows.Add(new object[] { DateTime.Now.ToString("G"), value });
            // The failure text is read after the culture is set, so it is compared in the same
            // language the messages were produced in.
            Utils.SetCurrentUICulture();
            string msg = Res.Messages.OperateFailure;
            bool notExist = true;
            // notExist becomes false when the message contains the failure text. The name reads
            // inverted, so the test below uses !notExist.
            if (value.ToString().Contains(msg))
            {
                notExist = false;
            }

            if (state == 0 || !notExist) mdoLogDataGridView.Rows[rowIndex].Cells[0].Style.BackColor = Color.Red;
            if (value.ToString().Contains(true.ToString())) mdoLogDataGridView.Rows[rowIndex].Cells[0].Style.BackColor = Color.LightGreen;
            // Selection moves to the row below the one just added. This indexes rowIndex + 1, so a
            // row must already follow the added one.
            mdoLogDataGridView.Rows[rowIndex + 1].Cells[0].Selected = true;
        }

        /// <summary>
        /// BackgroundWorker raises this on the UI thread. Negative values are markers (-1 for
        /// device start, -2 for device end), and every other value is a bar position shown together
        /// with its text.
        /// </summary>
        private void OperateDevice_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (e.ProgressPercentage < 0)
            {
                if (e.ProgressPercentage == -1)
                {
                    // The UI side sets the same operate device and marks it busy, and adds the
                    // place name in parentheses only when a place is found for it.
                    Device.SetOperateDevice(CurrentDevice);

                    CurrentDevice.IsBusy = true;

                    Place place = Place.GetPlace(CurrentDevice.PlaceId);
                    string placeName = string.Empty;
                    if (place != null) placeName = '(' + place.Name + ')';

                    currentDeviceToolStripStatusLabel.Text = string.Format("#{0} {1}", CurrentDevice.DN, placeName);
                    deviceToolStripStatusLabel.Text = Labels.Working;

                    deviceToolStripProgressBar.Visible = true;
                    deviceToolStripProgressBar.Value = 0;

                    AddRowToLogView(1, string.Format("#{0}, Begin.", CurrentDevice.DN));

                    // 不再刷新设备状态
                    Att.Utils.SuspendMonitor(MainGuider);
                }
                else if (e.ProgressPercentage == -2)
                {
                    // UserState here is the operatedSuccess string sent with the -2 marker.
                    bool result = bool.Parse(e.UserState.ToString());

                    SetDeviceTip(LastOperateDevice);
                    LastOperateDevice.IsOnline = result;

                    deviceToolStripStatusLabel.Text = Res.Messages.OperateCompleted;

                    deviceToolStripProgressBar.Visible = false;

                    AddRowToLogView(result ? 1 : 0, string.Format("#{0}, End: {1}", CurrentDevice.DN, result));

                    // 继续刷新设备状态
                    Att.Utils.ResumeMonitor(MainGuider);
                }
            }
            else
            {
                // Reports 0, 1 and 20 to 100 land here. The text is both shown in the status label
                // and logged with state 1.
                deviceToolStripProgressBar.Value = e.ProgressPercentage;
                deviceToolStripStatusLabel.Text = e.UserState.ToString();

                AddRowToLogView(1, e.UserState);
            }
        }

        /// <summary>
        /// The online state is updated only in batch mode. The result may be a bool from the record
        /// worker or a DeviceOperateResult. A null result leaves IsOnline unchanged, and any other
        /// type sets it to false.
        /// </summary>
        private void OperateDevice_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (BatchDeviceOperate)
            {
                if (e.Result != null)
                {
                    bool onlineState = false;

                    if (e.Result is bool)
                    {
                        onlineState = Convert.ToBoolean(e.Result);
                    }
                    else if (e.Result is DeviceOperateResult)
                    {
                        onlineState = ((DeviceOperateResult)e.Result).IsOnline;
                    }
                    LastOperateDevice.IsOnline = onlineState;
                }

                SetDeviceTip(LastOperateDevice);

                deviceToolStripStatusLabel.Text = Res.Messages.OperateCompleted;

                deviceToolStripProgressBar.Visible = false;

                // 继续刷新设备状态
                Att.Utils.ResumeMonitor(MainGuider);
            }
        }

        /// <summary>
        /// Nothing starts unless the user confirms with OK. The busy state is set before the worker
        /// runs.
        /// </summary>
        private void emptyAllEnrollsLink_Click(object sender, EventArgs e)
        {
            DialogResult dr = Utils.ShowMessage(
                string.Format(Res.Messages.EmptyDeviceEnrollAlarm, CurrentDevice.DN), 
                MessageBoxButtons.OKCancel, MessageBoxIcon.Question);

            if (dr == DialogResult.OK)
            {
                OperateStart();
                emptyAllEnrollsWorker.RunWorkerAsync();
            }
        }

        /// <summary>
        /// On success, the cached status counts of the operate device are set to zero to match the
        /// emptied terminal. The bool result tells whether the empty succeeded.
        /// </summary>
        private void emptyAllEnrollsWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            if (Device.Operate.EmptyAllEnroll())
            {
                Device.OperateDevice.Status.Managers = 0;
                Device.OperateDevice.Status.Users = 0;
                Device.OperateDevice.Status.Fingerprints = 0;
                Device.OperateDevice.Status.Cards = 0;
                Device.OperateDevice.Status.Passwords = 0;
                Device.OperateDevice.Status.Face = 0;

                e.Result = true;
            }
            else { e.Result = false; }
        }

        #endregion

        #region 其它

        /// <summary>
        /// Closing is cancelled and routed through Return(), so the form is hidden or navigated
        /// away from rather than disposed by the close button; the program's own
        /// Application.Exit is not held up. Shown as a dialog (from User management) it closes,
        /// as Mono gives the other windows back only when a dialog has closed.
        /// </summary>
        private void DeviceForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.ApplicationExitCall || Modal) return;
            e.Cancel = true;
            Return();
        }

        /// <summary>
        /// Both keys are checked on their own: F5 refreshes and Delete deletes devices.
        /// </summary>
        private void DeviceForm_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F5)
            {
                DeviceRefresh();
            }

            if (e.KeyCode == Keys.Delete)
            {
                DeviceDelete();
            }
        }

        /// <summary>
        /// Builds BellGroupCount rows of four controls in this order: index label, time picker,
        /// cycle list and delay box. BellTimePicker, cboCycle and nudDealy must already have a slot
        /// for each row.
        /// </summary>
        private void InitBellTimeControls()
        {
            bellItemsContainerPanel.SuspendLayout();
            bellItemsContainerPanel.Controls.Clear();
            for (int i = 0; i < BellGroupCount; i++)
            {
                Label lblIndex = new Label();
                lblIndex.AutoSize = false;
                lblIndex.Size = new Size(32, 21);
                lblIndex.TextAlign = ContentAlignment.MiddleCenter;
                lblIndex.Margin = new Padding(0, 3, 0, 0);
                lblIndex.Text = (i + 1).ToString();
                bellItemsContainerPanel.Controls.Add(lblIndex);

                DateTimePicker dtpBellTime = new DateTimePicker();
                dtpBellTime.Size = new Size(75, 21);
                dtpBellTime.CustomFormat = "HH:mm";
                dtpBellTime.Format = DateTimePickerFormat.Custom;
                // Only hours and minutes are shown and stored, so the date part of this start
                // value doesn't matter.
                dtpBellTime.Value = ZDC2911Utils.DeviceMinDateValue;
                dtpBellTime.ShowUpDown = true;
                BellTimePicker[i] = dtpBellTime;
                bellItemsContainerPanel.Controls.Add(dtpBellTime);

                ComboBox cboCycleIndex = new ComboBox();
                cboCycleIndex.Size = new Size(85, 21);
                cboCycleIndex.Margin = new Padding(10, 3, 10, 0);
                cboCycleIndex.DropDownStyle = ComboBoxStyle.DropDownList;
                AddCycleToComboBox(cboCycleIndex);
                cboCycle[i] = cboCycleIndex;
                bellItemsContainerPanel.Controls.Add(cboCycleIndex);

                NumericUpDown nudDelay = new NumericUpDown();
                // The delay is limited to 0 to 255 so that it fits the single byte written at
                // items[3].
                nudDelay.Maximum = 255;
                nudDelay.Minimum = 0;
                nudDelay.Margin = new Padding(5, 3, 10, 0);
                nudDelay.Size = new Size(50, 21);
                // On Enter and Click the whole number is selected, so typing replaces it rather
                // than adding to it.
                nudDelay.Enter += new EventHandler(lenValue_Enter);
                nudDelay.Click += new EventHandler(lenValue_Click);
                nudDealy[i] = nudDelay;
                bellItemsContainerPanel.Controls.Add(nudDelay);
            }
            bellItemsContainerPanel.ResumeLayout();
        }

        private void SetSelectedValue(NumericUpDown nud)
        {
            // The selection length is the length of the value's text. For example, 120 selects 3
            // characters from the start.
            int length = nud.Value.ToString().Length;
            nud.Select(0, length);
        }

        private void lenValue_Click(object sender, EventArgs e)
        {
            NumericUpDown nud = sender as NumericUpDown;
            SetSelectedValue(nud);
        }

        private void lenValue_Enter(object sender, EventArgs e)
        {
            NumericUpDown nud = sender as NumericUpDown;
            SetSelectedValue(nud);
        }

        /// <summary>
        /// The list position is the cycle code stored in byte 2 of a bell group: 0 for every day,
        /// then 1 for Sunday through 7 for Saturday.
        /// </summary>
        private void AddCycleToComboBox(ComboBox cbo)
        {
            cbo.Items.Add(Labels.Everyday);
            cbo.Items.Add(Labels.Sunday);
            cbo.Items.Add(Labels.Monday);
            cbo.Items.Add(Labels.Tuesday);
            cbo.Items.Add(Labels.Wednesday);
            cbo.Items.Add(Labels.Thursday);
            cbo.Items.Add(Labels.Friday);
            cbo.Items.Add(Labels.Saturday);
            cbo.SelectedIndex = 0;
        }

        /// <summary>
        /// BellBytes holds 8 bytes per group at offset i * 8: hour, minute, cycle and delay in
        /// bytes 0 to 3. For example, group 3 uses bytes 24 to 31. A cycle byte above 7 has no list
        /// entry and makes SelectedIndex throw.
        /// </summary>
        private void BindBellTimeValues()
        {
            for (int i = 0; i < BellGroupCount; i++)
            {
                byte[] items = new byte[8];
                Array.Copy(BellBytes, i * items.Length, items, 0, items.Length);
                BellTimePicker[i].Value = DateTime.Parse(string.Format("{0} : {1}", items[0], items[1]));
                cboCycle[i].SelectedIndex = (int)items[2];
                nudDealy[i].Value = (decimal)items[3];
            }
        }

        /// <summary>
        /// Each group's full 8-byte slot is overwritten from a fresh array, so bytes 4 to 7 become
        /// zero whatever the device sent.
        /// </summary>
        private void SetBellBytesValues()
        {
            for (int i = 0; i < BellGroupCount; i++)
            {
                byte[] items = new byte[8];
                items[0] = (byte)BellTimePicker[i].Value.Hour;  //hour
                items[1] = (byte)BellTimePicker[i].Value.Minute;  //minute
                items[2] = (byte)cboCycle[i].SelectedIndex;  //cycle
                items[3] = (byte)nudDealy[i].Value;  //dealy
                Array.Copy(items, 0, BellBytes, i * items.Length, items.Length);
            }
        }

        private void getBellZDC2911Link_Click(object sender, EventArgs e)
        {
            try
            {
                // The buffer is 192 bytes, room for 24 groups of 8. It replaces BellBytes only
                // when the read succeeds.
                byte[] tmp = new byte[192];

                int tmp_len = 0;

                OperateStart();
                bool isSuccess = Device.Operate.GetBellTime(ref tmp, ref tmp_len, false);
                if (isSuccess)
                {
                    BellBytes = tmp;
                    BindBellTimeValues();
                }
                else
                {
                    Utils.ShowMessage(Res.Messages.OperateFailure, MessageBoxIcon.Error);
                }
                // The online flag follows the result of the call either way, which marks a device
                // offline after a failed read.
                LastOperateDevice.IsOnline = isSuccess;
                OperateCompleted();
            }
            catch (Exception ex)
            {
                Utils.ShowMessage(ex.Message, MessageBoxIcon.Error);
            }
        }

        private void setBellZDC2911Link_Click(object sender, EventArgs e)
        {
            // Nothing happens unless BellBytes has the full 192-byte size, which ensures the set
            // call sends a complete block.
            if (BellBytes.Length == 192)
            {
                try
                {
                    // The controls are copied into BellBytes before sending. After a successful
                    // write the controls are bound again from those same bytes.
                    SetBellBytesValues();
                    OperateStart();
                    bool isSuccess = Device.Operate.SetBellTime(BellBytes, 0, false);
                    if (isSuccess)
                    {
                        BindBellTimeValues();
                    }
                    else
                    {
                        Utils.ShowMessage(Res.Messages.OperateFailure, MessageBoxIcon.Error);
                    }
                    LastOperateDevice.IsOnline = isSuccess;
                    OperateCompleted();
                }
                catch (Exception ex)
                {
                    Utils.ShowMessage(ex.Message, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Builds the off panel and then the on panel, each with TimerGroupCount rows of index
        /// label, time picker and enabled box.
        /// </summary>
        private void InitTimerControls()
        {
            timerOffItemsControlPanel.SuspendLayout();
            timerOffItemsControlPanel.Controls.Clear();
            for (int i = 0; i < TimerGroupCount; i++)
            {
                Label lblIndex = new Label();
                lblIndex.AutoSize = false;
                lblIndex.Size = new Size(32, 21);
                lblIndex.TextAlign = ContentAlignment.MiddleCenter;
                lblIndex.Margin = new Padding(0, 3, 0, 0);
                lblIndex.Text = (i + 1).ToString();
                timerOffItemsControlPanel.Controls.Add(lblIndex);

                DateTimePicker dtpTimerOff = new DateTimePicker();
                dtpTimerOff.Size = new Size(75, 21);
                dtpTimerOff.CustomFormat = "HH:mm";
                dtpTimerOff.Format = DateTimePickerFormat.Custom;
                dtpTimerOff.Value = ZDC2911Utils.DeviceMinDateValue;
                dtpTimerOff.ShowUpDown = true;
                dtpTimerOffList[i] = dtpTimerOff;
                timerOffItemsControlPanel.Controls.Add(dtpTimerOff);

                CheckBox chkStatusOff = new CheckBox();
                chkStatusOff.Size = new Size(85, 21);
                chkStatusOff.Margin = new Padding(10, 3, 10, 0);
                chkStatusOff.Text = Labels.TimerEnabled;
                chkStatusOffList[i] = chkStatusOff;
                timerOffItemsControlPanel.Controls.Add(chkStatusOff);
            }
            timerOffItemsControlPanel.ResumeLayout();

            timerOnItemsControlPanel.SuspendLayout();
            timerOnItemsControlPanel.Controls.Clear();
            for (int i = 0; i < TimerGroupCount; i++)
            {
                Label lblIndex = new Label();
                lblIndex.AutoSize = false;
                lblIndex.Size = new Size(32, 21);
                lblIndex.TextAlign = ContentAlignment.MiddleCenter;
                lblIndex.Margin = new Padding(0, 3, 0, 0);
                lblIndex.Text = (i + 1).ToString();
                timerOnItemsControlPanel.Controls.Add(lblIndex);

                DateTimePicker dtpTimerOn = new DateTimePicker();
                dtpTimerOn.Size = new Size(75, 21);
                dtpTimerOn.CustomFormat = "HH:mm";
                dtpTimerOn.Format = DateTimePickerFormat.Custom;
                dtpTimerOn.Value = ZDC2911Utils.DeviceMinDateValue;
                dtpTimerOn.ShowUpDown = true;
                dtpTimerOnList[i] = dtpTimerOn;
                timerOnItemsControlPanel.Controls.Add(dtpTimerOn);

                CheckBox chkStatusOn = new CheckBox();
                chkStatusOn.Size = new Size(85, 21);
                chkStatusOn.Margin = new Padding(10, 3, 10, 0);
                chkStatusOn.Text = Labels.TimerEnabled;
                chkStatusOnList[i] = chkStatusOn;
                timerOnItemsControlPanel.Controls.Add(chkStatusOn);
            }
            timerOnItemsControlPanel.ResumeLayout();
        }

        /// <summary>
        /// timerBytes holds 4 bytes per group: hour, minute and enabled (any nonzero byte counts as
        /// true). On groups start at 0 and off groups at 48, so 96 bytes hold 12 of each. For
        /// example, off group 2 uses bytes 56 to 59.
        /// </summary>
        private void BindTimerOnOffValues()
        {
            for (int i = 0; i < TimerGroupCount; i++)
            {
                byte[] items = new byte[4];
                Array.Copy(timerBytes, i * items.Length, items, 0, items.Length);
                dtpTimerOnList[i].Value = Convert.ToDateTime(string.Format("{0} : {1}", items[0], items[1]));
                chkStatusOnList[i].Checked = Convert.ToBoolean(items[2]);
            }
            for (int i = 0; i < TimerGroupCount; i++)
            {
                byte[] items = new byte[4];
                Array.Copy(timerBytes, i * items.Length + 48, items, 0, items.Length);
                dtpTimerOffList[i].Value = Convert.ToDateTime(string.Format("{0} : {1}", items[0], items[1]));
                chkStatusOffList[i].Checked = Convert.ToBoolean(items[2]);
            }
        }

        /// <summary>
        /// Each 4-byte slot is rewritten whole, so byte 3 becomes zero and the enabled byte becomes
        /// 1 or 0.
        /// </summary>
        private void SetTimerOnOffValues()
        {
            for (int i = 0; i < TimerGroupCount; i++)
            {
                byte[] items = new byte[4];
                items[0] = (byte)dtpTimerOnList[i].Value.Hour;  //hour
                items[1] = (byte)dtpTimerOnList[i].Value.Minute;  //minute
                items[2] = Convert.ToByte(chkStatusOnList[i].Checked);
                Array.Copy(items, 0, timerBytes, i * items.Length, items.Length);
            }
            for (int i = 0; i < TimerGroupCount; i++)
            {
                byte[] items = new byte[4];
                items[0] = (byte)dtpTimerOffList[i].Value.Hour;  //hour
                items[1] = (byte)dtpTimerOffList[i].Value.Minute;  //minute
                items[2] = Convert.ToByte(chkStatusOffList[i].Checked);
                Array.Copy(items, 0, timerBytes, i * items.Length + 48, items.Length);
            }
        }

        private void lbl_GetTimerOnOff_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                OperateStart();
                // The device fills timerBytes through ref, and the controls are bound from it only
                // when the call succeeds.
                bool isSuccess = Device.Operate.GetTimerOnOff(ref timerBytes);
                if (isSuccess)
                {
                    BindTimerOnOffValues();
                }
                else
                {
                    Utils.ShowMessage(Res.Messages.OperateFailure, MessageBoxIcon.Error);
                }
                LastOperateDevice.IsOnline = isSuccess;
                OperateCompleted();
            }
            catch (Exception ex)
            {
                Utils.ShowMessage(ex.Message, MessageBoxIcon.Error);
            }
        }

        private void lbl_SetTimerOnOff_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // Nothing is sent unless timerBytes has its full 96 bytes, 48 for on groups and 48
                // for off groups.
                if (timerBytes.Length == 96)
                {
                    SetTimerOnOffValues();
                    OperateStart();
                    bool isSuccess = Device.Operate.SetTimerOnOff(timerBytes);
                    if (isSuccess)
                    {
                        BindTimerOnOffValues();
                    }
                    else
                    {
                        Utils.ShowMessage(Res.Messages.OperateFailure, MessageBoxIcon.Error);
                    }
                    LastOperateDevice.IsOnline = isSuccess;
                    OperateCompleted();
                }
            }
            catch (Exception ex)
            {
                Utils.ShowMessage(ex.Message, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Builds ten labelled value boxes, numbered from 0 and taking values 0 to 999. It then
        /// removes the unlock-group tab page, so the controls exist but that page is not shown.
        /// </summary>
        private void InitUnLockGroupPanel()
        {
            unlockGroupPanel.Controls.Clear();
            for (int unlockGroupIndex = 0; unlockGroupIndex < 10; unlockGroupIndex++)
            {
                Label lblGroupIndex = new Label();
                lblGroupIndex.Text = string.Format(Labels.UnlockGroupLabel, unlockGroupIndex);
                lblGroupIndex.ForeColor = Color.Blue;
                lblGroupIndex.Size = new Size(80, 15);
                lblGroupIndex.Margin = new Padding(10, 6, 0, 0);
                unlockGroupPanel.Controls.Add(lblGroupIndex);

                NumericUpDown nudGroupValue = new NumericUpDown();
                nudGroupValue.Maximum = 999;
                nudGroupValue.Size = new Size(45, 21);
                nudGroupValue.Margin = new Padding(0, 3, 20, 3);
                UnLockGroupList[unlockGroupIndex] = nudGroupValue;
                unlockGroupPanel.Controls.Add(nudGroupValue);
            }

            accessControlInTabControl.TabPages.Remove(unlockGroupTabPage);
        }

        private void BindUnlockGroupValues()
        {
            for (int i = 0; i < 10; i++)
            {
                UnLockGroupList[i].Value = UnLockGroupItems[i];
            }
        }

        private void SetUnlockGroupValues()
        {
            for (int i = 0; i < 10; i++)
            {
                UnLockGroupItems[i] = (int)UnLockGroupList[i].Value;
            }
        }

        /// <summary>
        /// UnLockGroupItems is replaced only on success. BindGroupTimeList runs after
        /// OperateCompleted whether or not the read succeeded.
        /// </summary>
        private void getUnlockGroupLink_Click(object sender, EventArgs e)
        {
            OperateStart();
            int[] lockGroups = new int[10];
            bool isSuccess = Device.Operate.GetLockGroup(ref lockGroups);
            if (isSuccess)
            {
                UnLockGroupItems = lockGroups;
                BindUnlockGroupValues();
            }
            LastOperateDevice.IsOnline = isSuccess;
            OperateCompleted();

            BindGroupTimeList();
        }

        /// <summary>
        /// The boxes are copied into UnLockGroupItems before sending. A failure only shows through
        /// the device's online flag, with no message.
        /// </summary>
        private void setUnlockGroupLink_Click(object sender, EventArgs e)
        {
            OperateStart();
            SetUnlockGroupValues();
            bool isSuccess = Device.Operate.SetLockGroup(UnLockGroupItems);
            LastOperateDevice.IsOnline = isSuccess;
            OperateCompleted();
        }

        /// <summary>
        /// Stacks ten message rows 27 pixels apart (0, 27 ... 243). Each row is bound to a new
        /// DeviceMessage with ID 1 to 10, and messageItems[i] is the message shown by
        /// DeviceMessages[i]. The message tab page is then removed.
        /// </summary>
        private void InitDeviceMessageControls()
        {
            messageRecordPanel.Controls.Clear();

            for (int i = 0; i < 10; i++)
            {
                DeviceMessageRecord messageRecord = new DeviceMessageRecord();
                messageRecord.Location = new Point(0, i * 27);
                messageRecord.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                messageRecord.Size = new Size(600, 21);
                messageRecord.BackColor = Color.Transparent;

                DeviceMessage tmp = new DeviceMessage();
                messageRecord.Message = tmp;
                tmp.ID = i + 1;
                messageRecord.BindMessage();

                messageItems[i] = tmp;
                DeviceMessages[i] = messageRecord;
                messageRecordPanel.Controls.Add(messageRecord);
            }

            deviceOptionsInTabControl.TabPages.Remove(messageTabPage);
        }

        private void getMessageLink_Click(object sender, EventArgs e)
        {
            try
            {
                byte[] tmp = new byte[840];
                OperateStart();
                bool isSuccess = Device.Operate.GetDeviceMessage(ref tmp, false);
                if (isSuccess)
                {
                    // The 840-byte block is converted into messageItems, after which IDs are set
                    // back to 1 to 10 and each row is rebound to show the new text.
                    Att.Utils.Convert(messageItems, tmp);
                    for (int i = 0; i < 10; i++)
                    {
                        messageItems[i].ID = i + 1;
                        DeviceMessages[i].BindMessage();
                    }
                }
                else
                {
                    Utils.ShowMessage(Res.Messages.OperateFailure, MessageBoxIcon.Error);
                }
                LastOperateDevice.IsOnline = isSuccess;
                OperateCompleted();
            }
            catch (Exception ex)
            {
                Utils.ShowMessage(ex.Message, MessageBoxIcon.Error);
            }
        }

        private void setMessageLinkLabel_Click(object sender, EventArgs e)
        {
            // Edits are first pulled from each row into its message, so the byte block below is
            // built from what is on screen.
            for (int i = 0; i < 10; i++)
            {
                messageItems[i].ID = i + 1;
                DeviceMessages[i].SetMessage();
            }

            try
            {
                byte[] tmp = new byte[840];
                Att.Utils.Convert(ref tmp, messageItems);
                OperateStart();
                bool isSuccess = Device.Operate.SetDeviceMessage(tmp, false);
                if (isSuccess)
                {
                    for (int i = 0; i < 10; i++)
                    {
                        messageItems[i].ID = i + 1;
                        DeviceMessages[i].BindMessage();
                    }
                }
                else
                {
                    Utils.ShowMessage(Res.Messages.OperateFailure, MessageBoxIcon.Error);
                }
                LastOperateDevice.IsOnline = isSuccess;
                OperateCompleted();
            }
            catch (Exception ex)
            {
                Utils.ShowMessage(ex.Message, MessageBoxIcon.Error);
            }
        }

        #endregion

        #region 定时下载记录 Log scheduler

        /// <summary>
        /// A new array is built on each access, always the five scheduler slots in order 1 to 5.
        /// </summary>
        private CheckBox[] LogSchedulerTimeCheckBoxes
        {
            get { return new CheckBox[] { logS1TimeCheckBox, logS2TimeCheckBox, logS3TimeCheckBox, logS4TimeCheckBox, logS5TimeCheckBox }; }
        }

        private DateTimePicker[] LogSchedulerTimePickers
        {
            get { return new DateTimePicker[] { logS1TimePicker, logS2TimePicker, logS3TimePicker, logS4TimePicker, logS5TimePicker }; }
        }

        /// <summary>
        /// The log-scheduler tab is filled each time it is shown, so it lists the terminals as
        /// they are now.
        /// </summary>
        private void deviceOptionsInTabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (deviceOptionsInTabControl.SelectedTab == logSchedulerTabPage)
                InitLogSchedulerControls();
        }

        /// <summary>
        /// Fills the log-scheduler tab from UserSettings.LogSchedulerSettings, the string that
        /// Guider.ProcessLogScheduler reads ("on,period,day,10 run times,DNs..."), and from the
        /// scheduler options in SysSettings.
        /// </summary>
        private void InitLogSchedulerControls()
        {
            // Field layout: [0] enabled flag, [1] period index, [2] day index, [3] to [12] ten
            // times as HH:mm or empty, [13] onward device numbers. For example,
            // "1,1,3,08:30,,,,,,,,,,5,7" gives enabled, weekly, Wednesday, slot 1 at 08:30, and
            // devices 5 and 7. Fewer than 13 fields counts as nothing stored.
            string[] split = (UserSettings.Instance.LogSchedulerSettings ?? string.Empty).Split(',');
            bool stored = split.Length >= 13;
            enabledLogSchedulerRadioButton.Checked = stored && split[0] == "1";
            disabledLogSchedulerRadioButton.Checked = !enabledLogSchedulerRadioButton.Checked;
            // The period is set before the day because its change handler rebuilds the day list.
            // The day index is applied only when that list has entries.
            logSchedulerPeriodComboBox.SelectedIndex = stored ? System.Convert.ToInt32(split[1]) : 0;
            if (stored && logSchedulerPeriodDayComboBox.Items.Count > 0)
                logSchedulerPeriodDayComboBox.SelectedIndex = System.Convert.ToInt32(split[2]);
            CheckBox[] boxes = LogSchedulerTimeCheckBoxes;
            DateTimePicker[] pickers = LogSchedulerTimePickers;
            // Only the first five of the ten stored times have controls. An empty field leaves its
            // box unchecked and its picker unchanged.
            for (int i = 0; i < boxes.Length; i++)
            {
                string time = stored ? split[3 + i] : string.Empty;
                boxes[i].Checked = time != string.Empty;
                if (time != string.Empty)
                    pickers[i].Value = DateTime.Today.Add(TimeSpan.Parse(time));
            }

            logSchedulerDeviceCheckedListBox.Items.Clear();
            foreach (Device device in Device.Devices)
            {
                // Only devices inside the operable DN range are listed, and out-of-range numbers
                // stored in the settings are ignored.
                if (device.DN < Guider.OperableDeviceStartDN || device.DN > Guider.OperableDeviceEndDN) continue;
                // The search starts at field 13 so that a DN such as 1 doesn't match the enabled,
                // period, day or time fields.
                bool selected = stored && Array.IndexOf(split, device.DN.ToString(), 13) >= 0;
                logSchedulerDeviceCheckedListBox.Items.Add(Res.Labels.Device + "#" + device.DN, selected);
            }

            logSchedulerSyncTimeCheckBox.Checked = SysSettings.Instance.SyncDeviceTimeInLogScheduler;
            logSchedulerWriteToFilesCheckBox.Checked = SysSettings.Instance.WriteToFilesInLogScheduler != 0;
            // The Excel button is selected whenever text is not, including when file writing is
            // off (mode 0).
            writeToFilesTextRadioButton.Checked = SysSettings.Instance.WriteToFilesInLogScheduler == 2;
            writeToFilesExcelRadioButton.Checked = !writeToFilesTextRadioButton.Checked;
            getRecordPhotoInLogSchedulerCheckBox.Checked = SysSettings.Instance.GetRecordPhotoInLogScheduler;
            emptyRecordsInLogSchedulerCheckBox.Checked = SysSettings.Instance.EmptyRecordsInLogScheduler;
        }

        /// <summary>
        /// The day selector follows the period: weekdays numbered as DayOfWeek (Sunday 0) for
        /// every week, days 1 to 31 (index 0 is the 1st) for every month, none otherwise.
        /// </summary>
        private void logSchedulerPeriodComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The day list is cleared and rebuilt on every change. The period at index 0 leaves it
            // empty and disabled, and the others select their first entry.
            logSchedulerPeriodDayComboBox.Items.Clear();
            if (logSchedulerPeriodComboBox.SelectedIndex == 1)
                logSchedulerPeriodDayComboBox.Items.AddRange(new object[] { Res.Labels.Sunday, Res.Labels.Monday, Res.Labels.Tuesday,
                    Res.Labels.Wednesday, Res.Labels.Thursday, Res.Labels.Friday, Res.Labels.Saturday });
            else if (logSchedulerPeriodComboBox.SelectedIndex == 2)
                for (int day = 1; day <= 31; day++) logSchedulerPeriodDayComboBox.Items.Add(day.ToString());
            logSchedulerPeriodDayComboBox.Enabled = logSchedulerPeriodDayComboBox.Items.Count > 0;
            if (logSchedulerPeriodDayComboBox.Enabled) logSchedulerPeriodDayComboBox.SelectedIndex = 0;
        }

        private void logSchedulerDeviceSelectAllLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            for (int i = 0; i < logSchedulerDeviceCheckedListBox.Items.Count; i++)
                logSchedulerDeviceCheckedListBox.SetItemChecked(i, true);
        }

        private void logSchedulerDeviceSelectInvertLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            for (int i = 0; i < logSchedulerDeviceCheckedListBox.Items.Count; i++)
                logSchedulerDeviceCheckedListBox.SetItemChecked(i, !logSchedulerDeviceCheckedListBox.GetItemChecked(i));
        }

        /// <summary>
        /// Stores the tab in the form ProcessLogScheduler reads, and has the main window start or
        /// stop its scheduler with it.
        /// </summary>
        private void applyLogSchedulerLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            List<string> fields = new List<string>();
            fields.Add(enabledLogSchedulerRadioButton.Checked ? "1" : "0");
            // Math.Max turns an empty selection (-1) into 0, so the numeric fields always parse
            // when read back.
            fields.Add(Math.Max(0, logSchedulerPeriodComboBox.SelectedIndex).ToString());
            fields.Add(Math.Max(0, logSchedulerPeriodDayComboBox.SelectedIndex).ToString());
            CheckBox[] boxes = LogSchedulerTimeCheckBoxes;
            DateTimePicker[] pickers = LogSchedulerTimePickers;
            // Ten time fields are always written, and slots 6 to 10 stay empty. This keeps the 13
            // fixed fields that come before the device numbers.
            for (int i = 0; i < 10; i++)
            {
                bool used = i < boxes.Length && boxes[i].Checked;
                fields.Add(used ? pickers[i].Value.ToString("HH:mm") : string.Empty);
            }
            // The DN is the text after the last '#', so "Device#12" stores "12". This reverses the
            // item text built in InitLogSchedulerControls.
            foreach (string item in logSchedulerDeviceCheckedListBox.CheckedItems)
                fields.Add(item.Substring(item.LastIndexOf('#') + 1));
            UserSettings.Instance.LogSchedulerSettings = string.Join(",", fields.ToArray());
            Utils.SaveSettings();

            SysSettings.Instance.SyncDeviceTimeInLogScheduler = logSchedulerSyncTimeCheckBox.Checked;
            // Unchecked file writing stores 0, the text button stores 2 and the Excel button
            // stores 1, the values read by getAllAttRecordWorker_DoWork.
            SysSettings.Instance.WriteToFilesInLogScheduler = !logSchedulerWriteToFilesCheckBox.Checked ? 0 : writeToFilesTextRadioButton.Checked ? 2 : 1;
            SysSettings.Instance.GetRecordPhotoInLogScheduler = getRecordPhotoInLogSchedulerCheckBox.Checked;
            SysSettings.Instance.EmptyRecordsInLogScheduler = emptyRecordsInLogSchedulerCheckBox.Checked;
            SysSettings.Instance.Save();

            // The scheduler is restarted only when this form's owner is a Guider. The success
            // message is shown in either case.
            Guider guider = Owner as Guider;
            if (guider != null) guider.RunLogScheduler();
            Utils.ShowMessage(Res.Messages.OperateSuccess, MessageBoxIcon.Information);
        }

        #endregion
    }
}
