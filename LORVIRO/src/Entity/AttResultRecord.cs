using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using LORVIRO.Providers;

namespace LORVIRO.Entity
{
    /// <summary>
    /// 考勤结果：one user's worked-out attendance for one day. Values holds one number per
    /// result type item (the items of types other than H, which are the punch kinds), keyed by
    /// the item ID in ID order; each key is a column of lorviro_AttResultRecord. It is an
    /// ordered dictionary, so providers fill it by position and reports read it by ID.
    /// </summary>
    [Serializable]
    public class AttResultRecord : BaseEntity, IComparable<AttResultRecord>
    {
        /// <summary>
        /// Items of this type are punch kinds, not results.
        /// </summary>
        private const string PunchTypeId = "H";

        private static object _SyncRoot = new object();
        private static List<string> _columns;

        private int _uid;
        private DateTime _attDate;
        private string _attId;
        private string _timeString;
        private string _remark;
        private OrderedDictionary _values;

        public AttResultRecord()
        {
            _attId = string.Empty;
            _timeString = string.Empty;
            _remark = string.Empty;
            _values = new OrderedDictionary();
            foreach (string column in Columns)
            {
                _values.Add(column, decimal.Zero);
            }
        }

        public int UID { get { return _uid; } set { _uid = value; } }

        /// <summary>
        /// 考勤日期
        /// </summary>
        public DateTime AttDate { get { return _attDate; } set { _attDate = value; } }

        /// <summary>
        /// 当天所用的班段/班次编号
        /// </summary>
        public string AttId { get { return _attId; } set { _attId = value; } }

        /// <summary>
        /// 时间明细："in/out times;planned times;leave days;out days"
        /// </summary>
        public string TimeString { get { return _timeString; } set { _timeString = value; } }

        public string Remark { get { return _remark; } set { _remark = value; } }

        /// <summary>
        /// 各考勤结果项的值（decimal），keyed by AttTypeItem.ID
        /// </summary>
        public OrderedDictionary Values { get { return _values; } }

        public User User
        {
            get { return User.GetUser(_uid); }
        }

        /// <summary>
        /// The result columns, built from the attendance type items on first use.
        /// </summary>
        private static List<string> Columns
        {
            get
            {
                if (_columns == null)
                {
                    lock (_SyncRoot)
                    {
                        if (_columns == null)
                        {
                            List<string> columns = new List<string>();
                            foreach (AttTypeItem item in GetResultTypeItems()) columns.Add(item.ID);
                            _columns = columns;
                        }
                    }
                }
                return _columns;
            }
        }

        /// <summary>
        /// 结果类型项：the attendance type items that have a result column, by ID.
        /// </summary>
        public static List<AttTypeItem> GetResultTypeItems()
        {
            List<AttTypeItem> items = new List<AttTypeItem>();
            foreach (AttTypeItem item in AttTypeItem.AttTypeItems)
            {
                if (string.IsNullOrEmpty(item.ID)) continue;
                if (string.Equals(item.TypeId, PunchTypeId, StringComparison.OrdinalIgnoreCase)) continue;
                items.Add(item);
            }
            items.Sort();
            return items;
        }

        /// <summary>
        /// Makes the result columns follow the attendance type items: each result item gets its
        /// column in lorviro_AttResultRecord (an existing column is left as it is), and new
        /// records carry one value per item. Runs at start-up and after items are added or
        /// deleted.
        /// </summary>
        public static void InitAttResultRecordColumns()
        {
            lock (_SyncRoot)
            {
                List<string> columns = new List<string>();
                foreach (AttTypeItem item in GetResultTypeItems())
                {
                    AttService.AddAttResultRecordColumn(item);
                    columns.Add(item.ID);
                }
                _columns = columns;
            }
        }

        /// <summary>
        /// The results of the users between the dates that meet the condition (a fragment from
        /// ProviderHelp.PackageAttResultQuery, or empty), ordered by department, PIN and date.
        /// </summary>
        public static List<AttResultRecord> GetKindRecords(List<User> users, DateTime from, DateTime to, string kind)
        {
            if (users == null || users.Count == 0) return new List<AttResultRecord>();
            return AttService.GetKindRecords(users, from, to, kind ?? string.Empty);
        }

        /// <summary>
        /// The UIDs of the users that have results meeting the condition between the dates.
        /// </summary>
        public static List<int> GetUserUids(List<User> users, DateTime from, DateTime to, string kind)
        {
            List<int> uids = new List<int>();
            if (users == null || users.Count == 0) return uids;
            foreach (int uid in AttService.GetKindUserUid(users, from, to, kind ?? string.Empty))
            {
                if (!uids.Contains(uid)) uids.Add(uid);
            }
            return uids;
        }

        /// <summary>
        /// 保存（a result replaces the stored one of the same user and day）
        /// </summary>
        public override void Save()
        {
            AttService.SaveAttResultRecord(this);
            IsNew = false;
        }

        public override void Delete()
        {
            if (IsNew) return;
            AttService.DelAttResultRecord(this);
        }

        protected override void UpdateData()
        {
        }

        public int CompareTo(AttResultRecord other)
        {
            int c = UID.CompareTo(other.UID);
            if (c != 0) return c;
            return AttDate.CompareTo(other.AttDate);
        }
    }
}
