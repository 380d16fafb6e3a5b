/*
 * Represents one attendance or door punch, with static helpers that read, filter, classify and
 * store punches through AttService. Today's punches sit in a lazily loaded shared list, and the
 * AttRecords property reloads that list whenever the calendar day changes. After each successful
 * call to AttService, Save, SaveBatch, Delete and UpdateData bring that list into line with the
 * store. The per-day GetAttRecords overloads can drop a punch that falls too close to one already
 * kept, using an AttRule value as the minimum gap in minutes. A group of predicates sorts records
 * by AttTypeId into duty, overtime, outgoing, attendance and access-control sets.
 */
#region

using System;
using System.Collections.Generic;
using LORVIRO.Att;
using LORVIRO.Providers;

#endregion

namespace LORVIRO.Entity {
    /// <summary>
    /// 考勤记录类
    /// </summary>
    [Serializable]
    public class AttRecord : BaseEntity, IComparable<AttRecord> {
        /// <summary>
        /// Shared lock for loading today's cache; it is static, so every instance and thread uses
        /// the same one.
        /// </summary>
        private static object _SyncRoot = new object();
        private int _dn;
        private ulong _din;
        private DateTime _clock;
        private int _verifyMode;
        private int _action;
        private string _attTypeId;
        private DateTime _collectDate;
        private bool _antipassback;
        private int _jobCode;
        private int _lastUpdatedUID;
        private DateTime _lastUpdatedDate;
        private string _remark;

        /// <summary>
        /// Cache of today's records, null until AttRecords first loads it; _attRecordsDate holds
        /// the day it was loaded for.
        /// </summary>
        private static List<AttRecord> _attRecords;
        private static DateTime _attRecordsDate;
        /// <summary>
        /// Left at DateTime.MinValue until InvalidDate first builds it.
        /// </summary>
        private static DateTime invalidClock;

        /// <summary>
        /// 构造函数
        /// </summary>
        public AttRecord() {
            // A new record starts with Date.MinDateValue times, an empty remark and type H01, so
            // DutyRecords, AttendRecords and AllAttendRecords all accept a freshly built record.
            _clock = Date.MinDateValue;
            _collectDate = Date.MinDateValue;
            _remark = string.Empty;
            _attTypeId = "H01";
        }

        /// <summary>
        /// 设备编号
        /// </summary>
        public int DN {
            set { _dn = value; }
            get { return _dn; }
        }

        /// <summary>
        /// 设备序列号
        /// </summary>
        public ulong DIN {
            set { _din = value; }
            get { return _din; }
        }

        /// <summary>
        /// 打卡时间
        /// </summary>
        public DateTime Clock {
            set { _clock = value; }
            get { return _clock; }
        }

        /// <summary>
        /// 验证方式
        /// </summary>
        public int VerifyMode {
            set { _verifyMode = value; }
            get { return _verifyMode; }
        }

        /// <summary>
        /// 允许操作
        /// </summary>
        public int Action {
            set { _action = value; }
            get { return _action; }
        }

        /// <summary>
        /// 考勤类型
        /// </summary>
        public string AttTypeId {
            set { _attTypeId = value; }
            get { return _attTypeId; }
        }

        public DateTime CollectDate {
            get { return _collectDate; }
            set { _collectDate = value; }
        }

        /// <summary>
        /// 是否启用防潜回
        /// </summary>
        public bool AntiPassback {
            get { return _antipassback; }
            set { _antipassback = value; }
        }

        /// <summary>
        /// 工作号
        /// </summary>
        public int JobCode {
            get { return _jobCode; }
            set { _jobCode = value; }
        }

        public int LastUpdatedUID {
            get { return _lastUpdatedUID; }
            set { _lastUpdatedUID = value; }
        }

        public DateTime LastUpdatedDate {
            get { return _lastUpdatedDate; }
            set { _lastUpdatedDate = value; }
        }

        /// <summary>
        /// Looks up the user by DIN on every read; nothing is cached here.
        /// </summary>
        public User User {
            get { return User.GetUserByDIN(DIN); }
        }

