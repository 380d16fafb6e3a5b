/*
 * Holds per-operator application and report settings as typed properties, stored through
 * Providers.AttService as name/value string dictionaries keyed by user id, with -65535 as the key
 * of the shared default set. Construction applies in-code defaults, then Load fills each public
 * property by reflection from the user's stored values, falling back per property to the default
 * set. Each setter that changes a value records the property's name and text in DirtyItems through
 * AddChangeItem, so SaveDirtyItems can write only changed items while Save writes all public
 * properties. DAL.Parameter.IsSetDefaultUserSetting decides whether saves go to the default key or
 * to the current operator.
 */
namespace LORVIRO.Entity
{
    using System;
    using System.Collections.Specialized;
    using System.Resources;
    using System.Xml.Serialization;

    public class UserSettings
    {
        /// <summary>
        /// Shared instance returned by Instance; this class creates it once and never replaces it.
        /// </summary>
        private static UserSettings sysSettingsSingleton;

        /// <summary>
        /// Zero means not set; the MonitoringSpan getter turns it into 1000.
        /// </summary>
        private int monitoringSpan;

        private string udpAddress;
        /// <summary>
        /// Zero means not set; UDPPort reports 5055 in that case.
        /// </summary>
        private int udpPort;

        private int monitorMode;

        private int serialPort;

        private int serialBaudrate;

        /// <summary>
        /// Both constructors start this at 2 and the retry count at 1 before stored values are
        /// applied.
        /// </summary>
        private int multiDeviceOperateSpanSecond;
        private int multiDeviceOperateRetryTimes;

        private int monitoringRetry;

        /// <summary>
        /// Both constructors start this at true, so it stays on when no stored value converts.
        /// </summary>
        private bool isWriteUserWithNoEnroll;

        private bool showUserImageInMonitorNotify;

        private bool autoMonitorOnAppStartup;

        private bool showShifInUserCard;
        private bool showAttRecordInUserCard;
        private bool userCardView;
        private int userCardPerPage;

        private bool userListView;

        /// <summary>
        /// Zero or int.MinValue counts as unset and becomes 51200 in MaxUserPictureSize.
        /// </summary>
        private int maxUserPictureSize;

        private string logSchedulerSettings;

        private bool syncDeviceTimeInLogScheduler;

        private int sumarySetting;

        private int hideOrClose;

        private int monitorImageSize;

        private int monitorKeepRecordsCount;

        private int monitorScreenSaverTime;

        private string monitorScreenSaverInfo;

        private bool advancedMonitor;

        // report 
        private int repotsRecordCount;
        /// <summary>
        /// Both page sizes start at 36 in each constructor.
        /// </summary>
        private int userPerPageCount;
        /// <summary>
        /// The parameterless constructor starts both report dates at LORVIRO.Att.Date.MinDateValue;
        /// the uid constructor leaves them at DateTime's default until Load assigns stored values.
        /// </summary>
        private DateTime fromDay;
        private DateTime toDay;
        private int reportIndex;

        // rep10001 
        private int rep10001AttOrAccess;
        private int rep10001AttSource;

        // rep10002
        private int rep10002AttSource;

        private int rep10001AttType;
        private int rep10001AccessType;
        private int rep10001AttPlace;

        // rep20001 
        private int rep20001AttOrAccess;
        private int rep20001AttType;
        private int rep20001AccessType;
        private int rep20001AttPlace;

        // rep10002
        private int rep10002SelectType;

        // rep10003
        private int rep10003SelectType;
        private int rep10003roundValue;

        // rep10006
        private int rep10006SelectType;
        
        // rep10003,rep10004
        private bool rep10003showSumLine;

        // rep10004
        private int rep10004SelectType;
        private int rep10004roundValue;
        private bool rep10004showSumLine;

        // Rep40001
        private int rep40001ShowMode;
        private int rep40001IdMode;
        private int rep40001EditeMode;
        private int rep40001UserMode;

        /// <summary>
        /// Set before either constructor body runs: the current operator's UID, or the default-set
        /// key -65535 when no operator is set. Save and SaveDirtyItems overwrite it with the key
        /// they write to.
        /// </summary>
        int UID = Guider.Operator != null ? Guider.Operator.UID : -65535;
        /// <summary>
        /// Keyed by property name with the value's text; StringDictionary stores keys in lowercase,
        /// and an item changed twice keeps only its latest text.
        /// </summary>
        private StringDictionary DirtyItems = new StringDictionary(); // 发生过更改的配置项

