/*
 * Represents one employee and keeps a static cache of all employees that lookups, duplicate checks
 * and saves share. The cache is loaded once from AttService under a lock on the first read of
 * AllUsers; assigning null forces the next read to load it again. Every lookup helper is a linear
 * scan of that cache that returns the first match or null. The DIN and PIN setters check new
 * values against the cache and add messages to Err instead of refusing them. Save gives a new user
 * a UID, writes through AttService, then updates the cache and raises Added or Changed; Delete
 * clears the user from the store, the cache and the enrollment list.
 */
using System;
using System.Collections.Generic;
using LORVIRO.Att;
using LORVIRO.Providers;

namespace LORVIRO.Entity
{
    /// <summary>
    /// 员工。The row lives in lorviro_Users with its extra fields in lorviro_UserEx. AllUsers is
    /// the shared cache of every stored user (set it to null to reload); Users holds the ones
    /// still working (not locked out).
    /// </summary>
    [Serializable]
    public class User : BaseEntity, IComparable<User>
    {
        /// <summary>
        /// Serialises only the first load of AllUsers; other reads and writes of the cache take no
        /// lock.
        /// </summary>
        private static object _SyncRoot = new object();
        /// <summary>
        /// Null means the cache is not loaded yet.
        /// </summary>
        private static List<User> _allUsers;
        /// <summary>
        /// Built on the first read of Administrator, without locking, and then reused.
        /// </summary>
        private static User _administrator;

        #region 属性
        private int _uid;
        private ulong _din;
        private string _pin;
        private string _userName;
        private string _sex;
        private string _password;
        private string _passwordQuestion;
        private string _passwordAnswer;
        private bool _isApproved;
        private bool _isLockedOut;
        private DateTime _createDate;
        private DateTime _lastLoginDate;
        private string _comment;
        private string _deptId;
        private string _attId;
        private string _ruleId;
        private string _weekendId;
        private int _lastUpdatedUID;
        private DateTime _lastUpdatedDate;
        private string _email;
        private DateTime _birthday;
        private string _title;
        private DateTime _registerDate;
        private string _idNumber;
        private string _homeAddress;
        private string _phoneNumber;
        private int _attType;
        private int _accessControl;
        private bool _validityPeriod;
        private bool _useUserGroupACTZ;
        private bool _useUserGroupVM;
        private int _department;
        private int _accessTimeZone;
        private DateTime _validDate;
        private DateTime _invalidDate;
        private int _userGroup;
        /// <summary>
        /// Created empty on demand by EnrollsFromFile; a null assigned through that property is
        /// replaced by a new list on the next read.
        /// </summary>
        private List<Enroll> _enrollsFromFile;

        public User()
        {
            // -1 marks a user without a UID yet; Save replaces any value of 0 or less.
            _uid = -1;
            _pin = string.Empty;
            _userName = string.Empty;
            _sex = string.Empty;
            _password = string.Empty;
            _passwordQuestion = string.Empty;
            _passwordAnswer = string.Empty;
            _comment = string.Empty;
            _deptId = string.Empty;
            _attId = string.Empty;
            _ruleId = string.Empty;
            _weekendId = string.Empty;
            _email = string.Empty;
            _title = string.Empty;
            _idNumber = string.Empty;
            _homeAddress = string.Empty;
            _phoneNumber = string.Empty;
            _isApproved = true;
            // Save sets this again for a new user, so this value only lasts until the first save.
            _createDate = DateTime.Now;
            _lastLoginDate = Date.MinDateValue;
            _birthday = Date.MinDateValue;
            _registerDate = DateTime.Today;
            _validDate = DateTime.Today;
            // The default validity window runs from today to ten years ahead.
            _invalidDate = DateTime.Today.AddYears(10);
            // 门禁：两扇门都可通行
            _accessControl = 3;
        }

        /// <summary>
        /// 员工编号（系统内部）
        /// </summary>
        public int UID
        {
            get { return _uid; }
            set { _uid = value; }
        }

        /// <summary>
        /// 考勤号码（设备上的登记号）。A number used by another user is recorded in Err; the
        /// value is still assigned.
        /// </summary>
        public ulong DIN
        {
            get { return _din; }
            set
            {
                // This reads the field, not AllUsers, so nothing is checked while the cache is
                // unloaded and a DIN assignment never starts a load.
                if (_allUsers != null)
                {
                    foreach (User i in _allUsers)
                    {
                        // Skips the entry with this user's UID, which is this object or the cached
                        // copy it will replace. An unsaved user has UID -1 and is compared against
                        // every stored user.
                        if (i.UID == this.UID) continue;   // 本身
                        if (i.DIN != value) continue;

                        // Only one message is added per assignment, because break stops at the
                        // first clash. The value is still stored below, so callers must read Err
                        // to learn of the clash.
                        Err.Add(string.Format(Res.Messages.ErrItemRepeat, Res.Labels.DIN, value));
                        break;
                    }
                }
                _din = value;
            }
        }

