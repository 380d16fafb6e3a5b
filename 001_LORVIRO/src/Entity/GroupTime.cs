using System;
using System.Collections.Generic;
using LORVIRO.Providers;

namespace LORVIRO.Entity
{
    /// <summary>
    /// 时段组：up to 10 time ranges (PassTimes) of a terminal that together make a day's
    /// access window.
    /// </summary>
    [Serializable]
    public class GroupTime : BaseEntity, IComparable<GroupTime>
    {
        /// <summary>
        /// A terminal keeps 32 entries per table: 0 is "Passes" and 31 "NoEntry"; new entries
        /// take the first free number between them.
        /// </summary>
        private const int FirstFreeId = 1;
        private const int LastFreeId = 30;

        private static object _SyncRoot = new object();
        private static List<GroupTime> _items;

        private int _id;
        private int _dn;
        private string _itemName;
        private string _remark;
        private PassTime[] _passTimes = new PassTime[10];

        public GroupTime()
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
        /// 组内的 10 个时间段（unused slots hold the NoEntry range）
        /// </summary>
        public PassTime[] PassTimes { get { return _passTimes; } }

        /// <summary>
        /// 所有设备的时段组
        /// </summary>
        public static List<GroupTime> GroupTimes
        {
            get
            {
                if (_items == null)
                {
                    lock (_SyncRoot)
                    {
                        if (_items == null)
                        {
                            List<GroupTime> list = AttService.GetAllGroupTime();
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
        public static List<GroupTime> GetGroupTimes(int dn)
        {
            List<GroupTime> list = new List<GroupTime>();
            foreach (GroupTime item in GroupTimes)
            {
                if (item.DN == dn) list.Add(item);
            }
            return list;
        }

        /// <summary>
        /// Entry id of terminal dn, or null when the terminal has none with that number.
        /// </summary>
        public static GroupTime GetGroupTime(int dn, int id)
        {
            foreach (GroupTime item in GroupTimes)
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
                foreach (GroupTime item in GroupTimes)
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
            for (int i = 0; i < _passTimes.Length; i++)
            {
                if (_passTimes[i] == null) throw new Exception(Res.Messages.ErrWrongTime);
            }
            foreach (GroupTime item in GroupTimes)
            {
                if (ReferenceEquals(item, this) || item.DN != DN || (!IsNew && item.ID == ID)) continue;
                if (item.ItemName == ItemName) throw new Exception(string.Format(Res.Messages.ErrItemNameRepeat, ItemName));
            }
            if (IsNew) ID = GetNewID(DN);

            AttService.SaveGroupTime(this);

            IsNew = false;
            UpdateData();
            ClearErr();
        }

        public override void Delete()
        {
            if (IsNew) return;
            AttService.DelGroupTime(this);
            GroupTimes.RemoveAll(delegate(GroupTime item) { return item.DN == DN && item.ID == ID; });
            ClearErr();
        }

        protected override void UpdateData()
        {
            for (int i = 0; i < GroupTimes.Count; i++)
            {
                if (GroupTimes[i].DN == DN && GroupTimes[i].ID == ID)
                {
                    GroupTimes[i] = this;
                    return;
                }
            }
            GroupTimes.Add(this);
            GroupTimes.Sort();
        }

        public int CompareTo(GroupTime other)
        {
            int c = DN.CompareTo(other.DN);
            if (c != 0) return c;
            return ID.CompareTo(other.ID);
        }
    }
}
