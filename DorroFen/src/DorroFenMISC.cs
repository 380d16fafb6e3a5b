using System;
using System.Collections.Generic;
using DorroFen;
using System.Text.RegularExpressions;

namespace DorroFen
{
    /// <summary>
    /// This holds one terminal's door and alarm parameters. GetDoorKey fills an instance from the
    /// device, and SetDoorKey sends one to it. The setters store any int without range checks, so
    /// the ranges in the field notes must be kept by the caller.
    /// </summary>
    public class AccessControlSettings
    {
        /// <summary>
        /// *Name:Wiegand
        /// Value:1:input;0.output
        /// *Meaning: wiegand control
        /// </summary>
        private int _wiegand;
        /// <summary>
        /// *Name:HijackOpen
        /// Value:1.enable;0:disable
        /// *Meaning:whether to enable hijacking open door
        /// </summary>
        private int _hijackOpen;    
        /// <summary>
        /// *Name:HijackAlarm
        /// Value:1:enable;0:disable
        /// *Meaning:whether to enable hijacking alarm
        /// </summary>
        private int _hijackAlarm;
        /// <summary>
        /// *Name: AntiPassback
        /// Value:0:no direction;1:outgoing verification in, check out
        /// *Meaning: antipassback
        /// </summary>
        private int _antiPassback;
        /// <summary>
        /// *Name: FireAlarm
        /// Value:1:enable;0:disable
        /// *Meaning: in a state of fire alarm, the door opening button is invalid
        /// </summary>
        private int _fireAlarm;
        /// <summary>
        ///*Name:HijackFpNo
        ///Value:hijacking fingerprints
        ///Meaning: hijacking fingerprints
        /// </summary>
        private int _hijackFpNo;
        /// <summary>
        ///*Name: EnableAntiHijack
        ///Value:1:enable
        ///Meaning: whether to start anti hijacking fingerprint
        /// </summary>
        private int _enableAntiHijack;
        /// <summary>
        ///*Name: Lock2Control
        ///Value:1:default switch;2:NOT switch
        ///Meaning: relay 2
        /// </summary>
        private int _lock2Control;
        /// <summary>
        ///*Name: HijackPassword
        ///Value:hijacking password
        ///Meaning: hijacking password
        /// </summary>
        private string _hijackPassword;
        /// <summary>
        /// *Name: Lock1OpenDelay
        /// Value:1--254
        /// *Meaning: relay 1 open delay
        /// </summary>
        private int _lock1OpenDelay;
        /// <summary>
        /// *Name: CheckDoor1Status
        /// Value:1--254
        /// *Meaning: check door1 status
        /// </summary>
        private int _checkDoor1Status;
        /// <summary>
        /// *Name:Lock1OpenOvertimeAlarm
        /// Value:1--254
        /// *Meaning:relay 1 when openoverdelay 
        /// </summary>
        private int _lock1OpenOvertimeAlarm;
        /// <summary>
        /// *Name:Lock1IllegalOpenAlarm
        /// Value:1--254
        /// *Meaning:relay 1 illegal open alarm
        /// </summary>
        private int _lock1IllegalOpenAlarm;
        /// <summary>
        /// *Name: Lock2OpenDelay
        /// Value:1--254
        /// *Meaning: relay 2 open delay
        /// </summary>
        private int _lock2OpenDelay;
        /// <summary>
        /// *Name: CheckDoor2Status
        /// Value:1--254
        /// *Meaning: check door2 status
        /// </summary>
        private int _checkDoor2Status;
        /// <summary>
        /// *Name: Lock2OpenOvertimeAlarm
        /// Value:1--254
        /// *Meaning: relay 2 when  openoverdelay 
        /// </summary>
        private int _lock2OpenOvertimeAlarm;
        /// <summary>
        /// *Name: Lock2IllegalOpenAlarm
        /// Value:1--254
        /// *Meaning: relay 2 illegal open alarm
        /// </summary>
        private int _lock2IllegalOpenAlarm;
        /// <summary>
        /// *Name: MultOpen
        /// Value:0--254
        /// *Meaning: unlock way
        /// </summary>
        private int _multOpen;
        /// <summary>
        /// *Name: LinkageOpen
        /// Value:0--3
        /// *Meaning: normal map fingerprint linkage open door time
        /// </summary>
        private int _linkageOpen;
        /// <summary>
        /// *Name: LinkageAlarm
        /// Value:0--3
        /// *Meaning: normal map fingerprint linkage alarm time
        /// </summary>
        private int _linkageAlarm;
        /// <summary>
        /// *Name: Unlock1PassGroup
        /// Value:1--5(userGroupSel>2), 0--5(userGroupSel=2)
        /// *Meaning: which group of people can relay 1 pass
        /// </summary>
        private int _unlock1PassGroup;
        /// <summary>
        /// *Name: Unlock2PassGroup
        /// Value:1--5(userGroupSel>2), 0--5(userGroupSel=2)
        /// *Meaning: which group of people can relay 2 pass
        /// </summary>
        private int _unlock2PassGroup;
        /// <summary>
        /// *Name: EnableRelayAlarm
        /// Value:1,0
        /// </summary>
        private int _enableRelayAlarm;
        /// <summary>
        /// These two fields have no documented meaning or range. They start at 0 and are only
        /// stored and returned.
        /// </summary>
        private int _res1;
        private int _res2;