        /// <summary>
        /// 工号。An empty number or one used by another user is recorded in Err.
        /// </summary>
        public string PIN
        {
            get { return _pin; }
            set
            {
                // Null and empty both count as empty, and an empty value is not checked for
                // duplicates.
                if (string.IsNullOrEmpty(value))
                {
                    Err.Add(string.Format(Res.Messages.ErrItemEmpty, Res.Labels.PIN));
                }
                else if (_allUsers != null)
                {
                    foreach (User i in _allUsers)
                    {
                        if (i.UID == this.UID) continue;
                        // This is an exact, case-sensitive comparison, whereas GetUserByPIN
                        // matches ignoring case.
                        if (i.PIN != value) continue;

                        Err.Add(string.Format(Res.Messages.ErrItemRepeat, Res.Labels.PIN, value));
                        break;
                    }
                }
                // Null is stored as empty, even though it was reported as an error above.
                _pin = value ?? string.Empty;
            }
        }

        /// <summary>
        /// 姓名
        /// </summary>
        public string UserName
        {
            get { return _userName; }
            set { _userName = value ?? string.Empty; }
        }

        /// <summary>
        /// 性别
        /// </summary>
        public string Sex
        {
            get { return _sex; }
            set { _sex = value ?? string.Empty; }
        }

        /// <summary>
        /// 密码（操作员登录）
        /// </summary>
        public string Password
        {
            get { return _password; }
            set { _password = value ?? string.Empty; }
        }

        public string PasswordQuestion
        {
            get { return _passwordQuestion; }
            set { _passwordQuestion = value ?? string.Empty; }
        }

        public string PasswordAnswer
        {
            get { return _passwordAnswer; }
            set { _passwordAnswer = value ?? string.Empty; }
        }

        /// <summary>
        /// 是否启用
        /// </summary>
        public bool IsApproved
        {
            get { return _isApproved; }
            set { _isApproved = value; }
        }

        /// <summary>
        /// 是否离职
        /// </summary>
        public bool IsLockedOut
        {
            get { return _isLockedOut; }
            set { _isLockedOut = value; }
        }

        public DateTime CreateDate
        {
            get { return _createDate; }
            set { _createDate = value; }
        }

        public DateTime LastLoginDate
        {
            get { return _lastLoginDate; }
            set { _lastLoginDate = value; }
        }

        /// <summary>
        /// 备注
        /// </summary>
        public string Comment
        {
            get { return _comment; }
            set { _comment = value ?? string.Empty; }
        }

        /// <summary>
        /// 部门编号
        /// </summary>
        public string DeptId
        {
            get { return _deptId; }
            set { _deptId = value ?? string.Empty; }
        }

        /// <summary>
        /// 所属部门
        /// </summary>
        public Dept Dept
        {
            // Each read looks the department up again through Dept.GetDept, so the result follows
            // changes to DeptId at once.
            get { return Dept.GetDept(_deptId); }
        }

        /// <summary>
        /// 默认班段/班次/班组编号（E.., S.., G..）
        /// </summary>
        public string AttId
        {
            get { return _attId; }
            // Unlike the other string setters, this one stores null as given; GetAttID compares
            // with the static string.Equals, which accepts null.
            set { _attId = value; }
        }

        /// <summary>
        /// 考勤制度编号
        /// </summary>
        public string RuleId
        {
            get { return _ruleId; }
            set { _ruleId = value ?? string.Empty; }
        }

        /// <summary>
        /// 周末编号
        /// </summary>
        public string WeekendId
        {
            get { return _weekendId; }
            set { _weekendId = value ?? string.Empty; }
        }

        public int LastUpdatedUID
        {
            get { return _lastUpdatedUID; }
            set { _lastUpdatedUID = value; }
        }

        public DateTime LastUpdatedDate
        {
            get { return _lastUpdatedDate; }
            set { _lastUpdatedDate = value; }
        }

        public string Email
        {
            get { return _email; }
            set { _email = value ?? string.Empty; }
        }

