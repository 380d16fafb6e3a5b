/*
 * Edits the department tree. A tree view lists the departments, and selecting a node loads that
 * department into CurrentDept and into the name box, the parent combo and the two device-range
 * spinners. The toolstrip commands set a mode (Normal, Select, Add, Edit) that decides what a tree
 * click means: in Normal or Select it loads that department, and otherwise it picks the node as
 * the new parent. Add and Edit unlock the inputs, and Save copies them back into CurrentDept and
 * saves it. Save, Cancel and a confirmed Delete all rebuild the tree, which reloads the first
 * node. The device range is kept in the department's Remark as "start-end".
 */
using System;
using System.Data;
using System.Windows.Forms;

using LORVIRO.Controls;
using LORVIRO;
using LORVIRO.Res;
using LORVIRO.Entity;
namespace LORVIRO.UserForms
{
    /// <summary>
    /// 类：部门设置
    /// </summary>
    public partial class DeptForm : BaseForm
    {
        /// <summary>
        /// Department being shown or edited. BindDeptInfo replaces it with the department whose ID
        /// equals the selected node's Name, and InitEditItems replaces it with a new Dept. Edit,
        /// Delete and Save all act on it, so a department must have been loaded, or Add pressed,
        /// before they run.
        /// </summary>
        Dept CurrentDept;

        /// <summary>
        /// 构造函数
        /// </summary>
        public DeptForm()
        {
            InitializeComponent();

            // Runs after InitializeComponent because it overwrites the designer captions on
            // controls that must already exist.
            Translate();

            // Hooks the toolstrip commands once per form instance; hooking them again would run
            // each handler twice per click.
            BindEvent();
        }

        /// <summary>
        /// 文字转换
        /// </summary>
        protected override void Translate()
        {
            base.Translate();

            deptLabel.Text = Res.Labels.Dept;
            superDeptLabel.Text = Res.Labels.SuperDept;
            UmsButton.Text = Res.Labels.UserManagement;
            returnButton.Text = Res.Labels.Return;
            this.Text = Res.Labels.DeptManagement;
            deviceRangeLabel.Text = Res.Labels.DeviceRange;
        }


        #region 事件处理

        #region 窗体级事件处理

        private void DeptForm_Load(object sender, EventArgs e)
        {
            SetLocation();
            // The mode is set to Normal before the tree is filled, so an AfterSelect raised while
            // binding loads department details instead of being taken as a parent pick.
            cmdToolStrip.SetCommandState(CmdToolStrip.CmdState.Normal);

            BindDeptTreeView();
        }
        private void returnButton_Click(object sender, EventArgs e)
        {
            Return();

            Close();
        }
        #endregion

        #region 命令按钮事件

        /// <summary>
        /// 事件绑定
        /// </summary>
        private void BindEvent()
        {
            cmdToolStrip.AddCmd.Click += new EventHandler(AddCmd_Click);
            cmdToolStrip.EditCmd.Click += new EventHandler(EditCmd_Click);
            cmdToolStrip.CancelCmd.Click += new EventHandler(CancelCmd_Click);
            cmdToolStrip.SaveCmd.Click += new EventHandler(SaveCmd_Click);
            cmdToolStrip.DelCmd.Click += new EventHandler(DelCmd_Click);
        }

        void DelCmd_Click(object sender, EventArgs e)
        {
            DelDept();
        }

        void SaveCmd_Click(object sender, EventArgs e)
        {
            SaveDept();
        }

        void CancelCmd_Click(object sender, EventArgs e)
        {
            BindDeptTreeView();
        }

        void EditCmd_Click(object sender, EventArgs e)
        {
            CurrentDept.IsNew = false;
            EnableEditItems(true);
            // BindDeptInfo leaves the combo with a single entry: the parent's name, or a blank for
            // a top-level department. A blank entry is added so the parent can be cleared, which
            // gives SetCurrentDeptInfo an empty Text and makes the department top-level.
            if (parentDeptComboBox.Items.Count == 1 && parentDeptComboBox.Items[0].ToString() != string.Empty)
            {
                parentDeptComboBox.Items.Add(string.Empty);
            }
        }

        void AddCmd_Click(object sender, EventArgs e)
        {
            // InitEditItems must run first, because it creates the new Dept and proposes the
            // selected node as its parent before the inputs are unlocked.
            InitEditItems();
            EnableEditItems(true);
        }
        #endregion

        #endregion