        /// <summary>
        /// These are the values used until GetDoorKey fills the object from a terminal. Both relay
        /// open delays start at 5, Lock2Control at 2, HijackFpNo at 2, LinkageAlarm at 2 and
        /// Wiegand at 1. Every other number starts at 0, and the hijack password starts empty
        /// rather than null.
        /// </summary>
        public AccessControlSettings()
        {
            this._wiegand = 1;
            this._hijackOpen = 1;
            this._hijackAlarm = 0;
            this._antiPassback = 0;
            this._fireAlarm = 0;
            this._hijackFpNo = 2;
            this._enableAntiHijack = 0;
            // 2 is the "NOT switch" value listed for Lock2Control. The other documented value, 1,
            // is the default switch.
            this._lock2Control = 2;
            this._multOpen = 0;
            this._linkageOpen = 0;
            // LinkageAlarm starts at 2, inside its documented 0-3 range, while LinkageOpen starts
            // at 0.
            this._linkageAlarm = 2;
            // 0 is only listed as valid for these groups when userGroupSel is 2. Otherwise the
            // documented range starts at 1.
            this._unlock1PassGroup = 0;
            this._unlock2PassGroup = 0;
            this._res1 = 0;
            this._res2 = 0;
            // 5 lies inside the documented 1-254 range for relay open delays. The status and alarm
            // fields below start at 0, which is outside their listed 1-254 range.
            this._lock1OpenDelay = 5;
            this._checkDoor1Status = 0;
            this._lock1OpenOvertimeAlarm = 0;
            this._lock1IllegalOpenAlarm = 0;
            this._lock2OpenDelay = 5;
            this._checkDoor2Status = 0;
            this._lock2OpenOvertimeAlarm = 0;
            this._lock2IllegalOpenAlarm = 0;
            this._enableRelayAlarm = 0;
            // This starts as an empty string so the property never returns null for a new object.
            // It can still be set to null later.
            this._hijackPassword = string.Empty;
        }

        /// <summary>
        /// The setter accepts any int. Per the field note, 1 means input and 0 means output.
        /// </summary>
        public int Wiegand
        {
            get
            {
                return this._wiegand;
            }
            set
            {
                this._wiegand = value;
            }
        }
        public int HijackOpen
        {
            get
            {
                return this._hijackOpen;
            }
            set
            {
                this._hijackOpen = value;
            }
        }

        public int HijackAlarm
        {
            get
            {
                return this._hijackAlarm;
            }
            set
            {
                this._hijackAlarm = value;
            }
        }

        public int AntiPassback
        {
            get
            {
                return this._antiPassback;
            }
            set
            {
                this._antiPassback = value;
            }
        }

        public int FireAlarm
        {
            get
            {
                return this._fireAlarm;
            }
            set
            {
                this._fireAlarm = value;
            }
        }

        public int HijackFpNo
        {
            get
            {
                return this._hijackFpNo;
            }
            set
            {
                this._hijackFpNo = value;
            }
        }

        public int EnableAntiHijack
        {
            get
            {
                return this._enableAntiHijack;
            }
            set
            {
                this._enableAntiHijack = value;
            }
        }

        public int Lock2Control
        {
            get
            {
                return this._lock2Control;
            }
            set
            {
                this._lock2Control = value;
            }
        }

        /// <summary>
        /// Any string, including null, is stored as given. The constructor default is empty.
        /// </summary>
        public string HijackPassword
        {
            get
            {
                return this._hijackPassword;
            }
            set
            {
                this._hijackPassword = value;
            }
        }

        public int Lock1OpenDelay
        {
            get
            {
                return this._lock1OpenDelay;
            }
            set
            {
                this._lock1OpenDelay = value;
            }
        }

        public int CheckDoor1Status
        {
            get
            {
                return this._checkDoor1Status;
            }
            set
            {
                this._checkDoor1Status = value;
            }
        }

        public int Lock1OpenOvertimeAlarm
        {
            get
            {
                return this._lock1OpenOvertimeAlarm;
            }
            set
            {
                this._lock1OpenOvertimeAlarm = value;
            }
        }

        public int Lock1IllegalOpenAlarm
        {
            get
            {
                return this._lock1IllegalOpenAlarm;
            }
            set
            {
                this._lock1IllegalOpenAlarm = value;
            }
        }

        public int Lock2OpenDelay
        {
            get
            {
                return this._lock2OpenDelay;
            }
            set
            {
                this._lock2OpenDelay = value;
            }
        }

        public int CheckDoor2Status
        {
            get
            {
                return this._checkDoor2Status;
            }
            set
            {
                this._checkDoor2Status = value;
            }
        }

        public int Lock2OpenOvertimeAlarm
        {
            get
            {
                return this._lock2OpenOvertimeAlarm;
            }
            set
            {
                this._lock2OpenOvertimeAlarm = value;
            }
        }

        public int Lock2IllegalOpenAlarm
        {
            get
            {
                return this._lock2IllegalOpenAlarm;
            }
            set
            {
                this._lock2IllegalOpenAlarm = value;
            }
        }

        /// <summary>
        /// The documented range is 0-254. Nothing here enforces it.
        /// </summary>
        public int MultOpen
        {
            get
            {
                return this._multOpen;
            }
            set
            {
                this._multOpen = value;
            }
        }

        /// <summary>
        /// The documented range is 0-3. Nothing here enforces it.
        /// </summary>
        public int LinkageOpen
        {
            get
            {
                return this._linkageOpen;
            }
            set
            {
                this._linkageOpen = value;
            }
        }

