#region 引用
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using LORVIRO.Entity;
#endregion

namespace LORVIRO.Controls
{
    /// <summary>
    /// 人员选择控件: a list of chosen users, filled from a menu that mirrors the department tree.
    /// Each department item offers "All" (the department's users and those of every department
    /// below it), its sub-departments and its own users. The users in the list are the selected
    /// users: GetSelectedUsers returns all of them, in list order, so UserList.Items.Count equals
    /// GetSelectedUsers().Count. Items are keyed by the user's UID, so a user is listed once.
    /// SelectedUserChanged is raised whenever users are added to or removed from the list.
    /// </summary>
    public partial class UserSelector : UserControl
    {
        #region 事件
        /// <summary>
        /// Raised after the list of selected users changed.
        /// </summary>
        public event EventHandler SelectedUserChanged;
        #endregion

        #region 构造函数
        public UserSelector()
        {
            InitializeComponent();
            Translate();
        }
        #endregion

        #region 语言翻译
        private void Translate()
        {
            addUsersDropDownButton.Text = Res.Labels.Add;
            addUsersDropDownButton.ToolTipText = Res.Labels.SelectedUsers;
            removeUsersButton.Text = Res.Labels.Delete;
            removeUsersButton.ToolTipText = Res.Labels.Delete;
            userNameColumnHeader.Text = Res.Labels.Username;
            pinColumnHeader.Text = Res.Labels.PIN;
            selectAllToolStripMenuItem.Text = Res.Labels.SelectAll;
            selectInvertToolStripMenuItem.Text = Res.Labels.SelectInvert;
            deleteToolStripMenuItem.Text = Res.Labels.Delete;
            ShowCount();
        }
        #endregion

        #region 属性
        /// <summary>
        /// The list of selected users. Items are named with the user's UID; a caller may add items
        /// itself (key, text), which GetSelectedUsers then resolves by UID.
        /// </summary>
        public ListView UserList
        {
            get { return userListView; }
        }
        #endregion

        #region 公共方法
        /// <summary>
        /// All users in the list, in list order. An item whose UID no longer names a user is
        /// skipped.
        /// </summary>
        public List<User> GetSelectedUsers()
        {
            List<User> users = new List<User>();
            foreach (ListViewItem item in userListView.Items)
            {
                User user = item.Tag as User;
                if (user == null)
                {
                    int uid;
                    if (int.TryParse(item.Name, out uid))
                        user = User.GetUser(uid);
                }
                if (user != null)
                    users.Add(user);
            }
            return users;
        }

        /// <summary>
        /// Adds the users not yet listed (compared by UID) and raises SelectedUserChanged once if
        /// any was added. A null list adds nothing.
        /// </summary>
        public void AddUsers(List<User> users)
        {
            if (users == null) return;
            bool changed = false;
            userListView.BeginUpdate();
            try
            {
                foreach (User user in users)
                {
                    if (user == null) continue;
                    string key = user.UID.ToString();
                    if (userListView.Items.ContainsKey(key)) continue;
                    ListViewItem item = new ListViewItem(user.UserName);
                    item.Name = key;
                    item.Tag = user;
                    item.SubItems.Add(user.PIN);
                    userListView.Items.Add(item);
                    changed = true;
                }
            }
            finally
            {
                userListView.EndUpdate();
            }
            if (changed) OnSelectedUserChanged();
        }

        /// <summary>
        /// (Re)builds the add menu from the departments and users the operator may manage. Call it
        /// again after departments or users changed.
        /// </summary>
        public void CreateMainMenu()
        {
            addUsersDropDownButton.DropDownItems.Clear();
            List<Dept> depts = GetOperableDepts();
            List<User> users = GetOperableUsers(depts);

            ToolStripMenuItem allItem = new ToolStripMenuItem(Res.Labels.All);
            allItem.Tag = users;
            allItem.Click += new EventHandler(AddUsersMenuItem_Click);
            addUsersDropDownButton.DropDownItems.Add(allItem);

            bool first = true;
            foreach (Dept dept in depts)
            {
                // Roots are the departments whose parent is not among the listed ones, so an
                // operator who manages only a sub-department still sees it at the top.
                if (FindDept(depts, dept.ParentId) != null) continue;
                if (first)
                {
                    addUsersDropDownButton.DropDownItems.Add(new ToolStripSeparator());
                    first = false;
                }
                addUsersDropDownButton.DropDownItems.Add(CreateDeptMenuItem(dept, depts, users));
            }
        }
        #endregion