        /// <summary>
        /// 备注
        /// </summary>
        public string Remark {
            get { return _remark; }
            set { _remark = value; }
        }

        /// <summary>
        /// 获取指定时间范围内的所有考勤记录
        /// </summary>
        public static List<AttRecord> AttRecords {
            get {
                // The unlocked check keeps ordinary reads lock-free. The check repeated inside the
                // lock stops a waiting thread from loading again after the first thread has
                // already done so.
                if (_attRecords == null || _attRecordsDate != DateTime.Now.Date) {
                    lock (_SyncRoot) {
                        if (_attRecords == null || _attRecordsDate != DateTime.Now.Date) {
                            // The cache is loaded with the date at access and is reloaded when
                            // the current date changes.
                            DateTime now = DateTime.Now;
                            _attRecords = AttService.GetAttRecords(now);
                            // TrimExcess drops spare capacity; later Add calls from Save grow the
                            // list again as needed.
                            _attRecords.TrimExcess();
                            _attRecordsDate = now.Date;
                        }
                    }
                }
                return _attRecords;
            }
        }

        /// <summary>
        /// 损坏记录（2000, 1, 1, 0, 0, 0）
        /// </summary>
        public static DateTime InvalidDate {
            get {
                // invalidClock is static and starts at DateTime.MinValue, so the value is built
                // once on first read and reused afterwards.
                if (invalidClock == DateTime.MinValue)
                    invalidClock = new DateTime(2000, 1, 1, 0, 0, 0);
                return invalidClock;
            }
        }

        /// <summary>
        /// 根据用户和指定时间获取该用户的考勤记录条数
        /// </summary>
        public static int GetKindCount(List<User> users, DateTime fromDate, DateTime toDate, string kind) {
            return AttService.GetAttRecordCount(users, fromDate, toDate, kind);
        }

        /// <summary>
        /// 分页
        /// </summary>
        public static List<AttRecord> GetPageRecord(List<User> users, DateTime fromDate, DateTime toDate, string kind,
            int page, int pageSize) {
            // Paging is done entirely in AttService; nothing here checks page or pageSize.
            return AttService.GetPageAttRecord(users, fromDate, toDate, kind, page, pageSize);
        }

        /// <summary>
        /// 获取指定日期的考勤记录
        /// </summary>
        /// <param name="user"></param>
        /// <param name="day"></param>
        /// <returns></returns>
        public static List<AttRecord> GetAttRecords(User user, DateTime day) {
            // 23.99999 hours is 0.036 seconds short of a full day, so for a day at midnight the
            // range ends at 23:59:59.964 of the same day. A time part on day shifts the whole
            // window by that amount.
            return AttService.GetAttRecords(user, day, day.AddHours(23.99999));
        }

        /// <summary>
        /// 获取指定日期的考勤记录
        /// </summary>
        /// <param name="user"></param>
        /// <param name="day"></param>
        /// <param name="spanTime"></param>
        /// <returns></returns>
        public static List<AttRecord> GetAttRecords(User user, DateTime day, AttRule spanTime) {
            // Runs the same query as the two-argument overload, then filters the result again in
            // memory by DIN and calendar date.
            List<AttRecord> list = AttService.GetAttRecords(user, day, day.AddHours(23.99999));

            List<AttRecord> records = new List<AttRecord>();
            // srcValue stays 0 when the rule is null or not valid, and the loop below then keeps
            // every matching record.
            double srcValue = 0;
            if (spanTime != null && spanTime.IsValid) {
                srcValue = Convert.ToDouble(spanTime.Value);
            }

            foreach (AttRecord r in list) {
                if (r.DIN == user.DIN && r.Clock.Date == day.Date) {
                    if ((spanTime != null) && spanTime.IsValid) {
                        // Starts true, so the first matching record is always accepted while
                        // nothing has been kept yet.
                        bool reslut = true;
                        foreach (AttRecord r2 in records) {
                            // A candidate is kept only if it is at least srcValue minutes from
                            // each record already kept. With a value of 5 and punches at 08:00,
                            // 08:03 and 08:06, 08:03 is dropped for being 3 minutes from 08:00,
                            // while 08:06 is 6 minutes away and is kept. The check runs against
                            // kept records only, so input order decides which punches survive.
                            reslut = (Math.Abs((r2.Clock - r.Clock).TotalMinutes) >= srcValue);
                            if (!reslut) {
                                break;
                            }
                        }
                        if (reslut)
                            records.Add(r);
                    }
                    else {
                        records.Add(r);
                    }
                }
            }
            return records;
        }