        public int LinkageAlarm
        {
            get
            {
                return this._linkageAlarm;
            }
            set
            {
                this._linkageAlarm = value;
            }
        }

        /// <summary>
        /// Valid values depend on userGroupSel: 1-5 when it is above 2, and 0-5 when it equals 2.
        /// The setter does not check either range.
        /// </summary>
        public int Unlock1PassGroup
        {
            get
            {
                return this._unlock1PassGroup;
            }
            set
            {
                this._unlock1PassGroup = value;
            }
        }

        public int Unlock2PassGroup
        {
            get
            {
                return this._unlock2PassGroup;
            }
            set
            {
                this._unlock2PassGroup = value;
            }
        }

        public int EnableRelayAlarm
        {
            get
            {
                return this._enableRelayAlarm;
            }
            set
            {
                this._enableRelayAlarm = value;
            }
        }

        public int Res1
        {
            get
            {
                return this._res1;
            }
            set
            {
                this._res1 = value;
            }
        }

        public int Res2
        {
            get
            {
                return this._res2;
            }
            set
            {
                this._res2 = value;
            }
        }
    }

    
	///<summary>
    /// Device
    /// Base device record class
    /// Contains general device properties and methods
	///</summary>
    [System.SerializableAttribute()]
	public abstract class Device
	{
        /// <summary>
        /// DEVICE_BUSY and DEVICE_IDLE are ints. IsBusy is a separate bool, and nothing in this
        /// class ties the two together.
        /// </summary>
        protected const int DEVICE_BUSY = 1;
        protected const int DEVICE_IDLE = 0;
        protected const int DEFAULT_MACHINE_NUMBER = 1;
        /// <summary>
        /// This is the TCP port used when IpPort is never assigned. It matches the "default
        /// port:5005" text on IpPort.
        /// </summary>
        protected const int DEFAULT_PORT = 5005;
        protected const int DEFAULT_PASSWORD = 0;
        protected const int DEFAULT_BAUDRATE = 38400;
        protected const int DEFAULT_COM_PORT = 1;
        /// <summary>
        /// IpAddress falls back to this literal whenever its field is null or empty, not only at
        /// construction.
        /// </summary>
        protected const string DEFAULT_IP = "192.168.10.224";
        /// <summary>
        /// These three values are the ones the Communication property documents: 0 COM, 1 TCP/IP, 2
        /// USB. Keep them in step with that description.
        /// </summary>
        protected const int COMMUNICATION_BY_COM = 0;
        protected const int COMMUNICATION_BY_TCP_IP = 1;
        protected const int COMMUNICATION_BY_USB = 2;

        private int dn = DEFAULT_MACHINE_NUMBER;
        private string ipAddress = DEFAULT_IP;
        private int ipPort = DEFAULT_PORT;
        private int password = DEFAULT_PASSWORD;
        /// <summary>
        /// This has no initializer, so it starts at 0, which is COMMUNICATION_BY_COM. A new Device
        /// uses the COM port settings until Communication is changed to 1 (TCP/IP) or 2 (USB).
        /// </summary>
        private int communication;
        private int comPort = DEFAULT_COM_PORT;
        private int baudrate = DEFAULT_BAUDRATE;
        /// <summary>
        /// This flag starts false. SetOperateModel puts it back to false, and only derived classes
        /// can change it otherwise, because it is protected.
        /// </summary>
        protected bool IsSB3000Operate = false;
        private string _model;
        /// <summary>
        /// This starts false, so a new Device reports itself free. Only the IsBusy setter changes
        /// it here.
        /// </summary>
        private bool _isBusy;
        /// <summary>
        /// Status
        /// Record the status of the device
        /// See Status
        /// </summary>
        public Status Status = new Status();

        public abstract Status GetStatus();
        /// <summary>
        /// GetStatusO()
        /// Return the status of the device
        /// Optimized function using client memory cache
        /// </summary>
        public abstract Status GetStatusO();
        /// <summary>
        /// Only the model is set here; all other fields take their initializers. Model therefore
        /// starts empty rather than null, which lets IsSB3000 call ToUpper on a new instance.
        /// </summary>
        public Device()
        {
            _model = string.Empty;
        }
        #region Properties
        /// <summary>
        /// Communication
        /// The communication mode of the device
        /// 0:Communication by COM port.
        /// 1:Communication by IP.
        /// 2:Communication by USB.
        /// </summary>
        public int Communication
        {
            // Only 0, 1 and 2 are documented. Other values are stored unchanged.
            get { return communication; }
            set { communication = value; }
        }

        /// <summary>
        /// Model
        /// The model of the device
        /// </summary>
        public string Model
        {
            // Null can be assigned here. IsSB3000 calls ToUpper on this value before its empty
            // check.
            get { return this._model; }
            set { this._model = value; }
        }

        /// <summary>
        /// SerialNumber
        /// The serial number of the device
        /// </summary>
        public string SerialNumber { get; set; }

        /// <summary>
        /// Baudrate
        /// Record the baudrate when the device communication mode is by COM port
        /// 256000,128000,115200,57600,56000,19200,14400,9600,4800,56000,19200,9600
        /// </summary>
        public int Baudrate
        {
            // The setter accepts any int. Only values in the listed baud rates are documented, and
            // the default is 38400.
            get { return baudrate; }
            set { baudrate = value; }
        }

