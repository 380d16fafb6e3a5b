/*
 * Lets an operator assign roles, department access and a login password to the users picked in the
 * user selector, and lets them maintain the roles themselves together with each role's resources.
 * The constructor wires the command-strip and selector events, and the Load event fills the lists
 * and trees. On the role tab, selecting a role loads it into CurrentRole and checks its resources.
 * Add, Edit, Save, Cancel and Delete all act on CurrentRole and then rebind the lists. On the
 * authority tab, changing the user selection re-checks roles and departments, and Apply validates
 * the input before writing roles, departments and passwords for every selected user.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using LORVIRO.Entity;

namespace LORVIRO.SysForms
{
    public partial class OperateRightSettings : LORVIRO.Controls.BaseForm
    {
        /// <summary>
        /// Translate must run after InitializeComponent so the labelled controls exist; list and
        /// tree data is not bound here but later, from the Load handler.
        /// </summary>
        public OperateRightSettings()
        {
            this.InitializeComponent();
            this.Translate();
            BindEvent();
        }

        /// <summary>
        /// Replaces the designer's fixed captions with localized resource labels.
        /// </summary>
        protected override void Translate()
        {
            base.Translate();
            this.Text = Res.Labels.OperateRightSettingsTitle;
            this.applyButton.Text = Res.Labels.Apply;
            this.passwordLabel.Text = Res.Labels.Password;
            this.confirmPasswordLabel.Text = Res.Labels.ReenterPassword;
            this.roleNameLabel.Text = Res.Labels.Role;
            this.addRoleLinkLabel.Text = Res.Labels.NewRole;
            this.roleAssignLabel.Text = Res.Labels.AssignRoles;
            this.deptAssignLabel.Text = Res.Labels.AssignDepartments;
            this.resourceAssignLabel.Text = Res.Labels.AssignResources;
            this.roleSettingsTabPage.Text = LORVIRO.Res.Labels.RoleSettings;
            this.userRightTabPage.Text = LORVIRO.Res.Labels.AssignAuthority;
            this.previousToolStripButton.Text = LORVIRO.Res.Labels.Return;
            this.nextToolStripSplitButton.Text = LORVIRO.Res.Labels.Forward;
        }


        /// <summary>
        /// Set by BindRoleResources to an entry of Role.Roles, or by InitEditItems to a new Role;
        /// Save, Delete and Edit all act on whichever object it holds at that moment.
        /// </summary>
        private Role CurrentRole;

        #region 初始化页面方法
        /// <summary>
        /// BindRoleList comes last because it selects a role and checks that role's resources, so
        /// resourcesCheckedListBox must already be filled.
        /// </summary>
        private void InitUserControls()
        {
            this.cmdToolStrip.SetCommandState(LORVIRO.Controls.CmdToolStrip.CmdState.Normal);
            this.userSelector.CreateMainMenu();
            LORVIRO.Att.Utils.BindDeptTreeView(this.deptTreeView);
            LORVIRO.Att.Utils.BindResourcesList(this.resourcesCheckedListBox);
            BindRoleList();
        }

        private void BindEvent()
        {
            this.cmdToolStrip.AddCmd.Click += AddCmd_Click;
            this.cmdToolStrip.EditCmd.Click += EditCmd_Click;
            this.cmdToolStrip.CancelCmd.Click += CancelCmd_Click;
            this.cmdToolStrip.SaveCmd.Click += SaveCmd_Click;
            this.cmdToolStrip.DelCmd.Click += DelCmd_Click;
            this.userSelector.SelectedUserChanged += userSelector_UserChanged;

            this.deptTreeView.NodeMouseClick += deptTreeView_NodeMouseClick;
        }


        #endregion

        /// <summary>
        /// A left click pushes the node's check state down to all its children; when the node
        /// becomes checked, its ancestors are checked too, but unchecking never clears a parent.
        /// </summary>
        private void deptTreeView_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // deptTreeView - 部门权限分配
            if (e.Button == MouseButtons.Left)
            {
                LORVIRO.Att.Utils.SelectedChildNode(e.Node, e.Node.Checked);
                if (e.Node.Checked) LORVIRO.Att.Utils.SelectedParentNodes(e.Node, true);
            }
        }

        #region 绑定人员
        /// <summary>
        /// The password boxes are cleared so a password typed for the previous selection is not
        /// applied to the new one.
        /// </summary>
        private void userSelector_UserChanged(object sender, EventArgs e)
        {
            this.passwordTextBox.Text = string.Empty;
            this.confirmPasswordTextBox.Text = string.Empty;
            List<LORVIRO.Entity.User> selectUsers = this.userSelector.GetSelectedUsers();
            BindUserRoles(selectUsers);
            BindUserDepts(selectUsers);
        }

        /// <summary>
        /// Clears every role check, then checks each role held by any of the users, so the result
        /// is a union: user A with role 1 and user B with role 2 leave both items checked. Item i
        /// is matched to Role.Roles[i], so the two must stay in the same order.
        /// </summary>
        private void BindUserRoles(List<User> users)
        {
            //清空角色选择
            for (int i = 0; i < this.rolesListBox.Items.Count; i++)
            {
                this.rolesListBox.SetItemChecked(i, false);
            }
            foreach (User u in users)
            {
                List<UserRole> uRoles = UserRole.GetUserRoles(u);
                for (int i = 0; i < this.rolesListBox.Items.Count; i++)
                {
                    Role role = Role.Roles[i];
                    foreach (UserRole ur in uRoles)
                    {
                        if (role.RoleId == ur.RoleId)
                        {
                            this.rolesListBox.SetItemChecked(i, true);
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Starts from a fully unchecked tree and only ever sets checks, giving the union of all
        /// selected users' departments; an empty user list leaves the tree unchecked.
        /// </summary>
        private void BindUserDepts(List<User> users)
        {   //先清空部门节点权限
            UnCheckAllDeptTreeView(deptTreeView.Nodes);
            foreach (User u in users)
            {
                List<UserDept> uDepts = UserDept.GetUserDepts(u);
                BindUserDeptsCheckState(this.deptTreeView.Nodes, uDepts);
            }
        }

        /// <summary>
        /// Walks the whole tree depth-first and checks a node when its Name equals one of the
        /// DeptId values; setting Checked here does not cascade to children or parents the way a
        /// mouse click does.
        /// </summary>
        private void BindUserDeptsCheckState(TreeNodeCollection nodes, List<UserDept> uds)
        {
            foreach (TreeNode n in nodes)
            {
                foreach (UserDept ud in uds)
                {
                    if (ud.DeptId == n.Name)
                    {
                        n.Checked = true;
                        break;
                    }
                }
                if (n.Nodes.Count > 0)
                {
                    BindUserDeptsCheckState(n.Nodes, uds);
                }
            }
        }

        /// <summary>
        /// Clears the check on every node at every depth.
        /// </summary>
        private void UnCheckAllDeptTreeView(TreeNodeCollection nodes)
        {
            foreach (TreeNode n in nodes)
            {
                n.Checked = false;
                if (n.Nodes.Count > 0)
                {
                    UnCheckAllDeptTreeView(n.Nodes);
                }
            }
        }

        #endregion

        #region 角色设置功能区

        private void OperateRightSettings_Load(object sender, EventArgs e)
        {
            InitUserControls();
        }

        private void DelCmd_Click(object sender, System.EventArgs e)
        {
            DelRole();
        }

        /// <summary>
        /// The lists are rebound whether or not the deletion was confirmed, which also drops any
        /// edit in progress and selects the last role.
        /// </summary>
        private void DelRole()
        {
            DialogResult dr = Utils.ShowDelAlertMessage();
            if (dr == DialogResult.OK)
            {
                this.CurrentRole.Delete();
            }
            BindRoleList();
        }

        private void SaveCmd_Click(object sender, System.EventArgs e)
        {
            SaveRole();
        }

        /// <summary>
        /// The trimmed name is copied into CurrentRole before the empty check. On an empty or
        /// duplicate name the strip returns to Add state, so the user stays in editing mode and
        /// nothing is saved.
        /// </summary>
        private void SaveRole()
        {
            SetCurrentRoleInfo();
            if (this.roleNameTextBox.Text.Trim() == string.Empty)
            {
                Utils.ShowMessage(LORVIRO.Res.Messages.ErrItemNameEmpty, MessageBoxIcon.Asterisk);
                this.cmdToolStrip.SetCommandState(LORVIRO.Controls.CmdToolStrip.CmdState.Add);
            }
            else
            {
                try
                {
                    // The duplicate test is an exact, case-sensitive comparison that skips the
                    // role's own RoleId, so renaming a role to its current name passes.
                    foreach (Role role in Role.Roles)
                    {
                        if (role.RoleName == CurrentRole.RoleName && role.RoleId != CurrentRole.RoleId)
                            throw new Exception(string.Format(LORVIRO.Res.Messages.ErrItemNameRepeat, role.RoleName));
                    }
                    this.CurrentRole.Save();
                    // Resources are written only after the role itself has been saved, using the
                    // RoleId that CurrentRole holds at that point.
                    SaveRoleResources(this.CurrentRole);
                    BindRoleList();
                }
                catch (Exception ex)
                {
                    this.cmdToolStrip.SetCommandState(LORVIRO.Controls.CmdToolStrip.CmdState.Add);
                    Utils.ShowMessage(ex.Message, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Each checked index i becomes a RoleResource for Resource.Resources[i]; for example, with
        /// indices 0 and 2 checked, two records are built. With nothing checked, the role's
        /// existing resources are deleted instead.
        /// </summary>
        private void SaveRoleResources(Role role)
        {
            if (this.resourcesCheckedListBox.CheckedItems.Count > 0)
            {
                List<RoleResource> roleResources = new List<RoleResource>();
                for (int index = 0; index < resourcesCheckedListBox.CheckedIndices.Count; index++)
                {
                    int i = this.resourcesCheckedListBox.CheckedIndices[index];
                    Resource rsc = Resource.Resources[i];
                    RoleResource roleRsc = new RoleResource();
                    roleRsc.ResourceId = rsc.ResourceId;
                    roleRsc.RoleId = role.RoleId;
                    roleRsc.OperLevel = 5;
                    roleResources.Add(roleRsc);
                }
                RoleResource.SaveRoleResources(roleResources);

            }
            else
            {   //如果没有资源，把现有资源清空
                RoleResource.DelRoleResources(role);
            }
        }

        private void SetCurrentRoleInfo()
        {
            this.CurrentRole.RoleName = this.roleNameTextBox.Text.Trim();
        }

        private void CancelCmd_Click(object sender, System.EventArgs e)
        {
            BindRoleList();
        }

        /// <summary>
        /// Locks the edit fields, refills both role lists and selects the last role; with 3 roles
        /// that is index 2. The explicit BindRoleResources call still binds when the index did not
        /// change and SelectedIndexChanged therefore does not fire.
        /// </summary>
        private void BindRoleList()
        {
            EnableEditItems(false);
            LORVIRO.Att.Utils.BindRoleList(this.roleListBox);
            LORVIRO.Att.Utils.BindRoleList(this.rolesListBox);
            if (this.roleListBox.Items.Count > 0)
            {
                int currRoleIndex = this.roleListBox.Items.Count - 1;
                this.roleListBox.SelectedIndex = currRoleIndex;
                BindRoleResources(currRoleIndex);
            }
        }

        /// <summary>
        /// Marks the current role as existing and unlocks the name and resource fields; the checks
        /// stay as they were bound for that role.
        /// </summary>
        private void EditCmd_Click(object sender, System.EventArgs e)
        {
            this.CurrentRole.IsNew = false;
            EnableEditItems(true);
        }

        /// <summary>
        /// Replaces CurrentRole with a blank new role and clears every resource check before
        /// unlocking the fields.
        /// </summary>
        private void AddCmd_Click(object sender, System.EventArgs e)
        {
            InitEditItems();
            EnableEditItems(true);
        }

        private void InitEditItems()
        {   //清空当前角色的设置
            this.roleNameTextBox.Text = string.Empty;
            this.CurrentRole = new Role();
            this.CurrentRole.IsNew = true;

            for (int i = 0; i < this.resourcesCheckedListBox.Items.Count; i++)
            {
                this.resourcesCheckedListBox.SetItemChecked(i, false);
            }
        }

        private void EnableEditItems(bool enable)
        {
            this.roleNameTextBox.Enabled = enable;
            this.resourcesCheckedListBox.Enabled = enable;
        }

        #endregion

        #region 权限设置区

        /// <summary>
        /// Calls the inherited Return, then closes the form.
        /// </summary>
        private void previousToolStripButton_Click(object sender, EventArgs e)
        {
            Return();
            Close();
        }
        private void applyButton_Click(object sender, EventArgs e)
        {
            SaveAuthoritySettings();
        }

        /// <summary>
        /// Each check below returns before anything is written. The user selection, the password
        /// and at least one role are required. Departments are optional: when none is checked, the
        /// users' existing department links are left untouched. If a save throws, the steps after
        /// it are skipped, and this method does not undo the writes made before it.
        /// </summary>
        private void SaveAuthoritySettings()
        {
            #region 效验已选人员
            if (this.userSelector.GetSelectedUsers().Count == 0)
            {
                Utils.ShowMessage(LORVIRO.Res.Messages.UserAlarm, MessageBoxIcon.Asterisk);
                return;
            }
            #endregion

            #region 效验登录密码

            string passowrd = this.passwordTextBox.Text;
            string passwordConfirm = this.confirmPasswordTextBox.Text;

            if (string.IsNullOrEmpty(passowrd))
            {
                Utils.ShowMessage(LORVIRO.Res.Messages.NeedPassword, MessageBoxIcon.Asterisk);
                this.passwordTextBox.Focus();
                return;
            }

            // The comparison is exact and case-sensitive; on a mismatch both boxes are emptied so
            // that both must be retyped.
            if (!passowrd.Equals(passwordConfirm))
            {
                Utils.ShowMessage(LORVIRO.Res.Messages.PasswordConfirmFailed, MessageBoxIcon.Asterisk);
                this.passwordTextBox.Text = string.Empty;
                this.confirmPasswordTextBox.Text = string.Empty;
                this.passwordTextBox.Focus();
                return;
            }

            #endregion

            #region 如果没有勾选任意一种角色，角色标记为红色
            // The label stays red until an Apply with at least one checked role restores the
            // normal colour.
            if (this.rolesListBox.CheckedItems.Count < 1)
            {
                this.roleAssignLabel.ForeColor = Color.Red;
                return;
            }
            else
            {
                this.roleAssignLabel.ForeColor = SystemColors.ControlText;
            }
            #endregion

            #region 保存用户操作权限
            List<User> users = this.userSelector.GetSelectedUsers();
            List<Role> roles = new List<Role>();
            List<String> deptIdList = new List<string>();
            // Checked index i maps to Role.Roles[i], relying on the same ordering as
            // BindUserRoles.
            foreach (int i in this.rolesListBox.CheckedIndices)
            {
                roles.Add(Role.Roles[i]);
            }
            // Parents that were auto-checked by a click are collected too, since every checked
            // node counts.
            GetCheckedUserDepts(this.deptTreeView.Nodes, ref deptIdList);
            try
            {
                UserRole.SaveUserRoles(users, roles);
                if (deptIdList.Count > 0) UserDept.SaveUserDepts(users, deptIdList);
                SaveUsersPassword(users, passowrd);
                Utils.ShowMessage(Res.Messages.OperateSuccess, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                Utils.ShowMessage(ex.Message, MessageBoxIcon.Error);
            }
            #endregion
        }

        /// <summary>
        /// Gives every selected user the same password and saves each user separately, so a failure
        /// part way leaves the earlier users already updated.
        /// </summary>
        private void SaveUsersPassword(List<User> users, string password)
        {
            foreach (User u in users)
            {
                u.Password = password;
                u.Save();
            }
        }

        /// <summary>
        /// Collects the Name of each checked node in depth-first, parent-before-child order.
        /// </summary>
        private void GetCheckedUserDepts(TreeNodeCollection nodes, ref List<String> deptIdList)
        {
            foreach (TreeNode n in nodes)
            {
                if (n.Checked) deptIdList.Add(n.Name);
                if (n.Nodes.Count > 0) GetCheckedUserDepts(n.Nodes, ref deptIdList);
            }
        }
        #endregion

        /// <summary>
        /// Opens the role settings tab so a new role can be created there.
        /// </summary>
        private void addRoleLinkLabel_Click(object sender, EventArgs e)
        {
            this.userOperateRightTabControl.SelectedTab = this.roleSettingsTabPage;
        }

        private void roleListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            BindRoleResources(this.roleListBox.SelectedIndex);
        }

        /// <summary>
        /// Sets the strip to Select state and locks editing, makes Role.Roles[index] current, shows
        /// its name, and then checks exactly the resources whose ResourceId appears in that role's
        /// records. Each item is unchecked first, so checks from the previously shown role never
        /// remain.
        /// </summary>
        private void BindRoleResources(int index)
        {
            this.cmdToolStrip.SetCommandState(LORVIRO.Controls.CmdToolStrip.CmdState.Select);
            EnableEditItems(false);
            CurrentRole = Role.Roles[index];
            this.roleNameTextBox.Text = this.CurrentRole.RoleName;

            List<RoleResource> changedRoleResource = RoleResource.GetRoleResources(this.CurrentRole);
            for (int i = 0; i < this.resourcesCheckedListBox.Items.Count; i++)
            {
                Resource rsc = Resource.Resources[i];
                this.resourcesCheckedListBox.SetItemChecked(i, false);
                foreach (RoleResource rr in changedRoleResource)
                {
                    if (rr.ResourceId == rsc.ResourceId)
                    {
                        this.resourcesCheckedListBox.SetItemChecked(i, true);
                        break;
                    }
                }
            }
        }

    }
}
