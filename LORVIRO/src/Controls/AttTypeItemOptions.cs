/*
 * Lets the user browse, add, edit and delete attendance item types in six categories with the
 * letters B to G. InitialAttItemTree builds a tree with one root per category and one child per
 * stored item. Selecting a node fills the form and the toolbar state through AfterSelect. The
 * toolbar handlers then work on two shared fields: CurrentAttTypeItem, which holds the item loaded
 * or marked as new, and ItemType, which holds the category of the last selected node. Save builds
 * a new AttTypeItem from the form, with a generated ID when adding, and then rebuilds the tree.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;

using LORVIRO.Entity;

namespace LORVIRO.Controls
{
    /// <summary>
    /// 考勤项目类型
    /// </summary>
    public class AttTypeItemOptions : UserControl
    {
        /// <summary>
        /// Roots hold the category letter as Tag and children hold the item ID. AfterSelect and
        /// NodeMouseClick tell them apart by this difference.
        /// </summary>
        private TreeView attItemTreeView;
        /// <summary>
        /// Maps keys 1 to 6 to the category letters. AfterSelect uses only the zero-based position
        /// of a letter in this list.
        /// </summary>
        private SortedList AttTypeList = new SortedList();
        /// <summary>
        /// This is the category used for new IDs until a node is selected.
        /// </summary>
        private string ItemType = "D";
        private TextBox nameTextBox;
        private TextBox symbolTextBox;
        private Label symbolLabel;
        private ComboBox miniValueComboBox;
        private Label miniVaveLabel1;
        private ComboBox unitComboBox;
        private Label unitLabel;
        private ComboBox roundComboBox;
        private Label roundLabel;
        private CheckBox countTimeCheckBox;
        private Label nameLabel;
        private CmdToolStrip cmdToolStrip;
        /// <summary>
        /// This starts as an empty item so that Add and the IsNew checks work before any node is
        /// selected.
        /// </summary>
        private AttTypeItem CurrentAttTypeItem = new AttTypeItem();
        /// <summary>
        /// Holds all the input controls. It is enabled by Add and Edit and disabled again by Save
        /// and Cancel, so the fields can be edited only during one of those two commands.
        /// </summary>
        private Panel valuePanel;

        public AttTypeItemOptions()
        {
            InitializeComponent();
            // BindEvent fills the combo boxes through InitialAttItem. This must run before
            // InitialAttItemTree, because selecting the first node fires AfterSelect, which sets
            // SelectedIndex on those combos and would throw on empty lists.
            BindEvent();
            InitialAttItemTree();
            Translate();
        }

        /// <summary>
        /// Replaces the fixed label texts that InitializeComponent sets with resource strings. It
        /// runs after InitializeComponent, so these strings are the ones shown.
        /// </summary>
        private void Translate()
        {
            nameLabel.Text = Res.Labels.AttTypeItemName;
            unitLabel.Text = Res.Labels.Unit;
            miniVaveLabel1.Text = Res.Labels.Minivalue;
            roundLabel.Text = Res.Labels.RoundType;
            symbolLabel.Text = Res.Labels.Symbol;
            countTimeCheckBox.Text = Res.Labels.ShowTimes;
        }

        private void BindEvent()
        {
            cmdToolStrip.AddCmd.Click += new EventHandler(AddCmd_Click);
            cmdToolStrip.EditCmd.Click += new EventHandler(EditCmd_Click);
            cmdToolStrip.CancelCmd.Click += new EventHandler(CancelCmd_Click);
            cmdToolStrip.SaveCmd.Click += new EventHandler(SaveCmd_Click);
            cmdToolStrip.DelCmd.Click += new EventHandler(DelCmd_Click);

            InitialAttItem();
        }

        /// <summary>
        /// Each child node stores the item ID as Tag and its name as Text, under a root whose Tag
        /// is the one-letter category. The Tag length test in AfterSelect depends on this layout.
        /// </summary>
        private void AddAttTypeItemNode(TreeView tree, string type, string rootNodeName)
        {
            TreeNode rootNode = new TreeNode();
            rootNode.Text = rootNodeName;
            rootNode.Tag = type;

            List<AttTypeItem> list = AttTypeItem.GetAttTypeItems(type);
            foreach (AttTypeItem i in list)
            {
                TreeNode node = new TreeNode();
                node.Tag = i.ID;
                node.Text = i.Name;
                rootNode.Nodes.Add(node);
            }
            tree.Nodes.Add(rootNode);
        }

        /// <summary>
        /// Rebuilds the tree from storage each time it is called. Because the nodes are cleared
        /// first, selecting the first root always fires AfterSelect, which resets the form to that
        /// category's defaults.
        /// </summary>
        private void InitialAttItemTree()
        {
            attItemTreeView.Nodes.Clear();

            AddAttTypeItemNode(attItemTreeView, "B", Res.Resources.AttTypeB);
            AddAttTypeItemNode(attItemTreeView, "C", Res.Resources.AttTypeC);
            AddAttTypeItemNode(attItemTreeView, "D", Res.Resources.AttTypeD);
            AddAttTypeItemNode(attItemTreeView, "E", Res.Resources.AttTypeE);
            AddAttTypeItemNode(attItemTreeView, "F", Res.Resources.AttTypeF);
            AddAttTypeItemNode(attItemTreeView, "G", Res.Resources.AttTypeG);

            AttTypeList.Clear();
            // The keys 1 to 6 keep the categories sorted in tree order. AfterSelect relies on
            // their positions.
            AttTypeList.Add(1, "B");
            AttTypeList.Add(2, "C");
            AttTypeList.Add(3, "D");
            AttTypeList.Add(4, "E");
            AttTypeList.Add(5, "F");
            AttTypeList.Add(6, "G");

            if (attItemTreeView.Nodes.Count > 0)
                attItemTreeView.SelectedNode=attItemTreeView.Nodes[0];

        }

        /// <summary>
        /// The order of items added here must match the enum casts in AfterSelect and
        /// SaveCmd_Click. Index 2 of unitComboBox is Day, index 3 of miniValueComboBox is "5", and
        /// index 1 of roundComboBox is the RoundOff entry.
        /// </summary>
        void InitialAttItem()
        {
            unitComboBox.Items.AddRange(new object[] { Res.Att.Hour, Res.Att.Minute, Res.Att.Day });
            miniValueComboBox.Items.AddRange(new object[] {"0", "0.5", "1", "5" });
            roundComboBox.Items.AddRange(new object[] { Res.Labels.RoundDown, Res.Labels.RoundOff, Res.Labels.RoundUp });
            unitComboBox.SelectedIndex = 2;
            miniValueComboBox.SelectedIndex = 3;
            roundComboBox.SelectedIndex = 1;
            countTimeCheckBox.Checked = false;
            symbolTextBox.Text = string.Empty;
            nameTextBox.Text = string.Empty;
        }

        private void attItemTreeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Root category nodes carry the one-letter type ("B" to "G") as Tag, and item nodes
            // carry the item ID, which is longer. Tag length alone tells the two apart.
            if (e.Node.Tag.ToString().Length > 1)
            {
                // Reloads the item from storage by its ID. This replaces any IsNew flag that Add
                // or Edit set on the previous object.
                CurrentAttTypeItem = AttTypeItem.GetAttTypeItem(e.Node.Tag.ToString());
                nameTextBox.Text = CurrentAttTypeItem.Name;
                // The enum value is used directly as the list position, so the item order in
                // InitialAttItem (Hour, Minute, Day) must match Att.AttUnit.
                unitComboBox.SelectedIndex = (int)CurrentAttTypeItem.Unit;

                int i = 0;
                // Maps the stored value to the position in miniValueComboBox ("0", "0.5", "1",
                // "5"). Any value other than 0, 0.5 or 1 shows as "5".
                if (CurrentAttTypeItem.MiniCalcValue == Convert.ToDecimal(0.0))
                {
                    i = 0;
                }
                else
                    if (CurrentAttTypeItem.MiniCalcValue == Convert.ToDecimal(0.5))
                    {
                        i = 1;
                    }
                    else
                        if (CurrentAttTypeItem.MiniCalcValue == Convert.ToDecimal(1))
                        {
                            i = 2;
                        }
                        else
                        {
                            i = 3;
                        }
                miniValueComboBox.SelectedIndex = i;
                // Same rule as Unit: RoundDown, RoundOff, RoundUp must follow the order of
                // Att.RoundType.
                roundComboBox.SelectedIndex = (int)CurrentAttTypeItem.RoundType;
                countTimeCheckBox.Checked = CurrentAttTypeItem.ShowTimes;

                // Delete is offered only when CheckItemDeleteCondition passes for the item just
                // loaded. Otherwise the toolbar allows editing only.
                if (CheckItemDeleteCondition())
                {
                    cmdToolStrip.SetCommandState(CmdToolStrip.CmdState.EditAndDelete);
                }
                else
                {
                    cmdToolStrip.SetCommandState(CmdToolStrip.CmdState.EditOnly);
                }

                symbolTextBox.Text = CurrentAttTypeItem.Symbol;

                // Keeps ItemType on the item's category so a following Add creates the item in
                // that same category.
                ItemType = e.Node.Parent.Tag.ToString();
            }
            else
            {
                cmdToolStrip.SetCommandState(CmdToolStrip.CmdState.Normal);
                ItemType = e.Node.Tag.ToString();
                // This is the zero-based position in AttTypeList, not its key, so "B" is 0 and "C"
                // is 1. Both start on the first unit.
                int index = AttTypeList.IndexOfValue(ItemType);
                // Root defaults differ from InitialAttItem: here the minimum value starts at index
                // 1 ("0.5") and not at index 3.
                roundComboBox.SelectedIndex = 1;
                miniValueComboBox.SelectedIndex = 1;
                countTimeCheckBox.Checked = false;
                symbolTextBox.Text = string.Empty;
                nameTextBox.Text = string.Empty;

                switch (index)
                {
                    case 0:
                        unitComboBox.SelectedIndex = 0;
                        break;
                    case 1:
                        unitComboBox.SelectedIndex = 0;
                        break;
                    // Position 5 is "G", which starts on Minute. Positions 2 to 4 ("D", "E", "F")
                    // fall to the default and start on Day, by the Hour, Minute, Day order set in
                    // InitialAttItem.
                    case 5:
                        unitComboBox.SelectedIndex = 1;
                        break;
                    default:
                        unitComboBox.SelectedIndex = 2;
                        break;
                }
        
            }
        }

        /// <summary>
        /// An item can be deleted only if it is not a system default and no Segment refers to its
        /// ID.
        /// </summary>
        private bool CheckItemDeleteCondition()
        {
            // 1. 系统默认的项目不允许删除；
            if (CurrentAttTypeItem.LastUpdatedUID == -65535 || CurrentAttTypeItem.CreateDate < DateTime.Parse("2010-10-10 10:10:10"))
                return false;

            // 2. 如果班次表里有引用 则不允许删除；
            foreach (Segment s in Segment.Segments)
            {
                // A single Segment whose TypeId equals this ID is enough to refuse, and the loop
                // returns at the first match.
                if (s.TypeId == CurrentAttTypeItem.ID)
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Works on CurrentAttTypeItem as AfterSelect loaded it. The delete condition is checked
        /// again here even though AfterSelect already chose the toolbar state from it.
        /// </summary>
        private void DelCmd_Click(object sender, EventArgs e)
        {
            cmdToolStrip.SetCommandState(CmdToolStrip.CmdState.Add);

            if (CheckItemDeleteCondition())
            {
                CurrentAttTypeItem.Delete();
                // Rebuilding removes the deleted node and selects the first root. InitialAttItem
                // then resets the fields.
                InitialAttItemTree();
                InitialAttItem();
                cmdToolStrip.SetCommandState(CmdToolStrip.CmdState.Normal);
            }
            else
            {
                Utils.ShowMessage(String.Format(Res.Messages.DeleteError), MessageBoxIcon.Information);
                cmdToolStrip.SetCommandState(CmdToolStrip.CmdState.Add);
            }

        }

        /// <summary>
        /// Numbers are counted only within ItemType, so each category has its own sequence. The
        /// category is the one last set by AfterSelect or NodeMouseClick.
        /// </summary>
        private string GetNewAttItemID()
        {
            List<AttTypeItem> ls = AttTypeItem.GetAttTypeItems(ItemType);

            int code = 1;
            foreach (AttTypeItem i in ls)
            {
                // IDs are the type letter plus a two-digit number. The new number is one above the
                // highest in use, for example D01 and D03 give D04. With no items it gives D01.
                int ii = Convert.ToInt32(i.ID.Substring(1, 2));
                if (ii >= code) code = ii + 1;
            }

            // PadLeft adds a zero only to one-digit numbers, so code 4 gives "D04" and code 12
            // gives "D12".
            string newNo = ItemType + code.ToString().PadLeft(2, '0');
            return newNo;
        }


        private void SaveCmd_Click(object sender, EventArgs e)
        {
            // Builds a fresh object from the controls instead of changing CurrentAttTypeItem.
            // Every field saved is therefore the value currently shown in the form.
            AttTypeItem a = new AttTypeItem();
            a.Name = nameTextBox.Text;
            // unitComboBox, miniValueComboBox and roundComboBox are hidden in the designer. They
            // still hold the values set by AfterSelect or InitialAttItem, and those values are
            // saved. The cast needs the combo order to match Att.AttUnit.
            a.Unit = (Att.AttUnit)unitComboBox.SelectedIndex;
            // Parsed with the invariant culture so "0.5" reads the same under locales that use a
            // comma as the decimal point.
            a.MiniCalcValue = Convert.ToDecimal(miniValueComboBox.Text,CultureInfo.InvariantCulture);
            a.RoundType = (Att.RoundType)roundComboBox.SelectedIndex;
            a.Symbol = symbolTextBox.Text;
            a.ShowTimes = countTimeCheckBox.Checked;
            // For an edit, ItemType is the parent category that AfterSelect stored for the
            // selected item, so the item keeps its category.
            a.TypeId = ItemType;
            a.IsNew = CurrentAttTypeItem.IsNew;

            // IsNew is set by AddCmd (true) or EditCmd (false). A new ID comes from the category
            // last selected, while an edit keeps the existing ID.
            a.ID = CurrentAttTypeItem.IsNew ? GetNewAttItemID() : CurrentAttTypeItem.ID;

            try
            {
                a.Save();
                // Rebuilding the tree shows the saved item. It also reselects the first root,
                // which resets the fields through AfterSelect.
                InitialAttItemTree();
            }
            catch (Exception ex)
            {
                // On failure the tree is not rebuilt, so the form keeps the entered values and the
                // toolbar returns to the Select state.
                Utils.ExceptionManage(ex);
                cmdToolStrip.SetCommandState(CmdToolStrip.CmdState.Select);
            }

            // 设置控件状态
            valuePanel.Enabled = false;
        }

        /// <summary>
        /// For a new item the fields are cleared. For an edit they are not reloaded, so the changed
        /// text stays visible until another node is selected.
        /// </summary>
        private void CancelCmd_Click(object sender, EventArgs e)
        {

            valuePanel.Enabled = false;
            if (CurrentAttTypeItem.IsNew)
            {
                InitialAttItem();
                cmdToolStrip.SetCommandState(CmdToolStrip.CmdState.Normal);
            }
            else
            {
                cmdToolStrip.SetCommandState(CmdToolStrip.CmdState.Select);
            }
        }

        /// <summary>
        /// Clearing IsNew makes Save keep CurrentAttTypeItem.ID instead of generating a new one.
        /// </summary>
        private void EditCmd_Click(object sender, EventArgs e)
        {
            CurrentAttTypeItem.IsNew = false;
            valuePanel.Enabled = true;
            cmdToolStrip.SetCommandState(CmdToolStrip.CmdState.Add);
        }

        /// <summary>
        /// The IsNew flag is set on the object currently held in CurrentAttTypeItem. Only the name,
        /// symbol and check box are cleared. The unit, minimum value and rounding combos keep their
        /// current selections, which become the defaults of the new item.
        /// </summary>
        private void AddCmd_Click(object sender, EventArgs e)
        {
            valuePanel.Enabled = true;

            CurrentAttTypeItem.IsNew = true;
            
            countTimeCheckBox.Checked=false;
            symbolTextBox.Text = string.Empty;
            nameTextBox.Text = string.Empty;
            cmdToolStrip.SetCommandState(CmdToolStrip.CmdState.Add);
        }

        private void attItemTreeView_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // AfterSelect does not fire when an already-selected root is clicked again. This click
            // handler still resets the toolbar and ItemType in that case.
            if (e.Node.Tag.ToString().Length == 1)
            {
                cmdToolStrip.SetCommandState(CmdToolStrip.CmdState.Normal);
                ItemType = e.Node.Tag.ToString();
            }
        }


        /// <summary>
        /// InitializeComponent never assigns this container, so it stays null and Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.attItemTreeView = new System.Windows.Forms.TreeView();
            this.nameTextBox = new System.Windows.Forms.TextBox();
            this.symbolTextBox = new System.Windows.Forms.TextBox();
            this.symbolLabel = new System.Windows.Forms.Label();
            this.miniValueComboBox = new System.Windows.Forms.ComboBox();
            this.miniVaveLabel1 = new System.Windows.Forms.Label();
            this.unitComboBox = new System.Windows.Forms.ComboBox();
            this.unitLabel = new System.Windows.Forms.Label();
            this.roundComboBox = new System.Windows.Forms.ComboBox();
            this.roundLabel = new System.Windows.Forms.Label();
            this.countTimeCheckBox = new System.Windows.Forms.CheckBox();
            this.nameLabel = new System.Windows.Forms.Label();
            this.valuePanel = new System.Windows.Forms.Panel();
            this.cmdToolStrip = new LORVIRO.Controls.CmdToolStrip();
            this.valuePanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // attItemTreeView
            // 
            this.attItemTreeView.Location = new System.Drawing.Point(0, 0);
            this.attItemTreeView.Name = "attItemTreeView";
            this.attItemTreeView.Size = new System.Drawing.Size(124, 258);
            this.attItemTreeView.TabIndex = 62;
            this.attItemTreeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.attItemTreeView_AfterSelect);
            this.attItemTreeView.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.attItemTreeView_NodeMouseClick);
            // 
            // nameTextBox
            // 
            this.nameTextBox.Location = new System.Drawing.Point(204, 9);
            this.nameTextBox.Name = "nameTextBox";
            this.nameTextBox.Size = new System.Drawing.Size(123, 20);
            this.nameTextBox.TabIndex = 61;
            // 
            // symbolTextBox
            // 
            this.symbolTextBox.Location = new System.Drawing.Point(204, 40);
            this.symbolTextBox.Name = "symbolTextBox";
            this.symbolTextBox.Size = new System.Drawing.Size(123, 20);
            this.symbolTextBox.TabIndex = 60;
            // 
            // symbolLabel
            // 
            this.symbolLabel.AutoSize = true;
            this.symbolLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.symbolLabel.Location = new System.Drawing.Point(3, 43);
            this.symbolLabel.Name = "symbolLabel";
            this.symbolLabel.Size = new System.Drawing.Size(103, 13);
            this.symbolLabel.TabIndex = 59;
            this.symbolLabel.Text = "报表中表示的符号";
            // 
            // miniValueComboBox
            // 
            this.miniValueComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.miniValueComboBox.FormattingEnabled = true;
            this.miniValueComboBox.Location = new System.Drawing.Point(204, 137);
            this.miniValueComboBox.Name = "miniValueComboBox";
            this.miniValueComboBox.Size = new System.Drawing.Size(123, 21);
            this.miniValueComboBox.TabIndex = 58;
            this.miniValueComboBox.Visible = false;
            // 
            // miniVaveLabel1
            // 
            this.miniVaveLabel1.AutoSize = true;
            this.miniVaveLabel1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.miniVaveLabel1.Location = new System.Drawing.Point(3, 140);
            this.miniVaveLabel1.Name = "miniVaveLabel1";
            this.miniVaveLabel1.Size = new System.Drawing.Size(55, 13);
            this.miniVaveLabel1.TabIndex = 57;
            this.miniVaveLabel1.Text = "最小单位";
            this.miniVaveLabel1.Visible = false;
            // 
            // unitComboBox
            // 
            this.unitComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.unitComboBox.FormattingEnabled = true;
            this.unitComboBox.Location = new System.Drawing.Point(204, 106);
            this.unitComboBox.Name = "unitComboBox";
            this.unitComboBox.Size = new System.Drawing.Size(123, 21);
            this.unitComboBox.TabIndex = 56;
            this.unitComboBox.Visible = false;
            // 
            // unitLabel
            // 
            this.unitLabel.AutoSize = true;
            this.unitLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.unitLabel.Location = new System.Drawing.Point(3, 109);
            this.unitLabel.Name = "unitLabel";
            this.unitLabel.Size = new System.Drawing.Size(55, 13);
            this.unitLabel.TabIndex = 55;
            this.unitLabel.Text = "计算单位";
            this.unitLabel.Visible = false;
            // 
            // roundComboBox
            // 
            this.roundComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.roundComboBox.FormattingEnabled = true;
            this.roundComboBox.Location = new System.Drawing.Point(204, 168);
            this.roundComboBox.Name = "roundComboBox";
            this.roundComboBox.Size = new System.Drawing.Size(123, 21);
            this.roundComboBox.TabIndex = 54;
            this.roundComboBox.Visible = false;
            // 
            // roundLabel
            // 
            this.roundLabel.AutoSize = true;
            this.roundLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.roundLabel.Location = new System.Drawing.Point(3, 171);
            this.roundLabel.Name = "roundLabel";
            this.roundLabel.Size = new System.Drawing.Size(67, 13);
            this.roundLabel.TabIndex = 53;
            this.roundLabel.Text = "舍入值方式";
            this.roundLabel.Visible = false;
            // 
            // countTimeCheckBox
            // 
            this.countTimeCheckBox.AutoSize = true;
            this.countTimeCheckBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.countTimeCheckBox.Location = new System.Drawing.Point(3, 74);
            this.countTimeCheckBox.Name = "countTimeCheckBox";
            this.countTimeCheckBox.Size = new System.Drawing.Size(98, 17);
            this.countTimeCheckBox.TabIndex = 52;
            this.countTimeCheckBox.Text = "显示统计次数";
            this.countTimeCheckBox.UseVisualStyleBackColor = true;
            // 
            // nameLabel
            // 
            this.nameLabel.AutoSize = true;
            this.nameLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.nameLabel.Location = new System.Drawing.Point(3, 12);
            this.nameLabel.Name = "nameLabel";
            this.nameLabel.Size = new System.Drawing.Size(43, 13);
            this.nameLabel.TabIndex = 51;
            this.nameLabel.Text = "统计项";
            // 
            // valuePanel
            // 
            this.valuePanel.Controls.Add(this.nameLabel);
            this.valuePanel.Controls.Add(this.countTimeCheckBox);
            this.valuePanel.Controls.Add(this.nameTextBox);
            this.valuePanel.Controls.Add(this.roundLabel);
            this.valuePanel.Controls.Add(this.symbolTextBox);
            this.valuePanel.Controls.Add(this.roundComboBox);
            this.valuePanel.Controls.Add(this.symbolLabel);
            this.valuePanel.Controls.Add(this.unitLabel);
            this.valuePanel.Controls.Add(this.miniValueComboBox);
            this.valuePanel.Controls.Add(this.unitComboBox);
            this.valuePanel.Controls.Add(this.miniVaveLabel1);
            this.valuePanel.Enabled = false;
            this.valuePanel.Location = new System.Drawing.Point(130, 33);
            this.valuePanel.Name = "valuePanel";
            this.valuePanel.Size = new System.Drawing.Size(330, 225);
            this.valuePanel.TabIndex = 63;
            // 
            // cmdToolStrip
            // 
            this.cmdToolStrip.AutoSize = true;
            this.cmdToolStrip.BackColor = System.Drawing.Color.Transparent;
            this.cmdToolStrip.Location = new System.Drawing.Point(130, 0);
            this.cmdToolStrip.Name = "cmdToolStrip";
            this.cmdToolStrip.Size = new System.Drawing.Size(127, 27);
            this.cmdToolStrip.TabIndex = 50;
            // 
            // AttTypeItemOptions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.valuePanel);
            this.Controls.Add(this.attItemTreeView);
            this.Controls.Add(this.cmdToolStrip);
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Name = "AttTypeItemOptions";
            this.Size = new System.Drawing.Size(463, 300);
            this.valuePanel.ResumeLayout(false);
            this.valuePanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }


}
