/*
 * Loads the stored operation rights once into a static list sorted by type and number, and serves
 * them by name through the fixed right properties. Save and Delete call AttService and then keep
 * that list in step. A save drops the whole list, so the next read gets the numbers the store
 * assigned. A delete removes just the matching entry, and only if the list is loaded.
 */
using System;
using System.Collections.Generic;
using LORVIRO.Providers;

namespace LORVIRO.Entity
{
    /// <summary>
    /// 资源（操作权限项）。The rights are seeded by DatabaseUpdateProcess under fixed names;
    /// the static properties return the stored resource of each name, so an operator's rights
    /// list (Guider.OperableResources) can be tested with Contains.
    /// </summary>
    [Serializable]
    public class Resource : BaseEntity, IComparable<Resource>
    {
        /// <summary>
        /// Lock object guarding the first load of _resources.
        /// </summary>
        private static object _SyncRoot = new object();
        private static List<Resource> _resources;

        private int _resourceId;
        private string _typeId;
        private string _resourceName;
        private string _remark;

        public Resource()
        {
            _typeId = string.Empty;
            _resourceName = string.Empty;
            _remark = string.Empty;
        }

        public int ResourceId
        {
            get { return _resourceId; }
            set { _resourceId = value; }
        }

        /// <summary>
        /// 资源类别（RES10000 人员，RES20000 考勤，RES30000 设备，RES40000 门禁，RES50000 系统，RES60000 排班）
        /// </summary>
        public string TypeId
        {
            get { return _typeId; }
            set { _typeId = value ?? string.Empty; }
        }

        public string ResourceName
        {
            get { return _resourceName; }
            set { _resourceName = value ?? string.Empty; }
        }

        public string Remark
        {
            get { return _remark; }
            set { _remark = value ?? string.Empty; }
        }

        /// <summary>
        /// 所有资源，按类别和编号排序
        /// </summary>
        public static List<Resource> Resources
        {
            get
            {
                if (_resources == null)
                {
                    lock (_SyncRoot)
                    {
                        if (_resources == null)
                        {
                            List<Resource> list = AttService.GetAllResources();
                            // Sorts with CompareTo below: by TypeId, then by ResourceId.
                            list.Sort();
                            list.TrimExcess();
                            _resources = list;
                        }
                    }
                }
                return _resources;
            }
        }

        /// <summary>
        /// Does a linear search of the cached list that ignores case, so "umdepartment" finds
        /// UmDepartment. It returns null when no resource has the name, and each fixed property
        /// below then returns null too.
        /// </summary>
        public static Resource GetResource(string resourceName)
        {
            foreach (Resource r in Resources)
            {
                if (string.Equals(r.ResourceName, resourceName, StringComparison.OrdinalIgnoreCase)) return r;
            }
            return null;
        }

        public static Resource UmDepartment { get { return GetResource("UmDepartment"); } }
        public static Resource UmUserManage { get { return GetResource("UmUserManage"); } }
        public static Resource AmAttRule { get { return GetResource("AmAttRule"); } }
        public static Resource AmClockInOut { get { return GetResource("AmClockInOut"); } }
        public static Resource AmForLeave { get { return GetResource("AmForLeave"); } }
        public static Resource AmReport { get { return GetResource("AmReport"); } }
        public static Resource DmEnrollManage { get { return GetResource("DmEnrollManage"); } }
        public static Resource DmDeviceManage { get { return GetResource("DmDeviceManage"); } }
        public static Resource AcmAccessControlManage { get { return GetResource("AcmAccessControlManage"); } }
        public static Resource SmSystemMaintenance { get { return GetResource("SmSystemMaintenance"); } }
        public static Resource SmUserAuthoritySettings { get { return GetResource("SmUserAuthoritySettings"); } }
        public static Resource Scheduling { get { return GetResource("Scheduling"); } }

        /// <summary>
        /// 保存。The store numbers new resources, so the list is read again after an insert.
        /// </summary>
        public override void Save()
        {
            // A resource without a name is refused before anything is stored.
            if (string.IsNullOrEmpty(ResourceName)) throw new Exception(Res.Messages.ErrItemNameEmpty);
            AttService.SaveResources(this);
            // Both branches leave _resources null, since UpdateData clears it as well. The next
            // Resources read therefore reloads from the store and gets the numbers the store gave.
            if (IsNew)
            {
                IsNew = false;
                _resources = null;
            }
            else
            {
                UpdateData();
            }
        }

        public override void Delete()
        {
            // An unsaved resource has no stored row, so there is nothing to delete.
            if (IsNew) return;
            AttService.DelResources(this);
            // Only a list that is already loaded is trimmed; an unloaded one will be read fresh
            // later, without the deleted row.
            if (_resources != null) _resources.RemoveAll(delegate(Resource r) { return r.ResourceId == ResourceId; });
        }

        protected override void UpdateData()
        {
            // A resaved resource gets a new number from the store.
            _resources = null;
        }

        public override string ToString()
        {
            return _resourceName;
        }

        /// <summary>
        /// Ordinal order on TypeId groups rights by category, so RES10000 comes before RES20000.
        /// Within one category, the lower ResourceId comes first.
        /// </summary>
        public int CompareTo(Resource other)
        {
            int c = string.CompareOrdinal(TypeId, other.TypeId);
            if (c != 0) return c;
            return ResourceId.CompareTo(other.ResourceId);
        }
    }
}