        /// <summary>
        /// Defaults are set before Load because Load only overwrites a property that has a stored
        /// value that converts; anything missing or unparsable keeps these numbers. Load reads the
        /// settings for the UID field's value.
        /// </summary>
        public UserSettings()
        {
            monitorImageSize = 1;
            userPerPageCount = 36;
            repotsRecordCount = 36;
            fromDay = toDay = LORVIRO.Att.Date.MinDateValue;
            isWriteUserWithNoEnroll = true;
            multiDeviceOperateRetryTimes = 1;
            multiDeviceOperateSpanSecond = 2;

            Load(UID);
        }
        /// <summary>
        /// Loads the settings stored under uid, but the UID field still holds the operator's id or
        /// -65535, so a later Save writes to the operator's key rather than to uid.
        /// </summary>
        public UserSettings(int uid)
        {
            userPerPageCount = 36;
            repotsRecordCount = 36;
            monitorImageSize = 1;
            isWriteUserWithNoEnroll = true;
            multiDeviceOperateRetryTimes = 1;
            multiDeviceOperateSpanSecond = 2;
            Load(uid);
        }


        public static UserSettings Instance
        {
            get
            {
                // Created on first use, so the settings belong to whichever operator is set at
                // that moment; this class does not reload them when the operator changes.
                if (sysSettingsSingleton == null)
                {
                    sysSettingsSingleton = new UserSettings();
                }
                return sysSettingsSingleton;
            }
        }

        /// <summary>
        /// 考勤机监控时间间隔
        /// </summary>
        public int MonitoringSpan
        {
            get
            {
                // Because AddChangeItem reads values back through the getter, setting
                // MonitoringSpan to 0 records "1000" as the dirty value and leaves the field at
                // 1000.
                if (monitoringSpan == 0) monitoringSpan = 1000;
                return monitoringSpan;
            }
            set
            {
                // As in every setter here, an equal value is ignored so DirtyItems grows only on
                // real changes; Load also goes through the setters, so loaded values that differ
                // from the constructor defaults end up in DirtyItems too.
                if (monitoringSpan != value)
                {
                    monitoringSpan = value;
                    AddChangeItem("MonitoringSpan");
                }
            }
        }
        /// <summary>
        /// UDP通讯方式IP地址
        /// </summary>
        public string UDPAddress
        {
            get
            {
                return udpAddress;
            }
            set
            {
                // Strings compare by value, so assigning the same text, or null over null, records
                // nothing.
                if (value != udpAddress)
                {
                    udpAddress = value;
                    AddChangeItem("UDPAddress");
                }
            }
        }
        /// <summary>
        /// UDP通讯方式端口号
        /// </summary>
        public int UDPPort
        {
            get
            {
                // The substituted 5055 is kept in the field, so Save writes it out as the stored
                // value.
                if (udpPort == 0)
                {
                    udpPort = 5055;
                }
                return udpPort;
            }
            set
            {
                if (value != udpPort)
                {
                    udpPort = value;
                    AddChangeItem("UDPPort");
                }
            }
        }
        /// <summary>
        /// 监控方式
        /// </summary>
        public int MonitorMode
        {
            get
            {
                return monitorMode;
            }
            set
            {
                if (value != monitorMode)
                {
                    monitorMode = value;
                    AddChangeItem("MonitorMode");
                }
            }
        }
        /// <summary>
        /// 串口通讯方式端口号
        /// </summary>
        public int SerialPort
        {
            get
            {
                return serialPort;
            }
            set
            {
                if (value != serialPort)
                {
                    serialPort = value;
                    AddChangeItem("SerialPort");
                }
            }
        }
        /// <summary>
        /// 串口通讯方式波特率
        /// </summary>
        public int SerialBaudrate
        {
            get
            {
                return serialBaudrate;
            }
            set
            {
                if (value != serialBaudrate)
                {
                    serialBaudrate = value;
                    AddChangeItem("SerialBaudrate");
                }
            }
        }
        /// <summary>
        /// 多考勤机操作时间间隔
        /// </summary>
        public int MultiDeviceOperateSpanSecond
        {
            get
            {
                return multiDeviceOperateSpanSecond;
            }
            set
            {
                if (multiDeviceOperateSpanSecond != value)
                {
                    multiDeviceOperateSpanSecond = value;
                    AddChangeItem("MultiDeviceOperateSpanSecond");
                }
            }
        }
        /// <summary>
        /// 多考勤机操作失败重试次数
        /// </summary>
        public int MultiDeviceOperateRetryTimes
        {
            get
            {
                return multiDeviceOperateRetryTimes;
            }
            set
            {
                if (multiDeviceOperateRetryTimes != value)
                {
                    multiDeviceOperateRetryTimes = value;
                    AddChangeItem("MultiDeviceOperateRetryTimes");
                }
            }
        }
        /// <summary>
        /// 监控时，缓存无人员信息时，无人员信息重试次数
        /// </summary>
        public int MonitoringRetry
        {
            get
            {
                return monitoringRetry;
            }
            set
            {
                if (monitoringRetry != value)
                {
                    monitoringRetry = value;
                    AddChangeItem("MonitoringRetry");
                }
            }
        }
        /// <summary>
        /// 导出工号无登记数据时,继续导出
        /// </summary>
        public bool IsWriteUserWithNoEnroll
        {
            get
            {
                return isWriteUserWithNoEnroll;
            }
            set
            {
                if (value != isWriteUserWithNoEnroll)
                {
                    isWriteUserWithNoEnroll = value;
                    AddChangeItem("IsWriteUserWithNoEnroll");
                }
            }
        }
        /// <summary>
        /// 监控界面的监控结果列表中的图片
        /// </summary>
        public bool ShowUserImageInMonitorNotify
        {
            get
            {
                return showUserImageInMonitorNotify;
            }
            set
            {
                if (showUserImageInMonitorNotify != value)
                {
                    showUserImageInMonitorNotify = value;
                    AddChangeItem("ShowUserImageInMonitorNotify");
                }
            }
        }
        /// <summary>
        /// 启动PCClock2.0开始监控
        /// </summary>
        public bool AutoMonitorOnAppStartup
        {
            get
            {
                return autoMonitorOnAppStartup;
            }
            set
            {
                if (autoMonitorOnAppStartup != value)
                {
                    autoMonitorOnAppStartup = value;
                    AddChangeItem("AutoMonitorOnAppStartup");
                }
            }
        }

