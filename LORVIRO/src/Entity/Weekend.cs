/*
 * Holds the rest-day settings in a static list, loaded once from AttService and kept sorted by ID
 * in ordinal order. Lookups walk that list. Save checks the name, gives new entries a free
 * W-number, stamps the dates and operator, stores through AttService and only then updates the
 * list. Delete stores first, then drops the entry, and refuses W000. Each weekday has separate
 * morning and afternoon flags.
 */
using System;
using System.Collections.Generic;
using LORVIRO.Providers;

namespace LORVIRO.Entity
{
    /// <summary>
    /// 周末（休息日）设置：for each weekday whether the morning and the afternoon are rest.
    /// IDs are "W" followed by 3 digits; W000 is the default weekend that DatabaseUpdateProcess
    /// seeds.
    /// </summary>
    [Serializable]
    public class Weekend : BaseEntity, IComparable<Weekend>
    {
        /// <summary>
        /// Seeded ID; Delete refuses it and GetDefaultWeekend prefers it.
        /// </summary>
        public const string DefaultWeekendId = "W000";

        private static object _SyncRoot = new object();
        private static List<Weekend> _weekends;

        private string _id;
        private string _name;
        private bool _monAm, _monPm, _tueAm, _tuePm, _wedAm, _wedPm, _thurAm, _thurPm;
        private bool _friAm, _friPm, _satAm, _satPm, _sunAm, _sunPm;
        private string _remark;
        /// <summary>
        /// Both dates start at construction time. Save resets CreateDate for new entries and
        /// LastUpdatedDate on every call.
        /// </summary>
        private DateTime _createDate;
        private DateTime _lastUpdatedDate;
        private int _lastUpdatedUID;

        public Weekend()
        {
            _id = string.Empty;
            _name = string.Empty;
            _remark = string.Empty;
            _createDate = DateTime.Now;
            _lastUpdatedDate = DateTime.Now;
        }

        #region 属性
        public string ID { get { return _id; } set { _id = value ?? string.Empty; } }
        public string Name { get { return _name; } set { _name = value ?? string.Empty; } }
        public bool MonAm { get { return _monAm; } set { _monAm = value; } }
        public bool MonPm { get { return _monPm; } set { _monPm = value; } }
        public bool TueAm { get { return _tueAm; } set { _tueAm = value; } }
        public bool TuePm { get { return _tuePm; } set { _tuePm = value; } }
        public bool WedAm { get { return _wedAm; } set { _wedAm = value; } }
        public bool WedPm { get { return _wedPm; } set { _wedPm = value; } }
        public bool ThurAm { get { return _thurAm; } set { _thurAm = value; } }
        public bool ThurPm { get { return _thurPm; } set { _thurPm = value; } }
        public bool FriAm { get { return _friAm; } set { _friAm = value; } }
        public bool FriPm { get { return _friPm; } set { _friPm = value; } }
        public bool SatAm { get { return _satAm; } set { _satAm = value; } }
        public bool SatPm { get { return _satPm; } set { _satPm = value; } }
        public bool SunAm { get { return _sunAm; } set { _sunAm = value; } }
        public bool SunPm { get { return _sunPm; } set { _sunPm = value; } }
        public string Remark { get { return _remark; } set { _remark = value ?? string.Empty; } }
        public DateTime CreateDate { get { return _createDate; } set { _createDate = value; } }
        public DateTime LastUpdatedDate { get { return _lastUpdatedDate; } set { _lastUpdatedDate = value; } }
        public int LastUpdatedUID { get { return _lastUpdatedUID; } set { _lastUpdatedUID = value; } }
        #endregion

        /// <summary>
        /// 所有周末设置，按编号排序
        /// </summary>
        public static List<Weekend> Weekends
        {
            get
            {
                if (_weekends == null)
                {
                    lock (_SyncRoot)
                    {
                        if (_weekends == null)
                        {
                            List<Weekend> list = AttService.GetAllWeekend();
                            // Sort uses CompareTo, so the order is by ID; zero padding makes W009
                            // come before W010.
                            list.Sort();
                            list.TrimExcess();
                            _weekends = list;
                        }
                    }
                }
                return _weekends;
            }
        }