        /// <summary>
        /// ComPort
        /// The COM port
        /// Usually record in the config
        /// 1,2,3,4,5,6,7,8,9,10,11,12,13,14,15,16
        /// </summary>
        public int ComPort
        {
            // The listed ports are 1-16. Nothing here enforces that, and the default is 1.
            get { return comPort; }
            set { comPort = value; }
        }

        /// <summary>
        /// Password
        /// The password to connect to the device
        /// 0~999999
        /// </summary>
        public int Password
        {
            // The documented range is 0~999999. The setter accepts any int, including negatives.
            get { return password; }
            set { password = value; }
        }

        /// <summary>
        /// IpPort
        /// Record the send or receive port when the device 
        /// communication mode is by IP
        /// default port:5005
        /// </summary>
        public int IpPort
        {
            get { return ipPort; }
            set { ipPort = value; }
        }

        /// <summary>
        /// IpAddress
        /// Record the ip address when the device 
        /// communication mode is by IP
        /// </summary>
        public string IpAddress
        {
            get
            {
                if (string.IsNullOrEmpty(ipAddress))
                {
                    ipAddress = DEFAULT_IP;
                }
                return ipAddress;
            }
            set { ipAddress = value; }
        }

        /// <summary>
        /// DN
        /// The device number
        /// </summary>
        public int DN
        {
            // This is the device number, defaulting to 1. Enroll records carry their own DN, and
            // this class does not keep the two in step.
            get { return dn; }
            set { dn = value; }
        }
        /// <summary>
        /// IsBusy
        /// Indicates whether the device is busy or free
        /// true:busy
        /// false:free
        /// </summary>
        public bool IsBusy
        {
            // This is a plain flag with no locking. Concurrent callers that use it to guard the
            // device must coordinate themselves.
            get { return this._isBusy; }
            set { this._isBusy = value; }
        }
        #endregion

        #region Common Static Methods

        /// <summary>
        /// Check if the device is an SB3000 (model name contains ZDC).
        /// </summary>
        public static bool IsSB3000(Device device)
        {
            bool result = false;
            // The model name is upper-cased before the test, so the match ignores case: "zdc" and
            // "Zdc" both count. The constructor starts Model as string.Empty, so a fresh Device
            // reports false here until Model is assigned.
            string modelName = device.Model.ToUpper();
            // Only the presence of the substring matters. Any position counts, so a model such as
            // "ABZDC10" also makes this return true.
            if (!string.IsNullOrEmpty(modelName) && modelName.Contains("ZDC"))
            {
                result = true;
            }
            return result;
        }

        /// <summary>
        /// Whether the device supports IC cards.
        /// </summary>
        public static bool SupportICCard(Device device)
        {
            // This returns false for every device. The argument is never read, so passing null
            // also returns false.
            bool result = false;
            return result;
        }

        /// <summary>
        /// Whether A character string is IP address.
        /// </summary>
        public static bool IsIpAddress(string ipString)
        {
            return Regex.IsMatch(ipString, @"^[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}$");
        }

        #endregion //Common Static Methods
        #region 方法
        /// <summary>
        /// Get Attendance Image Count.
        /// </summary>
        public virtual int GetAttImageCount()
        {
            return 0;
        }
        /// <summary>
        /// Get Attendance Image List.
        /// </summary>
        public virtual List<string> GetAttImageList(int counts)
        {
            // A fresh empty list is returned, never null, and the count argument is ignored, so
            // callers can iterate the result without a null check.
            return new List<string>();
        }
        /// <summary>
        /// Get Attendance Image.
        /// </summary>
        public virtual byte[] GetAttImage(string photoName)
        {
            // The base class returns null, not an empty array. Callers must check for null before
            // reading the bytes.
            return null;
        }
        #endregion
        //Get the New Logs through Index;
        /// <summary>
        /// GetNewlyRecords()
        /// Return the newly records from device
        /// Require to execute ReadGeneralLogData method first
        /// </summary>
        /// <returns> List of struct <Record></returns>
        public abstract List<Record> GetNewlyRecords(List<DateTime> date);
        /// <summary>
        /// GetNewlyGeneralLogCount()
        /// Return count of the latest GeneralLogData
        /// </summary>
        /// <returns> Count of latest GeneralLogData</returns>
        public abstract Status GetNewlyGeneralLogCount(List<DateTime> date);
        /// <summary>
        /// GetGeneralLogCountO()
        /// Return count of GeneralLogData
        /// Optimized function using client memory cache
        /// Require to execute ReadGeneralLogData method first
        /// </summary>
        /// <returns> Count of GeneralLogData</returns>
        public abstract Status GetGeneralLogCountO(List<DateTime> date);
        /// <summary>
        /// GetNewlyGeneralLogCountO()
        /// Return count of the latest GeneralLogData
        /// Optimized function using client memory cache
        /// Require to execute ReadGeneralLogData method first
        /// </summary>
        /// <returns> Count of latest GeneralLogData</returns>
        public abstract Status GetNewlyGeneralLogCountO(List<DateTime> date);
        /// <summary>
        /// GetGeneralLogCount()
        /// Return count of GeneralLogData
        /// </summary>
        /// <returns> Count of GeneralLogData</returns>
        public abstract Status GetGeneralLogCount(List<DateTime> date);
        /// <summary>
        /// 获取监控记录
        /// </summary>
        public abstract bool GetMonitoringRecord(Record record);
        /// <summary>
        /// Get a monitoring record from device
        /// Require to execute ReadGeneralLogData method first
        /// </summary>
        /// <returns> true:success false:no data to read;throw exception</returns>
        public abstract bool GetGeneralLogDataO(Record record);
        /// <summary>
        /// Get a record from device
        /// Require to execute ReadGeneralLogData method first
        /// </summary>
        /// <returns> true:success false:no data to read;throw exception</returns>
        public abstract bool GetAllGLogDataO(Record record);
        /// <summary>
        /// GetAllRecords()
        /// Read all records from device
        /// Require to execute ReadGeneralLogData method first
        /// </summary>
        /// <returns> List of struct <Record></returns>
        public abstract List<Record> GetAllRecords(List<DateTime> date);

