#region 引用
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using LORVIRO.Entity;
#endregion

namespace LORVIRO.Controls
{
    /// <summary>
    /// 人员列表 used in pairs (candidates and chosen) by the advanced user selection. It shows
    /// Users, keeps SelectedUsers in step with the highlighted rows, and tells the host about a
    /// double click (ListViewDoubleClick) and about rows of the other list dropped on it
    /// (ListViewDragDrop). Moving users between the lists is the host's job: it reads the
    /// source's SelectedUsers and rebinds both lists with BindListView.
    /// </summary>
    public partial class ShowSelectedUser : UserControl
    {
        #region 本地变量
        private List<User> _users = new List<User>();
        private readonly List<User> _selectedUsers = new List<User>();
        #endregion

        #region 事件
        /// <summary>
        /// Raised when a row of the list is double-clicked.
        /// </summary>
        public event EventHandler ListViewDoubleClick;

        /// <summary>
        /// Raised on the list that receives rows dragged from another ShowSelectedUser. The
        /// source's SelectedUsers still holds the dragged users at that moment.
        /// </summary>
        public event EventHandler ListViewDragDrop;
        #endregion

        #region 构造函数
        public ShowSelectedUser()
        {
            InitializeComponent();
            Translate();
        }
        #endregion

        private void Translate()
        {
            userNameColumnHeader.Text = Res.Labels.Username;
            pinColumnHeader.Text = Res.Labels.PIN;
            deptColumnHeader.Text = Res.Labels.Dept;
        }

        #region 属性
        /// <summary>
        /// The users shown. The getter hands out the list itself, so a caller may add to it and
        /// pass it back to BindListView; the setter binds the given users.
        /// </summary>
        public List<User> Users
        {
            get { return _users; }
            set { BindListView(value); }
        }

        /// <summary>
        /// The highlighted users, in list order. The list object stays the same, so a caller may
        /// Clear it after moving the users; it is refilled when the highlight changes.
        /// </summary>
        public List<User> SelectedUsers
        {
            get { return _selectedUsers; }
        }
        #endregion

        #region 绑定
        /// <summary>
        /// Shows users, each once: a later user with the UID of an earlier one is dropped, so
        /// merging two lists that share users does not list anyone twice. The highlight and
        /// SelectedUsers are cleared.
        /// </summary>
        public void BindListView(List<User> users)
        {
            List<User> distinct = new List<User>();
            List<int> uids = new List<int>();
            if (users != null)
            {
                foreach (User user in users)
                {
                    if (user == null || uids.Contains(user.UID)) continue;
                    uids.Add(user.UID);
                    distinct.Add(user);
                }
            }
            _users = distinct;

            userListView.BeginUpdate();
            userListView.Items.Clear();
            foreach (User user in _users)
            {
                ListViewItem item = new ListViewItem(user.UserName);
                item.Name = user.UID.ToString();
                item.Tag = user;
                item.SubItems.Add(user.PIN);
                Dept dept = Dept.GetDept(user.DeptId);
                item.SubItems.Add(dept == null ? string.Empty : dept.Name);
                userListView.Items.Add(item);
            }
            userListView.EndUpdate();
            _selectedUsers.Clear();
            countLabel.Text = _users.Count.ToString();
        }
        #endregion

        #region 列表事件
        private void userListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            _selectedUsers.Clear();
            foreach (ListViewItem item in userListView.SelectedItems)
            {
                User user = item.Tag as User;
                if (user != null) _selectedUsers.Add(user);
            }
        }

        private void userListView_DoubleClick(object sender, EventArgs e)
        {
            if (userListView.SelectedItems.Count == 0) return;
            if (ListViewDoubleClick != null)
                ListViewDoubleClick(this, e);
        }

        /// <summary>
        /// A drag carries the list it started from; only another ShowSelectedUser accepts it.
        /// </summary>
        private void userListView_ItemDrag(object sender, ItemDragEventArgs e)
        {
            if (_selectedUsers.Count == 0) return;
            userListView.DoDragDrop(this, DragDropEffects.Move);
        }

        private void userListView_DragEnter(object sender, DragEventArgs e)
        {
            e.Effect = IsDropFromOther(e) ? DragDropEffects.Move : DragDropEffects.None;
        }

        private void userListView_DragDrop(object sender, DragEventArgs e)
        {
            if (!IsDropFromOther(e)) return;
            if (ListViewDragDrop != null)
                ListViewDragDrop(this, EventArgs.Empty);
        }

        private bool IsDropFromOther(DragEventArgs e)
        {
            if (!e.Data.GetDataPresent(typeof(ShowSelectedUser))) return false;
            ShowSelectedUser source = e.Data.GetData(typeof(ShowSelectedUser)) as ShowSelectedUser;
            return source != null && source != this;
        }
        #endregion
    }
}
