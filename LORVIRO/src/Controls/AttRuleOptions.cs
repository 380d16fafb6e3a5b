/*
 * Manages named attendance rule lists. The combo box lists the names in AttRuleList.RuleLists, and
 * the embedded AttRuleSettings shows and edits the rules of CurrentAttRuleList. Load binds the
 * default rules and the default list, then BindRuleList selects the last list. Add creates a list
 * with a new ID and Edit reuses the current one; both make the name editable and enable the
 * settings controls. Save passes the named list to attRuleSettings.SaveRuleList and rebinds. The
 * toolbar cannot delete a default list, and a list for which User.GetRuleID returns a value is
 * refused.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using LORVIRO.Entity;

namespace LORVIRO.Controls
{
    /// <summary>
    /// 考勤规则列表
    /// </summary>
    public partial class AttRuleOptions : UserControl
    {
        /// <summary>
        /// Shared by every toolbar command and by the settings control; it holds either an entry of
        /// AttRuleList.RuleLists or a new unsaved list.
        /// </summary>
        AttRuleList CurrentAttRuleList = null;

        public AttRuleOptions()
        {
            InitializeComponent();
            // Handlers are attached once in the constructor, so each toolbar click calls its
            // handler once.
            BindEvent();
        }

        private void AttRuleOptions_Load(object sender, EventArgs e)
        {
            cmdToolStrip.SetCommandState(CmdToolStrip.CmdState.Normal);

            //绑定默认规则列表
            attRuleSettings.BindRules();

            // The default list is set first, but BindRuleList replaces it with the last entry
            // whenever any list exists, so it remains only when RuleLists is empty.
            AttRuleList s = AttRuleList.GetDefaultRuleList();
            CurrentAttRuleList = s;

            BindRuleList();
        }

        /// <summary>
        /// 绑定规则列表
        /// </summary>
        private void BindRuleList()
        {
            ruleListComboBox.Items.Clear();

            List<AttRuleList> ruleLists = AttRuleList.RuleLists;
            List<string> strList = new List<string>();
            foreach (AttRuleList s in ruleLists)
            {
                strList.Add(s.Name);
            }
            ruleListComboBox.Items.AddRange(strList.ToArray());

            ruleListComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            // The settings controls are locked before a list is bound, so browsing cannot change
            // rules.
            attRuleSettings.EnableEditControls(false);

            // Picks the last entry: with 3 lists i is 2. With no lists i is -1, but it is used
            // only inside the guard below.
            int i = ruleListComboBox.Items.Count - 1;

            if (strList.Count > 0)
            {
                // Setting SelectedIndex raises SelectedIndexChanged, which binds the same entry;
                // the lines below then bind it again.
                ruleListComboBox.SelectedIndex = i;

                CurrentAttRuleList = AttRuleList.RuleLists[i];
                attRuleSettings.BindRules(CurrentAttRuleList);
                cmdToolStrip.SetCommandState(CmdToolStrip.CmdState.Select);

                //默认规则不可删除
                if (CurrentAttRuleList.IsDefault)
                {
                    // Disabled after SetCommandState so that this is the last state applied to
                    // Delete.
                    cmdToolStrip.DelCmd.Enabled = false;
                }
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
            DelRuleList();
        }

        private void DelRuleList()
        {
            // Deletion goes ahead only when User.GetRuleID returns null for this list's ID;
            // otherwise a message is shown and nothing is deleted.
            if (User.GetRuleID(CurrentAttRuleList.ID) == null)
            {
                DialogResult flag = Utils.ShowDelAlertMessage();
                if (flag == DialogResult.OK)
                {
                    CurrentAttRuleList.Delete();
                    BindRuleList();
                }
                else
                {
                    cmdToolStrip.SetCommandState(CmdToolStrip.CmdState.Select);
                }
            }
            else
            {
                Utils.ShowMessage(LORVIRO.Res.Messages.AttRuleInUsedCannotDelete, MessageBoxIcon.Information);
                cmdToolStrip.SetCommandState(CmdToolStrip.CmdState.Select);
            }
        }

        private void SaveCmd_Click(object sender, EventArgs e)
        {
            SaveRuleList();
        }

        private void SaveRuleList()
        {
            try
            {
                // The name is trimmed; an empty or blank name shows a message, keeps the Add state
                // and returns without saving, so nothing is written.
                string s = ruleListComboBox.Text.Trim();
                if (string.IsNullOrEmpty(s))
                {
                    Utils.ShowMessage(LORVIRO.Res.Messages.ErrItemNameEmpty, MessageBoxIcon.Information);
                    cmdToolStrip.SetCommandState(CmdToolStrip.CmdState.Add);
                    return;
                }

                CurrentAttRuleList.Name = s;

                // After saving, BindRuleList selects the last list in RuleLists, which is not
                // always the list just saved.
                attRuleSettings.SaveRuleList(CurrentAttRuleList);
                BindRuleList();
            }
            catch (Exception ex)
            {
                // On failure the controls stay editable with the entered values so the user can
                // correct them and save again.
                cmdToolStrip.SetCommandState(CmdToolStrip.CmdState.Add);
                Utils.ShowMessage(ex.Message, MessageBoxIcon.Error);
            }
        }

        private void CancelCmd_Click(object sender, EventArgs e)
        {
            // Edits are discarded by rebinding from RuleLists, which also locks the settings
            // controls.
            BindRuleList();
        }

        private void EditCmd_Click(object sender, EventArgs e)
        {
            // Edit keeps the same object and sets IsNew false, so Save updates it; the cleared,
            // editable combo box lets the name be retyped.
            CurrentAttRuleList.IsNew = false;
            attRuleSettings.EnableEditControls(true);
            ruleListComboBox.Items.Clear();
            ruleListComboBox.DropDownStyle = ComboBoxStyle.DropDown;
            ruleListComboBox.Text = CurrentAttRuleList.Name;
        }

        private void AddCmd_Click(object sender, EventArgs e)
        {
            NewAttRuleList();
        }

        private void NewAttRuleList()
        {
            CurrentAttRuleList = new AttRuleList();
            // The ID comes from AttRuleList.GetNewID when the list is created, before anything is
            // saved; IsVoid false marks it as active.
            CurrentAttRuleList.ID = AttRuleList.GetNewID();
            CurrentAttRuleList.IsNew = true;
            CurrentAttRuleList.IsVoid = false;

            ruleListComboBox.DropDownStyle = ComboBoxStyle.DropDown;
            ruleListComboBox.Items.Clear();
            ruleListComboBox.Text = string.Empty;
            // Focus moves to the empty name box because Save rejects a blank name.
            ruleListComboBox.Focus();
            attRuleSettings.BindRules(CurrentAttRuleList);
            attRuleSettings.EnableEditControls(true);
        }

        private void ruleListComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The combo index is used directly into RuleLists, which works only while the combo
            // box holds the names in RuleLists order.
            AttRuleList attRuleList = AttRuleList.RuleLists[ruleListComboBox.SelectedIndex];
            CurrentAttRuleList = attRuleList;
            attRuleSettings.BindRules(attRuleList);
            cmdToolStrip.SetCommandState(CmdToolStrip.CmdState.Select);

            //默认规则不可删除
            if (attRuleList.IsDefault)
            {
                // The same rule as in BindRuleList: a default list cannot be deleted, so Delete is
                // disabled after the toolbar is set to Select.
                cmdToolStrip.DelCmd.Enabled = false;
            }
        }
    }
}
