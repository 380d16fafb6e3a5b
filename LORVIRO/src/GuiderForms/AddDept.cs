using System;
using System.Windows.Forms;
using LORVIRO.Entity;

namespace LORVIRO.GuiderForms
{
    /// <summary>
    /// Wizard page: adds departments under the department chosen in the tree. Steps: segments and
    /// shifts, this page, users.
    /// </summary>
    public partial class AddDept : BaseGuiderForm
    {
        public AddDept()
        {
            InitializeComponent();
            Translate();
        }

        #region Translate interface
        /// <summary>
        /// Multi-language support, translation of interface
        /// </summary>
        protected override void Translate()
        {
            base.Translate();
            PreviousButton.Text = LORVIRO.Res.Labels.PreviousStep;
            NextButton.Text = LORVIRO.Res.Labels.NextStep;
            superDeptLabel.Text = LORVIRO.Res.Labels.SuperDept;
            deptNameLabel.Text = LORVIRO.Res.Labels.Department;
            addButton.Text = LORVIRO.Res.Labels.Add;

            this.Text = LORVIRO.Res.Labels.DeptManagement;
            GuiderTips.Text = LORVIRO.Res.Labels.DeptManagement;
        }
        #endregion

        private void AddDept_Load(object sender, EventArgs e)
        {
            BindDeptTreeView(null);
        }

        private void PreviousButton_Click(object sender, EventArgs e)
        {
            (Owner as Guider).ShowSegmentRuleForm();
            this.Hide();
            this.Dispose();
        }

        private void NextButton_Click(object sender, EventArgs e)
        {
            (Owner as Guider).ShowAddUserForm();
            this.Hide();
            this.Dispose();
        }

        private void addButton_Click(object sender, EventArgs e)
        {
            SaveDept();
        }

        private void deptTreeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            superDeptTextBox.Text = e.Node.Text;
        }

        /// <summary>
        /// A new department goes under the selected one (top level when none is selected) and
        /// gets the full terminal range 1-9999, as a new department in the department window.
        /// Dept.Save refuses an empty name and a name its parent already has; the name stays in
        /// the box then for another attempt.
        /// </summary>
        private void SaveDept()
        {
            Dept dept = new Dept();
            dept.IsNew = true;
            dept.Name = deptNameTextBox.Text.Trim();
            dept.ParentId = deptTreeView.SelectedNode == null ? string.Empty : deptTreeView.SelectedNode.Name;
            dept.Remark = string.Format("{0}-{1}", 1, 9999);
            try
            {
                dept.Save();
            }
            catch (Exception ex)
            {
                Utils.ShowMessage(ex.Message, MessageBoxIcon.Error);
                Dept.RefreshDepts();
                deptNameTextBox.Focus();
                return;
            }

            deptNameTextBox.Text = string.Empty;
            BindDeptTreeView(dept.ID);
            deptNameTextBox.Focus();
        }

        /// <summary>
        /// Node names hold the department IDs. The given department is selected, else the first
        /// node.
        /// </summary>
        private void BindDeptTreeView(string selectedId)
        {
            LORVIRO.Att.Utils.BindDeptTreeView(deptTreeView);
            deptTreeView.ExpandAll();

            TreeNode node = FindNode(deptTreeView.Nodes, selectedId);
            if (node == null && deptTreeView.Nodes.Count > 0)
                node = deptTreeView.Nodes[0];
            deptTreeView.SelectedNode = node;
            superDeptTextBox.Text = node == null ? string.Empty : node.Text;
        }

        private static TreeNode FindNode(TreeNodeCollection nodes, string id)
        {
            if (string.IsNullOrEmpty(id))
                return null;
            foreach (TreeNode n in nodes)
            {
                if (n.Name == id)
                    return n;
                TreeNode found = FindNode(n.Nodes, id);
                if (found != null)
                    return found;
            }
            return null;
        }
    }
}