        /// <summary>
        /// 显示排班信息
        /// </summary>
        public bool ShowShifInUserCard
        {
            get
            {
                return showShifInUserCard;
            }
            set
            {
                if (showShifInUserCard != value)
                {
                    showShifInUserCard = value;
                    AddChangeItem("ShowShifInUserCard");
                }
            }
        }

        /// <summary>
        /// 显示考勤记录
        /// </summary>
        public bool ShowAttRecordInUserCard
        {
            get
            {
                return showAttRecordInUserCard;
            }
            set
            {
                if (showAttRecordInUserCard != value)
                {
                    showAttRecordInUserCard = value;
                    AddChangeItem("ShowAttRecordInUserCard");
                }
            }
        }

        /// <summary>
        /// 保存打卡卡片视图模式
        /// </summary>
        public bool UserCardView
        {
            get
            {
                return userCardView;
            }
            set
            {
                if (userCardView != value)
                {
                    userCardView = value;
                    AddChangeItem("UserCardView");
                }
            }
        }
        /// <summary>
        /// 每页显示的考勤记录数
        /// </summary>
        public int UserCardPerPage
        {
            // Neither constructor sets this and the getter applies no default, so it is 0 until
            // Load supplies a value.
            get
            {
                return userCardPerPage;
            }
            set
            {
                if (userCardPerPage != value)
                {
                    userCardPerPage = value;
                    AddChangeItem("UserCardPerPage");
                }
            }
        }
        /// <summary>
        /// 保存打卡卡片视图模式
        /// </summary>
        public bool UserListView
        {
            get
            {
                return userListView;
            }
            set
            {
                if (userListView != value)
                {
                    userListView = value;
                    AddChangeItem("UserListView");
                }
            }
        }
        /// <summary>
        /// 最大导出用户图片（当图片大小大于该值时，将不导出）
        /// </summary>
        public int MaxUserPictureSize
        {
            get
            {
                // int.MinValue is also taken as unset, the same value that Save and AddChangeItem
                // write as an empty string.
                if (maxUserPictureSize == 0 || maxUserPictureSize == int.MinValue) maxUserPictureSize = 51200;
                return maxUserPictureSize;
            }
            set
            {
                if (maxUserPictureSize != value)
                {
                    maxUserPictureSize = value;
                    AddChangeItem("MaxUserPictureSize");
                }
            }
        }
        /// <summary>
        /// 定时下载考勤记录设置串
        /// </summary>
        public string LogSchedulerSettings
        {
            get
            {
                return logSchedulerSettings;
            }
            set
            {
                // Kept as one opaque string; this class does not parse it.
                if (logSchedulerSettings != value)
                {
                    logSchedulerSettings = value;
                    AddChangeItem("LogSchedulerSettings");
                }
            }
        }

