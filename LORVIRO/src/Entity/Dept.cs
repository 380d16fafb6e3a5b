using System;
using System.Collections.Generic;
using LORVIRO.Providers;

namespace LORVIRO.Entity
{
    /// <summary>
    /// 部门。IDs form a prefix hierarchy: a root has a 2-letter ID ("AA", "AB", ...) and a child
    /// appends 2 letters to its parent's ID ("AA" -> "AAAA", "AAAB"). Moving a department under
    /// another parent gives it a new ID; OldID keeps the stored one so the provider can move
    /// the department's users along.
    /// </summary>
    [Serializable]
    public class Dept : BaseEntity, IComparable<Dept>
    {
        private static object _SyncRoot = new object();
        private static List<Dept> _depts;

        private string _id;
        private string _oldId;
        private string _parentId;
        private string _name;
        private string _remark;

        public Dept()
        {
            _id = string.Empty;
            _oldId = string.Empty;
            _parentId = string.Empty;
            _name = string.Empty;
            _remark = string.Empty;
        }

        #region 属性
        /// <summary>
        /// 部门编号
        /// </summary>
        public string ID
        {
            get { return _id; }
            set
            {
                _id = value ?? string.Empty;
                // The first ID given to an object read from the store is the stored one.
                if (string.IsNullOrEmpty(_oldId)) _oldId = _id;
            }
        }

        /// <summary>
        /// 数据库中原来的部门编号
        /// </summary>
        public string OldID
        {
            get { return _oldId; }
            set { _oldId = value ?? string.Empty; }
        }

        /// <summary>
        /// 上级部门编号；空为根部门
        /// </summary>
        public string ParentId
        {
            get { return _parentId; }
            set { _parentId = value ?? string.Empty; }
        }

        /// <summary>
        /// 部门名称
        /// </summary>
        public string Name
        {
            get { return _name; }
            set { _name = value ?? string.Empty; }
        }

        /// <summary>
        /// 备注
        /// </summary>
        public string Remark
        {
            get { return _remark; }
            set { _remark = value ?? string.Empty; }
        }

        /// <summary>
        /// 直接下级部门
        /// </summary>
        public List<Dept> Children
        {
            get
            {
                List<Dept> list = new List<Dept>();
                if (string.IsNullOrEmpty(_id)) return list;
                foreach (Dept d in Depts)
                {
                    if (d.ParentId == _id && d.ID != _id) list.Add(d);
                }
                return list;
            }
        }

        /// <summary>
        /// 直属本部门的员工（含离职）
        /// </summary>
        public List<User> InnerUsers
        {
            get
            {
                List<User> list = new List<User>();
                foreach (User u in User.AllUsers)
                {
                    if (u.DeptId == _id) list.Add(u);
                }
                return list;
            }
        }

        /// <summary>
        /// 直属本部门的在职员工
        /// </summary>
        public List<User> Users
        {
            get
            {
                List<User> list = new List<User>();
                foreach (User u in User.AllUsers)
                {
                    if (u.DeptId == _id && !u.IsLockedOut) list.Add(u);
                }
                return list;
            }
        }

        /// <summary>
        /// 本部门及所有下级部门的员工（含离职）
        /// </summary>
        public List<User> AllUsers
        {
            get
            {
                List<User> list = new List<User>();
                if (string.IsNullOrEmpty(_id)) return list;
                foreach (User u in User.AllUsers)
                {
                    if (u.DeptId != null && u.DeptId.StartsWith(_id, StringComparison.Ordinal) && IsInTree(u.DeptId)) list.Add(u);
                }
                return list;
            }
        }

        /// <summary>
        /// True when deptId is this department or one of its descendants.
        /// </summary>
        private bool IsInTree(string deptId)
        {
            Dept d = GetDept(deptId);
            int guard = 0;
            while (d != null && guard++ < 64)
            {
                if (d.ID == _id) return true;
                if (string.IsNullOrEmpty(d.ParentId)) break;
                d = GetDept(d.ParentId);
            }
            // A user whose department is unknown but whose ID carries this prefix still belongs
            // here by the ID scheme.
            return d == null;
        }
        #endregion

        #region 静态成员
        /// <summary>
        /// 所有部门，按编号排序。Setting null makes the next read load them again.
        /// </summary>
        public static List<Dept> Depts
        {
            get
            {
                if (_depts == null)
                {
                    lock (_SyncRoot)
                    {
                        if (_depts == null)
                        {
                            List<Dept> depts = AttService.GetAllDept();
                            depts.Sort();
                            depts.TrimExcess();
                            _depts = depts;
                        }
                    }
                }
                return _depts;
            }
            set { _depts = value; }
        }

