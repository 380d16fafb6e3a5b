using System;
using System.Collections.Generic;
using LORVIRO.Providers;

namespace LORVIRO.Entity
{
    /// <summary>
    /// 通行时间段：one time range (start to end of day time) of a terminal.
    /// </summary>
    [Serializable]
    public class PassTime : BaseEntity, IComparable<PassTime>
    {
        /// <summary>
        /// A terminal keeps 32 entries per table: 0 is "Passes" and 31 "NoEntry"; new entries
        /// take the first free number between them.
        /// </summary>
        private const int FirstFreeId = 1;
        private const int LastFreeId = 30;

        private static object _SyncRoot = new object();
        private static List<PassTime> _items;

        private int _id;
        private int _dn;
        private string _itemName;
        private string _remark;
        private DateTime _startTime;
        private DateTime _endTime;

        public PassTime()
        {
            _itemName = string.Empty;
            _remark = string.Empty;
            _startTime = DateTime.Today;
            _endTime = DateTime.Today;
        }

        /// <summary>
        /// 编号（0-31，设备内唯一）
        /// </summary>
        public int ID { get { return _id; } set { _id = value; } }

        /// <summary>
        /// 设备号
        /// </summary>
        public int DN { get { return _dn; } set { _dn = value; } }

        /// <summary>
        /// 名称（"Passes"/"NoEntry" for the two built-in entries）
        /// </summary>
        public string ItemName { get { return _itemName; } set { _itemName = value ?? string.Empty; } }

        public string Remark { get { return _remark; } set { _remark = value ?? string.Empty; } }

        /// <summary>
        /// 开始时间（只用时分）
        /// </summary>
        public DateTime StartTime { get { return _startTime; } set { _startTime = value; } }

        /// <summary>
        /// 结束时间（只用时分）
        /// </summary>
        public DateTime EndTime { get { return _endTime; } set { _endTime = value; } }

        /// <summary>
        /// 所有设备的时间段
        /// </summary>
        public static List<PassTime> PassTimes
        {
            get
            {
                if (_items == null)
                {
                    lock (_SyncRoot)
                    {
                        if (_items == null)
                        {
                            List<PassTime> list = AttService.GetAllPassTime();
                            list.Sort();
                            list.TrimExcess();
                            _items = list;
                        }
                    }
                }
                return _items;
            }
        }

        /// <summary>
        /// The entries of terminal dn, by number.
        /// </summary>
        public static List<PassTime> GetPassTimes(int dn)
        {
            List<PassTime> list = new List<PassTime>();
            foreach (PassTime item in PassTimes)
            {
                if (item.DN == dn) list.Add(item);
            }
            return list;
        }

        /// <summary>
        /// Entry id of terminal dn, or null when the terminal has none with that number.
        /// </summary>
        public static PassTime GetPassTime(int dn, int id)
        {
            foreach (PassTime item in PassTimes)
            {
                if (item.DN == dn && item.ID == id) return item;
            }
            return null;
        }

        private static int GetNewID(int dn)
        {
            for (int id = FirstFreeId; id <= LastFreeId; id++)
            {
                bool used = false;
                foreach (PassTime item in PassTimes)
                {
                    if (item.DN == dn && item.ID == id)
                    {
                        used = true;
                        break;
                    }
                }
                if (!used) return id;
            }
            throw new Exception(Res.Messages.PassTimeSaveAlarm);
        }

        /// <summary>
        /// 保存。A new entry gets the first free number of its terminal; an entry that is not
        /// new keeps its number (the built-in 0 and 31 are saved that way).
        /// </summary>
        public override void Save()
        {
            if (string.IsNullOrEmpty(ItemName)) throw new Exception(Res.Messages.ErrItemNameEmpty);
            foreach (PassTime item in PassTimes)
            {
                if (ReferenceEquals(item, this) || item.DN != DN || (!IsNew && item.ID == ID)) continue;
                if (item.ItemName == ItemName) throw new Exception(string.Format(Res.Messages.ErrItemNameRepeat, ItemName));
            }
            if (IsNew) ID = GetNewID(DN);

            AttService.SavePassTime(this);

            IsNew = false;
            UpdateData();
            ClearErr();
        }

        public override void Delete()
        {
            if (IsNew) return;
            AttService.DelPassTime(this);
            PassTimes.RemoveAll(delegate(PassTime item) { return item.DN == DN && item.ID == ID; });
            ClearErr();
        }

        protected override void UpdateData()
        {
            for (int i = 0; i < PassTimes.Count; i++)
            {
                if (PassTimes[i].DN == DN && PassTimes[i].ID == ID)
                {
                    PassTimes[i] = this;
                    return;
                }
            }
            PassTimes.Add(this);
            PassTimes.Sort();
        }

        public int CompareTo(PassTime other)
        {
            int c = DN.CompareTo(other.DN);
            if (c != 0) return c;
            return ID.CompareTo(other.ID);
        }
    }
}