        /// <summary>
        /// strData is passed by ref, so the implementation can replace the caller's string.
        /// newlyOnly and isOpened are passed straight to the driver. The int result is whatever the
        /// driver defines.
        /// </summary>
        public abstract int GetRecords(ref string strData, List<DateTime> date, bool newlyOnly, bool isOpened);
        /// <summary>
        /// GetNewlySuperRecords()
        /// Return the newly SuperData
        /// Require to execute ReadSuperLogData and ReadGeneralLogData method first
        /// require to execute the OpenDevice method first
        /// </summary>
        /// <returns> List of struct <SuperRecord></returns>
        public abstract List<SuperRecord> GetNewlySuperRecords(List<DateTime> date);
        /// <summary>
        /// ReadGeneralLogData()
        /// Read the GeneralLogData
        /// Require to execute the OpenDevice method first
        /// </summary>
        /// <returns> Read successfully or not</returns>
        public abstract bool ReadGeneralLogData(List<DateTime> date);
        /// <summary>
        /// ReadAllGLogData()
        /// Read the GeneralLogData
        /// Require to execute the OpenDevice method first
        /// </summary>
        /// <returns> Read successfully or not</returns>
        public abstract bool ReadAllGLogData(List<DateTime> date);
        /// <summary>
        /// ReadSuperLogData()
        /// Read the SuperLogData
        /// Require to execute the OpenDevice method first
        /// </summary>
        /// <returns> Read successfully or not</returns>
        public abstract bool ReadSuperLogData(List<DateTime> date);
        /// <summary>
        /// ReadAllSLogData()
        /// Read ALl SuperLogData
        /// Require to execute the OpenDevice method first
        /// </summary>
        /// <returns> Read successfully or not</returns>
        public abstract bool ReadAllSLogData(List<DateTime> date);
        /// <summary>
        /// GetAllSuperRecords()
        /// Return all supervisor records
        /// Require to execute ReadSuperLogData method first
        /// </summary>
        /// <returns> List of struct <SuperRecord></returns>
        public abstract List<SuperRecord> GetAllSuperRecords(List<DateTime> date);

        /// <summary>
        /// GetEnroll()
        /// Return the enroll information of the specified user
        /// Require to execute the ReadAllUserID method first
        /// Need to set ares flag in struct <Enroll></returns>
        /// <returns> Read successfully or not</returns>
        public abstract bool GetEnroll(ref List<Enroll> enrollList);
        /// <summary>
        /// GetEnrollO()
        /// Return the enroll information of the specified user
        /// Optimized function using client memory cache
        /// Require to execute the ReadAllUserID method first
        /// Need to set ares flag in struct <Enroll></returns>
        /// <returns> Read successfully or not</returns>
        public abstract bool GetEnrollO(ref List<Enroll> enrollList);
        /// <summary>
        /// SetEnroll()
        /// Modify enroll information of the specified user
        /// Require to execute EnableDevice method first
        /// </summary>
        /// <returns> Read successfully or not</returns>
        public abstract bool SetEnroll(List<Enroll> enrollList);
        /// <summary>
        /// SetEnrollO()
        /// Modify enroll information of the specified user
        /// </summary>
        /// <returns> Read successfully or not</returns>
        public abstract bool SetEnrollO(List<Enroll> enrollList);
        /// <summary>
        /// DelEnroll()
        /// Delete the specified user from the device
        /// Require to execute EnableDevice method first
        /// </summary>
        /// <returns> Read successfully or not</returns>
        public abstract bool DelEnroll(Enroll enroll, bool isOpened);
        /// <summary>
        /// GetAllEnroll()
        /// Return all users from the device
        /// Require to execute ReadAllUserID method first
        /// </summary>
        /// <returns> List of struct <Enroll></returns>
        public abstract List<Enroll> GetAllEnroll();
        /// <summary>
        /// GetAllEnrollO()
        /// Return all users from the device
        /// Optimized function using client memory cache
        /// Require to execute ReadAllUserID method first
        /// </summary>
        /// <returns> List of struct <Enroll></returns>
        public abstract List<Enroll> GetAllEnrollO();

        /// <summary>
        /// EmptyAllEnroll()
        /// Clear all personal data on the device
        /// Require to execute EnableDevice method first
        /// </summary>
        /// <returns> Empty succeeded or not</returns>
        public abstract bool EmptyAllEnroll();

