/*
 * A user control that hosts one ToolStrip with Previous and Next navigation buttons, five editing
 * buttons (Add, Edit, Delete, Save, Cancel) and a Return button, split by two separators. The
 * constructor builds the items, replaces their designer texts with resource labels, and hooks the
 * five editing buttons to SetCommandState. SetCommandState is the one place that switches those
 * five buttons on or off and records the result in _state, which the host reads through State. The
 * host reaches each button through the Cmd properties to attach its own Click handlers and to
 * manage the navigation and Return buttons itself.
 */
#region

using System;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using LORVIRO.Properties;

#endregion

namespace LORVIRO.Controls
{
    /// <summary>
    ///     该控件代表一个命令条，包含了增加/修改/删除/保存/取消五个按钮。
    /// </summary>
    public class UserCmdToolStrip : UserControl
    {
        /// <summary>
        /// Starts as Normal, the enum's zero value, while every button starts enabled; the two
        /// agree only after the first SetCommandState call.
        /// </summary>
        private CmdState _state;
        /// <summary>
        /// The ToolStrip that holds all ten items. The order of the AddRange call in
        /// InitializeComponent sets their left-to-right order.
        /// </summary>
        private ToolStrip cmdBar;
        private ToolStripButton AddToolStripButton;
        private ToolStripButton EditToolStripButton;
        private ToolStripButton DelToolStripButton;
        private ToolStripButton SaveToolStripButton;
        private ToolStripButton CancelToolStripButton;
        /// <summary>
        /// Previous and Next get no handlers here and are never enabled or disabled by this
        /// control.
        /// </summary>
        private ToolStripButton PreviousToolStripButton;
        private ToolStripButton NextToolStripButton;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripSeparator toolStripSeparator2;
        /// <summary>
        /// Like Previous and Next, Return is left entirely to the host.
        /// </summary>
        private ToolStripButton ReturnToolStripButton;

        /// <summary>
        ///     命令条的状态
        /// </summary>
        public CmdState State
        {
            // Holds what SetCommandState stored, not always what it was passed. For example, after
            // a Save click State reads Normal, not Save.
            get { return _state; }
        }

        /// <summary>
        ///     必需的设计器变量。
        /// </summary>
        private IContainer components = null;

        /// <summary>
        ///     构造函数
        /// </summary>
        public UserCmdToolStrip()
        {
            // The order matters: Translate and BindEvent use the buttons that InitializeComponent
            // creates, and Translate overwrites the designer texts with resource strings.
            InitializeComponent();
            // All eight buttons get new texts. The separators and cmdBar.Text keep their designer
            // values.
            Translate();
            BindEvent();
        }

        /// <summary>
        /// The buttons draw only their image, so Text is not shown; ToolTipText is what the user
        /// sees on hover.
        /// </summary>
        private void Translate()
        {
            // Each button uses one label for both Text and ToolTipText, so the tooltip and the
            // accessible text stay the same.
            this.PreviousToolStripButton.Text = Res.Labels.MovePrevious;
            this.PreviousToolStripButton.ToolTipText = Res.Labels.MovePrevious;
            this.NextToolStripButton.Text = Res.Labels.MoveNext;
            this.NextToolStripButton.ToolTipText = Res.Labels.MoveNext;
            this.AddToolStripButton.Text = Res.Labels.Add;
            this.AddToolStripButton.ToolTipText = Res.Labels.Add;
            this.EditToolStripButton.Text = Res.Labels.Edit;
            this.EditToolStripButton.ToolTipText = Res.Labels.Edit;
            this.DelToolStripButton.Text = Res.Labels.Delete;
            this.DelToolStripButton.ToolTipText = Res.Labels.Delete;
            this.SaveToolStripButton.Text = Res.Labels.Save;
            this.SaveToolStripButton.ToolTipText = Res.Labels.Save;
            this.CancelToolStripButton.Text = Res.Labels.Cancel;
            this.CancelToolStripButton.ToolTipText = Res.Labels.Cancel;
            this.ReturnToolStripButton.Text = Res.Labels.Return;
            this.ReturnToolStripButton.ToolTipText = Res.Labels.Return;
        }

