/*
 * Keeps all roles in a static list sorted by RoleId and keeps three caches in step with the store:
 * roles, user-role links and role-resource links. Save records the RoleId before calling
 * AttService.SaveRole, because the store may hand back a new key. It then moves cached entries and
 * links from the old number to the new one. Delete removes the role and, in memory, every link
 * that names it.
 */
using System;
using System.Collections.Generic;
using LORVIRO.Providers;

namespace LORVIRO.Entity
{
    /// <summary>
    /// 操作员角色。RoleId is given by the store; the provider reads it back after each save.
    /// </summary>
    [Serializable]
    public class Role : BaseEntity, IComparable<Role>
    {
        private static object _SyncRoot = new object();
        private static List<Role> _roles;

        private int _roleId;
        private string _roleName;
        private string _remark;

        public Role()
        {
            _roleName = string.Empty;
            _remark = string.Empty;
        }

        public int RoleId
        {
            get { return _roleId; }
            set { _roleId = value; }
        }

        /// <summary>
        /// 角色名称
        /// </summary>
        public string RoleName
        {
            get { return _roleName; }
            set { _roleName = value ?? string.Empty; }
        }

        public string Remark
        {
            get { return _remark; }
            set { _remark = value ?? string.Empty; }
        }

        /// <summary>
        /// 所有角色，按编号排序
        /// </summary>
        public static List<Role> Roles
        {
            get
            {
                if (_roles == null)
                {
                    lock (_SyncRoot)
                    {
                        if (_roles == null)
                        {
                            List<Role> list = AttService.GetAllRoles();
                            list.Sort();
                            list.TrimExcess();
                            _roles = list;
                        }
                    }
                }
                return _roles;
            }
        }

        public override void Save()
        {
            // A role without a name is refused before the store is touched.
            if (string.IsNullOrEmpty(RoleName)) throw new Exception(Res.Messages.ErrItemNameEmpty);

            // Read before saving, because after SaveRole the RoleId may already hold the new key.
            // The old key is needed to find stale entries and links.
            int oldRoleId = RoleId;
            // A role read from the store is resaved under a new key; the provider moves its user
            // and resource links to that key.
            AttService.SaveRole(this);

            if (_roles != null)
            {
                // For a resaved role, this drops other cached objects under the old key. For a new
                // role IsNew is still true at this point, so nothing is removed. Sorting restores
                // RoleId order after the key changes. Example: role 3 resaved as 7 loses its old
                // entry 3 and appears as 7.
                _roles.RemoveAll(delegate(Role r) { return !ReferenceEquals(r, this) && !IsNew && r.RoleId == oldRoleId; });
                if (!_roles.Contains(this)) _roles.Add(this);
                _roles.Sort();
            }
            // Reading UserRole.UserRoles and RoleResource.RoleResources loads those lists if
            // needed. Links of a new role are left alone, since IsNew is cleared only after these
            // loops.
            foreach (UserRole ur in UserRole.UserRoles)
            {
                if (!IsNew && ur.RoleId == oldRoleId) ur.RoleId = RoleId;
            }
            foreach (RoleResource rr in RoleResource.RoleResources)
            {
                if (!IsNew && rr.RoleId == oldRoleId) rr.RoleId = RoleId;
            }
            IsNew = false;
            ClearErr();
        }

        /// <summary>
        /// 删除角色及其操作员、资源关联
        /// </summary>
        public override void Delete()
        {
            if (IsNew) return;

            AttService.DelRoles(this);
            // Each cache is filtered by RoleId after the store delete. Reading Roles here loads
            // that list if it was not yet loaded.
            Roles.RemoveAll(delegate(Role r) { return r.RoleId == RoleId; });
            UserRole.UserRoles.RemoveAll(delegate(UserRole ur) { return ur.RoleId == RoleId; });
            RoleResource.RoleResources.RemoveAll(delegate(RoleResource rr) { return rr.RoleId == RoleId; });
            ClearErr();
        }

        protected override void UpdateData()
        {
            // Replaces the cached role with the same RoleId, or appends this one if none matches;
            // the list is not sorted again.
            for (int i = 0; i < Roles.Count; i++)
            {
                if (Roles[i].RoleId == RoleId)
                {
                    Roles[i] = this;
                    return;
                }
            }
            Roles.Add(this);
        }

        public override string ToString()
        {
            return _roleName;
        }

        public int CompareTo(Role other)
        {
            return RoleId.CompareTo(other.RoleId);
        }
    }
}
