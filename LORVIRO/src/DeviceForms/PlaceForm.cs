/*
 * Keeps place records. The form has a combo box of place names, a remark box and a department
 * tree. On load the department tree is filled first and the place list second. A combo index is
 * used directly as an index into Entity.Place.Places, so the combo items must stay in that list's
 * order. Add and Edit make the combo box editable and enable the remark box. Save copies the
 * controls into CurrentPlace and rebuilds the list, and Cancel rebuilds it, which drops any
 * unsaved edits.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace LORVIRO.DeviceForms
{
    public partial class PlaceForm : LORVIRO.Controls.BaseForm
    {
        /// <summary>
        /// The record that Edit, Save and Delete act on. BindPlace sets it to an existing place,
        /// and InitEditItems replaces it with a new one.
        /// </summary>
        private Entity.Place CurrentPlace;
        private Entity.Dept CurrentDept;

        public PlaceForm()
        {
            InitializeComponent();
            // Runs after InitializeComponent so the localized labels overwrite the designer text.
            Translate();
            BindEvent();
        }

        protected override void Translate()
        {
            base.Translate();
            this.Text = Res.Labels.Place;
            this.previousToolStripButton.Text = Res.Labels.Return;
            this.nextToolStripSplitButton.Text = Res.Labels.Forward;
            this.deptBelongsLabel.Text = Res.Labels.DeptBelongs;
            this.deptBelongsGroupBox.Text = Res.Labels.DeptBelongs;
            this.remarkLabel.Text = Res.Labels.Remark;
            this.placeLabel.Text = Res.Labels.Place;
        }

        private void PlaceForm_Load(object sender, EventArgs e)
        {
            // BindPlace later moves the strip to the Select state, but only when at least one
            // place exists.
            cmdToolStrip.SetCommandState(LORVIRO.Controls.CmdToolStrip.CmdState.Normal);

            // The tree must be filled before the place list, because BindPlace selects a node in
            // this tree.
            this.BindDeptTree();
            this.BindPlaceList();
        }

        private void BindDeptTree()
        {
            Att.Utils.BindDeptTreeView(this.deptTreeView);
            this.deptTreeView.ExpandAll();
            // With an empty tree, CurrentDept keeps its previous value.
            if (this.deptTreeView.Nodes.Count > 0)
            {
                this.deptTreeView.SelectedNode = this.deptTreeView.Nodes[0];
                this.CurrentDept = Entity.Dept.GetDept(deptTreeView.SelectedNode.Name);
            }
        }

        private void BindEvent()
        {
            cmdToolStrip.AddCmd.Click += new EventHandler(AddCmd_Click);
            cmdToolStrip.EditCmd.Click += new EventHandler(EditCmd_Click);
            cmdToolStrip.CancelCmd.Click += new EventHandler(CancelCmd_Click);
            cmdToolStrip.SaveCmd.Click += new EventHandler(SaveCmd_Click);
            cmdToolStrip.DelCmd.Click += new EventHandler(DelCmd_Click);

        }

        private void DelCmd_Click(object sender, EventArgs e)
        {
            this.DelPlace();
        }

        private void SaveCmd_Click(object sender, EventArgs e)
        {
            this.SavePlace();
        }

        private void CancelCmd_Click(object sender, EventArgs e)
        {
            this.BindPlaceList();
        }

        private void EditCmd_Click(object sender, EventArgs e)
        {
            // Clearing IsNew makes the next save update this record instead of adding one.
            this.CurrentPlace.IsNew = false;
            this.EnableEditItems(true);

            // The items are cleared and the style switched before the text is set, so the current
            // name appears as free text the user can change.
            this.placesComboBox.Items.Clear();
            this.placesComboBox.DropDownStyle = ComboBoxStyle.DropDown;

            this.placesComboBox.Text = this.CurrentPlace.Name;

        }

        private void AddCmd_Click(object sender, EventArgs e)
        {
            this.InitEditItems();
            this.EnableEditItems(true);
        }

        private void DelPlace()
        {
            DialogResult result = Utils.ShowDelAlertMessage();
            if (result == System.Windows.Forms.DialogResult.OK)
            {
                this.CurrentPlace.Delete();
                this.BindPlaceList();
            }
        }

        private void SavePlace()
        {
            this.SetCurrentPlaceInfo();

            try
            {
                this.CurrentPlace.Save();
                this.BindPlaceList();
            }
            catch (Exception ex)
            {
                // Returns the strip to the Add state and keeps the typed values in the controls,
                // so the user can correct them and save again.
                this.cmdToolStrip.SetCommandState(LORVIRO.Controls.CmdToolStrip.CmdState.Add);
                Utils.ShowMessage(ex.Message, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        private void SetCurrentPlaceInfo()
        {
            // The department is the selected tree node's Name, which is also the key passed to
            // Dept.GetDept elsewhere.
            this.CurrentPlace.Name = this.placesComboBox.Text.Trim();
            this.CurrentPlace.Remark = this.remarkTextBox.Text.Trim();
            this.CurrentPlace.DeptId = this.deptTreeView.SelectedNode.Name;
        }

        private void EnableEditItems(bool enable)
        {

            this.remarkTextBox.Enabled = enable;
        }

        private void InitEditItems()
        {
            this.placesComboBox.DropDownStyle = ComboBoxStyle.DropDown;
            this.placesComboBox.Items.Clear();
            this.placesComboBox.Text = string.Empty;

            this.placesComboBox.Focus();

            this.remarkTextBox.Text = string.Empty;
            this.CurrentPlace = new LORVIRO.Entity.Place();
            this.CurrentPlace.IsNew = true;
        }

        private void BindPlaceList()
        {
            // Names are added in the same order as Places, so combo index i maps to Places[i].
            this.placesComboBox.Items.Clear();

            List<Entity.Place> places = Entity.Place.Places;
            List<string> placeList = new List<string>();
            foreach (Entity.Place place in places)
            {
                placeList.Add(place.Name);
            }
            this.placesComboBox.Items.AddRange(placeList.ToArray());
            // DropDownList allows choosing an existing name but not typing one.
            this.placesComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.EnableEditItems(false);
            if (placeList.Count > 0)
            {
                // With three places, index 0 is selected and BindPlace loads Places[0]. Setting
                // SelectedIndex also raises SelectedIndexChanged, so the place is bound once by
                // the handler and once by the next line.
                this.placesComboBox.SelectedIndex = 0;
                this.BindPlace(this.placesComboBox.SelectedIndex);
            }
        }

        private void BindPlace(int i)
        {
            this.CurrentPlace = LORVIRO.Entity.Place.Places[i];
            this.remarkTextBox.Text = this.CurrentPlace.Remark;
            TreeNode selectNode = this.deptTreeView.SelectedNode;
            // Finds the node whose key matches DeptId and returns it through the ref argument,
            // which is then assigned as the selection.
            Att.Utils.SetDeptTreeViewSelectedValue(this.deptTreeView.Nodes, this.CurrentPlace.DeptId, ref selectNode);
            this.deptTreeView.SelectedNode = selectNode;
            this.cmdToolStrip.SetCommandState(LORVIRO.Controls.CmdToolStrip.CmdState.Select);
            this.EnableEditItems(false);
        }

        private void deptTreeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Keeps CurrentDept and the read-only department box in step with the tree selection.
            CurrentDept = Entity.Dept.GetDept(deptTreeView.SelectedNode.Name);
            deptTextBox.Text = CurrentDept.Name;
        }

        private void previousToolStripButton_Click(object sender, EventArgs e)
        {
            // Return runs before the form is closed and disposed.
            this.Return();
            Close();
            base.Dispose();
        }

        private void placesComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Guard for an empty place list, so the handler does not index into Places when there
            // is nothing to bind.
            if (Entity.Place.Places.Count == 0)
                return;
            this.BindPlace(this.placesComboBox.SelectedIndex);
        }
    }

}