        /// <summary>
        /// Each call adds another set of handlers. The constructor calls it exactly once.
        /// </summary>
        private void BindEvent()
        {
            // Only the five editing buttons are bound. These handlers run before any Click handler
            // the host adds later through AddCmd and the others, so State already reflects the
            // click when the host's handler runs.
            AddToolStripButton.Click += new EventHandler(AddToolStripButton_Click);
            EditToolStripButton.Click += new EventHandler(EditToolStripButton_Click);
            DelToolStripButton.Click += new EventHandler(DelToolStripButton_Click);
            SaveToolStripButton.Click += new EventHandler(SaveToolStripButton_Click);
            CancelToolStripButton.Click += new EventHandler(CancelToolStripButton_Click);
        }

        /// <summary>
        /// Save, Cancel and Delete have no case of their own in SetCommandState, so each of these
        /// clicks returns the bar to Normal.
        /// </summary>
        private void CancelToolStripButton_Click(object sender, EventArgs e)
        {
            SetCommandState(CmdState.Cancel);
        }

        private void SaveToolStripButton_Click(object sender, EventArgs e)
        {
            // A host Click handler on SaveCmd that checks State sees Normal, so it cannot tell
            // from State alone whether an add or an edit was saved. It must read State before the
            // user clicks Save.
            SetCommandState(CmdState.Save);
        }

        private void DelToolStripButton_Click(object sender, EventArgs e)
        {
            // Example: in Select, Delete leads to Normal, which leaves only Add enabled even if
            // another record is still selected. The host must call SetCommandState(Select) again
            // to re-enable Edit and Delete.
            SetCommandState(CmdState.Delete);
        }

        private void EditToolStripButton_Click(object sender, EventArgs e)
        {
            // Entering Edit disables the Edit button itself. Edit can only be clicked again after
            // Save or Cancel brings the bar back to a state where it is enabled.
            SetCommandState(CmdState.Edit);
        }

        private void AddToolStripButton_Click(object sender, EventArgs e)
        {
            // A user can click Add only while it is enabled: in Normal, in Select, or before the
            // first SetCommandState call.
            SetCommandState(CmdState.Add);
        }

        /// <summary>
        /// SetCommandState never touches Previous, Next or Return; the host manages their Enabled
        /// state through these properties.
        /// </summary>
        public ToolStripButton PreviousCmd
        {
            get { return PreviousToolStripButton; }
        }

        public ToolStripButton NextCmd
        {
            get { return NextToolStripButton; }
        }

        /// <summary>
        /// These return the live button instances. Setting Enabled on them directly does not change
        /// _state, and the next SetCommandState call overwrites it for the five editing buttons.
        /// </summary>
        public ToolStripButton AddCmd
        {
            get { return AddToolStripButton; }
        }

        public ToolStripButton EditCmd
        {
            get { return EditToolStripButton; }
        }

        public ToolStripButton DelCmd
        {
            get { return DelToolStripButton; }
        }

        public ToolStripButton SaveCmd
        {
            get { return SaveToolStripButton; }
        }

        public ToolStripButton CancelCmd
        {
            get { return CancelToolStripButton; }
        }

        /// <summary>
        /// The host attaches its own Click handler here, because BindEvent leaves Return unbound.
        /// </summary>
        public ToolStripButton ReturnCmd
        {
            get { return ReturnToolStripButton; }
        }

        /// <summary>
        ///     The command button states
        /// </summary>
        public enum CmdState
        {
            /// <summary>
            ///     Do not select, on the basis of [Add] and [modify] is disabled
            /// </summary>
            Normal,

            /// <summary>
            ///     Item selection
            ///     You can increase the [Add] [modify] [Delete], [Delete]
            /// </summary>
            Select,

            /// <summary>
            ///     Added Status
            /// </summary>
            Add,

            /// <summary>
            ///     Modify the state
            /// </summary>
            Edit,

            /// <summary>
            /// Edit and Delete enabled; Add, Save and Cancel disabled.
            /// </summary>
            EditAndDelete,

            /// <summary>
            /// Has no case in SetCommandState and is treated as Normal.
            /// </summary>
            Delete,

