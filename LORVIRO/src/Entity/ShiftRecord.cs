/*
 * Caches every schedule record in a static list and keeps it at one record per user and day. Save
 * looks in the cache for a record of the same user and day and reuses its ID; otherwise it numbers
 * the record one above the highest cached ID. It then stamps the operator, writes through
 * AttService and updates the cache. A record with an empty ShiftId is saved but left out of the
 * cache. GetShiftRecords bypasses the cache and asks the store for a date range.
 */
using System;
using System.Collections.Generic;
using LORVIRO.Providers;

namespace LORVIRO.Entity
{
    /// <summary>
    /// 排班记录：the shift (segment, shift or group ID) a user works on one day. A day holds at
    /// most one record per user; an empty ShiftId clears the day.
    /// </summary>
    [Serializable]
    public class ShiftRecord : BaseEntity, IComparable<ShiftRecord>
    {
        private static object _SyncRoot = new object();
        private static List<ShiftRecord> _shiftRecords;

        private int _id;
        private int _uid;
        private DateTime _dutyDay;
        private string _shiftId;
        private int _createUID;
        private DateTime _createDate;
        private DateTime _lastUpdatedDate;
        private int _lastUpdatedUID;

        public ShiftRecord()
        {
            _shiftId = string.Empty;
            _createDate = DateTime.Now;
            _lastUpdatedDate = DateTime.Now;
        }

        public int ID { get { return _id; } set { _id = value; } }
        public int UID { get { return _uid; } set { _uid = value; } }

        /// <summary>
        /// 上班日期
        /// </summary>
        public DateTime DutyDay { get { return _dutyDay; } set { _dutyDay = value; } }

        /// <summary>
        /// 班段/班次/班组编号
        /// </summary>
        public string ShiftId { get { return _shiftId; } set { _shiftId = value ?? string.Empty; } }

        public int CreateUID { get { return _createUID; } set { _createUID = value; } }
        public DateTime CreateDate { get { return _createDate; } set { _createDate = value; } }
        public DateTime LastUpdatedDate { get { return _lastUpdatedDate; } set { _lastUpdatedDate = value; } }
        public int LastUpdatedUID { get { return _lastUpdatedUID; } set { _lastUpdatedUID = value; } }

        /// <summary>
        /// 所有排班记录
        /// </summary>
        public static List<ShiftRecord> ShiftRecords
        {
            get
            {
                if (_shiftRecords == null)
                {
                    lock (_SyncRoot)
                    {
                        if (_shiftRecords == null)
                        {
                            List<ShiftRecord> list = AttService.GetAllShiftRecords();
                            list.TrimExcess();
                            _shiftRecords = list;
                        }
                    }
                }
                return _shiftRecords;
            }
        }

        /// <summary>
        /// The schedule of the users between two days (both included).
        /// </summary>
        public static List<ShiftRecord> GetShiftRecords(List<User> users, DateTime from, DateTime to)
        {
            if (users == null || users.Count == 0) return new List<ShiftRecord>();
            // The end is pushed to the last second of its day so that whole day is included. For
            // example, a to value of 14:00 on the 5th becomes 23:59:59 on the 5th.
            return AttService.GetShiftRecords(users, from.Date, to.Date.AddDays(1).AddSeconds(-1));
        }

        /// <summary>
        /// 保存。A record for a user and day that already has one replaces it.
        /// </summary>
        public override void Save()
        {
            // -1 stands for no logged-in operator in both the create and the update stamps.
            int operatorUid = Guider.Operator == null ? -1 : Guider.Operator.UID;
            ShiftRecord existing = null;
            int maxId = 0;
            // One pass finds both the highest cached ID and any other record of this user and day.
            // Reading ShiftRecords loads the cache if needed.
            foreach (ShiftRecord r in ShiftRecords)
            {
                if (r.ID > maxId) maxId = r.ID;
                if (!ReferenceEquals(r, this) && r.UID == UID && r.DutyDay.Date == DutyDay.Date) existing = r;
            }
            if (existing != null)
            {
                // Taking the existing ID and clearing IsNew sends this record to the store as the
                // existing one, under that record's ID.
                ID = existing.ID;
                IsNew = false;
            }
            else if (IsNew || ID <= 0)
            {
                // Uses the next number after the cached maximum: with IDs 1, 4 and 9 cached, the
                // new record gets 10.
                ID = maxId + 1;
                IsNew = true;
                CreateDate = DateTime.Now;
                CreateUID = operatorUid;
            }
            LastUpdatedDate = DateTime.Now;
            LastUpdatedUID = operatorUid;

            AttService.SaveShiftRecord(this);

            // Drops the replaced object that has the same ID, then adds this one. With an empty
            // ShiftId, the day is instead left out of the cache.
            ShiftRecords.RemoveAll(delegate(ShiftRecord r) { return r.ID == ID && !ReferenceEquals(r, this); });
            if (string.IsNullOrEmpty(ShiftId))
                ShiftRecords.Remove(this);
            else if (!ShiftRecords.Contains(this))
                ShiftRecords.Add(this);
            IsNew = false;
            ClearErr();
        }

        public override void Delete()
        {
            if (IsNew) return;
            AttService.DelShiftRecord(this);
            ShiftRecords.RemoveAll(delegate(ShiftRecord r) { return r.ID == ID; });
            ClearErr();
        }

        protected override void UpdateData()
        {
            for (int i = 0; i < ShiftRecords.Count; i++)
            {
                if (ShiftRecords[i].ID == ID)
                {
                    ShiftRecords[i] = this;
                    return;
                }
            }
            ShiftRecords.Add(this);
        }

        public int CompareTo(ShiftRecord other)
        {
            // Orders records by user, then by duty day.
            int c = UID.CompareTo(other.UID);
            if (c != 0) return c;
            return DutyDay.CompareTo(other.DutyDay);
        }
    }
}
