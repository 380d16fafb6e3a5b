/*
 * Second step of an import wizard, where each employee field gets matched to a column header from
 * an imported sheet. The caller sets ImportDataColumns, then BindColumns fills every ComboBox in
 * containerPanel with a blank item plus those headers, and preselects headers that resemble the
 * field captions. Once SelectComboBox names the required keys, CheckSelectedVaild lists the
 * captions of required fields still blank. GetColumnsKeyValue turns the final choices into a
 * Tag-to-header map. Labels and ComboBoxes are paired only through a shared Tag object, which the
 * constructor sets up.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using LORVIRO.Res;

namespace LORVIRO.ImportForms
{
    /// <summary>
    /// Second wizard step. Each employee field is a Label plus a ComboBox inside containerPanel,
    /// and the ComboBox Tag (such as "PIN" or "Dept") is the field key.
    /// </summary>
    public class ImportDataSecond : ImportDataBase
    {
        #region 原有Form的逻辑
        /// <summary>
        /// Header texts in sheet order, null until assigned. BindColumns keeps this order after its
        /// blank item, so header i ends up at ComboBox index i + 1; for example the first header is
        /// at index 1.
        /// </summary>
        private List<string> _importDataColumns;
        private List<string> selectComboBox=null;

        private System.ComponentModel.IContainer components = null;

        #endregion

        public ImportDataSecond()
        {
            InitializeComponent();
            // Each label receives the very same Tag object as its ComboBox, not an equal copy.
            // CheckSelectedVaild pairs them by reference, so a label left out here never supplies
            // its caption.
            deptLabel.Tag = deptComboBox.Tag;
            usernameLabel.Tag = usernameComboBox.Tag;
            userPinLabel.Tag = userPinComboBox.Tag;
            userDinLabel.Tag = userDinComboBox.Tag;
            cardNoLabel.Tag = cardNoComboBox.Tag;
            ruleLabel.Tag = ruleComboBox.Tag;
            attIdLabel.Tag = attIdComboBox.Tag;
            weekendLabel.Tag = weekendComboBox.Tag;
            sexLabel.Tag = sexComboBox.Tag;
            registerLabel.Tag = registerComboBox.Tag;
            userTitleLabel.Tag = titleComboBox.Tag;
            birthdayLabel.Tag = birthdayComboBox.Tag;
            idNoLabel.Tag = idNoComboBox.Tag;
            phoneLabel.Tag = phoneComboBox.Tag;
            addressLabel.Tag = addressComboBox.Tag;
            emailLabel.Tag = emailComboBox.Tag;
            // Runs after InitializeComponent so the resource strings replace the designer's
            // default Chinese texts.
            Translate();
        }
        /// <summary>
        /// Copies only control references, so afterwards both forms share the same field controls.
        /// containerPanel and tipsLabel stay this form's own, and the loops here still walk this
        /// form's panel.
        /// </summary>
        public void SetImportDataSecondInfo(ImportDataSecond formSecond)
        {
            // Fields reached by name then point at the other form's controls. The containerPanel
            // loops still see this form's controls. Both views must be kept in mind when editing
            // either method.
            deptLabel = formSecond.deptLabel;
            deptComboBox = formSecond.deptComboBox;
            usernameLabel = formSecond.usernameLabel;
            usernameComboBox = formSecond.usernameComboBox;
            userPinLabel = formSecond.userPinLabel;
            userPinComboBox = formSecond.userPinComboBox;
            userDinLabel = formSecond.userDinLabel;
            userDinComboBox = formSecond.userDinComboBox;
            cardNoLabel = formSecond.cardNoLabel;
            cardNoComboBox = formSecond.cardNoComboBox;
            ruleLabel = formSecond.ruleLabel;
            ruleComboBox = formSecond.ruleComboBox;
            attIdLabel = formSecond.attIdLabel;
            attIdComboBox = formSecond.attIdComboBox;
            weekendLabel = formSecond.weekendLabel;
            weekendComboBox = formSecond.weekendComboBox;
            sexLabel = formSecond.sexLabel;
            sexComboBox = formSecond.sexComboBox;
            registerLabel = formSecond.registerLabel;
            registerComboBox = formSecond.registerComboBox;
            userTitleLabel = formSecond.userTitleLabel;
            titleComboBox = formSecond.titleComboBox;
            birthdayLabel = formSecond.birthdayLabel;
            birthdayComboBox = formSecond.birthdayComboBox;
            idNoLabel = formSecond.idNoLabel;
            idNoComboBox = formSecond.idNoComboBox;
            phoneLabel = formSecond.phoneLabel;
            phoneComboBox = formSecond.phoneComboBox;
            addressLabel = formSecond.addressLabel;
            addressComboBox = formSecond.addressComboBox;
            emailLabel = formSecond.emailLabel;
            emailComboBox = formSecond.emailComboBox;
        }
        /// <summary>
        /// Only the tips and title texts come from resources. The field captions keep their
        /// designer text, and that text is what BindColumns compares against the sheet headers.
        /// </summary>
        public void Translate()
        {
            tipsLabel.Text = Labels.tipsLabel;
            titleLabel.Text = Labels.ImportTitleTwo;
        }
        /// <summary>
        /// The list is held by reference with no copy. Later changes by the caller show up the next
        /// time BindColumns runs.
        /// </summary>
        public List<string> ImportDataColumns
        {
            get
            {
                return _importDataColumns;
            }
            set
            {
                _importDataColumns = value;
            }
        }
        /// <summary>
        /// Maps each ComboBox Tag to the chosen column header, and an unmatched field maps to the
        /// blank first item. SortedList.Add throws on a null or duplicate key, so every ComboBox
        /// Tag must be set and unique.
        /// </summary>
        public SortedList GetColumnsKeyValue()
        {
            // SortedList orders keys with the default comparer, so entries come out sorted by Tag
            // string rather than in panel order; "Address" comes before "Dept".
            SortedList keyValues = new SortedList();
            foreach(Control c in containerPanel.Controls)
            {
                if(c is ComboBox)
                {
                    ComboBox comboBox = c as ComboBox;
                    // With DropDownList style, Text is the selected item's text. Choosing the
                    // header "Name" in usernameComboBox yields "Username" -> "Name". The blank
                    // item and no selection both yield an empty string.
                    keyValues.Add(c.Tag, c.Text);
                }
            }

            return keyValues;
        }
        /// <summary>
        /// Tag keys of the fields that must be matched. It must be assigned before
        /// CheckSelectedVaild runs, or Contains throws on null.
        /// </summary>
        public List<string> SelectComboBox
        {
            get
            {
                return selectComboBox;
            }
            set
            {
                selectComboBox = value;
            }
        }
        /// <summary>
        /// Returns the captions of the listed fields still unmatched. The same list instance is
        /// cleared and refilled on every call, so callers holding an earlier result see it change.
        /// </summary>
        public List<string> CheckSelectedVaild()
        {
            // The list is emptied first so captions from an earlier check do not remain.
            selectComboBoxName.Clear();
            foreach (Control c in containerPanel.Controls)
            {
                if (c is ComboBox)
                {
                    ComboBox comboBox = c as ComboBox;                 
                    // Every ComboBox in the panel needs a non-null Tag or ToString throws.
                    // Contains compares strings exactly, so "PIN" does not match "Pin".
                    if (SelectComboBox.Contains(comboBox.Tag.ToString()))
                    {
                        // Index -1 means nothing is chosen and index 0 is the blank item added by
                        // BindColumns, so both count as unmatched.
                        if (comboBox.SelectedIndex <1)
                        {
                            // The caption is found by scanning every label in the panel for the
                            // one that carries this ComboBox's Tag object.
                            foreach (Control control in containerPanel.Controls)
                            {
                                if (control is Label)
                                {
                                    Label lable = control as Label;
                                    // The Tags are compared as objects, so this matches only when
                                    // the label and the ComboBox hold the same Tag instance; equal
                                    // text alone does not match.
                                    if ((lable.Tag!=null)&&(lable.Tag== comboBox.Tag))
                                    {
                                        if (SelectComboBox.Contains(lable.Tag.ToString()))
                                        {
                                            // Captions are gathered in the panel's Controls order,
                                            // not in on-screen layout order.
                                            selectComboBoxName.Add(lable.Text);
                                        }
                                    }
                                    
                                }                                
                            }
                        }
                    }

                }
            }
            selectComboBoxName = selectComboBoxName;
            return selectComboBoxName;
        }
        /// <summary>
        /// 第二步界面绑定可选的标题列
        /// </summary>
        public void BindColumns()
        {
            // The method can run again with new headers, because each ComboBox is cleared before
            // it is refilled.
            foreach (Control c in containerPanel.Controls)
            {
                if(c is ComboBox)
                {
                    ComboBox comboBox = c as ComboBox;
                    // Index 0 is always blank so a field can be left unmatched, and
                    // CheckSelectedVaild relies on that position.
                    comboBox.Items.Clear();
                    comboBox.Items.Add(string.Empty);
                    // ImportDataColumns must be set first, since a null list throws here.
                    comboBox.Items.AddRange(_importDataColumns.ToArray());
                }
            }

            // Guesses are made only after the items are filled, by comparing each field caption
            // with the sheet headers. Some captions drop their dots first, so "Card No." is
            // compared as "Card No".
            Utils.SetSelectedValue(deptComboBox, deptLabel.Text.Replace(".", string.Empty));
            Utils.SetSelectedValue(usernameComboBox, usernameLabel.Text);
            Utils.SetSelectedValue(userPinComboBox, userPinLabel.Text);
            Utils.SetSelectedValue(userDinComboBox, userDinLabel.Text);
            Utils.SetSelectedValue(cardNoComboBox, cardNoLabel.Text.Replace(".", string.Empty));
            Utils.SetSelectedValue(ruleComboBox, ruleLabel.Text);
            Utils.SetSelectedValue(attIdComboBox, attIdLabel.Text.Replace(".", string.Empty));

            Utils.SetSelectedValue(weekendComboBox, weekendLabel.Text);
            Utils.SetSelectedValue(sexComboBox, sexLabel.Text.Replace(".", string.Empty));
            Utils.SetSelectedValue(registerComboBox, registerLabel.Text);
            Utils.SetSelectedValue(titleComboBox, userTitleLabel.Text);
            Utils.SetSelectedValue(birthdayComboBox, birthdayLabel.Text);
            Utils.SetSelectedValue(idNoComboBox, idNoLabel.Text.Replace(".", string.Empty));
            Utils.SetSelectedValue(phoneComboBox, phoneLabel.Text);
            Utils.SetSelectedValue(emailComboBox, emailLabel.Text);
            Utils.SetSelectedValue(addressComboBox, addressLabel.Text);
        }

        #region 释放资源
        /// <summary>
        /// Child controls are disposed by base.Dispose through the control tree. components is
        /// disposed only when it has been created.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

         
        #region 代码生成的逻辑
        /// <summary>
        /// These controls are public, so other classes and SetImportDataSecondInfo can read and
        /// replace them directly.
        /// </summary>
        public System.Windows.Forms.Label tipsLabel;
        public System.Windows.Forms.Label deptLabel;
        public System.Windows.Forms.ComboBox deptComboBox;
        public System.Windows.Forms.Label usernameLabel;
        public System.Windows.Forms.ComboBox usernameComboBox;
        public System.Windows.Forms.Label userPinLabel;
        public System.Windows.Forms.ComboBox userPinComboBox;
        public System.Windows.Forms.Label userDinLabel;
        public System.Windows.Forms.ComboBox userDinComboBox;
        public System.Windows.Forms.Label cardNoLabel;
        public System.Windows.Forms.Label ruleLabel;
        public System.Windows.Forms.ComboBox weekendComboBox;
        public System.Windows.Forms.Label attIdLabel;
        public System.Windows.Forms.Label weekendLabel;
        public System.Windows.Forms.ComboBox attIdComboBox;
        public System.Windows.Forms.ComboBox ruleComboBox;
        public System.Windows.Forms.ComboBox cardNoComboBox;
        public System.Windows.Forms.Label idNoLabel;
        public System.Windows.Forms.Label phoneLabel;
        public System.Windows.Forms.Label registerLabel;
        public System.Windows.Forms.ComboBox addressComboBox;
        public System.Windows.Forms.ComboBox birthdayComboBox;
        public System.Windows.Forms.Label emailLabel;
        public System.Windows.Forms.Label userTitleLabel;
        public System.Windows.Forms.Label addressLabel;
        public System.Windows.Forms.Label birthdayLabel;
        public System.Windows.Forms.ComboBox emailComboBox;
        public System.Windows.Forms.ComboBox titleComboBox;
        public System.Windows.Forms.ComboBox phoneComboBox;
        public System.Windows.Forms.ComboBox idNoComboBox;
        public System.Windows.Forms.ComboBox registerComboBox;
        public System.Windows.Forms.ComboBox sexComboBox;
        public System.Windows.Forms.Label sexLabel;
        /// <summary>
        /// The Tag loops see only controls added to this panel. A new field needs its ComboBox and
        /// Label added here, a unique ComboBox Tag, and the same Tag object given to the label in
        /// the constructor.
        /// </summary>
        public Panel containerPanel;
        #endregion
        /// <summary>
        /// titleLabel and titlePictureBox are inherited from ImportDataBase and only adjusted here.
        /// The two SetChildIndex calls at the end bring tipsLabel and then containerPanel in front
        /// of the base form's controls, leaving containerPanel topmost.
        /// </summary>
        private void InitializeComponent()
        {
            this.tipsLabel = new System.Windows.Forms.Label();
            this.deptLabel = new System.Windows.Forms.Label();
            this.deptComboBox = new System.Windows.Forms.ComboBox();
            this.usernameLabel = new System.Windows.Forms.Label();
            this.usernameComboBox = new System.Windows.Forms.ComboBox();
            this.userPinLabel = new System.Windows.Forms.Label();
            this.userPinComboBox = new System.Windows.Forms.ComboBox();
            this.userDinLabel = new System.Windows.Forms.Label();
            this.userDinComboBox = new System.Windows.Forms.ComboBox();
            this.cardNoLabel = new System.Windows.Forms.Label();
            this.ruleLabel = new System.Windows.Forms.Label();
            this.weekendComboBox = new System.Windows.Forms.ComboBox();
            this.attIdLabel = new System.Windows.Forms.Label();
            this.weekendLabel = new System.Windows.Forms.Label();
            this.attIdComboBox = new System.Windows.Forms.ComboBox();
            this.ruleComboBox = new System.Windows.Forms.ComboBox();
            this.cardNoComboBox = new System.Windows.Forms.ComboBox();
            this.idNoLabel = new System.Windows.Forms.Label();
            this.phoneLabel = new System.Windows.Forms.Label();
            this.registerLabel = new System.Windows.Forms.Label();
            this.addressComboBox = new System.Windows.Forms.ComboBox();
            this.birthdayComboBox = new System.Windows.Forms.ComboBox();
            this.emailLabel = new System.Windows.Forms.Label();
            this.userTitleLabel = new System.Windows.Forms.Label();
            this.addressLabel = new System.Windows.Forms.Label();
            this.birthdayLabel = new System.Windows.Forms.Label();
            this.emailComboBox = new System.Windows.Forms.ComboBox();
            this.titleComboBox = new System.Windows.Forms.ComboBox();
            this.phoneComboBox = new System.Windows.Forms.ComboBox();
            this.idNoComboBox = new System.Windows.Forms.ComboBox();
            this.registerComboBox = new System.Windows.Forms.ComboBox();
            this.sexComboBox = new System.Windows.Forms.ComboBox();
            this.sexLabel = new System.Windows.Forms.Label();
            this.containerPanel = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.titlePictureBox)).BeginInit();
            this.containerPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // titleLabel
            // 
            this.titleLabel.Size = new System.Drawing.Size(88, 16);
            this.titleLabel.Text = "2.匹配字段";
            // 
            // tipsLabel
            // 
            this.tipsLabel.AutoSize = true;
            this.tipsLabel.Location = new System.Drawing.Point(10, 70);
            this.tipsLabel.Name = "tipsLabel";
            this.tipsLabel.Size = new System.Drawing.Size(551, 12);
            this.tipsLabel.TabIndex = 36;
            this.tipsLabel.Text = "系统自动分析Excel文件中的第一个表，并以第一行为标题行。请选择匹配的标题，蓝色字段不可留空。";

            // 
            // deptLabel
            // 
            this.deptLabel.AutoSize = true;
            this.deptLabel.Location = new System.Drawing.Point(3, 7);
            this.deptLabel.Name = "deptLabel";
            this.deptLabel.Size = new System.Drawing.Size(29, 12);
            this.deptLabel.TabIndex = 1;
            this.deptLabel.Text = "部门";
            // 
            // deptComboBox
            // 
            this.deptComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.deptComboBox.FormattingEnabled = true;
            this.deptComboBox.Location = new System.Drawing.Point(83, 4);
            this.deptComboBox.Name = "deptComboBox";
            this.deptComboBox.Size = new System.Drawing.Size(100, 20);
            this.deptComboBox.TabIndex = 2;
            this.deptComboBox.Tag = "Dept";
            // 
            // usernameLabel
            // 
            this.usernameLabel.AutoSize = true;
            this.usernameLabel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.usernameLabel.Location = new System.Drawing.Point(3, 33);
            this.usernameLabel.Name = "usernameLabel";
            this.usernameLabel.Size = new System.Drawing.Size(29, 12);
            this.usernameLabel.TabIndex = 3;
            this.usernameLabel.Text = "姓名";
            // 
            // usernameComboBox
            // 
            this.usernameComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.usernameComboBox.FormattingEnabled = true;
            this.usernameComboBox.Location = new System.Drawing.Point(83, 30);
            this.usernameComboBox.Name = "usernameComboBox";
            this.usernameComboBox.Size = new System.Drawing.Size(100, 20);
            this.usernameComboBox.TabIndex = 4;
            this.usernameComboBox.Tag = "Username";
            // 
            // userPinLabel
            // 
            this.userPinLabel.AutoSize = true;
            this.userPinLabel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.userPinLabel.Location = new System.Drawing.Point(3, 59);
            this.userPinLabel.Name = "userPinLabel";
            this.userPinLabel.Size = new System.Drawing.Size(29, 12);
            this.userPinLabel.TabIndex = 5;
            this.userPinLabel.Text = "编号";
            // 
            // userPinComboBox
            // 
            this.userPinComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.userPinComboBox.FormattingEnabled = true;
            this.userPinComboBox.Location = new System.Drawing.Point(83, 56);
            this.userPinComboBox.Name = "userPinComboBox";
            this.userPinComboBox.Size = new System.Drawing.Size(100, 20);
            this.userPinComboBox.TabIndex = 6;
            this.userPinComboBox.Tag = "PIN";
            // 
            // userDinLabel
            // 
            this.userDinLabel.AutoSize = true;
            this.userDinLabel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.userDinLabel.Location = new System.Drawing.Point(3, 85);
            this.userDinLabel.Name = "userDinLabel";
            this.userDinLabel.Size = new System.Drawing.Size(53, 12);
            this.userDinLabel.TabIndex = 37;
            this.userDinLabel.Text = "登记号码";
            // 
            // userDinComboBox
            // 
            this.userDinComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.userDinComboBox.FormattingEnabled = true;
            this.userDinComboBox.Location = new System.Drawing.Point(83, 82);
            this.userDinComboBox.Name = "userDinComboBox";
            this.userDinComboBox.Size = new System.Drawing.Size(100, 20);
            this.userDinComboBox.TabIndex = 38;
            this.userDinComboBox.Tag = "DIN";
            // 
            // cardNoLabel
            // 
            this.cardNoLabel.AutoSize = true;
            this.cardNoLabel.Location = new System.Drawing.Point(3, 111);
            this.cardNoLabel.Name = "cardNoLabel";
            this.cardNoLabel.Size = new System.Drawing.Size(53, 12);
            this.cardNoLabel.TabIndex = 37;
            this.cardNoLabel.Text = "卡片号码";
            // 
            // ruleLabel
            // 
            this.ruleLabel.AutoSize = true;
            this.ruleLabel.Location = new System.Drawing.Point(3, 137);
            this.ruleLabel.Name = "ruleLabel";
            this.ruleLabel.Size = new System.Drawing.Size(53, 12);
            this.ruleLabel.TabIndex = 37;
            this.ruleLabel.Text = "考勤制度";
            // 
            // weekendComboBox 
            // 
            this.weekendComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.weekendComboBox.FormattingEnabled = true;
            this.weekendComboBox.Location = new System.Drawing.Point(83, 186);
            this.weekendComboBox.Name = "weekendComboBox";
            this.weekendComboBox.Size = new System.Drawing.Size(100, 20);
            this.weekendComboBox.TabIndex = 38;
            this.weekendComboBox.Tag = "DefaultWeekend";
            // 
            // attIdLabel
            // 
            this.attIdLabel.AutoSize = true;
            this.attIdLabel.Location = new System.Drawing.Point(3, 163);
            this.attIdLabel.Name = "attIdLabel";
            this.attIdLabel.Size = new System.Drawing.Size(53, 12);
            this.attIdLabel.TabIndex = 37;
            this.attIdLabel.Text = "默认考勤";
            // 
            // weekendLabel
            // 
            this.weekendLabel.AutoSize = true;
            this.weekendLabel.Location = new System.Drawing.Point(3, 189);
            this.weekendLabel.Name = "weekendLabel";
            this.weekendLabel.Size = new System.Drawing.Size(53, 12);
            this.weekendLabel.TabIndex = 37;
            this.weekendLabel.Text = "默认公休";
            // 
            // attIdComboBox
            // 
            this.attIdComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.attIdComboBox.FormattingEnabled = true;
            this.attIdComboBox.Location = new System.Drawing.Point(83, 160);
            this.attIdComboBox.Name = "attIdComboBox";
            this.attIdComboBox.Size = new System.Drawing.Size(100, 20);
            this.attIdComboBox.TabIndex = 38;
            this.attIdComboBox.Tag = "DefaultAttTypeValue";
            // 
            // ruleComboBox
            // 
            this.ruleComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ruleComboBox.FormattingEnabled = true;
            this.ruleComboBox.Location = new System.Drawing.Point(83, 134);
            this.ruleComboBox.Name = "ruleComboBox";
            this.ruleComboBox.Size = new System.Drawing.Size(100, 20);
            this.ruleComboBox.TabIndex = 38;
            this.ruleComboBox.Tag = "AttRule";
            // 
            // cardNoComboBox
            // 
            this.cardNoComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cardNoComboBox.FormattingEnabled = true;
            this.cardNoComboBox.Location = new System.Drawing.Point(83, 108);
            this.cardNoComboBox.Name = "cardNoComboBox";
            this.cardNoComboBox.Size = new System.Drawing.Size(100, 20);
            this.cardNoComboBox.TabIndex = 38;
            this.cardNoComboBox.Tag = "CardNumber";           

            // idNoLabel
            // 
            this.idNoLabel.AutoSize = true;
            this.idNoLabel.Location = new System.Drawing.Point(276, 111);
            this.idNoLabel.Name = "idNoLabel";
            this.idNoLabel.Size = new System.Drawing.Size(41, 12);
            this.idNoLabel.TabIndex = 37;
            this.idNoLabel.Text = "证件号";
            // 
            // phoneLabel
            // 
            this.phoneLabel.AutoSize = true;
            this.phoneLabel.Location = new System.Drawing.Point(276, 137);
            this.phoneLabel.Name = "phoneLabel";
            this.phoneLabel.Size = new System.Drawing.Size(53, 12);
            this.phoneLabel.TabIndex = 37;
            this.phoneLabel.Text = "联系电话";
            // 
            // registerLabel
            // 
            this.registerLabel.AutoSize = true;
            this.registerLabel.Location = new System.Drawing.Point(276, 33);
            this.registerLabel.Name = "registerLabel";
            this.registerLabel.Size = new System.Drawing.Size(53, 12);
            this.registerLabel.TabIndex = 37;
            this.registerLabel.Text = "入职日期";
            // 
            // addressComboBox
            // 
            this.addressComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.addressComboBox.FormattingEnabled = true;
            this.addressComboBox.Location = new System.Drawing.Point(356, 186);
            this.addressComboBox.Name = "addressComboBox";
            this.addressComboBox.Size = new System.Drawing.Size(100, 20);
            this.addressComboBox.TabIndex = 38;
            this.addressComboBox.Tag = "Address";
            // 
            // birthdayComboBox
            // 
            this.birthdayComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.birthdayComboBox.FormattingEnabled = true;
            this.birthdayComboBox.Location = new System.Drawing.Point(356, 82);
            this.birthdayComboBox.Name = "birthdayComboBox";
            this.birthdayComboBox.Size = new System.Drawing.Size(100, 20);
            this.birthdayComboBox.TabIndex = 38;
            this.birthdayComboBox.Tag = "Birthday";
            // 
            // emailLabel
            // 
            this.emailLabel.AutoSize = true;
            this.emailLabel.Location = new System.Drawing.Point(276, 163);
            this.emailLabel.Name = "emailLabel";
            this.emailLabel.Size = new System.Drawing.Size(35, 12);
            this.emailLabel.TabIndex = 37;
            this.emailLabel.Text = "Email";
            // 
            // userTitleLabel
            // 
            this.userTitleLabel.AutoSize = true;
            this.userTitleLabel.Location = new System.Drawing.Point(276, 59);
            this.userTitleLabel.Name = "userTitleLabel";
            this.userTitleLabel.Size = new System.Drawing.Size(29, 12);
            this.userTitleLabel.TabIndex = 37;
            this.userTitleLabel.Text = "职务";
            // 
            // addressLabel
            // 
            this.addressLabel.AutoSize = true;
            this.addressLabel.Location = new System.Drawing.Point(276, 189);
            this.addressLabel.Name = "addressLabel";
            this.addressLabel.Size = new System.Drawing.Size(53, 12);
            this.addressLabel.TabIndex = 37;
            this.addressLabel.Text = "家庭住址";
            // 
            // birthdayLabel
            // 
            this.birthdayLabel.AutoSize = true;
            this.birthdayLabel.Location = new System.Drawing.Point(276, 85);
            this.birthdayLabel.Name = "birthdayLabel";
            this.birthdayLabel.Size = new System.Drawing.Size(53, 12);
            this.birthdayLabel.TabIndex = 37;
            this.birthdayLabel.Text = "出生日期";
            // 
            // emailComboBox
            // 
            this.emailComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.emailComboBox.FormattingEnabled = true;
            this.emailComboBox.Location = new System.Drawing.Point(356, 160);
            this.emailComboBox.Name = "emailComboBox";
            this.emailComboBox.Size = new System.Drawing.Size(100, 20);
            this.emailComboBox.TabIndex = 38;
            this.emailComboBox.Tag = "Email";
            // 
            // titleComboBox
            // 
            this.titleComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.titleComboBox.FormattingEnabled = true;
            this.titleComboBox.Location = new System.Drawing.Point(356, 56);
            this.titleComboBox.Name = "titleComboBox";
            this.titleComboBox.Size = new System.Drawing.Size(100, 20);
            this.titleComboBox.TabIndex = 38;
            this.titleComboBox.Tag = "Title";
            // 
            // phoneComboBox
            // 
            this.phoneComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.phoneComboBox.FormattingEnabled = true;
            this.phoneComboBox.Location = new System.Drawing.Point(356, 134);
            this.phoneComboBox.Name = "phoneComboBox";
            this.phoneComboBox.Size = new System.Drawing.Size(100, 20);
            this.phoneComboBox.TabIndex = 38;
            this.phoneComboBox.Tag = "Phone";
            // 
            // idNoComboBox
            // 
            this.idNoComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.idNoComboBox.FormattingEnabled = true;
            this.idNoComboBox.Location = new System.Drawing.Point(356, 108);
            this.idNoComboBox.Name = "idNoComboBox";
            this.idNoComboBox.Size = new System.Drawing.Size(100, 20);
            this.idNoComboBox.TabIndex = 38;
            this.idNoComboBox.Tag = "IDNumber";
            // 
            // registerComboBox
            // 
            this.registerComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.registerComboBox.FormattingEnabled = true;
            this.registerComboBox.Location = new System.Drawing.Point(356, 30);
            this.registerComboBox.Name = "registerComboBox";
            this.registerComboBox.Size = new System.Drawing.Size(100, 20);
            this.registerComboBox.TabIndex = 38;
            this.registerComboBox.Tag = "RegisterDate";
            // 
            // sexComboBox
            // 
            this.sexComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.sexComboBox.FormattingEnabled = true;
            this.sexComboBox.Location = new System.Drawing.Point(356, 4);
            this.sexComboBox.Name = "sexComboBox";
            this.sexComboBox.Size = new System.Drawing.Size(100, 20);
            this.sexComboBox.TabIndex = 38;
            this.sexComboBox.Tag = "Sex";
            // 
            // sexLabel
            // 
            this.sexLabel.AutoSize = true;
            this.sexLabel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.sexLabel.Location = new System.Drawing.Point(276, 7);
            this.sexLabel.Name = "sexLabel";
            this.sexLabel.Size = new System.Drawing.Size(29, 12);
            this.sexLabel.TabIndex = 37;
            this.sexLabel.Text = "性别";
            // 
            // containerPanel
            // 
            this.containerPanel.Controls.Add(this.deptLabel);

            this.containerPanel.Controls.Add(this.cardNoLabel);

            this.containerPanel.Controls.Add(this.idNoLabel);
            this.containerPanel.Controls.Add(this.sexLabel);
            this.containerPanel.Controls.Add(this.ruleLabel);
            this.containerPanel.Controls.Add(this.sexComboBox);
            this.containerPanel.Controls.Add(this.phoneLabel);
            this.containerPanel.Controls.Add(this.deptComboBox);
            this.containerPanel.Controls.Add(this.usernameLabel);
            this.containerPanel.Controls.Add(this.registerComboBox);
            this.containerPanel.Controls.Add(this.registerLabel);
            this.containerPanel.Controls.Add(this.usernameComboBox);
            this.containerPanel.Controls.Add(this.weekendComboBox);
            this.containerPanel.Controls.Add(this.idNoComboBox);
            this.containerPanel.Controls.Add(this.addressComboBox);
            this.containerPanel.Controls.Add(this.cardNoComboBox);
            this.containerPanel.Controls.Add(this.userDinComboBox);
            this.containerPanel.Controls.Add(this.phoneComboBox);
            this.containerPanel.Controls.Add(this.birthdayComboBox);
            this.containerPanel.Controls.Add(this.ruleComboBox);
            this.containerPanel.Controls.Add(this.attIdLabel);
            this.containerPanel.Controls.Add(this.titleComboBox);
            this.containerPanel.Controls.Add(this.emailLabel);
            this.containerPanel.Controls.Add(this.userPinComboBox);
            this.containerPanel.Controls.Add(this.userPinLabel);             
            this.containerPanel.Controls.Add(this.emailComboBox);
            this.containerPanel.Controls.Add(this.userTitleLabel);
            this.containerPanel.Controls.Add(this.attIdComboBox);
            this.containerPanel.Controls.Add(this.weekendLabel);
            this.containerPanel.Controls.Add(this.birthdayLabel);
            this.containerPanel.Controls.Add(this.addressLabel);
            this.containerPanel.Controls.Add(this.userDinLabel);            
            this.containerPanel.Location = new System.Drawing.Point(53, 103);
            this.containerPanel.Margin = new System.Windows.Forms.Padding(0);
            this.containerPanel.Name = "containerPanel";
            this.containerPanel.Size = new System.Drawing.Size(517, 218);
            this.containerPanel.TabIndex = 39;
            // 
            // ImportDataSecond
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.Controls.Add(this.containerPanel);
            this.Controls.Add(this.tipsLabel);
            this.Name = "ImportDataSecond";

            this.Controls.SetChildIndex(this.tipsLabel, 0);
            this.Controls.SetChildIndex(this.containerPanel, 0);
            ((System.ComponentModel.ISupportInitialize)(this.titlePictureBox)).EndInit();
            this.containerPanel.ResumeLayout(false);
            this.containerPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }        
    }
}
