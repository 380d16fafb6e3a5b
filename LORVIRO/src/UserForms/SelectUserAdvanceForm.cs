/*
 * Runs a two-stage picker: departments are chosen first, then users. Departments move from a left
 * tree of operable departments into a right tree, which also shows the ancestors needed to place
 * them. The users of picked departments fill a candidate list, and users move from there to a
 * selected list by button, double-click or drag. ContainDepts, SelectedDepts and the scratch list
 * QueryChildDepts are shared by all handlers, and every change ends by rebinding the affected tree
 * or list. The public SelectedUsers field holds the outcome and is emptied on close unless Apply
 * was pressed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using LORVIRO.Att;
using LORVIRO.Entity;
using System.Drawing;
using LORVIRO.Controls;

namespace LORVIRO.UserForms
{
    public partial class SelectUserAdvanceForm : BaseForm
    {
        /// <summary>
        /// Outcome read by the caller. It is refreshed after every user move and reset to an empty
        /// list in FormClosing unless the form was closed through Apply.
        /// </summary>
        public List<User> SelectedUsers = new List<User>();
        /// <summary>
        /// Set only by the Apply button, just before Close, so FormClosing can tell Apply apart
        /// from Return or the window's close box.
        /// </summary>
        private bool Apply = false;
        /// <summary>
        /// Departments the right tree shows: the chosen ones, their descendants and the ancestors
        /// needed to place them in the hierarchy.
        /// </summary>
        private List<Dept> ContainDepts = new List<Dept>();
        /// <summary>
        /// Departments counted as chosen. Nodes for these get the check image, and the nodes below
        /// them get the child image.
        /// </summary>
        private List<Dept> SelectedDepts = new List<Dept>();
        /// <summary>
        /// Output list that GetChildDepts appends to. Every caller clears it first and must finish
        /// reading it before the next call.
        /// </summary>
        private List<Dept> QueryChildDepts = new List<Dept>();
        private List<Dept> _operateDepts;
        public List<Dept> OperateDepts
        {
            get
            {
                if (_operateDepts == null)
                    _operateDepts = new List<Dept>();
                // Built lazily and rebuilt whenever the list is empty. The administrator gets all
                // of Dept.Depts; any other operator gets only Guider.OperableDepts.
                if (_operateDepts.Count == 0)
                {
                    List<Dept> depts = new List<Dept>();
                    depts = Dept.Depts;
                    if (Guider.Operator != User.Administrator)
                        depts = Guider.OperableDepts;
                    // Copying through an array gives the form its own list, so additions or
                    // removals here leave the source list unchanged.
                    Dept[] dpts = new Dept[depts.Count];
                    depts.CopyTo(dpts);
                    _operateDepts.AddRange(dpts);
                }
                return _operateDepts;
            }
        }

        public SelectUserAdvanceForm()
        {
            // Controls must exist before the left tree is bound and events are attached. Translate
            // then replaces the designer's fixed captions with resource strings.
            InitializeComponent();
            BindAllDeptsView();
            BindEvent();
            Translate();
        }

        /// <summary>
        /// Toggles the clicked search-field item, so several may be checked at once. QueryUsers
        /// reads the left box's name, PIN and DIN items in that order and uses the first checked
        /// one.
        /// </summary>
        private void ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            bool state = (sender as ToolStripMenuItem).Checked;
            (sender as ToolStripMenuItem).Checked = !state;
        }

        protected override void Translate()
        {
            userNameToolStripMenuItem.Text = LORVIRO.Res.Labels.Username;
            userPinToolStripMenuItem.Text = LORVIRO.Res.Labels.PIN;
            userDinToolStripMenuItem.Text = LORVIRO.Res.Labels.DIN;
            deptQueryToolStripSplitButton.Text =LORVIRO.Res.Labels.Query;
            queryTextToolStripTextBox.ToolTipText = LORVIRO.Res.Messages.TypeTextForQuery;

            selectNameToolStripMenuItem.Text = LORVIRO.Res.Labels.Username;
            selectPinTtoolStripMenuItem.Text = LORVIRO.Res.Labels.PIN;
            selectDinToolStripMenuItem.Text = LORVIRO.Res.Labels.DIN;
            selectedDeptQueryToolStripSplitButton.Text = LORVIRO.Res.Labels.Query;
            selectedDeptQueryToolStripSplitButton.ToolTipText = LORVIRO.Res.Messages.TypeTextForQuery;

            selectedDeptLabel.Text = LORVIRO.Res.Labels.SelectedDepts;
            deptLabel.Text = LORVIRO.Res.Labels.CandidateDepts;
            deptUserLabel.Text = LORVIRO.Res.Labels.CandidateUsers;
            selectedLabel.Text = LORVIRO.Res.Labels.SelectedUsers;
            deptGroupBox.Text = LORVIRO.Res.Labels.Dept;
            userGroupBox.Text = LORVIRO.Res.Labels.User;
            this.Text = LORVIRO.Res.Labels.AdvancedOption;
            returnToolStripButton.Text = LORVIRO.Res.Labels.Return;
            applyToolStripButton.Text = LORVIRO.Res.Labels.Apply;
        }
        /// <summary>
        /// 绑定事件
        /// </summary>
        private void BindEvent()
        {
            // Double-clicking either list moves its highlighted users to the other list. A drop
            // onto a list moves the highlighted users of the opposite list, so a drag from one
            // side to the other ends in the same move.
            showSelectedUserAll.ListViewDoubleClick += new EventHandler(selectUserButton_Click);
            showSelectedUserSelect.ListViewDoubleClick += new EventHandler(delectUserButton_Click);
            showSelectedUserAll.ListViewDragDrop += new EventHandler(delectUserButton_Click);
            showSelectedUserSelect.ListViewDragDrop += new EventHandler(selectUserButton_Click);
        }

        private void BindAllDeptsView()
        {
            this.BindDeptTree(this.deptTreeView, OperateDepts);
        }
        /// <summary>
        /// 绑定部门树
        /// </summary>
        /// <param name="tree">要绑定的树</param>
        /// <param name="depts">要绑定的部门</param>
        private void BindDeptTree(TreeView tree, List<Dept> depts)
        {
            // Clears the tree, then binds inside BeginUpdate/EndUpdate so it repaints once rather
            // than once per node. ExpandAll then shows the whole hierarchy.
            tree.Nodes.Clear();
            tree.BeginUpdate();
            Att.Utils.BindDeptNode(tree.Nodes, depts, string.Empty, false);
            tree.EndUpdate();
            tree.ExpandAll();
            // Only the right tree carries the check and child images, which depend on
            // SelectedDepts.
            if (tree.Name == selectedTreeView.Name)
                SetTreeViewNodeImage(tree.Nodes);
        }
        /// <summary>
        /// 按部门查询
        /// </summary>
        private void selectDeptButton_Click(object sender, EventArgs e)
        {
            // Moves the department highlighted in the left tree to the right side together with
            // its descendants.
            if (deptTreeView.SelectedNode != null)
            {
                Dept dept = Dept.GetDept(deptTreeView.SelectedNode.Name);
                if (dept == null)
                    return;
                // Nothing to do when the department is already chosen or its direct parent is,
                // since choosing a parent has already pulled in all its descendants.
                if (SelectedDepts.Contains(dept) || SelectedDepts.Contains(Dept.GetDept(dept.ParentId)))
                    return;
                if (!SelectedDepts.Contains(dept))
                {
                    SelectedDepts.Add(dept);
                    //获取选中部门的所有父部门
                    List<Dept> queryParentDepts = GetParentDepts(OperateDepts, dept);
                    QueryChildDepts.Clear();
                    GetChildDepts(OperateDepts, dept);
                    //所有子部门
                    List<Dept> queryChildDepts = QueryChildDepts;
                    foreach (Dept childItem in QueryChildDepts)
                    {
                        if (!SelectedDepts.Contains(childItem))
                            SelectedDepts.Add(childItem);
                    }

                    // For A > B > C, choosing B gives ancestors [B, A] and children [C].
                    // SelectedDepts gains B and C, and ContainDepts gains B, A and C. The right
                    // tree then shows A unmarked, B checked and C with the child image.
                    List<Dept> allQueryDepts = new List<Dept>();
                    allQueryDepts.AddRange(queryParentDepts);
                    allQueryDepts.AddRange(queryChildDepts);
                    //将需要显示的部门加入ContainDepts
                    foreach (Dept showDeptItem in allQueryDepts)
                    {
                        if (!ContainDepts.Contains(showDeptItem))
                            ContainDepts.Add(showDeptItem);
                    }
                    //绑定树
                    BindDeptTree(selectedTreeView, ContainDepts);
                    // Appends the chosen department's own users to the candidate list and rebinds
                    // it.
                    List<User> showUsers = showSelectedUserAll.Users;
                    showUsers.AddRange(dept.Users);
                    showSelectedUserAll.BindListView(showUsers);
                }
            }
        }
        /// <summary>
        /// 按部门删除
        /// </summary>
        private void deleteDeptButton_Click(object sender, EventArgs e)
        {
            // Removes the department highlighted in the right tree, with all its descendants, from
            // both ContainDepts and SelectedDepts. Ancestors that would be left without displayed
            // children are pruned first.
            if (selectedTreeView.SelectedNode != null)
            {
                Dept dept = Dept.GetDept(selectedTreeView.SelectedNode.Name);
                //删除无子部门的上级部门
                DeleteNoChilParentDepts(dept);
                QueryChildDepts.Clear();
                //获取所有子部门
                GetChildDepts(OperateDepts, dept);
                // result is the same list object as QueryChildDepts, so dept is appended to that
                // field as well.
                List<Dept> result = QueryChildDepts;
                result.Add(dept);
                Dept existDept = new Dept();
                // Matching goes through GetExistDept by ID, so entries are removed even when they
                // are different instances of the same department.
                foreach (Dept item in result)
                {
                    existDept = GetExistDept(item, ContainDepts);
                    //从显示的部门当中删除
                    if (existDept != null)
                        ContainDepts.Remove(existDept);
                    existDept = GetExistDept(item, SelectedDepts);
                    //从选择的部门当中删除
                    if (existDept != null)
                        SelectedDepts.Remove(existDept);
                }
                //重新绑定部门
                BindDeptTree(selectedTreeView, ContainDepts);
                //重新绑定人员
                List<User> showUsers = showSelectedUserAll.Users;
                // Candidate users of every removed department are dropped by DeptId before the
                // list is rebound.
                foreach (Dept childItem in result)
                {
                    showUsers.RemoveAll(user => user.DeptId == childItem.ID);
                }
                showSelectedUserAll.BindListView(showUsers);
            }
        }
        /// <summary>
        /// 判断部门是否存在
        /// </summary>
        private Dept GetExistDept(Dept dept, List<Dept> destDests)
        {
            // Linear search returning the first entry of destDests with the same ID as dept, or
            // null when none matches.
            Dept result = null;
            foreach (Dept item in destDests)
            {
                if (dept.ID == item.ID)
                {
                    result = item;
                    break;
                }
            }
            return result;
        }
        private void selectedTreeView_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            deleteDeptButton_Click(sender, e);
        }
        private void allDeptButton_Click(object sender, EventArgs e)
        {
            // Both lists become copies of all operable departments, so later removals do not touch
            // OperateDepts.
            ContainDepts = new List<Dept>(OperateDepts);
            SelectedDepts = new List<Dept>(OperateDepts);
            List<Dept> queryDepts = new List<Dept>();
            foreach (Dept item in ContainDepts)
            {
                // Only top-level departments, whose ParentId is null or empty, supply users. The
                // candidate list is replaced rather than appended to.
                if (item.ParentId == string.Empty || item.ParentId == null)
                {
                    queryDepts.Add(item);
                }
            }
            BindDeptTree(selectedTreeView, ContainDepts);
            List<User> showUsers = new List<User>();
            foreach (Dept item in queryDepts)
            {
                showUsers.AddRange(item.Users);
            }
            showSelectedUserAll.BindListView(showUsers);
        }

        private void clearDeptButton_Click(object sender, EventArgs e)
        {
            // Empties both department lists, the right tree and the candidate list. Users already
            // moved to the selected list stay there.
            ContainDepts.Clear();
            SelectedDepts.Clear();
            BindDeptTree(selectedTreeView, ContainDepts);
            List<User> showUsers = new List<User>();
            showSelectedUserAll.BindListView(showUsers);
        }

        private List<Dept> GetParentDepts(List<Dept> depts, Dept dept)
        {
            // Returns dept followed by its ancestors, found by matching ParentId against IDs in
            // depts and recursing upward; a blank ParentId ends the walk. For C under B under A it
            // returns [C, B, A]. The Contains check keeps an ancestor from being added twice.
            List<Dept> result = new List<Dept>();
            result.Add(dept);
            if (dept.ParentId.Trim() == "")
                return result;
            foreach (Dept item in depts)
            {
                if (item.ID == dept.ParentId)
                {
                    List<Dept> childItems = new List<Dept>();
                    childItems = GetParentDepts(depts, item);
                    foreach (Dept childItem in childItems)
                    {
                        if (!result.Contains(childItem))
                            result.Add(childItem);
                    }
                }
            }
            return result;
        }

        private void GetChildDepts(List<Dept> depts, Dept dept)
        {
            // Depth-first walk that appends every descendant of dept found in depts to
            // QueryChildDepts. A grandchild is appended before its parent, so for A > B > C a call
            // on A yields [C, B]. Recursion happens only for items whose Children count is above
            // zero.
            foreach (Dept item in depts)
            {
                if (item.ParentId == dept.ID)
                {
                    if (item.Children.Count > 0)
                        GetChildDepts(depts, item);
                    QueryChildDepts.Add(item);
                }
            }
        }
        private void deptTreeView_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            selectDeptButton_Click(sender, e);
        }

        /// <summary>
        /// 删除下级部门为空的部门
        /// </summary>
        private void DeleteNoChilParentDepts(Dept dept)
        {
            // result stays true when dept's parent in ContainDepts has no other displayed child,
            // meaning the parent would remain in the tree only to hold dept.
            bool result = true;
            Dept existDept = new Dept();
            foreach (Dept item in ContainDepts)
            {
                if (item.ID == dept.ParentId)
                {
                    existDept = item;
                    foreach (Dept childItem in ContainDepts)
                    {
                        if ((childItem.ParentId == item.ID) && (childItem.ID != dept.ID))
                        {
                            result = false;
                            break;
                        }
                    }
                    break;
                }
            }

            if (result)
            {
                Dept exist = GetExistDept(existDept, SelectedDepts);
                if (exist != null)
                {
                    // A lone parent that was itself chosen is removed only when no user in
                    // User.Users belongs to it. After removal the same check repeats one level up
                    // while the parent has a ParentId.
                    bool isUseTheDept = false;
                    foreach (User user in User.Users)
                    {
                        if (user.DeptId == existDept.ID)
                        {
                            isUseTheDept = true;
                            break;
                        }
                    }
                    if (!isUseTheDept)
                    {
                        exist = GetExistDept(existDept, ContainDepts);
                        if (exist != null)
                        {
                            ContainDepts.Remove(exist);
                            SelectedDepts.Remove(exist);
                        }
                        if (existDept.ParentId != string.Empty && existDept.ParentId != null)
                            DeleteNoChilParentDepts(existDept);
                    }
                }
                else
                {
                    // A lone parent shown only as a path is removed outright, and the check
                    // repeats one level up while it has a ParentId.
                    exist = GetExistDept(existDept, ContainDepts);
                    if (exist != null)
                        ContainDepts.Remove(exist);
                    if (existDept.ParentId != string.Empty && existDept.ParentId != null)
                        DeleteNoChilParentDepts(existDept);
                }
            }
        }
        /// <summary>
        /// 按部门查询
        /// </summary>
        private void queryTextChanged(object sender, EventArgs e)
        {
            // Shared TextChanged handler for both search boxes, told apart by Name. An empty box
            // switches its button to Search and rebinds the full list; typed text switches it to
            // Cancel and filters. On the right side an empty box shows ContainDepts, but a query
            // searches only SelectedDepts.
            List<Dept> queryDepts = this.OperateDepts;
            string query = (sender as ToolStripTextBox).Text.Trim();
            TreeView tree = deptTreeView;
            if ((sender as ToolStripTextBox).Text == string.Empty)
            {
                if ((sender as ToolStripTextBox).Name == queryTextToolStripTextBox.Name)
                {
                    deptQueryToolStripSplitButton.Tag = "Search";
                    deptQueryToolStripSplitButton.Image = LORVIRO.Res.Images.Search_16;
                }
                else
                {
                    tree = selectedTreeView;
                    queryDepts = ContainDepts;
                    selectedDeptQueryToolStripSplitButton.Tag = "Search";
                    selectedDeptQueryToolStripSplitButton.Image = LORVIRO.Res.Images.Search_16;
                }

            }
            else
            {
                if ((sender as ToolStripTextBox).Name == queryTextToolStripTextBox.Name)
                {
                    deptQueryToolStripSplitButton.Tag = "Cancel";
                    deptQueryToolStripSplitButton.Image = LORVIRO.Res.Images.Cancel_16_2;
                }
                else
                {
                    tree = selectedTreeView;
                    queryDepts = SelectedDepts;
                    selectedDeptQueryToolStripSplitButton.Tag = "Cancel";
                    selectedDeptQueryToolStripSplitButton.Image = LORVIRO.Res.Images.Cancel_16_2;
                }
            }
            BindQueryDepts(tree, queryDepts, query);
        }

        /// <summary>
        /// 根据选择的条件获取查询的部门
        /// </summary>
        private void deptQueryButtonClick(object sender, EventArgs e)
        {
            // The split button's Tag works as a toggle. With Cancel, the query is dropped, the
            // icon returns to Search and the matching box is cleared, which also raises
            // queryTextChanged. Otherwise the button turns into Cancel.
            string query = queryTextToolStripTextBox.Text.Trim();
            if ((sender as ToolStripSplitButton).Tag.ToString() == "Cancel")
            {
                query = string.Empty;
                (sender as ToolStripSplitButton).Tag = "Search";
                (sender as ToolStripSplitButton).Image = LORVIRO.Res.Images.Search_16;
                if ((sender as ToolStripSplitButton).Name == selectedDeptQueryToolStripSplitButton.Name)
                {
                    selectToolStripTextBox.Text = string.Empty;
                }
                else
                {
                    queryTextToolStripTextBox.Text = string.Empty;
                }
            }
            else
            {
                (sender as ToolStripSplitButton).Tag = "Cancel";
                (sender as ToolStripSplitButton).Image = LORVIRO.Res.Images.Cancel_16_2;
            }
            List<Dept> queryDepts = OperateDepts;
            TreeView tree = deptTreeView;
            // For the right button the query is re-read from its own box. The list searched is
            // SelectedDepts, or ContainDepts once the Tag has returned to Search.
            if ((sender as ToolStripSplitButton).Name == selectedDeptQueryToolStripSplitButton.Name)
            {
                query = selectToolStripTextBox.Text.Trim();
                queryDepts = SelectedDepts;
                if ((sender as ToolStripSplitButton).Tag.ToString() == "Search")
                {
                    queryDepts = ContainDepts;
                }
                tree = selectedTreeView;
            }
            BindQueryDepts(tree, queryDepts, query);
        }

        private void BindQueryDepts(TreeView tree, List<Dept> depts, string query)
        {
            // An empty query binds the given list unfiltered.
            if (string.IsNullOrEmpty(query))
            {
                BindDeptTree(tree, depts);
                return;
            }
            // Each department in depts holding a matched user is kept together with its ancestors
            // from OperateDepts and its descendants within depts, so matches appear in context.
            // Contains checks keep each department once.
            List<User> queryUsers = QueryUsers(query);
            List<Dept> queryedDepts = GetUsersDepts(depts, queryUsers);
            List<Dept> resultDepts = new List<Dept>();
            foreach (Dept item in queryedDepts)
            {
                if (!resultDepts.Contains(item))
                {
                    resultDepts.Add(item);
                    //获取查询到的部门的所有父部门
                    List<Dept> queryParentDepts = GetParentDepts(OperateDepts, item);
                    QueryChildDepts.Clear();
                    //获取查询到的部门的所有子部门
                    GetChildDepts(depts, item);
                    List<Dept> queryChildDepts = QueryChildDepts;
                    List<Dept> all = new List<Dept>();
                    all.AddRange(queryParentDepts);
                    all.AddRange(queryChildDepts);
                    //将查询到的部门加入resultDepts中
                    foreach (Dept item1 in all)
                        if (!resultDepts.Contains(item1))
                            resultDepts.Add(item1);
                }
            }
            BindDeptTree(tree, resultDepts);
        }
        /// <summary>
        /// 设置树的图片
        /// </summary>
        private void SetTreeViewNodeImage(TreeNodeCollection nodes)
        {
            Dept node = new Dept();
            //遍历所有节点,选中的节点加上√图片
            foreach (TreeNode itemNode in nodes)
            {
                // Children are visited before their parent, so when a chosen parent later gives
                // its subtree image 2, that overrides the check image a chosen child got earlier.
                // With B chosen and C under it also chosen, B ends with image 1 and C with image
                // 2.
                if (itemNode.Nodes.Count > 0)
                    SetTreeViewNodeImage(itemNode.Nodes);
                // The node Name is passed to Dept.GetDept, and the result is compared by ID with
                // each entry of SelectedDepts.
                node = Dept.GetDept(itemNode.Name);
                foreach (Dept dept in SelectedDepts)
                {
                    if (dept.ID == node.ID)
                    {
                        itemNode.ImageIndex = 1;
                        itemNode.SelectedImageIndex = 1;
                        if (itemNode.Nodes.Count > 0)
                            SetChildDeptNodeImage(itemNode.Nodes);
                    }
                }
            }
        }
        /// <summary>
        /// 设置子部门的图片
        /// </summary>
        private void SetChildDeptNodeImage(TreeNodeCollection nodes)
        {
            // Gives every node below a chosen department image 2, at any depth.
            foreach (TreeNode itemNode in nodes)
            {
                if (itemNode.Nodes.Count > 0)
                    SetChildDeptNodeImage(itemNode.Nodes);
                itemNode.ImageIndex = 2;
                itemNode.SelectedImageIndex = 2;
            }
        }
        /// <summary>
        /// 获取人员的所有部门信息
        /// </summary>
        private List<Dept> GetUsersDepts(List<Dept> operateDepts, List<User> users)
        {
            // Keeps each department of operateDepts once, in its original order, when at least one
            // of users has its ID as DeptId. The break stops the inner scan at the first match.
            List<Dept> depts = new List<Dept>();
            foreach (Dept item in operateDepts)
            {
                foreach (User userItem in users)
                {
                    if (userItem.DeptId == item.ID)
                    {
                        depts.Add(item);
                        break;
                    }
                }
            }
            return depts;
        }
        /// <summary>
        /// 获取查询到的人员
        /// </summary>
        private List<User> QueryUsers(string query)
        {
            List<User> Users = new List<User>();
            if (string.IsNullOrEmpty(query))
            {
                // Returns an empty list for an empty query without creating a QueryUser.
                return Users;
            }
            int idType = 0;//未输入汉字时的按类型查询依据：0. 全部类型，1. 姓名，2. 员工编号，3. 卡号。
            // Reads only the left box's menu items, and the first checked one wins.
            if (userNameToolStripMenuItem.Checked == true)
            {
                idType = 1;
            }
            else if (userPinToolStripMenuItem.Checked == true)
            {
                idType = 2;
            }
            else if (userDinToolStripMenuItem.Checked == true)
            {
                idType = 3;
            }
            QueryUser qUser = new QueryUser();
            string resultString = qUser.FormatQueryStrings(query);
            // A non-empty result from FormatQueryStrings is searched with WildcardQueryUser when
            // WildcardIndex has entries, and with PinYinyQueryUser otherwise. An empty result
            // sends the raw query and idType to NotPinYinyQueryUser. Either way the hits come from
            // FoundUsers.
            if (resultString != string.Empty)
            {
                if (qUser.WildcardIndex.Count != 0)
                {
                    qUser.WildcardQueryUser(qUser.WildcardIndex, resultString);
                }
                else
                {
                    qUser.PinYinyQueryUser(resultString);
                }
            }
            else
            {
                qUser.NotPinYinyQueryUser(query, idType);
            }
            Users = qUser.FoundUsers;
            return Users;
        }
        private void delectUserButton_Click(object sender, EventArgs e)
        {
            // Moves the users highlighted in the selected list back to the candidate list. It then
            // clears the highlight set, so a repeated event moves nothing.
            if (showSelectedUserSelect.SelectedUsers.Count > 0)
            {
                BindUsers(showSelectedUserSelect.SelectedUsers, false);
                showSelectedUserSelect.SelectedUsers.Clear();
            }
        }

        private void selectUserButton_Click(object sender, EventArgs e)
        {
            // Moves the users highlighted in the candidate list to the selected list, then clears
            // that highlight set.
            if (showSelectedUserAll.SelectedUsers.Count > 0)
            {
                BindUsers(showSelectedUserAll.SelectedUsers, true);
                showSelectedUserAll.SelectedUsers.Clear();
            }
        }

        private void allUserButton_Click(object sender, EventArgs e)
        {
            // Moves all candidate users to the selected side, with the selected list's current
            // users added to the batch before BindUsers. Nothing happens when the candidate list
            // is empty.
            if (showSelectedUserAll.Users.Count > 0)
            {
                List<User> users = showSelectedUserAll.Users;
                users.AddRange(showSelectedUserSelect.Users);
                BindUsers(users, true);
            }
        }

        private void clearUserButton_Click(object sender, EventArgs e)
        {
            // Moves every selected user back to the candidate side, with the candidate users added
            // to the batch before BindUsers. Nothing happens when the selected list is empty.
            if (showSelectedUserSelect.Users.Count > 0)
            {
                List<User> users = showSelectedUserSelect.Users;
                users.AddRange(showSelectedUserAll.Users);
                BindUsers(users, false);
            }
        }
        /// <summary>
        /// 删除重复用户
        /// </summary>
        /// <param name="sourceUsers">要比较的人员</param>
        /// <param name="destUsers">要删除重复人员的列表</param>
        private List<User> DeletSameUsers(List<User> sourceUsers, List<User> destUsers)
        {
            // Collects matches by UID first and removes them in a second loop, because removing
            // from destUsers while enumerating it would throw. destUsers itself is changed and
            // returned.
            List<User> sameUsers = new List<User>();
            foreach (User item1 in destUsers)
            {
                foreach (User item in sourceUsers)
                {
                    if (item1.UID == item.UID)
                    {
                        sameUsers.Add(item1);
                        break;
                    }
                }
            }
            foreach (User item in sameUsers)
            {
                destUsers.Remove(item);
            }
            return destUsers;
        }
        /// <summary>
        /// 绑定人员到对应的文本框
        /// </summary>
        /// <param name="operateUsers">要处理的人员</param>
        /// <param name="isSelectControl">要绑定的文本框</param>
        private void BindUsers(List<User> operateUsers, bool isSelectControl)
        {
            // Works on a separate list built through an array, so edits to the controls' lists
            // below cannot change the batch while it is being read.
            User[] us = new User[operateUsers.Count];
            List<User> users = new List<User>();
            operateUsers.CopyTo(us);
            users.AddRange(us);
            // true moves the batch to the selected list and removes users with the same UID from
            // the candidate list; false does the reverse.
            if (isSelectControl)
            {
                //把左边的用户放到右边
                List<User> usersSelect = showSelectedUserSelect.Users;
                usersSelect.AddRange(users);
                showSelectedUserSelect.BindListView(usersSelect);
                //重新绑定左边
                List<User> usersAll = showSelectedUserAll.Users;
                usersAll = DeletSameUsers(users, usersAll);
                showSelectedUserAll.BindListView(usersAll);
            }
            else
            {
                // 把右边的用户移到左边
                showSelectedUserAll.Users.AddRange(users);
                showSelectedUserAll.BindListView(showSelectedUserAll.Users);
                //重新绑定右边
                List<User> usersSelect = showSelectedUserSelect.Users;
                usersSelect = DeletSameUsers(users, usersSelect);
                showSelectedUserSelect.BindListView(usersSelect);
            }
            // Tracks the selected list after every move, so closing through Apply returns it.
            SelectedUsers = showSelectedUserSelect.Users;
        }

        private void returnToolStripButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void applyToolStripButton_Click(object sender, EventArgs e)
        {
            // The flag must be set before Close, because Close raises FormClosing, which reads it.
            Apply = true;
            Close();
        }
        private void SelectUserAdvanceForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing through Return or the close box discards any picked users.
            if (!Apply)
                SelectedUsers = new List<User>();
        }
    }
}
