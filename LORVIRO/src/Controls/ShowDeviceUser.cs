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
    /// 设备人员列表: one of the three user lists of the device user operation form (device users,
    /// users to operate, system users). It shows Users with their DIN, name and enroll code
    /// (Comment, e.g. "M01P"), marks DifferentUsers in red and users unknown to the system in
    /// grey. Rows dragged onto another ShowDeviceUser are added there; the target then raises
    /// ListViewDragDrop, and the host removes them from the source, which it finds by
    /// SourceDragTag (the number in Tag of the list the drag started from, 0 otherwise).
    /// </summary>
    public partial class ShowDeviceUser : UserControl
    {
        #region 本地变量
        /// <summary>
        /// UID given to device users with no system record.
        /// </summary>
        private const int UnknownUserUid = -65535;

        private List<User> _users = new List<User>();
        private List<User> _differentUsers = new List<User>();
        private readonly List<User> _selectedUsers = new List<User>();
        private int _sourceDragTag;
        #endregion

        #region 事件
        /// <summary>
        /// Raised on the list that received dropped rows, after it added them.
        /// </summary>
        public event EventHandler ListViewDragDrop;
        #endregion

        #region 构造函数
        public ShowDeviceUser()
        {
            InitializeComponent();
            Translate();
        }
        #endregion

        private void Translate()
        {
            dinColumnHeader.Text = Res.Labels.DIN;
            userNameColumnHeader.Text = Res.Labels.Username;
            enrollColumnHeader.Text = Res.Labels.EnrollUser;
            selectAllToolStripMenuItem.Text = Res.Labels.SelectAll;
            selectInvertToolStripMenuItem.Text = Res.Labels.SelectInvert;
        }

        #region 属性
        /// <summary>
        /// The users shown. Setting binds the list (null counts as empty) and clears the
        /// highlight; the getter hands out the list itself.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<User> Users
        {
            get { return _users; }
            set
            {
                _users = value ?? new List<User>();
                BindListView();
            }
        }

        /// <summary>
        /// Users whose enrolls differ between device and system; they are shown in red wherever
        /// their DIN appears. Setting rebinds the rows.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<User> DifferentUsers
        {
            get { return _differentUsers; }
            set
            {
                _differentUsers = value ?? new List<User>();
                BindListView();
            }
        }

        /// <summary>
        /// The highlighted users. The list object stays the same, so the host may Clear it.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<User> SelectedUsers
        {
            get { return _selectedUsers; }
        }

        /// <summary>
        /// Set to the number in Tag while a drag from this list is under way, 0 otherwise.
        /// </summary>
        [DefaultValue(0)]
        public int SourceDragTag
        {
            get { return _sourceDragTag; }
            set { _sourceDragTag = value; }
        }
        #endregion

        #region 公共方法
        /// <summary>
        /// Empties the list and the highlight.
        /// </summary>
        public void ClearShowUsers()
        {
            _users = new List<User>();
            BindListView();
        }
        #endregion

        #region 绑定
        private void BindListView()
        {
            userListView.BeginUpdate();
            userListView.Items.Clear();
            foreach (User user in _users)
            {
                if (user == null) continue;
                ListViewItem item = new ListViewItem(user.DIN.ToString());
                item.Name = user.DIN.ToString();
                item.Tag = user;
                item.SubItems.Add(user.UserName);
                item.SubItems.Add(user.Comment);
                if (IsDifferent(user))
                    item.ForeColor = Color.Red;
                else if (user.UID == UnknownUserUid)
                    item.ForeColor = Color.Gray;
                userListView.Items.Add(item);
            }
            userListView.EndUpdate();
            _selectedUsers.Clear();
            countLabel.Text = userListView.Items.Count.ToString();
        }

        private bool IsDifferent(User user)
        {
            foreach (User different in _differentUsers)
            {
                if (different != null && different.DIN == user.DIN) return true;
            }
            return false;
        }

        /// <summary>
        /// Adds the users whose DIN is not listed yet, keeping the order they come in.
        /// </summary>
        private void MergeUsers(List<User> users)
        {
            List<User> merged = new List<User>(_users);
            foreach (User user in users)
            {
                bool listed = false;
                foreach (User item in merged)
                {
                    if (item.DIN == user.DIN)
                    {
                        listed = true;
                        break;
                    }
                }
                if (!listed) merged.Add(user);
            }
            Users = merged;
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

        /// <summary>
        /// A double click on a row counts as a click on the control, which the host uses to move
        /// the highlighted users on.
        /// </summary>
        private void userListView_DoubleClick(object sender, EventArgs e)
        {
            if (userListView.SelectedItems.Count > 0)
                OnClick(e);
        }

        /// <summary>
        /// The drag carries a copy of the highlighted users. SourceDragTag marks this list as the
        /// source until the drop is handled; a drag that ends without a drop clears it.
        /// </summary>
        private void userListView_ItemDrag(object sender, ItemDragEventArgs e)
        {
            if (_selectedUsers.Count == 0) return;
            int tag;
            _sourceDragTag = int.TryParse(Convert.ToString(this.Tag), out tag) ? tag : 0;
            DataObject data = new DataObject();
            data.SetData(typeof(ShowDeviceUser), this);
            data.SetData(typeof(List<User>), new List<User>(_selectedUsers));
            DragDropEffects effect = userListView.DoDragDrop(data, DragDropEffects.Move);
            if (effect == DragDropEffects.None)
                _sourceDragTag = 0;
        }

        private void userListView_DragEnter(object sender, DragEventArgs e)
        {
            e.Effect = IsDropFromOther(e) ? DragDropEffects.Move : DragDropEffects.None;
        }

        private void userListView_DragDrop(object sender, DragEventArgs e)
        {
            if (!IsDropFromOther(e))
            {
                _sourceDragTag = 0;
                return;
            }
            List<User> users = e.Data.GetData(typeof(List<User>)) as List<User>;
            if (users != null) MergeUsers(users);
            if (ListViewDragDrop != null)
                ListViewDragDrop(this, EventArgs.Empty);
        }

        private bool IsDropFromOther(DragEventArgs e)
        {
            if (!e.Data.GetDataPresent(typeof(ShowDeviceUser))) return false;
            ShowDeviceUser source = e.Data.GetData(typeof(ShowDeviceUser)) as ShowDeviceUser;
            return source != null && source != this;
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
        #endregion
    }
}
