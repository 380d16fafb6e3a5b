using System;
using System.Windows.Forms;
using LORVIRO.Entity;

namespace LORVIRO.GuiderForms
{
    /// <summary>
    /// Last wizard page: adds users (PIN, name, attendance number) to the department chosen in
    /// the tree, with the default weekend and the default attendance rule list. Complete opens
    /// the main window (with the log-in when an administrator password is set). Steps:
    /// departments, this page, main window.
    /// </summary>
    public partial class AddUser : BaseGuiderForm
    {
        public AddUser()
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
            NextButton.Text = LORVIRO.Res.Labels.Complete;
            deptLabel.Text = LORVIRO.Res.Labels.Department;
            pinLabel.Text = LORVIRO.Res.Labels.PIN;
            userNameLabel.Text = LORVIRO.Res.Labels.Username;
            dinLabel.Text = LORVIRO.Res.Labels.DIN;
            addButton.Text = LORVIRO.Res.Labels.Add;
            pinColumnHeader.Text = LORVIRO.Res.Labels.PIN;
            userNameColumnHeader.Text = LORVIRO.Res.Labels.Username;
            deptColumnHeader.Text = LORVIRO.Res.Labels.Department;

            this.Text = LORVIRO.Res.Messages.AddUser;
            GuiderTips.Text = LORVIRO.Res.Messages.AddUser;
        }
        #endregion

        private void AddUser_Load(object sender, EventArgs e)
        {
            LORVIRO.Att.Utils.BindDeptTreeView(deptTreeView);
            deptTreeView.ExpandAll();
            if (deptTreeView.Nodes.Count > 0)
                deptTreeView.SelectedNode = deptTreeView.Nodes[0];
            InitEditItems();
        }

        private void PreviousButton_Click(object sender, EventArgs e)
        {
            (Owner as Guider).ShowAddDeptForm();
            this.Hide();
            this.Dispose();
        }

        /// <summary>
        /// The end of the wizard: the main window comes back.
        /// </summary>
        private void NextButton_Click(object sender, EventArgs e)
        {
            (Owner as Guider).ShowMainGuider();
            this.Hide();
            this.Dispose();
        }

        private void addButton_Click(object sender, EventArgs e)
        {
            SaveUser();
        }

        /// <summary>
        /// The next free attendance number; past the box's limit the first free one, as in the
        /// user window.
        /// </summary>
        private void InitEditItems()
        {
            pinTextBox.Text = string.Empty;
            userNameTextBox.Text = string.Empty;
            decimal din = User.NextDIN();
            if (din > dinNumericUpDown.Maximum)
                din = User.EmptyDIN();
            dinNumericUpDown.Value = din;
            pinTextBox.Focus();
        }

        /// <summary>
        /// The PIN and DIN setters record an empty or repeated value in Err; the first one is
        /// shown and nothing is saved, so the entries stay for correction.
        /// </summary>
        private void SaveUser()
        {
            if (deptTreeView.SelectedNode == null)
            {
                Utils.ShowMessage(string.Format(LORVIRO.Res.Messages.ErrItemEmpty, LORVIRO.Res.Labels.Department), MessageBoxIcon.Asterisk);
                return;
            }

            User user = new User();
            user.IsNew = true;
            user.ClearErr();
            user.DeptId = deptTreeView.SelectedNode.Name;
            user.DIN = Convert.ToUInt64(dinNumericUpDown.Value);
            user.PIN = pinTextBox.Text.Trim();
            user.UserName = userNameTextBox.Text.Trim();
            user.AttId = string.Empty;
            user.RegisterDate = DateTime.Today;

            Weekend weekend = Weekend.GetDefaultWeekend();
            user.WeekendId = weekend == null ? string.Empty : weekend.ID;
            AttRuleList ruleList = AttRuleList.GetDefaultRuleList();
            user.RuleId = ruleList == null ? string.Empty : ruleList.ID;

            if (user.Err.Count > 0)
            {
                Utils.ShowMessage(user.Err[0], MessageBoxIcon.Error);
                pinTextBox.Focus();
                return;
            }

            try
            {
                user.Save();
            }
            catch (Exception ex)
            {
                Utils.ShowMessage(ex.Message, MessageBoxIcon.Error);
                return;
            }

            ListViewItem item = new ListViewItem(user.PIN);
            item.SubItems.Add(user.UserName);
            item.SubItems.Add(deptTreeView.SelectedNode.Text);
            usersListView.Items.Add(item);
            InitEditItems();
        }
    }
}
