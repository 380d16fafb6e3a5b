/*
 * Lets an operator gather system users into a working list (the operate list), then write their
 * enrolls to one or several devices, read them from the current device back into the system,
 * delete them from devices, or lock them out as having left. Users reach the operate list from the
 * current device's enroll list, or from a system list filtered by the department tree and user
 * search, by buttons or by drag and drop. Choosing a device makes it CurrentDevice and passes it
 * to Device.SetOperateDevice, and the BackgroundWorkers then open, use and close Device.Operate. A
 * worker is started only after OperateStart succeeds, and OperateCompleted undoes it when the
 * worker finishes. CurrentDevice, BatchDeviceOperate, OperateDevices and DeviceEnrolls are shared
 * between the UI handlers and the workers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using LORVIRO.Res;
using LORVIRO.Att;
using LORVIRO.Entity;

namespace LORVIRO.UserForms
{
    /// <summary>
    /// 设备人员上载、下载
    /// </summary>
    public partial class DeviceUserOperationForm : LORVIRO.Controls.BaseForm
    {
        /// <summary>
        /// 操作人员的操作范围(如果是管理员，为所有部门，如果为部门管理员，则为受控部门)
        /// </summary>
        private List<Dept> _operateDepts;
        /// <summary>
        /// Built on the first read, and again on any read while the cache is empty. The
        /// Administrator operator gets every Dept.Depts entry; any other operator gets
        /// Guider.OperableDepts. The entries are copied into the cached list, so the cache is a
        /// separate List from the source while its Dept objects are the same instances. If the
        /// source is empty, the lookup repeats on each read.
        /// </summary>
        public List<Dept> OperateDepts
        {
            get
            {
                if (_operateDepts == null)
                    _operateDepts = new List<Dept>();
                if (_operateDepts.Count == 0)
                {
                    List<Dept> srcOperateDepts = new List<Dept>();
                    srcOperateDepts = Dept.Depts;
                    if (Guider.Operator != User.Administrator)
                        srcOperateDepts = Guider.OperableDepts;
                    Dept[] arrayOperateDepts = new Dept[srcOperateDepts.Count];
                    srcOperateDepts.CopyTo(arrayOperateDepts);
                    _operateDepts.AddRange(arrayOperateDepts);
                }
                return _operateDepts;
            }
        }
        public List<User> SelectedUsers = new List<User>();
        /// <summary>
        /// Devices checked on the multi-select tab. GetCheckedDevices fills it when a batch upload
        /// or delete starts, and the workers walk it when BatchDeviceOperate is true.
        /// </summary>
        private List<Device> OperateDevices = new List<Device>();
        /// <summary>
        /// Set by deviceTreeView_AfterSelect to the node just selected.
        /// </summary>
        private TreeNode CurentSelectNode = null;

        /// <summary>
        /// Departments that DeleteNoChilParentDepts prunes, following parent links through this
        /// list.
        /// </summary>
        private List<Dept> ContainDepts = new List<Dept>();
        /// <summary>
        /// Departments toggled by double-clicking the department tree. After each toggle, their
        /// InnerUsers make up the system user list.
        /// </summary>
        private List<Dept> SelectedDepts = new List<Dept>();
        private BackgroundWorker ConnectDeviceBackgroundWorker = null;

        /// <summary>
        /// 查询部门树时,所有符合查询条件的子部门集合
        /// </summary>
        private List<Dept> QueryChildDepts = new List<Dept>();

        /// <summary>
        /// Device whose enrolls the device list shows, and which single-device upload, download and
        /// delete target. The workers also write its IsOnline and IsBusy flags.
        /// </summary>
        public Device CurrentDevice = null;
        /// <summary>
        /// Set by the upload and delete clicks: true when the run starts from the multi-select tab,
        /// false otherwise. When true, the workers walk OperateDevices and try each device whether
        /// or not it is marked online.
        /// </summary>
        public bool BatchDeviceOperate = false;
        /// <summary>
        /// Created on the first delete request and reused afterwards, so its handlers are attached
        /// only once.
        /// </summary>
        private BackgroundWorker DeleteDeviceEnrollBackgroundWorker = null;

        public DeviceUserOperationForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Flips the check mark of a search-mode menu item. Several items can be checked at once;
        /// QueryUsers takes the first checked one in the order name, PIN, DIN.
        /// </summary>
        private void ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var item = sender as ToolStripMenuItem;
            var flag = item.Checked;
            item.Checked = !flag;
        }
        /// <summary>
        /// Sets every visible caption from the resource tables. deviceGroupBox and userGroupBox are
        /// assigned twice, and the later assignment is the one that stays.
        /// </summary>
        protected override void Translate()
        {
            userNameToolStripMenuItem.Text = LORVIRO.Res.Labels.Username;
            userPinToolStripMenuItem.Text = LORVIRO.Res.Labels.PIN;
            userDinToolStripMenuItem.Text = LORVIRO.Res.Labels.DIN;

            deptQueryToolStripSplitButton.Text = LORVIRO.Res.Labels.Query;
            queryTextToolStripTextBox.ToolTipText = LORVIRO.Res.Messages.TypeTextForQuery;

            deviceQueryToolStripSplitButton.Text = LORVIRO.Res.Labels.Query;
            deviceQueryToolStripSplitButton.ToolTipText = LORVIRO.Res.Messages.TypeTextForQuery;
            
            deviceGroupBox.Text = LORVIRO.Res.Labels.Dept;
            userGroupBox.Text = LORVIRO.Res.Labels.User;

            this.Text = LORVIRO.Res.Labels.DeviceUserManage;
            deviceGroupBox.Text = LORVIRO.Res.Labels.DeviceUser;
            operatGroupBox.Text = LORVIRO.Res.Labels.OperateUser;
            userGroupBox.Text = LORVIRO.Res.Labels.SysUser;
            addDeviceToolStripButton.Text = LORVIRO.Res.Labels.AddDevice;
            deviceManagerToolStripButton.Text = LORVIRO.Res.Labels.DeviceManagementTooltipText;
            infoToolStripStatusLabel.Text = LORVIRO.Res.Messages.HelpTips;
            addSysUserButton.Text = LORVIRO.Res.Labels.GetEnroll;
            addDeviceUserButton.Text = LORVIRO.Res.Labels.SetEnroll;
            deleteDeviceUserButton.Text = LORVIRO.Res.Labels.DeleteEnroll;
            deleteSysUserButton.Text = LORVIRO.Res.Labels.LeaveOffice;
            singleDeviceTabPage.Text = LORVIRO.Res.Labels.Single;
            multiSelectDeviceTabPage.Text = LORVIRO.Res.Labels.MultiSelect;
            selectAllToolStripMenuItem.Text = LORVIRO.Res.Labels.SelectAll;
            selectInvertToolStripMenuItem.Text = LORVIRO.Res.Labels.SelectInvert;
            
            this.BaseFormToolTip.SetToolTip(this.skipEnrollsCheckBox, LORVIRO.Res.Labels.SkipEnrolls);
        }

        /// <summary>
        /// All three user lists share one drop handler. Each call adds the handlers again, so this
        /// runs only once, from Load.
        /// </summary>
        private void BindEvent()
        {
            showDeviceUser.ListViewDragDrop += new EventHandler(this.showOperateUser_ListViewDragDrop);
            showOperateUser.ListViewDragDrop += new EventHandler(this.showOperateUser_ListViewDragDrop);
            showSystemSelectUser.ListViewDragDrop += new EventHandler(this.showOperateUser_ListViewDragDrop);
        }
        /// <summary>
        /// 拖放人员事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void showOperateUser_ListViewDragDrop(object sender, EventArgs e)
        {
            // The three SourceDragTag values are summed, and the total picks the list whose
            // selected users are removed: 1 the device list, 2 the operate list, 3 the system
            // list. Any other total removes nothing. For example, tags 0, 2 and 0 give 2, so the
            // users dragged out of the operate list leave it.
            int dragTag = showDeviceUser.SourceDragTag + showOperateUser.SourceDragTag + showSystemSelectUser.SourceDragTag;
            switch (dragTag)
            {
                case 1:
                    BindUsers(showDeviceUser, showDeviceUser.SelectedUsers, false);
                    showDeviceUser.SelectedUsers.Clear();
                    break;
                case 2:
                    BindUsers(showOperateUser, showOperateUser.SelectedUsers, false);
                    showOperateUser.SelectedUsers.Clear();
                    break;
                case 3:
                    BindUsers(showSystemSelectUser, showSystemSelectUser.SelectedUsers, false);
                    showSystemSelectUser.SelectedUsers.Clear();
                    break;
            }
            
            // All tags go back to 0 so the next drop is summed from a clean start.
            showSystemSelectUser.SourceDragTag = showOperateUser.SourceDragTag = showDeviceUser.SourceDragTag = 0;
        }

        /// <summary>
        /// 绑定所有部门树
        /// </summary>
        private void BindAllDeptsView()
        {
            // Shows the whole operable scope, not the search-filtered subset.
            BindDeptTree(deptTreeView, OperateDepts);
        }

        private void BindDeviceCheckedListBox(List<Device> devices)
        {
            // Each device whose DN lies in the operable range gets one unchecked entry. The text
            // is "#DN (place)", or "#DN " when Place.GetPlace finds no place; DN 3 in a place
            // named Hall becomes "#3 (Hall)".
            deviceCheckedListBox.Items.Clear();
            foreach (Device item in devices)
            {
                int deviceDN = item.DN;
                if (deviceDN < Guider.OperableDeviceStartDN ||
                    deviceDN > Guider.OperableDeviceEndDN)
                {
                    continue;
                }
                Place place = Place.GetPlace(item.PlaceId);
                string strPlace = string.Empty;
                if (place != null)
                    strPlace = "(" + place.Name + ")";

                deviceCheckedListBox.Items.Add(string.Format("#{0} {1}", item.DN, strPlace), false);
            }
        }

        private List<Device> GetCheckedDevices()
        {
            // Entry i of the checked list box is taken as element i of
            // Guider.GetOperableDevices(). The box must therefore list the same devices in the
            // same order as that method returns them.
            List<Device> allDevices = Guider.GetOperableDevices();
            List<Device> checkedDevices = new List<Device>();
            for (int i = 0; i < deviceCheckedListBox.CheckedIndices.Count; i++)
            {
                checkedDevices.Add(allDevices[deviceCheckedListBox.CheckedIndices[i]]);
            }
            return checkedDevices;
        }

        /// <summary>
        /// 绑定设备树
        /// </summary>
        /// <param name="devices">设备集合</param>
        private void BindDevices(List<Device> devices)
        {
            // The selection handler is detached while nodes are cleared and added, so rebuilding
            // the tree does not run deviceTreeView_AfterSelect. It is attached again after the
            // loop.
            deviceTreeView.AfterSelect -= deviceTreeView_AfterSelect;
            deviceTreeView.Nodes.Clear();
            foreach (Device item in devices)
            {
                int deviceDN = item.DN;
                if (deviceDN < Guider.OperableDeviceStartDN ||
                    deviceDN > Guider.OperableDeviceEndDN)
                {
                    continue;
                }
                TreeNode node = new TreeNode();
                // Online devices show image 1 and others image 0. ConnectDevice later uses image 3
                // while connecting, and the connect completion uses image 2 after a failure.
                node.ImageIndex = item.IsOnline ? 1 : 0;
                node.SelectedImageIndex = item.IsOnline ? 1 : 0;

                // The node name holds the DN. deviceTreeView_AfterSelect,
                // deviceTreeView_NodeMouseClick and SetNodeImage parse or compare it to find the
                // device again.
                node.Name = item.DN.ToString();

                // Text is set as "PlaceName(DN)" only when a place with the device's PlaceId
                // exists; otherwise the node has no text.
                foreach (Place place in Place.Places)
                {
                    if (place.ID == item.PlaceId)
                    {
                        node.Text = place.Name + "(" + item.DN.ToString() + ")";
                        break;
                    }
                }
                
                deviceTreeView.Nodes.Add(node);
            }
            deviceTreeView.AfterSelect += deviceTreeView_AfterSelect;
        }

        /// <summary>
        /// 选择设备
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void deviceTreeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // The DN is parsed back from the node name and the device becomes CurrentDevice and is
            // passed to Device.SetOperateDevice. ShowDeviceUsers then reads its enrolls, but only
            // if the device is marked online.
            CurentSelectNode = e.Node;
            CurrentDevice = Device.GetDevice(int.Parse(deviceTreeView.SelectedNode.Name));
            Device.SetOperateDevice(CurrentDevice);
            ShowDeviceUsers();
        }

        /// <summary>
        /// 绑定部门树
        /// </summary>
        /// <param name="tree"></param>
        /// <param name="depts"></param>
        private void BindDeptTree(TreeView tree, List<Dept> depts)
        {
            // Nodes are built between BeginUpdate and EndUpdate so the tree redraws once, then
            // expanded. Selecting the first node raises the tree's AfterSelect event.
            tree.Nodes.Clear();
            tree.BeginUpdate();
            Att.Utils.BindDeptNode(tree.Nodes, depts, string.Empty, false);
            tree.EndUpdate();
            tree.ExpandAll();
            if (tree.Nodes.Count > 0)
            {
                tree.SelectedNode = tree.Nodes[0];
            }
        }

        /// <summary>
        /// 选择一个部门
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void deptTreeView_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // Shows the users of the clicked department in the system list, replacing whatever a
            // double-click selection had put there.
            Dept dept = Dept.GetDept(e.Node.Name);
            showSystemSelectUser.Users = dept.Users;
        }

        private Dept GetExistDept(Dept dept, List<Dept> destDests)
        {
            // Linear search by ID. It returns the instance held in destDests, not the argument, so
            // a later Remove on that list finds it.
            Dept existDept = null;
            foreach (Dept item in destDests)
            {
                if (dept.ID == item.ID)
                {
                    existDept = item;
                    break;
                }
            }
            return existDept;
        }

        private List<Dept> GetParentDepts(List<Dept> depts, Dept dept)
        {
            // Returns dept first, then its ancestors found in depts by matching ParentId to ID,
            // recursively, skipping entries already present. An empty or blank ParentId ends the
            // chain, as does a parent missing from depts. For C under B under root A, the result
            // is C, B, A.
            List<Dept> parentDepts = new List<Dept>();
            parentDepts.Add(dept);
            if (dept.ParentId.Trim() == string.Empty)
                return parentDepts;
            foreach (Dept item in depts)
            {
                if (item.ID == dept.ParentId)
                {
                    List<Dept> pDepts = new List<Dept>();
                    pDepts = GetParentDepts(depts, item);
                    foreach (Dept i in pDepts)
                    {
                        if (!parentDepts.Contains(i))
                            parentDepts.Add(i);
                    }
                }
            }
            return parentDepts;
        }

        private void GetChildDepts(List<Dept> depts, Dept dept)
        {
            // Adds every descendant of dept found in depts to the QueryChildDepts field instead of
            // returning a list, so callers clear that field first. The walk is depth first, and
            // each child is added after its own descendants: for A over B over C, calling with A
            // leaves C, B. It descends only where item.Children is non-empty.
            foreach (Dept item in depts)
            {
                if (item.ParentId == dept.ID)
                {
                    List<Dept> cDepts = new List<Dept>();
                    if (item.Children.Count > 0)
                        GetChildDepts(depts, item);
                    QueryChildDepts.Add(item);
                }
            }
        }

        /// <summary>
        /// 双击一个部门
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void deptTreeView_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // Toggles the double-clicked department together with its descendants from
            // OperateDepts. Selecting adds the department and then all descendants, even those
            // already selected. Deselecting removes the department and one occurrence of each
            // descendant. The department is read from the tree's SelectedNode, not from the
            // event's node.
            Dept dept = Dept.GetDept(deptTreeView.SelectedNode.Name);
            QueryChildDepts.Clear();
            GetChildDepts(OperateDepts, dept);

            if (!SelectedDepts.Contains(dept))
            {
                SelectedDepts.Add(dept);
                SelectedDepts.AddRange(QueryChildDepts);
            }
            else
            {
                SelectedDepts.Remove(dept);
                Dept existDept = new Dept();
                foreach (Dept item in QueryChildDepts)
                {
                    existDept = GetExistDept(item, SelectedDepts);
                    if (existDept != null)
                        SelectedDepts.Remove(dept);
                    SelectedDepts.Remove(item);
                }
            }

            List<User> users = new List<User>();
            // The system list is rebuilt from the InnerUsers of every selected department, in
            // selection order.
            foreach (Dept item in SelectedDepts)
            {
                users.AddRange(item.InnerUsers);
            }
            showSystemSelectUser.Users = users;
        }

        private void DeleteNoChilParentDepts(Dept dept)
        {
            // flag stays true when the parent of dept in ContainDepts has no other child there. It
            // also stays true when no parent is found, in which case noChildDept is a fresh Dept.
            bool flag = true;
            Dept noChildDept = new Dept();
            foreach (Dept item in ContainDepts)
            {
                if (item.ID == dept.ParentId)//当前节点的父节点
                {
                    noChildDept = item;
                    foreach (Dept i in ContainDepts)
                    {
                        if (i.ParentId == item.ID && i.ID != dept.ID)
                        {
                            flag = false;
                            break;
                        }
                    }
                    break;
                }
            }

            // A childless parent that is also selected is dropped from both lists only if no user
            // in User.Users belongs to it. An unselected one is dropped from ContainDepts without
            // that check. After such a removal, the check climbs to that department's own parent,
            // stopping at a null or empty ParentId.
            if (flag)
            {
                Dept existDept = GetExistDept(noChildDept, SelectedDepts);
                if (existDept != null)
                {
                    bool hasNoChildDept = false;
                    foreach (User i in User.Users)
                    {
                        if (i.DeptId == noChildDept.ID)
                        {
                            hasNoChildDept = true;
                            break;
                        }
                    }
                    if (!hasNoChildDept)
                    {
                        existDept = GetExistDept(noChildDept, ContainDepts);
                        if (existDept != null)
                        {
                            ContainDepts.Remove(existDept);
                            SelectedDepts.Remove(existDept);
                        }

                        if (noChildDept.ParentId != string.Empty && noChildDept.ParentId != null)
                            DeleteNoChilParentDepts(noChildDept);
                    }
                }
                else
                {
                    existDept = GetExistDept(noChildDept, ContainDepts);
                    if (existDept != null)
                        ContainDepts.Remove(existDept);
                    if (noChildDept.ParentId != string.Empty && noChildDept.ParentId != null)
                        DeleteNoChilParentDepts(noChildDept);
                }
            }
        }

        private void queryTextChanged(object sender, EventArgs e)
        {
            // Runs on every keystroke. The button shows Cancel while there is text and Search when
            // it is empty, and the tree is rebound for the current text.
            List<Dept> srcDepts = OperateDepts;
            string toSearchText = queryTextToolStripTextBox.Text.Trim();
            TreeView tree = deptTreeView;
            if (toSearchText == string.Empty)
            {
                deptQueryToolStripSplitButton.Tag = "Search";
                deptQueryToolStripSplitButton.Image = Images.Search_16;
            }
            else
            {
                deptQueryToolStripSplitButton.Tag = "Cancel";
                deptQueryToolStripSplitButton.Image = Images.Cancel_16_2;
            }
            BindQueryDepts(tree, srcDepts, toSearchText);
        }

        private void deptQueryButtonClick(object sender, EventArgs e)
        {
            string query = queryTextToolStripTextBox.Text.Trim();
            // In the Cancel state the search is reset and the full tree is bound; otherwise the
            // text is searched and the button switches to Cancel. Only the device search box is
            // cleared here; the department search box keeps its text.
            if (deptQueryToolStripSplitButton.Tag.ToString() == "Cancel")
            {
                query = string.Empty;
                deptQueryToolStripSplitButton.Tag = "Search";
                deptQueryToolStripSplitButton.Image = Images.Search_16;
                queryDeviceToolStripTextBox.Text = string.Empty;
            }
            else
            {
                deptQueryToolStripSplitButton.Tag = "Cancel";
                deptQueryToolStripSplitButton.Image = Images.Cancel_16_2;
            }

            List<Dept> srcDepts = OperateDepts;
            TreeView tree = deptTreeView;
            BindQueryDepts(tree, srcDepts, query);
        }

        private void BindQueryDepts(TreeView tree, List<Dept> depts, string query)
        {
            // An empty query binds the full tree. Otherwise the tree shows each department that
            // holds a matching user, plus its ancestors from OperateDepts and its descendants from
            // depts, each department once, so every match keeps its path from a root.
            if (string.IsNullOrEmpty(query))
            {
                BindDeptTree(tree, depts);
            }
            else
            {
                List<User> queryUsers = QueryUsers(query);
                List<Dept> srcDepts = GetUsersDepts(depts, queryUsers);
                List<Dept> withParentDepts = new List<Dept>();
                foreach (Dept item in srcDepts)
                {
                    if (!withParentDepts.Contains(item))
                    {
                        withParentDepts.Add(item);
                        List<Dept> parentDepts = GetParentDepts(OperateDepts, item);
                        // QueryChildDepts is shared, so childDepts is just another name for it.
                        // Its contents are copied into extDepts in this same pass, before the next
                        // item clears the field.
                        QueryChildDepts.Clear();
                        GetChildDepts(depts, item);
                        List<Dept> childDepts = QueryChildDepts;
                        List<Dept> extDepts = new List<Dept>();
                        extDepts.AddRange(parentDepts);
                        extDepts.AddRange(childDepts);
                        foreach (Dept extDept in extDepts)
                            if (!withParentDepts.Contains(extDept))
                                withParentDepts.Add(extDept);
                    }
                }
                BindDeptTree(tree, withParentDepts);
            }
        }

        private List<Dept> GetUsersDepts(List<Dept> operateDepts, List<User> users)
        {
            // Returns, in operateDepts order, each department that holds at least one of the
            // users. The break adds a department only once, however many of its users match. Users
            // whose department is outside operateDepts are dropped.
            List<Dept> depts = new List<Dept>();
            foreach (Dept item in operateDepts)
            {
                foreach (User i in users)
                {
                    if (i.DeptId == item.ID)
                    {
                        depts.Add(item);
                        break;
                    }
                }
            }
            return depts;
        }

        private List<User> QueryUsers(string query)
        {
            List<User> users = new List<User>();
            if (string.IsNullOrEmpty(query))
                return users;
            // The mode is 1 for name, 2 for PIN, 3 for DIN and 0 when no item is checked; the
            // first checked item in that order wins.
            int queryMode = 0;
            if (userNameToolStripMenuItem.Checked)
                queryMode = 1;
            else if (userPinToolStripMenuItem.Checked)
                queryMode = 2;
            else if (userDinToolStripMenuItem.Checked)
                queryMode = 3;
            Att.QueryUser queryUser = new Att.QueryUser();
            // When FormatQueryStrings returns text, the wildcard search runs if it recorded
            // wildcard positions, and PinYinyQueryUser runs otherwise; the mode is not used. An
            // empty result sends the raw query and the mode to NotPinYinyQueryUser. Results come
            // from FoundUsers either way.
            string queryStr = queryUser.FormatQueryStrings(query);
            if (queryStr != string.Empty)
            {
                if (queryUser.WildcardIndex.Count != 0)
                {
                    queryUser.WildcardQueryUser(queryUser.WildcardIndex, queryStr);
                }
                else
                {
                    queryUser.PinYinyQueryUser(queryStr);
                }
            }
            else
            {
                queryUser.NotPinYinyQueryUser(query, queryMode);
            }
            users = queryUser.FoundUsers;
            return users;
        }

        private void selectDeviceUserButton_Click(object sender, EventArgs e)
        {
            // The selected device users are merged into the operate list first and then removed
            // from the device list, so they move rather than copy.
            BindUsers(showOperateUser, showDeviceUser.SelectedUsers, true);
            BindUsers(showDeviceUser, showDeviceUser.SelectedUsers, false);
        }

        private void allDeviceUsertButton_Click(object sender, EventArgs e)
        {
            // Every user in the device list is merged into the operate list, and the device list
            // is emptied.
            BindUsers(showOperateUser, showDeviceUser.Users, true);
            showDeviceUser.ClearShowUsers();
        }

        private void ShowSystemSelectUser_Click(object sender, EventArgs e)
        {
            // Same move as for device users, from the system list.
            BindUsers(showOperateUser, showSystemSelectUser.SelectedUsers, true);
            BindUsers(showSystemSelectUser, showSystemSelectUser.SelectedUsers, false);
        }

        private void SelectAllSysUserButton_Click(object sender, EventArgs e)
        {
            // Moves the whole system list into the operate list and empties it.
            BindUsers(showOperateUser, showSystemSelectUser.Users, true);
            showSystemSelectUser.ClearShowUsers();
        }

        /// <summary>
        /// 绑定人员到选择控件中
        /// </summary>
        /// <param name="control"></param>
        /// <param name="operateUsers"></param>
        /// <param name="isSelectControl"></param>
        private void BindUsers(Controls.ShowDeviceUser control, List<User> operateUsers, bool isSelectControl)
        {
            // Works on a new list filled from control.Users. isSelectControl true merges
            // operateUsers in through Att.Utils.MergeUsers; false takes them out through
            // Att.Utils.DeleteContainUser. The result is assigned back, so this method never edits
            // the control's own list in place.
            List<User> tmpUsers = control.Users;
            User[] arrayUsers = new User[tmpUsers.Count];
            List<User> newUsers = new List<User>();
            tmpUsers.CopyTo(arrayUsers);
            newUsers.AddRange(arrayUsers);
            if (isSelectControl)
            {
                newUsers = Att.Utils.MergeUsers(newUsers, operateUsers);
            }
            else
            {
                newUsers = Att.Utils.DeleteContainUser(newUsers, operateUsers);
            }
            control.Users = newUsers;
        }

        private void DeviceUserOperationForm_Load(object sender, EventArgs e)
        {
            // The empty FormClosing handler is detached first. Then the department tree and both
            // device lists are bound, the drop handlers attached and the captions set, in that
            // order.
            this.FormClosing -= new System.Windows.Forms.FormClosingEventHandler(this.DeviceUserOperationForm_FormClosing);
            BindAllDeptsView();
            BindDevices(Device.Devices);
            BindDeviceCheckedListBox(Device.Devices);
            BindEvent();
            Translate();
        }


        private void DeviceUserOperationForm_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        private void deptTreeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Shows the users of the department just selected in the system list.
            Dept dept = Dept.GetDept(deptTreeView.SelectedNode.Name);
            showSystemSelectUser.Users = dept.Users;
        }

        /// <summary>
        /// Enrolls last read from the current device by ShowDeviceUsers. getEnrollWorker_DoWork
        /// uses this list to know which enrolls each operate-list user has on the device, so a
        /// download sees only what was shown last.
        /// </summary>
        private List<DorroFen.Enroll> DeviceEnrolls = new List<DorroFen.Enroll>();
        /// <summary>
        /// Held by ConnectDevice and for the whole of refreshWorker_DoWork, so a connect request
        /// waits while a refresh runs.
        /// </summary>
        object LockSafe = new object();

        private void ShowDeviceUsers()
        {
            // When the current device is marked online, its enrolls are read and grouped by DIN
            // into one row per user, and each row's Comment holds the enroll marks read from the
            // device. Rows of known users whose marks, built from their stored enrolls, differ go
            // into differentUsers. An offline device leaves the device list empty.
            List<User> showUsers = new List<User>();
            List<User> differentUsers = new List<User>();
            DateTime startTime = DateTime.Now;
            if (CurrentDevice.IsOnline)
            {
                try
                {
                    DeviceEnrolls = Device.Operate.GetAllEnroll();

                    // An empty first read is tried once more.
                    if (DeviceEnrolls.Count == 0)
                        DeviceEnrolls = Device.Operate.GetAllEnroll();

                    // A starting user with DIN 0 makes the first enroll open a new group. An
                    // enroll whose DIN is 0 at the head of the list therefore adds no row.
                    User user = new User();
                    user.DIN = 0;
                    User lstUser = null;
                    bool canUser = false;
                    int count = 0;
                    foreach (DorroFen.Enroll item in DeviceEnrolls)
                    {
                        count++;
                        // A group starts wherever the DIN changes, so enrolls of one DIN are
                        // expected next to each other. A DIN appearing in two separate runs yields
                        // two rows.
                        if (user.DIN != item.DIN)
                        {
                            // The group just finished is checked before moving on: the marks built
                            // from the stored enrolls are compared with the device marks kept in
                            // lstUser.Comment.
                            if (canUser)
                            {
                                string strConnentPrivilege = string.Empty;
                                foreach (Entity.Enroll e in user.Enrolls)
                                {
                                    // Stored marks are each BackupNumber as text, with 10 shown as
                                    // P and 11 as C. M (privilege 8) or S (any other positive
                                    // privilege) is put in front once. Stored enrolls 0, 1 and 10,
                                    // the first with privilege 8, build M0, then M01, then M01P.
                                    strConnentPrivilege += e.BackupNumber.ToString().Replace("10", "P").Replace("11", "C");
                                    if (e.Privilege > 0)
                                    {
                                        if (!strConnentPrivilege.Contains("M") && !strConnentPrivilege.Contains("S"))
                                            strConnentPrivilege = strConnentPrivilege.Insert(0, e.Privilege == 8 ? "M" : "S");
                                    }
                                }
                                if (strConnentPrivilege != lstUser.Comment)
                                    differentUsers.Add(user);
                            }
                            // Unknown DINs get a placeholder row named after the DIN, with UID
                            // -65535; deleteSysUserButton_Click skips that UID when saving.
                            user = User.GetUserByDIN(item.DIN);
                            canUser = user != null;
                            if (user == null)
                            {
                                user = new User();
                                user.DIN = item.DIN;
                                user.UserName = item.DIN.ToString();
                                user.UID = -65535;
                            }
                            string truePrivilege = string.Empty;
                            // Device marks scan all enrolls with this DIN, not only the adjacent
                            // ones. For each enroll, positions 0 to 9 where ZDC2911Utils.BitCheck
                            // is nonzero add that digit, position 10 adds P and position 11 adds
                            // C. Positions 0 and 10 with privilege 8 give M0P.
                            var truePrivilegeEnrolls = DeviceEnrolls.FindAll(enrollItem => { return enrollItem.DIN == user.DIN; });
                            foreach (var e in truePrivilegeEnrolls)
                            {
                                for (int i = 0; i < 10; i++)
                                {
                                    if (DorroFen.ZDC2911Utils.BitCheck(e.BackupNumber, i) != 0)
                                    {
                                        truePrivilege += i.ToString();
                                    }
                                }//指纹
                                if (DorroFen.ZDC2911Utils.BitCheck(e.BackupNumber, 10) != 0)
                                {
                                    truePrivilege += "P";
                                }//密码
                                if (DorroFen.ZDC2911Utils.BitCheck(e.BackupNumber, 11) != 0)
                                {
                                    truePrivilege += "C";
                                }//卡
                                // The first enroll with a positive privilege decides M or S; later
                                // ones leave the prefix alone.
                                if (e.Privilege > 0)
                                {
                                    if (!truePrivilege.Contains("M") && !truePrivilege.Contains("S"))
                                        truePrivilege = truePrivilege.Insert(0, e.Privilege == 8 ? "M" : "S");
                                }//管理员
                            }
                            user.Comment = truePrivilege;
                            // Only users found in the system get LastUpdatedUID 1; placeholders
                            // keep their default.
                            if (canUser)
                                user.LastUpdatedUID = 1;//已有人员
                            showUsers.Add(user);
                            lstUser = user;
                        }
                        // The last enroll has no following DIN change to trigger the check, so the
                        // current group is compared here.
                        if (count == DeviceEnrolls.Count && canUser)
                        {
                            string strConnentPrivilege = string.Empty;
                            foreach (Entity.Enroll e in user.Enrolls)
                            {
                                strConnentPrivilege += e.BackupNumber.ToString().Replace("10", "P").Replace("11", "C");
                                if (e.Privilege > 0)
                                {
                                    if (!strConnentPrivilege.Contains("M") && !strConnentPrivilege.Contains("S"))
                                        strConnentPrivilege = strConnentPrivilege.Insert(0, e.Privilege == 8 ? "M" : "S");
                                }
                            }
                            if (strConnentPrivilege != user.Comment)
                                differentUsers.Add(user);
                        }

                    }
                    // OperateCompleted resets the status strip, then the label shows the count,
                    // e.g. Enroll:25.
                    OperateCompleted();
                    infoToolStripStatusLabel.Text = string.Format("Enroll:{0}", DeviceEnrolls.Count);
                }
                catch (Exception ex)
                {
                    // A failure while reading is reported, and the rows built so far are still
                    // shown below.
                    Att.Utils.ExceptionManage(ex);
                }
            }
            // All three lists get the same mismatch list, so each can mark those users; the device
            // rows are assigned last.
            showOperateUser.DifferentUsers = differentUsers;
            showSystemSelectUser.DifferentUsers = differentUsers;
            showDeviceUser.DifferentUsers = differentUsers;
            showDeviceUser.Users = showUsers;
        }

        /// <summary>
        /// 设备树的点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void deviceTreeView_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // The clicked node is selected explicitly, so a right click also makes it the current
            // device before the context menu opens 10 pixels from the cursor.
            deviceTreeView.SelectedNode = e.Node;
            CurrentDevice = Device.GetDevice(int.Parse(deviceTreeView.SelectedNode.Name));

            Device.SetOperateDevice(CurrentDevice);
            if (e.Button == MouseButtons.Right)
            {
                deviceContextMenuStrip.Show(Cursor.Position.X + 10, Cursor.Position.Y + 10);
            }
        }

        private void refreshToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Connecting also reloads the device's users once the connection succeeds.
            ConnectDevice();
        }

        /// <summary>
        /// 连接当前设备
        /// </summary>
        private void ConnectDevice()
        {
            lock (LockSafe)
            {
                // Does nothing when the device is already marked online. The worker is created
                // once and reused, and a request while it is busy is ignored. Node image 3 and the
                // working icon show while it runs.
                if (!CurrentDevice.IsOnline)
                {
                    if (ConnectDeviceBackgroundWorker == null)
                    {
                        ConnectDeviceBackgroundWorker = new BackgroundWorker();
                        ConnectDeviceBackgroundWorker.WorkerReportsProgress = true;
                        ConnectDeviceBackgroundWorker.DoWork += ConnetDeviceBackgroundWorker_DoWork;
                        ConnectDeviceBackgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(ConnetDeviceBackgroundWorker_RunWorkerCompleted);
                    }
                    if (!ConnectDeviceBackgroundWorker.IsBusy)
                    {
                        SetNodeImage(CurrentDevice, 3);
                        infoToolStripStatusLabel.Text = LORVIRO.Res.Messages.ConnetingDevice;
                        workingImageToolStripSplitButton.Visible = true;
                        // The device is passed as the argument; the completion handler reads
                        // CurrentDevice.
                        ConnectDeviceBackgroundWorker.RunWorkerAsync(CurrentDevice);
                    }
                }

            }
        }

        private void selectedTreeView_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            ConnectDevice();
        }

        private void ConnetDeviceBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // A missing result converts to false. On success, the device's users are loaded; on
            // failure, the status turns yellow and names the failed DN. The node then shows image
            // 1 or 2.
            bool flag = Convert.ToBoolean(e.Result);
            CurrentDevice.IsOnline = flag;
            if (!flag)
            {
                infoToolStripStatusLabel.Text = string.Format(LORVIRO.Res.Messages.ConnectDeviceFailed, CurrentDevice.DN.ToString());
                operateToolStripProgressBar.Visible = false;
                workingImageToolStripSplitButton.Visible = false;
            }
            else
            {
                ShowDeviceUsers();
            }
            infoToolStripStatusLabel.BackColor = flag ? Color.Transparent : Color.Yellow;
            foreach (TreeNode node in deviceTreeView.Nodes)
            {
                if (node.Name == CurrentDevice.DN.ToString())
                {
                    node.ImageIndex = flag ? 1 : 2;
                    node.SelectedImageIndex = flag ? 1 : 2;
                    break;
                }
            }
        }

        private void ConnetDeviceBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Tries Device.Operate, not the argument, over and over for up to 4 seconds with no
            // pause between tries. A successful open is closed again at once, so this only probes
            // reachability. Each pass writes the result, so it ends true after a success and false
            // when time runs out.
            Device device = e.Argument as Device;
            DateTime startTime = DateTime.Now;
            bool needRetry = true;
            while (needRetry && (DateTime.Now - startTime).TotalSeconds < 4)//允许最大连接时间为4秒
            {
                if (Device.Operate.OpenDevice())
                {
                    CurrentDevice.IsOnline = true;
                    Device.Operate.CloseDevice();
                    needRetry = false;
                }
                e.Result = !needRetry;
            }
        }

        private void optionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // After the connection dialog closes, the device's users are reloaded and both device
            // lists are rebuilt to reflect any change.
            LORVIRO.DeviceForms.ConnectDeviceForm deviceForm = new LORVIRO.DeviceForms.ConnectDeviceForm();
            deviceForm.ShowDialog(this);
            ShowDeviceUsers();
            BindDevices(Device.Devices);
            BindDeviceCheckedListBox(Device.Devices);
        }

        /// <summary>
        /// 添加设备
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void addDeviceToolStripButton_Click(object sender, EventArgs e)
        {
            // The new DN is one past the number of tree nodes, which counts only devices in the
            // operable DN range: with 5 nodes it becomes 6. Communication is set to 2 before the
            // dialog opens.
            CurrentDevice = new Device();
            CurrentDevice.IsNew = true;
            CurrentDevice.DN = deviceTreeView.Nodes.Count + 1;
            CurrentDevice.Communication = 2;
            CurrentDevice.CreateDate = DateTime.Now;
            LORVIRO.DeviceForms.ConnectDeviceForm deviceForm = new LORVIRO.DeviceForms.ConnectDeviceForm();
            deviceForm.ShowDialog(this);
            ShowDeviceUsers();
            BindDevices(Device.Devices);
            BindDeviceCheckedListBox(Device.Devices);
        }

        /// <summary>
        /// 设置设备树节点的图标
        /// </summary>
        /// <param name="device"></param>
        /// <param name="imageIndex"></param>
        private void SetNodeImage(Device device, int imageIndex)
        {
            // The node is found by the DN in its name; only the first match changes.
            foreach (TreeNode item in deviceTreeView.Nodes)
            {
                if (item.Name == device.DN.ToString())
                {
                    item.ImageIndex = imageIndex;
                    item.SelectedImageIndex = imageIndex;
                    break;
                }
            }
        }

        private void offlineToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Only the flag, the icon and the device list change; no call is made to the device.
            CurrentDevice.IsOnline = false;
            SetNodeImage(CurrentDevice, 0);
            showDeviceUser.ClearShowUsers();
        }

        private void addDeviceUserButton_Click(object sender, EventArgs e)
        {
            // Batch mode is cleared first and set again only on the multi-select tab.
            BatchDeviceOperate = false;
            if (deviceListTabControl.SelectedTab == singleDeviceTabPage)
            {
                // A single-device upload needs a current device marked online, confirmation and a
                // non-empty operate list. The skip check box value becomes the worker argument.
                if (CurrentDevice != null)
                    if (CurrentDevice.IsOnline)
                    {
                        DialogResult result = Att.Utils.ShowMessage(string.Format(LORVIRO.Res.Messages.UploadEnrollToDevice, CurrentDevice.DN.ToString()), MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                        if (result == DialogResult.OK && OperateStart())
                        {
                            if(!uploadWorker.IsBusy)
                                uploadWorker.RunWorkerAsync(skipEnrollsCheckBox.Checked);
                        }
                    }
            }
            else if (deviceListTabControl.SelectedTab == multiSelectDeviceTabPage)
            {
                BatchDeviceOperate = true;
                // The checked devices are read now. The prompt names the first DN followed by
                // "...", and that device becomes CurrentDevice for the run.
                OperateDevices = GetCheckedDevices();
                if (OperateDevices.Count > 0)
                {
                    DialogResult result = Att.Utils.ShowMessage(string.Format(LORVIRO.Res.Messages.UploadEnrollToDevice, OperateDevices[0].DN.ToString() + "..."), MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                    if (result == DialogResult.OK && OperateStart() && !uploadWorker.IsBusy)
                    {
                        CurrentDevice = OperateDevices[0];
                        uploadWorker.RunWorkerAsync(skipEnrollsCheckBox.Checked);
                    }
                }
            }
        }

        /// <summary>
        /// Runs on a worker thread. Without batch mode it writes only to CurrentDevice, when it is
        /// marked online; in batch mode every checked device is tried. Each device is
        /// opened, written user by user, has its status read, and is closed.
        /// </summary>
        private void uploadWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Called first so that resource messages built on this thread use the culture it sets.
            Att.Utils.SetCurrentUICulture();
            int standByDevice = Device.StandByDeviceCount;
            int operateIndex = 1;
            int count = 0;
            // With skip set, any user whose DIN is already in the device list is left out. In
            // batch mode, that list is the one shown for the current device, and it is used for
            // every device.
            bool skip = (bool)e.Argument;
            List<Device> devices = new List<Device> { CurrentDevice };
            if (BatchDeviceOperate)
                devices = OperateDevices;
            foreach (Device device in devices)
            {
                int deviceDN = device.DN;
                if (deviceDN < Guider.OperableDeviceStartDN ||
                    deviceDN > Guider.OperableDeviceEndDN)
                {
                    continue;
                }
                if (!(device.IsOnline ||BatchDeviceOperate))
                {
                    continue;
                }
                // Device.SetOperateDevice(device) comes before every Device.Operate call for this
                // device, including reading back the DN.
                Device.SetOperateDevice(device);
                bool isOnline = Device.Operate.OpenDevice();
                string info = string.Empty;
                deviceDN = Device.Operate.DN;
                bool supportIC = DorroFen.Device.SupportICCard(Device.Operate);
                DeviceOperateResult asyResult = new DeviceOperateResult();
                if (isOnline == true)
                {
                    // count is every operate-list user, but operateIndex advances only for users
                    // whose enrolls are sent, and it is not reset between devices. With 4 users
                    // the third send reports 75; on a second device the index passes 4 and the
                    // value is held at 100.
                    count = showOperateUser.Users.Count;
                    foreach (User item in showOperateUser.Users)
                    {
                        // Users with no Enrolls list are passed over.
                        if (item.Enrolls != null)
                        {
                            if (skip)
                            {
                                bool contains = false;
                                foreach (User u in showDeviceUser.Users)
                                {
                                    if (u.DIN == item.DIN)
                                    {
                                        contains = true;
                                        break;
                                    }
                                }
                                if (contains)
                                {
                                    continue;
                                }
                            }
                            // One device enroll is built per stored enroll, filled from the enroll
                            // and then from the user, and stamped with this DN. The progress text
                            // names a fingerprint for numbers below 10, the password for 10, and
                            // for any other number the card with enroll.Password.
                            List<DorroFen.Enroll> curEnrolls = new List<DorroFen.Enroll>();
                            StringBuilder strInfo = new StringBuilder();
                            foreach (var eitem in item.Enrolls)
                            {
                                DorroFen.Enroll enroll = new DorroFen.Enroll();
                                Att.Utils.Convert(enroll, eitem, supportIC);
                                Att.Utils.Convert(enroll, item);
                                enroll.DN = deviceDN;
                                curEnrolls.Add(enroll);
                                if (enroll.BackupNumber < 10)
                                {
                                    strInfo.Append(string.Format(LORVIRO.Res.Messages.Fingerprint, enroll.BackupNumber)).Append("，");

                                }
                                else if (10 == enroll.BackupNumber)
                                {
                                    strInfo.Append(LORVIRO.Res.Messages.Password).Append("，");
                                }
                                else
                                {
                                    strInfo.Append(string.Format(LORVIRO.Res.Messages.Card, enroll.Password)).Append("，");
                                }
                            }
                            // With the IsWriteUserWithNoEnroll setting on, a user without enrolls
                            // still gets one blank enroll, so the user itself is written.
                            if (LORVIRO.Entity.UserSettings.Instance.IsWriteUserWithNoEnroll && item.Enrolls.Count == 0)
                            {
                                DorroFen.Enroll enroll = new DorroFen.Enroll();
                                Att.Utils.Convert(enroll);
                                Att.Utils.Convert(enroll, item);
                                enroll.DN = deviceDN;
                                curEnrolls.Add(enroll);
                            }
                            if (curEnrolls.Count > 0)
                            {
                                // All enrolls of one user go in a single call. A failure only
                                // changes the message, and the loop goes on.
                                bool flag = Device.Operate.SetEnrollO(curEnrolls);

                                if (flag == true)
                                {
                                    info = string.Format(LORVIRO.Res.Messages.DeviceWroteUserEnroll, deviceDN, item.DIN) + "，" + strInfo.ToString() + LORVIRO.Res.Messages.OperateSuccess;

                                }
                                else
                                {
                                    info = string.Format(LORVIRO.Res.Messages.DeviceWroteUserEnroll, deviceDN, item.DIN) + "，" + strInfo.ToString() + LORVIRO.Res.Messages.OperateFailure;
                                }
                                int operatePrecent = (int)((float)operateIndex / (float)count * 100);
                                if (operatePrecent > 100)
                                    operatePrecent = 100;
                                uploadWorker.ReportProgress(operatePrecent, info);
                                operateIndex++;
                            }
                        }
                    }

                    // After the users are written, the device status is read into the stored
                    // device before the connection closes.
                    Att.Utils.Convert(Device.OperateDevice.Status, Device.Operate.GetStatusO());
                    Device.Operate.CloseDevice();
                }
                // e.Result is replaced for each device, so the completion handler sees the last
                // device's online flag.
                asyResult.IsOnline = isOnline;
                e.Result = asyResult;
            }
        }

        private void uploadWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Shows the percentage and message sent by the upload worker.
            operateToolStripProgressBar.Value = e.ProgressPercentage;
            infoToolStripStatusLabel.Text = e.UserState.ToString();
        }

        private void uploadWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            DeviceOperateResult result = (DeviceOperateResult)e.Result;
            List<DorroFen.Enroll> successOperateEnroll = (List<DorroFen.Enroll>)result.InnerData;
            // Only a single-device run updates CurrentDevice's online flag; a batch run leaves the
            // flags alone. The panel is enabled again either way.
            if (!BatchDeviceOperate)
                CurrentDevice.IsOnline = result.IsOnline;
            OperateCompleted();
        }


        private void DeviceOperateWorker_ProressChanged(object sender, ProgressChangedEventArgs e)
        {
            workingImageToolStripSplitButton.Visible = true;
            operateToolStripProgressBar.Value = e.ProgressPercentage;
            infoToolStripStatusLabel.Text = e.UserState.ToString();
        }
        private void DeviceOperateWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Takes a boolean result: it colours the status, sets the current device's online
            // flag, resets the status strip, reloads the device's users and refreshes the operate
            // list.
            bool flag = Convert.ToBoolean(e.Result);
            infoToolStripStatusLabel.BackColor = flag ? Color.Transparent : Color.Yellow;
            CurrentDevice.IsOnline = flag;
            OperateCompleted();
            ShowDeviceUsers();
            RefreshShowOperateUsers();
        }

        private void addSysUserButton_Click(object sender, EventArgs e)
        {
            // Download works only on the single-device tab, with a current device marked online
            // and a non-empty operate list.
            if (deviceListTabControl.SelectedTab == singleDeviceTabPage)
            {
                if (CurrentDevice != null)
                {
                    if (CurrentDevice.IsOnline)
                    {
                        if (OperateStart())
                            if (!getEnrollWorker.IsBusy)
                                getEnrollWorker.RunWorkerAsync();
                    }
                }
            }
        }

        /// <summary>
        /// Reads from Device.Operate each enroll that DeviceEnrolls lists for an operate-list user,
        /// saves it in the system, then saves the user's info from the first returned enroll. Users
        /// with no entry in DeviceEnrolls are passed over, so that list must have been read by
        /// ShowDeviceUsers for the same device.
        /// </summary>
        private void getEnrollWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            Att.Utils.SetCurrentUICulture();
            DeviceOperateResult asyResult = new DeviceOperateResult();
            List<DorroFen.Enroll> connEnrolls = new List<DorroFen.Enroll>();
            bool isOnline = Device.Operate.OpenDevice();
            bool supportIC = DorroFen.Device.SupportICCard(Device.Operate);
            string info = string.Empty;
            int deviceDN = Device.Operate.DN;
            int total = 0;
            if (isOnline == true)
            {
                CurrentDevice.IsBusy = true;
                total = showOperateUser.Users.Count;
                int index = 1;
                foreach (var item in showOperateUser.Users)
                {
                    foreach (var enroll in DeviceEnrolls)
                    {
                        if (enroll.DIN == item.DIN)
                        {
                            bool flag = false;
                            try
                            {
                                // Each enroll gets up to two attempts.
                                int certeTimes = 2;
                                List<DorroFen.Enroll> enrolls = new List<DorroFen.Enroll>();
                                enrolls.Add(enroll);
                                while (!flag&&certeTimes>0)
                                {
                                    certeTimes--;
                                    flag = Device.Operate.GetEnrollO(ref enrolls);
                                }
                                if (flag)
                                {
                                    // Every returned enroll is converted and saved, with one
                                    // progress message each: password for 10, card with its
                                    // password field for 11, fingerprint otherwise.
                                    foreach (var ere in enrolls)
                                    {
                                        LORVIRO.Entity.Enroll iniEnroll = new LORVIRO.Entity.Enroll();
                                        Att.Utils.Convert(iniEnroll, ere, supportIC);
                                        iniEnroll.Save();
                                        ulong din = iniEnroll.DIN;
                                        int backupNumber = iniEnroll.BackupNumber;
                                        string password = iniEnroll.Password;
                                        if (backupNumber == 10)
                                        {
                                            info = string.Format(LORVIRO.Res.Messages.SavedPasswordEnroll, deviceDN, din);
                                        }
                                        else if (backupNumber == 11)
                                        {
                                            info = string.Format(LORVIRO.Res.Messages.SavedCardEnroll, deviceDN, din, password);
                                        }
                                        else
                                        {
                                            info = string.Format(LORVIRO.Res.Messages.SavedFingerprintEnroll, deviceDN, din, backupNumber);
                                        }
                                        // index advances once per fetched device enroll, not per
                                        // user, so a user with three enrolls moves it three steps.
                                        // With 2 users it can reach 4, giving 200, which is held
                                        // at 100.
                                        int operatePrecent = (int)((float)index / (float)total * 100);
                                        if (operatePrecent > 100)
                                            operatePrecent = 100;
                                        getEnrollWorker.ReportProgress(operatePrecent, info);
                                    }
                                    Att.Utils.SaveUserInfo(enrolls[0]);
                                    index++;

                                }
                                else
                                {
                                    info = string.Format(LORVIRO.Res.Messages.SavedFingerprintEnroll, deviceDN, item.DIN, LORVIRO.Res.Messages.OperateFailure);
                                }
                            }
                            catch (Exception ex)
                            {
                                // An exception is shown, and the loop continues with the next
                                // enroll.
                                Att.Utils.ShowMessage(ex.Message, MessageBoxIcon.Error);
                                flag = false;
                            }
                        }
                    }
                }
                // The connection is closed only when the open succeeded, and the device is then
                // marked online.
                Device.Operate.CloseDevice();
                CurrentDevice.IsOnline = true;
            }
            // The completion handler takes IsOnline from this result.
            asyResult.IsOnline = isOnline;
            asyResult.TotalCount = total;
            asyResult.InnerData = connEnrolls;
            e.Result = asyResult;
        }

        private void getEnrollWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            operateToolStripProgressBar.Value = e.ProgressPercentage;
            infoToolStripStatusLabel.Text = e.UserState.ToString();
        }

        private void getEnrollWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            DeviceOperateResult result = (DeviceOperateResult)e.Result;
            // The device's online flag is updated, then the operate list is rebuilt so its rows
            // show the new state.
            CurrentDevice.IsOnline = result.IsOnline;
            RefreshShowOperateUsers();
            OperateCompleted();
        }

        private void RefreshShowOperateUsers()
        {
            // The list returned by Att.Utils.GetCopyUsers is marked with LastUpdatedUID 3 and
            // assigned after the control is cleared, so the control rebinds with those entries.
            List<User> refreshUsers = Att.Utils.GetCopyUsers(showOperateUser.Users);
            showOperateUser.ClearShowUsers();
            foreach (User item in refreshUsers)
                item.LastUpdatedUID = 3;
            showOperateUser.Users = refreshUsers;
        }


        private void deleteDeviceUserButton_Click(object sender, EventArgs e)
        {
            // Mirrors the upload click. Here IsBusy is tested before OperateStart, so the panel is
            // disabled only when the worker is actually started.
            BatchDeviceOperate = false;
            if (deviceListTabControl.SelectedTab == singleDeviceTabPage)
            {
                if (CurrentDevice != null)
                    if (CurrentDevice.IsOnline)
                    {
                        DialogResult result = Att.Utils.ShowMessage(string.Format(LORVIRO.Res.Messages.DeleteUserEnrolls, LORVIRO.Res.Labels.SelectedUsers), MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                        if (result == DialogResult.OK)
                        {
                            // The worker and its three handlers are created on first use and kept.
                            if (DeleteDeviceEnrollBackgroundWorker == null)
                            {
                                DeleteDeviceEnrollBackgroundWorker = new BackgroundWorker();
                                DeleteDeviceEnrollBackgroundWorker.WorkerReportsProgress = true;
                                DeleteDeviceEnrollBackgroundWorker.DoWork += DeleteDeviceEnrollBackgroundWorker_DoWork;
                                DeleteDeviceEnrollBackgroundWorker.ProgressChanged += DeleteDeviceEnrollBackgroundWorker_ProgressChanged;
                                DeleteDeviceEnrollBackgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(DeleteDeviceEnrollBackgroundWorker_RunWorkerCompleted);
                            }
                            if (!DeleteDeviceEnrollBackgroundWorker.IsBusy && OperateStart())
                            {
                                DeleteDeviceEnrollBackgroundWorker.RunWorkerAsync();
                            }
                        }
                    }
            }
            else if (deviceListTabControl.SelectedTab == multiSelectDeviceTabPage)
            {
                BatchDeviceOperate = true;
                // Batch deletion uses the devices checked now, whether or not they are marked
                // online.
                OperateDevices = GetCheckedDevices();
                if (OperateDevices.Count > 0)
                {
                    DialogResult result = Att.Utils.ShowMessage(string.Format(LORVIRO.Res.Messages.DeleteUserEnrolls, LORVIRO.Res.Labels.SelectedUsers), MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                    if (result == DialogResult.OK)
                    {
                        if (DeleteDeviceEnrollBackgroundWorker == null)
                        {
                            DeleteDeviceEnrollBackgroundWorker = new BackgroundWorker();
                            DeleteDeviceEnrollBackgroundWorker.WorkerReportsProgress = true;
                            DeleteDeviceEnrollBackgroundWorker.DoWork += DeleteDeviceEnrollBackgroundWorker_DoWork;
                            DeleteDeviceEnrollBackgroundWorker.ProgressChanged += DeleteDeviceEnrollBackgroundWorker_ProgressChanged;
                            DeleteDeviceEnrollBackgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(DeleteDeviceEnrollBackgroundWorker_RunWorkerCompleted);
                        }
                        if (!DeleteDeviceEnrollBackgroundWorker.IsBusy && OperateStart())
                        {
                            DeleteDeviceEnrollBackgroundWorker.RunWorkerAsync();
                        }
                    }
                }
            }
        }

        private void DeleteDeviceEnrollBackgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Shows the delete worker's percentage and message.
            operateToolStripProgressBar.Value = e.ProgressPercentage;
            infoToolStripStatusLabel.Text = e.UserState.ToString();
        }

        /// <summary>
        /// Deletes every enroll of each operate-list DIN from each device. Without batch mode this
        /// covers CurrentDevice when online and in the DN range; with it, every checked device, online or
        /// not.
        /// </summary>
        private void DeleteDeviceEnrollBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            Att.Utils.SetCurrentUICulture();
            int standByDevice = Device.StandByDeviceCount;
            string info = string.Empty;
            int operateIndex = 0;
            List<Device> devices = new List<Device> { CurrentDevice };
            if (BatchDeviceOperate)
                devices = OperateDevices;
            foreach (Device device in devices)
            {
                var operableDevices = Guider.GetOperableDevices();
                int deviceDN = device.DN;
                if (deviceDN < Guider.OperableDeviceStartDN ||
                    deviceDN > Guider.OperableDeviceEndDN)
                {
                    continue;
                }
                if (!(device.IsOnline || BatchDeviceOperate))
                {
                    continue;
                }
                Device.SetOperateDevice(device);
                bool isOnline = Device.Operate.OpenDevice();
                bool supportIC = DorroFen.Device.SupportICCard(Device.Operate);
                deviceDN = CurrentDevice.DN;
                if (isOnline == true)
                {
                    CurrentDevice.IsBusy = true;
                    bool result = false;
                    // The user count is the denominator, and indexUser advances only on a
                    // successful delete, so the bar tracks successes: with 5 users and 4 deletions
                    // done, the last report is 80.
                    operateIndex = showOperateUser.Users.Count;
                    int indexUser = 1;
                    foreach (var item in showOperateUser.Users)
                    {
                        DorroFen.Enroll delEnroll = new DorroFen.Enroll();
                        delEnroll.DIN = item.DIN;
                        // Only the DIN is filled in the enroll passed to DelEnroll.
                        result = Device.Operate.DelEnroll(delEnroll, true);
                        if (result == true)
                        {
                            int operatePrecent = (int)((float)indexUser / (float)operateIndex * 100);
                            info = string.Format(LORVIRO.Res.Messages.DeleteUserEnroll, device.DN, item.DIN);
                            if (operatePrecent > 100)
                                operatePrecent = 100;
                            DeleteDeviceEnrollBackgroundWorker.ReportProgress(operatePrecent, info);
                            indexUser++;
                        }
                    }
                }
                // For each device not skipped, the connection is closed and the current device
                // marked online, whether or not the open succeeded.
                Device.Operate.CloseDevice();
                CurrentDevice.IsOnline = true;
            }
        }

        private void DeleteDeviceEnrollBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Only resets the status strip; the device list is not reloaded.
            OperateCompleted();
        }

        /// <summary>
        /// 离职
        /// </summary>
        private void DelEnrollSync()
        {
            // Runs on the UI thread and returns only when finished. It covers every device in
            // Device.Devices that is in the DN range and marked online, regardless of the tab or
            // the checked devices, and deletes each operate-list user's enrolls by DIN. Nothing
            // happens when the operate list is empty.
            int operateIndex = 0;
            operateIndex = showOperateUser.Users.Count;
            if (operateIndex > 0)
            {
                foreach (Device device in Device.Devices)
                {
                    int deviceDN = device.DN;
                    if (deviceDN < Guider.OperableDeviceStartDN ||
                        deviceDN > Guider.OperableDeviceEndDN)
                    {
                        continue;
                    }
                    // Offline devices are skipped; the braces below are a plain block.
                    if (!device.IsOnline)
                        continue;
                    {
                        Device.SetOperateDevice(device);
                        bool isOnline = Device.Operate.OpenDevice();
                        bool supportIC = DorroFen.Device.SupportICCard(Device.Operate);
                        deviceDN = CurrentDevice.DN;
                        if (isOnline == true)
                        {
                            CurrentDevice.IsBusy = true;
                            bool result = false;
                            foreach (var item in showOperateUser.Users)
                            {
                                DorroFen.Enroll delEnroll = new DorroFen.Enroll();
                                delEnroll.DIN = item.DIN;
                                result = Device.Operate.DelEnroll(delEnroll, true);

                                if (result == true)
                                {
                                    // The label text is replaced after each successful deletion,
                                    // so only the last one remains.
                                    infoToolStripStatusLabel.Text = string.Format(LORVIRO.Res.Messages.DeleteUserEnroll, device.DN, item.DIN);
                                }
                            }
                            Device.Operate.CloseDevice();
                            CurrentDevice.IsOnline = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 操作完成
        /// </summary>
        private void OperateCompleted()
        {
            // Counterpart of OperateStart, called by the upload, download and delete completions
            // and by ShowDeviceUsers.
            infoToolStripStatusLabel.Text = LORVIRO.Res.Messages.OperateCompleted;
            operateToolStripProgressBar.Visible = false;
            workingImageToolStripSplitButton.Visible = false;
            tableLayoutPanel1.Enabled = true;
        }

        /// <summary>
        /// 操作开始
        /// </summary>
        /// <returns></returns>
        private bool OperateStart()
        {
            // Returns whether the operate list has users, and only then disables the panel and
            // shows the bar. A caller that gets true must later call OperateCompleted; false
            // leaves the form unchanged.
            if (showOperateUser.Users.Count > 0)
            {
                tableLayoutPanel1.Enabled = false;
                operateToolStripProgressBar.Visible = true;
            }
            return showOperateUser.Users.Count > 0;
        }

        private void deleteSysUserButton_Click(object sender, EventArgs e)
        {
            // Needs a non-empty operate list. Device deletion runs only when confirmed, but the
            // lock-out loop below runs whether or not it was.
            if (OperateStart())
            {
                DialogResult result = Att.Utils.ShowMessage(LORVIRO.Res.Messages.DeleteEnroll, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                if (result == DialogResult.OK)
                {
                    DelEnrollSync();
                }
                // Each user except the -65535 placeholders is locked out, stamped with the
                // operator's UID, has Comment cleared, is marked not new and is saved. The operate
                // list is then emptied.
                for (int i = 0; i < showOperateUser.Users.Count; i++)
                {
                    User user = showOperateUser.Users[i];
                    if (user.UID != -65535)//不为未知人员
                    {
                        user.IsLockedOut = true;
                        user.LastUpdatedUID = Guider.Operator.UID;
                        user.Comment = string.Empty;
                        user.IsNew = false;
                        user.Save();
                    }
                }
                OperateCompleted();
                showOperateUser.ClearShowUsers();
            }
        }

        private void selectDeviceUserButton_MouseEnter(object sender, EventArgs e)
        {
            // The control's Tag must hold a number: 0 to 7 pick a help message, and any other
            // number picks the general help. The label turns sky blue; leaving the control only
            // clears the text.
            int type = int.Parse((sender as Control).Tag.ToString());
            string toolInf = string.Empty;
            switch (type)
            {
                case 0:
                    toolInf = Messages.SelectDeviceUser;
                    break;
                case 1:
                    toolInf = Messages.SelectAllDeviceUser;
                    break;
                case 2:
                    toolInf = Messages.UpToDevice;
                    break;
                case 3:
                    toolInf = Messages.DeleteFormDevice;
                    break;
                case 4:
                    toolInf = Messages.DownToSystem;
                    break;
                case 5:
                    toolInf = Messages.DimissionUsers;
                    break;
                case 6:
                    toolInf = Messages.SelectSysUser;
                    break;
                case 7:
                    toolInf = Messages.SelectAllSysUser;
                    break;
                default:
                    toolInf = Messages.HelpTips;
                    break;
            }
            infoToolStripStatusLabel.BackColor = Color.SkyBlue;
            infoToolStripStatusLabel.Text = toolInf;
        }

        private void selectDeviceUserButton_MouseLeave(object sender, EventArgs e)
        {
            infoToolStripStatusLabel.Text = string.Empty;
        }

        private void previousToolStripButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void deviceManagerToolStripButton_Click(object sender, EventArgs e)
        {
            // This form hides while DeviceForm runs as a modal dialog owned by it; nothing here
            // shows it again.
            DeviceForm devices = new DeviceForm();
            devices.Owner = this;
            Hide();
            devices.ShowDialog();
        }

        private void deviceQueryToolStripSplitButton_ButtonClick(object sender, EventArgs e)
        {
            ToolStripSplitButton sb = sender as ToolStripSplitButton;
            // The tag and icon flip on each click, but the search below runs either way.
            if (sb.Tag.ToString() == "Cancel")
            {
                sb.Tag = "Search";
                sb.Image = Images.Search_16;
            }
            else
            {
                sb.Tag = "Cancel";
                sb.Image = Images.Cancel_16_2;
            }

            List<Device> devices = new List<Device>();

            string text = queryDeviceToolStripTextBox.Text;
            try
            {
                // Text that parses as an integer matches any device whose DN contains it as a
                // substring: 1 matches 1, 10 and 21. Any other text, empty included, fails the
                // parse and is logged, then matches place names that contain it, collecting only
                // devices in the operable range. Empty text matches every place.
                int dn = int.Parse(text);
                foreach (var item in Device.Devices)
                {
                    if (item.DN.ToString().Contains(text))
                    {
                        devices.Add(item);
                    }
                }
            }
            catch (Exception ex)
            {
                Att.Utils.ExceptionManage(ex);
                foreach (var place in Place.Places)
                {
                    if (place.Name.Contains(text))
                    {
                        foreach (var d in Device.Devices)
                        {
                            int deviceDN = d.DN;
                            if (deviceDN < Guider.OperableDeviceStartDN ||
                                deviceDN > Guider.OperableDeviceEndDN)
                            {
                                continue;
                            }
                            if (d.PlaceId == place.ID)
                            {
                                devices.Add(d);
                            }
                        }
                    }
                }
            }

            // The tree shows the matches within the DN range. The first match becomes current, is
            // connected if offline and has its users loaded.
            BindDevices(devices);
            if (devices.Count > 0)
            {
                CurrentDevice = devices[0];
                Device.SetOperateDevice(CurrentDevice);
                ConnectDevice();
                ShowDeviceUsers();
            }
        }

        private void queryDeviceToolStripTextBox_TextChanged(object sender, EventArgs e)
        {
            // Emptying this search box resets deptQueryToolStripSplitButton, the department search
            // button.
            ToolStripTextBox tb = sender as ToolStripTextBox;
            if (tb.Text == string.Empty)
            {
                deptQueryToolStripSplitButton.Tag = "Search";
                deptQueryToolStripSplitButton.Image = Images.Search_16;
            }
        }

        private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Both device lists are rebuilt from Guider.GetOperableDevices, the same list
            // GetCheckedDevices indexes, and the operate list is emptied.
            CurrentDevice.Delete();
            BindDevices(Guider.GetOperableDevices());
            BindDeviceCheckedListBox(Guider.GetOperableDevices());
            showOperateUser.ClearShowUsers();
        }

        private void selectToolStripButton_Click(object sender, EventArgs e)
        {
            // Flips the tag between unCheck and check. refreshWorker_DoWork refreshes only the
            // current device under unCheck, and every device in range under check.
            bool flag = selectToolStripButton.Tag.ToString() == "unCheck";
            selectToolStripButton.Image = flag ? LORVIRO.Res.Images.CheckBox_checked : LORVIRO.Res.Images.CheckBox_unchecked;
            selectToolStripButton.Tag = flag ? "check" : "unCheck";
        }

        /// <summary>
        /// 刷新所有设备属性
        /// </summary>
        private void DeviceRefresh()
        {
            // Starts a refresh only when none is running. OperateStart's result is not checked, so
            // the refresh runs even with an empty operate list.
            if (!refreshWorker.IsBusy)
            {
                OperateStart();
                refreshWorker.RunWorkerAsync();
            }
        }

        private void refreshWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            Att.Utils.SetCurrentUICulture();
            lock (LockSafe)
            {
                // LockSafe is held for the whole refresh.
                CurrentDevice.IsBusy = true;
                if (selectToolStripButton.Tag.ToString() == "unCheck")
                {
                    // Current-device mode makes up to two attempts. A successful open reads the
                    // product code into Model and the status into the stored device, closes, and
                    // ends with Result true.
                    int certeTimes = 2;
                    while (certeTimes > 0)
                    {
                        certeTimes--;
                        e.Result = false;
                        if (Device.Operate.OpenDevice())
                        {
                            string strModel = string.Empty;
                            e.Result = Device.Operate.GetProductCode(ref strModel, true);
                            Device.OperateDevice.Model = strModel;
                            DorroFen.Status status = Device.Operate.GetStatusO();
                            Att.Utils.Convert(Device.OperateDevice.Status, status);
                            Device.Operate.CloseDevice();
                            e.Result = true;
                            break;
                        }
                    }
                }
                else
                {
                    // All-device mode sorts Device.Devices in place, then makes each device in the
                    // DN range the current and operate device in turn. Each gets a single attempt,
                    // with 200 ms between devices, and afterwards CurrentDevice is the last device
                    // handled.
                    float totalDevices = Device.Devices.Count;
                    int handledDevices = 0;
                    Device.Devices.Sort();
                    foreach (var result in Device.Devices)
                    {
                        int deviceDN = result.DN;
                        if (deviceDN < Guider.OperableDeviceStartDN ||
                            deviceDN > Guider.OperableDeviceEndDN)
                        {
                            continue;
                        }
                        CurrentDevice = result;
                        CurrentDevice.IsBusy = true;
                        handledDevices++;
                        Device.SetOperateDevice(result);

                        e.Result = false;
                        if (Device.Operate.OpenDevice())
                        {
                            string strModel = string.Empty;
                            e.Result = Device.Operate.GetProductCode(ref strModel, true);
                            Device.OperateDevice.Model = strModel;
                            DorroFen.Status status = Device.Operate.GetStatusO();
                            Att.Utils.Convert(Device.OperateDevice.Status, status);
                            Device.Operate.CloseDevice();
                            e.Result = true;
                        }
                        int progress = (int)(handledDevices / totalDevices) * 100;
                        if (progress > 100)
                            progress = 100;
                        // The result travels as its text, "True" or "False", and
                        // refreshWorker_ProgressChanged parses it back.
                        refreshWorker.ReportProgress(progress, e.Result.ToString());
                        System.Threading.Thread.Sleep(200);
                    }
                }
            }
        }

        private void refreshWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // In all-device mode each report calls OperateCompleted, so the panel is enabled again
            // after the first device.
            bool flag = bool.Parse(e.UserState.ToString());
            OperateCompleted();
        }

        private void refreshWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (selectToolStripButton.Tag.ToString() == "unCheck")
            {
                bool flag = Convert.ToBoolean(e.Result);
            }
        }

        private void dmsRefreshToolStripButton_Click(object sender, EventArgs e)
        {
        }

        private void selectAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Checks every entry.
            for (int i = 0; i < deviceCheckedListBox.Items.Count; i++)
            {
                deviceCheckedListBox.SetItemChecked(i, true);
            }
        }

        private void selectInvertToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Inverts each entry's check state.
            for (int i = 0; i < deviceCheckedListBox.Items.Count; i++)
            {
                bool flag = !deviceCheckedListBox.GetItemChecked(i);
                deviceCheckedListBox.SetItemChecked(i, flag);
            }
        }

        private void deviceListTabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Download handles only the single-device tab, so its button is disabled on the
            // multi-select tab.
            if (deviceListTabControl.SelectedTab == singleDeviceTabPage)
                addSysUserButton.Enabled = true;
            else if (deviceListTabControl.SelectedTab == multiSelectDeviceTabPage)
                addSysUserButton.Enabled = false;
        }
    }
}
