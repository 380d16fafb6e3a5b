/*
 * Lets an operator pick several users and overwrite one attribute for all of them at once:
 * department, hire date, attendance rule list, default attendance item or default weekend. The
 * constructor builds the controls, removes the total-consumption page, swaps in resource text and
 * builds the selector's menu. Load then fills the department tree and the value lists, and only
 * after that adds EditUsers to userSelector. Every apply handler takes the same path: confirm
 * using the page title, read the selected users and the page's value, call
 * User.BatchUpdateUserInfo with a table and column name, and report the outcome in a message box.
 * The status-strip helpers at the end show, advance and hide a progress bar for work reported
 * through BackgroundWorker events.
 */
namespace LORVIRO.UserForms
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows.Forms;
    using LORVIRO.Att;
    using LORVIRO.Controls;
    using LORVIRO.Entity;
    using Utils = LORVIRO.Att.Utils;

    /// <summary>
    /// Batch editor for users. Each tab confirms first, then writes one field for every user
    /// selected in userSelector and reports success or failure.
    /// </summary>
    public class MultiEditorForm : LorviroForm
    {
        /// <summary>
        /// Holds the Dept looked up from the first root node when the tree is bound. The department
        /// apply handler reads the tree's current selection, not this field.
        /// </summary>
        private Dept CurrentDept;
        /// <summary>
        /// Set this before the form loads. It is read only once, in MultiEditorForm_Load.
        /// </summary>
        public List<User> EditUsers;

        #region Controls

        private ToolStrip defaultToolStrip;
        private ToolStripButton previousToolStripButton;
        private ToolStripSplitButton nextToolStripSplitButton;
        private ToolStripSeparator dmsToolStripSeparator1;
        private StatusStrip defaultStatusStrip;
        private TabControl itemsTabControl;
        private TabPage deptTabPage;
        private TabPage registerTabPage;
        private TabPage attRuleListTabPage;
        private TabPage attTypeValueTabPage;
        private TabPage weekendTabPage;
        /// <summary>
        /// Holds the users every apply handler writes to. BindUsers fills it from EditUsers, and
        /// GetSelectedUsers returns the part of that list the operator has selected when Yes is
        /// pressed.
        /// </summary>
        private UserSelector userSelector;
        /// <summary>
        /// Each node's Name carries a department key. That key goes to Dept.GetDept at load and is
        /// written as DeptId on apply.
        /// </summary>
        private TreeView deptTreeView;
        private DateTimePicker registerDatePicker;
        private Label registerDateLabel;
        /// <summary>
        /// Filled with rule lists whose SelectedValue is read back as a string ID and written to
        /// RuleId.
        /// </summary>
        private ComboBox attRulecListCmboBox;
        private Label attRuleLabel;
        private Label label17;
        private RIMS.Controls.StraightLine straightLine1;
        private Label label16;
        private Label label15;
        private TextBox passwordTextBox;
        private NumericUpDown dinNumericUpDown;
        private TextBox cardNoTextBox;
        private Label label14;
        private Label label1;
        private TreeView treeView1;
        private Button pictureButton;
        private Label label2;
        private ComboBox sexComboBox;
        private TextBox deptTextBox;
        private TextBox usernameTextBox;
        private TextBox pinTextBox;
        private Label label3;
        private Label label12;
        private Label label4;
        private Label attTypeTipLabel;
        /// <summary>
        /// Picks which kind of list, segment, shift or shift group, BindDefaultAttData loads into
        /// attTypeValueComboBox.
        /// </summary>
        private ComboBox attTypeComboBox;
        private ComboBox attTypeValueComboBox;
        private Label defaultAttLabel;
        private ComboBox weekendComboBox;
        private Label defaultWeekendLabel;
        private Button deptApplyButton;
        private Button registerApplyButton;
        private Button attRuleListApplyButton;
        private Button attTypeValueApplyButton;
        private Button weekendApplyButton;
        /// <summary>
        /// Shows the working and completed texts from SetDefaultProgressBarDisplay, or the progress
        /// text and error messages from OperateWorker_ProressChanged.
        /// </summary>
        private ToolStripStatusLabel defaultToolStripStatusLabel;
        private ToolStripProgressBar defaultToolStripProgressBar;
        private TabPage totalconsumptionTabPage;
        private Button totalConsumptionApplyButton;
        private Label totalConsumptionLabel;
        private NumericUpDown totalConsumptionNumericUpDown;

        /// <summary>
        /// InitializeComponent never assigns this container, so the null check in Dispose skips it
        /// and only the base disposal runs.
        /// </summary>
        private IContainer components = null;

        #endregion Controls

        #region Construct

        public MultiEditorForm()
        {
            // This call must come first, because the tab removal, Translate and CreateMainMenu
            // below all use controls it creates.
            this.InitializeComponent();

            // The unused tab page is taken out before Translate runs, so only the five editable
            // pages ever show. Translate gives it no text, and its apply button has no click
            // handler.
            this.itemsTabControl.TabPages.Remove(this.totalconsumptionTabPage);

            this.Translate();
            // The selector's menu is built after Translate has set the resource texts.
            // deptApplyButton_Click builds it again after a department change.
            this.userSelector.CreateMainMenu();            
        }

        /// <summary>
        /// Replaces the designer's fixed captions with resource strings. base.Translate runs first
        /// so the base form's own texts are set before this form's.
        /// </summary>
        protected override void Translate()
        {
            base.Translate();

            this.Text = Res.Labels.MultiEditorFormTitle;

            this.previousToolStripButton.Text = Res.Labels.Return;
            this.nextToolStripSplitButton.Text = Res.Labels.Forward;

            this.deptApplyButton.Text = Res.Labels.Apply;
            this.weekendApplyButton.Text = Res.Labels.Apply;
            this.registerApplyButton.Text = Res.Labels.Apply;
            this.attRuleListApplyButton.Text = Res.Labels.Apply;
            this.attTypeValueApplyButton.Text = Res.Labels.Apply;

            this.deptTabPage.Text = Res.Labels.Dept;
            this.registerTabPage.Text = Res.Labels.RegisterDate;
            this.attRuleListTabPage.Text = Res.Labels.AttRule;
            this.weekendTabPage.Text = Res.Labels.DefaultWeekend;
            this.attTypeValueTabPage.Text = Res.Labels.DefaultAttTypeValue;

            // Each field label is the page title's resource text with a colon added, so a page and
            // its label always read the same.
            this.registerDateLabel.Text = Res.Labels.RegisterDate + ":";            
            this.attRuleLabel.Text = Res.Labels.AttRule + ":";            
            this.defaultAttLabel.Text = Res.Labels.DefaultAttTypeValue + ":";            
            this.defaultWeekendLabel.Text = Res.Labels.DefaultWeekend + ":";

            this.registerDatePicker.CustomFormat = Res.Att.DateFormat;

            // Items are cleared first, so calling Translate again replaces the entries instead of
            // appending duplicates. The order matches the designer list.
            this.attTypeComboBox.Items.Clear();
            this.attTypeComboBox.Items.AddRange(new string[] { Res.Labels.AttSegment, Res.Labels.AttShift, Res.Labels.AttShiftGroup });
        }

        #endregion Construct
        #region Private Functions
        /// <summary>
        /// The back button leaves the form through Return, which closes and disposes it.
        /// </summary>
        private void previousToolStripButton_Click(object sender, EventArgs e)
        {
            this.Return();
        }

        /// <summary>
        /// Hands the whole EditUsers list to the selector in one AddUsers call.
        /// </summary>
        private void BindUsers()
        {
            if(this.EditUsers != null && this.EditUsers.Count > 0)
            {
                this.userSelector.AddUsers(this.EditUsers);
            }
        }

        /// <summary>
        /// Fills the tree through Utils, then expands every node so all departments show without
        /// clicking. Selecting the first root gives the department page a starting selection.
        /// </summary>
        private void BindDeptTree()
        {
            Utils.BindDeptTreeView(this.deptTreeView);
            this.deptTreeView.ExpandAll();
            if (this.deptTreeView.Nodes.Count > 0)
            {
                this.deptTreeView.SelectedNode = this.deptTreeView.Nodes[0];
                // CurrentDept stays null when the tree has no nodes.
                this.CurrentDept = Dept.GetDept(this.deptTreeView.SelectedNode.Name);
            }
        }

        /// <summary>
        /// The SelectedValue of this list becomes WeekendId when the weekend page is applied.
        /// </summary>
        private void BindWeekendList()
        {
            Utils.BindWeekendList(this.weekendComboBox, true);
        }

        /// <summary>
        /// The SelectedValue of this list becomes RuleId when the rule page is applied.
        /// </summary>
        private void BindAttRuleList()
        {
            Utils.BindAttRuleList(this.attRulecListCmboBox, false);
            // The default rule list is preselected, so applying without touching the list assigns
            // its ID.
            Utils.SetAttRuleListId(this.attRulecListCmboBox, AttRuleList.GetDefaultRuleList().ID);
        }
        #endregion Private Functions

        #region Form Functions
        /// <summary>
        /// Runs once, when the form is first shown. It fills every list before users are added, so
        /// each page already has a value to apply.
        /// </summary>
        private void MultiEditorForm_Load(object sender, EventArgs e)
        {
            //初始化
            this.BindDeptTree();
            // This fills the value list for the type shown at load. Later type changes refill it
            // through attTypeComboBox_SelectedIndexChanged.
            Utils.BindDefaultAttData(this.attTypeComboBox, this.attTypeValueComboBox);
            this.BindWeekendList();
            this.BindAttRuleList();
            // Users are added last, after the lists they are edited against. EditUsers has to be
            // set before Load, and a null or empty list leaves the selector empty.
            this.BindUsers();
        }

        /// <summary>
        /// Both the toolbar back button and any other caller of Return end the form's life here.
        /// </summary>
        private void Return()
        {
            this.Close();
            // The form is disposed straight after closing, so it cannot be shown again.
            this.Dispose();
        }

        /// <summary>
        /// Each type change refills the value list from scratch. The value picked before the change
        /// is therefore lost, and a new one must be chosen before applying.
        /// </summary>
        private void attTypeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            Utils.BindDefaultAttData(this.attTypeComboBox, this.attTypeValueComboBox);
        }

        private void attTypeValueComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 is treated as having no value to describe, so the tip is cleared. Only later
            // entries pass their item on.
            if (this.attTypeValueComboBox.SelectedIndex > 0)
            {
                Utils.SetAttTypeValueTip(this.attTypeTipLabel, this.attTypeValueComboBox.SelectedItem);
            }
            else
                Utils.SetAttTypeValueTip(this.attTypeTipLabel, null);
        }

        /// <summary>
        /// Writes the selected tree node's department key to DeptId for every selected user. The
        /// confirm text is OperateConfirm with the page title filled in.
        /// </summary>
        private void deptApplyButton_Click(object sender, EventArgs e)
        {
            DialogResult dr = Utils.ShowMessage(string.Format(Res.Messages.OperateConfirm, this.deptTabPage.Text),
                                                MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            // With YesNo buttons only Yes or No can come back, so any result other than No goes
            // ahead.
            if (dr == DialogResult.No) return;

            // Users are read after confirmation, so the update uses the selection as it stands
            // when Yes is pressed.
            List<User> users = this.userSelector.GetSelectedUsers();

            // The department key is the node's Name, the same key BindDeptTree passes to
            // Dept.GetDept.
            string deptId = this.deptTreeView.SelectedNode.Name;
            // An empty department key or no selected users does nothing, and no message is shown.
            if(!string.IsNullOrEmpty(deptId) && users.Count > 0)
            {
                try
                {
                    // Each tab writes a single column for all selected users in one call. The
                    // table and column names are passed as plain strings, so they must match the
                    // schema exactly.
                    User.BatchUpdateUserInfo(users, "Users", "DeptId", deptId);
                    // Only the department change rebuilds the selector's menu. The other apply
                    // handlers leave it as is.
                    this.userSelector.CreateMainMenu();
                    Utils.ShowMessage(Res.Messages.OperateSuccess, MessageBoxIcon.Information);
                } 
                catch (Exception exe)
                {
                    // The failure text joins three parts: OperateFailure, a line break, then the
                    // exception message. For example, a failed call whose exception message reads
                    // "timeout" shows OperateFailure on the first line and "timeout" on the
                    // second.
                    Utils.ShowMessage(string.Format("{0}{1}{2}",Res.Messages.OperateFailure,Environment.NewLine,exe.Message), MessageBoxIcon.Hand);
                }
            }
        }

        /// <summary>
        /// Writes the picker's date to RegisterDate for every selected user. The picker always
        /// holds a date, so only the user count is checked.
        /// </summary>
        private void registerApplyButton_Click(object sender, EventArgs e)
        {
            DialogResult dr = Utils.ShowMessage(string.Format(Res.Messages.OperateConfirm, this.registerTabPage.Text),
                                                MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (dr == DialogResult.No) return;

            List<User> users = this.userSelector.GetSelectedUsers();

            // The date is always sent as yyyy-MM-dd with the time part dropped, whatever display
            // format Translate gives the picker.
            string registerDateStr = this.registerDatePicker.Value.ToString("yyyy-MM-dd");
            // With no users selected the handler ends silently after the confirmation.
            if (users.Count > 0)
            {
                try
                {
                    // The hire date lives in UserEx, while every other change on this form writes
                    // to Users.
                    User.BatchUpdateUserInfo(users, "UserEx", "RegisterDate", registerDateStr);
                    Utils.ShowMessage(Res.Messages.OperateSuccess, MessageBoxIcon.Information);
                }
                catch (Exception exe)
                {
                    Utils.ShowMessage(string.Format("{0}{1}{2}", Res.Messages.OperateFailure, Environment.NewLine, exe.Message), MessageBoxIcon.Hand);
                }
            }

        }

        /// <summary>
        /// Writes the chosen rule list's ID to RuleId for every selected user, after a Yes on the
        /// confirmation.
        /// </summary>
        private void attRuleListApplyButton_Click(object sender, EventArgs e)
        {
            DialogResult dr = Utils.ShowMessage(string.Format(Res.Messages.OperateConfirm,this.attRuleListTabPage.Text),
                                                MessageBoxButtons.YesNo,MessageBoxIcon.Question);
            if (dr == DialogResult.No) return;

            List<User> users = this.userSelector.GetSelectedUsers();

            // SelectedValue is cast to string, so the list must be bound with string IDs. With no
            // selection, null is passed on.
            string ruleId = (string)this.attRulecListCmboBox.SelectedValue;
            if(users.Count > 0)
            {
                try
                {
                    // A null ruleId, from a list with nothing selected, is passed to
                    // BatchUpdateUserInfo as it is.
                    User.BatchUpdateUserInfo(users, "Users", "RuleId", ruleId);
                    Utils.ShowMessage(Res.Messages.OperateSuccess, MessageBoxIcon.Information);
                }
                catch (Exception exe)
                {
                    Utils.ShowMessage(string.Format("{0}{1}{2}", Res.Messages.OperateFailure, Environment.NewLine, exe.Message), MessageBoxIcon.Hand);
                }
            }
        }

        /// <summary>
        /// Writes the chosen default attendance item's ID to AttId for every selected user, after a
        /// Yes on the confirmation.
        /// </summary>
        private void attTypeValueApplyButton_Click(object sender, EventArgs e)
        {
            DialogResult dr = Utils.ShowMessage(string.Format(Res.Messages.OperateConfirm,this.attTypeValueTabPage.Text),
                                                MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (dr == DialogResult.No) return;

            List<User> users = this.userSelector.GetSelectedUsers();

            // The ID comes from whichever list the type combo last loaded, which can be a segment,
            // shift or shift group.
            string defaultAttId = (string)this.attTypeValueComboBox.SelectedValue;
            if(users.Count > 0)
            {
                try
                {
                    User.BatchUpdateUserInfo(users, "Users", "AttId", defaultAttId);
                    Utils.ShowMessage(Res.Messages.OperateSuccess, MessageBoxIcon.Information);
                }
                catch (Exception exe)
                {
                    Utils.ShowMessage(string.Format("{0}{1}{2}", Res.Messages.OperateFailure, Environment.NewLine, exe.Message), MessageBoxIcon.Hand);
                }
            }
        }

        /// <summary>
        /// Writes the chosen weekend's ID to WeekendId for every selected user, after a Yes on the
        /// confirmation.
        /// </summary>
        private void weekendApplyButton_Click(object sender, EventArgs e)
        {
            DialogResult dr = Utils.ShowMessage(string.Format(Res.Messages.OperateConfirm, this.weekendTabPage.Text),
                                                MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (dr == DialogResult.No) return;

            List<User> users = this.userSelector.GetSelectedUsers();

            // The same string-cast rule as the other lists applies: the combo box must be bound
            // with string values.
            string weekendId = (string)this.weekendComboBox.SelectedValue;
            if (users.Count > 0)
            {
                try
                {
                    User.BatchUpdateUserInfo(users, "Users", "WeekendId", weekendId);
                    Utils.ShowMessage(Res.Messages.OperateSuccess, MessageBoxIcon.Information);
                }
                catch (Exception exe)
                {
                    Utils.ShowMessage(string.Format("{0}{1}{2}", Res.Messages.OperateFailure, Environment.NewLine, exe.Message), MessageBoxIcon.Hand);
                }
            }
        }

        /// <summary>
        /// Passing true shows an empty bar with the working text. Passing false hides it and shows
        /// the completed text.
        /// </summary>
        private void SetDefaultProgressBarDisplay(bool visible)
        {
            // The bar is reset to 0 on every show and hide, so each run starts from empty.
            this.defaultToolStripProgressBar.Value = 0;
            this.defaultToolStripProgressBar.Visible = visible;
            if (visible)
                this.defaultToolStripStatusLabel.Text = Res.Labels.Working;
            else
                this.defaultToolStripStatusLabel.Text = Res.Messages.OperateCompleted;
        }

        /// <summary>
        /// ToolStripProgressBar only takes Value inside its Minimum..Maximum range (0..100 unless
        /// changed), and UserState must be non-null. Either failure is caught here and its message
        /// replaces the status text. A bad UserState still leaves the new percentage on the bar,
        /// because Value is set first.
        /// </summary>
        private void OperateWorker_ProressChanged(object sender, ProgressChangedEventArgs e)
        {
            try
            {
                this.defaultToolStripProgressBar.Value = e.ProgressPercentage;
                this.defaultToolStripStatusLabel.Text = e.UserState.ToString();
            }
            catch (Exception exe)
            {
                this.defaultToolStripStatusLabel.Text = exe.Message;
            }
        }

        /// <summary>
        /// Reverses SetDefaultProgressBarDisplay(true): the bar goes back to 0 and hidden, and the
        /// status shows the completed message.
        /// </summary>
        private void OperateWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The bar is hidden and the completed text shown whatever the result, including errors
            // and cancellation.
            this.SetDefaultProgressBarDisplay(false);
        }
        #endregion Form Functions
        #region Component Designer generated code
        /// <summary>
        /// Return calls this straight after Close, so the form's controls are released as soon as
        /// the operator leaves.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out every control and wires the event handlers. These are the Load
        /// handler, the back button, both attendance combo boxes, and the click handlers of the
        /// five apply buttons other than the total-consumption one.
        /// </summary>
        private void InitializeComponent()
        {
            this.label17 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.passwordTextBox = new System.Windows.Forms.TextBox();
            this.dinNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.cardNoTextBox = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.pictureButton = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.sexComboBox = new System.Windows.Forms.ComboBox();
            this.deptTextBox = new System.Windows.Forms.TextBox();
            this.usernameTextBox = new System.Windows.Forms.TextBox();
            this.pinTextBox = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.itemsTabControl = new System.Windows.Forms.TabControl();
            this.totalconsumptionTabPage = new System.Windows.Forms.TabPage();
            this.totalConsumptionApplyButton = new System.Windows.Forms.Button();
            this.totalConsumptionLabel = new System.Windows.Forms.Label();
            this.totalConsumptionNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.deptTabPage = new System.Windows.Forms.TabPage();
            this.deptApplyButton = new System.Windows.Forms.Button();
            this.deptTreeView = new System.Windows.Forms.TreeView();
            this.registerTabPage = new System.Windows.Forms.TabPage();
            this.registerApplyButton = new System.Windows.Forms.Button();
            this.registerDatePicker = new System.Windows.Forms.DateTimePicker();
            this.registerDateLabel = new System.Windows.Forms.Label();
            this.attRuleListTabPage = new System.Windows.Forms.TabPage();
            this.attRuleListApplyButton = new System.Windows.Forms.Button();
            this.attRulecListCmboBox = new System.Windows.Forms.ComboBox();
            this.attRuleLabel = new System.Windows.Forms.Label();
            this.attTypeValueTabPage = new System.Windows.Forms.TabPage();
            this.attTypeValueApplyButton = new System.Windows.Forms.Button();
            this.attTypeTipLabel = new System.Windows.Forms.Label();
            this.attTypeComboBox = new System.Windows.Forms.ComboBox();
            this.attTypeValueComboBox = new System.Windows.Forms.ComboBox();
            this.defaultAttLabel = new System.Windows.Forms.Label();
            this.weekendTabPage = new System.Windows.Forms.TabPage();
            this.weekendApplyButton = new System.Windows.Forms.Button();
            this.weekendComboBox = new System.Windows.Forms.ComboBox();
            this.defaultWeekendLabel = new System.Windows.Forms.Label();
            this.defaultStatusStrip = new System.Windows.Forms.StatusStrip();
            this.defaultToolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.defaultToolStripProgressBar = new System.Windows.Forms.ToolStripProgressBar();
            this.defaultToolStrip = new System.Windows.Forms.ToolStrip();
            this.previousToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.nextToolStripSplitButton = new System.Windows.Forms.ToolStripSplitButton();
            this.dmsToolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.userSelector = new LORVIRO.Controls.UserSelector();
            this.straightLine1 = new RIMS.Controls.StraightLine();
            ((System.ComponentModel.ISupportInitialize)(this.dinNumericUpDown)).BeginInit();
            this.itemsTabControl.SuspendLayout();
            this.totalconsumptionTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.totalConsumptionNumericUpDown)).BeginInit();
            this.deptTabPage.SuspendLayout();
            this.registerTabPage.SuspendLayout();
            this.attRuleListTabPage.SuspendLayout();
            this.attTypeValueTabPage.SuspendLayout();
            this.weekendTabPage.SuspendLayout();
            this.defaultStatusStrip.SuspendLayout();
            this.defaultToolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(124)))), ((int)(((byte)(255)))));
            this.label17.Location = new System.Drawing.Point(140, 180);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(53, 12);
            this.label17.TabIndex = 19;
            this.label17.Text = "设备访问";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("宋体", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label16.Location = new System.Drawing.Point(139, 237);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(40, 13);
            this.label16.TabIndex = 0;
            this.label16.Text = "密码:";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("宋体", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label15.Location = new System.Drawing.Point(139, 208);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(66, 13);
            this.label15.TabIndex = 0;
            this.label15.Text = "卡片号码:";
            // 
            // passwordTextBox
            // 
            this.passwordTextBox.Font = new System.Drawing.Font("宋体", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.passwordTextBox.Location = new System.Drawing.Point(238, 232);
            this.passwordTextBox.MaxLength = 4;
            this.passwordTextBox.Name = "passwordTextBox";
            this.passwordTextBox.Size = new System.Drawing.Size(165, 22);
            this.passwordTextBox.TabIndex = 7;
            this.passwordTextBox.UseSystemPasswordChar = true;
            // 
            // dinNumericUpDown
            // 
            this.dinNumericUpDown.Location = new System.Drawing.Point(238, 34);
            this.dinNumericUpDown.Maximum = new decimal(new int[] {
            -1486618625,
            232830643,
            0,
            0});
            this.dinNumericUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.dinNumericUpDown.Name = "dinNumericUpDown";
            this.dinNumericUpDown.Size = new System.Drawing.Size(165, 20);
            this.dinNumericUpDown.TabIndex = 1;
            this.dinNumericUpDown.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // cardNoTextBox
            // 
            this.cardNoTextBox.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.cardNoTextBox.Font = new System.Drawing.Font("宋体", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.cardNoTextBox.Location = new System.Drawing.Point(238, 203);
            this.cardNoTextBox.MaxLength = 8;
            this.cardNoTextBox.Name = "cardNoTextBox";
            this.cardNoTextBox.Size = new System.Drawing.Size(165, 22);
            this.cardNoTextBox.TabIndex = 6;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("宋体", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label14.Location = new System.Drawing.Point(139, 9);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(40, 13);
            this.label14.TabIndex = 0;
            this.label14.Text = "部门:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label1.Location = new System.Drawing.Point(139, 37);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(66, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "登记号码:";
            // 
            // treeView1
            // 
            this.treeView1.LineColor = System.Drawing.Color.Empty;
            this.treeView1.Location = new System.Drawing.Point(6, 6);
            this.treeView1.Name = "treeView1";
            this.treeView1.Size = new System.Drawing.Size(127, 160);
            this.treeView1.TabIndex = 9;
            // 
            // pictureButton
            // 
            this.pictureButton.Image = global::LORVIRO.Res.Images.NoPicture;
            this.pictureButton.Location = new System.Drawing.Point(443, 6);
            this.pictureButton.Name = "pictureButton";
            this.pictureButton.Size = new System.Drawing.Size(80, 110);
            this.pictureButton.TabIndex = 8;
            this.BaseFormToolTip.SetToolTip(this.pictureButton, "头像尺寸推荐为宽114像素、高156像素");
            this.pictureButton.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label2.Location = new System.Drawing.Point(139, 65);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(40, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "姓名:";
            // 
            // sexComboBox
            // 
            this.sexComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.sexComboBox.FormattingEnabled = true;
            this.sexComboBox.Location = new System.Drawing.Point(238, 117);
            this.sexComboBox.Name = "sexComboBox";
            this.sexComboBox.Size = new System.Drawing.Size(165, 21);
            this.sexComboBox.TabIndex = 4;
            // 
            // deptTextBox
            // 
            this.deptTextBox.BackColor = System.Drawing.SystemColors.Window;
            this.deptTextBox.Enabled = false;
            this.deptTextBox.Font = new System.Drawing.Font("宋体", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.deptTextBox.Location = new System.Drawing.Point(238, 6);
            this.deptTextBox.MaxLength = 64;
            this.deptTextBox.Name = "deptTextBox";
            this.deptTextBox.ReadOnly = true;
            this.deptTextBox.Size = new System.Drawing.Size(165, 22);
            this.deptTextBox.TabIndex = 3;
            // 
            // usernameTextBox
            // 
            this.usernameTextBox.Font = new System.Drawing.Font("宋体", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.usernameTextBox.Location = new System.Drawing.Point(238, 61);
            this.usernameTextBox.MaxLength = 64;
            this.usernameTextBox.Name = "usernameTextBox";
            this.usernameTextBox.Size = new System.Drawing.Size(165, 22);
            this.usernameTextBox.TabIndex = 2;
            // 
            // pinTextBox
            // 
            this.pinTextBox.Font = new System.Drawing.Font("宋体", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.pinTextBox.Location = new System.Drawing.Point(238, 89);
            this.pinTextBox.MaxLength = 64;
            this.pinTextBox.Name = "pinTextBox";
            this.pinTextBox.Size = new System.Drawing.Size(165, 22);
            this.pinTextBox.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("宋体", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label3.Location = new System.Drawing.Point(139, 93);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(40, 13);
            this.label3.TabIndex = 0;
            this.label3.Text = "编号:";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("宋体", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label12.Location = new System.Drawing.Point(139, 149);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(66, 13);
            this.label12.TabIndex = 0;
            this.label12.Text = "默认考勤:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("宋体", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label4.Location = new System.Drawing.Point(139, 121);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(40, 13);
            this.label4.TabIndex = 0;
            this.label4.Text = "性别:";
            // 
            // itemsTabControl
            // 
            this.itemsTabControl.Controls.Add(this.totalconsumptionTabPage);
            this.itemsTabControl.Controls.Add(this.deptTabPage);
            this.itemsTabControl.Controls.Add(this.registerTabPage);
            this.itemsTabControl.Controls.Add(this.attRuleListTabPage);
            this.itemsTabControl.Controls.Add(this.attTypeValueTabPage);
            this.itemsTabControl.Controls.Add(this.weekendTabPage);
            this.itemsTabControl.Location = new System.Drawing.Point(202, 37);
            this.itemsTabControl.Name = "itemsTabControl";
            this.itemsTabControl.SelectedIndex = 0;
            this.itemsTabControl.Size = new System.Drawing.Size(338, 271);
            this.itemsTabControl.TabIndex = 40;
            // 
            // totalconsumptionTabPage
            // 
            this.totalconsumptionTabPage.Controls.Add(this.totalConsumptionApplyButton);
            this.totalconsumptionTabPage.Controls.Add(this.totalConsumptionLabel);
            this.totalconsumptionTabPage.Controls.Add(this.totalConsumptionNumericUpDown);
            this.totalconsumptionTabPage.Location = new System.Drawing.Point(4, 22);
            this.totalconsumptionTabPage.Name = "totalconsumptionTabPage";
            this.totalconsumptionTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.totalconsumptionTabPage.Size = new System.Drawing.Size(330, 245);
            this.totalconsumptionTabPage.TabIndex = 5;
            this.totalconsumptionTabPage.Text = "计次就餐";
            this.totalconsumptionTabPage.UseVisualStyleBackColor = true;
            // 
            // totalConsumptionApplyButton
            // 
            this.totalConsumptionApplyButton.Location = new System.Drawing.Point(249, 211);
            this.totalConsumptionApplyButton.Name = "totalConsumptionApplyButton";
            this.totalConsumptionApplyButton.Size = new System.Drawing.Size(75, 25);
            this.totalConsumptionApplyButton.TabIndex = 337;
            this.totalConsumptionApplyButton.Text = "应用";
            this.totalConsumptionApplyButton.UseVisualStyleBackColor = true;
            // 
            // totalConsumptionLabel
            // 
            this.totalConsumptionLabel.AutoSize = true;
            this.totalConsumptionLabel.Location = new System.Drawing.Point(15, 27);
            this.totalConsumptionLabel.Name = "totalConsumptionLabel";
            this.totalConsumptionLabel.Size = new System.Drawing.Size(37, 13);
            this.totalConsumptionLabel.TabIndex = 336;
            this.totalConsumptionLabel.Text = " 计次:";
            // 
            // totalConsumptionNumericUpDown
            // 
            this.totalConsumptionNumericUpDown.Location = new System.Drawing.Point(120, 23);
            this.totalConsumptionNumericUpDown.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.totalConsumptionNumericUpDown.Name = "totalConsumptionNumericUpDown";
            this.totalConsumptionNumericUpDown.Size = new System.Drawing.Size(110, 20);
            this.totalConsumptionNumericUpDown.TabIndex = 335;
            this.totalConsumptionNumericUpDown.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // deptTabPage
            // 
            this.deptTabPage.Controls.Add(this.deptApplyButton);
            this.deptTabPage.Controls.Add(this.deptTreeView);
            this.deptTabPage.Location = new System.Drawing.Point(4, 22);
            this.deptTabPage.Name = "deptTabPage";
            this.deptTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.deptTabPage.Size = new System.Drawing.Size(330, 245);
            this.deptTabPage.TabIndex = 0;
            this.deptTabPage.Text = "部门";
            this.deptTabPage.UseVisualStyleBackColor = true;
            // 
            // deptApplyButton
            // 
            this.deptApplyButton.Location = new System.Drawing.Point(249, 211);
            this.deptApplyButton.Name = "deptApplyButton";
            this.deptApplyButton.Size = new System.Drawing.Size(75, 25);
            this.deptApplyButton.TabIndex = 11;
            this.deptApplyButton.Text = "应用";
            this.deptApplyButton.UseVisualStyleBackColor = true;
            this.deptApplyButton.Click += new System.EventHandler(this.deptApplyButton_Click);
            // 
            // deptTreeView
            // 
            this.deptTreeView.Location = new System.Drawing.Point(15, 27);
            this.deptTreeView.Name = "deptTreeView";
            this.deptTreeView.Size = new System.Drawing.Size(168, 209);
            this.deptTreeView.TabIndex = 10;
            // 
            // registerTabPage
            // 
            this.registerTabPage.Controls.Add(this.registerApplyButton);
            this.registerTabPage.Controls.Add(this.registerDatePicker);
            this.registerTabPage.Controls.Add(this.registerDateLabel);
            this.registerTabPage.Location = new System.Drawing.Point(4, 22);
            this.registerTabPage.Name = "registerTabPage";
            this.registerTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.registerTabPage.Size = new System.Drawing.Size(330, 245);
            this.registerTabPage.TabIndex = 1;
            this.registerTabPage.Text = "入职日期";
            this.registerTabPage.UseVisualStyleBackColor = true;
            // 
            // registerApplyButton
            // 
            this.registerApplyButton.Location = new System.Drawing.Point(249, 211);
            this.registerApplyButton.Name = "registerApplyButton";
            this.registerApplyButton.Size = new System.Drawing.Size(75, 25);
            this.registerApplyButton.TabIndex = 12;
            this.registerApplyButton.Text = "应用";
            this.registerApplyButton.UseVisualStyleBackColor = true;
            this.registerApplyButton.Click += new System.EventHandler(this.registerApplyButton_Click);
            // 
            // registerDatePicker
            // 
            this.registerDatePicker.CustomFormat = "yyyy年MM月dd日";
            this.registerDatePicker.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.registerDatePicker.Location = new System.Drawing.Point(120, 23);
            this.registerDatePicker.Name = "registerDatePicker";
            this.registerDatePicker.Size = new System.Drawing.Size(110, 20);
            this.registerDatePicker.TabIndex = 11;
            // 
            // registerDateLabel
            // 
            this.registerDateLabel.AutoSize = true;
            this.registerDateLabel.Location = new System.Drawing.Point(15, 27);
            this.registerDateLabel.Name = "registerDateLabel";
            this.registerDateLabel.Size = new System.Drawing.Size(58, 13);
            this.registerDateLabel.TabIndex = 10;
            this.registerDateLabel.Text = "入职日期:";
            // 
            // attRuleListTabPage
            // 
            this.attRuleListTabPage.Controls.Add(this.attRuleListApplyButton);
            this.attRuleListTabPage.Controls.Add(this.attRulecListCmboBox);
            this.attRuleListTabPage.Controls.Add(this.attRuleLabel);
            this.attRuleListTabPage.Location = new System.Drawing.Point(4, 22);
            this.attRuleListTabPage.Name = "attRuleListTabPage";
            this.attRuleListTabPage.Size = new System.Drawing.Size(330, 245);
            this.attRuleListTabPage.TabIndex = 2;
            this.attRuleListTabPage.Text = "考勤制度";
            this.attRuleListTabPage.UseVisualStyleBackColor = true;
            // 
            // attRuleListApplyButton
            // 
            this.attRuleListApplyButton.Location = new System.Drawing.Point(249, 211);
            this.attRuleListApplyButton.Name = "attRuleListApplyButton";
            this.attRuleListApplyButton.Size = new System.Drawing.Size(75, 25);
            this.attRuleListApplyButton.TabIndex = 12;
            this.attRuleListApplyButton.Text = "应用";
            this.attRuleListApplyButton.UseVisualStyleBackColor = true;
            this.attRuleListApplyButton.Click += new System.EventHandler(this.attRuleListApplyButton_Click);
            // 
            // attRulecListCmboBox
            // 
            this.attRulecListCmboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.attRulecListCmboBox.FormattingEnabled = true;
            this.attRulecListCmboBox.Location = new System.Drawing.Point(120, 23);
            this.attRulecListCmboBox.Name = "attRulecListCmboBox";
            this.attRulecListCmboBox.Size = new System.Drawing.Size(120, 21);
            this.attRulecListCmboBox.TabIndex = 6;
            // 
            // attRuleLabel
            // 
            this.attRuleLabel.AutoSize = true;
            this.attRuleLabel.Location = new System.Drawing.Point(15, 27);
            this.attRuleLabel.Name = "attRuleLabel";
            this.attRuleLabel.Size = new System.Drawing.Size(58, 13);
            this.attRuleLabel.TabIndex = 5;
            this.attRuleLabel.Text = "考勤制度:";
            // 
            // attTypeValueTabPage
            // 
            this.attTypeValueTabPage.Controls.Add(this.attTypeValueApplyButton);
            this.attTypeValueTabPage.Controls.Add(this.attTypeTipLabel);
            this.attTypeValueTabPage.Controls.Add(this.attTypeComboBox);
            this.attTypeValueTabPage.Controls.Add(this.attTypeValueComboBox);
            this.attTypeValueTabPage.Controls.Add(this.defaultAttLabel);
            this.attTypeValueTabPage.Location = new System.Drawing.Point(4, 22);
            this.attTypeValueTabPage.Name = "attTypeValueTabPage";
            this.attTypeValueTabPage.Size = new System.Drawing.Size(330, 245);
            this.attTypeValueTabPage.TabIndex = 3;
            this.attTypeValueTabPage.Text = "默认考勤";
            this.attTypeValueTabPage.UseVisualStyleBackColor = true;
            // 
            // attTypeValueApplyButton
            // 
            this.attTypeValueApplyButton.Location = new System.Drawing.Point(249, 211);
            this.attTypeValueApplyButton.Name = "attTypeValueApplyButton";
            this.attTypeValueApplyButton.Size = new System.Drawing.Size(75, 25);
            this.attTypeValueApplyButton.TabIndex = 26;
            this.attTypeValueApplyButton.Text = "应用";
            this.attTypeValueApplyButton.UseVisualStyleBackColor = true;
            this.attTypeValueApplyButton.Click += new System.EventHandler(this.attTypeValueApplyButton_Click);
            // 
            // attTypeTipLabel
            // 
            this.attTypeTipLabel.AutoSize = true;
            this.attTypeTipLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(124)))), ((int)(((byte)(255)))));
            this.attTypeTipLabel.Location = new System.Drawing.Point(120, 76);
            this.attTypeTipLabel.Name = "attTypeTipLabel";
            this.attTypeTipLabel.Size = new System.Drawing.Size(0, 13);
            this.attTypeTipLabel.TabIndex = 25;
            // 
            // attTypeComboBox
            // 
            this.attTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.attTypeComboBox.FormattingEnabled = true;
            this.attTypeComboBox.Items.AddRange(new object[] {
            "时间段",
            "班次",
            "班组"});
            this.attTypeComboBox.Location = new System.Drawing.Point(120, 23);
            this.attTypeComboBox.Name = "attTypeComboBox";
            this.attTypeComboBox.Size = new System.Drawing.Size(120, 21);
            this.attTypeComboBox.TabIndex = 24;
            this.attTypeComboBox.SelectedIndexChanged += new System.EventHandler(this.attTypeComboBox_SelectedIndexChanged);
            // 
            // attTypeValueComboBox
            // 
            this.attTypeValueComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.attTypeValueComboBox.FormattingEnabled = true;
            this.attTypeValueComboBox.Location = new System.Drawing.Point(120, 51);
            this.attTypeValueComboBox.Name = "attTypeValueComboBox";
            this.attTypeValueComboBox.Size = new System.Drawing.Size(120, 21);
            this.attTypeValueComboBox.TabIndex = 23;
            this.attTypeValueComboBox.SelectedIndexChanged += new System.EventHandler(this.attTypeValueComboBox_SelectedIndexChanged);
            // 
            // defaultAttLabel
            // 
            this.defaultAttLabel.AutoSize = true;
            this.defaultAttLabel.Location = new System.Drawing.Point(15, 27);
            this.defaultAttLabel.Name = "defaultAttLabel";
            this.defaultAttLabel.Size = new System.Drawing.Size(58, 13);
            this.defaultAttLabel.TabIndex = 22;
            this.defaultAttLabel.Text = "默认考勤:";
            // 
            // weekendTabPage
            // 
            this.weekendTabPage.Controls.Add(this.weekendApplyButton);
            this.weekendTabPage.Controls.Add(this.weekendComboBox);
            this.weekendTabPage.Controls.Add(this.defaultWeekendLabel);
            this.weekendTabPage.Location = new System.Drawing.Point(4, 22);
            this.weekendTabPage.Name = "weekendTabPage";
            this.weekendTabPage.Size = new System.Drawing.Size(330, 245);
            this.weekendTabPage.TabIndex = 4;
            this.weekendTabPage.Text = "默认公休";
            this.weekendTabPage.UseVisualStyleBackColor = true;
            // 
            // weekendApplyButton
            // 
            this.weekendApplyButton.Location = new System.Drawing.Point(249, 211);
            this.weekendApplyButton.Name = "weekendApplyButton";
            this.weekendApplyButton.Size = new System.Drawing.Size(75, 25);
            this.weekendApplyButton.TabIndex = 13;
            this.weekendApplyButton.Text = "应用";
            this.weekendApplyButton.UseVisualStyleBackColor = true;
            this.weekendApplyButton.Click += new System.EventHandler(this.weekendApplyButton_Click);
            // 
            // weekendComboBox
            // 
            this.weekendComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.weekendComboBox.FormattingEnabled = true;
            this.weekendComboBox.Location = new System.Drawing.Point(120, 23);
            this.weekendComboBox.Name = "weekendComboBox";
            this.weekendComboBox.Size = new System.Drawing.Size(120, 21);
            this.weekendComboBox.TabIndex = 6;
            // 
            // defaultWeekendLabel
            // 
            this.defaultWeekendLabel.AutoSize = true;
            this.defaultWeekendLabel.Location = new System.Drawing.Point(15, 27);
            this.defaultWeekendLabel.Name = "defaultWeekendLabel";
            this.defaultWeekendLabel.Size = new System.Drawing.Size(58, 13);
            this.defaultWeekendLabel.TabIndex = 5;
            this.defaultWeekendLabel.Text = "默认公休:";
            // 
            // defaultStatusStrip
            // 
            this.defaultStatusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.defaultToolStripStatusLabel,
            this.defaultToolStripProgressBar});
            this.defaultStatusStrip.Location = new System.Drawing.Point(0, 313);
            this.defaultStatusStrip.Name = "defaultStatusStrip";
            this.defaultStatusStrip.Size = new System.Drawing.Size(552, 22);
            this.defaultStatusStrip.TabIndex = 38;
            this.defaultStatusStrip.Text = "statusStrip1";
            // 
            // defaultToolStripStatusLabel
            // 
            this.defaultToolStripStatusLabel.Name = "defaultToolStripStatusLabel";
            this.defaultToolStripStatusLabel.Size = new System.Drawing.Size(537, 17);
            this.defaultToolStripStatusLabel.Spring = true;
            // 
            // defaultToolStripProgressBar
            // 
            this.defaultToolStripProgressBar.Name = "defaultToolStripProgressBar";
            this.defaultToolStripProgressBar.Size = new System.Drawing.Size(100, 17);
            this.defaultToolStripProgressBar.Visible = false;
            // 
            // defaultToolStrip
            // 
            this.defaultToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.defaultToolStrip.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.defaultToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.previousToolStripButton,
            this.nextToolStripSplitButton,
            this.dmsToolStripSeparator1});
            this.defaultToolStrip.Location = new System.Drawing.Point(0, 0);
            this.defaultToolStrip.Name = "defaultToolStrip";
            this.defaultToolStrip.Size = new System.Drawing.Size(552, 31);
            this.defaultToolStrip.TabIndex = 37;
            // 
            // previousToolStripButton
            // 
            this.previousToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.previousToolStripButton.Image = global::LORVIRO.Res.Images.Previous_24;
            this.previousToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.previousToolStripButton.Name = "previousToolStripButton";
            this.previousToolStripButton.Size = new System.Drawing.Size(28, 28);
            this.previousToolStripButton.Text = "返回";
            this.previousToolStripButton.Click += new System.EventHandler(this.previousToolStripButton_Click);
            // 
            // nextToolStripSplitButton
            // 
            this.nextToolStripSplitButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.nextToolStripSplitButton.Enabled = false;
            this.nextToolStripSplitButton.Image = global::LORVIRO.Res.Images.Next_24;
            this.nextToolStripSplitButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.nextToolStripSplitButton.Name = "nextToolStripSplitButton";
            this.nextToolStripSplitButton.Size = new System.Drawing.Size(40, 28);
            this.nextToolStripSplitButton.Text = "前进";
            // 
            // dmsToolStripSeparator1
            // 
            this.dmsToolStripSeparator1.Name = "dmsToolStripSeparator1";
            this.dmsToolStripSeparator1.Size = new System.Drawing.Size(6, 31);
            // 
            // userSelector
            // 
            this.userSelector.BackColor = System.Drawing.Color.Transparent;
            this.userSelector.Location = new System.Drawing.Point(6, 37);
            this.userSelector.Name = "userSelector";
            this.userSelector.Size = new System.Drawing.Size(190, 271);
            this.userSelector.TabIndex = 41;
            // 
            // straightLine1
            // 
            this.straightLine1.BackColor = System.Drawing.Color.Transparent;
            this.straightLine1.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.straightLine1.LineType = RIMS.Controls.StraightLineTypes.Horizontal;
            this.straightLine1.Location = new System.Drawing.Point(199, 174);
            this.straightLine1.Name = "straightLine1";
            this.straightLine1.Size = new System.Drawing.Size(204, 23);
            this.straightLine1.TabIndex = 18;
            this.straightLine1.Text = "straightLine1";
            // 
            // MultiEditorForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(552, 335);
            this.Controls.Add(this.userSelector);
            this.Controls.Add(this.itemsTabControl);
            this.Controls.Add(this.defaultStatusStrip);
            this.Controls.Add(this.defaultToolStrip);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "MultiEditorForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "批量修改人员信息";
            this.Load += new System.EventHandler(this.MultiEditorForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dinNumericUpDown)).EndInit();
            this.itemsTabControl.ResumeLayout(false);
            this.totalconsumptionTabPage.ResumeLayout(false);
            this.totalconsumptionTabPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.totalConsumptionNumericUpDown)).EndInit();
            this.deptTabPage.ResumeLayout(false);
            this.registerTabPage.ResumeLayout(false);
            this.registerTabPage.PerformLayout();
            this.attRuleListTabPage.ResumeLayout(false);
            this.attRuleListTabPage.PerformLayout();
            this.attTypeValueTabPage.ResumeLayout(false);
            this.attTypeValueTabPage.PerformLayout();
            this.weekendTabPage.ResumeLayout(false);
            this.weekendTabPage.PerformLayout();
            this.defaultStatusStrip.ResumeLayout(false);
            this.defaultStatusStrip.PerformLayout();
            this.defaultToolStrip.ResumeLayout(false);
            this.defaultToolStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion Component Designer generated code
    }
}