        /// <summary>
        /// 定时下载记录时，是否进行校时
        /// </summary>
        public bool SyncDeviceTimeInLogScheduler
        {
            get
            {
                return syncDeviceTimeInLogScheduler;
            }
            set
            {
                if (syncDeviceTimeInLogScheduler != value)
                {
                    syncDeviceTimeInLogScheduler = value;
                    AddChangeItem("SyncDeviceTimeInLogScheduler");
                }
            }
        }

        /// <summary>
        /// 考勤汇总统计最小单位
        /// </summary>
        public int SumarySetting
        {
            get
            {
                return sumarySetting;
            }
            set
            {
                if (sumarySetting != value)
                {
                    sumarySetting = value;
                    AddChangeItem("SumarySetting");
                }
            }
        }

        /// <summary>
        /// 是否隐藏应用程序
        /// </summary>
        public int HideOrClose
        {
            get
            {
                return hideOrClose;
            }
            set
            {
                if (hideOrClose != value)
                {
                    hideOrClose = value;
                    AddChangeItem("HideOrClose");
                }
            }
        }
        /// <summary>
        /// 监控过程中，人员图片显示尺寸
        /// </summary>
        public int MonitorImageSize
        {
            // Both constructors start this at 1.
            get
            {
                return monitorImageSize;
            }
            set
            {
                if (monitorImageSize != value)
                {
                    monitorImageSize = value;
                    AddChangeItem("MonitorImageSize");
                }
            }
        }
        /// <summary>
        /// 监控过程中，保存的记录数
        /// </summary>
        public int MonitorKeepRecordsCount
        {
            get
            {
                return monitorKeepRecordsCount;
            }
            set
            {
                if (monitorKeepRecordsCount != value)
                {
                    monitorKeepRecordsCount = value;
                    AddChangeItem("MonitorKeepRecordsCount");
                }
            }
        }
        /// <summary>
        /// 屏保时间
        /// </summary>
        public int MonitorScreenSaverTime
        {
            get
            {
                return monitorScreenSaverTime;
            }
            set
            {
                if (monitorScreenSaverTime != value)
                {
                    monitorScreenSaverTime = value;
                    AddChangeItem("MonitorScreenSaverTime");
                }
            }
        }
        /// <summary>
        /// 屏保显示内容设置
        /// </summary>
        public string MonitorScreenSaverInfo
        {
            get
            {
                return monitorScreenSaverInfo;
            }
            set
            {
                if (monitorScreenSaverInfo != value)
                {
                    monitorScreenSaverInfo = value;
                    AddChangeItem("MonitorScreenSaverInfo");
                }
            }
        }
        /// <summary>
        /// 高级考勤监控模式
        /// </summary>
        public bool AdvancedMonitor
        {
            get
            {
                return advancedMonitor;
            }
            set
            {
                if (advancedMonitor != value)
                {
                    advancedMonitor = value;
                    AddChangeItem("AdvancedMonitor");
                }
            }
        }

        /// <summary>
        /// 报表页面中，每页显示的记录数
        /// </summary>
        public int RepotsRecordCount
        {
            get
            {
                return repotsRecordCount;
            }
            set
            {
                if (repotsRecordCount != value)
                {
                    repotsRecordCount = value;
                    AddChangeItem("RepotsRecordCount");
                }
            }
        }

