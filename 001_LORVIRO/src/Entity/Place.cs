using System;
using System.Collections.Generic;
using LORVIRO.Providers;

namespace LORVIRO.Entity
{
    /// <summary>
    /// 区域（设备安装地点）。IDs are "P" followed by 3 digits (P001, P002 ...).
    /// </summary>
    [Serializable]
    public class Place : BaseEntity, IComparable<Place>
    {
        private static object _SyncRoot = new object();
        private static List<Place> _places;

        private string _id;
        private string _name;
        private string _deptId;
        private string _remark;
        private DateTime _lastUpdatedDate;
        private int _lastUpdatedUID;

        public Place()
        {
            _id = string.Empty;
            _name = string.Empty;
            _deptId = string.Empty;
            _remark = string.Empty;
            _lastUpdatedDate = DateTime.Now;
        }

        /// <summary>
        /// 区域编号
        /// </summary>
        public string ID
        {
            get { return _id; }
            set { _id = value ?? string.Empty; }
        }

        /// <summary>
        /// 区域名称
        /// </summary>
        public string Name
        {
            get { return _name; }
            set { _name = value ?? string.Empty; }
        }

        /// <summary>
        /// 所属部门
        /// </summary>
        public string DeptId
        {
            get { return _deptId; }
            set { _deptId = value ?? string.Empty; }
        }

        public string Remark
        {
            get { return _remark; }
            set { _remark = value ?? string.Empty; }
        }

        public DateTime LastUpdatedDate
        {
            get { return _lastUpdatedDate; }
            set { _lastUpdatedDate = value; }
        }

        public int LastUpdatedUID
        {
            get { return _lastUpdatedUID; }
            set { _lastUpdatedUID = value; }
        }

        /// <summary>
        /// 所有区域，按编号排序
        /// </summary>
        public static List<Place> Places
        {
            get
            {
                if (_places == null)
                {
                    lock (_SyncRoot)
                    {
                        if (_places == null)
                        {
                            List<Place> list = AttService.GetAllPlace();
                            list.Sort();
                            list.TrimExcess();
                            _places = list;
                        }
                    }
                }
                return _places;
            }
        }

        public static Place GetPlace(string id)
        {
            if (id == null) return null;
            foreach (Place p in Places)
            {
                if (string.Equals(p.ID, id, StringComparison.OrdinalIgnoreCase)) return p;
            }
            return null;
        }

        /// <summary>
        /// The first free number: P001, P002, P004 gives P003.
        /// </summary>
        private static string GetNewID()
        {
            int next = 1;
            while (GetPlace("P" + next.ToString().PadLeft(3, '0')) != null) next++;
            return "P" + next.ToString().PadLeft(3, '0');
        }

        public override void Save()
        {
            if (string.IsNullOrEmpty(Name)) throw new Exception(Res.Messages.ErrItemNameEmpty);
            foreach (Place p in Places)
            {
                if (ReferenceEquals(p, this) || (!IsNew && p.ID == ID)) continue;
                if (p.Name == Name) throw new Exception(string.Format(Res.Messages.ErrItemNameRepeat, Name));
            }
            if (IsNew && (string.IsNullOrEmpty(ID) || GetPlace(ID) != null)) ID = GetNewID();
            LastUpdatedDate = DateTime.Now;
            LastUpdatedUID = Guider.Operator == null ? -1 : Guider.Operator.UID;

            AttService.SavePlace(this);

            if (IsNew)
            {
                Places.Add(this);
                Places.Sort();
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
            AttService.DelPlace(this);
            Places.RemoveAll(delegate(Place p) { return p.ID == ID; });
            ClearErr();
        }

        protected override void UpdateData()
        {
            for (int i = 0; i < Places.Count; i++)
            {
                if (Places[i].ID == ID)
                {
                    Places[i] = this;
                    return;
                }
            }
            Places.Add(this);
            Places.Sort();
        }

        public override string ToString()
        {
            return _name;
        }

        public int CompareTo(Place other)
        {
            return string.CompareOrdinal(ID, other.ID);
        }
    }
}