        /// <summary>
        /// 生日；Date.MinDateValue means not set.
        /// </summary>
        public DateTime Birthday
        {
            get { return _birthday; }
            set { _birthday = value; }
        }

        /// <summary>
        /// 职务
        /// </summary>
        public string Title
        {
            get { return _title; }
            set { _title = value ?? string.Empty; }
        }

        /// <summary>
        /// 入职日期；Date.MinDateValue means not set.
        /// </summary>
        public DateTime RegisterDate
        {
            get { return _registerDate; }
            set { _registerDate = value; }
        }

        public string IDNumber
        {
            get { return _idNumber; }
            set { _idNumber = value ?? string.Empty; }
        }

        public string HomeAddress
        {
            get { return _homeAddress; }
            set { _homeAddress = value ?? string.Empty; }
        }

        public string PhoneNumber
        {
            get { return _phoneNumber; }
            set { _phoneNumber = value ?? string.Empty; }
        }

        /// <summary>
        /// 设备上的考勤类型
        /// </summary>
        public int AttType
        {
            get { return _attType; }
            set { _attType = value; }
        }

        /// <summary>
        /// 门禁控制（bit 1 门1，bit 2 门2）
        /// </summary>
        public int AccessControl
        {
            get { return _accessControl; }
            set { _accessControl = value; }
        }

        /// <summary>
        /// 是否启用有效期
        /// </summary>
        public bool ValidityPeriod
        {
            get { return _validityPeriod; }
            set { _validityPeriod = value; }
        }

        public bool UseUserGroupACTZ
        {
            get { return _useUserGroupACTZ; }
            set { _useUserGroupACTZ = value; }
        }

        public bool UseUserGroupVM
        {
            get { return _useUserGroupVM; }
            set { _useUserGroupVM = value; }
        }

        /// <summary>
        /// 设备上的部门号
        /// </summary>
        public int Department
        {
            get { return _department; }
            set { _department = value; }
        }

        public int AccessTimeZone
        {
            get { return _accessTimeZone; }
            set { _accessTimeZone = value; }
        }

        public DateTime ValidDate
        {
            get { return _validDate; }
            set { _validDate = value; }
        }

        public DateTime InvalidDate
        {
            get { return _invalidDate; }
            set { _invalidDate = value; }
        }

        public int UserGroup
        {
            get { return _userGroup; }
            set { _userGroup = value; }
        }

        /// <summary>
        /// 数据库中该员工的登记（指纹、密码、卡）
        /// </summary>
        public List<Enroll> Enrolls
        {
            // Each read asks Enroll.GetEnrolls for the current DIN, so changing DIN changes which
            // enrollments are returned.
            get { return Enroll.GetEnrolls(_din); }
        }

        /// <summary>
        /// 从文件（U盘）读入的登记，不在数据库中
        /// </summary>
        public List<Enroll> EnrollsFromFile
        {
            get
            {
                if (_enrollsFromFile == null) _enrollsFromFile = new List<Enroll>();
                return _enrollsFromFile;
            }
            set { _enrollsFromFile = value; }
        }
        #endregion

        #region 静态成员
        /// <summary>
        /// 所有员工（含离职）。Setting null makes the next read load them again.
        /// </summary>
        public static List<User> AllUsers
        {
            get
            {
                if (_allUsers == null)
                {
                    lock (_SyncRoot)
                    {
                        // A second thread that waited on the lock finds the list already loaded
                        // here and does not call GetAllUser again.
                        if (_allUsers == null)
                        {
                            List<User> users = AttService.GetAllUser();
                            // Drops the loaded list's spare capacity; later additions from Save
                            // grow it again as needed.
                            users.TrimExcess();
                            _allUsers = users;
                        }
                    }
                }
                return _allUsers;
            }
            // Assigning replaces the cache wholesale, and assigning null makes the next read load
            // it from AttService.
            set { _allUsers = value; }
        }

        /// <summary>
        /// 在职员工（未离职），in the order of AllUsers
        /// </summary>
        public static List<User> Users
        {
            get
            {
                // A new list is built on each read, so adding to or removing from it does not
                // change AllUsers; the users in it are the cached objects themselves.
                List<User> users = new List<User>();
                foreach (User u in AllUsers)
                {
                    if (!u.IsLockedOut) users.Add(u);
                }
                return users;
            }
        }

