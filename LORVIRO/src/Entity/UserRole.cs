/*
 * Gives each operator a set of roles through one static list loaded once from AttService. Bulk
 * saves give every listed user the same role list in place of their old one. Save and Delete
 * change a single role by sending AttService the user's whole resulting set, built from the cached
 * list. In every method the cache is touched only after the AttService calls return.
 */
using System;
using System.Collections.Generic;
using LORVIRO.Providers;

namespace LORVIRO.Entity
{
    /// <summary>
    /// 操作员角色：one role given to an operator (a user).
    /// </summary>
    [Serializable]
    public class UserRole : BaseEntity
    {
        /// <summary>
        /// Lock object used only while the shared list is first filled.
        /// </summary>
        private static object _SyncRoot = new object();
        private static List<UserRole> _userRoles;

        private int _userRoleId;
        private int _uid;
        private int _roleId;

        public int UserRoleId
        {
            get { return _userRoleId; }
            set { _userRoleId = value; }
        }

        public int UID
        {
            get { return _uid; }
            set { _uid = value; }
        }

        public int RoleId
        {
            get { return _roleId; }
            set { _roleId = value; }
        }

        /// <summary>
        /// All stored operator-role links.
        /// </summary>
        public static List<UserRole> UserRoles
        {
            get
            {
                if (_userRoles == null)
                {
                    lock (_SyncRoot)
                    {
                        if (_userRoles == null)
                        {
                            // Trims spare capacity of the loaded list; later edits may grow it
                            // again.
                            List<UserRole> list = AttService.GetAllUserRoles();
                            list.TrimExcess();
                            _userRoles = list;
                        }
                    }
                }
                return _userRoles;
            }
        }

        /// <summary>
        /// The roles given to the user.
        /// </summary>
        public static List<UserRole> GetUserRoles(User user)
        {
            List<UserRole> list = new List<UserRole>();
            // A null user yields an empty list, never null.
            if (user == null) return list;
            foreach (UserRole ur in UserRoles)
            {
                if (ur.UID == user.UID) list.Add(ur);
            }
            return list;
        }

        /// <summary>
        /// Replaces the roles of each user with roles.
        /// </summary>
        public static void SaveUserRoles(List<User> users, List<Role> roles)
        {
            if (users == null || roles == null) return;
            foreach (User user in users)
            {
                // Each user gets fresh UserRole objects, so users never share link instances.
                List<UserRole> items = new List<UserRole>();
                foreach (Role role in roles)
                {
                    UserRole ur = new UserRole();
                    ur.UID = user.UID;
                    ur.RoleId = role.RoleId;
                    items.Add(ur);
                }
                // With no roles given, the user's stored roles are deleted.
                if (items.Count == 0)
                    AttService.DelUserRoles(user);
                else
                    AttService.SaveUserRoles(items);

                UserRoles.RemoveAll(delegate(UserRole x) { return x.UID == user.UID; });
                UserRoles.AddRange(items);
            }
        }

        public override void Save()
        {
            List<UserRole> items = new List<UserRole>();
            foreach (UserRole ur in UserRoles)
            {
                // Keeps the user's other roles; a link with the same RoleId is left out and this
                // object stands in for it.
                if (ur.UID == UID && ur.RoleId != RoleId) items.Add(ur);
            }
            items.Add(this);
            AttService.SaveUserRoles(items);
            IsNew = false;
            UpdateData();
        }

        /// <summary>
        /// Takes this one role away from the user.
        /// </summary>
        public override void Delete()
        {
            List<UserRole> rest = new List<UserRole>();
            foreach (UserRole ur in UserRoles)
            {
                if (ur.UID == UID && ur.RoleId != RoleId) rest.Add(ur);
            }
            // A throwaway User holding only the UID.
            User user = new User();
            user.UID = UID;
            // Clears every stored role of the user, then writes back the rest. Example: UID 3
            // holds roles 1, 2 and 4; deleting role 2 clears all three and saves 1 and 4.
            AttService.DelUserRoles(user);
            if (rest.Count > 0) AttService.SaveUserRoles(rest);
            UserRoles.RemoveAll(delegate(UserRole x) { return x.UID == UID && x.RoleId == RoleId; });
        }

        protected override void UpdateData()
        {
            // Removes older copies with the same UID and RoleId, then adds this instance if it is
            // absent.
            UserRoles.RemoveAll(delegate(UserRole x) { return x.UID == UID && x.RoleId == RoleId && !ReferenceEquals(x, this); });
            if (!UserRoles.Contains(this)) UserRoles.Add(this);
        }
    }
}