        public static Weekend GetWeekend(string id)
        {
            if (id == null) return null;
            foreach (Weekend w in Weekends)
            {
                // IDs match ignoring case, so "w001" finds W001.
                if (string.Equals(w.ID, id, StringComparison.OrdinalIgnoreCase)) return w;
            }
            return null;
        }

        public static Weekend GetWeekendByName(string name)
        {
            if (name == null) return null;
            foreach (Weekend w in Weekends)
            {
                // Only the argument is trimmed; stored names are compared as they are, ignoring
                // case.
                if (string.Equals(w.Name, name.Trim(), StringComparison.OrdinalIgnoreCase)) return w;
            }
            return null;
        }

        /// <summary>
        /// W000, or the first weekend when W000 is missing (null when there is none).
        /// </summary>
        public static Weekend GetDefaultWeekend()
        {
            Weekend w = GetWeekend(DefaultWeekendId);
            // Falls back to the lowest ID, since the list is sorted.
            if (w == null && Weekends.Count > 0) w = Weekends[0];
            return w;
        }

        private static string GetNewID()
        {
            // Takes the smallest unused number from 1. With W001 and W002 present it returns W003,
            // and a gap such as a deleted W002 is reused. Past 999, PadLeft adds nothing and the
            // IDs get four digits.
            int next = 1;
            while (GetWeekend("W" + next.ToString().PadLeft(3, '0')) != null) next++;
            return "W" + next.ToString().PadLeft(3, '0');
        }

        public override void Save()
        {
            if (string.IsNullOrEmpty(Name)) throw new Exception(Res.Messages.ErrItemNameEmpty);
            foreach (Weekend w in Weekends)
            {
                // Skip this object and, when editing, the cached entry with the same ID, which is
                // the version being replaced.
                if (ReferenceEquals(w, this) || (!IsNew && w.ID == ID)) continue;
                // This duplicate check is exact and case-sensitive.
                if (w.Name == Name) throw new Exception(string.Format(Res.Messages.ErrItemNameRepeat, Name));
            }
            if (IsNew)
            {
                // A new entry keeps its own ID only when that ID is non-empty and not already
                // used.
                if (string.IsNullOrEmpty(ID) || GetWeekend(ID) != null) ID = GetNewID();
                CreateDate = DateTime.Now;
            }
            LastUpdatedDate = DateTime.Now;
            // -1 marks a save made with no operator signed in.
            LastUpdatedUID = Guider.Operator == null ? -1 : Guider.Operator.UID;

            // The store is written before the cache; if this throws, the list is unchanged and
            // IsNew stays true.
            AttService.SaveWeekend(this);

            if (IsNew)
            {
                Weekends.Add(this);
                // Re-sorts so the new ID takes its place in ID order.
                Weekends.Sort();
                IsNew = false;
            }
            else
            {
                UpdateData();
            }
            ClearErr();
        }

        /// <summary>
        /// 删除。The default weekend W000 stays.
        /// </summary>
        public override void Delete()
        {
            // Unsaved entries and the default one are left alone, with no error.
            if (IsNew || ID == DefaultWeekendId) return;
            AttService.DelWeekend(this);
            // Removes by exact ID, which also removes a different cached instance carrying this
            // ID.
            Weekends.RemoveAll(delegate(Weekend w) { return w.ID == ID; });
            ClearErr();
        }

        protected override void UpdateData()
        {
            for (int i = 0; i < Weekends.Count; i++)
            {
                // Replacing in place keeps the order, since the ID is the same.
                if (Weekends[i].ID == ID)
                {
                    Weekends[i] = this;
                    return;
                }
            }
            // An edited entry not found in the list is added and the list re-sorted.
            Weekends.Add(this);
            Weekends.Sort();
        }

        public override string ToString()
        {
            return _name;
        }

        public int CompareTo(Weekend other)
        {
            // Ordinal comparison of IDs, the order Weekends keeps.
            return string.CompareOrdinal(ID, other.ID);
        }
    }
}