        /// <summary>
        /// 报表界面：用户每页选择的用户数
        /// </summary>
        public int UserPerPageCount
        {
            get
            {
                return userPerPageCount;
            }
            set
            {
                if (userPerPageCount != value)
                {
                    userPerPageCount = value;
                    AddChangeItem("UserPerPageCount");
                }
            }
        }

        /// <summary>
        /// 考勤报表开始日期
        /// </summary>
        public DateTime FromDay
        {
            get
            {
                return fromDay;
            }
            set
            {
                // DateTime equality includes the time of day, so the same date with another time
                // counts as a change.
                if (fromDay != value)
                {
                    fromDay = value;
                    AddChangeItem("FromDay");
                }
            }
        }
        /// <summary>
        /// 考勤报表结束日期
        /// </summary>
        public DateTime ToDay
        {
            get
            {
                return toDay;
            }
            set
            {
                if (toDay != value)
                {
                    toDay = value;
                    AddChangeItem("ToDay");
                }
            }
        }
        /// <summary>
        /// 考勤报表标签
        /// </summary>
        public int ReportIndex
        {
            get
            {
                return reportIndex;
            }
            set
            {
                if (reportIndex != value)
                {
                    reportIndex = value;
                    AddChangeItem("ReportIndex");
                }
            }
        }

