/*
 * Keeps the operator-to-department links in one static list, loaded once from AttService, and
 * keeps that list in step with the store after each change. The static methods read or replace
 * whole per-user sets. Save and Delete change one link by rebuilding the user's complete set from
 * the cached list and sending that set to AttService. So the cache must hold every link of a user
 * before an edit, or the rebuilt set leaves the missing ones out.
 */
using System;
using System.Collections.Generic;
using LORVIRO.Providers;

namespace LORVIRO.Entity
{
    /// <summary>
    /// 操作员可管理的部门：one department an operator (a user) may manage.
    /// </summary>
    [Serializable]
    public class UserDept : BaseEntity
    {
        /// <summary>
        /// Guards only the first load of the shared list.
        /// </summary>
        private static object _SyncRoot = new object();
        private static List<UserDept> _userDepts;

        private int _userDeptId;
        private int _uid;
        private string _deptId;

        public UserDept()
        {
            _deptId = string.Empty;
        }

        public int UserDeptId
        {
            get { return _userDeptId; }
            set { _userDeptId = value; }
        }

        public int UID
        {
            get { return _uid; }
            set { _uid = value; }
        }

        public string DeptId
        {
            get { return _deptId; }
            set { _deptId = value ?? string.Empty; }
        }

        /// <summary>
        /// All stored operator-department links.
        /// </summary>
        public static List<UserDept> UserDepts
        {
            get
            {
                // Double-checked load: the outer test skips the lock once the list is loaded, and
                // the inner test stops a thread that waited on the lock from loading a second
                // time.
                if (_userDepts == null)
                {
                    lock (_SyncRoot)
                    {
                        if (_userDepts == null)
                        {
                            List<UserDept> list = AttService.GetAllUserDepts();
                            list.TrimExcess();
                            _userDepts = list;
                        }
                    }
                }
                return _userDepts;
            }
        }

        /// <summary>
        /// The departments the user may manage.
        /// </summary>
        public static List<UserDept> GetUserDepts(User user)
        {
            List<UserDept> list = new List<UserDept>();
            if (user == null) return list;
            foreach (UserDept ud in UserDepts)
            {
                if (ud.UID == user.UID) list.Add(ud);
            }
            return list;
        }

        /// <summary>
        /// Replaces the manageable departments of each user with deptIds.
        /// </summary>
        public static void SaveUserDepts(List<User> users, List<string> deptIds)
        {
            if (users == null || deptIds == null) return;
            foreach (User user in users)
            {
                // An empty deptIds gives an empty items list, which clears the user's stored
                // departments instead of saving nothing.
                List<UserDept> items = new List<UserDept>();
                foreach (string deptId in deptIds)
                {
                    UserDept ud = new UserDept();
                    ud.UID = user.UID;
                    ud.DeptId = deptId;
                    items.Add(ud);
                }
                if (items.Count == 0)
                    AttService.DelUserDepts(user);
                else
                    AttService.SaveUserDepts(items);

                // Same replacement in the cache: all of the user's old links go, then the new ones
                // come in.
                UserDepts.RemoveAll(delegate(UserDept x) { return x.UID == user.UID; });
                UserDepts.AddRange(items);
            }
        }

        public override void Save()
        {
            // Example: UID 5 holds D1 and D2. Saving (5, D3) sends D1, D2 and D3. Saving (5, D2)
            // sends D1 plus this object, so a department is never sent twice.
            List<UserDept> items = new List<UserDept>();
            foreach (UserDept ud in UserDepts)
            {
                if (ud.UID == UID && ud.DeptId != DeptId) items.Add(ud);
            }
            items.Add(this);
            AttService.SaveUserDepts(items);
            IsNew = false;
            UpdateData();
        }

        /// <summary>
        /// Removes this one department from the user's manageable departments.
        /// </summary>
        public override void Delete()
        {
            // Collect the user's other departments before the cache changes.
            List<UserDept> rest = new List<UserDept>();
            foreach (UserDept ud in UserDepts)
            {
                if (ud.UID == UID && ud.DeptId != DeptId) rest.Add(ud);
            }
            // Only the UID is set, and that is all DelUserDepts is given to pick the rows.
            User user = new User();
            user.UID = UID;
            AttService.DelUserDepts(user);
            // Example: UID 5 holds D1 and D2. Deleting D2 clears both rows, then saves D1 back. If
            // D2 was the only one, the user ends with none.
            if (rest.Count > 0) AttService.SaveUserDepts(rest);
            UserDepts.RemoveAll(delegate(UserDept x) { return x.UID == UID && x.DeptId == DeptId; });
        }

        protected override void UpdateData()
        {
            // Drops any other copy with the same UID and department, so after Save the cache holds
            // this very instance once.
            UserDepts.RemoveAll(delegate(UserDept x) { return x.UID == UID && x.DeptId == DeptId && !ReferenceEquals(x, this); });
            if (!UserDepts.Contains(this)) UserDepts.Add(this);
        }
    }
}