        /// <summary>
        /// The built-in administrator (UID Parameter.SystemAdministratorUid), the operator when no
        /// administrator password is set. It is not a stored user.
        /// </summary>
        public static User Administrator
        {
            get
            {
                if (_administrator == null)
                {
                    // Fields are set directly, so the PIN setter records no empty-PIN error in
                    // Err. This user is never placed in AllUsers.
                    User admin = new User();
                    admin._uid = DAL.Parameter.SystemAdministratorUid;
                    admin._pin = string.Empty;
                    admin._userName = Res.Labels.Administrator;
                    _administrator = admin;
                }
                return _administrator;
            }
        }

        public static event EventHandler Added;
        public static event EventHandler Changed;
        public static event EventHandler Deleted;

        /// <summary>
        /// Linear scan of AllUsers, loading it if needed; returns the first user with this UID, or
        /// null.
        /// </summary>
        public static User GetUser(int uid)
        {
            foreach (User u in AllUsers)
            {
                if (u.UID == uid) return u;
            }
            return null;
        }

        public static User GetUserByDIN(ulong din)
        {
            foreach (User u in AllUsers)
            {
                if (u.DIN == din) return u;
            }
            return null;
        }

        public static User GetUserByPIN(string pin)
        {
            foreach (User u in AllUsers)
            {
                // Ignores case, so "a12" finds a user stored with "A12".
                if (string.Equals(u.PIN, pin, StringComparison.OrdinalIgnoreCase)) return u;
            }
            return null;
        }

        /// <summary>
        /// 1-based position of the user in AllUsers, 0 when not found.
        /// </summary>
        public static int GetUserIndexByUID(int uid)
        {
            // With cached UIDs 7, 3, 9, uid 3 gives 2 and uid 4 gives 0. Zero cannot be a real
            // position because positions start at 1.
            List<User> users = AllUsers;
            for (int i = 0; i < users.Count; i++)
            {
                if (users[i].UID == uid) return i + 1;
            }
            return 0;
        }

        /// <summary>
        /// A user whose default attendance (segment, shift or group) is attId, or null when none
        /// uses it.
        /// </summary>
        public static User GetAttID(string attId)
        {
            foreach (User u in AllUsers)
            {
                if (string.Equals(u.AttId, attId, StringComparison.OrdinalIgnoreCase)) return u;
            }
            return null;
        }

        /// <summary>
        /// A user who follows the rule list ruleId, or null when none does.
        /// </summary>
        public static User GetRuleID(string ruleId)
        {
            foreach (User u in AllUsers)
            {
                if (string.Equals(u.RuleId, ruleId, StringComparison.OrdinalIgnoreCase)) return u;
            }
            return null;
        }

        /// <summary>
        /// The highest DIN in use plus one (1 when there are no users).
        /// </summary>
        public static ulong NextDIN()
        {
            // DINs 4, 9 and 2 give 10. Gaps below the maximum are not reused, unlike with
            // EmptyDIN.
            ulong max = 0;
            foreach (User u in AllUsers)
            {
                if (u.DIN > max) max = u.DIN;
            }
            return max + 1;
        }

        /// <summary>
        /// The smallest DIN from 1 upwards that no user has.
        /// </summary>
        public static ulong EmptyDIN()
        {
            List<ulong> dins = new List<ulong>();
            foreach (User u in AllUsers) dins.Add(u.DIN);
            // Sorting lets a single pass find the first gap. For DINs 0, 1, 2, 2, 5: 0 is below
            // next and skipped, 1 and 2 move next to 3, the second 2 is skipped, and 5 is above 3,
            // so the walk stops and returns 3.
            dins.Sort();
            ulong next = 1;
            foreach (ulong din in dins)
            {
                if (din < next) continue;
                if (din > next) break;
                next++;
            }
            return next;
        }

        /// <summary>
        /// Sets one column of lorviro_Users or lorviro_UserEx (table named without the prefix)
        /// to the same value for all the given users, in the store and in the cache.
        /// </summary>
        public static void BatchUpdateUserInfo(List<User> users, string table, string item, string value)
        {
            // Nothing is sent to the store for a null or empty list.
            if (users == null || users.Count == 0) return;
            // The store is updated first; if this throws, no cached user changes and no event is
            // raised.
            AttService.BatchUpdateUserInfo(users, table, item, value);
            foreach (User u in users)
            {
                // item must equal a property name exactly (the lookup is case-sensitive) for the
                // cache to follow the store. Otherwise the user is skipped and no event is raised.
                // The table argument plays no part in the cache update.
                System.Reflection.PropertyInfo pi = typeof(User).GetProperty(item);
                if (pi == null || !pi.CanWrite) continue;
                try
                {
                    // Parses with the current culture, unlike SysSettings, so numbers and dates in
                    // value follow the machine's regional format. A value that does not convert is
                    // ignored, yet Changed is still raised below.
                    pi.SetValue(u, System.Convert.ChangeType(value, pi.PropertyType, System.Globalization.CultureInfo.CurrentCulture), null);
                }
                catch { }
                OnChanged(u);
            }
        }

