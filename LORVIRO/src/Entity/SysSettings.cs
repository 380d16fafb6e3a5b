/*
 * Holds the program-wide options as one lazily created object. The constructor gives every field a
 * default and then calls Load. Load reads the provider's item/value set, keeps a copy of it, and
 * overwrites each writable public property whose name matches a stored item. Save goes the other
 * way: it starts from the kept copy, lays every readable and writable property over it as
 * invariant-culture text, and hands the whole set back to the provider. Because Load runs inside
 * the constructor, the first read of Instance reaches the store, and a changed property only
 * persists once Save is called.
 */
namespace LORVIRO.Entity
{
    using System;
    using System.Collections.Specialized;
    using System.Globalization;
    using System.Reflection;
    using LORVIRO.Att;

    /// <summary>
    /// The program-wide settings, one instance (Instance) loaded from the provider's global
    /// settings (lorviro_SysSettings, item/value rows) the way UserSettings keeps each
    /// operator's settings. A property takes the stored value of the same name (names compare
    /// ignoring case); values are text in the invariant culture. Save writes every property and
    /// keeps the other stored rows (such as systemname, which marks the database as the
    /// program's), since the provider replaces the whole set.
    /// </summary>
    public class SysSettings
    {
        /// <summary>
        /// Created on the first read of Instance. If the constructor throws, for example because
        /// LoadSettings fails, this stays null and the next read tries again.
        /// </summary>
        private static SysSettings sysSettingsSingleton;
        /// <summary>
        /// Guards only the creation of the singleton; property reads, writes and Save take no lock.
        /// </summary>
        private static object _SyncRoot = new object();

        /// <summary>
        /// Every stored row as loaded, so the rows that are not properties are written back.
        /// </summary>
        private StringDictionary storedItems = new StringDictionary();

        /// <summary>
        /// Each field backs the property of the same name. Load and Save match stored items against
        /// properties, not fields.
        /// </summary>
        private string companyName;
        private string adminstratorPassword;
        private bool showWelcomeForm;
        private bool showStartLogo;
        private int databaseBackupMethods;
        private int databaseAutoBackupSpan;
        private DateTime lastDatabaseBackupDate;
        private string autoBackupPath;
        private DateTime lastDatabaseUpdatedDate;
        private bool hexCardNo;
        private string p2pServerIpAddress;
        private int p2pServerPort;
        private bool p2pResultCache;
        private int writeToFilesInLogScheduler;
        private bool getRecordPhotoInLogScheduler;
        private bool emptyRecordsInLogScheduler;
        private bool syncDeviceTimeInLogScheduler;
        private string fpServerIp;
        private int fpServerPort;
        private int fpLocalPort;
        private int deleteDateBefore;
        private bool imageCompleted;
        private bool sdReplaceSys;
        private bool sysReplaceSd;
        private int connectorType;
        private bool useAdmin;
        private bool checkForHideNextTime;

        /// <summary>
        /// The defaults apply to the items the store does not hold.
        /// </summary>
        public SysSettings()
        {
            // Defaults are set before Load, so any item missing from the store or failing
            // conversion keeps the value given here.
            companyName = string.Empty;
            adminstratorPassword = string.Empty;
            showWelcomeForm = true;
            showStartLogo = true;
            databaseBackupMethods = 0;
            // Thirty days between automatic backups when the store holds no value.
            databaseAutoBackupSpan = 30;
            lastDatabaseBackupDate = Date.MinDateValue;
            autoBackupPath = string.Empty;
            lastDatabaseUpdatedDate = Date.MinDateValue;
            hexCardNo = false;
            p2pServerIpAddress = string.Empty;
            p2pServerPort = 4000;
            p2pResultCache = false;
            writeToFilesInLogScheduler = 0;
            getRecordPhotoInLogScheduler = false;
            emptyRecordsInLogScheduler = false;
            syncDeviceTimeInLogScheduler = false;
            fpServerIp = string.Empty;
            fpServerPort = 0;
            fpLocalPort = 0;
            // Three times Date.DeleteDateBeforePerMonth, which is three months in the unit the
            // property documents.
            deleteDateBefore = 3 * Date.DeleteDateBeforePerMonth;
            imageCompleted = true;
            sdReplaceSys = false;
            sysReplaceSd = false;
            connectorType = 0;
            useAdmin = false;
            checkForHideNextTime = false;
            // Load must come last because it overwrites the defaults above with stored values;
            // moved earlier, the defaults would win.
            Load();
        }

