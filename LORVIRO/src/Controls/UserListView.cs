#region 引用
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using LORVIRO.Entity;
#endregion

namespace LORVIRO.Controls
{
    /// <summary>
    /// 人员列表视图 of the user management window: one row per user (department, name, PIN, DIN,
    /// sex, register date, title, phone), each row named with the user's UID, which is how the
    /// window turns rows back into users. Setting Users rebinds the rows and raises UsersChanged.
    /// The header shows the department being listed, or the resigned-staff caption when IsLockOut
    /// is on.
    /// </summary>
    public partial class UserListView : UserControl
    {
        #region 本地变量
        private List<User> _users = new List<User>();
        private Dept _dept;
        private bool _isLockOut;
        #endregion

        #region 事件
        /// <summary>
        /// Raised after Users was set and the rows rebuilt.
        /// </summary>
        public event EventHandler UsersChanged;
        #endregion

        #region 构造函数
        public UserListView()
        {
            InitializeComponent();
            Translate();
        }
        #endregion

        private void Translate()
        {
            deptColumnHeader.Text = Res.Labels.Dept;
            userNameColumnHeader.Text = Res.Labels.Username;
            pinColumnHeader.Text = Res.Labels.PIN;
            dinColumnHeader.Text = Res.Labels.DIN;
            sexColumnHeader.Text = Res.Labels.Sex;
            registerDateColumnHeader.Text = Res.Labels.RegisterDate;
            titleColumnHeader.Text = Res.Labels.Title;
            phoneColumnHeader.Text = Res.Labels.Phone;
            ShowCaption();
        }

        #region 属性
        /// <summary>
        /// The list itself, for the window's own mouse, key and selection handlers.
        /// </summary>
        public ListView UserView
        {
            get { return userListView; }
        }

        /// <summary>
        /// The department whose users are listed; only shown in the header. Null shows no name.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Dept Dept
        {
            get { return _dept; }
            set
            {
                _dept = value;
                ShowCaption();
            }
        }

        /// <summary>
        /// True while resigned staff are listed: the rows are drawn grey and the header says so.
        /// </summary>
        [DefaultValue(false)]
        public bool IsLockOut
        {
            get { return _isLockOut; }
            set
            {
                _isLockOut = value;
                ShowCaption();
                foreach (ListViewItem item in userListView.Items)
                    item.ForeColor = _isLockOut ? Color.Gray : userListView.ForeColor;
            }
        }

        /// <summary>
        /// The users listed; null counts as none. Setting rebuilds the rows and raises
        /// UsersChanged.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<User> Users
        {
            get { return _users; }
            set
            {
                _users = value ?? new List<User>();
                BindUsers();
                if (UsersChanged != null)
                    UsersChanged(this, EventArgs.Empty);
            }
        }
        #endregion

        #region 公共方法
        /// <summary>
        /// Highlights every row.
        /// </summary>
        public void SelectAllItems()
        {
            userListView.BeginUpdate();
            foreach (ListViewItem item in userListView.Items)
                item.Selected = true;
            userListView.EndUpdate();
        }
        #endregion

        #region 绑定
        private void BindUsers()
        {
            userListView.BeginUpdate();
            userListView.Items.Clear();
            foreach (User user in _users)
            {
                if (user == null) continue;
                Dept dept = Dept.GetDept(user.DeptId);
                ListViewItem item = new ListViewItem(dept == null ? string.Empty : dept.Name);
                item.Name = user.UID.ToString();
                item.Tag = user;
                item.SubItems.Add(user.UserName);
                item.SubItems.Add(user.PIN);
                item.SubItems.Add(user.DIN.ToString());
                // Only "F", in either case, is female, as in the user export.
                string sex = Res.Labels.Male;
                if (user.Sex != null && user.Sex.Equals("F", StringComparison.OrdinalIgnoreCase)) sex = Res.Labels.Female;
                item.SubItems.Add(sex);
                item.SubItems.Add(user.RegisterDate.ToShortDateString());
                item.SubItems.Add(user.Title);
                item.SubItems.Add(user.PhoneNumber);
                if (_isLockOut) item.ForeColor = Color.Gray;
                userListView.Items.Add(item);
            }
            userListView.EndUpdate();
            ShowCaption();
        }

        private void ShowCaption()
        {
            string caption = _isLockOut ? Res.Labels.LeaveOfficeUsers : (_dept == null ? Res.Labels.UserList : _dept.Name);
            captionLabel.Text = string.Format("{0} ({1})", caption, userListView.Items.Count);
        }
        #endregion
    }
}
