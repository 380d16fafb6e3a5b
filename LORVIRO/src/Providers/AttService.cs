/*
 * Exposes the attendance data store through one static entry point. Every public method and
 * property first makes sure a provider is loaded, then forwards its arguments unchanged to the
 * default AttProvider and returns that provider's result. LoadProviders reads the Att/attProvider
 * configuration section, creates every configured provider into a shared collection and picks the
 * one named as default; the static fields _provider and _providers hold that state for the life of
 * the process. Callers need no setup call, because the first use of any member triggers loading.
 * Nothing here validates or caches arguments, so nulls, empty lists and date ranges reach the
 * provider as given.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Configuration;
using System.Configuration.Provider;
using System.Web.Configuration;
using LORVIRO.Entity;

namespace LORVIRO.Providers
{
    /// <summary>
    /// Once _provider is set, nothing in this class assigns it again, so configuration changes made
    /// after the first successful load do not change which provider serves requests.
    /// </summary>
    public static class AttService
    {
        /// <summary>
        /// Default provider chosen from configuration. LoadProviders treats null as its only "not
        /// loaded" flag, which covers both the first call and a previous load that threw before a
        /// usable default was found.
        /// </summary>
        private static AttProvider _provider = null;
        /// <summary>
        /// All configured providers, keyed by name. It is assigned before _provider, so a failed
        /// load can leave it filled while _provider is still null; the next attempt replaces it
        /// with a new collection.
        /// </summary>
        private static AttProviderCollection _providers = null;
        /// <summary>
        /// Private monitor for the one-time load; outside code cannot lock on it, so it cannot
        /// block or interleave with loading.
        /// </summary>
        private static object _lock = new object();
        /// <summary>
        /// Provider names kept as constants for callers, for example Providers[AttService.Sql];
        /// LoadProviders never reads them and takes the default name from the configuration section
        /// instead.
        /// </summary>
        public const string Access = "AccessAttProvider";
        public const string Sql = "SqlAttProvider";
        public const string Udp = "UdpAttProvider";

        //提供者=======================================================
        public static AttProvider Provider
        {
            // Reading this property is enough to trigger loading, and it returns the same instance
            // that every forwarding method below calls.
            get { LoadProviders(); return _provider; }
        }

        public static AttProviderCollection Providers
        {
            // Lets callers reach a non-default provider by name; calls made on such a provider
            // bypass this class, whose methods only talk to the default one.
            get { LoadProviders(); return _providers; }
        }

        private static void LoadProviders()
        {
            // Fast path: after a successful load this null test is the whole cost of the call, and
            // no lock is taken.
            if (_provider == null)
            {
                // Serialises the first load so that two threads arriving together do not both read
                // the configuration and build collections.
                lock (_lock)
                {
                    // Checked again inside the lock because another thread may have finished
                    // loading while this one waited; without this check the providers would be
                    // created a second time.
                    if (_provider == null)
                    {
                        // GetSection returns the object built by the handler registered for this
                        // path. It is cast to AttProviderSection, whose Providers list and
                        // DefaultProvider name drive the rest of the load.
                        AttProviderSection section =
                            (AttProviderSection)ConfigurationManager.GetSection("Att/attProvider");

                        // A fresh collection on every attempt, so a retry after a failure starts
                        // empty instead of adding to the one left by the failed attempt.
                        _providers = new AttProviderCollection();
                        // The helper creates one object per configured provider entry, initialises
                        // it with that entry's settings and adds it to _providers; each entry's
                        // type has to be an AttProvider.
                        ProvidersHelper.InstantiateProviders(
                            section.Providers, _providers, typeof(AttProvider));
                        // Picks the default by the configured name. For example, DefaultProvider
                        // set to SqlAttProvider selects the entry registered under that name; a
                        // name with no matching entry gives null here.
                        _provider = _providers[section.DefaultProvider];

                        // A null default becomes a ProviderException thrown inside the lock.
                        // _provider stays null, so the next call to any member repeats the whole
                        // load.
                        if (_provider == null)
                            throw new ProviderException("Unable to load default AttProvider");
                    }
                }
            }
        }

        /// <summary>
        /// The settings pairs come with and without a uid, and each forwards straight to the
        /// matching provider overload; which store either form touches is decided by the provider.
        /// </summary>
        public static StringDictionary LoadSettings()
        {
            LoadProviders();
            return _provider.LoadSettings();
        }

        public static void SaveSettings(StringDictionary settings)
        {
            LoadProviders();
            _provider.SaveSettings(settings);
        }

        //服务===================================================
        public static DateTime LastDatabaseUpdatedDate
        {
            // Not cached: each get makes a fresh provider call after the load check.
            get { LoadProviders(); return _provider.LastDatabaseUpdatedDate; }
        }

        public static StringDictionary LoadSettings(int uid)
        {
            LoadProviders();
            return _provider.LoadSettings(uid);
        }

        public static void SaveSettings(StringDictionary settings, int uid)
        {
            LoadProviders();
            _provider.SaveSettings(settings, uid);
        }

        /// <summary>
        /// Forwards only the user id; the provider decides which values count as defaults and
        /// writes them.
        /// </summary>
        public static void DefaultSettings(int uid)
        {
            LoadProviders();
            _provider.DefaultSettings(uid);
        }

        /// <summary>
        /// The file path is passed on as given, and the bool result comes entirely from the
        /// provider.
        /// </summary>
        public static bool CheckDatabase(string dbFile)
        {
            LoadProviders();
            return _provider.CheckDatabase(dbFile);
        }

        /// <summary>
        /// No return value, so a provider failure reaches the caller only as an exception thrown
        /// through this call; the same holds for CompactDatabase below.
        /// </summary>
        public static void DatabaseUpdateProcess()
        {
            LoadProviders();
            _provider.DatabaseUpdateProcess();
        }

        public static void CompactDatabase()
        {
            LoadProviders();
            _provider.CompactDatabase();
        }

        //时段规则=======================================================
        /// <summary>
        /// 所有考勤规则
        /// </summary>
        public static List<AttRuleList> GetAllAttRuleList()
        {
            LoadProviders();
            return _provider.GetAllAttRuleList();
        }

        /// <summary>
        /// Takes a string id, while Save and Del below take the whole AttRuleList; which fields
        /// identify a stored rule is up to the provider.
        /// </summary>
        public static AttRuleList GetRuleList(string ruleId)
        {
            LoadProviders();
            return _provider.GetRuleList(ruleId);
        }

        public static void SaveRuleList(AttRuleList ruleList)
        {
            LoadProviders();
            _provider.SaveRuleList(ruleList);
        }

        public static void DelRuleList(AttRuleList ruleList)
        {
            LoadProviders();
            _provider.DelRuleList(ruleList);
        }

        /// <summary>
        /// 节假日
        /// </summary>
        public static List<Holiday> GetAllHoliday()
        {
            LoadProviders();
            return _provider.GetAllHoliday();
        }

        /// <summary>
        /// Holidays and weekends use the same get-all, save and delete shape, each passing a whole
        /// entity object.
        /// </summary>
        public static void SaveHoliday(Holiday holiday)
        {
            LoadProviders();
            _provider.SaveHoliday(holiday);
        }

        public static void DelHoliday(Holiday holiday)
        {
            LoadProviders();
            _provider.DelHoliday(holiday);
        }

        /// <summary>
        /// 周末
        /// </summary>
        public static List<Weekend> GetAllWeekend()
        {
            LoadProviders();
            return _provider.GetAllWeekend();
        }

        public static void SaveWeekend(Weekend weekend)
        {
            LoadProviders();
            _provider.SaveWeekend(weekend);
        }

        public static void DelWeekend(Weekend weekend)
        {
            LoadProviders();
            _provider.DelWeekend(weekend);
        }

        /// <summary>
        /// 考勤类型=======================================================
        /// </summary>
        public static List<AttType> GetAllAttType()
        {
            // AttType has only this getter here, with no save or delete, while AttTypeItem below
            // has all three.
            LoadProviders();
            return _provider.GetAllAttType();
        }

        /// <summary>
        /// 考勤类型项目
        /// </summary>
        public static List<AttTypeItem> GetAllAttTypeItem()
        {
            LoadProviders();
            return _provider.GetAllAttTypeItem();
        }

        /// <summary>
        /// Only forwards the save; AddAttResultRecordColumn further down is a separate call that
        /// takes the same AttTypeItem type.
        /// </summary>
        public static void SaveAttTypeItem(AttTypeItem attTypeItem)
        {
            LoadProviders();
            _provider.SaveAttTypeItem(attTypeItem);
        }

        public static void DelAttTypeItem(AttTypeItem attTypeItem)
        {
            LoadProviders();
            _provider.DelAttTypeItem(attTypeItem);
        }

        /// <summary>
        /// 考勤时段
        /// </summary>
        public static List<Segment> GetAllSegment()
        {
            LoadProviders();
            return _provider.GetAllSegment();
        }

        /// <summary>
        /// Segments, shifts and shift groups follow the same three-call pattern, with no
        /// cross-checks between them at this level.
        /// </summary>
        public static void SaveSegment(Segment segment)
        {
            LoadProviders();
            _provider.SaveSegment(segment);
        }

        public static void DelSegment(Segment segment)
        {
            LoadProviders();
            _provider.DelSegment(segment);
        }

        /// <summary>
        /// 班次
        /// </summary>
        public static List<Shift> GetAllShift()
        {
            LoadProviders();
            return _provider.GetAllShift();
        }

        public static void SaveShift(Shift shift)
        {
            LoadProviders();
            _provider.SaveShift(shift);
        }

        public static void DelShift(Shift shift)
        {
            LoadProviders();
            _provider.DelShift(shift);
        }

        /// <summary>
        /// 班组
        /// </summary>
        public static List<ShiftGroup> GetAllShiftGroup()
        {
            LoadProviders();
            return _provider.GetAllShiftGroup();
        }

        public static void SaveShiftGroup(ShiftGroup shiftGroup)
        {
            LoadProviders();
            _provider.SaveShiftGroup(shiftGroup);
        }

        public static void DelShiftGroup(ShiftGroup shiftGroup)
        {
            LoadProviders();
            _provider.DelShiftGroup(shiftGroup);
        }

        /// <summary>
        /// 班组部门
        /// </summary>
        public static List<Dept> GetAllDept()
        {
            LoadProviders();
            return _provider.GetAllDept();
        }

        public static void DelDept(Dept dept)
        {
            LoadProviders();
            _provider.DelDept(dept);
        }

        /// <summary>
        /// Save comes after Del in this section, but the order of declaration does not matter; each
        /// call is independent and stands alone.
        /// </summary>
        public static void SaveDept(Dept dept)
        {
            LoadProviders();
            _provider.SaveDept(dept);
        }

        /// <summary>
        /// 班组轮换
        /// </summary>
        public static List<ShiftRecord> GetAllShiftRecords()
        {
            LoadProviders();
            return _provider.GetAllShiftRecords();
        }

        public static void SaveShiftRecord(ShiftRecord shiftRecord)
        {
            LoadProviders();
            _provider.SaveShiftRecord(shiftRecord);
        }

        public static void DelShiftRecord(ShiftRecord shiftRecord)
        {
            LoadProviders();
            _provider.DelShiftRecord(shiftRecord);
        }

        /// <summary>
        /// The three GetShiftRecords overloads differ only in filtering by one user, a list of
        /// users or no user. Date bounds pass through unchanged, and whether toDate is inclusive is
        /// the provider's choice.
        /// </summary>
        public static List<ShiftRecord> GetShiftRecords(User user, DateTime fromDate, DateTime toDate)
        {
            LoadProviders();
            return _provider.GetShiftRecords(user, fromDate, toDate);
        }

        public static List<ShiftRecord> GetShiftRecords(DateTime fromDate, DateTime toDate)
        {
            LoadProviders();
            return _provider.GetShiftRecords(fromDate, toDate);
        }

        public static List<ShiftRecord> GetShiftRecords(List<User> users, DateTime fromDate, DateTime toDate)
        {
            LoadProviders();
            return _provider.GetShiftRecords(users, fromDate, toDate);
        }

        /// <summary>
        /// 人员=======================================================
        /// </summary>
        public static List<User> GetAllUser()
        {
            LoadProviders();
            return _provider.GetAllUser();
        }

        /// <summary>
        /// Forwards only the user delete. DelUserDepts and DelUserRoles are separate calls taking
        /// the same User, so any cascading is done by the provider or by the caller.
        /// </summary>
        public static void DelUser(User user)
        {
            LoadProviders();
            _provider.DelUser(user);
        }

        public static void SaveUser(User user)
        {
            LoadProviders();
            _provider.SaveUser(user);
        }

        /// <summary>
        /// 批量更新记录
        /// </summary>
        public static void BatchUpdateUserInfo(List<User> users,string table, string item, string value)
        {
            // The table, item and value strings go to the provider untouched, together with the
            // user list; nothing here checks them against known tables or columns.
            LoadProviders();
            _provider.BatchUpdateUserInfo(users, table, item,value);
        }

        public static int GetUserCount(string deptId, bool isLockOut)
        {
            // GetUserCount and GetPageUser share deptId and isLockOut, so passing the same pair to
            // both keeps the total in step with the pages.
            LoadProviders();
            return _provider.GetUserCount(deptId, isLockOut);
        }

        public static List<User> GetPageUser(string deptId, int page, int pageSize, bool isLockOut)
        {
            LoadProviders();
            // page and pageSize are forwarded as is; whether pages start at 0 or 1, and what an
            // out-of-range page returns, are set by the provider.
            return _provider.GetPageUser(deptId, page, pageSize, isLockOut);
        }

        public static List<User> GetDeptUser(string deptId, bool isLockOut, bool all)
        {
            LoadProviders();
            // The extra all flag is forwarded unchanged; how it widens or narrows the department
            // filter is the provider's logic.
            return _provider.GetDeptUser(deptId, isLockOut, all);
        }

        /// <summary>
        /// 考勤机=======================================================
        /// </summary>
        public static List<Device> GetAllDevice()
        {
            LoadProviders();
            return _provider.GetAllDevice();
        }

        public static void DelDevice(Device device)
        {
            LoadProviders();
            _provider.DelDevice(device);
        }

        public static void SaveDevice(Device device)
        {
            LoadProviders();
            _provider.SaveDevice(device);
        }

        /// <summary>
        /// 考勤记录=======================================================
        /// </summary>
        public static int GetAttRecordCount(List<User> users, DateTime from, DateTime to, string kind)
        {
            LoadProviders();
            // Takes the same users, range and kind filters as GetPageAttRecord, so a caller pairs
            // the two calls to work out how many pages to show.
            return _provider.GetAttRecordCount(users, from, to, kind);
        }

        public static List<AttRecord> GetPageAttRecord(List<User> users, DateTime from, DateTime to, string kind, int page, int pageSize)
        {
            LoadProviders();
            return _provider.GetPageAttRecord(users, from, to, kind, page, pageSize);
        }

        /// <summary>
        /// 所有
        /// </summary>
        public static List<AttRecord> GetAllRecord()
        {
            LoadProviders();
            // Unfiltered: the provider returns every attendance record, with no date or user
            // bounds applied here.
            return _provider.GetAllRecord();
        }

        public static List<AttRecord> GetAttRecords(List<User> users, DateTime from, DateTime to)
        {
            // The four GetAttRecords range overloads are picked by the static type of the first
            // argument; a bare null literal there matches several of them and fails to compile.
            LoadProviders();
            return _provider.GetAttRecords(users, from, to);
        }

        public static List<AttRecord> GetAttRecords(List<string> uids, DateTime from, DateTime to)
        {
            LoadProviders();
            return _provider.GetAttRecords(uids, from, to);
        }

        /// <summary>
        /// 按人员和时间段查找记录
        /// </summary>
        /// <param name="uidList">forma uid1,uid2....</param>
        public static List<AttRecord> GetAttRecords(string uidList, DateTime from, DateTime to)
        {
            LoadProviders();
            return _provider.GetAttRecords(uidList, from, to);
        }

        public static List<AttRecord> GetAttRecords(User user, DateTime from, DateTime to)
        {
            LoadProviders();
            return _provider.GetAttRecords(user, from, to);
        }

        /// <summary>
        /// 查找某天的记录
        /// </summary>
        public static List<AttRecord> GetAttRecords(DateTime day)
        {
            LoadProviders();
            // A single DateTime selects the one-day overload; any time-of-day part is passed on,
            // and the provider decides how it is treated.
            return _provider.GetAttRecords(day);
        }

        public static List<AttRecord> GetAcsAttRecords(DateTime from, DateTime to)
        {
            LoadProviders();
            // Takes only a date range with no user filter, unlike the GetAttRecords overloads
            // above.
            return _provider.GetAcsAttRecords(from, to);
        }

        public static void SaveAttRecord(AttRecord attrecord)
        {
            LoadProviders();
            _provider.SaveAttRecord(attrecord);
        }

        public static void SaveAttRecord(List<AttRecord> attRecords)
        {
            LoadProviders();
            // The list overload hands the whole list to the provider in one call instead of
            // looping here, so any batching or transaction belongs to the provider.
            _provider.SaveAttRecord(attRecords);
        }

        public static void DelAttRecord(AttRecord attrecord)
        {
            LoadProviders();
            _provider.DelAttRecord(attrecord);
        }

        public static Boolean DelAttRecords(DateTime Clock)
        {
            LoadProviders();
            // Returns the provider's Boolean unchanged; the one-date and two-date overloads are
            // told apart only by argument count.
            return _provider.DelAttRecords(Clock);
        }

        public static Boolean DelAttRecords(DateTime fromDate, DateTime toDate)
        {
            LoadProviders();
            return _provider.DelAttRecords(fromDate, toDate);

        }


        /// <summary>
        /// 卡片发行记录=======================================================
        /// </summary>
        public static List<Enroll> GetAllEnroll()
        {
            LoadProviders();
            return _provider.GetAllEnroll();
        }

        public static void SaveEnroll(Enroll enroll)
        {
            LoadProviders();
            // Enroll records follow the same get-all, save and delete shape, with no paging or
            // date filter offered here.
            _provider.SaveEnroll(enroll);
        }

        public static void DelEnroll(Enroll enroll)
        {
            LoadProviders();
            _provider.DelEnroll(enroll);
        }

        /// <summary>
        /// 日志=======================================================
        /// </summary>
        public static List<Log> GetAllLog()
        {
            LoadProviders();
            return _provider.GetAllLog();
        }

        public static void SaveLog(Log log)
        {
            LoadProviders();
            _provider.SaveLog(log);
        }

        public static void DelLog(Log log)
        {
            LoadProviders();
            _provider.DelLog(log);
        }


        public static List<Log> GetLogOfKind(string kind, DateTime fromDate, DateTime toDate)
        {
            LoadProviders();
            // kind is a free string matched by the provider; this layer does not check it against
            // the LogType list below.
            return _provider.GetLogOfKind(kind, fromDate, toDate);
        }

        /// <summary>
        /// 日志分类=======================================================
        /// </summary>
        public static List<LogType> GetAllLogType()
        {
            LoadProviders();
            return _provider.GetAllLogType();
        }

        public static void SaveLogType(LogType logType)
        {
            LoadProviders();
            // Log types are stored separately from logs; saving or deleting one here does not
            // touch existing Log rows at this level.
            _provider.SaveLogType(logType);
        }

        public static void DelLogType(LogType logType)
        {
            LoadProviders();
            _provider.DelLogType(logType);
        }

        /// <summary>
        /// 请假记录=======================================================
        /// </summary>
        public static int GetLeaveRecordCount(List<User> users, DateTime from, DateTime to, string kind)
        {
            LoadProviders();
            // The leave-record count and page pair mirror the attendance record pair above: pass
            // identical users, range and kind to both so the total matches the pages.
            return _provider.GetLeaveRecordCount(users, from, to, kind);
        }

        public static List<AttLeaveRecord> GetPageLeaveRecord(List<User> users, DateTime from, DateTime to, string kind, int page, int pageSize)
        {
            LoadProviders();
            return _provider.GetPageLeaveRecord(users, from,to, kind, page, pageSize);
        }

        /// <summary>
        /// 所有
        /// </summary>
        public static List<AttLeaveRecord> GetAllAttLeaveRecord()
        {
            LoadProviders();
            return _provider.GetAllAttLeaveRecord();
        }

        public static void SaveAttLeaveRecord(AttLeaveRecord attLeaveRecord)
        {
            LoadProviders();
            _provider.SaveAttLeaveRecord(attLeaveRecord);
        }

        public static void DelAttLeaveRecord(AttLeaveRecord attLeaveRecord)
        {
            LoadProviders();
            _provider.DelAttLeaveRecord(attLeaveRecord);
        }

        public static Boolean DelAttLeaveRecords(DateTime toDate)
        {
            LoadProviders();
            // The single parameter is named toDate, unlike the Clock parameter of DelAttRecords;
            // what range it bounds is set by the provider.
            return _provider.DelAttLeaveRecords(toDate);
        }

        public static Boolean DelAttLeaveRecords(DateTime fromDate, DateTime toDate)
        {
            LoadProviders();
            return _provider.DelAttLeaveRecords(fromDate, toDate);
        }

        public static List<AttLeaveRecord> GetAttLeaveRecords(List<User> users, DateTime from, DateTime to)
        {
            LoadProviders();
            // These overloads resolve by argument type in the same way as GetAttRecords, so a bare
            // null first argument is ambiguous here too.
            return _provider.GetAttLeaveRecords(users, from, to);
        }

        public static List<AttLeaveRecord> GetAttLeaveRecords(List<string> uids, DateTime from, DateTime to)
        {
            LoadProviders();
            return _provider.GetAttLeaveRecords(uids, from, to);
        }

        /// <summary>
        /// 按人员和时间段查找记录
        /// </summary>
        /// <param name="uidList">forma uid1,uid2....</param>
        public static List<AttLeaveRecord> GetAttLeaveRecords(string uidList, DateTime from, DateTime to)
        {
            LoadProviders();
            return _provider.GetAttLeaveRecords(uidList, from, to);
        }

        public static List<AttLeaveRecord> GetAttLeaveRecords(User user, DateTime from, DateTime to)
        {
            LoadProviders();
            return _provider.GetAttLeaveRecords(user, from, to);
        }

        /// <summary>
        /// 查找某天的记录
        /// </summary>
        public static List<AttLeaveRecord> GetAttLeaveRecords(DateTime day)
        {
            LoadProviders();
            return _provider.GetAttLeaveRecords(day);
        }

        /// <summary>
        /// 统计结果=======================================================
        /// </summary>
        public static List<AttResultRecord> GetAllAttResultRecord()
        {
            LoadProviders();
            return _provider.GetAllAttResultRecord();
        }

        public static void SaveAttResultRecord(List<AttResultRecord> attResultRecords)
        {
            LoadProviders();
            // The list and single-record save overloads both go straight through; the list is not
            // split into single calls here.
            _provider.SaveAttResultRecord(attResultRecords);
        }

        public static void SaveAttResultRecord(AttResultRecord attResultRecord)
        {
            LoadProviders();
            _provider.SaveAttResultRecord(attResultRecord);
        }

        public static void DelAttResultRecord(AttResultRecord attResultRecord)
        {
            LoadProviders();
            _provider.DelAttResultRecord(attResultRecord);
        }

        public static Boolean DelAttResultRecords(DateTime attDate)
        {
            LoadProviders();
            // As with the other bulk deletes, the Boolean comes from the provider unchanged.
            return _provider.DelAttResultRecords(attDate);
        }

        public static Boolean DelAttResultRecords(DateTime fromDate, DateTime toDate)
        {
            LoadProviders();
            return _provider.DelAttResultRecords(fromDate, toDate);
        }

        /// <summary>
        /// 删除人员的统计结果
        /// </summary>
        public static Boolean DelAttResultRecordsInUsers(List<User> users, DateTime fromDate, DateTime toDate)
        {
            LoadProviders();
            // Narrows the delete to the given users within the range; an empty list is forwarded
            // as is, and its effect depends on the provider.
            return _provider.DelAttResultRecordsInUsers(users, fromDate, toDate);
        }

        public static Boolean AddAttResultRecordColumn(AttTypeItem item)
        {
            LoadProviders();
            // Takes an AttTypeItem, so adding a new type item and giving result records a matching
            // column are two separate calls a caller must make.
            return _provider.AddAttResultRecordColumn(item);

        }

        public static List<AttResultRecord> GetAttResultRecords(List<User> users, DateTime from, DateTime to)
        {
            LoadProviders();
            // Same four overload shapes as the attendance and leave lookups, each forwarded
            // unchanged with its date range.
            return _provider.GetAttResultRecords(users, from, to);
        }

        public static List<AttResultRecord> GetAttResultRecords(List<string> uids, DateTime from, DateTime to)
        {
            LoadProviders();
            return _provider.GetAttResultRecords(uids, from, to);
        }

        /// <summary>
        /// 按人员和时间段查找记录
        /// </summary>
        /// <param name="uidList">forma uid1,uid2....</param>
        public static List<AttResultRecord> GetAttResultRecords(string uidList, DateTime from, DateTime to)
        {
            LoadProviders();
            return _provider.GetAttResultRecords(uidList, from, to);
        }

        public static List<AttResultRecord> GetAttResultRecords(User user, DateTime from, DateTime to)
        {
            LoadProviders();
            return _provider.GetAttResultRecords(user, from, to);
        }

        public static List<AttResultRecord> GetKindRecords(List<User> users, DateTime from, DateTime to, string kind)
        {
            LoadProviders();
            // Returns full result records for one kind, while GetKindUserUid below returns only
            // user ids for the same filters.
            return _provider.GetKindRecords(users, from, to, kind);
        }


        /// <summary>
        /// 返回某类考勤的人员的UID
        /// </summary>
        public static List<int> GetKindUserUid(List<User> users, DateTime from, DateTime to, string kind)
        {
            LoadProviders();
            // Ids come back as int, whereas the uid-list overloads above take List<string>; a
            // caller feeding one into the other has to format each int as text.
            return _provider.GetKindUserUid(users, from, to, kind);
        }


        /// <summary>
        /// 获取某个时间段的记录, 按类型和页数
        /// </summary>
        public static List<AttResultRecord> GetPageRecords(List<User> users, DateTime from, DateTime to, string kind, int page, int pageSize)
        {
            LoadProviders();
            // Paging is applied by the provider; pair it with GetPageRecordsCount using the same
            // users, range and kind.
            return _provider.GetPageRecords(users, from, to, kind, page, pageSize);
        }

        public static int GetPageRecordsCount(List<User> users, DateTime from, DateTime to, string kind)
        {
            LoadProviders();
            // Forwards to the provider's GetRecordsCount, whose name differs from this method's.
            // With a count of 45 and pageSize 20, the same filters give pages of 20, 20 and 5
            // rows.
            return _provider.GetRecordsCount(users, from, to, kind);
        }

        /// <summary>
        /// 时段=======================================================
        /// </summary>
        public static List<AreaTime> GetAllAreaTime()
        {
            LoadProviders();
            // Area times, group times and pass times each get their own get-all, save and delete
            // trio, with no links between them checked here.
            return _provider.GetAllAreaTime();
        }

        public static void SaveAreaTime(AreaTime areaTime)
        {
            LoadProviders();
            _provider.SaveAreaTime(areaTime);
        }

        public static void DelAreaTime(AreaTime areaTime)
        {
            LoadProviders();
            _provider.DelAreaTime(areaTime);
        }

        /// <summary>
        /// 时段组=======================================================
        /// </summary>
        public static List<GroupTime> GetAllGroupTime()
        {
            LoadProviders();
            return _provider.GetAllGroupTime();
        }

        public static void SaveGroupTime(GroupTime groupTime)
        {
            LoadProviders();
            _provider.SaveGroupTime(groupTime);
        }

        public static void DelGroupTime(GroupTime groupTime)
        {
            LoadProviders();
            _provider.DelGroupTime(groupTime);
        }

        /// <summary>
        /// 时段通行=======================================================
        /// </summary>
        public static List<PassTime> GetAllPassTime()
        {
            LoadProviders();
            return _provider.GetAllPassTime();
        }

        public static void SavePassTime(PassTime passTime)
        {
            LoadProviders();
            _provider.SavePassTime(passTime);
        }

        public static void DelPassTime(PassTime passTime)
        {
            LoadProviders();
            _provider.DelPassTime(passTime);
        }

        /// <summary>
        /// 图片二进制=======================================================
        /// </summary>
        public static List<string> GetImageIds()
        {
            LoadProviders();
            // Returns ids only, so a caller that needs the binaries fetches each one with
            // GetImageBin, which costs one provider call per id.
            return _provider.GetImageIds();
        }

        public static ImageBin GetImageBin(string id)
        {
            LoadProviders();
            return _provider.GetImageBin(id);
        }

        public static void SaveImageBin(ImageBin imageBin)
        {
            LoadProviders();
            _provider.SaveImageBin(imageBin);
        }

        public static void DelImageBin(ImageBin imageBin)
        {
            LoadProviders();
            _provider.DelImageBin(imageBin);
        }

        /// <summary>
        /// 用户自定义列=======================================================
        /// </summary>
        public static List<UserColumn> GetAllUserColumn()
        {
            LoadProviders();
            return _provider.GetAllUserColumn();
        }

        public static List<UserColumn> GetUserReportColumn(int uid, string reportId)
        {
            LoadProviders();
            // Narrows columns to one user and one report id, while GetAllUserColumn returns every
            // stored column.
            return _provider.GetUserReportColumn(uid, reportId);
        }

        public static void SaveUserColumns(List<UserColumn> userColumns)
        {
            LoadProviders();
            // The plural save takes a list, and SaveUserColumn below takes one column;
            // DelUserColumns takes a single UserColumn despite its plural name.
            _provider.SaveUserColumns(userColumns);
        }

        public static void DelUserColumns(UserColumn userColumn)
        {
            LoadProviders();
            _provider.DelUserColumns(userColumn);
        }

        //保存单个列
        public static void SaveUserColumn(UserColumn userColumns)
        {
            LoadProviders();
            _provider.SaveUserColumn(userColumns);
        }

        /// <summary>
        /// 用户部门=======================================================
        /// </summary>
        public static List<UserDept> GetAllUserDepts()
        {
            LoadProviders();
            return _provider.GetAllUserDepts();
        }

        public static void SaveUserDepts(List<UserDept> items)
        {
            LoadProviders();
            // Saving takes a list of UserDept, while deletion is keyed by User. To replace one
            // user's set, a caller makes both calls, and nothing here wraps them in one
            // transaction.
            _provider.SaveUserDepts(items);
        }

        public static void DelUserDepts(User user)
        {
            LoadProviders();
            _provider.DelUserDepts(user);
        }

        /// <summary>
        /// 角色=======================================================
        /// </summary>
        public static List<Role> GetAllRoles()
        {
            LoadProviders();
            return _provider.GetAllRoles();
        }

        public static void SaveRole(Role role)
        {
            LoadProviders();
            _provider.SaveRole(role);
        }

        public static void DelRoles(Role role)
        {
            LoadProviders();
            // This method's name is plural, but it forwards to the provider's singular DelRole and
            // removes the one role passed in.
            _provider.DelRole(role);
        }

        /// <summary>
        /// 用户角色=======================================================
        /// </summary>
        public static List<UserRole> GetAllUserRoles()
        {
            LoadProviders();
            return _provider.GetAllUserRoles();
        }

        public static void SaveUserRoles(List<UserRole> items)
        {
            LoadProviders();
            // Same split as user departments: save takes a UserRole list, and delete clears by
            // User, in two independent provider calls.
            _provider.SaveUserRoles(items);
        }

        public static void DelUserRoles(User user)
        {
            LoadProviders();
            _provider.DelUserRoles(user);
        }

        /// <summary>
        /// 资源=======================================================
        /// </summary>
        public static List<Resource> GetAllResources()
        {
            LoadProviders();
            return _provider.GetAllResources();
        }

        public static void SaveResources(Resource resource)
        {
            LoadProviders();
            // Despite the plural name, one Resource is saved per call.
            _provider.SaveResources(resource);
        }

        public static void DelResources(Resource resource)
        {
            LoadProviders();
            _provider.DelResources(resource);
        }

        /// <summary>
        /// 角色资源=======================================================
        /// </summary>
        public static List<RoleResource> GetAllRoleResources()
        {
            LoadProviders();
            return _provider.GetAllRoleResources();
        }

        public static void SaveRoleResources(List<RoleResource> items)
        {
            LoadProviders();
            _provider.SaveRoleResources(items);
        }

        public static void DelRoleResources(Role role)
        {
            LoadProviders();
            // Removes role resources keyed by Role, mirroring how DelUserRoles is keyed by User,
            // while saving goes through SaveRoleResources with a list.
            _provider.DelRoleResources(role);
        }

        //地点=======================================================
        public static List<Place> GetAllPlace()
        {
            LoadProviders();
            // Places use the same get-all, save and delete pattern as the sections above, each
            // call loading the provider first.
            return _provider.GetAllPlace();
        }

        public static void SavePlace(Place place)
        {
            LoadProviders();
            _provider.SavePlace(place);
        }

        public static void DelPlace(Place place)
        {
            LoadProviders();
            _provider.DelPlace(place);
        }



    }
}