        public static SysSettings Instance
        {
            get
            {
                // The first check, made without the lock, keeps ordinary reads cheap. The second
                // check inside the lock stops two threads that both saw null from building two
                // instances and loading twice.
                if (sysSettingsSingleton == null)
                {
                    lock (_SyncRoot)
                    {
                        if (sysSettingsSingleton == null)
                        {
                            sysSettingsSingleton = new SysSettings();
                        }
                    }
                }
                return sysSettingsSingleton;
            }
        }

        /// <summary>
        /// 公司名称
        /// </summary>
        public string CompanyName
        {
            get { return companyName; }
            // Null is stored as empty, so readers of the string settings never see null; the other
            // string setters do the same.
            set { companyName = value ?? string.Empty; }
        }

        /// <summary>
        /// 管理员密码；空表示不需登录
        /// </summary>
        public string AdminstratorPassword
        {
            get { return adminstratorPassword; }
            set { adminstratorPassword = value ?? string.Empty; }
        }

        /// <summary>
        /// 启动时显示向导
        /// </summary>
        public bool ShowWelcomeForm
        {
            get { return showWelcomeForm; }
            set { showWelcomeForm = value; }
        }

        /// <summary>
        /// 启动时显示标志
        /// </summary>
        public bool ShowStartLogo
        {
            get { return showStartLogo; }
            set { showStartLogo = value; }
        }

        /// <summary>
        /// 数据库备份方式：0 提示，1 不备份，2 自动
        /// </summary>
        public int DatabaseBackupMethods
        {
            // Any int is stored; the setter does not restrict the value to the listed codes.
            get { return databaseBackupMethods; }
            set { databaseBackupMethods = value; }
        }

        /// <summary>
        /// 自动备份间隔（天）
        /// </summary>
        public int DatabaseAutoBackupSpan
        {
            get { return databaseAutoBackupSpan; }
            set { databaseAutoBackupSpan = value; }
        }

        /// <summary>
        /// 最近一次备份时间
        /// </summary>
        public DateTime LastDatabaseBackupDate
        {
            // Save writes this as invariant-culture text and Load parses it with the same culture,
            // so the value round-trips to the second whatever the machine's regional settings are.
            get { return lastDatabaseBackupDate; }
            set { lastDatabaseBackupDate = value; }
        }

        /// <summary>
        /// 自动备份目录；空为程序目录下的 AutoBackup
        /// </summary>
        public string AutoBackupPath
        {
            get { return autoBackupPath; }
            set { autoBackupPath = value ?? string.Empty; }
        }

        /// <summary>
        /// 数据库最近升级日期
        /// </summary>
        public DateTime LastDatabaseUpdatedDate
        {
            get { return lastDatabaseUpdatedDate; }
            set { lastDatabaseUpdatedDate = value; }
        }

        /// <summary>
        /// 卡号以十六进制显示
        /// </summary>
        public bool HexCardNo
        {
            get { return hexCardNo; }
            set { hexCardNo = value; }
        }

        /// <summary>
        /// P2P 服务器地址；空为自动
        /// </summary>
        public string P2pServerIpAddress
        {
            get { return p2pServerIpAddress; }
            set { p2pServerIpAddress = value ?? string.Empty; }
        }

        /// <summary>
        /// P2P 服务器端口
        /// </summary>
        public int P2pServerPort
        {
            get { return p2pServerPort; }
            set { p2pServerPort = value; }
        }

        /// <summary>
        /// P2P 结果缓存
        /// </summary>
        public bool P2pResultCache
        {
            get { return p2pResultCache; }
            set { p2pResultCache = value; }
        }

        /// <summary>
        /// 定时下载记录写入文件：0 不写，1 Excel，2 文本
        /// </summary>
        public int WriteToFilesInLogScheduler
        {
            get { return writeToFilesInLogScheduler; }
            set { writeToFilesInLogScheduler = value; }
        }

        /// <summary>
        /// 定时下载时获取考勤照片
        /// </summary>
        public bool GetRecordPhotoInLogScheduler
        {
            get { return getRecordPhotoInLogScheduler; }
            set { getRecordPhotoInLogScheduler = value; }
        }

        /// <summary>
        /// 定时下载后清空设备记录
        /// </summary>
        public bool EmptyRecordsInLogScheduler
        {
            get { return emptyRecordsInLogScheduler; }
            set { emptyRecordsInLogScheduler = value; }
        }

        /// <summary>
        /// 定时下载时同步设备时间
        /// </summary>
        public bool SyncDeviceTimeInLogScheduler
        {
            get { return syncDeviceTimeInLogScheduler; }
            set { syncDeviceTimeInLogScheduler = value; }
        }

        /// <summary>
        /// 指纹服务器地址
        /// </summary>
        public string FpServerIp
        {
            get { return fpServerIp; }
            set { fpServerIp = value ?? string.Empty; }
        }

