/*
 * Handles selection and operation of the terminal buttons on this form and keeps the status and
 * access-control panels in step with the selected terminal. A click toggles the terminal's number
 * in the checked set when it lands in the check-box corner, and DeviceClick then rebinds the menus
 * and panels through BindDeviceControlPanel. Each operation follows one pattern: OperateStart
 * marks the terminal busy and suspends monitoring, a BackgroundWorker talks to the terminal
 * through Device.Operate, and its completion handler sets IsOnline and calls OperateCompleted to
 * resume monitoring. CurrentDevice, LastOperateDevice, OperateDevices, BatchDeviceOperate and
 * CurrentBatchDeviceOperatePlaceId are shared by the UI handlers and the worker threads.
 * IsAnyDeviceBusy decides which controls are enabled.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using DorroFen;
using LORVIRO.Controls;
using System.Threading;
using LORVIRO.Entity;
using LORVIRO.Att;
using LORVIRO.DeviceForms;
using Device = LORVIRO.Entity.Device;

namespace LORVIRO
{
    public partial class DeviceForm : LORVIRO.Controls.BaseForm
    {
        /// <summary>
        /// Each terminal button's Tag holds its Device, so any click first makes that terminal
        /// current. Steps run in a fixed order: toggle the check state, bind the panels, then show
        /// the context menu.
        /// </summary>
        private void deviceButton_Click(object sender, MouseEventArgs e)
        {
            Button clickedBtn = (sender as Button);
            CurrentDevice = clickedBtn.Tag as LORVIRO.Entity.Device;

            // A click whose X and Y both fall in 3..16 lands on the check-box image in the
            // button's top-left corner. Only there does the click toggle the terminal's number
            // (DN) in CheckedDeviceCollection and swap the checked or unchecked image. A click
            // elsewhere only selects the terminal.
            if (e.X >= 3 && e.X <= 16 && e.Y >= 3 &&
                e.Y <= 16)
            {
                if (CheckedDeviceCollection.Contains(CurrentDevice.DN))
                {
                    CheckedDeviceCollection.Remove(CurrentDevice.DN);
                    clickedBtn.BackgroundImage = LORVIRO.Res.Images.CheckBox_unchecked;
                }
                else
                {
                    CheckedDeviceCollection.Add(CurrentDevice.DN);
                    clickedBtn.BackgroundImage = LORVIRO.Res.Images.CheckBox_checked;
                }
            }

            DeviceClick(clickedBtn);
            // The batch menu opens only on a right click and only for a terminal that is not busy.
            // It is rebuilt each time, so it lists the places as they are now.
            if (e.Button == MouseButtons.Right && !CurrentDevice.IsBusy)
            {
                CreateBatchDeviceOperateMenu();
                deviceContextMenuStrip.Show(clickedBtn, 50, 50);
            }
        }

        /// <summary>
        /// Fills the batch-connect submenu with one item per place that has at least one operable
        /// terminal. Places with no such terminal get no item. Places keep the order of
        /// Place.Places.
        /// </summary>
        private void CreateBatchDeviceOperateMenu()
        {
            batchConnectToolStripMenuItem.DropDownItems.Clear();
            List<LORVIRO.Entity.Place> places = LORVIRO.Entity.Place.Places;
            List<LORVIRO.Entity.Device> onlineDevices = Guider.GetOperableDevices();

            foreach (var place in places)
            {
                foreach(var device in onlineDevices)
                {
                    // The break stops at the first matching terminal, so a place with several
                    // terminals still adds one item. The place ID goes into Tag for the click
                    // handler to read back.
                    if(device.PlaceId==place.ID)
                    {
                        ToolStripMenuItem smi = new ToolStripMenuItem(place.Name);
                        smi.Tag = place.ID;
                        smi.Click += new EventHandler(placeBatchDeviceOperateMenuItem_Click);
                        batchConnectToolStripMenuItem.DropDownItems.Add(smi);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Tag was set to the place ID string in CreateBatchDeviceOperateMenu, so the cast matches
        /// it. Setting BatchDeviceOperate makes DeviceRefresh gather the terminals of that place
        /// instead of only the current one.
        /// </summary>
        private void placeBatchDeviceOperateMenuItem_Click(object sender, EventArgs e)
        {            
            ToolStripMenuItem clickedMenu = sender as ToolStripMenuItem;
            CurrentBatchDeviceOperatePlaceId = (string)clickedMenu.Tag;

            BatchDeviceOperate = true;
            DeviceRefresh();
        }

        /// <summary>
        /// Records the clicked button as the selection and gives it focus. For a busy terminal it
        /// stops there, so menus and panels keep what they showed while the operation is running.
        /// </summary>
        private void DeviceClick(Button button)
        {
            CurrentDevice = button.Tag as LORVIRO.Entity.Device;
            CurrentSelectedButton = button;
            button.Focus();

            if (CurrentDevice.IsBusy)
                return;

            SetDeviceMenu(CurrentDevice);
            BindDeviceControlPanel(CurrentDevice, false);
        }

        /// <summary>
        /// Worker completion and status paths may call this off the UI thread. In that case it
        /// re-enters itself on the UI thread through Invoke and returns, so the controls are only
        /// touched on the thread that owns them. isStatusChanged is passed on to the door panel,
        /// where it skips rebinding the time tables and settings.
        /// </summary>
        private void BindDeviceControlPanel(LORVIRO.Entity.Device device, bool isStatusChanged)
        {
            if (this.InvokeRequired)
            {
                BindDeviceControlPanelCallBack method = new BindDeviceControlPanelCallBack(BindDeviceControlPanel);
                this.Invoke(method, device, isStatusChanged);
                return;
            }
            BindDeviceStatusInfo(device);
            BindDeviceToolStripStatusLabel(device);
            BindDeviceDoorInfo(device, isStatusChanged);
        }

        /// <summary>
        /// Builds a status text such as "#3 (Lobby) Front" from DN, place name and label. NUL
        /// characters are stripped from the label. The place part is empty when the place ID
        /// matches no place, and a null label gives an empty string.
        /// </summary>
        private void BindDeviceToolStripStatusLabel(Device device)
        {
            Place place = Place.GetPlace(device.PlaceId);
            string placeName = string.Empty;

            if (place != null) placeName = "(" + place.Name + ")";
            currentDeviceToolStripStatusLabel.Text = string.Format("#{0} {1} {2}", device.DN, placeName, (device.Label ?? string.Empty).Replace("\0",string.Empty));
            // The search info control shows the current terminal only when more than five
            // terminals exist. DeviceDelete falls back to the plain button layout when the count
            // drops to five.
            if (Device.Devices.Count > 5)
            {
                SetSearchButtonInfoControl();
                searchDeviceButtonInfoControl.CurrentDeviceInfo = currentDeviceToolStripStatusLabel.Text;
            }
        }

        /// <summary>
        /// Door panels are enabled only for an online terminal, an operator who is the
        /// administrator or holds AcmAccessControlManage, and no busy terminal in the operable
        /// range. Offline terminals have every door panel disabled.
        /// </summary>
        private void BindDeviceDoorInfo(Device device, bool isStatusChanged)
        {
            bool enabled = false;
            bool isAccessAble = Device.IsDoorAccess(device);
           
            isAccessAble = true;
            if (device.IsOnline)
            {
                if (isAccessAble && (Guider.Operator == User.Administrator || Guider.OperableResources.Contains(Resource.AcmAccessControlManage)))
                {
                   // Pass, group and area time tables are reloaded only on a user-driven bind. A
                   // bind caused by a status change keeps whatever the user is editing.
                   if (!isStatusChanged)
                   {
                        BindFirstPassTime();
                        BindFirstGroupTime();
                        BindFirstAreaTime();
                   }

                   if (!IsAnyDeviceBusy())
                       enabled = true;
                }
                else
                    enabled = false;

                normalAccessControlPanel.Enabled = enabled;
                accessControlSettingsPanel.Enabled = enabled;
                passTimeContainerPanel.Enabled = enabled;
                groupTimeContainerPanel.Enabled = enabled;
                areaTimeContainerPanel.Enabled = enabled;
                userAccessContainerPanel.Enabled = enabled;
                unlockGroupContainerPanel.Enabled = enabled;
            }
            else
            {
                enabled = false;
                normalAccessControlPanel.Enabled = enabled;
                accessControlSettingsPanel.Enabled = enabled;
                passTimeContainerPanel.Enabled = enabled;
                groupTimeContainerPanel.Enabled = enabled;
                areaTimeContainerPanel.Enabled = enabled;
                userAccessContainerPanel.Enabled = enabled;
                unlockGroupContainerPanel.Enabled = enabled;
            }

            bool isUnlockGroupAble = Device.IsUnlockGroupAble(device);
            isUnlockGroupAble = true;
            lockMultOpenLabel.Visible = isUnlockGroupAble;
            lockAntiPassbackLabel.Visible = isUnlockGroupAble;
            AntiPassbackItem.Visible = isUnlockGroupAble;
            userUnlockGroupComboBox.Visible = isUnlockGroupAble;
            userUnlockGroupLabel.Visible = isUnlockGroupAble;

            // The unlock-group tab is inserted at index 5 only if it is missing, and removed only
            // if present. Repeated binds therefore never add it twice or throw on removal.
            if (isAccessAble)
            {
                if (isUnlockGroupAble)
                {
                    if (!accessControlInTabControl.TabPages.Contains(unlockGroupTabPage))
                        accessControlInTabControl.TabPages.Insert(5, unlockGroupTabPage);
                }
                else
                {
                    if (accessControlInTabControl.TabPages.Contains(unlockGroupTabPage))
                        accessControlInTabControl.TabPages.Remove(unlockGroupTabPage);
                }

                // With nothing selected, the unlock-group combo box defaults to its first entry.
                // Setting SelectedIndex to 0 assumes the box has at least one item.
                if (userUnlockGroupComboBox.SelectedIndex == -1)
                    userUnlockGroupComboBox.SelectedIndex = 0;
               // Door settings are copied into the controls only for a terminal that is not busy
               // and only on a user-driven bind. This avoids overwriting the screen with settings
               // a running operation may change.
               if (isAccessAble && !device.IsBusy && !isStatusChanged)
               {
                  BindAccessControlSettings(device.DoorAccessSettings);
               }
            }
        }

        /// <summary>
        /// Fills the status tab from device.Status (users, fingerprints, cards, passwords, records,
        /// managers, faces). It then shows or enables each feature group by terminal type and
        /// online state. For online terminals it also checks whether any operable terminal is busy.
        /// </summary>
        private void BindDeviceStatusInfo(Device device)
        {
            bool enabled = false;
            getPhotoRecordsLink.Enabled = Device.IsSB3000(device);
            deviceFrameworkLabel.Text = "Device Status";

            deviceUsersCountLabel.Text = string.Format("{0}: {1}", LORVIRO.Res.Labels.NumberOfUsers, device.Status.Users);
            deviceFingerprintCountLabel.Text = string.Format("{0}: {1}", LORVIRO.Res.Labels.NumberOfFingerprints, device.Status.Fingerprints);
            deviceCardsCountLabel.Text = string.Format("{0}: {1}", LORVIRO.Res.Labels.NumberOfCards, device.Status.Cards);
            devicePasswordCountLabel.Text = string.Format("{0}: {1}", LORVIRO.Res.Labels.NumberOfPasswords, device.Status.Passwords);
            deviceNewlyRecordsLabel.Text = string.Format("{0}: {1}", LORVIRO.Res.Labels.NumberOfNewlyRecords, device.Status.NewlyAttendance);
            deviceAllRecordsLabel.Text = string.Format("{0}: {1}", LORVIRO.Res.Labels.NumberOfAllRecords, device.Status.AllAttendance);
            deviceManagersCountLabel.Text = string.Format("{0}: {1}", LORVIRO.Res.Labels.NumberOfAdministrators, device.Status.Managers);
            deviceFaceCountLabel.Text = string.Format("{0}: {1}", LORVIRO.Res.Labels.EnrollFace, device.Status.Face);

            deviceAllRecordsLabel.Visible = true;

            // The place name is shown only when the terminal's place ID matches a known place, for
            // example "#3 (Lobby)". Otherwise it is just "#3".
            Place place = Place.GetPlace(device.PlaceId);
            if (place != null)
                placeNameLabel.Text = string.Format("#{0} ({1})", device.DN, place.Name);
            else
                placeNameLabel.Text = string.Format("#{0}", device.DN);
            
            if (Device.IsSB3000(device))
            {
                getPhotoRecordsLink.Visible = true;
                getUserPhotoCheckBox.Visible = true;
            }
            else
            {
                getPhotoRecordsLink.Visible = false;
                getUserPhotoCheckBox.Visible = false;
            }

            // The message tab is inserted at index 4 only for terminals that support messages. It
            // is removed otherwise, with the same Contains guards that prevent duplicates.
            if (Device.IsSupportMessage(device))
            {
                if (!deviceOptionsInTabControl.TabPages.Contains(messageTabPage))
                {
                    deviceOptionsInTabControl.TabPages.Insert(4, messageTabPage);
                }
            }
            else
            {
                if (deviceOptionsInTabControl.TabPages.Contains(messageTabPage))
                {
                    deviceOptionsInTabControl.TabPages.Remove(messageTabPage);
                }
            }

            // For an online terminal the status panel stays enabled even while an operation runs.
            // The operation panels below follow enabled, which becomes false as soon as any
            // operable terminal is busy.
            if(device.IsOnline)
            {
                enabled = true;
                normalDeviceStatusPanel.Enabled = enabled;

                if (IsAnyDeviceBusy())
                {
                    enabled = false;
                }
                else
                {
                    enabled = true;
                }
                normalDeviceContainerPanel.Enabled = enabled;
                advancedDeviceContainerPanel.Enabled = enabled;
                // Brightness controls need both hardware support and no busy terminal. Unsupported
                // terminals have them disabled whatever enabled is.
                if (!Device.IsScreenBrightnessAdjustable(device))
                {
                    setDeviceDisplayLink.Enabled = false;
                    deviceDisplayTrackBar.Enabled = false;
                    changeDeviceDisplayLabel.Enabled = false;
                }
                else
                {
                    setDeviceDisplayLink.Enabled = enabled;
                    deviceDisplayTrackBar.Enabled = enabled;
                    changeDeviceDisplayLabel.Enabled = enabled;
                }
                bellContainerPanel.Enabled = enabled;
                timerContainerPanel.Enabled = enabled;
                if (enabled && Device.IsSupportTimerOn(device))
                {
                    group_TimerOn.Visible = enabled;
                }
                else
                {
                    group_TimerOn.Visible = false;
                }
                syncDatetimeIcon.Enabled = enabled;
                syncDatetimeLink.Enabled = enabled;
                shutdownDeviceLink.Enabled = enabled;
                shutdownDeviceIcon.Enabled = enabled;

                monitorPanel.Enabled = true;
                dmsDelToolStripButton.Enabled = enabled;
                dmsRefreshToolStripButton.Enabled = enabled;
                dmsEditToolStripButton.Enabled = enabled;
                dmsNewToolStripButton.Enabled = enabled;

                if (enabled && Device.IsSupportDeviceText(device))
                {
                    getDeviceTextLink.Enabled = enabled;
                    setDeviceTextLink.Enabled = enabled;
                    deviceTextTextBox.Enabled = enabled;
                    lbl_GetStandbyTitle.Enabled = enabled;
                    lbl_SetStandbyTitle.Enabled = enabled;
                    txt_StandbyTitle.Enabled = enabled;
                }
                else
                {
                    getDeviceTextLink.Enabled = false;
                    setDeviceTextLink.Enabled = false;
                    deviceTextTextBox.Enabled = false;
                    lbl_GetStandbyTitle.Enabled = false;
                    lbl_SetStandbyTitle.Enabled = false;
                    txt_StandbyTitle.Enabled = false;
                }

                // The sound type combo box is refilled with three entries: confirm-success,
                // user-defined 1 and user-defined 2. The stored soundType value then picks the
                // entry.
                if (enabled && Device.IsSupportUploadSound(device))
                {
                    lbl_SoundType.Visible = enabled;
                    cbo_SoundType.Visible = enabled;
                    lbl_UploadSound.Visible = enabled;
                    lbl_AudioInfo.Visible = enabled;
                    cbo_SoundType.Items.Clear();
                    cbo_SoundType.Items.Add(LORVIRO.Res.Labels.ComfirmSuccess);
                    cbo_SoundType.Items.Add(LORVIRO.Res.Labels.UserDefined + " 1");
                    cbo_SoundType.Items.Add(LORVIRO.Res.Labels.UserDefined + " 2");

                    // soundType maps to the entries as follows: 0 or 2 selects the confirm-success
                    // entry, 8 selects index 1 (8 - 7) and 9 selects index 2 (9 - 7). Any other
                    // value leaves the selection unchanged.
                    switch (soundType)
                    {
                        case 0:
                        case 2:
                            cbo_SoundType.SelectedIndex = 0;
                            break;
                        case 8:
                        case 9:
                            cbo_SoundType.SelectedIndex = soundType - 7;
                            break;
                        default:
                            break;
                    }
                }
                else
                {
                    lbl_SoundType.Visible = false;
                    cbo_SoundType.Visible = false;
                    lbl_UploadSound.Visible = false;
                    lbl_AudioInfo.Visible = false;
                }
            }
            else
            {
                // An offline terminal disables the status panel and both container panels. The
                // shared assignments after this branch then disable the message, bell and timer
                // panels too.
                enabled = false;
                normalDeviceStatusPanel.Enabled = enabled;
                normalDeviceContainerPanel.Enabled = enabled;
                advancedDeviceContainerPanel.Enabled = enabled;

                if (CurrentDevice.IsRS485Monitor)
                {
                    monitorPanel.Enabled = !enabled;
                }
                else
                {
                    monitorPanel.Enabled = true;
                }
            }
            // These three panels follow the final value of enabled from whichever branch ran. They
            // are disabled for offline terminals and for online ones while any terminal is busy.
            messageContainerPanel.Enabled = enabled;
            bellContainerPanel.Enabled = enabled;
            timerContainerPanel.Enabled = enabled;
            if (device.Communication==3)
            {
                qrCodePictureBox.Visible = false;
            }
            else
            {
                qrCodePictureBox.Visible = false;
            }
        }

        /// <summary>
        /// Draws str as a QR code, at error-correction level M, into a 135×135 bitmap on a white
        /// background and shows it in qrCodePictureBox.
        /// </summary>
        private void SetQRCodeImage(string str)
        {
            qrCodePictureBox.Location = new Point(12, 298);
            qrCodePictureBox.Width = qrCodePictureBox.Height = 135;

            Velvebex.QRCodeEncoder.QRCode code = new Velvebex.QRCodeEncoder.QRCode(4, Velvebex.QRCodeEncoder.QRErrorCorrectLevel.M);
            code.AddData(str);
            code.Make();
            int count = code.GetModuleCount();
            int s = 4;
            int w = qrCodePictureBox.Width;
            int h = qrCodePictureBox.Height;
            int x = 1;
            int y = 1;
            SolidBrush brush = new SolidBrush(Color.White);
            Bitmap bitmap = new Bitmap(w, h);
            Graphics g = Graphics.FromImage(bitmap);
            g.FillRectangle(brush, new Rectangle(0, 0, bitmap.Width, bitmap.Height));
            brush.Color = Color.Black;
            // Each dark module is painted as a 4×4-pixel square, offset 1 pixel from the top-left
            // corner. Row i maps to Y and column j to X. For a module count of 33 the grid ends at
            // 1 + 33 × 4 = 133 pixels, inside the 135-pixel box.
            for (int i = 0; i < count; i++)
            {
                for (int j = 0; j < count; j++)
                {
                    if (code.IsDark(i, j))
                    {
                        g.FillRectangle(brush, (j * s) + x, (i * s) + y, s, s);
                    }
                }
            }
            qrCodePictureBox.Image = bitmap;
        }

        /// <summary>
        /// Shows the bell panel and places it at (25, 31) in its container.
        /// </summary>
        private void DispalyBellPanel(Device device)
        {
            bellPanelZDC2911.Visible = true;
            bellPanelZDC2911.Location = new Point(25, 31);
        }

        /// <summary>
        /// Returns true as soon as one terminal with a number inside the operable range
        /// (OperableDeviceStartDN..OperableDeviceEndDN, inclusive) is busy. Terminals outside that
        /// range are ignored. An empty list gives false.
        /// </summary>
        private bool IsAnyDeviceBusy()
        {
            bool isBusy = false;

            foreach (var device in Device.Devices)
            {
                int dn = device.DN;
                // With a range of 1..10, a busy terminal numbered 12 is skipped and does not
                // disable any controls.
                if (dn < Guider.OperableDeviceStartDN ||
                    dn > Guider.OperableDeviceEndDN)
                    continue;
                if (device.IsBusy)
                {
                    isBusy = true;
                    break;
                }
            }
            return isBusy;
        }

        /// <summary>
        /// Menu items and the edit and refresh buttons are enabled only while no operable terminal
        /// is busy. The delete button is left enabled in every case.
        /// </summary>
        private void SetDeviceMenu(Device device)
        {
            bool enabled = !IsAnyDeviceBusy();
             refreshToolStripMenuItem.Enabled = enabled;
            operateDeviceToolStripMenuItem.Enabled = enabled;
            shutdownToolStripMenuItem.Enabled = enabled;

            dmsEditToolStripButton.Enabled = enabled;
            dmsRefreshToolStripButton.Enabled = enabled;
            dmsDelToolStripButton.Enabled = true;

            // When nothing is busy, shutdown and operate are further limited to an online selected
            // terminal, while refresh stays available so an offline terminal can be reconnected.
            if (enabled)
            {
                bool isOnline = device.IsOnline;
                shutdownToolStripMenuItem.Enabled = isOnline;
                operateDeviceToolStripMenuItem.Enabled = isOnline;
            }
        }

        /// <summary>
        /// CurrentDevice is cleared before the modal connect dialog opens. AddDeviceButton runs
        /// only after the dialog closes, so it sees any terminals added there.
        /// </summary>
        private void SearchDeviceButton_Click(object sender, EventArgs e)
        {
            CurrentDevice = null;
            ConnectForm.ShowDialog(this);
            AddDeviceButton();
        }

        /// <summary>
        /// Builds the fixed 72×72 "add device" button and the search info control, both in the
        /// search flow panel. The info control starts hidden and is only used once more than five
        /// terminals exist.
        /// </summary>
        private void CreateSearchDeviceButton()
        {
            TidyButton button = new TidyButton();
            button.Image = LORVIRO.Res.Images.DeviceSearch;
            button.Size = new Size(72, 72);
            button.Text = LORVIRO.Res.Labels.AddDevice;
            button.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            button.UseVisualStyleBackColor = true;
            button.Click += new EventHandler(SearchDeviceButton_Click);
            
            searchDeviceButtonFlowLayouPanel.Controls.Add(button);

            searchDeviceButtonInfoControl = new SearchDeviceButtonInfoControl();
            searchDeviceButtonInfoControl.Visible = false;
            searchDeviceButtonFlowLayouPanel.Controls.Add(searchDeviceButtonInfoControl);
        }

        #region MenuClick

       /// <summary>
       /// After the modal options dialog closes, the selected button is bound again so the panels
       /// show any changed settings. CurrentSelectedButton must already hold a terminal button.
       /// </summary>
       private void optionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ConnectForm.ShowDialog(this);
            DeviceClick(CurrentSelectedButton);
        }

       private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
       {
           DeviceDelete();
       }

       /// <summary>
       /// After the user confirms, the button is removed and the terminal deleted. Binding a new,
       /// empty Device then clears the panels of the deleted terminal's data.
       /// </summary>
       private void DeviceDelete()
       {
            DialogResult res = Utils.ShowDelAlertMessage();
            if (res == DialogResult.OK)
            {
                devicePanel.Controls.Remove(CurrentSelectedButton);
                CurrentDevice.Delete();
                BindDeviceControlPanel(new Device(), false);
                bool enabled = false;
                dmsDelToolStripButton.Enabled = enabled;
                dmsEditToolStripButton.Enabled = enabled;
                dmsRefreshToolStripButton.Enabled = enabled;
            }
           // The count check runs whether or not the delete was confirmed. At exactly five
           // terminals the normal button layout is rebuilt and the search info control hidden,
           // which undoes the layout used above five.
           int devicesCount=Device.Devices.Count ;
           if (devicesCount == 5)
           {
               InitDeviceButtons();
               searchDeviceButtonInfoControl.Visible = false;
           }
       }

        /// <summary>
        /// Must run on the UI thread before any single-terminal worker starts. It makes
        /// CurrentDevice, or a new empty Device if none is selected, the terminal Device.Operate
        /// works on, and records it as LastOperateDevice for the completion handler. It also marks
        /// it busy, resets the progress bar and suspends monitoring, which OperateCompleted
        /// resumes.
        /// </summary>
        private void OperateStart()
        {
            if (CurrentDevice == null)
                CurrentDevice = new Device();
            Device.SetOperateDevice(CurrentDevice);
            LastOperateDevice = CurrentDevice;
            CurrentDevice.IsBusy = true;
            deviceToolStripStatusLabel.Text = LORVIRO.Res.Labels.Working;
            deviceToolStripProgressBar.Visible = true;
            deviceToolStripProgressBar.Value = 0;
            Att.Utils.SuspendMonitor(MainGuider);
        }

        /// <summary>
        /// Ends an operation that found no terminal to work on: the status and progress bar are
        /// reset and monitoring resumes, as OperateCompleted does without a terminal's tip.
        /// </summary>
        private void NothingToOperate()
        {
            deviceToolStripStatusLabel.Text = LORVIRO.Res.Messages.OperateCompleted;
            deviceToolStripProgressBar.Visible = false;
            Att.Utils.ResumeMonitor(MainGuider);
        }

        /// <summary>
        /// Counterpart of OperateStart: restores the status bar, refreshes the tooltip of the
        /// terminal just operated, and resumes monitoring.
        /// </summary>
        private void OperateCompleted()
        {
            deviceToolStripStatusLabel.Text = LORVIRO.Res.Messages.OperateCompleted;
            deviceToolStripProgressBar.Visible = false;
            SetDeviceTip(LastOperateDevice);
            Att.Utils.ResumeMonitor(MainGuider);
        }

        /// <summary>
        /// Builds a multi-line tooltip for the terminal's button. A null device falls back to
        /// Device.OperateDevice. The label line (NUL characters removed) and the place line appear
        /// only when available.
        /// </summary>
        private void SetDeviceTip(Device device)
        {
            if (device == null)
                device = Device.OperateDevice;
            StringBuilder sb = new StringBuilder();

            if (!string.IsNullOrEmpty(device.Label))
            {
                sb.AppendFormat("{0}\n", device.Label.Replace("\0",string.Empty));
            }

            Place place = Place.GetPlace(device.PlaceId);
            if (place != null)
                sb.AppendFormat("{0}: {1}\n", LORVIRO.Res.Labels.DeviceBelongs, place.Name);

            sb.AppendFormat("{0}: {1}\n", LORVIRO.Res.Labels.NumberOfUsers, device.Status.Users);
            sb.AppendFormat("{0}: {1}\n", LORVIRO.Res.Labels.EnrollFace, device.Status.Face);
            sb.AppendFormat("{0}: {1}\n", LORVIRO.Res.Labels.NumberOfAdministrators, device.Status.Managers);
            sb.AppendFormat("{0}: {1}\n", LORVIRO.Res.Labels.NumberOfFingerprints, device.Status.Fingerprints);
            sb.AppendFormat("{0}: {1}\n", LORVIRO.Res.Labels.NumberOfCards, device.Status.Cards);
            sb.AppendFormat("{0}: {1}\n", LORVIRO.Res.Labels.NumberOfPasswords, device.Status.Passwords);
            sb.AppendFormat("{0}: {1}", LORVIRO.Res.Labels.NumberOfNewlyRecords, device.Status.NewlyAttendance);
            // AllAttendance of -1 means no total was read, so the total-records line is left out.
            // Otherwise it is appended after a newline, so the tip never ends with a blank line.
            if (device.Status.AllAttendance != -1)
            {
                sb.AppendFormat("\n{0}: {1}", LORVIRO.Res.Labels.NumberOfAllRecords, device.Status.AllAttendance);
            }

            // If no button matches the terminal, no tooltip is set and the built text is
            // discarded.
            Control control = FindDeviceButton(device);
            if (control != null)
            {
                BaseFormToolTip.SetToolTip(control, sb.ToString());
            }
        }

        /// <summary>
        /// OperateStart has set the operate terminal, so the worker only passes the argument 1 to
        /// Shutdown.
        /// </summary>
        private void shutdownToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OperateStart();
            shutdownWorker.RunWorkerAsync(1);
        }

        /// <summary>
        /// Runs on a worker thread. The shutdown result goes into e.Result as a bool.
        /// </summary>
        private void shutdownWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            if(Device.Operate.Shutdown(Convert.ToInt32(e.Argument)))
            {
                e.Result = true;
            }
            else
            {
                e.Result = false;
            }
        }

        /// <summary>
        /// The terminal is marked offline after the shutdown attempt, then status and monitoring
        /// are restored.
        /// </summary>
        private void shutdownWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            LastOperateDevice.IsOnline = false;
            OperateCompleted();
        }

        /// <summary>
        /// A plain refresh acts on the current terminal only, so the batch flag is cleared first.
        /// </summary>
        private void refreshToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BatchDeviceOperate = false;
            DeviceRefresh();
        }

        /// <summary>
        /// A refresh request made while refreshWorker is still running is dropped without notice.
        /// Otherwise OperateDevices is rebuilt and the worker started.
        /// </summary>
        private void DeviceRefresh()
        {
            if (!refreshWorker.IsBusy)
            {
                if (BatchDeviceOperate)
                {
                    OperateDevices.Clear();
                    List<Device> Devices = Device.Devices;
                    foreach (var device in Devices)
                    {
                        int dn = device.DN;
                        // Batch mode collects offline terminals in the operable DN range. They are
                        // taken from the chosen place, or from every place when the place ID is
                        // "-1". Terminals already online are not reconnected.
                        if (dn < Guider.OperableDeviceStartDN ||
                            dn > Guider.OperableDeviceEndDN)
                            continue;
                        if (device.PlaceId == CurrentBatchDeviceOperatePlaceId ||
                            CurrentBatchDeviceOperatePlaceId == "-1")

                            if (!device.IsOnline)
                                OperateDevices.Add(device);
                    }
                }
                else
                {
                    OperateDevices.Clear();
                    OperateDevices.Add(CurrentDevice);
                }

                refreshWorker.RunWorkerAsync();
            }
        }

        //Refresh Device Info Event Handlers

        private void refreshWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // LockSafe serialises this loop against other holders of the lock. For each terminal
            // it makes that terminal the operate target, tries to open it, reads model and status,
            // and reports progress.
            lock(LockSafe)
            { 
                // count is a float so that preIndex / count gives a fraction. With 4 terminals,
                // the second success reports (int)(2 / 4 × 100) = 50.
                float count = OperateDevices.Count;
                int preIndex = 0;

                foreach (var device in OperateDevices)
                {
                    CurrentDevice = device;
                    LastOperateDevice = device;
                    Device.SetOperateDevice(CurrentDevice);
                    // Progress values -1 and -2 are not percentages. -1 is sent with an empty
                    // string before each terminal, and -2 with that terminal's result text after
                    // it.
                    refreshWorker.ReportProgress(-1, string.Empty);
                    e.Result = false;
                    bool result=false;
                    try
                    {
                        // Opening is tried up to twice, and the loop stops at the first success.
                        int n = 2;
                        while (n > 0)
                        {
                            n--;
                            result =Device.Operate.OpenDevice();
                            if(result)
                            {
                                break;
                            }
                        }
                       
                    }
                    catch
                    {
                        // If opening throws, the connection is closed and the terminal marked
                        // offline and not busy. The operate target is then cleared. result stays
                        // false, so the read step below is skipped.
                        if (Device.Operate != null)
                        {
                            Device.Operate.CloseDevice();
                            Device.OperateDevice.IsOnline = false;
                            Device.OperateDevice.IsBusy = false;
                        }
                        Device.SetOperateDevice(null);
                    }

                    if (result)
                    {
                        string model = string.Empty;
                        // Reads model and status from the open terminal and copies the status into
                        // Device.OperateDevice.Status. The connection is closed before the next
                        // terminal. e.Result ends as true once the read finishes.
                        e.Result = Device.Operate.GetProductCode(ref model, true);
                        Device.OperateDevice.Model = model;
                        Status s = Device.Operate.GetStatusO();
                        Att.Utils.Convert(Device.OperateDevice.Status, s);
                        Device.Operate.CloseDevice();

                        e.Result = true;
                        preIndex++;
                        string message = string.Format("{0}:{1} #{2}", LORVIRO.Res.Labels.Working, LORVIRO.Res.Labels.ConnectDevice, LastOperateDevice.DN);
                        refreshWorker.ReportProgress((int)(preIndex / count * 100), message);
                    }

                    refreshWorker.ReportProgress(-2, e.Result.ToString());
                    // Waits one second between terminals in a batch. A single refresh does not
                    // wait.
                    if (count > 1)
                        Thread.Sleep(1000);
                }
            }
        }

        /// <summary>
        /// For a single refresh the worker's bool result becomes the terminal's online state,
        /// before status and monitoring are restored and the panels rebound. A batch refresh never
        /// touches IsOnline here. It instead reselects the terminals of the chosen place, or all
        /// terminals when the place ID is "-1".
        /// </summary>
        private void refreshWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (!BatchDeviceOperate)
            {
                bool isOnline = Convert.ToBoolean(e.Result);
                LastOperateDevice.IsOnline = isOnline;

                OperateCompleted();
                BindDeviceControlPanel(LastOperateDevice, false);
            }

            //refresh status
            if (BatchDeviceOperate)
            {
                if (!CurrentBatchDeviceOperatePlaceId.Equals("-1"))
                {
                    SelectDeviceByPlaceID();
                }
                else
                {
                    selectAllDeviceToolStripMenuItem_Click(selectAllDeviceToolStripMenuItem, new EventArgs());
                }                
            }
        }
        //Refresh Device Info Event Handlers end

        private void setDeviceDateTimeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // OperateStart sets the operate terminal before the worker runs SetDateTime(false) on
            // it.
            OperateStart();
            setDeviceDateTimeWorker.RunWorkerAsync();
        }

        //Set DateTime Event Handlers
        private void setDeviceDateTimeWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            if(Device.Operate.SetDateTime(false))
            {
                e.Result = true;
            }
            else
            {
                e.Result = false;
            }
        }

        private void setDeviceDateTimeWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The date-time result is also used as the terminal's online state, so a failed set
            // marks it offline.
            bool isOk = Convert.ToBoolean(e.Result);
            LastOperateDevice.IsOnline = isOk;
            OperateCompleted();
        }
        //Set DateTime Event Handlers end

        private void getEnrollToolStripMenuItem_Click(object sender, EventArgs e)
        {           
            // This path does not call OperateStart. It suspends monitoring itself and gets its
            // terminal list from GetBatchOperateDevices.
            deviceToolStripStatusLabel.Text = LORVIRO.Res.Labels.Working;
            deviceToolStripProgressBar.Visible = true;
            deviceToolStripProgressBar.Value = 0;
            Att.Utils.SuspendMonitor(MainGuider);

            OperateDevices = GetBatchOperateDevices();

            // When that list is empty, NothingToOperate resets the status bar and resumes
            // monitoring. Otherwise the log view is cleared and getEnrollWorker started.
            if (OperateDevices.Count > 0)
            {
                ClearLogView();
                getEnrollWorker.RunWorkerAsync();
            }
            else
                NothingToOperate();
        }
        #endregion MenuClick
    }
}