        /// <summary>
        /// GetUserName()
        /// Return the user name which finger print of specified struct<Enroll> had enrolled.
        /// Require to execute EnableDevice method first and set each value of struct
        /// </summary>
        /// <returns> true:success false:failed</returns>
        public abstract bool GetUserName(Enroll enroll, bool isOpened);
        /// <summary>
        /// SetUserName()
        /// Upload user name to the device
        /// Require to execute EnableDevice method first and set each value of struct
        /// </summary>
        /// <returns> true:success false:failed</returns>
        public abstract bool SetUserName(Enroll enroll);
        /// <summary>
        /// GetUserLongName()
        /// Return the user long name
        /// Require to execute EnableDevice method first and set each value of struct
        /// </summary>
        /// <returns> true:success false:failed</returns>
        public abstract bool GetUserLongName(Enroll enroll, bool isOpened);
        /// <summary>
        /// SetUserLongName()
        /// Upload user long name to the device
        /// Require to execute EnableDevice method first and set each value of struct
        /// </summary>
        /// <returns> true:success false:failed</returns>
        public abstract bool SetUserLongName(Enroll enroll, bool isOpened);
        /// <summary>
        /// SetUserNameO()
        /// Upload user name to the device
        /// Optimized function using client memory cache
        /// Require to execute EnableDevice method first and set each value of struct
        /// </summary>
        /// <returns> true:success false:failed</returns>
        public abstract bool SetUserNameO(Enroll enroll);


        /// <summary>
        /// EmptyAllRecords()
        /// Clear all logs and superlogs on the device
        /// Require to execute EnableDevice method first
        /// </summary>
        /// <returns> Empty succeeded or not</returns>
        public abstract bool EmptyAllRecords();
        /// <summary>
        /// EmptyAllSuperRecords()
        /// Clear all SuperLogs only
        /// Require to execute EnableDevice method first
        /// </summary>
        /// <returns> Empty succeeded or not</returns>
        public abstract bool EmptyAllSuperRecords();
        /// <summary>
        /// OpenDevice()
        /// Enable network connection
        /// </summary>
        /// <returns> Enable network connection successfully or not</returns>
        public abstract bool OpenDevice();
        /// <summary>
        /// CloseDevice()
        /// shut down net connection
        /// </summary>
        /// <returns> shut down net connection successfully or not</returns>
        public abstract bool CloseDevice();
        /// <summary>
        /// GetDateTime()
        /// Return the time on the device
        /// require to execute the OpenDevice method first
        /// </summary>
        /// <returns> DateTime</returns>
        public abstract DateTime GetDateTime();
        /// <summary>
        /// SetDateTime()
        /// Set the time to device with computer time
        /// Require to execute the OpenDevice method first
        /// </summary>
        /// <returns> success:true failed:false</returns>
        public abstract bool SetDateTime(bool isOpened);
        /// <summary>
        /// Shutdown()
        /// Shut down the device
        /// Require to execute the OpenDevice method first
        /// </summary>
        /// <returns> success:true failed:false</returns>
        public abstract bool Shutdown(int action);
        /// <summary>
        /// ClearKeeperData()
        /// Clear all data in the terminal
        /// Require to execute the OpenDevice method first
        /// </summary>
        /// <returns> success:true failed:false</returns>
        public abstract bool ClearKeeperData();
        /// <summary>
        /// ModifyPrivilege()
        /// Modify user authority
        /// Compare the user name after use,Unmatched then update
        /// Require to execute EnableDevice method first and set each value of struct
        /// </summary>
        /// <returns> true:success false:failed</returns>
        public abstract bool ModifyPrivilege(Enroll enroll);
        /// <summary>
        /// ModifyPrivilegeO()
        /// Modify user authority
        /// Compare the user name after use,Unmatched then update
        /// Require to execute EnableDevice method first and set each value of struct
        /// </summary>
        /// <returns> true:success false:failed</returns>
        public abstract bool ModifyPrivilegeO(Enroll enroll);

        /// <summary>
        /// GetPassTime()
        /// Get time for super log backup prompt
        /// After reading will clear old data, please read overall log data Require to execute EnableDevice method first
        /// </summary>
        /// <returns> success:true failed:false</returns>
        public abstract bool GetPassTime(List<TimeSpan> times);
        /// <summary>
        /// SetPassTime()
        /// Set time for super log backup prompt
        /// After reading will clear old data, please read overall log data Require to execute EnableDevice method first
        /// </summary>
        /// <returns> success:true failed:false</returns>
        public abstract bool SetPassTime(List<TimeSpan> times);
        /// <summary>
        /// GetGroupTime()
        /// Get the unlocking conditions of the group in a certain period of time
        /// </summary>
        /// <returns> success:true failed:false</returns>
        public abstract bool GetGroupTime(ref byte[] bytes);
        /// <summary>
        /// SetGroupTime()
        /// Set the unlocking conditions of the group in a certain period of time
        /// </summary>
        /// <returns> success:true failed:false</returns>
        public abstract bool SetGroupTime(byte[] bytes);
        /// <summary>
        /// GetTimeZone()
        /// Get public unlocking time rules.
        /// </summary>
        /// <returns> success:true failed:false</returns>
        public abstract bool GetTimeZone(ref byte[] bytes);
        /// <summary>
        /// SetTimeZone()
        /// Setting up public unlocking time rules.
        /// </summary>
        /// <returns> success:true failed:false</returns>
        public abstract bool SetTimeZone(byte[] bytes);
        /// <summary>
        /// GetLockGroup()
        /// Get unlock combination
        /// </summary>
        /// <returns> success:true failed:false</returns>
        public abstract bool GetLockGroup(ref int[] data);
        /// <summary>
        /// SetLockGroup()
        /// Setting unlock combination
        /// </summary>
        /// <returns> success:true failed:false</returns>
        public abstract bool SetLockGroup(int[] data);
        /// <summary>
        /// GetBellTime()
        /// Get the bell time
        /// </summary>
        /// <returns> success:true failed:false</returns>
        public abstract bool GetBellTime(ref byte[] bytes, ref int bellRepeatTimes, bool isOpened);
        /// <summary>
        /// SetBellTime()
        /// Setting the bell time
        /// </summary>
        /// <returns> success:true failed:false</returns>
        public abstract bool SetBellTime(byte[] bytes, int bellRepeatTimes, bool isOpened);
        /// <summary>
        /// GetDoorKey()
        /// Get access control parameters
        /// </summary>
        /// <returns> success:true failed:false</returns>
        public abstract bool GetDoorKey(AccessControlSettings settings);
        /// <summary>
        /// SetDoorKey()
        /// Setting access control parameters
        /// </summary>
        /// <returns> success:true failed:false</returns>
        public abstract bool SetDoorKey(AccessControlSettings settings);
        /// <summary>
        /// GetUserCtrl()
        /// Get user effectiveness, expiration time and unlock combination
        /// </summary>
        /// <returns> success:true failed:false</returns>
        public abstract bool GetUserCtrl(Enroll enroll);
        /// <summary>
        /// SetUserCtrl()
        /// Set user effectiveness, expiration time and unlock combination
        /// </summary>
        /// <returns> success:true failed:false</returns>
        public abstract bool SetUserCtrl(Enroll enroll, bool isOpened);