            /// <summary>
            ///     Save Status
            /// </summary>
            Save,

            /// <summary>
            ///     Cancel Status
            /// </summary>
            Cancel,

            /// <summary>
            ///     Disable Status
            /// </summary>
            Disable,

            /// <summary>
            /// Only Edit is enabled.
            /// </summary>
            EditOnly
        }

        /// <summary>
        ///     Set the command button state.
        /// </summary>
        /// <param name="cmdState">Command button state.</param>
        public void SetCommandState(CmdState cmdState)
        {
            // Every branch sets all five editing buttons, so the result does not depend on the
            // previous state.
            switch (cmdState)
            {
                // Select allows starting a new record or acting on the selected one. Save and
                // Cancel stay off because nothing is pending.
                case CmdState.Select:
                    AddToolStripButton.Enabled = true;
                    EditToolStripButton.Enabled = true;
                    DelToolStripButton.Enabled = true;
                    SaveToolStripButton.Enabled = false;
                    CancelToolStripButton.Enabled = false;
                    _state = CmdState.Select;
                    break;
                // While adding or editing only Save and Cancel are available, so the user must
                // finish or abandon the change before starting another.
                case CmdState.Add:
                    AddToolStripButton.Enabled = false;
                    EditToolStripButton.Enabled = false;
                    DelToolStripButton.Enabled = false;
                    SaveToolStripButton.Enabled = true;
                    CancelToolStripButton.Enabled = true;
                    _state = CmdState.Add;
                    break;
                // The buttons match Add exactly. Only the stored state differs, and that lets the
                // host tell a new record from a changed one before Save is clicked.
                case CmdState.Edit:
                    AddToolStripButton.Enabled = false;
                    EditToolStripButton.Enabled = false;
                    DelToolStripButton.Enabled = false;
                    SaveToolStripButton.Enabled = true;
                    CancelToolStripButton.Enabled = true;
                    _state = CmdState.Edit;
                    break;
                // Like Select but without Add. Edit and Delete are reachable, while Save and
                // Cancel are off.
                case CmdState.EditAndDelete:
                    AddToolStripButton.Enabled = false;
                    EditToolStripButton.Enabled = true;
                    DelToolStripButton.Enabled = true;
                    SaveToolStripButton.Enabled = false;
                    CancelToolStripButton.Enabled = false;
                    _state = CmdState.EditAndDelete;
                    break;
                // Suits a record that may be changed but not removed, and where no new record may
                // be added.
                case CmdState.EditOnly:
                    AddToolStripButton.Enabled = false;
                    EditToolStripButton.Enabled = true;
                    DelToolStripButton.Enabled = false;
                    SaveToolStripButton.Enabled = false;
                    CancelToolStripButton.Enabled = false;
                    _state = CmdState.EditOnly;
                    break;
                // All five editing buttons are switched off. Previous, Next and Return keep
                // whatever state the host gave them.
                case CmdState.Disable:
                    AddToolStripButton.Enabled = false;
                    EditToolStripButton.Enabled = false;
                    DelToolStripButton.Enabled = false;
                    SaveToolStripButton.Enabled = false;
                    CancelToolStripButton.Enabled = false;
                    _state = CmdState.Disable;
                    break;
                // Every value without its own case lands here, leaving only Add enabled.
                case CmdState.Normal:
                // This branch also catches Delete, Save and Cancel, plus any integer cast outside
                // the enum. For example, (CmdState)42 results in Normal, and State then returns
                // Normal.
                default:
                    AddToolStripButton.Enabled = true;
                    EditToolStripButton.Enabled = false;
                    DelToolStripButton.Enabled = false;
                    SaveToolStripButton.Enabled = false;
                    CancelToolStripButton.Enabled = false;
                    _state = CmdState.Normal;
                    break;
            }
        }