        /// <summary>
        /// 获取指定日期的考勤记录
        /// </summary>
        /// <param name="user"></param>
        /// <param name="day"></param>
        /// <param name="spanTime"></param>
        /// <param name="source"></param>
        /// <param name="shiftTimeCount"></param>
        /// <returns></returns>
        public static List<AttRecord> GetAttRecords(User user, DateTime day, AttRule spanTime, List<AttRecord> source,
            int shiftTimeCount) {
            List<AttRecord> records = new List<AttRecord>();

            // An empty source returns at once; a null source throws here.
            if (source.Count == 0)
                return records;

            double srcValue = 0;
            if (spanTime != null && spanTime.IsValid) {
                srcValue = Convert.ToDouble(spanTime.Value);
            }

            foreach (AttRecord r in source) {
                // Filters the caller's list instead of querying AttService, so the caller decides
                // which records are considered and in what order.
                if (r.DIN == user.DIN && r.Clock.Date == day.Date) {
                    if ((spanTime != null) && spanTime.IsValid) {
                        bool reslut = true;
                        foreach (AttRecord r2 in records) {
                            reslut = (Math.Abs((r2.Clock - r.Clock).TotalMinutes) >= srcValue);
                            if (!reslut) {
                                break;
                            }
                        }
                        if (reslut)
                            records.Add(r);
                    }
                    else {
                        records.Add(r);
                    }

                    // Stops once the kept count reaches shiftTimeCount. The first match is always
                    // kept, so the count is already 1 at the first check; a shiftTimeCount of 0 or
                    // less never matches and puts no cap on the result.
                    if (records.Count == shiftTimeCount) {
                        break;
                    }
                }
            }
            return records;
        }

        /// <summary>
        /// 根据指定的员工和时间范围获取考勤记录
        /// </summary>
        /// <param name="users"></param>
        /// <param name="from"></param>
        /// <param name="to"></param>
        /// <returns></returns>
        public static List<AttRecord> GetAttRecords(List<User> users, DateTime from, DateTime to) {
            return AttService.GetAttRecords(users, from, to);
        }

        public static List<AttRecord> GetAttRecords(List<string> uids, DateTime from, DateTime to) {
            return AttService.GetAttRecords(uids, from, to);
        }

        public static List<AttRecord> GetAttRecords(string uidList, DateTime from, DateTime to) {
            return AttService.GetAttRecords(uidList, from, to);
        }

        /// <summary>
        /// 根据指定的员工和时间范围获取考勤记录
        /// </summary>
        /// <param name="user"></param>
        /// <param name="from"></param>
        /// <param name="to"></param>
        /// <returns></returns>
        public static List<AttRecord> GetAttRecords(User user, DateTime from, DateTime to) {
            return AttService.GetAttRecords(user, from, to);
        }


        /// <summary>
        /// 根据日期获取该日期以内的全部考勤记录
        /// </summary>
        /// <param name="day"></param>
        /// <returns></returns>
        public static List<AttRecord> GetAttRecords(DateTime day) {
            // For today this returns the shared cache itself, so a caller that changes the
            // returned list changes the cache. Other days go to AttService and get a separate
            // list.
            if (day.Date == DateTime.Now.Date)
                return AttRecord.AttRecords;
            return AttService.GetAttRecords(day);
        }

        /// <summary>
        /// 获取门禁记录
        /// </summary>
        /// <param name="from"></param>
        /// <param name="to"></param>
        /// <returns></returns>
        public static List<AttRecord> GetAcsAttRecords(DateTime from, DateTime to) {
            // Passes the range unchanged to AttService.
            return AttService.GetAcsAttRecords(from, to);
        }