        #region 私有函数
        /// <summary>
        /// 删除部门
        /// </summary>
        private void DelDept()
        {
            // Deletion is refused for an unsaved department, for one with child departments and
            // for one with any users. Only a saved department with no children and no users
            // reaches the confirmation prompt.
            if (CurrentDept.IsNew || CurrentDept.Children.Count != 0 || CurrentDept.IsNew || CurrentDept.AllUsers.Count != 0 || !CurrentDept.IsNew && CurrentDept.AllUsers.Count != 0)
            {
                Utils.ShowMessage(Res.Messages.DeptAlarm, MessageBoxIcon.Asterisk);
                return;
            }

            DialogResult result = Utils.ShowDelAlertMessage();
            if (result == DialogResult.OK)
            {
                // The tree is rebuilt only after a confirmed delete; the rebuild reselects the
                // first node and reloads CurrentDept from it.
                CurrentDept.Delete();

                BindDeptTreeView();
            }
        }

        /// <summary>
        /// 保存部门
        /// </summary>
        private void SaveDept()
        {
            // Form values are copied into CurrentDept before saving. When the tree has nodes, the
            // rebind in finally then replaces CurrentDept with a freshly loaded department,
            // whether or not the save succeeded.
            SetCurrentDeptInfo();

            try
            {
                CurrentDept.Save();
            }
            catch (Exception ex)
            {
                // The finally block runs after this, so when the tree has nodes BindDeptInfo sets
                // Select mode and replaces the Add mode set here.
                cmdToolStrip.SetCommandState(CmdToolStrip.CmdState.Add);
                Utils.ShowMessage(ex.Message, MessageBoxIcon.Error);
                Dept.RefreshDepts();

            }
            finally
            {
                BindDeptTreeView();
            }
        }

        /// <summary>
        /// 设置当前部门信息
        /// </summary>
        private void SetCurrentDeptInfo()
        {
            CurrentDept.Name = deptNameTextBox.Text.Trim();

            // A department that has children and a parent keeps that parent: the combo is reset to
            // show it.
            if (CurrentDept.Children.Count > 0 && CurrentDept.ParentId != string.Empty) { parentDeptComboBox.SelectedItem = Dept.GetDept(CurrentDept.ParentId).Name; }
            else
            {
                // The parent is resolved from the name shown in the combo, not from a node ID.
                if (parentDeptComboBox.Text != string.Empty)
                {
                    CurrentDept.ParentId = Dept.GetDeptByName(parentDeptComboBox.Text).ID;
                }
                else CurrentDept.ParentId = string.Empty;
            }

            // Stored as "start-end", the format that BindDeptInfo splits on '-'. For example,
            // start 1 and end 255 give "1-255".
            CurrentDept.Remark = string.Format("{0}-{1}", (int)deviceRangeStartNumericUpDown.Value, (int)deviceRangeEndNumericUpDown.Value);
        }


        /// <summary>
        /// 使文本框可编辑
        /// </summary>
        /// <param name="enable"></param>
        private void EnableEditItems(bool enable)
        {
            parentDeptComboBox.Enabled = enable;
            deptNameTextBox.Enabled = enable;
            deviceRangeStartNumericUpDown.Enabled = enable;
            deviceRangeEndNumericUpDown.Enabled = enable;

            // Focus moves to the name box even when the inputs are being disabled.
            deptNameTextBox.Focus();
        }


        /// <summary>
        /// 初始化组件
        /// </summary>
        private void InitEditItems()
        {
            // The selection is cleared before the items. Index 0 is always the blank entry,
            // meaning no parent. When a node is selected, index 1 holds that node's name, so the
            // new department defaults to being its child.
            parentDeptComboBox.SelectedIndex = -1;
            parentDeptComboBox.Items.Clear();
            parentDeptComboBox.Items.Add(string.Empty);
            if (deptTreeView.SelectedNode != null)
            {
                parentDeptComboBox.Items.Add((deptTreeView.SelectedNode == null) ? "" : deptTreeView.SelectedNode.Text);
                parentDeptComboBox.SelectedIndex = 1;
            }
            deptNameTextBox.Text = string.Empty;
            // Start is lowered first, so the ValueChanged clamp never lifts end; the default range
            // ends up as 1-9999.
            deviceRangeStartNumericUpDown.Value = 1;
            deviceRangeEndNumericUpDown.Value = 9999;

            CurrentDept = new Dept();
            CurrentDept.IsNew = true;
        }
        /// <summary>
        /// 绑定部门树型控件
        /// </summary>
        private void BindDeptTreeView()
        {
            // 显示所有的部门到deptTreeView中
            Att.Utils.BindDeptTreeView(deptTreeView);
            // Selecting the first root node loads its details. An empty tree leaves the inputs and
            // CurrentDept as they were.
            deptTreeView.ExpandAll();
            if (deptTreeView.Nodes.Count > 0)
            {
                deptTreeView.SelectedNode = deptTreeView.Nodes[0];
                BindDeptInfo();
            }
        }