        /// <summary>
        /// SetUserBirthday()
        /// Set user birthday
        /// </summary>
        /// <returns> success:true failed:false</returns>
        public abstract bool SetUserBirthday(Enroll enroll, DateTime birthday, int flag, bool isOpened);

        /// <summary>
        /// 在线注册指纹
        /// </summary>
        /// <returns> success:true failed:false</returns>
        public abstract bool OnlineEnroll(Riss.Devices.User user, int enrollType, bool isOpened);
        /// <summary>
        /// 打开通讯
        /// </summary>
        /// <returns> success:true failed:false</returns>
        public abstract bool OpenCommunication();
        /// <summary>
        /// 获得门禁状态
        /// </summary>
        /// <returns> success:true failed:false</returns>
        public abstract bool GetDoorStatus(ref int value);
        /// <summary>
        /// 设置门禁控制参数
        /// </summary>
        /// <returns> success:true failed:false</returns>
        public abstract bool SetDoorStatus(uint paramIndex, uint paramValue, bool isOpened);
        /// <summary>
        /// 定时开门
        /// </summary>
        /// <returns> success:true failed:false</returns>
        public abstract bool SetTimerOnOff(byte[] data);
        /// <summary>
        /// 查询定时开门
        /// </summary>
        /// <returns> success:true failed:false</returns>
        public abstract bool GetTimerOnOff(ref byte[] data);


        /// <summary>
        /// 获取设备产品编号
        /// </summary>
        /// <returns> success:true failed:false</returns>
        public abstract bool GetProductCode(ref string code, bool isOpened);
        /// <summary>
        /// 获取设备名称
        /// </summary>
        /// <returns> success:true failed:false</returns>
        public abstract bool GetDeviceText(ref string name, bool isOpened);
        /// <summary>
        /// 设置设备名称
        /// </summary>
        /// <returns> success:true failed:false</returns>
        public abstract bool SetDeviceText(string name, bool isOpened);

        /// <summary>
        /// 获取设备待机公司名
        /// </summary>
        /// <returns> success:true failed:false</returns>
        public abstract bool GetDeviceStandbyText(ref string title, bool isOpened);
        /// <summary>
        /// 设置设备待机公司名
        /// </summary>
        /// <returns> success:true failed:false</returns>
        public abstract bool SetDeviceStandbyText(string title, bool isOpened);
        /// <summary>
        /// 获取设备广告信息
        /// </summary>
        /// <returns> success:true failed:false</returns>
        public abstract bool GetDeviceMessage(ref Byte[] data, bool isOpened);
        /// <summary>
        /// 设置设备广告信息
        /// </summary>
        /// <returns> success:true failed:false</returns>
        public abstract bool SetDeviceMessage(Byte[] data, bool isOpened);
        /// <summary>
        /// 设置显示编码，0:ASCII码方式显示
        /// </summary>
        /// <returns> success:true failed:false</returns>
        public abstract bool SetDeviceDisplay(int GBK, bool isOpened);
        /// <summary>
        /// 关闭通讯
        /// </summary>
        public abstract void CloseCommunication();

        /// <summary>
        /// SetOperateModel()
        /// Resets the SB3000 operation flag.
        /// </summary>
        public void SetOperateModel()
        {
            // This is the only place in this class that clears IsSB3000Operate. Nothing here sets
            // it to true. Subclasses own that flag and rely on this call to put it back to its
            // starting value.
            IsSB3000Operate = false;
        }

        /// <summary>
        /// UploadSoundO()
        /// Upload sound to the device
        /// Require to execute EnableDevice method first and set each value of struct
        /// </summary>
        /// <returns> true:success false:failed</returns>
        public abstract bool UploadSoundO(int soundType, int offSet, byte[] buffer);
    }

