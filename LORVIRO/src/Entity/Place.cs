/*
 * Holds every place in one static list, loaded once from AttService and sorted, and GetPlace looks
 * IDs up in that list. The overrides give the inherited CodedItem logic its ID prefix, its list
 * and its store calls. Before each save, Store stamps the update time and the operator.
 */
using System;
using System.Collections.Generic;
using LORVIRO.Providers;

namespace LORVIRO.Entity
{
    /// <summary>
    /// 区域（设备安装地点）。IDs are "P" followed by 3 digits (P001, P002 ...).
    /// </summary>
    [Serializable]
    public class Place : CodedItem<Place>
    {
        private static object _SyncRoot = new object();
        private static List<Place> _places;

        private string _deptId;
        private DateTime _lastUpdatedDate;
        private int _lastUpdatedUID;

        public Place()
        {
            _deptId = string.Empty;
            _lastUpdatedDate = DateTime.Now;
        }

        /// <summary>
        /// 所属部门
        /// </summary>
        public string DeptId
        {
            get { return _deptId; }
            // Null is stored as an empty string, so DeptId is never null.
            set { _deptId = value ?? string.Empty; }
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
                        // A thread that waited at the lock finds the list already built here and
                        // does not call the store again.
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
            return Find(Places, id);
        }

        protected override string Prefix { get { return "P"; } }

        protected override List<Place> Items { get { return Places; } }

        protected override void Store()
        {
            LastUpdatedDate = DateTime.Now;
            // These are stamped just before the store call so the saved row carries them. With no
            // operator logged in, the UID is -1.
            LastUpdatedUID = Guider.Operator == null ? -1 : Guider.Operator.UID;
            AttService.SavePlace(this);
        }

        protected override void Remove()
        {
            AttService.DelPlace(this);
        }
    }
}