        /// <summary>
        /// 保存考勤记录
        /// </summary>
        public override void Save() {
            try {
                // Stamped before the store call, so the saved row carries the new time.
                LastUpdatedDate = DateTime.Now; //记录添加/修改时间

                if (IsNew) //添加
                {
                    VerifyMode = 0; //未能惟一，统一为0
                }
                // The store call comes before any cache change, so if it throws the cache is left
                // as it was.
                AttService.SaveAttRecord(this);
                if (IsNew) //添加
                {
                    // A new record is appended to today's cache whatever its Clock date, and IsNew
                    // is cleared only after the store call has succeeded.
                    AttRecords.Add(this);
                    IsNew = false;
                }
                else //更新只改更新标志
                {
                    // Replaces the cached entry with the same DIN and Clock, or appends this
                    // record if none matches.
                    UpdateData();
                }
                ClearErr();
            }
            catch (Exception ex) {
                throw ex;
            }
        }

        /// <summary>
        /// 批量保存考勤记录
        /// </summary>
        public static void SaveBatch(List<AttRecord> attRecords) {
            // All records are stored in one call first, and the cache is updated only if that call
            // returns. IsNew is left unchanged here.
            AttService.SaveAttRecord(attRecords);
            foreach (AttRecord r in attRecords) {
                // UpdateData replaces or appends each record in today's cache, so records of other
                // days are added to it too.
                r.UpdateData();
            }
        }

        /// <summary>
        /// 删除考勤记录
        /// </summary>
        public override void Delete() {
            // A record that was never stored has nothing to delete and leaves the cache alone.
            if (IsNew) return;
            AttService.DelAttRecord(this);
            // Remove tries the exact instance first. When a different object was loaded for the
            // same punch, the loop below finds it by DIN and Clock instead.
            bool finded = AttRecords.Remove(this);
            if (!finded) {
                foreach (AttRecord tmp in AttRecords) {
                    if (tmp.DIN == DIN && tmp.Clock == Clock) {
                        AttRecords.Remove(tmp);
                        // Breaking right after Remove stops the foreach from going on over a list
                        // it has just changed, which would throw. Only the first match is removed.
                        break;
                    }
                }
            }
            ClearErr();
        }

        /// <summary>
        /// 删除指定时间之前的考勤记录
        /// </summary>
        /// <param name="Clock"></param>
        public void Delete(DateTime Clock) {
            // The Clock parameter hides the Clock property here. Deletion goes through AttService
            // only and today's cache is not touched, so records already in the cache stay there
            // until the next daily reload.
            AttService.DelAttRecords(Clock);
            ClearErr();
        }

        protected override void UpdateData() {
            bool finded = false;
            // Reading AttRecords.Count loads the cache if needed, which is why _attRecords can be
            // indexed directly in the loop body.
            for (int i = 0; i < AttRecords.Count; i++) {
                // Records match on DIN joined with Clock.ToString(). The default format has no
                // fractional seconds and follows the current culture, so two clocks within the
                // same second give the same key.
                string currKey = string.Format("{0}{1}", _attRecords[i].DIN, _attRecords[i].Clock.ToString());
                string key = string.Format("{0}{1}", DIN, Clock.ToString());
                if (currKey == key) {
                    _attRecords[i] = this;
                    finded = true;
                    break;
                }
            }
            if (!finded) {
                // When nothing matches, the record is appended, so UpdateData also adds records
                // not yet in the cache.
                _attRecords.Add(this);
            }
        }

        /// <summary>
        /// 获取指定日期的记录
        /// </summary>
        /// <returns></returns>
        public static AttRecord GetAttRecordClock(ulong din, DateTime clockDate) {
            // Scans only today's cache and needs an exact Clock match to the tick; returns null
            // when nothing matches.
            foreach (AttRecord r in AttRecords) {
                if (r.DIN == din && r.Clock == clockDate) return r;
            }
            return null;
        }