    /// <summary>
    /// This is one enrolled staff record as passed to and from the terminal. The setters store
    /// values without checks, so the ranges noted on each field are the caller's to keep.
    /// </summary>
    [System.SerializableAttribute()]
    public class Enroll
    {
        /// <summary>
        /// DN
        /// the Device number of the enroll
        /// 1-255
        /// </summary>
        private int dn;
        /// <summary>
        /// DIN
        /// the index number of the enroll
        /// 1-65535
        /// </summary>
        private ulong din;
        /// <summary>
        /// BackupNumber
        /// the backup number of the enroll info
        /// 0,1,2,3,4,5,13,14
        /// </summary>
        private int backupNumber;
        /// <summary>
        /// Privilege
        /// 0:Common User
        /// 1:Common Manager
        /// 2:General Administrator
        /// the authority of the enroll
        /// </summary>
        private int privilege;
        /// <summary>
        /// Password
        /// the password of the enroll
        /// </summary>
        private uint password;
        /// <summary>
        /// Fingerprint
        /// the template data reading from SoftwareSDK
        /// </summary>
        private object fingerprint;
        /// <summary>
        /// UserName
        /// the name of the enroll
        /// </summary>
        private string userName;
        /// <summary>
        /// Enable
        /// whether the enroll is enabled
        /// </summary>
        private bool enable;
        /// <summary>
        /// ValidDate
        /// the valid date of the enroll
        /// format:yyyy-MM-dd
        /// </summary>
        private DateTime validDate;
        /// <summary>
        /// InvalidDate
        /// the invalid date of the enroll
        /// format:yyyy-MM-dd
        /// </summary>
        private DateTime invalidDate;
        /// <summary>
        /// TimeAccessZone
        /// the access time zone of the enroll
        /// mininum:1
        /// maxinum:10
        /// </summary>
        private int timeAccessZone;
        /// <summary>
        /// AccessGroup
        /// the unlock group number of the enroll
        /// 1-5
        /// </summary>
        private int accessGroup;
        /// <summary>
        /// UserExtInfo
        /// the extend information of the enroll
        /// used for future using
        /// </summary>
        private string userExtInfo;
        /// <summary>
        /// AttId
        /// the identifier for getting the attendance images
        /// format:userno+attid
        /// </summary>
        private int _attId;
        /// <summary>
        /// AccessControl
        /// 0:Disable
        /// 1:Lock1
        /// 2:Lock2
        /// 3:Lock1 and Lock2
        /// </summary>
        private int _accessControl;
        /// <summary>
        /// These five fields have no documented ranges. The bools default to false and the ints to
        /// 0 until set.
        /// </summary>
        private bool _validityPeriod;
        private bool _useUserGroupACTZ;
        private bool _useUserGroupVM;
        private int _department;
        private int _userGroup;

        public int DN
        {
            get { return dn; }
            set { dn = value; }
        }

        public ulong DIN
        {
            get { return din; }
            set { din = value; }
        }

        public int BackupNumber
        {
            get { return backupNumber; }
            set { backupNumber = value; }
        }

        public int Privilege
        {
            get { return privilege; }
            set { privilege = value; }
        }

        /// <summary>
        /// The type is uint, so negative passwords cannot be stored. Compare Device.Password, which
        /// is a signed int documented as 0~999999.
        /// </summary>
        public uint Password
        {
            get { return password; }
            set { password = value; }
        }

        /// <summary>
        /// This is typed object, so any template form is accepted. Code that reads it must know
        /// which form the driver put there.
        /// </summary>
        public object Fingerprint
        {
            get { return fingerprint; }
            set { fingerprint = value; }
        }

        /// <summary>
        /// The field starts null, not empty. Code that formats names should allow for that.
        /// </summary>
        public string UserName
        {
            get { return userName; }
            set { userName = value; }
        }

        /// <summary>
        /// An unset record is disabled, because a bool defaults to false.
        /// </summary>
        public bool Enable
        {
            get { return enable; }
            set { enable = value; }
        }

        /// <summary>
        /// The notes give a date-only format, but DateTime also carries a time of day. An unset
        /// value is DateTime.MinValue.
        /// </summary>
        public DateTime ValidDate
        {
            get { return validDate; }
            set { validDate = value; }
        }

        public DateTime InvalidDate
        {
            get { return invalidDate; }
            set { invalidDate = value; }
        }

        /// <summary>
        /// The documented range is 1-10. Being an int field, it starts at 0 when never set.
        /// </summary>
        public int TimeAccessZone
        {
            get { return timeAccessZone; }
            set { timeAccessZone = value; }
        }

        /// <summary>
        /// This property reads and writes the accessGroup field, whose documented range is 1-5.
        /// </summary>
        public int UnlockGroup
        {
            get { return accessGroup; }
            set { accessGroup = value; }
        }

        /// <summary>
        /// The field starts null. This class only stores and returns the value.
        /// </summary>
        public string UserExtInfo
        {
            get { return userExtInfo; }
            set { userExtInfo = value; }
        }
        //****************Begin Attendance Photo*******************
        public int AttType
        {
            get { return _attId; }
            set { _attId = value; }
        } 
        //****************End Attendance Photo*******************
        public int AccessControl
        {
            get { return _accessControl; }
            set { _accessControl = value; }
        }

        public bool ValidityPeriod
        {
            get { return _validityPeriod; }
            set { _validityPeriod = value; }
        }

        public bool UseUserGroupACTZ
        {
            get { return _useUserGroupACTZ; }
            set { _useUserGroupACTZ = value; }
        }

        public bool UseUserGroupVM
        {
            get { return _useUserGroupVM; }
            set { _useUserGroupVM = value; }
        }

        public int Department
        {
            get { return _department; }
            set { _department = value; }
        }

        public int UserGroup
        {
            get { return _userGroup; }
            set { _userGroup = value; }
        }
    }

}
