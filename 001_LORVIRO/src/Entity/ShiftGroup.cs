using System;
using System.Collections.Generic;
using LORVIRO.Providers;

namespace LORVIRO.Entity
{
    /// <summary>
    /// 班组：a set of shifts a user may work (the matching one is found from the punches).
    /// IDs are "G" followed by 3 digits.
    /// </summary>
    [Serializable]
    public class ShiftGroup : BaseEntity, IComparable<ShiftGroup>
    {
        private const string Prefix = "G";
        private static object _SyncRoot = new object();
        private static List<ShiftGroup> _shiftGroups;

        private string _id;
        private string _name;
        private string _remark;
        private List<Shift> _shifts = new List<Shift>();

        public ShiftGroup()
        {
            _id = string.Empty;
            _name = string.Empty;
            _remark = string.Empty;
        }

        public string ID { get { return _id; } set { _id = value ?? string.Empty; } }
        public string Name { get { return _name; } set { _name = value ?? string.Empty; } }
        public string Remark { get { return _remark; } set { _remark = value ?? string.Empty; } }

        /// <summary>
        /// 班组包含的班次
        /// </summary>
        public List<Shift> Shifts
        {
            get { return _shifts; }
            set { _shifts = value ?? new List<Shift>(); }
        }

        internal static bool IsLoaded
        {
            get { return _shiftGroups != null; }
        }

        /// <summary>
        /// 所有班组，按编号排序
        /// </summary>
        public static List<ShiftGroup> ShiftGroups
        {
            get
            {
                if (_shiftGroups == null)
                {
                    lock (_SyncRoot)
                    {
                        if (_shiftGroups == null)
                        {
                            List<ShiftGroup> list = AttService.GetAllShiftGroup();
                            foreach (ShiftGroup g in list) g._shifts.RemoveAll(delegate(Shift x) { return x == null; });
                            list.Sort();
                            list.TrimExcess();
                            _shiftGroups = list;
                        }
                    }
                }
                return _shiftGroups;
            }
        }

        public static ShiftGroup GetShiftGroup(string id)
        {
            if (id == null) return null;
            foreach (ShiftGroup g in ShiftGroups)
            {
                if (string.Equals(g.ID, id, StringComparison.OrdinalIgnoreCase)) return g;
            }
            return null;
        }

        private static string GetNewID()
        {
            int next = 1;
            while (GetShiftGroup(Prefix + next.ToString().PadLeft(3, '0')) != null) next++;
            return Prefix + next.ToString().PadLeft(3, '0');
        }

        public override void Save()
        {
            if (string.IsNullOrEmpty(Name)) throw new Exception(Res.Messages.ErrItemNameEmpty);
            if (Shifts.Count == 0) throw new Exception(Res.Messages.ErrSelectEmpty);
            foreach (ShiftGroup g in ShiftGroups)
            {
                if (ReferenceEquals(g, this) || (!IsNew && g.ID == ID)) continue;
                if (g.Name == Name) throw new Exception(string.Format(Res.Messages.ErrItemNameRepeat, Name));
            }
            if (IsNew && (string.IsNullOrEmpty(ID) || GetShiftGroup(ID) != null)) ID = GetNewID();

            AttService.SaveShiftGroup(this);

            if (IsNew)
            {
                ShiftGroups.Add(this);
                ShiftGroups.Sort();
                IsNew = false;
            }
            else
            {
                UpdateData();
            }
            ClearErr();
        }

        public override void Delete()
        {
            if (IsNew) return;
            AttService.DelShiftGroup(this);
            ShiftGroups.RemoveAll(delegate(ShiftGroup g) { return g.ID == ID; });
            ClearErr();
        }

        protected override void UpdateData()
        {
            for (int i = 0; i < ShiftGroups.Count; i++)
            {
                if (ShiftGroups[i].ID == ID)
                {
                    ShiftGroups[i] = this;
                    return;
                }
            }
        }

        public override string ToString()
        {
            return _name;
        }

        public int CompareTo(ShiftGroup other)
        {
            return string.CompareOrdinal(ID, other.ID);
        }
    }
}