        /// <summary>
        /// 绑定部门信息
        /// </summary>
        private void BindDeptInfo()
        {
            TreeNode Node = deptTreeView.SelectedNode;
            // The node's Text is the department name, and its Name is the ID that Dept.GetDept
            // looks up below.
            deptNameTextBox.Text = Node.Text;

            // The combo holds only the parent's name, or a single blank for a root, so it shows
            // the parent until Edit adds a blank choice.
            parentDeptComboBox.Items.Clear();
            if (Node.Parent != null)
            {
                string parentName = Node.Parent.Text;
                parentDeptComboBox.Items.Add(parentName);
            }
            else
            {
                parentDeptComboBox.Items.Add(string.Empty);
            }

            parentDeptComboBox.SelectedIndex = 0;
            CurrentDept = Dept.GetDept(Node.Name);

            // A missing range defaults to 1-9999 and is written into CurrentDept's Remark.
            if (string.IsNullOrEmpty(CurrentDept.Remark))
            {
                deviceRangeStartNumericUpDown.Value = 1;
                deviceRangeEndNumericUpDown.Value = 9999;
                CurrentDept.Remark = string.Format("{0}-{1}", (int)deviceRangeStartNumericUpDown.Value, (int)deviceRangeEndNumericUpDown.Value);
            }
            else
            {
                // For example, "600-500" sets start to 600, and the clamp lifts end to 600;
                // setting end to 500 then triggers the clamp again, so end stays at 600.
                // Non-numeric parts make Convert.ToInt32 throw, and NumericUpDown rejects values
                // outside 1-9999 with an exception.
                string[] vals = CurrentDept.Remark.Split('-');
                if (vals.Length == 2)
                {
                    deviceRangeStartNumericUpDown.Value = Convert.ToInt32(vals[0]);
                    deviceRangeEndNumericUpDown.Value = Convert.ToInt32(vals[1]);
                }
                else
                {
                    // Any other shape, such as "5" or "1-2-3", falls back to 1-9999.
                    deviceRangeStartNumericUpDown.Value = 1;
                    deviceRangeEndNumericUpDown.Value = 9999;
                    CurrentDept.Remark = string.Format("{0}-{1}", (int)deviceRangeStartNumericUpDown.Value, (int)deviceRangeEndNumericUpDown.Value);
                }
            }
            // Loading a department puts the toolstrip in Select mode and locks the inputs, so
            // later tree clicks keep loading departments.
            cmdToolStrip.SetCommandState(CmdToolStrip.CmdState.Select);
            EnableEditItems(false);
        }

        #endregion

        private void deptTreeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (cmdToolStrip.State == CmdToolStrip.CmdState.Normal || cmdToolStrip.State == CmdToolStrip.CmdState.Select)
            {
                BindDeptInfo();
            }
            else
            {
                // In Add or Edit mode the click picks a parent rather than loading a department.
                TreeNode node = deptTreeView.SelectedNode;
                if (cmdToolStrip.State == CmdToolStrip.CmdState.Edit)
                {
                    if (node.Name == CurrentDept.ID) return; //不能上级单位选自己
                    if (node.Parent != null && node.Name == CurrentDept.ID) return;

                    // In Edit mode a node is rejected as parent when its ID equals the current ID
                    // or begins with it, because the code treats such IDs as descendants. For
                    // example, current ID "01" rejects both "01" and "0103". A rejected click
                    // leaves the combo unchanged.
                    if (node.Name.Length > CurrentDept.ID.Length)
                    {
                        string subID = node.Name.Substring(0, CurrentDept.ID.Length);
                        if (subID == CurrentDept.ID) return;
                    }
                }

                string deptName = node.Text;
                // The blank entry at index 0 keeps the choice of no parent, and the picked name at
                // index 1 is selected.
                parentDeptComboBox.Items.Clear();
                parentDeptComboBox.Items.Add(string.Empty);
                parentDeptComboBox.Items.Add(deptName);
                parentDeptComboBox.SelectedIndex = 1;
            }
        }

        private void UmsButton_Click(object sender, EventArgs e)
        {
            // When the owner is a Guider, this form's position is handed to it before the user
            // management form opens. This form is then hidden and disposed.
            if (Owner is Guider) { (Owner as Guider).StrictLocation = Location; (Owner as Guider).ShowUmsForm(); }
            BindDeptTreeView();
            Hide();
            Dispose();
        }

        private void deviceRangeStartNumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            // Both spinners share this handler, which keeps end >= start. For example, raising
            // start to 300 while end is 255 lifts end to 300, and lowering end below start sets it
            // back to start.
            if (deviceRangeEndNumericUpDown.Value < deviceRangeStartNumericUpDown.Value) deviceRangeEndNumericUpDown.Value = deviceRangeStartNumericUpDown.Value;
        }
    }
}