        #region 菜单
        /// <summary>
        /// A department item: "All" first (its users and those below it), then the
        /// sub-departments, then a separator and its own users.
        /// </summary>
        private ToolStripMenuItem CreateDeptMenuItem(Dept dept, List<Dept> depts, List<User> users)
        {
            ToolStripMenuItem deptItem = new ToolStripMenuItem(dept.Name);
            deptItem.Name = dept.ID;

            ToolStripMenuItem allItem = new ToolStripMenuItem(Res.Labels.All);
            allItem.Tag = GetDeptUsers(dept, depts, users, true);
            allItem.Click += new EventHandler(AddUsersMenuItem_Click);
            deptItem.DropDownItems.Add(allItem);

            foreach (Dept child in depts)
            {
                if (child != dept && child.ParentId == dept.ID)
                    deptItem.DropDownItems.Add(CreateDeptMenuItem(child, depts, users));
            }

            List<User> ownUsers = GetDeptUsers(dept, depts, users, false);
            if (ownUsers.Count > 0)
                deptItem.DropDownItems.Add(new ToolStripSeparator());
            foreach (User user in ownUsers)
            {
                ToolStripMenuItem userItem = new ToolStripMenuItem(user.UserName);
                userItem.Name = user.UID.ToString();
                userItem.Tag = new List<User>(new User[] { user });
                userItem.Click += new EventHandler(AddUsersMenuItem_Click);
                deptItem.DropDownItems.Add(userItem);
            }
            return deptItem;
        }

        /// <summary>
        /// Every add item carries the users it adds in its Tag.
        /// </summary>
        private void AddUsersMenuItem_Click(object sender, EventArgs e)
        {
            ToolStripItem item = sender as ToolStripItem;
            if (item == null) return;
            AddUsers(item.Tag as List<User>);
        }

        /// <summary>
        /// The users of dept, in the order of users; with withChildren, also those of every
        /// department below it.
        /// </summary>
        private static List<User> GetDeptUsers(Dept dept, List<Dept> depts, List<User> users, bool withChildren)
        {
            List<string> deptIds = new List<string>();
            deptIds.Add(dept.ID);
            if (withChildren)
            {
                // Breadth-first over ParentId; the visited list stops a cycle in bad data.
                for (int i = 0; i < deptIds.Count; i++)
                {
                    foreach (Dept child in depts)
                    {
                        if (child.ParentId == deptIds[i] && !deptIds.Contains(child.ID))
                            deptIds.Add(child.ID);
                    }
                }
            }
            List<User> result = new List<User>();
            foreach (User user in users)
            {
                if (deptIds.Contains(user.DeptId))
                    result.Add(user);
            }
            return result;
        }

        private static Dept FindDept(List<Dept> depts, string id)
        {
            if (string.IsNullOrEmpty(id)) return null;
            foreach (Dept dept in depts)
            {
                if (dept.ID == id) return dept;
            }
            return null;
        }

        /// <summary>
        /// The administrator, or no operator yet (before login), sees every department; any other
        /// operator only Guider.OperableDepts.
        /// </summary>
        private static List<Dept> GetOperableDepts()
        {
            List<Dept> depts = null;
            if (Guider.Operator == null || ReferenceEquals(Guider.Operator, User.Administrator))
                depts = Dept.Depts;
            else
                depts = Guider.OperableDepts;
            return depts ?? new List<Dept>();
        }

        /// <summary>
        /// The users that belong to one of the given departments, in User.Users order.
        /// </summary>
        private static List<User> GetOperableUsers(List<Dept> depts)
        {
            List<User> users = new List<User>();
            List<User> allUsers = User.Users;
            if (allUsers == null) return users;
            foreach (User user in allUsers)
            {
                if (FindDept(depts, user.DeptId) != null)
                    users.Add(user);
            }
            return users;
        }
        #endregion

        #region 列表操作
        private void removeUsersButton_Click(object sender, EventArgs e)
        {
            RemoveSelectedItems();
        }

        private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RemoveSelectedItems();
        }

        private void selectAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem item in userListView.Items)
                item.Selected = true;
        }

        private void selectInvertToolStripMenuItem_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem item in userListView.Items)
                item.Selected = !item.Selected;
        }

        private void userListView_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
                RemoveSelectedItems();
            else if (e.Modifiers == Keys.Control && e.KeyCode == Keys.A)
                selectAllToolStripMenuItem_Click(sender, e);
        }

        /// <summary>
        /// Takes the highlighted users out of the list and raises SelectedUserChanged if any went.
        /// </summary>
        private void RemoveSelectedItems()
        {
            if (userListView.SelectedItems.Count == 0) return;
            List<ListViewItem> items = new List<ListViewItem>();
            foreach (ListViewItem item in userListView.SelectedItems)
                items.Add(item);
            userListView.BeginUpdate();
            foreach (ListViewItem item in items)
                userListView.Items.Remove(item);
            userListView.EndUpdate();
            OnSelectedUserChanged();
        }
        #endregion

        #region 事件触发
        /// <summary>
        /// Items added straight to UserList by a caller also update the count.
        /// </summary>
        private void OnSelectedUserChanged()
        {
            ShowCount();
            if (SelectedUserChanged != null)
                SelectedUserChanged(this, EventArgs.Empty);
        }

        private void ShowCount()
        {
            countToolStripLabel.Text = userListView.Items.Count.ToString();
        }
        #endregion
    }
}
