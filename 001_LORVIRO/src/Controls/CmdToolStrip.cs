#region

using System;
using System.Windows.Forms;

#endregion

namespace LORVIRO.Controls
{
    /// <summary>
    ///     命令条：增加/修改/删除/保存/取消五个按钮，按命令状态启用或禁用。
    /// </summary>
    public partial class CmdToolStrip : UserControl
    {
        /// <summary>
        /// Starts as Normal, the enum's zero value; the buttons agree with it from the first
        /// SetCommandState call, which the constructor makes.
        /// </summary>
        private CmdState _state;

        /// <summary>
        ///     命令条的状态
        /// </summary>
        public CmdState State
        {
            get { return _state; }
        }

        public CmdToolStrip()
        {
            // Translate and BindEvent use the buttons that InitializeComponent creates.
            InitializeComponent();
            Translate();
            BindEvent();
            SetCommandState(CmdState.Normal);
        }

        /// <summary>
        /// The buttons draw only their image, so ToolTipText is what the user sees.
        /// </summary>
        private void Translate()
        {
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
        }

        private void BindEvent()
        {
            // These handlers are attached before any handler the host adds through AddCmd and the
            // others, so State already reflects the click when the host's handler runs. A host
            // that refuses the action (a failed check) sets the state back itself.
            AddToolStripButton.Click += new EventHandler(AddToolStripButton_Click);
            EditToolStripButton.Click += new EventHandler(EditToolStripButton_Click);
            DelToolStripButton.Click += new EventHandler(DelToolStripButton_Click);
            SaveToolStripButton.Click += new EventHandler(SaveToolStripButton_Click);
            CancelToolStripButton.Click += new EventHandler(CancelToolStripButton_Click);
        }

        private void AddToolStripButton_Click(object sender, EventArgs e)
        {
            SetCommandState(CmdState.Add);
        }

        private void EditToolStripButton_Click(object sender, EventArgs e)
        {
            SetCommandState(CmdState.Edit);
        }

        /// <summary>
        /// Delete, Save and Cancel have no case of their own in SetCommandState, so each of these
        /// clicks returns the bar to Normal.
        /// </summary>
        private void DelToolStripButton_Click(object sender, EventArgs e)
        {
            SetCommandState(CmdState.Delete);
        }

        private void SaveToolStripButton_Click(object sender, EventArgs e)
        {
            SetCommandState(CmdState.Save);
        }

        private void CancelToolStripButton_Click(object sender, EventArgs e)
        {
            SetCommandState(CmdState.Cancel);
        }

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
        ///     命令按钮的状态
        /// </summary>
        public enum CmdState
        {
            /// <summary>
            ///     Nothing selected: only Add is enabled.
            /// </summary>
            Normal,

            /// <summary>
            ///     An item is selected: Add, Edit and Delete are enabled.
            /// </summary>
            Select,

            /// <summary>
            ///     Adding: only Save and Cancel are enabled.
            /// </summary>
            Add,

            /// <summary>
            ///     Editing: only Save and Cancel are enabled.
            /// </summary>
            Edit,

            /// <summary>
            ///     Edit and Delete enabled; Add, Save and Cancel disabled.
            /// </summary>
            EditAndDelete,

            /// <summary>
            ///     Has no case in SetCommandState and is treated as Normal.
            /// </summary>
            Delete,

            /// <summary>
            ///     Treated as Normal.
            /// </summary>
            Save,

            /// <summary>
            ///     Treated as Normal.
            /// </summary>
            Cancel,

            /// <summary>
            ///     Every button disabled.
            /// </summary>
            Disable,

            /// <summary>
            ///     Only Edit is enabled.
            /// </summary>
            EditOnly
        }

        /// <summary>
        ///     设置命令按钮状态。Every branch sets all five buttons, so the result does not depend
        ///     on the previous state.
        /// </summary>
        public void SetCommandState(CmdState cmdState)
        {
            switch (cmdState)
            {
                case CmdState.Select:
                    SetButtons(true, true, true, false, false);
                    _state = CmdState.Select;
                    break;
                // While adding or editing only Save and Cancel are available, so the user must
                // finish or abandon the change before starting another.
                case CmdState.Add:
                    SetButtons(false, false, false, true, true);
                    _state = CmdState.Add;
                    break;
                case CmdState.Edit:
                    SetButtons(false, false, false, true, true);
                    _state = CmdState.Edit;
                    break;
                case CmdState.EditAndDelete:
                    SetButtons(false, true, true, false, false);
                    _state = CmdState.EditAndDelete;
                    break;
                case CmdState.EditOnly:
                    SetButtons(false, true, false, false, false);
                    _state = CmdState.EditOnly;
                    break;
                case CmdState.Disable:
                    SetButtons(false, false, false, false, false);
                    _state = CmdState.Disable;
                    break;
                // Every value without its own case lands here, leaving only Add enabled.
                case CmdState.Normal:
                default:
                    SetButtons(true, false, false, false, false);
                    _state = CmdState.Normal;
                    break;
            }
        }

        private void SetButtons(bool add, bool edit, bool delete, bool save, bool cancel)
        {
            AddToolStripButton.Enabled = add;
            EditToolStripButton.Enabled = edit;
            DelToolStripButton.Enabled = delete;
            SaveToolStripButton.Enabled = save;
            CancelToolStripButton.Enabled = cancel;
        }
    }
}
