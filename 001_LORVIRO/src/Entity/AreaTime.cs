using System;
using System.Collections.Generic;
using LORVIRO.Providers;

namespace LORVIRO.Entity
{
    /// <summary>
    /// 时区（门禁周时间表）：the time group that applies on each weekday, Sunday first.
    /// </summary>
    [Serializable]
    public class AreaTime : BaseEntity, IComparable<AreaTime>
    {
        /// <summary>
        /// A terminal keeps 32 entries per table: 0 is "Passes" and 31 "NoEntry"; new entries
        /// take the first free number between them.
        /// </summary>
        private const int FirstFreeId = 1;
        private const int LastFreeId = 30;

        private static object _SyncRoot = new object();
        private static List<AreaTime> _items;

        private int _id;
        private int _dn;
        private string _itemName;
        private string _remark;
        private GroupTime[] _groupTimes = new GroupTime[7];

        public AreaTime()
        {
            _itemName = string.Empty;
            _remark = string.Empty;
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
        /// 一周七天的时段组，Sunday first
        /// </summary>
        public GroupTime[] GroupTimes { get { return _groupTimes; } }

        public GroupTime Sunday { get { return _groupTimes[0]; } set { _groupTimes[0] = value; } }
        public GroupTime Monday { get { return _groupTimes[1]; } set { _groupTimes[1] = value; } }
        public GroupTime Tuesday { get { return _groupTimes[2]; } set { _groupTimes[2] = value; } }
        public GroupTime Wednesday { get { return _groupTimes[3]; } set { _groupTimes[3] = value; } }
        public GroupTime Thursday { get { return _groupTimes[4]; } set { _groupTimes[4] = value; } }
        public GroupTime Friday { get { return _groupTimes[5]; } set { _groupTimes[5] = value; } }
        public GroupTime Saturday { get { return _groupTimes[6]; } set { _groupTimes[6] = value; } }

        /// <summary>
        /// 所有设备的时区
        /// </summary>
        public static List<AreaTime> AreaTimes
        {
            get
            {
                if (_items == null)
                {
                    lock (_SyncRoot)
                    {
                        if (_items == null)
                        {
                            List<AreaTime> list = AttService.GetAllAreaTime();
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
        public static List<AreaTime> GetAreaTimes(int dn)
        {
            List<AreaTime> list = new List<AreaTime>();
            foreach (AreaTime item in AreaTimes)
            {
                if (item.DN == dn) list.Add(item);
            }
            return list;
        }

        private static int GetNewID(int dn)
        {
            for (int id = FirstFreeId; id <= LastFreeId; id++)
            {
                bool used = false;
                foreach (AreaTime item in AreaTimes)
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
            for (int i = 0; i < _groupTimes.Length; i++)
            {
                if (_groupTimes[i] == null) throw new Exception(Res.Messages.ErrWrongTime);
            }
            foreach (AreaTime item in AreaTimes)
            {
                if (ReferenceEquals(item, this) || item.DN != DN || (!IsNew && item.ID == ID)) continue;
                if (item.ItemName == ItemName) throw new Exception(string.Format(Res.Messages.ErrItemNameRepeat, ItemName));
            }
            if (IsNew) ID = GetNewID(DN);

            AttService.SaveAreaTime(this);

            IsNew = false;
            UpdateData();
            ClearErr();
        }

        public override void Delete()
        {
            if (IsNew) return;
            AttService.DelAreaTime(this);
            AreaTimes.RemoveAll(delegate(AreaTime item) { return item.DN == DN && item.ID == ID; });
            ClearErr();
        }

        protected override void UpdateData()
        {
            for (int i = 0; i < AreaTimes.Count; i++)
            {
                if (AreaTimes[i].DN == DN && AreaTimes[i].ID == ID)
                {
                    AreaTimes[i] = this;
                    return;
                }
            }
            AreaTimes.Add(this);
            AreaTimes.Sort();
        }

        public int CompareTo(AreaTime other)
        {
            int c = DN.CompareTo(other.DN);
            if (c != 0) return c;
            return ID.CompareTo(other.ID);
        }
    }
}
