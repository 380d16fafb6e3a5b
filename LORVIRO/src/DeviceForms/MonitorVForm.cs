/*
 * Drives a live attendance monitor window. Each record raised by Guider fills in the user's name,
 * sex, department, time, place and verify mode, and shows a photo, which comes from the local
 * cache or a remote service. The window also grabs a frame from the selected camera, writes it to
 * a dated folder and posts it with the record to a configured URL. The form is one lazily created
 * instance: on load it copies UserSettings into the settings panel, applies any saved background
 * and starts a UDP listener on UDPPort + 1, run by serverBackgroundWorker. Apply writes the panel
 * back to UserSettings and can arm a screen-saver timer that mouse movement restarts. Closing
 * stops the camera and hides the form rather than disposing it, unless the application itself is
 * exiting.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Net;
using System.Windows.Forms;
using System.Collections.Generic;
using System.IO;

using LORVIRO.Entity;
using LORVIRO.Att;
using LORVIRO.Controls;
using LORVIRO.DAL;

using Riss.Devices;

using AForge.Video;
using AForge.Video.DirectShow;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Drawing.Imaging;
using System.Net.Sockets;

namespace LORVIRO.DeviceForms
{
    public partial class MonitorVForm : BaseForm
    {
        /// <summary>
        /// Target size that GetResultImageByte passes to ImageBin.ChangeImageSize before
        /// JPEG-encoding each captured frame for the push request.
        /// </summary>
        private const int WeChatImageWidth = 480;
        private const int WeChatImageHeight = 360;

        /// <summary>
        /// Backing field for Instance; it stays null until the first read of Instance.
        /// </summary>
        private static MonitorVForm instance;
        /// <summary>
        /// Holds the sender of the last UDP packet the listener loop handled without an exception.
        /// </summary>
        private static IPEndPoint _endPoint = null;
        /// <summary>
        /// Socket shared by RemoteControlListenStart, which creates it, and StopListenProcess,
        /// which closes it. Being static, there is one per process, not one per form.
        /// </summary>
        private static UdpClient _listener = null;
        /// <summary>
        /// 0 means no listener has been started, or StopListenProcess has reset it; 1 is set by
        /// RemoteControlListenStart. StartListenProcess reads it so that repeated loads do not
        /// rebind the port.
        /// </summary>
        private static int _listenerStatus = 0;
        /// <summary>
        /// Starting value only. MonitorForm_Load replaces it with the real height, and SizeChanged
        /// and the double-click toggle compare against that value to tell the normal window from
        /// full screen.
        /// </summary>
        private int NormalFormHeight = 862;
        /// <summary>
        /// Records backing the grid. MonitorForm_MouseLeave removes the oldest entries, at index 0,
        /// while the count is above MonitorKeepRecordsCount.
        /// </summary>
        private List<AttRecord> AttRecords = new List<AttRecord>();
        /// <summary>
        /// Created on Apply when the screen-saver box is checked, and closed and cleared on Apply
        /// when it is not.
        /// </summary>
        private ScreenSaverForm ScreenSaver = null;
        /// <summary>
        /// Countdown before the screen saver. Apply creates it, and every mouse move over the
        /// watched controls restarts it.
        /// </summary>
        private System.Windows.Forms.Timer StartScreenSaver = null;
        /// <summary>
        /// Last frame taken from the camera in Guider_RecordChanged. It is shown in
        /// capturePictureBox and written to the photo log.
        /// </summary>
        public Bitmap ResultImage = null;

        /// <summary>
        /// Enumerated camera filters, in the same order as camerasComboBox items. It is null when
        /// no device was found, and camerasComboBox_SelectedIndexChanged uses that null to choose
        /// between opening a camera and rescanning.
        /// </summary>
        FilterInfoCollection videoDevices;
        /// <summary>
        /// Cache for UserInfoUrl, filled from application settings on the first read.
        /// </summary>
        private string _UserInfoUrl = null;
        /// <summary>
        /// Cache for RealtimePushUrlImage, filled from application settings on the first read.
        /// </summary>
        private string _RealtimePushUrlImage = null;

        /// <summary>
        /// Private constructor, so the form is only obtained through Instance.
        /// </summary>
        private MonitorVForm()
        {
            InitializeComponent();

            // The form starts disabled. Because this runs before the subscription below, the
            // EnabledChanged handler's unsubscribe fires while nothing is yet attached.
            this.Enabled = false;
            // This is the only place the record handler is attached. MonitorForm_EnabledChanged
            // detaches it whenever the form becomes disabled.
            Guider.RecordChanged += new EventHandler(Guider_RecordChanged);

            // Replaces the designer captions with resource strings and fills the three image-size
            // choices that MonitorForm_Load selects from.
            Translate();

            // Clears the designer's sample texts so the labels stay blank until the first record
            // arrives.
            nameLabel.Text = String.Empty;
            sexLabel.Text = String.Empty;
            deptLabel.Text = String.Empty;
            timeLabel.Text = String.Empty;
            verifyModeLabel.Text = String.Empty;
            deptLabel.Text = string.Empty;
            datetimeLabel.Text = string.Empty;
        }

        /// <summary>
        /// Constructs the form on the first read. The setter lets callers replace the instance, or
        /// set it to null so the next read builds a new form.
        /// </summary>
        public static MonitorVForm Instance
        {
            get
            {
                if (instance == null)
                    instance = new MonitorVForm();
                return instance;
            }
            set
            {
                instance = value;
            }
        }

        #region 监听远程端发送的命令
        /// <summary>
        /// Opens the listener only when _listenerStatus is 0. Any exception, such as the UdpClient
        /// constructor failing because the port is taken, goes to Utils.ExceptionManage instead of
        /// escaping into MonitorForm_Load.
        /// </summary>
        public void StartListenProcess()
        {
            try
            {
                //网络监听
                if (_listenerStatus == 0)
                {
                    RemoteControlListenStart();
                }
            }
            catch (Exception ex)
            {
                Utils.ExceptionManage(ex);
            }
        }

        public void StopListenProcess()
        {
            // Only raises CancellationPending. The worker notices it the next time it reaches one
            // of its cancellation checks.
            serverBackgroundWorker.CancelAsync();
            // Closing the socket ends the worker's blocking Receive, so the port is freed now.
            if (_listener != null)
            {
                _listener.Close();
                _listener = null;
            }
            // Resetting the flag lets a later StartListenProcess bind a new socket.
            _listenerStatus = 0;
        }

        private void RemoteControlListenStart()
        {
            // Set before the socket is created. If the constructor below throws, the flag stays 1
            // until StopListenProcess resets it.
            _listenerStatus = 1;

            // Closes an earlier socket before binding the same port again.
            if (_listener != null)
            {
                _listener.Close();
            }

            // Binds all local addresses on the port after the configured UDPPort. For example, a
            // UDPPort of 5005 gives 5006.
            _listener = new UdpClient(UserSettings.Instance.UDPPort + 1);

            // RunWorkerAsync throws InvalidOperationException while the worker is busy, so it is
            // only started when idle.
            if (!serverBackgroundWorker.IsBusy)
            {
                // The socket is passed as the worker argument, and serverBackgroundWorker_DoWork
                // reads it back from e.Argument.
                serverBackgroundWorker.RunWorkerAsync(_listener);
            }
        }
        #endregion

        /// <summary>
        /// Copies the stored settings into the settings controls, restores the saved background,
        /// and then starts the UDP listener.
        /// </summary>
        private void MonitorForm_Load(object sender, EventArgs e)
        {
            SuspendLayout();
            InitDataGridView();
            UserSettings us = UserSettings.Instance;
            // Raises imageSizeComboBox_SelectedIndexChanged, which resizes the photo box and
            // writes the same index back. A stored value outside 0..2 makes the setter throw,
            // because Translate added exactly three items.
            imageSizeComboBox.SelectedIndex = us.MonitorImageSize;
            // A screen-saver time of 0 is the stored form of "disabled", as written by
            // applyButton_Click.
            screenSaverCheckBox.Checked = us.MonitorScreenSaverTime == 0 ? false : true;
            // When this leaves the box unchecked, recordCountCheckBox_CheckedChanged forces the
            // count to 0. The next line then loads the stored value anyway.
            recordCountCheckBox.Checked = us.MonitorKeepRecordsCount == 0 ? false : true;
            // The value must lie within the control's range of 0 to 200000, or the setter throws.
            recordsCountNumericUpDown.Value = us.MonitorKeepRecordsCount;
            recordsCountNumericUpDown.Enabled = us.MonitorKeepRecordsCount == 0 ? false : true;
            // The setting is in milliseconds and the control is in whole minutes with a minimum of
            // 1. For example, 900000 ms becomes 15 minutes, and 0 or anything under 60000 becomes
            // 1.
            waitNumericUpDown.Value = us.MonitorScreenSaverTime / 60000 == 0 ? 1 : us.MonitorScreenSaverTime / 60000;
            screenSaverInfoTextBox.Text = us.MonitorScreenSaverInfo;
            // The retry and span controls are hidden and disabled, but they are still loaded here
            // and saved on Apply. The values must fit 0..99 and 500..60000.
            monitoringRetryNumericUpDown.Value = us.MonitoringRetry;
            monitoringSpanNumericUpDown.Value = us.MonitoringSpan;
            // Taken after InitializeComponent sized the window and before any maximizing, so it
            // reflects the normal state.
            NormalFormHeight = this.Height;
            companyNameLabel.Text = SysSettings.Instance.CompanyName;

            // The background is restored only when both the directory and the stored image exist.
            // If the directory exists without the image, the temporary copy made by Apply is
            // deleted.
            if (Directory.Exists(Parameter.MornitorBackgroundImageDirectory))
            {
                if (File.Exists(Parameter.MonitorBackgroundImage))
                {
                    SetFormBackgroundImage(Parameter.MonitorBackgroundImage, this);
                    // Raises changeBackgroudImageCheckBox_CheckedChanged, which enables the path
                    // box and the browse button.
                    changeBackgroudImageCheckBox.Checked = true;
                    backgroundImageTextBox.Text = Parameter.MonitorBackgroundImage;
                }
                else
                {
                    File.Delete(Parameter.MonitorBackgroundImageTemp);
                    // Checked starts out false, so this raises no CheckedChanged; the path box is
                    // therefore disabled directly below.
                    changeBackgroudImageCheckBox.Checked = false;
                    backgroundImageTextBox.Text = string.Empty;
                    backgroundImageTextBox.Enabled = false;
                }
            }
            else
            {
                changeBackgroudImageCheckBox.Checked = false;
                backgroundImageTextBox.Text = string.Empty;
                backgroundImageTextBox.Enabled = false;
            }
            ResumeLayout();

            // The listener starts last, after all settings are in place.
            StartListenProcess();
        }

        /// <summary>
        /// Called from the constructor. It resets every caption from Res.Labels and rebuilds the
        /// image-size list, which also clears any current selection in that combo.
        /// </summary>
        protected override void Translate()
        {
            Text = Res.Labels.AdvancedMonitor;
            recordCountCheckBox.Text = Res.Labels.Auto;
            recordCountLabel.Text = Res.Labels.MonitorRecordCount;
            changeBackgroudImageCheckBox.Text = Res.Labels.BackgroundImage;
            imageLabel.Text = Res.Labels.PictureSizes;
            backImageBrowseButton.Text = Res.Labels.Browse;
            settinhGroupBox.Text = Res.Labels.Normal;
            waitLabel.Text = Res.Labels.Wait;
            minuteLabel.Text = Res.Labels.minutes;
            addImageLabel.Text = Res.Labels.AddScreenImage;
            browseButton.Text = Res.Labels.browseButton;
            infoLabel.Text = Res.Labels.ScreenWord;
            screenSaverGroupBox.Text = Res.Labels.ScreenSaver;
            screenSaverCheckBox.Text = Res.Labels.ScreenSaver;
            previousToolStripButton.ToolTipText = Res.Labels.Minimized;
            settingToolStripButton.ToolTipText = Res.Labels.Set;
            fullScreenToolStripButton.ToolTipText = Res.Labels.FullScreen;
            applyButton.Text = Res.Labels.Apply;
            cancelButton.Text = Res.Labels.Cancel;
            spanLabel.Text = Res.Labels.MonotorSpanTime;
            retryLabel.Text = Res.Labels.RetryTimes;
            // The three items added here correspond to cases 0, 1 and 2 in
            // imageSizeComboBox_SelectedIndexChanged, so their order matters.
            imageSizeComboBox.Items.Clear();
            imageSizeComboBox.Items.Add(Res.Labels.ImageSmall);
            imageSizeComboBox.Items.Add(Res.Labels.ImageMiddle);
            imageSizeComboBox.Items.Add(Res.Labels.ImageBig);
            // This overrides the caption given to infoLabel earlier in this method.
            infoLabel.Text = Res.Labels.ScrollingText;
            RemarkLabel.Text = Res.Labels.Remark;
            addRemarkButton.Text = Res.Labels.Add;
            cameraDeviceLabel.Text = Res.Labels.CameraDevice;
        }

        /// <summary>
        /// Drops the designer's three columns and builds nine columns. Their Name values are the
        /// keys other code uses, for example "Remark" in addRemarkButton_Click.
        /// </summary>
        private void InitDataGridView()
        {
            //clear 
            recordsDataGridView.Columns.Clear();
            recordsDataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;

            // add columns
            DataGridViewColumn[] cols = {
             new DataGridViewTextBoxColumn {Name = "PIN", Tag = "PIN", HeaderText = Res.Labels.ResourceManager.GetString("PIN") ?? "PIN"},
             new DataGridViewTextBoxColumn {Name = "Username", Tag = "Username", HeaderText = Res.Labels.ResourceManager.GetString("Username") ?? "Username"},
             new DataGridViewTextBoxColumn {Name = "Clock", Tag = "Clock", HeaderText = Res.Labels.Clock},
             new DataGridViewTextBoxColumn {Name = "UserTitle", Tag = "UserTitle", HeaderText = Res.Labels.ResourceManager.GetString("Title") ?? "Title"},
             new DataGridViewTextBoxColumn {Name = "Dept", Tag = "Dept", HeaderText = Res.Labels.ResourceManager.GetString("Dept") ?? "Dept"},
             new DataGridViewTextBoxColumn {Name = "Place", Tag = "Place", HeaderText = Res.Labels.Place },
             new DataGridViewTextBoxColumn {Name = "AttType", Tag = "AttType", HeaderText = Res.Labels.AttType},
             new DataGridViewTextBoxColumn {Name = "Action", Tag= "Action", HeaderText = Res.Labels.VerifyMode},
             new DataGridViewTextBoxColumn {Name = "Remark", Tag = "Remark", HeaderText = Res.Labels.Remark},
            };

            recordsDataGridView.Columns.AddRange(cols);
        }

        /// <summary>
        /// Runs for every record Guider announces. It brings the hidden form back, fills the labels
        /// from Guider.MonitorRecord and, when a camera is open, logs and pushes a snapshot.
        /// </summary>
        private void Guider_RecordChanged(object sender, EventArgs e)
        {
            // The form may have been hidden by MonitorForm_FormClosing; showing it here makes each
            // new record visible again.
            Show();
            if (!this.ShowInTaskbar)
            {
                this.ShowInTaskbar = true;
            }

            AttRecord record = Guider.MonitorRecord;

            string dept = string.Empty;
            string username = string.Empty;
            string userPin = string.Empty;
            int deviceNumber = record.DN;
            string sPlace = string.Empty;
            string userTitle = string.Empty;
            string remark = string.Empty;

            string birth = string.Empty;
            string icardNo = string.Empty;
            string homeAddress = string.Empty;

            //clock      
            string clock = record.Clock.ToString(Res.Att.FullTimeFormat);
            // Records more than 60 seconds old show only the date with a History marker. For
            // example, a record clocked 90 seconds ago gives 90 > 60, so it is marked as history.
            if ((DateTime.Now - record.Clock).TotalSeconds > 60.0)
                clock = string.Format("{0}({1})", record.Clock.ToString(Res.Att.FullDateFormat), Res.Labels.History);
            timeLabel.Text = clock;

            string sex = string.Empty;
            // A record whose DIN matches no user keeps every field blank and shows NoPicture.
            Entity.User user = Entity.User.GetUserByDIN(record.DIN);
            Image image = null;
            // The converted record supplies the token fields for the head-image lookup and the
            // JSON body of the push.
            DeviceRecord dr = ConvertDeviceRecord(record);

            userPictureBox.SizeMode = PictureBoxSizeMode.Zoom;
            userPictureBox.BackColor = Color.Transparent;
            if (user != null)
            {
                nameLabel.Text = user.UserName;

                // User Image
                ImageBin bin = ImageBin.GetImage(user.UID.ToString());
                // Stored image data is used first. Only when it is empty does the code ask the
                // remote service.
                if (bin.Data.Length != 0)
                {
                    image = Image.FromStream(new MemoryStream(bin.Data));
                }
                else
                {
                    // Returns null on any failure, which then leads to NoPicture below.
                    byte[] imgData = GetWeChatUserHeadImg(dr);
                    if (imgData != null && imgData.Length != 0)
                        image = Image.FromStream(new MemoryStream(imgData));

                    if (image == null)
                    {
                        image = Res.Images.NoPicture;
                    }
                    else
                    {
                        // A successfully downloaded image is cached under the user's UID, so the
                        // next record for that user loads it from ImageBin without a request.
                        bin.Data = imgData;
                        bin.Length = imgData.Length;
                        bin.ID = user.UID.ToString();
                        bin.Save();
                    }
                }

                dept = Dept.GetDept(user.DeptId).Name;
                username = user.UserName;
                // When a user has no name, the DIN stands in for it in the push remark.
                if (string.IsNullOrEmpty(username))
                    username = user.DIN.ToString();
                userTitle = user.Title;
                userPin = user.PIN;
                remark = record.Remark;

                birth = user.Birthday.ToString("yyyy-MM-dd");
                icardNo = user.IDNumber;
                homeAddress = user.HomeAddress;

                // Codes M and F map to the Chinese characters for male and female; any other value
                // shows as blank.
                sex = user.Sex;
                if (sex == "M") sex = "男";
                else if (sex == "F") sex = "女";
                else sex = string.Empty;

            }
            else
            {
                image = Res.Images.NoPicture;
            }
            userPictureBox.Image = image;
            // The place comes from the device and then its place id. A missing device or a missing
            // place both give Unknown.
            Entity.Device d = Entity.Device.GetDevice(deviceNumber);
            if (d != null)
            {
                Place p = Place.GetPlace(d.PlaceId);
                if (p != null)
                    sPlace = p.Name;
                else
                    sPlace = Res.Labels.Unknown;
            }
            else sPlace = Res.Labels.Unknown;
            // attType
            string attType = AttTypeItem.GetAttTypeItem(record.AttTypeId).Name;
            // Type ids H27 and H28 replace the item name with user-defined strings 1 and 2.
            if (record.AttTypeId == "H27") attType = Utils.GetUserDefinedString(1);
            else if (record.AttTypeId == "H28") attType = Utils.GetUserDefinedString(2);
            attTypeLabel.Text = attType;

            //place
            placeLabel.Text = sPlace;

            sexLabel.Text = sex;
            deptLabel.Text = dept;
            // record action type
            string sAction = LORVIRO.Att.Utils.GetAction(record.Action);
            verifyModeLabel.Text = sAction;

            //capture photo
            if (videoSourcePlayer.VideoSource != null)
            {
                // When no frame is available, the method returns here. The labels are already
                // updated, but no photo is logged or pushed.
                ResultImage = videoSourcePlayer.GetCurrentVideoFrame();
                if (ResultImage == null)
                    return;
                // The capture frame background is set once, on the first snapshot.
                if (capturePanel.BackgroundImage == null)
                    capturePanel.BackgroundImage = Res.Images.capture_bg;
                capturePictureBox.BackgroundImage = ResultImage;
                // log file
                string appPath = string.Format("{0}\\UserData\\photo-log", Application.StartupPath);
                if (!Directory.Exists(appPath)) Directory.CreateDirectory(appPath);
                string dPath = string.Format("{0}\\{1}\\{2}\\{3}", appPath,
                    record.Clock.Year, record.Clock.ToString("MM"), record.Clock.ToString("dd"));
                if (!Directory.Exists(dPath)) Directory.CreateDirectory(dPath);
                string prefixName = string.Format("{0:yyMMdd-HHmmss}-{1}", record.Clock, record.DIN);
                string fileName = string.Format("{0}\\{1}.jpg", dPath, prefixName);
                // Written through a stream: the native image encoder does not see mapped paths.
                using (FileStream fs = File.Create(fileName))
                    ResultImage.Save(fs, ImageFormat.Jpeg);

                // The frame is scaled to 480x360 and JPEG-encoded before upload, while the
                // full-size frame is what the log file above receives.
                byte[] resultImgData = GetResultImageByte(ResultImage);
                // A Chinese notice that includes the username, sent as the push remark.
                string remarkData = string.Format("此为您绑定的 {0} 小朋友的实时抓拍接送记录，提醒您注意确认。", username);
                PushRealtimeImgLog(dr, resultImgData, remarkData);
            }
        }

        /// <summary>
        /// Maps the monitor record onto the device record type used for both web requests.
        /// </summary>
        private DeviceRecord ConvertDeviceRecord(AttRecord src)
        {
            DeviceRecord dest = new DeviceRecord();
            // The record's Remark is carried over as PhysicalAddress with dashes removed; for
            // example, "A1-B2" becomes "A1B2". A null Remark leaves PhysicalAddress unset.
            if (src.Remark != null)
                dest.PhysicalAddress = src.Remark.Replace("-", string.Empty);
            dest.CollectDate = src.CollectDate;
            dest.LastUpdatedDate = src.LastUpdatedDate;
            dest.Clock = src.Clock;
            dest.DIN = Convert.ToInt64(src.DIN);
            dest.DeviceNumber = src.DN;
            dest.Status = src.VerifyMode;
            dest.Action = src.Action;
            dest.JobCode = src.JobCode;
            // The boolean flag becomes 1 for true and 0 for false.
            dest.AntiPassback = src.AntiPassback ? 1 : 0;
            return dest;
        }

        /// <summary>
        /// Resizes the image, encodes it as JPEG into memory and returns the bytes. It disposes the
        /// resized copy but not the caller's image.
        /// </summary>
        private byte[] GetResultImageByte(Image img)
        {
            Image imgRet =  ImageBin.ChangeImageSize(img, WeChatImageWidth, WeChatImageHeight);            
            MemoryStream ms =new MemoryStream();
            imgRet.Save(ms, ImageFormat.Jpeg);

            byte[] imgByte = ms.ToArray();
            ms.Dispose();
            imgRet.Dispose();

            return imgByte;
        }

        /// <summary>
        /// Reloads the background on every resize. It centres mainGroupBox only when the window is
        /// at least as tall as its normal height.
        /// </summary>
        private void MonitorForm_SizeChanged(object sender, EventArgs e)
        {
            SetBackground();

            if (Height < NormalFormHeight) return;

            // resize location
            Point mainPoint = new Point();
            // For example, a width of 1920 with the 1361-wide group gives (1920 - 1361) / 2 - 7 =
            // 279 - 7 = 272.
            mainPoint.X = (Width - mainGroupBox.Width) / 2 - 7;
            mainPoint.Y = (Height - mainGroupBox.Height) / 2 - 7;
            mainGroupBox.Location = mainPoint;
        }

        /// <summary>
        /// The first tick shows the saver and sets IsShow. On the next tick, if it is still
        /// showing, the timer stops and the saver form is disabled. With a 15-minute wait, the
        /// saver appears at 15 minutes and the timer stops at 30.
        /// </summary>
        private void StartScreenSaver_Tick(object sender, EventArgs e)
        {
            
            if (ScreenSaver.IsShow)
            {
                StartScreenSaver.Stop();
                ScreenSaver.Enabled = false;
            }
            else
            {
                ScreenSaver.IsShow = true;
                ScreenSaver.Show();
            }
        }

        /// <summary>
        /// Turning Enabled off and back on restarts the countdown from the full interval, so mouse
        /// activity postpones the screen saver. This is skipped when Apply never created a timer.
        /// </summary>
        private void StopTimer()
        {
            if (StartScreenSaver != null)
            {
                StartScreenSaver.Stop();
                StartScreenSaver.Enabled = false;
                StartScreenSaver.Enabled = true;
            }
        }

        private void MonitorForm_MouseMove(object sender, MouseEventArgs e)
        {
            StopTimer();
        }

        /// <summary>
        /// Besides restarting the countdown, this trims the records to the configured count
        /// whenever the pointer leaves a watched control.
        /// </summary>
        private void MonitorForm_MouseLeave(object sender, EventArgs e)
        {
            StopTimer();
            // A count of 0 means unlimited, and no trimming happens.
            if (UserSettings.Instance.MonitorKeepRecordsCount > 0)
            {
                if (AttRecords.Count > UserSettings.Instance.MonitorKeepRecordsCount)
                {
                    while (AttRecords.Count > UserSettings.Instance.MonitorKeepRecordsCount)
                    {
                        // Oldest record first; each removal also drops one grid row.
                        AttRecords.RemoveAt(0);
                        recordsDataGridView.Rows.RemoveAt(UserSettings.Instance.MonitorKeepRecordsCount - 1);
                    }
                }
            }
        }

        /// <summary>
        /// Paints 1-based row numbers, right-aligned and vertically centred in the row header,
        /// keeping 4 pixels clear of the header's right edge.
        /// </summary>
        private void recordsDataGridView_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            DataGridView grid = sender as DataGridView;
            Rectangle rectangle = new Rectangle(e.RowBounds.Location.X,
                e.RowBounds.Location.Y,
                grid.RowHeadersWidth - 4,
                e.RowBounds.Height);
            TextRenderer.DrawText(e.Graphics,
                (e.RowIndex + 1).ToString(),
                grid.RowHeadersDefaultCellStyle.Font,
                rectangle,
                grid.RowHeadersDefaultCellStyle.ForeColor,
                TextFormatFlags.VerticalCenter | TextFormatFlags.Right);
        }

        /// <summary>
        /// Each size keeps the picture box 30 pixels narrower and 40 pixels shorter than its
        /// framing panel. The index is saved straight to UserSettings, without waiting for Apply;
        /// an index of -1 matches no case but is still stored.
        /// </summary>
        private void imageSizeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (imageSizeComboBox.SelectedIndex)
            {
                case 0:
                    userPictureBox.Width = 210;
                    userPictureBox.Height = 280;
                    userPicPanel.Width = 240;
                    userPicPanel.Height = 320;
                    break;
                case 1:
                    userPictureBox.Width = 240;
                    userPictureBox.Height = 320;
                    userPicPanel.Width = 270;
                    userPicPanel.Height = 360;
                    break;
                case 2:
                    userPictureBox.Width = 270;
                    userPictureBox.Height = 360;
                    userPicPanel.Width = 300;
                    userPicPanel.Height = 400;
                    break;
            }
            UserSettings.Instance.MonitorImageSize = imageSizeComboBox.SelectedIndex;
        }

        /// <summary>
        /// Copies the decoded image into a new Bitmap, so the form's background no longer depends
        /// on the file stream closed by the using block. A missing file leaves the background
        /// unchanged.
        /// </summary>
        private void SetFormBackgroundImage(string imagePath, Form form)
        {
            if (File.Exists(imagePath))
                using (FileStream fs = new FileStream(imagePath, FileMode.Open, FileAccess.Read))
                {
                    Image img = new Bitmap(Image.FromStream(fs));
                    fs.Close();
                    form.BackgroundImage = img;
                }
        }

        /// <summary>
        /// Only records the chosen path. applyButton_Click copies it into the background image
        /// location.
        /// </summary>
        private void backImageBrowseButton_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.MyComputer);
            dialog.Title = Res.Messages.ImportUsbLogDialogTitle;
            dialog.Filter = "BackGroundImage(*.jpg)|*.jpg";

            DialogResult result = dialog.ShowDialog();
            if (result == DialogResult.OK)
            {
                backgroundImageTextBox.Text = dialog.FileName;
            }
        }

        /// <summary>
        /// Copies each selected JPEG into Images\MonitorScreenSaverImage under the program folder,
        /// overwriting files with the same name. It appends each source path plus ';' to the text
        /// box, so the list grows across clicks.
        /// </summary>
        private void browseButton_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Multiselect = true;
            dialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.MyComputer);
            dialog.Title = Res.Messages.ImportUsbLogDialogTitle;
            dialog.Filter = "BackGroundImage(*.jpg)|*.jpg";

            DialogResult result = dialog.ShowDialog();
            if (result == DialogResult.OK)
            {
                string imageDirectory = string.Format("{0}\\Images\\MonitorScreenSaverImage", Application.StartupPath);
                if (!Directory.Exists(imageDirectory))
                {
                    Directory.CreateDirectory(imageDirectory);
                }
                for (int i = 0; i < dialog.FileNames.Length; i++)
                {
                    // The file name is the part after the last backslash of the selected path.
                    string[] fileNameSplit = dialog.FileNames[i].Split('\\');
                    string fileName = fileNameSplit[fileNameSplit.Length - 1];
                    System.IO.File.Copy(dialog.FileNames[i], imageDirectory + "\\" + fileName, true);
                    saveCreenTextBox.Text += dialog.FileNames[i] + ";";
                }
            }
        }

        /// <summary>
        /// Changing the wait time unchecks the screen-saver box, so it has to be checked again
        /// before Apply re-arms the timer.
        /// </summary>
        private void waitNumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            screenSaverCheckBox.Checked = false;
        }

        private void previousToolStripButton_Click(object sender, EventArgs e)
        {
            // Goes through MonitorForm_FormClosing, which hides the form rather than disposing it.
            Close();
        }

        private void screenSaverInfoTextBox_TextChanged(object sender, EventArgs e)
        {
            screenSaverCheckBox.Checked = false;
        }

        private void MonitorForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // 关闭视频 设备
            CloseCurrentVideoSource(videoSourcePlayer);

            // The program's own Application.Exit is not held up.
            if (e.CloseReason == CloseReason.ApplicationExitCall) return;
            // Cancelling keeps the instance alive, so Instance and the record subscription still
            // work, and Guider_RecordChanged can show it again.
            e.Cancel = true;
            Hide();

            // Stops the screen-saver countdown while the form is hidden.
            if (StartScreenSaver != null)
                StartScreenSaver.Enabled = false;
        }

        private void MonitorForm_EnabledChanged(object sender, EventArgs e)
        {
            // Removing a new delegate works because delegates compare by target and method. Since
            // only the constructor subscribes, a disabled form receives no further records from
            // Guider.
            if (!this.Enabled)
                Guider.RecordChanged -= new EventHandler(Guider_RecordChanged);
        }

        /// <summary>
        /// Writes the panel back to UserSettings, re-arms or tears down the screen saver, installs
        /// a newly chosen background, and hides the panel.
        /// </summary>
        private void applyButton_Click(object sender, EventArgs e)
        {
            UserSettings us = UserSettings.Instance;
            us.MonitoringSpan = (int)monitoringSpanNumericUpDown.Value;
            us.MonitoringRetry = (int)monitoringRetryNumericUpDown.Value;
            if (screenSaverCheckBox.Checked)
            {
                // The saver form is built once with the current text. Later text edits are only
                // stored in settings and do not reach an existing saver.
                if (ScreenSaver == null)
                    ScreenSaver = new ScreenSaverForm(screenSaverInfoTextBox.Text);
                // The previous timer is disposed so that its Tick does not fire alongside the new
                // one.
                if (StartScreenSaver != null)
                    StartScreenSaver.Dispose();
                StartScreenSaver = new System.Windows.Forms.Timer();
                // Minutes converted to milliseconds; for example, 15 gives 15 * 1000 * 60 =
                // 900000. The maximum of 200 gives 12000000, which fits in an int.
                StartScreenSaver.Interval = (int)waitNumericUpDown.Value * 1000 * 60;
                StartScreenSaver.Tick += new EventHandler(StartScreenSaver_Tick);
                StartScreenSaver.Enabled = true;
                us.MonitorScreenSaverTime = (int)waitNumericUpDown.Value * 1000 * 60;
                us.MonitorScreenSaverInfo = screenSaverInfoTextBox.Text;
            }
            else
            {
                // Storing 0 is how MonitorForm_Load later reads the screen saver as off.
                us.MonitorScreenSaverTime = 0;
                if (StartScreenSaver != null)
                {
                    StartScreenSaver.Stop();
                    StartScreenSaver = null;
                }
                if (ScreenSaver != null)
                {
                    ScreenSaver.Close();
                    ScreenSaver = null;
                }
            }
            if (changeBackgroudImageCheckBox.Checked)
            {
                // The file is copied only when a path is given and it differs from the stored
                // image path, creating the target directory first if needed.
                if (backgroundImageTextBox.Text != string.Empty && backgroundImageTextBox.Text != Parameter.MonitorBackgroundImage)
                {
                    if (Directory.Exists(Parameter.MornitorBackgroundImageDirectory))
                    {

                    }
                    else
                    {
                        System.IO.Directory.CreateDirectory(Parameter.MornitorBackgroundImageDirectory);
                    }
                    File.Copy(backgroundImageTextBox.Text, Parameter.MonitorBackgroundImage, true);
                }

                // The form background is then loaded from a temporary copy of the stored image.
                if (File.Exists(Parameter.MonitorBackgroundImage))
                {
                    File.Copy(Parameter.MonitorBackgroundImage, Parameter.MonitorBackgroundImageTemp, true);
                    SetFormBackgroundImage(Parameter.MonitorBackgroundImageTemp, this);
                }
            }
            // Saved whether or not the box is checked. Unchecking it already forced the value to
            // 0, meaning no trimming.
            us.MonitorKeepRecordsCount = (int)recordsCountNumericUpDown.Value;
            settingPanel.Visible = false;
            // 550 is the grid height with the panel hidden; settingToolStripButton_Click switches
            // between 550 and 448.
            recordsDataGridView.Height = 550;
        }

        private void changeBackgroudImageCheckBox_CheckedChanged(object sender, EventArgs e)
        {

            // Unchecking takes effect at once: the stored background file is deleted and the form
            // background cleared. Cancel does not bring them back.
            if (!changeBackgroudImageCheckBox.Checked)
            {
                if (Directory.Exists(Parameter.MornitorBackgroundImageDirectory))
                {
                    this.BackgroundImage = null;
                    if (File.Exists(Parameter.MonitorBackgroundImage))
                        File.Delete(Parameter.MonitorBackgroundImage);

                    backgroundImageTextBox.Text = string.Empty;
                }
            }

            backgroundImageTextBox.Enabled = changeBackgroudImageCheckBox.Checked;
            backImageBrowseButton.Enabled = changeBackgroudImageCheckBox.Checked;

        }

        private void recordCountCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Unchecking zeroes the count. Checking again leaves it at 0 until it is edited,
            // because the checked branch only reassigns the current value.
            recordsCountNumericUpDown.Enabled = recordCountCheckBox.Checked;
            recordsCountNumericUpDown.Value = recordCountCheckBox.Checked ? recordsCountNumericUpDown.Value : 0;
        }

        private void settingToolStripButton_Click(object sender, EventArgs e)
        {
            // Toggles the grid height together with the panel visibility: 550 with the panel
            // hidden, 448 with it shown.
            recordsDataGridView.Height = recordsDataGridView.Height == 550 ? 448 : 550;
            settingPanel.Visible = !settingPanel.Visible;
        }

        private void fullScreenToolStripButton_Click(object sender, EventArgs e)
        {
            FullScreen();
        }

        /// <summary>
        /// Hides the toolbar and shows a borderless maximized window. A double-click on the form or
        /// one of its watched controls switches back.
        /// </summary>
        public void FullScreen()
        {
            SuspendLayout();
            monitorToolStrip.Visible = false;
            FormBorderStyle = FormBorderStyle.None;
            WindowState = FormWindowState.Maximized;
            SetBackground();
            ResumeLayout();
        }

        /// <summary>
        /// Reloads the stored background from disk into a new Bitmap on each call; it does nothing
        /// when the directory or file is missing.
        /// </summary>
        private void SetBackground()
        {
            if (Directory.Exists(Parameter.MornitorBackgroundImageDirectory))
            {
                if (File.Exists(Parameter.MonitorBackgroundImage))
                {
                    SetFormBackgroundImage(Parameter.MonitorBackgroundImage, this);
                }
            }
        }

        private void MonitorForm_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            SuspendLayout();

            // Any height equal to the recorded normal height counts as the normal state and
            // switches to full screen. Any other height switches back to a bordered, normal window
            // with the toolbar.
            bool full = Height == NormalFormHeight;
            FormBorderStyle = full ? FormBorderStyle.None : FormBorderStyle.FixedSingle;
            monitorToolStrip.Visible = !full;
            WindowState = full ? FormWindowState.Maximized : FormWindowState.Normal;
            SetBackground();

            ResumeLayout();
        }

        private void MonitorForm_KeyDown(object sender, KeyEventArgs e)
        {
            SuspendLayout();
            monitorToolStrip.Visible = true;
            FormBorderStyle = FormBorderStyle.FixedSingle;
            WindowState = FormWindowState.Normal;
            SetBackground();
            ResumeLayout();
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            // Hides the panel without writing settings. Changes the controls apply themselves,
            // such as the image size or removing the background, stay in effect.
            settingPanel.Visible = false;
            recordsDataGridView.Height = 550;
        }

        private void recordsDataGridView_SelectionChanged(object sender, EventArgs e)
        {
            // The selected row's Tag is read as an AttRecord to show its remark. A failed cast is
            // swallowed and leaves the text box unchanged.
            if (recordsDataGridView.SelectedRows.Count > 0)
            {
                // show attRecord in grid
                if (recordsDataGridView.SelectedRows[0].Tag != null)
                {
                    try
                    {
                        recordRemarkTextBox.Text = ((AttRecord)recordsDataGridView.SelectedRows[0].Tag).Remark;
                    }
                    catch (Exception)
                    {

                    }
                }

            }
            // Focus moves to the remark box after every selection change, ready for typing and
            // Enter.
            recordRemarkTextBox.Focus();
        }

        private void addRemarkButton_Click(object sender, EventArgs e)
        {
            if (recordsDataGridView.SelectedRows.Count > 0)
            {
                // The row's Tag must hold the AttRecord.
                AttRecord attRecord = recordsDataGridView.SelectedRows[0].Tag as AttRecord;
                attRecord.Remark = recordRemarkTextBox.Text.Trim();
                // The remark is stored by deleting the record, marking it new and saving it again.
                attRecord.Delete();
                attRecord.IsNew = true;
                attRecord.Save();
                // Updates the visible cell through the "Remark" column name created in
                // InitDataGridView.
                recordsDataGridView.SelectedRows[0].Cells["Remark"].Value = attRecord.Remark;
            }
        }

        private void recordRemarkTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Character 13 is the Enter key; it calls the add handler directly, which ignores its
            // sender and args.
            if (e.KeyChar == Convert.ToChar(13))
            {
                addRemarkButton_Click(null, null);
            }
        }
        #region DateTime
        /// <summary>
        /// Fires every 1000 ms, because the designer enables the timer with that interval.
        /// </summary>
        private void datetimeTimer_Tick(object sender, EventArgs e)
        {
            RefreshDateTimeStatus();
        }

        private void RefreshDateTimeStatus()
        {
            // "F" is the current culture's full date with long time pattern.
            datetimeLabel.Text = DateTime.Now.ToString("F");
        }
        #endregion
        #region To set companyName as monitorForm title.
        /// <summary>
        /// Refreshes the window title and the heading label from SysSettings each time the form is
        /// entered.
        /// </summary>
        private void MonitorASForm_Enter(object sender, EventArgs e)
        {
            Text = SysSettings.Instance.CompanyName;
            companyNameLabel.Text = SysSettings.Instance.CompanyName;
        }
        #endregion

        #region Camera
        /// <summary>
        /// Enumerates DirectShow video input filters and lists their names in the same order, so a
        /// combo index maps straight to videoDevices.
        /// </summary>
        private void LoadCameras()
        {
            // enumerate video devices
            videoDevices = new FilterInfoCollection(FilterCategory.VideoInputDevice);

            if (videoDevices.Count > 0)
            {
                camerasComboBox.Items.Clear();
                // add all devices to combo
                foreach (FilterInfo device in videoDevices)
                {
                    camerasComboBox.Items.Add(device.Name);
                }
            }
            else
            {
                // With no device, the list holds one placeholder entry and videoDevices is
                // cleared. The Contains check avoids clearing and re-adding a placeholder that is
                // already there.
                if (!camerasComboBox.Items.Contains(Res.Labels.NoCaptureDevices))
                {
                    camerasComboBox.Items.Clear();
                    camerasComboBox.Items.Add(Res.Labels.NoCaptureDevices);
                }
                videoDevices = null;
            }
        }

        /// <summary>
        /// With devices, choosing an entry opens that camera. Without devices, selecting the
        /// placeholder triggers a rescan.
        /// </summary>
        private void camerasComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (videoDevices != null)
            {
                OpenVideoSource();
            }
            else
            {
                LoadCameras();
            }
        }

        // Open video source
        private void OpenVideoSource(IVideoSource source)
        {
            // set busy cursor
            this.Cursor = Cursors.WaitCursor;

            // Any running source is stopped before the new one is attached, so only one camera
            // runs at a time.
            CloseCurrentVideoSource(videoSourcePlayer);

            videoSourcePlayer.VideoSource = source;
            videoSourcePlayer.Start();

            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Creates a capture device from the moniker of the entry selected in the combo; this
        /// relies on videoDevices and the combo being in the same order.
        /// </summary>
        private void OpenVideoSource()
        {
            // create video source
            VideoCaptureDevice source = new VideoCaptureDevice(videoDevices[camerasComboBox.SelectedIndex].MonikerString);

            // open it
            OpenVideoSource(source);
        }

        // Close current video source (the photo capture window stops its camera here too)
        internal static void CloseCurrentVideoSource(AForge.Controls.VideoSourcePlayer videoSourcePlayer)
        {
            // Does nothing when no source is attached.
            if (videoSourcePlayer.VideoSource != null)
            {
                // Asks the source to stop, then polls up to 30 times at 100 ms, about 3 seconds,
                // and forces Stop only if it is still running. The calling thread is blocked while
                // this happens.
                videoSourcePlayer.SignalToStop();

                // wait ~ 3 seconds
                for (int i = 0; i < 30; i++)
                {
                    if (!videoSourcePlayer.IsRunning)
                        break;
                    Thread.Sleep(100);
                }

                if (videoSourcePlayer.IsRunning)
                {
                    videoSourcePlayer.Stop();
                }

                // Detaching the source makes Guider_RecordChanged skip the snapshot and lets
                // OpenVideo reopen the camera later.
                videoSourcePlayer.VideoSource = null;
            }
        }

        private void MonitorVForm_Shown(object sender, EventArgs e)
        {
            // LoadCameras always leaves at least one item, either a device or the placeholder, so
            // selecting index 0 below cannot go out of range.
            LoadCameras();
            // Raises camerasComboBox_SelectedIndexChanged. With devices it opens the first camera,
            // so the check on the next line usually finds the player already running.
            camerasComboBox.SelectedIndex = 0;
            if (videoDevices != null && !videoSourcePlayer.IsRunning)
                OpenVideoSource();
        }

        // 打开视频
        public void OpenVideo()
        {
            // Reopens the selected camera after it has been stopped, for example by
            // MonitorForm_FormClosing, and does nothing when no device exists or the player is
            // already running.
            if (videoDevices != null && !videoSourcePlayer.IsRunning)
                OpenVideoSource();
        }
        #endregion

        /// <summary>
        /// Read lazily. An empty setting is read again on each access rather than cached.
        /// </summary>
        private string UserInfoUrl
        {
            get
            {
                if (string.IsNullOrEmpty(_UserInfoUrl))
                    _UserInfoUrl = Properties.Settings.Default.UserInfoUrl;
                return _UserInfoUrl;
            }
        }

        // 获取微信头像         
        private byte[] GetWeChatUserHeadImg(DeviceRecord dr)
        {
            byte[] imgData = null;

            // Posts form fields token and val to UserInfoUrl. The token is Utils.Encrypt of
            // "PhysicalAddress|DIN"; for example, address A1B2 and DIN 123 give "A1B2|123".
            string remoteUri = UserInfoUrl;
            WebClient webClient = new WebClient();
            webClient.Credentials = CredentialCache.DefaultCredentials;
            webClient.CachePolicy = new System.Net.Cache.RequestCachePolicy(System.Net.Cache.RequestCacheLevel.NoCacheNoStore);
            System.Collections.Specialized.NameValueCollection nvc = new System.Collections.Specialized.NameValueCollection();
            nvc.Add("token", Utils.Encrypt(string.Format("{0}|{1}", dr.PhysicalAddress, dr.DIN)));
            nvc.Add("val", "headimgurl");

            try
            {
                byte[] responseData = webClient.UploadValues(remoteUri, nvc);
                // An empty reply returns null. Otherwise the reply is decoded as ASCII, treated as
                // an image URL and downloaded.
                if (responseData.Length > 0)
                {
                    string s = Encoding.ASCII.GetString(responseData);
                    byte[] s2 = webClient.DownloadData(s);
                    imgData = s2;
                }
            }
            catch (Exception e)
            {
                // Any web or decode failure is logged and null is returned, so the caller falls
                // back to NoPicture.
                Utils.ExceptionManage(e);
            }

            return imgData;
        }

        /// <summary>
        /// Read lazily like UserInfoUrl; an empty value is fetched again each time.
        /// </summary>
        private string RealtimePushUrlImage
        {
            get
            {
                if (string.IsNullOrEmpty(_RealtimePushUrlImage))
                    _RealtimePushUrlImage = Properties.Settings.Default.RealtimePushUrlImage;
                return _RealtimePushUrlImage;
            }
        }

        /// <summary>
        /// 推送实时抓拍图片数据到远程服务器
        /// </summary>
        private void PushRealtimeImgLog(DeviceRecord dr, byte[] imgData, string remark)
        {
            // Posts token (the encrypted clock text in yyyy-MM-dd HH:mm:ss), dr (the record as
            // JSON), imgData when present, and remark when not empty. A failure is logged, not
            // thrown.
            string remoteUri = RealtimePushUrlImage;

            WebClient webClient = new WebClient();
            webClient.Credentials = CredentialCache.DefaultCredentials;
            webClient.CachePolicy = new System.Net.Cache.RequestCachePolicy(System.Net.Cache.RequestCacheLevel.NoCacheNoStore);
            System.Collections.Specialized.NameValueCollection nvc = new System.Collections.Specialized.NameValueCollection();
            nvc.Add("token", Utils.Encrypt(dr.Clock.ToString("yyyy-MM-dd HH:mm:ss")));
            JsonSerializerSettings jss = new JsonSerializerSettings();
            // DateTimes in the JSON are converted to local time when the record is serialized.
            jss.DateTimeZoneHandling = DateTimeZoneHandling.Local;
            string jsonData = JsonConvert.SerializeObject(dr, jss);
            nvc.Add("dr", jsonData);

            if (imgData != null)
            {
                StringBuilder sb = new StringBuilder();
                // The image is sent as uppercase hex, two characters per byte, so a 30000-byte
                // JPEG becomes 60000 characters.
                foreach (byte b in imgData)
                {
                    sb.AppendFormat("{0:X2}", b);
                }
                nvc.Add("imgData", sb.ToString());
            }

            if (!string.IsNullOrEmpty(remark))
            {
                nvc.Add("remark", remark);
            }

            try
            {
                webClient.UploadValues(remoteUri, nvc);
            }
            catch (Exception ex)
            {
                Utils.ExceptionManage(ex);
            }

            webClient.Dispose();
        }

        /**************监听远程端发送的命令**************/
        private void serverBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Loops until a cancellation check succeeds, at the top of the loop or after a packet
            // is handled, and closes the socket on the way out.
            BackgroundWorker worker = sender as BackgroundWorker;
            UdpClient udpListener = (UdpClient)e.Argument;
            byte[] udpBuffer = new byte[1024];

            // Any address and port 0 accept packets from any sender; Receive overwrites this with
            // the actual sender.
            IPEndPoint clientHost = new IPEndPoint(IPAddress.Any, 0);

            while (true)
            {
                try
                {
                    if (worker.CancellationPending)
                    {
                        udpListener.Close();
                        return;
                    }

                    // null marks "no packet". A Receive exception, including the one caused by
                    // StopListenProcess closing the socket, is swallowed and leaves null, so the
                    // loop goes back to its cancellation check.
                    udpBuffer = null;
                    try
                    {
                        udpBuffer = udpListener.Receive(ref clientHost);
                    }
                    catch
                    {

                    }

                    if (udpBuffer == null)
                    {
                        continue;
                    }

                    try
                    {
                        ushort headcode = Zd2911Utils.GetHeadCode(udpBuffer);
                        ushort cmdcode = Zd2911Utils.GetCmdCode(udpBuffer);
                        // The branch depends only on the 32-bit prefix read from the packet.
                        UInt32 prefix = Zd2911Utils.GetPrefix(udpBuffer);

                        if (prefix == 1985021618u)  //notify
                        {
                            string ipmac = Zd2911Utils.GetNotifyDeviceMAC(udpBuffer);
                            int deviceNumber = Zd2911Utils.GetNotifyDeviceDN(udpBuffer);
                            // Reports the device number and address as one comma-separated string,
                            // for example device 3 gives "3," followed by the address text.
                            worker.ReportProgress(100, String.Format("{0},{1}", deviceNumber, ipmac));         //send device dn to client
                        }
                        else if (prefix == 2015080710u) // receive the user wechat info
                        {
                            string ipmac = Zd2911Utils.GetNotifyDeviceMAC(udpBuffer);

                            // The user data is taken as 116 bytes starting at offset 14. A packet
                            // shorter than 130 bytes makes Array.Copy throw, and the inner catch
                            // logs it.
                            byte[] udpData = new byte[116];
                            Array.Copy(udpBuffer, 14,
                                udpData, 0, udpData.Length);

                            Riss.Devices.User uWeChatInfo = Zd2911Utils.GetUserFromBuffer(udpData);

                            // The parsed user is saved through Utils.SaveUserInfo.
                            Utils.SaveUserInfo(uWeChatInfo);
                        }
                        else
                        {
                            // Any other prefix is reported with the packet length and a hex dump.
                            worker.ReportProgress(100, String.Format("error cmd. len={0},data={1}", udpBuffer.Length, Utils.ConvertByteToHex(udpBuffer)));
                        }

                        // Checked after each packet as well, so a cancellation raised while a
                        // packet was being handled ends the loop without waiting for another
                        // Receive.
                        if (worker.CancellationPending)
                        {
                            udpListener.Close();
                            return;
                        }

                        _endPoint = clientHost;
                    }
                    catch (Exception ex)
                    {
                        // Parse errors are logged and the loop carries on with the next packet.
                        Utils.ExceptionManage(ex);
                    }
                }
                catch (Exception ex)
                {
                    Utils.ExceptionManage(ex);
                }
            }
        }

        private void serverBackgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
        }

        private void serverBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {

        }

    }
}