        /// <summary>
        /// 是否是工作记录
        /// </summary>
        /// <param name="r"></param>
        /// <returns></returns>
        public static bool DutyRecords(AttRecord r) {
            // AttTypeId is read with instance Equals, so a null type ID throws
            // NullReferenceException here and in each predicate below.
            string typeID = r.AttTypeId;
            if ((typeID.Equals("H01")) || (typeID.Equals("H05")) || (typeID.Equals("H06"))) {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 是否是加班记录
        /// </summary>
        /// <param name="r"></param>
        /// <returns></returns>
        public static bool OvertimeRecords(AttRecord r) {
            string typeID = r.AttTypeId;
            if ((typeID.Equals("H07")) || (typeID.Equals("H08"))) {
                return true;
            }
            return false;
        }

        public static bool OutgoRecords(AttRecord r) {
            string typeID = r.AttTypeId;
            if ((typeID.Equals("H09")) || (typeID.Equals("H10"))) {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 是否是应出勤记录
        /// </summary>
        /// <param name="r"></param>
        /// <returns></returns>
        public static bool AttendRecords(AttRecord r) {
            // Accepts the union of the DutyRecords and OvertimeRecords IDs.
            string typeID = r.AttTypeId;
            if ((typeID.Equals("H01")) || (typeID.Equals("H05")) || (typeID.Equals("H06")) || (typeID.Equals("H07")) ||
                (typeID.Equals("H08"))) {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 是否是应出勤记录
        /// </summary>
        /// <param name="r"></param>
        /// <returns></returns>
        public static bool AllAttendRecords(AttRecord r) {
            string typeID = r.AttTypeId;
            // Accepts the AttendRecords IDs plus the OutgoRecords IDs.
            if ((typeID.Equals("H01")) || (typeID.Equals("H05")) || (typeID.Equals("H06")) || (typeID.Equals("H07")) ||
                (typeID.Equals("H08")) || (typeID.Equals("H09")) || typeID.Equals("H10")) {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 是否正常考勤
        /// </summary>
        /// <param name="r"></param>
        /// <returns></returns>
        public static bool StrictAttendRecords(AttRecord r) {
            string typeID = r.AttTypeId;
            // Accepts the same IDs as AttendRecords except H01.
            if ((typeID.Equals("H05")) || (typeID.Equals("H06")) || (typeID.Equals("H07")) || (typeID.Equals("H08"))) {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 正常开关门记录
        /// </summary>
        /// <param name="r"></param>
        /// <returns></returns>
        public static bool NormalDoorOpenedRecords(AttRecord r) {
            string typeID = r.AttTypeId;
            // H11 is also in the AccessControlRecords set, so every record accepted here is
            // accepted there.
            if (typeID.Equals("H11")) {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 门禁记录
        /// </summary>
        /// <param name="r"></param>
        /// <returns></returns>
        public static bool AccessControlRecords(AttRecord r) {
            string typeID = r.AttTypeId;
            // Checks each ID from H11 through H28 one by one, eighteen values in all.
            if ((typeID.Equals("H11")) || (typeID.Equals("H12")) || (typeID.Equals("H13")) || (typeID.Equals("H14")) ||
                (typeID.Equals("H15")) || (typeID.Equals("H16")) || (typeID.Equals("H17")) || (typeID.Equals("H18")) ||
                (typeID.Equals("H19")) || (typeID.Equals("H20")) || (typeID.Equals("H21")) || (typeID.Equals("H22")) ||
                (typeID.Equals("H23")) || (typeID.Equals("H24")) || (typeID.Equals("H25")) || (typeID.Equals("H26")) ||
                (typeID.Equals("H27")) || (typeID.Equals("H28"))) {
                return true;
            }
            return false;
        }

        public int CompareTo(AttRecord other) {
            // Compares strings, not numbers: the DIN digits and the Clock ticks are joined into
            // one string. So DIN 9 sorts after DIN 10, because '9' is greater than '1', and ticks
            // decide only between equal DIN prefixes. A null other throws.
            string otherKey = string.Format("{0}{1}", other.DIN, other.Clock.Ticks.ToString());
            string key = string.Format("{0}{1}", DIN, Clock.Ticks.ToString());
            return key.CompareTo(otherKey);
        }
    }
}