        /// <summary>
        /// 按工号排序
        /// </summary>
        public static int CompareUserByPIN(User x, User y)
        {
            // Null sorts before any user, and two nulls compare equal.
            if (x == null) return (y == null) ? 0 : -1;
            if (y == null) return 1;
            return string.Compare(x.PIN, y.PIN, StringComparison.OrdinalIgnoreCase);
        }

        protected static void OnAdded(User user)
        {
            // The user is passed as sender with empty arguments; with no subscribers, nothing
            // happens.
            if (Added != null) Added(user, EventArgs.Empty);
        }

        protected static void OnChanged(User user)
        {
            if (Changed != null) Changed(user, EventArgs.Empty);
        }

        protected static void OnDeleted(User user)
        {
            if (Deleted != null) Deleted(user, EventArgs.Empty);
        }
        #endregion

        #region 实现Entity的几个数据操作方法
        /// <summary>
        /// 保存。A new user gets the next free UID (highest plus one).
        /// </summary>
        public override void Save()
        {
            LastUpdatedDate = DateTime.Now;
            // -1 records that no operator is logged in.
            LastUpdatedUID = Guider.Operator == null ? -1 : Guider.Operator.UID;
            if (IsNew)
            {
                // With cached UIDs 1, 2, 5, a new user with UID -1 gets 6, one with UID 3 keeps 3,
                // and one with UID 2 gets 6.
                int max = 0;
                foreach (User u in AllUsers)
                {
                    if (u.UID > max) max = u.UID;
                }
                if (_uid <= 0 || GetUser(_uid) != null) _uid = max + 1;
                CreateDate = DateTime.Now;
            }

            // The store is written before the cache is touched. If SaveUser throws, the user stays
            // new and out of AllUsers, although UID, CreateDate and the LastUpdated fields already
            // hold the new values.
            AttService.SaveUser(this);

            if (IsNew)
            {
                // AllUsers was read above in this same call, so it is loaded and the new user
                // joins the cache the lookups use.
                AllUsers.Add(this);
                IsNew = false;
                OnAdded(this);
            }
            else
            {
                UpdateData();
                OnChanged(this);
            }
            // Save never consults the Err entries from the DIN and PIN setters; they are cleared
            // here, once the store call has succeeded.
            ClearErr();
        }

        /// <summary>
        /// 删除员工及其考勤、登记等数据
        /// </summary>
        public override void Delete()
        {
            // A never-saved user has nothing in the store or the cache to remove.
            if (IsNew) return;

            AttService.DelUser(this);
            // Walks backwards so RemoveAt does not shift entries still to be checked; every entry
            // with this UID is removed.
            for (int i = AllUsers.Count - 1; i >= 0; i--)
            {
                if (AllUsers[i].UID == this.UID) AllUsers.RemoveAt(i);
            }
            // Drops this user's enrollments, matched by DIN, from the list Enroll.Enrolls returns.
            List<Enroll> enrolls = Enroll.Enrolls;
            for (int i = enrolls.Count - 1; i >= 0; i--)
            {
                if (enrolls[i].DIN == this.DIN) enrolls.RemoveAt(i);
            }
            ClearErr();
            // Raised after the cache is cleared, so handlers no longer find the user through the
            // lookups.
            OnDeleted(this);
        }

        protected override void UpdateData()
        {
            // Replaces the cached entry that has the same UID with this object, so an edited copy
            // becomes the shared one; when no entry has that UID, this user is appended.
            bool found = false;
            for (int i = 0; i < AllUsers.Count; i++)
            {
                if (AllUsers[i].UID == this.UID)
                {
                    AllUsers[i] = this;
                    found = true;
                    break;
                }
            }
            if (!found) AllUsers.Add(this);
        }
        #endregion

        public override string ToString()
        {
            // Returns the name, so a displayed User shows its name.
            return _userName;
        }

        #region IComparable<User> 成员
        public int CompareTo(User other)
        {
            // Orders by PIN ignoring case, so List<User>.Sort puts users in PIN order.
            return CompareUserByPIN(this, other);
        }
        #endregion
    }
}
