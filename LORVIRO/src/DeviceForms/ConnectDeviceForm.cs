/*
 * Lets the user set a device's place, device number, link type, link settings and password, then
 * test the connection on a background worker. The Load handler fills the COM port and place lists
 * and then binds the owner's current device, creating a new one if it has none. Search copies the
 * controls into that device, points Device at it and runs the worker. The worker tries to open the
 * device and read its model and status. The completion handler marks the device online or offline,
 * reports the result and rebinds; on success it saves and closes the dialog through the same path
 * as the Return button.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using LORVIRO.Att;
using LORVIRO.Entity;
using LORVIRO.Res;

namespace LORVIRO.DeviceForms
{
    public partial class ConnectDeviceForm : LORVIRO.LorviroForm
    {
        /// <summary>
        /// Creation date of the device captured at the last successful SetCurrentDeviceInfo; used
        /// to look the device up with Device.GetDevice once it has been saved.
        /// </summary>
        private DateTime DeviceCreateDate;
        /// <summary>
        /// Device number captured with DeviceCreateDate, shown in the success and failure messages.
        /// </summary>
        private int CurrentDN = 1;
        /// <summary>
        /// Set by SaveDevice and cleared by each SetCurrentDeviceInfo; tells the completion handler
        /// whether to reach the device through Device.GetDevice or through CurrentDevice.
        /// </summary>
        private bool DeviceSaved = false;

        public ConnectDeviceForm()
        {
            InitializeComponent();
            
            // Appended after the designer's three items, so P2P has index 3, the value
            // SetCommunicationType and SetCurrentDeviceInfo treat as P2P.
            communicateComboBox.Items.Add("P2P");
            
            // Replaces the designer's fixed captions with the Labels resource texts.
            Translate();
        }

        protected override void Translate()
        {
            // Base captions are applied first so this form's own texts are set last.
            base.Translate();
            this.Text = Labels.ConnectDeviceTipText;
            searchButton.Text = Labels.Search;
            returnButton.Text = Labels.Return;
            communicationLabel.Text = Labels.Communication;
            DNLabel.Text = Labels.DN;
            COMPortLabel.Text = Labels.COMPort;
            baudrateLabel.Text = Labels.Baudrate;
            communicationPasswordLabel.Text = Labels.CommunicationPassword;
            IPAddressLabel.Text = Labels.IPAddress;
            IPPortLabel.Text = Labels.IPPort;
            placeIdLabel.Text = Labels.DeviceBelongs;

        }

        /// <summary>
        /// 当前设备
        /// </summary>
        private Device CurrentDevice
        {
            // The owner must be a DeviceForm or a DeviceUserOperationForm; any other owner makes
            // the else-branch cast null, and reading CurrentDevice then throws.
            get
            {
                if (Owner is DeviceForm)
                {
                    return (Owner as DeviceForm).CurrentDevice;
                }
                else
                {
                    return (Owner as LORVIRO.UserForms.DeviceUserOperationForm).CurrentDevice;
                }
                
            }
            set
            {
                // Writes through to the owner, so a device created here stays with the owner after
                // this dialog closes.
                if (Owner is DeviceForm)
                {
                    (Owner as DeviceForm).CurrentDevice = value;
                }
                else
                {
                    (Owner as LORVIRO.UserForms.DeviceUserOperationForm).CurrentDevice = value;
                }
            }
        }

        #region Events

        private void returnButton_Click(object sender, EventArgs e)
        {
            Retrun();   
        }

        private void Retrun()
        {
            // Saves before closing; SaveDevice decides whether anything is actually written.
            SaveDevice();

            // Ending the dialog through DialogResult keeps the instance, and Load does not run
            // again if it is shown later; under Mono, Hide() alone leaves the owner disabled.
            DialogResult = DialogResult.Cancel;
        }

        private void BindDeviceCommunicationInfo()
        {
            // With no current device, a new one is created with a default address on the local
            // subnet: for a local address a.b.c.d the text up to the last dot is kept, giving
            // a.b.c.225.
            if (CurrentDevice == null)
            {
                CurrentDevice = new Device();
                CurrentDevice.IsNew = true;
                CurrentDevice.CreateDate = DateTime.Now;

                try
                {
                    System.Net.IPAddress ip = Utils.GetLocalIpAddress();
                    string ipStr = ip.ToString();
                    ipStr = ipStr.Substring(0, ipStr.LastIndexOf('.'));
                    CurrentDevice.IpAddress = ipStr + ".225";
                }
                catch
                {
                    // Any failure while finding or parsing the local address falls back to this
                    // fixed default.
                    CurrentDevice.IpAddress = "192.168.1.225";
                }
            }

            if (CurrentDevice.IsNew)
            {
                // A new device is given the next free device number each time it is bound,
                // including after a failed search.
                CurrentDevice.DN = Device.NextDN();
            }

            // The number is checked against the spinner's current Maximum, which is 9999 from the
            // designer on the first load; on failure the message is shown and none of the controls
            // below are filled.
            if (CurrentDevice.DN > dnNumericUpDown.Maximum)
            {
                Utils.ShowMessage(Messages.MaxDN,
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            dnNumericUpDown.Value = CurrentDevice.DN;
            // The range is narrowed to the operable numbers only after Value has been set.
            dnNumericUpDown.Minimum = LORVIRO.Guider.OperableDeviceStartDN;
            dnNumericUpDown.Maximum = LORVIRO.Guider.OperableDeviceEndDN;
            // Setting SelectedIndex raises SelectedIndexChanged, which lays out the panels; the
            // explicit call below repeats that for the current type.
            communicateComboBox.SelectedIndex = CurrentDevice.Communication;
            SetCommunicationType(CurrentDevice.Communication);
            baudrateComboBox.SelectedItem = CurrentDevice.Baudrate.ToString();
            // Ports are stored as numbers and listed as names, so port 3 selects "COM3"; a name
            // not in the list leaves no selection.
            comPortComboBox.SelectedItem = "COM" + CurrentDevice.ComPort.ToString();
            // For P2P (3) the address box shows the device SN instead of an IP address.
            if (CurrentDevice.Communication == 3)
                ipAddressTextBox.Text = CurrentDevice.SN;
            else
                ipAddressTextBox.Text = CurrentDevice.IpAddress;
            ipPortNumericUpDown.Value = CurrentDevice.IpPort;

            passwordNumericUpDown.Value = CurrentDevice.Password;
            Att.Utils.SetPlaceSelectedValue(placeIdComboBox, CurrentDevice.PlaceId);
        }

        private void BindComPortList()
        {
            // Each value under this registry key holds a serial port name, which becomes one list
            // entry.
            Microsoft.Win32.RegistryKey key =
            Microsoft.Win32.Registry.LocalMachine.OpenSubKey("Hardware\\DeviceMap\\SerialComm");
            // With no key the list is left as it is.
            if (key != null)
            {
                string[] ss = key.GetValueNames();
                comPortComboBox.Items.Clear();
                foreach (string item in ss)
                {
                    string s = (string)key.GetValue(item);
                    if (string.IsNullOrEmpty(s)) continue;
                    comPortComboBox.Items.Add(s);
                }
            }
        }

        /// <summary>
        /// 受 工作者线程(searchDeviceWorker)的影响
        /// </summary>
        private void SetCommunicationType(int type)
        {
            // Types follow communicateComboBox: 0 serial, 1 TCP/IP, 2 USB, 3 P2P; any other value
            // changes nothing.
            if (type == 0)
            {
                comPanel.Visible = true;
                tcpPanel.Visible = false;
            }
            else if (type == 1)
            {
                comPanel.Visible = false;
                tcpPanel.Visible = true;
                IPPortLabel.Text = Labels.IPPort;
                IPPortLabel.Visible = true;
                ipPortNumericUpDown.Visible = true;

                p2pServerIpComboBox.Visible = false; 

                IPAddressLabel.Text = Labels.IPAddress;
                // Switching to TCP/IP reloads the saved address, discarding text typed into the
                // box.
                ipAddressTextBox.Text = CurrentDevice.IpAddress;
            }
            else if (type == 2)
            {
                comPanel.Visible = false;
                tcpPanel.Visible = false;
            }
            else if (type == 3)
            {
                comPanel.Visible = false;
                tcpPanel.Visible = true;
                IPPortLabel.Text = Labels.P2pServer;
                IPPortLabel.Visible = true;
                // The server list takes the port spinner's place, and the port label is
                // re-captioned as the server label.
                p2pServerIpComboBox.Location = ipPortNumericUpDown.Location;
                ipPortNumericUpDown.Visible = false;
                p2pServerIpComboBox.Visible = true;

                IPAddressLabel.Text = "P2P";
                ipAddressTextBox.Text = CurrentDevice.SN;

                bool found = false;
                for (int i = 0; i < p2pServerIpComboBox.Items.Count; i++)
                {
                    if (p2pServerIpComboBox.Items[i].ToString().Equals(SysSettings.Instance.P2pServerIpAddress))
                    {
                        // Selecting the saved server raises
                        // p2pServerIpComboBox_SelectedIndexChanged, but the text then equals the
                        // setting, so nothing is saved again.
                        p2pServerIpComboBox.SelectedIndex = i;
                        found = true;
                        break;
                    }
                }
                
                if(!found)
                {
                    // A saved server that is not in the list is inserted at the top, so the next
                    // call finds it instead of inserting it again.
                    p2pServerIpComboBox.Items.Insert(0, SysSettings.Instance.P2pServerIpAddress);
                    p2pServerIpComboBox.SelectedIndex = 0;
                }
            }
        }

        private void communicateComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The designer also wires placeIdComboBox to this handler; a new place must not reset
            // the address typed for the current link, so only a link change re-lays the panel.
            if (sender == placeIdComboBox) return;
            SetCommunicationType(communicateComboBox.SelectedIndex);
        }

        private void ConnectDeviceForm_Load(object sender, EventArgs e)
        {
            // The order matters: the port and place lists must be filled before
            // BindDeviceCommunicationInfo selects items in them.
            BindComPortList();
            BindPlaceList();
            BindDeviceCommunicationInfo();
        }

        private void searchButton_Click(object sender, EventArgs e)
        {
            // During a search the caption is Labels.Working, so clicks (or Enter, since this is
            // the AcceptButton) cannot start the worker again while it is running.
            if (searchButton.Text.Equals(Labels.Search))
            {
                SearchDevice();
            }
        }

        private void SearchDevice()
        {
            // Stops before touching the worker if the form's values leave errors on the device.
            if (!SetCurrentDeviceInfo()) return;

            searchButton.Image = Images.Busy;
            searchButton.Text = Labels.Working;
            BaseFormToolTip.SetToolTip(searchButton, Labels.Working);

            // The worker thread works on Device.Operate and Device.OperateDevice, so the device
            // has to be handed over before the run starts.
            Device.SetOperateDevice(CurrentDevice);
            searchDeviceWorker.RunWorkerAsync();
            // Marks that a connection was tried, which lets SaveDevice store a new device.
            CurrentDevice.TrySearch = true;
        }

        private void searchDeviceWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on the worker thread; an exception here reaches the completion handler as
            // e.Error.
            CurrentDevice.IsBusy = true;
            
            // Up to two open attempts; Result stays false if both fail.
            int n = 2;
            while (n > 0)
            {
                n--;
                e.Result = false;
                if (Device.Operate.OpenDevice())
                {
                    string model = string.Empty;
                    e.Result = Device.Operate.GetProductCode(ref model, true);
                    // The model and status read from the device are copied onto
                    // Device.OperateDevice before it is closed.
                    Device.OperateDevice.Model = model;
                    DorroFen.Status st = Device.Operate.GetStatusO();
                    LORVIRO.Att.Utils.Convert(Device.OperateDevice.Status, st);
                    Device.Operate.CloseDevice();
                    e.Result = true;
                    return;
                }
            }
        }

        private void searchDeviceWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            
            searchButton.Image = Images.Search;
            searchButton.Text = Labels.Search;
            BaseFormToolTip.SetToolTip(searchButton, Labels.Search);

            // Success needs both no exception and a true result.
            if (e.Error == null && Convert.ToBoolean(e.Result))
            {
                // Once saved, the device is found again by its creation date; before saving,
                // CurrentDevice is updated directly.
                if (DeviceSaved)
                {
                    Device.GetDevice(DeviceCreateDate).IsOnline = true;
                }
                else
                {
                    CurrentDevice.IsOnline = true;
                }

                Utils.ShowMessage(string.Format(Messages.DeviceConnectSuccess, CurrentDN),
                    MessageBoxIcon.Asterisk);

                // On success the device is saved and the dialog closes, as with Return.
                Retrun();
            }
            else
            {
                if (DeviceSaved)
                {
                    Device.GetDevice(DeviceCreateDate).IsOnline = false;
                }
                else
                {
                    CurrentDevice.IsOnline = false;
                }
                Utils.ShowMessage(string.Format(Messages.DeviceConnectFailure, CurrentDN),
                    MessageBoxIcon.Asterisk);
            }

            // Rebinding reloads the controls from the device, which for a new device also draws a
            // fresh device number.
            BindDeviceCommunicationInfo();
        }

        /// <summary>
        /// 设备信息：波特率，通讯方式，设备号，IP地址，端口，通讯密码
        /// </summary>
        private bool DChanged(Device device)
        {
            bool opt = false;
            // Any difference in baud rate, link type, device number, address or port, or a
            // different password, counts as a change; a missing baud rate selection reads as 0.
            if (!(CurrentDevice.Baudrate == Convert.ToInt32(baudrateComboBox.SelectedItem)
                && CurrentDevice.Communication == communicateComboBox.SelectedIndex
                && CurrentDevice.DN == (int)dnNumericUpDown.Value
                && CurrentDevice.IpAddress == ipAddressTextBox.Text.Trim()
                && CurrentDevice.IpPort == (int)ipPortNumericUpDown.Value)
                || CurrentDevice.Password != (int)passwordNumericUpDown.Value)
            {
                opt = true;
            }

            return opt;
        }

        private bool SetCurrentDeviceInfo()
        {
            // Err is cleared first and checked only after all the assignments below, so just the
            // messages raised in this pass can block the search; the first one is shown.
            CurrentDevice.ClearErr();

            bool optChanged = DChanged(CurrentDevice);
            // A changed setting clears the stored model.
            if (optChanged) CurrentDevice.Model = string.Empty;

            CurrentDevice.Baudrate = Convert.ToInt32(baudrateComboBox.SelectedItem);
            CurrentDevice.Communication = communicateComboBox.SelectedIndex;
            if (CurrentDevice.Communication == 3)
                CurrentDevice.SN = ipAddressTextBox.Text.Trim().ToUpper();
           
            int cp = 1;
            if (comPortComboBox.Items.Count > 0 && comPortComboBox.SelectedItem != null)
            {
                // The port number is taken from the selected name, so "COM5" gives 5; with no
                // selection the port stays 1.
                string s = comPortComboBox.SelectedItem.ToString().Replace("COM", 
                    string.Empty);
                if (!string.IsNullOrEmpty(s)) cp = Convert.ToInt32(s);
            }

            // USB (2) stores port 0.
            if (CurrentDevice.Communication == 2) CurrentDevice.ComPort = 0;
            else CurrentDevice.ComPort = cp;

            CurrentDevice.DN = (int)dnNumericUpDown.Value;
            // Address and port are only written for TCP/IP; P2P writes the upper-cased SN instead.
            if (CurrentDevice.Communication == 1)
            {
                CurrentDevice.IpAddress = ipAddressTextBox.Text.Trim();
                CurrentDevice.IpPort = (int)ipPortNumericUpDown.Value;
            }
            CurrentDevice.Password = (int)passwordNumericUpDown.Value;
            CurrentDevice.Use = 0;

            int pi = placeIdComboBox.SelectedIndex;
            if (pi != -1)
            {
                // The selected index is used directly as a position in Place.Places, so the place
                // list must be bound in that order.
                CurrentDevice.PlaceId = Place.Places[pi].ID;
            }

            if (CurrentDevice.Err.Count > 0)
            {
                Utils.ShowMessage(CurrentDevice.Err[0], MessageBoxIcon.Error);
                return false;
            }
            else
            {
                // These values are kept for the completion handler, which may run after the device
                // has been saved.
                CurrentDN = CurrentDevice.DN;
                DeviceCreateDate = CurrentDevice.CreateDate;
                DeviceSaved = false;
                return true;
            }
        }

        private void SaveDevice()
        {
            if (CurrentDevice.Err.Count > 0)
            {
            }
            else
            {
                // A new device is only stored once a search has been tried on it, so closing a
                // fresh form without searching stores nothing.
                if(CurrentDevice.IsNew && !CurrentDevice.TrySearch)
                {
                    return;
                }
                CurrentDevice.Save();
                DeviceSaved = true;
            }
        }

        private void placeButton_Click(object sender, EventArgs e)
        {
            ShowPlaceSettings();
        }

        private void ShowPlaceSettings()
        {
            PlaceForm placeItem = new PlaceForm();
            // Modal, so the place list is rebound only after the place editor closes and can show
            // any changes made there.
            placeItem.ShowDialog();
            BindPlaceList();
        }

        void BindPlaceList()
        {
            LORVIRO.Att.Utils.BindPlace(placeIdComboBox, false);
        }

        private void passwordNumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            // The spinner accepts up to 99999999, but values above 65535 are shown on a red
            // background.
            if (passwordNumericUpDown.Value > 65535)
                passwordNumericUpDown.BackColor = Color.Red;
            else
                passwordNumericUpDown.BackColor = System.Drawing.SystemColors.Window;
        }
        #endregion

        private void p2pServerIpComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only a real change is stored and passed on, so reselecting the saved server writes
            // nothing.
            if (SysSettings.Instance.P2pServerIpAddress != p2pServerIpComboBox.Text)
            {
                SysSettings.Instance.P2pServerIpAddress = p2pServerIpComboBox.Text;
                SysSettings.Instance.Save();
                Riss.Devices.P2pUtils.SetP2pServerIpAddress(SysSettings.Instance.P2pServerIpAddress);
            }
        }
    }
}