        /// <summary>
        /// Raised after a department is saved or deleted.
        /// </summary>
        public static event EventHandler DeptChanged;

        protected static void OnDeptChanged(Dept dept)
        {
            if (DeptChanged != null) DeptChanged(dept, EventArgs.Empty);
        }

        /// <summary>
        /// 重新从数据库读取部门
        /// </summary>
        public static void RefreshDepts()
        {
            _depts = null;
            List<Dept> depts = Depts;
        }

        public static Dept GetDept(string id)
        {
            if (id == null) return null;
            foreach (Dept d in Depts)
            {
                if (d.ID == id) return d;
            }
            return null;
        }

        public static Dept GetDeptByName(string name)
        {
            if (name == null) return null;
            foreach (Dept d in Depts)
            {
                if (d.Name == name) return d;
            }
            foreach (Dept d in Depts)
            {
                if (string.Equals(d.Name, name.Trim(), StringComparison.OrdinalIgnoreCase)) return d;
            }
            return null;
        }

        /// <summary>
        /// The first free ID under parentId: parentId followed by two letters, counted AA, AB, ...
        /// AZ, BA, ... ZZ.
        /// </summary>
        private static string GetNewID(string parentId)
        {
            string prefix = parentId ?? string.Empty;
            for (char c1 = 'A'; c1 <= 'Z'; c1++)
            {
                for (char c2 = 'A'; c2 <= 'Z'; c2++)
                {
                    string id = prefix + c1 + c2;
                    if (GetDept(id) == null) return id;
                }
            }
            throw new Exception(string.Format(Res.Messages.ErrItemRepeat, Res.Labels.Dept, prefix));
        }
        #endregion

        #region 实现Entity的几个数据操作方法
        /// <summary>
        /// 保存。A new department, or one moved to another parent, gets a new ID under its
        /// parent; the users of the old ID follow it.
        /// </summary>
        public override void Save()
        {
            if (string.IsNullOrEmpty(Name)) throw new Exception(Res.Messages.ErrItemNameEmpty);

            if (!string.IsNullOrEmpty(ParentId))
            {
                if (GetDept(ParentId) == null)
                    throw new Exception(string.Format(Res.Messages.ErrItemEmpty, Res.Labels.SuperDept));
                // A department cannot sit under itself or one of its own descendants.
                if (!IsNew && ParentId.StartsWith(OldID, StringComparison.Ordinal))
                    throw new Exception(Res.Messages.DeptAlarm);
            }

            if (IsNew)
            {
                _id = GetNewID(ParentId);
                _oldId = _id;
            }
            else
            {
                string storedParent = OldID.Length > 2 ? OldID.Substring(0, OldID.Length - 2) : string.Empty;
                if (storedParent != ParentId) _id = GetNewID(ParentId);
            }

            List<Dept> moved = new List<Dept>();
            if (!IsNew && _id != _oldId)
            {
                foreach (Dept d in Depts)
                {
                    if (d.ID != _oldId && d.ID.StartsWith(_oldId, StringComparison.Ordinal)) moved.Add(d);
                }
            }

            AttService.SaveDept(this);

            if (IsNew)
            {
                Depts.Add(this);
                IsNew = false;
            }
            else
            {
                UpdateData();
                // Sub-departments keep their place in the tree: their IDs take the new prefix.
                foreach (Dept child in moved)
                {
                    string childOld = child.ID;
                    child.OldID = childOld;
                    child._id = _id + childOld.Substring(_oldId.Length);
                    if (child.ParentId.StartsWith(_oldId, StringComparison.Ordinal))
                        child.ParentId = _id + child.ParentId.Substring(_oldId.Length);
                    AttService.SaveDept(child);
                    child._oldId = child._id;
                }
            }
            _oldId = _id;
            Depts.Sort();
            ClearErr();
            OnDeptChanged(this);
        }

        /// <summary>
        /// 删除
        /// </summary>
        public override void Delete()
        {
            if (IsNew) return;

            AttService.DelDept(this);
            for (int i = Depts.Count - 1; i >= 0; i--)
            {
                if (Depts[i].ID == this.ID) Depts.RemoveAt(i);
            }
            ClearErr();
            OnDeptChanged(this);
        }

        protected override void UpdateData()
        {
            bool found = false;
            for (int i = 0; i < Depts.Count; i++)
            {
                if (Depts[i].ID == OldID || Depts[i].ID == ID)
                {
                    Depts[i] = this;
                    found = true;
                    break;
                }
            }
            if (!found) Depts.Add(this);
        }
        #endregion

        public override string ToString()
        {
            return _name;
        }

        #region IComparable<Dept> 成员
        public int CompareTo(Dept other)
        {
            return string.CompareOrdinal(this.ID, other.ID);
        }
        #endregion
    }
}
