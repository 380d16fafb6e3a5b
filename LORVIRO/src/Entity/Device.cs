/*
 * Holds one attendance device's connection settings and runtime state, and keeps a lazily loaded
 * static list of all devices that every instance shares. Save and Delete first write through
 * Providers.AttService, then patch that shared list and raise the static DeviceChanged event. The
 * state setters raise the per-instance Changed event through IsBusy. SetOperateDevice copies one
 * Device's settings into a single static DorroFen.Device used to talk to hardware, and Model
 * writes also reach it. Static helpers upper-case the Model and test it for substrings to decide
 * which features a device supports.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using DorroFen;
using Riss.Devices;

namespace LORVIRO.Entity
{
    /// <summary>
    /// Sorting through IComparable uses DN only. CreateDate, not DN, is what Save, UpdateData and
    /// the DN duplicate check use to recognise the same device.
    /// </summary>
    public class Device : BaseEntity, IComparable<Device>
    {
        /// <summary>
        /// The defaults give USB communication, serial port 1, a fixed IP address and port, empty
        /// SN, Model and Label, and place "P001", which is also the place Save falls back to. DN,
        /// Password and CreateDate keep their type defaults.
        /// </summary>
        public Device()
        {
            _communication = Communications.USB;
            _baudrate = 38400;
            _comPort = 1;
            _ipAddress = "192.168.1.224";
            _ipPort = 5500;
            _sn = string.Empty;
            _model = string.Empty;
            _use = 0;
            _placeId = "P001";
            _label = string.Empty;
        }

        #region 属性
        /// <summary>
        /// This is the DN range: NextDN clamps its result to MaxDeviceNumber, but the DN setter
        /// does not check the range.
        /// </summary>
        public const int MinDeviceNumber = 1;
        public const int MaxDeviceNumber = 9999;

        private int _dn;
        /// <summary>
        /// 设备号
        /// </summary>
        public int DN
        {
            get { return _dn; }

            set
            {
                // The duplicate check reads the _devices field rather than Devices, so it runs
                // only once the list is loaded and never triggers a load. A device is recognised
                // as itself by an equal CreateDate. On a clash it adds one formatted message to
                // Err and stops at the first match. The value is still stored below, so callers
                // must inspect Err to reject it.
                if (_devices != null)
                {
                    foreach (Device i in Devices)
                    {
                        if (i.CreateDate == this.CreateDate) continue;   // 本身
                        if (i.DN != value) continue;

                        Err.Add(string.Format(Res.Messages.ErrItemRepeat, Res.Labels.DN, i.DN));
                        break;                        
                    }
                }
                _dn = value;
            }
        }

        /// <summary>
        /// Compared against the Communications constants; IsSupportUploadSound checks it for
        /// Communications.Ethernet.
        /// </summary>
        private int _communication;
        /// <summary>
        /// 通讯方式
        /// </summary>
        public int Communication
        {
            get { return _communication; }
            set { _communication = value; }
        }

        private int _baudrate;
        /// <summary>
        /// 波特率
        /// </summary>
        public int Baudrate
        {
            get { return _baudrate; }
            set { _baudrate = value; }
        }

        private int _comPort;
        /// <summary>
        /// 串口
        /// </summary>
        public int ComPort
        {
            get { return _comPort; }
            set { _comPort = value; }
        }

        /// <summary>
        /// SetOperateDevice copies this to the DorroFen.Device; the setter itself does not check
        /// the range given in the summary.
        /// </summary>
        private int _password;
        
        /// <summary>
        /// 通信密码（0-99999998）
        /// </summary>
        public int Password
        {
            get { return _password; }
            set { _password = value; }
        }

        private int _ipPort;
        /// <summary>
        /// IP端口
        /// </summary>
        public int IpPort
        {
            get { return _ipPort; }
            set { _ipPort = value; }
        }

        private string _ipAddress;
        /// <summary>
        /// IP地址
        /// </summary>
        public string IpAddress
        {
            get { return _ipAddress; }
            set { _ipAddress = value; }
        }

        private string _sn;
        /// <summary>
        /// 序列号
        /// </summary>
        public string SN
        {
            get { return _sn; }
            set { _sn = value; }
        }

        private int _use;
        /// <summary>
        /// 使用方式
        /// </summary>
        public int Use
        {
            get { return _use; }
            set { _use = value; }
        }

        private string _model;
        /// <summary>
        /// 设备型号
        /// </summary>
        public string Model
        {
            get { return _model; }
            set 
            { 
                // A null value throws NullReferenceException at the first Replace below.
                _model = value;
                // These four calls rewrite raw names holding the \x0014 escape into readable names
                // that the model tests recognise. For example, ZD10 followed by that escape
                // becomes ZD10xSD, which IsSB2880 matches as ZD10XSD after ToUpper.
                _model = _model.Replace("ZD12\x0014", "ZD120SD");
                _model = _model.Replace("ZD10\x0014", "ZD10xSD");
                _model = _model.Replace("ZD20\x0014", "ZD20SD");
                _model = _model.Replace("ZD30\x0014", "ZD30SD");

                // Writes through to the shared DorroFen.Device. Because _operate is static, this
                // happens for whichever Device instance is assigned, not only OperateDevice.
                if (_operate != null) _operate.Model = _model;
            }
        }

        /// <summary>
        /// Serves as the identity key: the DN duplicate check, UpdateData and GetDevice(DateTime)
        /// all match on it. Save does not assign it, so it must already be set when a device is
        /// saved.
        /// </summary>
        private DateTime _createDate;
        /// <summary>
        /// 创建日期
        /// </summary>
        public DateTime CreateDate
        {
            get { return _createDate; }
            set { _createDate = value; }
        }

        private DateTime _lastUpdatedDate;
        /// <summary>
        /// 最后一次修改时间
        /// </summary>
        public DateTime LastUpdatedDate
        {
            get { return _lastUpdatedDate; }
            set { _lastUpdatedDate = value; }
        }

        private int _lastUpdatedUID;
        /// <summary>
        /// 操作员ID
        /// </summary>
        public int LastUpdatedUID
        {
            get { return _lastUpdatedUID; }
            set { _lastUpdatedUID = value; }
        }

        private string _placeId;
        /// <summary>
        /// 地点
        /// </summary>
        public string PlaceId
        {
            get { return _placeId; }
            set { _placeId = value; }
        }
        private bool isRS485Monitor;
        /// <summary>
        /// 是否为监控接口
        /// </summary>
        public bool IsRS485Monitor
        {
            get { return isRS485Monitor; }
            set { isRS485Monitor = value; }
        }

        /// <summary>
        /// 该设备的通行时间段
        /// </summary>
        public List<PassTime> PassTimes
        {
            // Recomputed on every read from the current DN, so changing DN changes the result.
            // GroupTimes and AreaTimes below work the same way.
            get { return PassTime.GetPassTimes(_dn); }
        }

        /// <summary>
        /// 该设备的考勤组时间段
        /// </summary>
        public List<GroupTime> GroupTimes
        {
            get { return GroupTime.GetGroupTimes(_dn); }
        }

        /// <summary>
        /// 该设备的考勤区域
        /// </summary>
        public List<AreaTime> AreaTimes
        {
            get { return AreaTime.GetAreaTimes(_dn); }
        }
        #endregion

        /// <summary>
        /// Process-wide cache of all devices, null until Devices is first read. Save, Delete and
        /// UpdateData change it in place after the provider call returns.
        /// </summary>
        private static List<Device> _devices;
        /// <summary>
        /// 返回所有设备
        /// </summary>
        public static List<Device> Devices
        {
            get
            {
                // Double-checked locking: the outer test skips the lock once the list is loaded,
                // and the inner test stops a thread that waited on _SyncRoot from loading it
                // again. The list keeps the provider's order and is not sorted here, which matters
                // to NextDN.
                if (_devices == null)
                {
                    lock (_SyncRoot)
                    {
                        if (_devices == null)
                        {
                            _devices = Providers.AttService.GetAllDevice();

                            _devices.TrimExcess();
                        }
                    }
                }
                return _devices;
            }
        }

        private bool _isOnline;
        public bool IsOnline //在线状态
        {
            get { return _isOnline; }
            // Going online marks the device ready, and going offline clears ready, so StandBy
            // follows every change of IsOnline. The IsBusy reset below raises Changed on each
            // assignment, even when the value is unchanged.
            set
            {
                _isOnline = value;
                if (_isOnline == false)
                {
                    _standBy = false;
                }
                else
                {
                    _standBy = true;
                }
                IsBusy = false;
            }
        }

        private bool _standBy;
        public bool StandBy //正常使用状态(可以进行数据操作)
        {
            // Reading can change state: while the device is offline the stored flag is forced back
            // to false, so StandBy is true only when IsOnline is true.
            get
            {
                if (_isOnline == false)
                {
                    _standBy = false;
                }
                return _standBy;
            }
            // Setting true also marks the device online, while setting false leaves IsOnline as it
            // is. Like IsOnline, every assignment clears IsBusy and so raises Changed.
            set
            {
                _standBy = value;
                if (_standBy) _isOnline = true;
                IsBusy = false;
            }
        }

        private bool _trySearch;
        public bool TrySearch //是否是新增设备的搜索功能
        {
            get { return _trySearch; }
            set { _trySearch = value; }
        }

        private bool _isBusy;
        public bool IsBusy
        {
            get { return _isBusy; }
            // Raises Changed with this device as sender on every assignment, including the ones
            // made through IsOnline and StandBy.
            set
            {
                _isBusy = value;
                OnChanged(this);
            }
        }

        private DeviceStatus _status;
        public DeviceStatus Status
        {
            get
            {
                // Never returns null: an empty DeviceStatus is created on first read, and again
                // after null is assigned.
                if (_status == null) _status = new DeviceStatus();
                return _status;
            }
            set { _status = value; }
        }

        private string _label;
        /// <summary>
        /// 设备标签
        /// </summary>
        public string Label
        {
            get { return _label; }
            set { _label = value; }
        }

        private AccessControlSettings _doorAccessSettings;
        /// <summary>
        /// 门禁设置参数
        /// </summary>
        public AccessControlSettings DoorAccessSettings
        {
            get
            {
                // Created empty on demand in the same way as Status, so readers never get null.
                if (_doorAccessSettings == null) _doorAccessSettings = new AccessControlSettings();
                return _doorAccessSettings;
            }
            set { _doorAccessSettings = value; }
        }

        public event EventHandler Changed;
        /// <summary>
        /// Handlers run synchronously on the calling thread, receive the given device as sender and
        /// get null event args.
        /// </summary>
        protected void OnChanged(Device device)
        {
            if (this.Changed != null)
            {
                this.Changed(device, null);
            }
        }
        /// <summary>
        /// Static, so one subscription hears about every Save and Delete of any device; the sender
        /// is the device concerned.
        /// </summary>
        public static event EventHandler DeviceChanged;
        protected static void OnDeviceChanged(Device device)
        {
            if (DeviceChanged != null)
            {
                DeviceChanged(device, null);
            }
        }

        /// <summary>
        /// The single hardware-facing object for the whole process. SetOperateDevice reconfigures
        /// it on each call instead of replacing it.
        /// </summary>
        private static DorroFen.Device _operate;
        /// <summary>
        /// The Device most recently passed to SetOperateDevice; a null call leaves it unchanged.
        /// </summary>
        public static Device OperateDevice;
        public static DorroFen.Device Operate
        {
            get { return _operate; }
        }

        public static bool IsIpAddress(string ipString)
        {            
            return Regex.IsMatch(ipString, @"^[0-9]{1,3}.[0-9]{1,3}.[0-9]{1,3}.[0-9]{1,3}$");
        }

        /// <summary>
        /// 设置当前操作的对象
        /// </summary>
        /// <param name="device"></param>
        public static void SetOperateDevice(Device device)
        {
            // A null argument clears Operate but keeps OperateDevice, so after this call the two
            // no longer describe the same device.
            if (device == null)
            {
                _operate = null;
                return;
            }

            OperateDevice = device;

            // The instance and the P2P settings from SysSettings are set up only when no instance
            // exists, that is on first use or after a null reset. Any exception from those
            // settings is swallowed and setup continues.
            if (_operate == null)
            {
                _operate = new ZDC2911Finger();

                try
                {
                    P2pUtils.SetP2pServerIpAddress(SysSettings.Instance.P2pServerIpAddress);
                    P2pUtils.SetP2pServerPort(SysSettings.Instance.P2pServerPort);
                    P2pUtils.SetP2pResultCache(SysSettings.Instance.P2pResultCache);
                }
                catch
                {
                }
            }
            // Every connection field is overwritten, so nothing from the previously configured
            // device carries over.
            _operate.Baudrate = device.Baudrate;
            _operate.Communication = device.Communication;
            _operate.SerialNumber = device.SN;
            _operate.ComPort = device.ComPort;
            _operate.DN = device.DN;
            _operate.IpAddress = device.IpAddress;
            _operate.IpPort = device.IpPort;
            _operate.Password = device.Password;

            _operate.Model = device.Model;
        }

        #region 实现Entity的几个数据操作方法
        /// <summary>
        /// Guards only the lazy load in Devices; Save, Delete and UpdateData change the list
        /// without taking this lock.
        /// </summary>
        private static object _SyncRoot = new Object();

        /// <summary>
        /// 保存
        /// </summary>
        public override void Save()
        {
            try
            {
                // LastUpdatedDate and the fallback PlaceId are set before persisting so the stored
                // record carries them.
                LastUpdatedDate = DateTime.Now;

                if (string.IsNullOrEmpty(_placeId)) _placeId = "P001";

                // The provider call runs before the cache changes, so if it throws, Devices and
                // IsNew stay as they were.
                Providers.AttService.SaveDevice(this);

                // A new device is appended, loading Devices first if needed, and flagged as not
                // new, so a second Save goes through UpdateData instead of adding it twice.
                if (IsNew)
                {
                    Devices.Add(this);
                    IsNew = false;
                }
                else
                {
                    UpdateData();
                }
                ClearErr();

                // Raised after the cache is updated, so handlers that read Devices already see the
                // change.
                OnDeviceChanged(this);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 删除
        /// </summary>
        public override void Delete()
        {
            // A device that was never saved is in neither the store nor the list, so nothing
            // happens and no event fires.
            if (this.IsNew) return;

            Providers.AttService.DelDevice(this);
            Devices.Remove(this);
            ClearErr();

            OnDeviceChanged(this);            
        }
        protected override void UpdateData()
        {
            // Reads _devices directly, so the list must already be loaded. It puts this instance
            // in place of the first entry with the same CreateDate, and adds nothing when no entry
            // matches.
            for (int i = 0; i < _devices.Count; i++)
            {
                if (_devices[i].CreateDate == this.CreateDate)
                {
                    _devices[i] = this;
                    break;
                }
            }
        }
        #endregion

        #region 方法
        /// <summary>
        /// 返回一个可用的设备编号
        /// </summary>
        /// <returns></returns>
        public static int NextDN()
        {
            // Uses the last entry's DN plus one, not the largest DN, so the result depends on list
            // order. With DNs 1, 2 and 7 in that order it returns 8, and an empty list gives 1.
            // When the last DN is 9999 it returns 9999 again, which the DN setter would report as
            // a duplicate.
            int next = MinDeviceNumber;
            if (Devices.Count > 0)
            {
                next = Devices[Devices.Count - 1]._dn + 1;
            }

            if (next > MaxDeviceNumber) next = MaxDeviceNumber;

            return next;
        }

        /// <summary>
        /// 依指定的设备编号获取设备
        /// </summary>
        /// <param name="dn"></param>
        /// <returns></returns>
        public static Device GetDevice(int dn)
        {
            // Returns the first device with this DN, or null; reading Devices loads the list if
            // needed.
            foreach (Device i in Devices)
            {
                if (i._dn == dn) return i;
            }

            return null;
        }

        /// <summary>
        /// 依指定设备的创建日期获取设备
        /// </summary>
        /// <param name="createDate"></param>
        /// <returns></returns>
        public static Device GetDevice(DateTime createDate)
        {
            foreach (Device i in Devices)
            {
                if (i._createDate == createDate) return i;
            }

            return null;
        }

        public static int StandByDeviceCount
        {
            get
            {
                // Counted on each read, and reading StandBy also resets the stored flag of offline
                // devices.
                int count = 0;
                foreach (Device i in Devices)
                {
                    if (i.StandBy) count++;
                }
                return count;
            }
        }

        public static bool IsDoorAccess(Device device)
        {
            bool flag = false;
            // ToUpper makes the match case-insensitive, and a null Model throws here. Any model
            // containing M-F counts as door access.
            string model = device.Model.ToUpper();
            if (model.Contains("M-F"))
            {
                flag = true;
            }
            return flag;
        }

        public static bool SupportICCard(Device device)
        {
            bool flag = false;
            // Substring tests, so a longer model name that contains any of these codes also
            // matches.
            string model = device.Model.ToUpper();
            if (model.Contains("A-C061") || model.Contains("A-C110") || model.Contains("A-C121")
                || model.Contains("A-C051") || model.Contains("A-C120") || model.Contains("ZDC2911"))
            {
                flag = true;
            }
            return flag;
        }

        public static bool IsSupportTimerOn(Device device)
        {
            bool flag = false;
            string model = device.Model.ToUpper();
            return flag;
        }

        public static bool IsScreenBrightnessAdjustable(Device device)
        {
            bool flag = false;
            string model = device.Model.ToUpper();
            return flag;
        }

        public static bool IsMonitorAble(Device device)
        {
            bool flag = false;
            string model = device.Model.ToUpper();
            // Covers the IC-card codes, several more A-C codes, and M-F.
            if (model.Contains("A-C061") || model.Contains("A-C110") || model.Contains("A-C121") || model.Contains("A-C051")
                || model.Contains("A-C091") || model.Contains("A-C071") || model.Contains("A-C081") || model.Contains("A-C101")
                || model.Contains("A-C121")
                || model.Contains("ZDC2911")
                 || model.Contains("M-F"))
            {
                flag = true;
            }
            return flag;
        }

        public static bool IsUnlockGroupAble(Device device)
        {
            bool flag = false;
            string model = device.Model.ToUpper();

            if (model.Contains("M-F"))
            {
                flag = true;
            }
            return flag;
        }

        public static bool IsSupportMessage(Device device)
        {
            bool flag = false;
            string model = device.Model.ToUpper();
            // The same model set that IsSupportUploadSound uses, but with no communication
            // condition.
            if (model.Contains("A-C061") || model.Contains("A-C110") || model.Contains("A-C121")
                || model.Contains("A-C051") || model.Contains("A-C071")
                || model.Contains("A-C091") || model.Contains("A-C101")
                || model.Contains("A-C110") || model.Contains("A-C120")
                || model.Contains("A-C121") || model.Contains("ZDC2911")
                || model.Contains("M-F"))
            {
                flag = true;
            }
            return flag;
        }

        public static bool IsSupportUploadSound(Device device)
        {
            bool flag = false;
            string model = device.Model.ToUpper();
            if (model.Contains("A-C061") || model.Contains("A-C110") || model.Contains("A-C121")
                || model.Contains("A-C051") || model.Contains("A-C071")
                || model.Contains("A-C091") || model.Contains("A-C101")
                || model.Contains("A-C110") || model.Contains("A-C120")
                || model.Contains("A-C121") || model.Contains("ZDC2911")
                || model.Contains("M-F"))
            {
                // A matching model qualifies only over Ethernet; the same model on USB returns
                // false.
                if (Communications.Ethernet == device.Communication)
                { 
                    flag = true;
                }
                
            }
            return flag;
        }

        public static bool IsSupportDeviceText(Device device)
        {
           // Returns true for every device without reading it.
           return true;
        }

        /// <summary>
        /// 是不是采用1910或CMX协议的设备
        /// </summary>
        /// <param name="device"></param>
        /// <returns></returns>
        public static bool IsSB3000(Device device)
        {
            bool flag = false;
            string model = device.Model.ToUpper();
            // This check runs after ToUpper, so it only turns an empty model into false; a null
            // Model has already thrown.
            if (string.IsNullOrEmpty(model) == false)
            {
                if (model.Contains("ZDC15")
                    || model.Contains("CMI800")
                    || model.Contains("CMI820")
                    )
                {
                    flag = true;
                }
            }
            return flag;
        }

        public static bool ContainsSB3000Device(List<Device> devices)
        {
            bool flag = false;
            // Stops at the first match; an empty list gives false and a null list throws.
            foreach (Device i in devices)
            {
                if (IsSB3000(i))
                {
                    flag = true;
                    break;
                }
            }
            return flag;
        }

        public static bool IsSB2880(Device device)
        {
            bool flag = false;
            string model = device.Model.ToUpper();
            if (string.IsNullOrEmpty(model) == false)
            {
                // Includes the readable names the Model setter produces, such as ZD120SD and
                // ZD10XSD. The bare "2900" test matches any model containing that number.
                if (model.Contains("SB2880")
                    || model.Contains("ZD2880")
                    || model.Contains("ZD120SD")
                    || model.Contains("ZD100SD")
                    || model.Contains("ZD30SD")
                    || model.Contains("ZD20SD")
                    || model.Contains("ZD10XSD")
                    || model.Contains("ZD10SD")
                    || model.Contains("U260")
                    || model.Contains("ZD2900")
                    || model.Contains("SB2900")
                    || model.Contains("S100")
                    || model.Contains("ZD10U")
                    || model.Contains("ZD120U")
                    || model.Contains("2900")
                    )
                {
                    flag = true;
                }
            }
            return flag;
        }

        public static bool IsSB2910(Device device)
        {
            bool flag = false;
            string model = device.Model.ToUpper();
            if (string.IsNullOrEmpty(model) == false)
            {
                // The bare "2910" test matches any model containing it. Each family test is
                // independent, so one model can pass more than one of them.
                if (model.Contains("ZDC20")
                    || model.Contains("ZDC30")
                    || model.Contains("ZDC50")
                    || model.Contains("ZDC60")
                    || model.Contains("ZDC80")
                    || model.Contains("ZDC90")
                    || model.Contains("ZD2910")
                    || model.Contains("ZDS")
                    || model.Contains("S300")
                    || model.Contains("SB2910")
                    || model.Contains("AC201")
                    || model.Contains("AC203")
                    || model.Contains("2910")
                    )
                {
                    flag = true;
                }
            }
            return flag;
        }

        public static bool ContainsSB2880Device(List<Device> devices)
        {
            bool flag = false;
            // Stops at the first match; an empty list gives false and a null list throws.
            foreach (Device i in devices)
            {
                if (IsSB2880(i))
                {
                    flag = true;
                    break;
                }
            }
            return flag;
        }
        #endregion

        #region IComparable<Device> 成员

        /// <summary>
        /// Orders by DN ascending; a null other throws NullReferenceException.
        /// </summary>
        public int CompareTo(Device other)
        {
            // 比较时的排序字串
            return DN.CompareTo(other.DN);
        }

        #endregion

        public static List<Device> GetOnLineDevices()
        {
            // A new list, so callers can change it without touching Devices. It holds the same
            // Device objects, in the order Devices has them.
            List<Device> list = new List<Device>();
            foreach (Device i in Devices)
            {
                if (i.IsOnline)
                {
                    list.Add(i);
                }
            }
            return list;
        }
    }
}
