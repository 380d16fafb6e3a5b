/*
 * Second step of the user import wizard: it maps column titles from the imported sheet onto user
 * fields, using one ComboBox per field inside containerPanel. A caller sets ImportDataColumns and
 * then calls BindColumns, which fills each ComboBox and tries to preselect a title from its label
 * text. CheckSelectedVaild then reports whether the required fields have a column chosen, and
 * GetColumnsKeyValue returns the chosen title for each field, keyed by the ComboBox Tag.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Collections;
using System.Collections.Generic;

namespace LORVIRO.UserForms
{
    public partial class ImportUsersDataSecond : ImportUsersDataBase
    {
        /// <summary>
        /// Stays null until the property is set, and BindColumns calls ToArray on it, so the
        /// property must be set before BindColumns runs.
        /// </summary>
        private List<string> _importDataColumns = null;

        public ImportUsersDataSecond()
        {
            InitializeComponent();

            // Runs after InitializeComponent so the resource strings replace the designer texts;
            // BindColumns later uses these label texts as the titles to look for.
            Translate(); 
        }

        protected void Translate()
        {
            deptLabel.Text = Res.Labels.Dept;
            usernameLabel.Text = Res.Labels.Username;
            userPinLabel.Text = Res.Labels.PIN;
            userDinLabel.Text = Res.Labels.DIN;
            cardNoLabel.Text = Res.Labels.CardNumber;
            ruleLabel.Text = Res.Labels.AttRule;
            attIdLabel.Text = Res.Labels.DefaultAttTypeValue;
            weekendLabel.Text = Res.Labels.DefaultWeekend;
            sexLabel.Text = Res.Labels.Sex;
            registerLabel.Text = Res.Labels.RegisterDate;
            userTitleLabel.Text = Res.Labels.Title;
            birthdayLabel.Text = Res.Labels.Birthday;
            idNoLabel.Text = Res.Labels.IDNumber;
            phoneLabel.Text = Res.Labels.Phone;
            addressLabel.Text = Res.Labels.HomeAddress;
            tipsLabel.Text = Res.Labels.tipsLabel;
            titleLabel.Text = Res.Labels.ImportTitleTwo;
        }

        #region 成员

        public List<string> ImportDataColumns
        {
            get { return _importDataColumns; }
            set { _importDataColumns = value; }
        }

        /// <summary>
        /// Keys are the Tag strings, such as "PIN" or "Sex". Values are the ComboBox text, which is
        /// empty when the blank first item is chosen. SortedList.Add throws on a duplicate key, so
        /// every ComboBox Tag in the panel must stay unique.
        /// </summary>
        public SortedList GetColumnsKeyValue()
        {
            SortedList sort = new SortedList();
            foreach (Control control in containerPanel.Controls)
            {
                if (control is ComboBox)
                {
                    ComboBox comboBox = control as ComboBox;
                    sort.Add(control.Tag, control.Text);
                }
            }

            return sort;
        }

        public bool CheckSelectedVaild()
        {
            bool result = true;
            // Index 0 is the blank entry added by BindColumns and -1 means nothing is selected, so
            // a check of < 1 rejects both for these four fields.
            if (usernameComboBox.SelectedIndex < 1)
                result = false;
            else if (userPinComboBox.SelectedIndex < 1)
                result = false;
            else if (userDinComboBox.SelectedIndex < 1)
                result = false;
            else if (sexComboBox.SelectedIndex < 1)
                result = false;

            return result;
        }

        public void BindColumns()
        {
            foreach (Control control in containerPanel.Controls)
            {
                if (control is ComboBox)
                {
                    ComboBox comboBox = control as ComboBox;
                    comboBox.Items.Clear();
                    // The blank first item lets an optional field stay unmapped and gives
                    // CheckSelectedVaild index 0 as its empty value.
                    comboBox.Items.Add("");
                    comboBox.Items.AddRange(_importDataColumns.ToArray());
                }
            }

            
            // For some fields, periods are removed from the label text before it is passed as the
            // title to select.
            Utils.SetSelectedValue(deptComboBox, deptLabel.Text.Replace(".", string.Empty));
            Utils.SetSelectedValue(usernameComboBox, usernameLabel.Text);
            Utils.SetSelectedValue(userPinComboBox, userPinLabel.Text);
            Utils.SetSelectedValue(userDinComboBox, userDinLabel.Text);
            Utils.SetSelectedValue(cardNoComboBox, cardNoLabel.Text.Replace(".", string.Empty));
            Utils.SetSelectedValue(ruleComboBox, ruleLabel.Text);
            Utils.SetSelectedValue(attIdComboBox, attIdLabel.Text.Replace(".", string.Empty));
            Utils.SetSelectedValue(weekendComboBox, weekendLabel.Text);
            Utils.SetSelectedValue(sexComboBox, sexLabel.Text);
            Utils.SetSelectedValue(registerComboBox, registerLabel.Text);
            Utils.SetSelectedValue(titleComboBox, userTitleLabel.Text);
            Utils.SetSelectedValue(birthdayComboBox, birthdayLabel.Text);
            Utils.SetSelectedValue(idNoComboBox, idNoLabel.Text.Replace(".", string.Empty));
            Utils.SetSelectedValue(phoneComboBox, phoneLabel.Text);
            Utils.SetSelectedValue(emailComboBox, emailLabel.Text);
            Utils.SetSelectedValue(addressComboBox, addressLabel.Text);
        }
        

        #endregion
    }
}