        /// <summary>
        ///     Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The InitializeComponent shown never assigns components, so it stays null and this
            // branch is skipped. The ToolStrip is in Controls, so base.Dispose disposes it along
            // with the control's other children.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// SuspendLayout and ResumeLayout wrap the setup so the strip and the control lay out once
        /// at the end instead of after each property. With Dock set to None, the 239x25 strip stays
        /// at (0,0) at its own size inside the 389x42 control, which has a transparent background.
        /// Every button draws only its image, with Magenta treated as transparent. The texts set
        /// here are overwritten by Translate right after this method returns.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserCmdToolStrip));
            this.cmdBar = new System.Windows.Forms.ToolStrip();
            this.AddToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.EditToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.DelToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.SaveToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.CancelToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.PreviousToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.NextToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.ReturnToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.cmdBar.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmdBar
            // 
            this.cmdBar.Dock = System.Windows.Forms.DockStyle.None;
            this.cmdBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.PreviousToolStripButton,
            this.NextToolStripButton,
            this.toolStripSeparator1,
            this.AddToolStripButton,
            this.EditToolStripButton,
            this.DelToolStripButton,
            this.SaveToolStripButton,
            this.CancelToolStripButton,
            this.toolStripSeparator2,
            this.ReturnToolStripButton});
            this.cmdBar.Location = new System.Drawing.Point(0, 0);
            this.cmdBar.Name = "cmdBar";
            this.cmdBar.Size = new System.Drawing.Size(239, 25);
            this.cmdBar.TabIndex = 11;
            this.cmdBar.Text = "命令按钮";
            // 
            // AddToolStripButton
            // 
            this.AddToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.AddToolStripButton.Image = global::LORVIRO.Properties.Resources.addicon;
            this.AddToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.AddToolStripButton.Name = "AddToolStripButton";
            this.AddToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.AddToolStripButton.Text = "增加";
            // 
            // EditToolStripButton
            // 
            this.EditToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.EditToolStripButton.Image = global::LORVIRO.Properties.Resources.editicon;
            this.EditToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.EditToolStripButton.Name = "EditToolStripButton";
            this.EditToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.EditToolStripButton.Text = "编辑";
            // 
            // DelToolStripButton
            // 
            this.DelToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.DelToolStripButton.Image = global::LORVIRO.Properties.Resources.deleteicon;
            this.DelToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.DelToolStripButton.Name = "DelToolStripButton";
            this.DelToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.DelToolStripButton.Text = "删除";
            // 
            // SaveToolStripButton
            // 
            this.SaveToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.SaveToolStripButton.Image = global::LORVIRO.Properties.Resources.ok_icon;
            this.SaveToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.SaveToolStripButton.Name = "SaveToolStripButton";
            this.SaveToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.SaveToolStripButton.Text = "保存";
            // 
            // CancelToolStripButton
            // 
            this.CancelToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.CancelToolStripButton.Image = global::LORVIRO.Properties.Resources.failed;
            this.CancelToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.CancelToolStripButton.Name = "CancelToolStripButton";
            this.CancelToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.CancelToolStripButton.Text = "取消";
            // 
            // PreviousToolStripButton
            // 
            this.PreviousToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.PreviousToolStripButton.Image = global::LORVIRO.Res.Images.Previous_24;
            this.PreviousToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.PreviousToolStripButton.Name = "PreviousToolStripButton";
            this.PreviousToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.PreviousToolStripButton.Text = "移到上一条记录";
            // 
            // NextToolStripButton
            // 
            this.NextToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.NextToolStripButton.Image = global::LORVIRO.Res.Images.Next_24;
            this.NextToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.NextToolStripButton.Name = "NextToolStripButton";
            this.NextToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.NextToolStripButton.Text = "移到下一条记录";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // ReturnToolStripButton
            // 
            this.ReturnToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ReturnToolStripButton.Image = global::LORVIRO.Res.Images.Return_32;
            this.ReturnToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ReturnToolStripButton.Name = "ReturnToolStripButton";
            this.ReturnToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.ReturnToolStripButton.Text = "返回";
            // 
            // UserCmdToolStrip
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.cmdBar);
            this.Name = "UserCmdToolStrip";
            this.Size = new System.Drawing.Size(389, 42);
            this.cmdBar.ResumeLayout(false);
            this.cmdBar.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
