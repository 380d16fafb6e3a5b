/*
 * Represents one employee leave entry (user, date range, leave type id, computed time, last-update
 * stamp, remark) and keeps a process-wide cached list of the current day's entries. Static lookups
 * go straight to Providers.AttService, except a request for today's date, which is answered from
 * the cache; the cache reloads when the calendar date changes. Save and Delete write through the
 * provider first and then update the same cached list: they add new records, replace an existing
 * one matched by UID plus FromDate text, or remove it.
 */
namespace LORVIRO.Entity
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;

    public class AttLeaveRecord : BaseEntity, IComparable<AttLeaveRecord>
    {
        #region 属性

        private int _uid;
        private DateTime _fromDate;
        private DateTime _toDate;
        private string _attTypeId;
        private int _resultTime;
        private int _lastUpdatedUID;
        private DateTime _lastUpdatedDate;
        private string _remark;

        /// <summary>
        /// Shared cache of today's entries; Save, Delete and UpdateData change this same list in
        /// place.
        /// </summary>
        private static List<AttLeaveRecord> _attLeaveRecord;

        /// <summary>
        /// Date the cache was loaded for; any read on a later date triggers a reload.
        /// </summary>
        private static DateTime _attLeaveRecordDate;

        private static object _SyncRoot = new object();

        #endregion

        public AttLeaveRecord()
        {
            // New records start with this leave type id until AttTypeId is assigned.
            _attTypeId = "H01";
        }

        #region 公共属性

        /// <summary>
        /// 员工UID
        /// </summary>
        public int UID
        {
            get { return _uid; }
            set { _uid = value; }
        }

        /// <summary>
        /// 开始日期
        /// </summary>
        public DateTime FromDate
        {
            get { return _fromDate; }
            set { _fromDate = value; }
        }

        /// <summary>
        /// 结束日期
        /// </summary>
        public DateTime ToDate
        {
            get { return _toDate; }
            set { _toDate = value; }
        }

        /// <summary>
        /// 假种类ID
        /// </summary>
        public string AttTypeId
        {
            get { return _attTypeId; }
            set { _attTypeId = value; }
        }

        /// <summary>
        /// 计算时间
        /// </summary>
        public int ResultTime
        {
            get { return _resultTime; }
            set { _resultTime = value; }
        }

        /// <summary>
        /// 最后更新人
        /// </summary>
        public int LastUpdatedUID
        {
            get { return _lastUpdatedUID; }
            set { _lastUpdatedUID = value; }
        }

        /// <summary>
        /// 最后更新时间
        /// </summary>
        public DateTime LastUpdatedDate
        {
            get { return _lastUpdatedDate; }
            set { _lastUpdatedDate = value; }
        }

        /// <summary>
        /// 备注
        /// </summary>
        public string Remark
        {
            // Callers never see null; an unset or empty remark reads as string.Empty.
            get { if (string.IsNullOrEmpty(_remark)) return string.Empty; else return _remark; }
            set { _remark = value; }
        }

        /// <summary>
        /// The cache is filled with the records for the current date, and filled again when the
        /// date changes. The double check inside the lock stops two threads from both loading it.
        /// </summary>
        public static List<AttLeaveRecord> AttLeaveRecords
        {
            get
            {
                if (_attLeaveRecord == null || _attLeaveRecordDate != System.DateTime.Now.Date)
                {
                    lock (_SyncRoot)
                    {
                        if (_attLeaveRecord == null || _attLeaveRecordDate != System.DateTime.Now.Date)
                        {
                            // The clock is read once, so the list is loaded for, and stamped with,
                            // the same moment even if the lock was entered just before midnight.
                            DateTime now = System.DateTime.Now;
                            _attLeaveRecord = Providers.AttService.GetAttLeaveRecords(now);
                            _attLeaveRecord.TrimExcess();
                            _attLeaveRecordDate = now.Date;
                        }
                    }
                }
                return _attLeaveRecord;
            }
        }

        public User User
        {
            get
            {
                // Looked up on every access rather than held on the record, so it follows changes
                // to UID.
                return Entity.User.GetUser(UID);
            }
        }

        #endregion

        #region 静态公共方法

        public static List<AttLeaveRecord> GetAttLeaveRecords(User user, DateTime day)
        {
            // 23.99999 hours is 86,399,964 ms, so for a day at midnight the range ends at
            // 23:59:59.964 of that day; a day with a time of day shifts the whole window.
            return Providers.AttService.GetAttLeaveRecords(user, day, day.AddHours(23.99999));
        }

        public static List<AttLeaveRecord> GetAttLeaveRecords(User user, DateTime from, DateTime to)
        {
            return Providers.AttService.GetAttLeaveRecords(user, from, to);
        }
        public static List<AttLeaveRecord> GetAttLeaveRecords(string uidList, DateTime from, DateTime to)
        {
            return Providers.AttService.GetAttLeaveRecords(uidList, from, to);
        }

        public static List<AttLeaveRecord> GetAttLeaveRecords(List<User> users, DateTime from, DateTime to)
        {
            return Providers.AttService.GetAttLeaveRecords(users, from, to);
        }

        public static List<AttLeaveRecord> GetAttLeaveRecords(List<string> uids, DateTime from, DateTime to)
        {
            return Providers.AttService.GetAttLeaveRecords(uids, from, to);
        }

        public static List<AttLeaveRecord> GetAttLeaveRecords(DateTime day)
        {
            // For today the cached list itself is returned, so changes a caller makes to it also
            // change the cache; other days are fetched fresh on each call.
            if (day.Date == System.DateTime.Now.Date) return AttLeaveRecords;
            else return Providers.AttService.GetAttLeaveRecords(day);
        }
        #endregion

        #region 公共方法

        public override void Save()
        {
            try
            {
                // The update stamp is set before the provider call so the stored row carries it;
                // LastUpdatedUID is filled only for new records.
                LastUpdatedDate = DateTime.Now;
                if (IsNew)
                {
                    LastUpdatedUID = LORVIRO.Guider.Operator.UID;
                }
                Providers.AttService.SaveAttLeaveRecord(this);
                // The cache is touched only after the provider call returns, so a failed save
                // leaves both the cache and IsNew unchanged.
                if (IsNew)
                {
                    AttLeaveRecords.Add(this);
                    // Cleared after the add, so a second Save of the same object goes through
                    // UpdateData instead of adding it again.
                    IsNew = false;
                }
                else
                {
                    UpdateData();
                }
                ClearErr();
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        public override void Delete()
        {
            // A record that was never saved has no stored row, so nothing is sent to the provider
            // or removed from the cache.
            if (IsNew) return;
            Providers.AttService.DelAttLeaveRecord(this);
            AttLeaveRecords.Remove(this);
            ClearErr();
        }
        /// <summary>
        /// Finds the cached entry with the same UID and FromDate text, replaces it with this
        /// object, and appends this object when none matches.
        /// </summary>
        protected override void UpdateData()
        {
            bool found = false;
            for (int i = 0; i < AttLeaveRecords.Count; i++)
            {
                // The key is UID followed by FromDate's culture-formatted text; UID 12 gives "12"
                // plus that text, so two entries match only when both parts are equal.
                string key = string.Format("{0}{1}", _attLeaveRecord[i].UID, _attLeaveRecord[i].FromDate.ToString());
                string currentkey = string.Format("{0}{1}", UID, FromDate.ToString());
                if (key == currentkey)
                {
                    _attLeaveRecord[i] = this;
                    found = true;
                    break;
                }
            }
            if (!found)
            {
                _attLeaveRecord.Add(this);
            }
        }
        #endregion

        public static int GetKindCount(List<User> users, DateTime fromDate, DateTime toDate, string kind)
        {
            return Providers.AttService.GetLeaveRecordCount(users, fromDate, toDate, kind);
        }

        public static List<AttLeaveRecord> GetPageRecord(List<User> users, DateTime fromDate, DateTime toDate, string kind, int page, int pageSize)
        {
            return Providers.AttService.GetPageLeaveRecord(users, fromDate, toDate, kind, page, pageSize);
        }
        /// <summary>
        /// Orders by the same UID-plus-date text used in UpdateData, compared as strings, so UID 10
        /// sorts before UID 9 because "1" precedes "9", and dates order by their formatted text.
        /// </summary>
        public int CompareTo(AttLeaveRecord other)
        {
            string otherkey = string.Format("{0}{1}", other.UID, other.FromDate.ToString());
            string currentkey = string.Format("{0}{1}", this.UID, this.FromDate.ToString());

            return currentkey.CompareTo(otherkey);
        }
    }
}
