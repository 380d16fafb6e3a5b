/*
 * Lets the user edit one device's connection settings (serial, TCP/IP, USB or P2P), copies them
 * into a Device, and searches for the device on a background worker. Load fills the port and place
 * lists and shows the device's stored values; the communication index picks which panel is shown.
 * Search validates and copies the controls into currentDevice, hands it to Device.SetOperateDevice
 * and runs searchDeviceWorker. The completion handler marks the device online or offline; on
 * success it saves and closes through Return. currentDevice, DeviceSaved, CurrentDN and
 * DeviceCreateDate are shared between the search and completion steps.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using LORVIRO.Controls;
using System.ComponentModel;
using LORVIRO.Entity;
using DorroFen;
using LORVIRO.Att;
using System.Net;
using Device = LORVIRO.Entity.Device;
using Riss.Devices;
using Microsoft.Win32;
using LORVIRO.Properties;

namespace LORVIRO.DeviceForms
{
    public partial class DeviceConnectForm : LorviroForm
    {

        /// <summary>
        /// Set true by SaveDevice and reset by SetCurrentDeviceInfo; the completion handler uses it
        /// to choose which Device object gets the online flag.
        /// </summary>
        private bool DeviceSaved = false;

        /// <summary>
        /// DN snapshot from the last successful SetCurrentDeviceInfo, shown in the connect success
        /// or failure message.
        /// </summary>
        private int CurrentDN = 1;

        public Device CurrentDevice
        {
            get
            {
                return currentDevice;
            }
        }

        /// <summary>
        /// If still null when the form loads, BindDeviceCommunicationInfo creates a new device in
        /// it.
        /// </summary>
        Device currentDevice;

        /// <summary>
        /// Creation date used as the key for Device.GetDevice once the device has been saved.
        /// </summary>
        private DateTime DeviceCreateDate;

        public DeviceConnectForm()
        {
            InitializeComponent();
            // P2P becomes index 3 after the designer's three items; that index is stored as
            // Device.Communication and checked as 3 throughout, so the item order must not change.
            communicateComboBox.Items.Add("P2P");
            Translate();
        }

        /// <summary>
        /// Replaces the designer captions with resource strings; SetCommunicationType later
        /// overwrites the IP port and address labels depending on the mode.
        /// </summary>
        protected override void Translate()
        {
            base.Translate();
            this.Text = LORVIRO.Res.Labels.ConnectDeviceTipText;
            searchButton.Text = LORVIRO.Res.Labels.Search;
            returnButton.Text = LORVIRO.Res.Labels.Return;
            communicationLabel.Text = LORVIRO.Res.Labels.Communication;
            DNLabel.Text = LORVIRO.Res.Labels.DN;
            COMPortLabel.Text = LORVIRO.Res.Labels.COMPort;
            baudrateLabel.Text = LORVIRO.Res.Labels.Baudrate;
            communicationPasswordLabel.Text = LORVIRO.Res.Labels.CommunicationPassword;
            IPAddressLabel.Text = LORVIRO.Res.Labels.IPAddress;
            IPPortLabel.Text = LORVIRO.Res.Labels.IPPort;
            placeIdLabel.Text = LORVIRO.Res.Labels.DeviceBelongs;
        }

        /// <summary>
        /// The dialog is ended through DialogResult, which hides it without disposing it, so the
        /// caller can still read CurrentDevice; under Mono, Hide() alone leaves the owner disabled.
        /// </summary>
        private void Return()
        {
            // Saving first persists the settings; SaveDevice skips the save when the device has
            // errors or is new and never searched.
            SaveDevice();
            this.DialogResult = DialogResult.Cancel;
        }

        private void SaveDevice()
        {
            if (CurrentDevice.Err.Count > 0)
            {
                //do nothing;
            }
            else
            {
                //只进行了修改操作，并未点击搜索
                if (CurrentDevice.IsNew && !CurrentDevice.TrySearch)
                {
                    // A new device that was never searched is not persisted, so cancelling a fresh
                    // dialog adds nothing.
                    return;
                }
                CurrentDevice.Save();
                this.DeviceSaved = true;
            }
        }

        private void ShowPlaceSettings()
        {
            // Shown modally; the place list is rebound afterwards so added or renamed places
            // appear in the combo.
            PlaceForm form = new PlaceForm();
            form.ShowDialog();
            this.BindPlaceList();
        }

        private void BindPlaceList()
        {
            Utils.BindPlace(placeIdComboBox, false);
        }

        /// <summary>
        /// Index 0 shows the serial panel, 1 the TCP panel, 2 (USB) no panel, and 3 reuses the TCP
        /// panel for P2P. Cases 1 and 3 both rewrite the shared address box, so switching mode
        /// replaces its text with the IP address or the serial number.
        /// </summary>
        private void SetCommunicationType(int type)
        {
            switch (type)
            {
                case 0:
                    comPanel.Visible = true;
                    tcpPanel.Visible = false;
                    break;
                case 1:
                    comPanel.Visible = false;
                    tcpPanel.Visible = true;
                    IPPortLabel.Text = LORVIRO.Res.Labels.IPPort;
                    IPPortLabel.Visible = true;
                    ipPortNumericUpDown.Visible = true;
                    p2pServerIpComboBox.Visible = false;
                    IPAddressLabel.Text = LORVIRO.Res.Labels.IPAddress;
                    ipAddressTextBox.Text = CurrentDevice.IpAddress;
                    break;
                case 2:
                    comPanel.Visible = false;
                    tcpPanel.Visible = false;
                    break;
                case 3:
                    comPanel.Visible = false;
                    tcpPanel.Visible = true;
                    IPPortLabel.Text = LORVIRO.Res.Labels.P2pServer;
                    IPPortLabel.Visible = true;
                    // The server combo is moved onto the port box's position so it takes that row
                    // while the port box is hidden.
                    p2pServerIpComboBox.Location = ipPortNumericUpDown.Location;
                    ipPortNumericUpDown.Visible = false;
                    p2pServerIpComboBox.Visible = true;
                    IPAddressLabel.Text = "P2P";
                    ipAddressTextBox.Text = CurrentDevice.SN;

                    // Selects the saved server address. If it is not listed, it is inserted at the
                    // top, so later calls find it and do not insert it again. The selection fires
                    // p2pServerIpComboBox_SelectedIndexChanged, which writes nothing because the
                    // text already matches the setting.
                    bool exist = false;
                    for (int i = 0; i < p2pServerIpComboBox.Items.Count; i++)
                    {
                        if (p2pServerIpComboBox.Items[i].ToString().Equals(SysSettings.Instance.P2pServerIpAddress))
                        {
                            p2pServerIpComboBox.SelectedIndex = i;
                            exist = true;
                            break;
                        }
                    }
                    if (!exist)
                    {
                        p2pServerIpComboBox.Items.Insert(0, SysSettings.Instance.P2pServerIpAddress);
                        p2pServerIpComboBox.SelectedIndex = 0;
                    }

                    break;
            }
        }

        private void BindComPortList()
        {
            // Each value under this Windows key holds a port name such as COM3; when the key is
            // missing, the combo is left unchanged.
            RegistryKey serCommKey = Registry.LocalMachine.OpenSubKey("Hardware\\DeviceMap\\SerialComm");
            if (serCommKey != null)
            {
                string[] serialPorts = serCommKey.GetValueNames();
                // Cleared before refilling so a second load does not duplicate ports.
                this.comPortComboBox.Items.Clear();
                foreach (string serialPort in serialPorts)
                {
                    string valueString = (string)serCommKey.GetValue(serialPort);

                    if (!string.IsNullOrEmpty(valueString))
                        this.comPortComboBox.Items.Add(valueString);
                }
            }
        }

        /// <summary>
        /// 绑定机器的通信信息
        /// </summary>
        private void BindDeviceCommunicationInfo()
        {
            if (currentDevice == null)
            {
                currentDevice = new Device();
                currentDevice.IsNew = true;
                currentDevice.CreateDate = DateTime.Now;
                try
                {
                    IPAddress ip = Utils.GetLocalIpAddress();
                    string ipStr = ip.ToString();
                    ipStr = ipStr.Substring(0, ipStr.LastIndexOf('.'));
                    currentDevice.IpAddress = ipStr + ".225";
                }
                catch
                {
                    currentDevice.IpAddress = "192.168.1.225";
                }
            }

            if (currentDevice.IsNew)
                currentDevice.DN = Device.NextDN();
            // The value is set while the designer range 1..9999 still applies; narrowing Minimum
            // and Maximum afterwards clamps it into the operable range.
            dnNumericUpDown.Value = currentDevice.DN;
            dnNumericUpDown.Minimum = Guider.OperableDeviceStartDN;
            dnNumericUpDown.Maximum = Guider.OperableDeviceEndDN;

            // Setting the index raises SelectedIndexChanged only when it changes, so the explicit
            // call below makes the panels match in every case.
            communicateComboBox.SelectedIndex = currentDevice.Communication;
            SetCommunicationType(currentDevice.Communication);

            this.baudrateComboBox.SelectedItem = currentDevice.Baudrate.ToString();
            this.comPortComboBox.SelectedItem = "COM" + currentDevice.ComPort;
            // In P2P mode the box already holds the serial number from SetCommunicationType and
            // must not be replaced with the IP.
            if (currentDevice.Communication != 3) this.ipAddressTextBox.Text = currentDevice.IpAddress;
            this.ipPortNumericUpDown.Value = currentDevice.IpPort;
            this.passwordNumericUpDown.Value = currentDevice.Password;
            Utils.SetPlaceSelectedValue(placeIdComboBox, currentDevice.PlaceId);
        }

        private void SearchDevice()
        {
            // Validation errors stop here before the button switches to busy.
            if (!SetCurrentDeviceInfo()) return;
            this.searchButton.Image = Res.Images.Busy;
            // Changing the text away from Search makes searchButton_Click ignore clicks until the
            // worker completes, so RunWorkerAsync is never called while it is busy.
            searchButton.Text = LORVIRO.Res.Labels.Working;
            BaseFormToolTip.SetToolTip(searchButton, LORVIRO.Res.Labels.Working);

            Device.SetOperateDevice(CurrentDevice);
            this.searchDeviceWorker.RunWorkerAsync();
            // Marks the search as tried so SaveDevice will persist a new device.
            CurrentDevice.TrySearch = true;
        }

        /// <summary>
        /// 保存通信参数到内存
        /// </summary>
        private Boolean SetCurrentDeviceInfo()
        {

            // Cleared so the error check below reflects only this pass.
            currentDevice.ClearErr();

            // Must run before the assignments below, which would otherwise make the device and the
            // controls always equal.
            bool changed = DChanged(CurrentDevice);//表示通信参数有修改

            //如果通信参数有修改，则清除设备型号信息，然后再重新加载型号
            if (changed)
            {
                currentDevice.Model = string.Empty;
            }

            currentDevice.Baudrate = Convert.ToInt32(baudrateComboBox.SelectedItem);
            currentDevice.Communication = communicateComboBox.SelectedIndex;
            // In P2P mode the address box holds the serial number, stored trimmed and upper-cased.
            if (CurrentDevice.Communication == 3) CurrentDevice.SN = ipAddressTextBox.Text.Trim().ToUpper();
            int comInt = 1;
            if (comPortComboBox.Items.Count > 0 && comPortComboBox.SelectedItem != null)
            {
                // Strips the prefix, e.g. COM3 gives 3; with no ports or no selection the port
                // stays 1, and USB (index 2) stores 0.
                string com = comPortComboBox.SelectedItem.ToString().Replace("COM", string.Empty);
                if (!string.IsNullOrEmpty(com))
                {
                    comInt = Convert.ToInt32(com);
                }
            }
            if (currentDevice.Communication == 2)
            {
                currentDevice.ComPort = 0;
            }
            else
            {
                currentDevice.ComPort = comInt;
            }
            currentDevice.DN = (int)dnNumericUpDown.Value;
            // IP address and port are copied only in TCP mode, so other modes keep the previously
            // stored values.
            if (CurrentDevice.Communication == 1)
            {
                CurrentDevice.IpAddress = ipAddressTextBox.Text.Trim();
                CurrentDevice.IpPort = (int)ipPortNumericUpDown.Value;
            }
            currentDevice.Password = (int)passwordNumericUpDown.Value;
            currentDevice.Use = 0;

            int placeIndex = placeIdComboBox.SelectedIndex;
            // The combo index is used directly in Place.Places, so the combo must list places in
            // the same order.
            if (placeIndex != -1) CurrentDevice.PlaceId = Place.Places[placeIndex].ID;

            if (CurrentDevice.Err.Count > 0)
            {
                Utils.ShowMessage(CurrentDevice.Err[0], MessageBoxIcon.Error);
                return false;
            }
            // Snapshots read by the completion handler after the worker finishes.
            CurrentDN = currentDevice.DN;
            DeviceCreateDate = currentDevice.CreateDate;
            DeviceSaved = false;
            return true;
        }

        private bool DChanged(Device device)
        {
            bool changed = false;
            // True when baudrate, mode, DN, address text or port differs from the controls, or
            // when the password differs; e.g. stored port 5005 with the control at 5006 gives
            // true.
            if (!(currentDevice.Baudrate == Convert.ToInt32(baudrateComboBox.SelectedItem) &&
                        currentDevice.Communication == communicateComboBox.SelectedIndex &&
                        currentDevice.DN == (int)dnNumericUpDown.Value &&
                        currentDevice.IpAddress == ipAddressTextBox.Text.Trim() &&
                        currentDevice.IpPort == (int)ipPortNumericUpDown.Value) ||
                        currentDevice.Password != (int)passwordNumericUpDown.Value)
            {
                changed = true;
            }
            return changed;
        }

        private void returnButton_Click(object sender, EventArgs e)
        {
            Return();
        }

        private void placeButton_Click(object sender, EventArgs e)
        {
            ShowPlaceSettings();
        }

        private void passwordNumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            // Values above 65535 are only flagged red; the control still accepts up to 99999999.
            if (passwordNumericUpDown.Value > 65535)
            {
                passwordNumericUpDown.BackColor = Color.Red;
            }
            else
            {
                passwordNumericUpDown.BackColor = SystemColors.Window;
            }
        }

        private void communicateComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetCommunicationType(communicateComboBox.SelectedIndex);
        }

        private void DeviceConnectForm_Load(object sender, EventArgs e)
        {
            BindComPortList();
            BindPlaceList();
            BindDeviceCommunicationInfo();
        }

        private void searchButton_Click(object sender, EventArgs e)
        {
            if (searchButton.Text.Equals(LORVIRO.Res.Labels.Search))
            {
                SearchDevice();
            }
        }

        private void searchDeviceWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs off the UI thread and touches only Device objects, never controls.
            currentDevice.IsBusy = true;
            int tryCounts = 2;
            // At most two open attempts; if both fail, Result stays false.
            while (tryCounts > 0)
            {
                tryCounts--;
                e.Result = false;
                if (Device.Operate.OpenDevice())
                {
                    string model = string.Empty;
                    // Result is overwritten with true below, so any successful open reports
                    // success whatever the product-code call returns.
                    e.Result = Device.Operate.GetProductCode(ref model, true);
                    Device.OperateDevice.Model = model;

                    Status s = Device.Operate.GetStatusO();
                    Att.Utils.Convert(Device.OperateDevice.Status, s);

                    Device.Operate.CloseDevice();
                    e.Result = true;
                    return;
                }
            }
        }

        private void searchDeviceWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            this.searchButton.Image = Res.Images.Search;
            searchButton.Text = LORVIRO.Res.Labels.Search;
            BaseFormToolTip.SetToolTip(searchButton, LORVIRO.Res.Labels.Search);
            // An exception in DoWork sets Error; the short-circuit avoids reading Result, which
            // would throw in that case.
            if (e.Error == null && (Boolean)e.Result)
            {
                // True only if the dialog was already closed through Return while the search ran;
                // the saved device is then looked up by its creation date.
                if (this.DeviceSaved)
                {
                    Device.GetDevice(this.DeviceCreateDate).IsOnline = true;
                }
                else
                {
                    CurrentDevice.IsOnline = true;
                }
                Utils.ShowMessage(string.Format(LORVIRO.Res.Messages.DeviceConnectSuccess, CurrentDN), MessageBoxIcon.Information);
                // On success the device is saved and the dialog closes; on failure it stays open
                // for another try.
                Return();
            }
            else
            {
                if (this.DeviceSaved)
                {
                    Device.GetDevice(this.DeviceCreateDate).IsOnline = false;
                }
                else
                {
                    CurrentDevice.IsOnline = false;
                }
                Utils.ShowMessage(string.Format(LORVIRO.Res.Messages.DeviceConnectFailure, CurrentDN), MessageBoxIcon.Information);
            }
            // Refreshes the controls from the device after the search.
            BindDeviceCommunicationInfo();
        }

        private void p2pServerIpComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Persists and applies the server only when it differs, so reselecting the same entry
            // writes nothing.
            if (SysSettings.Instance.P2pServerIpAddress != p2pServerIpComboBox.Text)
            {
                SysSettings.Instance.P2pServerIpAddress = p2pServerIpComboBox.Text;
                SysSettings.Instance.Save();
                P2pUtils.SetP2pServerIpAddress(SysSettings.Instance.P2pServerIpAddress);
            }
        }
    }
}