        /// <summary>
        /// Reads the default set first and treats an empty one as first run; otherwise each public
        /// property takes the user's stored value, or the default set's value when the user's is
        /// missing or fails to convert.
        /// </summary>
        private void Load(int uid)
        {
            Type tSettings = GetType();
            // -65535 is the key of the shared default set, the same key Save uses when
            // IsSetDefaultUserSetting is on.
            StringDictionary defaultSettings = Providers.AttService.LoadSettings(-65535); // 默认设置
            if (defaultSettings.Keys.Count == 0)
            {
                // The flag makes Save write to -65535 and is cleared right after so later saves go
                // to the operator. In this branch the user's own settings are not read, so the
                // object keeps its constructor and getter defaults.
                DAL.Parameter.IsSetDefaultUserSetting = true;
                Save(); // 第一次运行时保存默认设置
                DAL.Parameter.IsSetDefaultUserSetting = false;
            }
            else
            {
                StringDictionary settings = Providers.AttService.LoadSettings(uid); // 读个人设置
                // Each property is matched to stored keys ignoring case, which is needed because
                // StringDictionary returns its keys in lowercase.
                foreach (System.Reflection.PropertyInfo pi in tSettings.GetProperties())
                {
                    bool isLoaded = false;
                    foreach (string item in settings.Keys)
                    {
                        string newKey = item;
                        string newValue = settings[item];
                        if (pi.Name.Equals(newKey, StringComparison.OrdinalIgnoreCase))
                        {
                            try
                            {
                                // Conversion uses the current culture, as Save's ToString does, so
                                // numbers and dates round-trip only under the same culture. A
                                // value that fails to convert, such as an empty string for an int,
                                // is swallowed and leaves isLoaded false, so the default set is
                                // tried next.
                                pi.SetValue(this, Convert.ChangeType(newValue, pi.PropertyType, System.Globalization.CultureInfo.CurrentCulture), null);
                                isLoaded = true;
                            }
                            catch { }
                            // Stops at the first matching key whether or not its conversion
                            // worked.
                            break;
                        }
                    }
                    // 把未找到的项的设置，补充为默认设置
                    if (!isLoaded)
                    {
                        // Example: if the user's set lacks UDPPort but the default set holds
                        // "5055", UDPPort becomes 5055; if neither converts, the constructor value
                        // stays.
                        foreach (string item in defaultSettings.Keys)
                        {
                            string newKey = item;
                            string newValue = defaultSettings[item];
                            if (pi.Name.Equals(newKey, StringComparison.OrdinalIgnoreCase))
                            {
                                try
                                {
                                    // Errors are swallowed here as well; there is no further
                                    // fallback.
                                    pi.SetValue(this, Convert.ChangeType(newValue, pi.PropertyType, System.Globalization.CultureInfo.CurrentCulture), null);
                                }
                                catch { }
                                break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 将设置保存到数据库中 
        /// </summary>
        public void Save()
        {
            // Builds a full snapshot of all public properties as text, changed or not.
            StringDictionary sdSettings = new StringDictionary();
            Type tSettings = GetType();
            foreach (System.Reflection.PropertyInfo pi in tSettings.GetProperties())
            {
                try
                {
                    // Instance is a public static property that returns the singleton, so it is
                    // skipped.
                    if (pi.Name == "Instance" || pi.Name=="DirtyItems") continue;
                    object o = pi.GetValue(this, null);
                    // Values are read through each getter, so getter defaults such as 5055 for
                    // UDPPort are written. A null value, such as an unset string, fails at
                    // ToString and is passed over by the catch, so it is left out of the
                    // dictionary.
                    string s = o.ToString();

                    if (o.Equals(null))
                    {
                        s = string.Empty;
                    }
                    // int.MinValue and float.MinValue are written as empty strings; on load an
                    // empty string fails conversion and the constructor default stays.
                    if (o.Equals(int.MinValue))
                    {
                        s = string.Empty;
                    }
                    if (o.Equals(float.MinValue))
                    {
                        s = string.Empty;
                    }
                    sdSettings.Add(pi.Name, s);
                }
                catch { }
            }
            // Chooses the target key, the default set during first-run setup or else the current
            // operator, and leaves it in the UID field for later calls.
            if (DAL.Parameter.IsSetDefaultUserSetting)
            {
                UID = -65535;
            }
            else
            {
                UID = Guider.Operator.UID;
            }
            Providers.AttService.SaveSettings(sdSettings, UID);
        }
        /// <summary>
        /// 将更改过的设置保存到数据库中 
        /// </summary>
        public void SaveDirtyItems()
        {
            // Unlike Save, a missing operator keeps the UID field's previous value instead of
            // reading Guider.Operator.
            if (DAL.Parameter.IsSetDefaultUserSetting)
            {
                UID = -65535;
            }
            else
            {
                if (Guider.Operator != null)
                {
                    UID = Guider.Operator.UID;
                }
            }

            // Sends only the items recorded by AddChangeItem; DirtyItems is not cleared here, so a
            // later call sends them again.
            Providers.AttService.SaveSettings(DirtyItems, UID);
        }
        /// <summary>
        /// 将更改过的设置保存到缓存中 
        /// </summary>
        /// <param name="itemName"></param>
        private void AddChangeItem(string itemName)
        {
            // Finds the property by exact, case-sensitive name and reads it back through its
            // getter, so the recorded text is what the getter returns, not always what was
            // assigned. A name that matches no property records nothing.
            Type tSettings = GetType();
            foreach (System.Reflection.PropertyInfo pi in tSettings.GetProperties())
            {
                try
                {

                    if (pi.Name == itemName)
                    {
                        object o = pi.GetValue(this, null);
                        string s = string.Empty;
                        // null becomes an empty string, and so do int.MinValue and float.MinValue,
                        // matching Save.
                        if (o != null)
                        {
                            s = o.ToString();
                            if (o.Equals(null))
                            {
                                s = string.Empty;
                            }
                            if (o.Equals(int.MinValue))
                            {
                                s = string.Empty;
                            }
                            if (o.Equals(float.MinValue))
                            {
                                s = string.Empty;
                            }
                            
                        }
                        
                        // Remove then Add replaces an earlier entry, since StringDictionary.Add
                        // throws on a key that already exists.
                        if (DirtyItems.ContainsKey(pi.Name)) DirtyItems.Remove(pi.Name);
                        DirtyItems.Add(pi.Name, s);
                        break;
                    }

                }
                catch { }
            }
        }
        /// <summary>
        /// 重置为默认值
        /// </summary>
        public void ReSetDefualtValue()
        {
            // Only the default-mode flag forces -65535; otherwise the UID field's current value is
            // passed, which may be the operator's id or a key left by an earlier save. The
            // properties of this object are not reloaded here.
            if (DAL.Parameter.IsSetDefaultUserSetting) UID = -65535;
            Providers.AttService.DefaultSettings(UID);
        }



        /// <summary>
        /// 报表界面：mode中事假的值，如rep10001
        /// </summary>
        public int Rep10001AttOrAccess
        {
            get
            {
                return rep10001AttOrAccess;
            }
            set
            {
                if (rep10001AttOrAccess != value)
                {
                    rep10001AttOrAccess = value;
                    AddChangeItem("Rep10001AttOrAccess");
                }
            }
        }

        /// <summary>
        /// 报表界面：mode中数据来源值，如rep10001
        /// </summary>
        public int Rep10001AttSource
        {
            get
            {
                return rep10001AttSource;
            }
            set
            {
                if (rep10001AttSource != value)
                {
                    rep10001AttSource = value;
                    AddChangeItem("Rep10001AttSource");
                }
            }
        }
        /// <summary>
        /// The name passed to AddChangeItem must equal the property name, or the change is not
        /// recorded in DirtyItems.
        /// </summary>
        public int Rep10002AttSource
        {
            get
            {
                return rep10002AttSource;
            }
            set
            {
                if (rep10002AttSource != value)
                {
                    rep10002AttSource = value;
                    AddChangeItem("Rep10002AttSource");
                }
            }
        }
        /// <summary>
        /// 报表界面：mode左列中过虑类型值，如rep10001
        /// </summary>
        public int Rep10001AttType
        {
            get
            {
                return rep10001AttType;
            }
            set
            {
                if (rep10001AttType != value)
                {
                    rep10001AttType = value;
                    AddChangeItem("Rep10001AttType");
                }
            }
        }

        /// <summary>
        /// Neither constructor sets this, so it is 0 unless Load finds a stored value that
        /// converts.
        /// </summary>
        public int Rep10001AccessType
        {
            get
            {
                return rep10001AccessType;
            }
            set
            {
                if (rep10001AccessType != value)
                {
                    rep10001AccessType = value;
                    AddChangeItem("Rep10001AccessType");
                }
            }
        }


        /// <summary>
        /// 报表界面：mode左列中过虑类型值，如rep10001
        /// </summary>
        public int Rep10001AttPlace
        {
            get
            {
                return rep10001AttPlace;
            }
            set
            {
                if (rep10001AttPlace != value)
                {
                    rep10001AttPlace = value;
                    AddChangeItem("Rep10001AttPlace");
                }
            }
        }


        /// <summary>
        /// 报表界面：mode中事假的值，如rep20001
        /// </summary>
        public int Rep20001AttOrAccess
        {
            get
            {
                return rep20001AttOrAccess;
            }
            set
            {
                if (rep20001AttOrAccess != value)
                {
                    rep20001AttOrAccess = value;
                    AddChangeItem("Rep20001AttOrAccess");
                }
            }
        }

        /// <summary>
        /// 报表界面：mode左列中过虑类型值，如rep20001
        /// </summary>
        public int Rep20001AttType
        {
            get
            {
                return rep20001AttType;
            }
            set
            {
                if (rep20001AttType != value)
                {
                    rep20001AttType = value;
                    AddChangeItem("Rep20001AttType");
                }
            }
        }

        /// <summary>
        /// Like the other Rep20001 items, this stays 0 unless Load assigns a stored value.
        /// </summary>
        public int Rep20001AccessType
        {
            get
            {
                return rep20001AccessType;
            }
            set
            {
                if (rep20001AccessType != value)
                {
                    rep20001AccessType = value;
                    AddChangeItem("Rep20001AccessType");
                }
            }
        }

        /// <summary>
        /// 报表界面：mode左列中过虑类型值，如rep20001
        /// </summary>
        public int Rep20001AttPlace
        {
            get
            {
                return rep20001AttPlace;
            }
            set
            {
                if (rep20001AttPlace != value)
                {
                    rep20001AttPlace = value;
                    AddChangeItem("Rep20001AttPlace");
                }
            }
        }

        /// <summary>
        /// 报表界面中的选择按钮值，如rep10002
        /// </summary>
        public int Rep10002SelectType
        {
            get
            {
                return rep10002SelectType;
            }
            set
            {
                if (rep10002SelectType != value)
                {
                    rep10002SelectType = value;
                    AddChangeItem("Rep10002SelectType");
                }
            }
        }

        /// <summary>
        /// 报表界面中的选择按钮值，如rep10002
        /// </summary>
        public int Rep10003SelectType
        {
            get
            {

                return rep10003SelectType;
            }
            set
            {
                if (rep10003SelectType != value)
                {
                    rep10003SelectType = value;
                    AddChangeItem("Rep10003SelectType");
                }
            }
        }
        /// <summary>
        /// The dirty key is the property name Rep10003RoundValue, not the field name, and Load
        /// matches stored keys against that same name.
        /// </summary>
        public int Rep10003RoundValue
        {
            get
            {

                return rep10003roundValue;
            }
            set
            {
                if (rep10003roundValue != value)
                {
                    rep10003roundValue = value;
                    AddChangeItem("Rep10003RoundValue");
                }
            }
        }

        public int Rep10006SelectType
        {
            get
            {

                return rep10006SelectType;
            }
            set
            {
                if (rep10006SelectType != value)
                {
                    rep10006SelectType = value;
                    AddChangeItem("Rep10006SelectType");
                }
            }
        }

        /// <summary>
        /// bool items are saved as "True" or "False" by ToString and parsed back by
        /// Convert.ChangeType on load.
        /// </summary>
        public bool Rep10003ShowSumLine
        {
            get
            {

                return rep10003showSumLine;
            }
            set
            {
                if (rep10003showSumLine != value)
                {
                    rep10003showSumLine = value;
                    AddChangeItem("Rep10003ShowSumLine");
                }
            }
        }
        public int Rep10004SelectType
        {
            get
            {

                return rep10004SelectType;
            }
            set
            {
                if (rep10004SelectType != value)
                {
                    rep10004SelectType = value;
                    AddChangeItem("Rep10004SelectType");
                }
            }
        }

        /// <summary>
        /// Saved and loaded as text like every int here; a stored empty string leaves it at 0.
        /// </summary>
        public int Rep10004RoundValue
        {
            get
            {

                return rep10004roundValue;
            }
            set
            {
                if (rep10004roundValue != value)
                {
                    rep10004roundValue = value;
                    AddChangeItem("Rep10004RoundValue");
                }
            }
        }

        public bool Rep10004ShowSumLine
        {
            get
            {

                return rep10004showSumLine;
            }
            set
            {
                if (rep10004showSumLine != value)
                {
                    rep10004showSumLine = value;
                    AddChangeItem("Rep10004ShowSumLine");
                }
            }
        }

        /// <summary>
        /// The four Rep40001 items default to 0, since neither constructor sets them, unless Load
        /// finds stored values.
        /// </summary>
        public int Rep40001ShowMode
        {
            get
            {

                return rep40001ShowMode;
            }
            set
            {
                if (rep40001ShowMode != value)
                {
                    rep40001ShowMode = value;
                    AddChangeItem("Rep40001ShowMode");
                }
            }
        }

        public int Rep40001IdMode
        {
            get
            {

                return rep40001IdMode;
            }
            set
            {
                if (rep40001IdMode != value)
                {
                    rep40001IdMode = value;
                    AddChangeItem("Rep40001IdMode");
                }
            }
        }

        public int Rep40001EditeMode
        {
            get
            {

                return rep40001EditeMode;
            }
            set
            {
                if (rep40001EditeMode != value)
                {
                    rep40001EditeMode = value;
                    AddChangeItem("Rep40001EditeMode");
                }
            }
        }

        public int Rep40001UserMode
        {
            get
            {

                return rep40001UserMode;
            }
            set
            {
                if (rep40001UserMode != value)
                {
                    rep40001UserMode = value;
                    AddChangeItem("Rep40001UserMode");
                }
            }
        }

        /// <summary>
        /// 通知声音文件
        /// </summary>
        public string NotifySound
        {
            // The field starts as an empty string, so unlike unset null strings this item is
            // always included by Save.
            get
            {

                return notifySound;
            }
            set
            {
                if (notifySound != value)
                {
                    notifySound = value;
                    AddChangeItem("NotifySound");
                }
            }
        }
        /// <summary>
        /// 播放通知声音
        /// </summary>
        public bool PlayNotifySound
        {
            // The field starts false; Load changes it only when a stored value converts to bool.
            get
            {

                return playNotifySound;
            }
            set
            {
                if (playNotifySound != value)
                {
                    playNotifySound = value;
                    AddChangeItem("PlayNotifySound");
                }
            }
        }
        /// <summary>
        /// Field initializers run before the constructor body calls Load, so stored values replace
        /// these starting values.
        /// </summary>
        private string notifySound = string.Empty;
        private bool playNotifySound = false;


    }
}
