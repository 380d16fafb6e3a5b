/*
 * Caches all role-right links in one unsorted static list and treats the rights of a role as one
 * set. Every change writes the role's full set through AttService.SaveRoleResources and then swaps
 * that role's entries in the cache. Save and Delete on a single link both rebuild the set from the
 * cache, so they rely on the cache holding the role's current links.
 */
using System;
using System.Collections.Generic;
using LORVIRO.Providers;

namespace LORVIRO.Entity
{
    /// <summary>
    /// 角色资源：one right (resource) given to a role, with its operation level.
    /// </summary>
    [Serializable]
    public class RoleResource : BaseEntity
    {
        private static object _SyncRoot = new object();
        private static List<RoleResource> _roleResources;

        private int _roleResourceId;
        private int _roleId;
        private int _resourceId;
        private int _operLevel;

        public int RoleResourceId
        {
            get { return _roleResourceId; }
            set { _roleResourceId = value; }
        }

        public int RoleId
        {
            get { return _roleId; }
            set { _roleId = value; }
        }

        public int ResourceId
        {
            get { return _resourceId; }
            set { _resourceId = value; }
        }

        /// <summary>
        /// 操作级别
        /// </summary>
        public int OperLevel
        {
            get { return _operLevel; }
            set { _operLevel = value; }
        }

        /// <summary>
        /// All stored role-resource links.
        /// </summary>
        public static List<RoleResource> RoleResources
        {
            get
            {
                if (_roleResources == null)
                {
                    lock (_SyncRoot)
                    {
                        if (_roleResources == null)
                        {
                            List<RoleResource> list = AttService.GetAllRoleResources();
                            list.TrimExcess();
                            _roleResources = list;
                        }
                    }
                }
                return _roleResources;
            }
        }

        /// <summary>
        /// The rights of a role.
        /// </summary>
        public static List<RoleResource> GetRoleResources(Role role)
        {
            List<RoleResource> list = new List<RoleResource>();
            // A null role gives an empty list, not null. The returned list is new, so adding to it
            // does not change the cache.
            if (role == null) return list;
            foreach (RoleResource rr in RoleResources)
            {
                if (rr.RoleId == role.RoleId) list.Add(rr);
            }
            return list;
        }

        /// <summary>
        /// Replaces the rights of the role the items belong to (all items share one RoleId).
        /// </summary>
        public static void SaveRoleResources(List<RoleResource> items)
        {
            // Null or empty input changes nothing in the store or the cache, so this method cannot
            // clear a role; DelRoleResources does that.
            if (items == null || items.Count == 0) return;
            // The role is taken from the first item only.
            int roleId = items[0].RoleId;
            AttService.SaveRoleResources(items);
            RoleResources.RemoveAll(delegate(RoleResource x) { return x.RoleId == roleId; });
            foreach (RoleResource rr in items)
            {
                // The saved items themselves become the cache entries and are marked as stored.
                rr.IsNew = false;
                RoleResources.Add(rr);
            }
        }

        /// <summary>
        /// Takes every right away from the role.
        /// </summary>
        public static void DelRoleResources(Role role)
        {
            if (role == null) return;
            AttService.DelRoleResources(role);
            RoleResources.RemoveAll(delegate(RoleResource x) { return x.RoleId == role.RoleId; });
        }

        public override void Save()
        {
            List<RoleResource> items = new List<RoleResource>();
            foreach (RoleResource rr in RoleResources)
            {
                // Keeps the role's other links and leaves out any link with this ResourceId, so
                // this link replaces it. Example: if role 2 holds resources 5 and 6, saving (2, 6)
                // sends [link 5, this].
                if (rr.RoleId == RoleId && rr.ResourceId != ResourceId) items.Add(rr);
            }
            items.Add(this);
            SaveRoleResources(items);
        }

        public override void Delete()
        {
            List<RoleResource> rest = new List<RoleResource>();
            foreach (RoleResource rr in RoleResources)
            {
                if (rr.RoleId == RoleId && rr.ResourceId != ResourceId) rest.Add(rr);
            }
            // A Role carrying only the RoleId stands in for the owner; the cache filter in
            // DelRoleResources reads nothing else.
            Role role = new Role();
            role.RoleId = RoleId;
            // Deletes all the role's rights first, then saves the rest back. When this was the
            // last right, the rest is empty and the save returns at once, leaving the role with no
            // rights.
            DelRoleResources(role);
            SaveRoleResources(rest);
        }

        protected override void UpdateData()
        {
        }
    }
}