        /// <summary>
        /// 指纹服务器端口
        /// </summary>
        public int FpServerPort
        {
            get { return fpServerPort; }
            set { fpServerPort = value; }
        }

        /// <summary>
        /// 指纹服务本地端口
        /// </summary>
        public int FpLocalPort
        {
            get { return fpLocalPort; }
            set { fpLocalPort = value; }
        }

        /// <summary>
        /// 受保护不能删除的照片时间（秒，每月 Date.DeleteDateBeforePerMonth）
        /// </summary>
        public int DeleteDateBefore
        {
            get { return deleteDateBefore; }
            set { deleteDateBefore = value; }
        }

        /// <summary>
        /// 照片完整
        /// </summary>
        public bool ImageCompleted
        {
            get { return imageCompleted; }
            set { imageCompleted = value; }
        }

        /// <summary>
        /// SD 卡照片替换系统照片
        /// </summary>
        public bool SdReplaceSys
        {
            get { return sdReplaceSys; }
            set { sdReplaceSys = value; }
        }

        /// <summary>
        /// 系统照片替换 SD 卡照片
        /// </summary>
        public bool SysReplaceSd
        {
            get { return sysReplaceSd; }
            set { sysReplaceSd = value; }
        }

        /// <summary>
        /// 通讯组件：0 zd，1 ocx
        /// </summary>
        public int ConnectorType
        {
            get { return connectorType; }
            set { connectorType = value; }
        }

        /// <summary>
        /// 使用管理员
        /// </summary>
        public bool UseAdmin
        {
            get { return useAdmin; }
            set { useAdmin = value; }
        }

        /// <summary>
        /// 下次不再提示
        /// </summary>
        public bool CheckForHideNextTime
        {
            get { return checkForHideNextTime; }
            set { checkForHideNextTime = value; }
        }

        /// <summary>
        /// The provider's set is copied into storedItems before any property is touched, so Save
        /// can later write back items that match no property. Each writable public instance
        /// property then scans the keys for one equal to its name, ignoring case. StringDictionary
        /// keeps its keys in lower case, so an exact comparison would never match a mixed-case
        /// property name. The static Instance property is not an instance property and is never
        /// looked up.
        /// </summary>
        private void Load()
        {
            StringDictionary settings = Providers.AttService.LoadSettings();
            // A fresh dictionary replaces the field's initial one, so nothing from an earlier
            // state remains.
            storedItems = new StringDictionary();
            foreach (string key in settings.Keys)
            {
                storedItems[key] = settings[key];
            }

            foreach (PropertyInfo pi in GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                // Read-only properties are skipped because SetValue would fail on them.
                if (!pi.CanWrite) continue;
                foreach (string key in settings.Keys)
                {
                    if (!pi.Name.Equals(key, StringComparison.OrdinalIgnoreCase)) continue;
                    try
                    {
                        // ChangeType parses the text in the invariant culture: "45" becomes 45 for
                        // an int property and "True" becomes true for a bool. A string property
                        // receives the text as it is. A null value for a value-type property
                        // throws InvalidCastException and is caught below, leaving the default.
                        pi.SetValue(this, Convert.ChangeType(settings[key], pi.PropertyType, CultureInfo.InvariantCulture), null);
                    }
                    catch (FormatException)
                    {
                        // A value that does not convert leaves the default.
                    }
                    catch (InvalidCastException)
                    {
                    }
                    catch (OverflowException)
                    {
                    }
                    // Stops after the first matching key. The dictionary cannot hold two keys that
                    // differ only in case, so no later key could match.
                    break;
                }
            }
        }

        /// <summary>
        /// 保存全部设置
        /// </summary>
        public void Save()
        {
            // Copying storedItems first is what keeps items with no matching property in the set
            // that is written.
            StringDictionary settings = new StringDictionary();
            foreach (string key in storedItems.Keys)
            {
                settings[key] = storedItems[key];
            }
            foreach (PropertyInfo pi in GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                // Both accessors are required, so only values Load could set again are written.
                if (!pi.CanRead || !pi.CanWrite) continue;
                object value = pi.GetValue(this, null);
                // The dictionary lowercases pi.Name, so "HexCardNo" replaces the loaded
                // "hexcardno" instead of adding a second row. Invariant formatting gives
                // "True"/"False" for bools and plain digits for ints, which is what Load parses.
                settings[pi.Name] = value == null ? string.Empty : Convert.ToString(value, CultureInfo.InvariantCulture);
            }
            // If the provider throws, storedItems keeps its old contents, so a later Save starts
            // again from the last loaded or saved set.
            Providers.AttService.SaveSettings(settings);
            // The written set becomes the baseline for the next Save.
            storedItems = settings;
        }
    }
}
