/*
 * Shows a column-settings dialog for a report grid. BindColumns must run first: it keeps the
 * caller's column collection and report id, fills a checklist with one item per column, and fills
 * a width grid whose rows are tagged with their column objects. Apply turns the checklist state
 * and grid widths into one UserColumn per column and saves them together. The reset link refills
 * both controls from the -65535 set without saving. Return sets Cancel and saves nothing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using LORVIRO.Controls;
using LORVIRO.Entity;
using LORVIRO.Att;

namespace LORVIRO.AttForms
{
    /// <summary>
    /// Lets the signed-in operator pick which report columns are shown and set their widths, saved
    /// per operator and report id.
    /// </summary>
    public class UserColumnsSettings : BaseForm
    {
        /// <summary>
        /// Set by BindColumns and read on save and on reset, so neither works before BindColumns
        /// has run.
        /// </summary>
        private string ReportId;
        /// <summary>
        /// This holds the caller's collection, not a copy, so widths read later are the columns'
        /// live widths. Its order must match the checklist, because save pairs item i with
        /// Columns[i].
        /// </summary>
        private DataGridViewColumnCollection Columns;
        private System.Windows.Forms.CheckedListBox columnsCheckedListBox;
        private System.Windows.Forms.LinkLabel selectAllLinkLabel;
        private System.Windows.Forms.LinkLabel selectInvertLinkLabel;
        private System.Windows.Forms.DataGridView columnDataGridView;
        private System.Windows.Forms.LinkLabel defaultWidthLinkLabel;
        private System.Windows.Forms.ToolStrip userColumnToolStrip;
        private System.Windows.Forms.ToolStripButton previousToolStripButton;
        private System.Windows.Forms.ToolStripSplitButton nextToolStripSplitButton;
        private System.Windows.Forms.ToolStripSeparator importToolStripSeparator1;
        private System.Windows.Forms.ToolStripButton applyToolStripButton;
        private System.Windows.Forms.Label hideLabel;
        private System.Windows.Forms.Label widthLabel;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Translate runs after InitializeComponent because it writes to controls that the designer
        /// code creates, and it replaces their designer-set texts.
        /// </summary>
        public UserColumnsSettings()
        {
            this.InitializeComponent();
            this.Translate();
        }

        /// <summary>
        /// The next split button gets no tooltip here. It is disabled in the designer code.
        /// </summary>
        protected override void Translate()
        {
            base.Translate();
            this.selectAllLinkLabel.Text = LORVIRO.Res.Labels.SelectAll;
            this.selectInvertLinkLabel.Text = LORVIRO.Res.Labels.SelectInvert;
            this.Text = LORVIRO.Res.Labels.SetShowColumnsAndWidth;
            this.hideLabel.Text = LORVIRO.Res.Labels.ShowHideColumnsTitle;
            this.widthLabel.Text = LORVIRO.Res.Labels.SetColumnWidth;
            this.defaultWidthLinkLabel.Text = LORVIRO.Res.Labels.ResetSysSetting;
            this.previousToolStripButton.ToolTipText = LORVIRO.Res.Labels.Return;
            this.applyToolStripButton.ToolTipText = LORVIRO.Res.Labels.Apply;
        }

        /// <summary>
        /// Call once per dialog instance, because each call adds another pair of columns to the
        /// width grid.
        /// </summary>
        public void BindColumns(DataGridViewColumnCollection columns, string reportId)
        {
            this.ReportId = reportId;
            this.Columns = columns;

            this.columnsCheckedListBox.Items.Clear();
            List<UserColumn> userColumns = Utils.GetColumnValues(Guider.Operator.UID, reportId, false);
            // If the operator has no saved columns, this falls back to the same -65535 set that
            // the reset link reads.
            if (userColumns.Count == 0)
                userColumns = Utils.GetColumnValues(-65535, reportId, false);
            // Without any saved set every column gets a width row, so that saving (which pairs
            // row i with column i) keeps the widths the grid has.
            if (userColumns.Count == 0)
                foreach (DataGridViewColumn column in columns)
                    userColumns.Add(new UserColumn() { ColumnName = column.Tag.ToString() });

            DataGridViewTextBoxColumn dataGridViewTextBoxColumn1 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn dataGridViewTextBoxColumn2 = new DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn1.HeaderText = LORVIRO.Res.Labels.ColumnName;
            // The name column is added first and the width column second. Save reads the width
            // from Cells[1], so it depends on this order.
            this.columnDataGridView.Columns.Add((DataGridViewColumn)dataGridViewTextBoxColumn1);
            dataGridViewTextBoxColumn2.HeaderText = LORVIRO.Res.Labels.ColumnWidth;
            this.columnDataGridView.Columns.Add((DataGridViewColumn)dataGridViewTextBoxColumn2);

            foreach (DataGridViewColumn column in columns)
            {
                // Line breaks in headers become spaces so that each column fits on one list line.
                // The initial check state comes from the grid column's current Visible.
                this.columnsCheckedListBox.Items.Add((object)column.HeaderText.Replace("\r\n", " "), column.Visible);
                foreach (UserColumn userColumn in userColumns)
                {
                    List<object> objectList = new List<object>();
                    // Matching is by the column's Tag string, so every column needs a non-null
                    // Tag. A column gets a width row only if it has a saved entry, and a duplicate
                    // entry adds a duplicate row.
                    if (userColumn.ColumnName == column.Tag.ToString())
                    {
                        objectList.AddRange((IEnumerable<object>)new object[2] { (object)column.HeaderText, (object)column.Width });
                        // The row's Tag holds the column object itself. Save finds a column's row
                        // by comparing references against this Tag.
                        this.columnDataGridView.Rows[this.columnDataGridView.Rows.Add(objectList.ToArray())].Tag = column;
                    }
                }
            }

            // This report shows only the visibility list, so the width controls are hidden and the
            // list is widened.
            if (!(reportId == "REP40001"))
                return;
            // The grid is only hidden, so any rows it holds still supply widths when the settings
            // are saved.
            this.widthLabel.Visible = false;
            this.columnDataGridView.Visible = false;
            this.defaultWidthLinkLabel.Visible = false;
            this.columnsCheckedListBox.Width = 400;
        }

        /// <summary>
        /// The first saved entry matching the column's Tag decides its visibility. A column with no
        /// entry counts as visible.
        /// </summary>
        private bool ColumnChecked(List<UserColumn> userColumns, DataGridViewColumn column)
        {
            // Used only by the reset link. BindColumns takes each initial check state from the
            // column's Visible instead.
            foreach (UserColumn userColumn in userColumns)
            {
                if (userColumn.ColumnName == column.Tag.ToString())
                    return userColumn.Visible;
            }
            return true;
        }

        private void selectAllLinkLabel_Click(object sender, EventArgs e)
        {
            for (int index = 0; index < this.columnsCheckedListBox.Items.Count; ++index)
            {
                this.columnsCheckedListBox.SetItemChecked(index, true);
            }
        }

        /// <summary>
        /// Each item is flipped on its own. For example, checked, unchecked, checked becomes
        /// unchecked, checked, unchecked.
        /// </summary>
        private void selectInvertLinkLabel_Click(object sender, EventArgs e)
        {
            for (int index = 0; index < this.columnsCheckedListBox.Items.Count; ++index)
            {
                bool check = !this.columnsCheckedListBox.GetItemChecked(index);
                this.columnsCheckedListBox.SetItemChecked(index, check);
            }
        }

        /// <summary>
        /// Nothing is saved on this path. Changes made in the controls are simply dropped.
        /// </summary>
        private void returnButton_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Return();
        }

        private void applyButton_Click(object sender, EventArgs e)
        {
            // Saving runs first, so if it throws, the dialog is not closed as OK.
            SaveUserColumnsSettings();
            DialogResult = DialogResult.OK;
            Close();
        }

        private void SaveUserColumnsSettings()
        {
            List<UserColumn> userColumnList = new List<UserColumn>();
            int uid = Guider.Operator.UID;

            // Rows exist only for columns that matched a saved or fallback entry. With no rows,
            // the fixed-width branch below is taken instead.
            if (this.columnDataGridView.Rows.Count > 0)
            {
                // These calls commit a width the user is still typing, so the value read below is
                // the edited one.
                this.columnDataGridView.UpdateCellValue(0, 0);
                this.columnDataGridView.EndEdit();

                // List item i and Columns[i] are matched by position. The width comes from the first
                // grid row tagged with that column, else the column's current width. A width that is
                // not numeric throws FormatException before anything is saved.
                for (int index = 0; index < this.columnsCheckedListBox.Items.Count; ++index)
                {
                    bool itemChecked = this.columnsCheckedListBox.GetItemChecked(index);
                    // The column's current width is the fallback. For example, if Columns[2] is 80
                    // wide and has no row, 80 is saved. If its row was edited to "120", 120 is
                    // saved.
                    int width = this.Columns[index].Width;
                    foreach (DataGridViewRow row in this.columnDataGridView.Rows)
                    {
                        // This is a reference comparison with the column object stored in the
                        // row's Tag by BindColumns or the reset link.
                        if (row.Tag == (object)this.Columns[index])
                        {
                            width = Convert.ToInt32(row.Cells[1].Value.ToString());
                            break;
                        }
                    }
                    userColumnList.Add(new UserColumn()
                    {
                        UID = uid,
                        Visible = itemChecked,
                        ReportId = this.ReportId,
                        ColumnName = this.Columns[index].Tag.ToString(),
                        Width = width
                    });
                }
            }
            else
            {
                // When the grid has no rows, every column is saved with a fixed width of 50.
                for (int index = 0; index < this.columnsCheckedListBox.Items.Count; ++index)
                {
                    // After a reset whose -65535 set is empty, the grid has no rows. Applying then
                    // saves every column with width 50, even if it showed another width.
                    bool itemChecked = this.columnsCheckedListBox.GetItemChecked(index);
                    userColumnList.Add(new UserColumn()
                    {
                        UID = uid,
                        Visible = itemChecked,
                        ReportId = this.ReportId,
                        ColumnName = this.Columns[index].Tag.ToString(),
                        Width = 50
                    });
                }
            }
            // The whole list for this operator and report is saved in one call.
            UserColumn.SaveUserColumns(userColumnList);
        }

        /// <summary>恢复默认值</summary>
        private void defaultWidthLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // This only refills the controls. Nothing is persisted until Apply is used.
            List<UserColumn> columnValues = Utils.GetColumnValues(-65535, this.ReportId, false);
            // Both controls are cleared before refilling so that entries are not duplicated. The
            // grid's two columns are kept, unlike in BindColumns, which adds them again.
            this.columnDataGridView.Rows.Clear();
            this.columnsCheckedListBox.Items.Clear();

            foreach (DataGridViewColumn column in this.Columns)
            {
                // Check states come from the -65535 entries, and a column without an entry is
                // checked. Headers are added as they are, without the line-break replacement
                // BindColumns applies.
                bool flag = this.ColumnChecked(columnValues, column);
                this.columnsCheckedListBox.Items.Add((object)column.HeaderText, flag);
                foreach (UserColumn userColumn in columnValues)
                {
                    List<object> objectList = new List<object>();
                    if (userColumn.ColumnName == column.Tag.ToString())
                    {
                        // The widths shown are the live column widths. The saved entries only
                        // decide which rows appear.
                        objectList.AddRange((IEnumerable<object>)new object[2] { (object)column.HeaderText, (object)column.Width });
                        this.columnDataGridView.Rows[this.columnDataGridView.Rows.Add(objectList.ToArray())].Tag = column;
                    }
                }
            }
        }

        private void columnDataGridView_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            // The number is drawn after the row is painted, using the header font and colour, so
            // it sits over the header cell.
            DataGridView dataGridView = sender as DataGridView;
            // Draws the 1-based row number right-aligned in the row header, inset 4 pixels from
            // its right edge.
            TextRenderer.DrawText((IDeviceContext)e.Graphics, (e.RowIndex + 1).ToString(), dataGridView.RowHeadersDefaultCellStyle.Font, new Rectangle(e.RowBounds.Location.X, e.RowBounds.Location.Y, dataGridView.RowHeadersWidth - 4, e.RowBounds.Height), dataGridView.RowHeadersDefaultCellStyle.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Right);
        }

        protected override void Dispose(bool disposing)
        {
            // The container is disposed only on an explicit dispose, and only if it was ever
            // assigned.
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout and event wiring. The select links use Click, the reset link uses
        /// LinkClicked, and the toolbar's first and last buttons call the return and apply
        /// handlers. AllowUserToAddRows is off, so every grid row comes from BindColumns or the
        /// reset link and carries a column Tag. CheckOnClick makes one click toggle a list item.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(UserColumnsSettings));
            this.columnsCheckedListBox = new System.Windows.Forms.CheckedListBox();
            this.selectAllLinkLabel = new System.Windows.Forms.LinkLabel();
            this.selectInvertLinkLabel = new System.Windows.Forms.LinkLabel();
            this.columnDataGridView = new System.Windows.Forms.DataGridView();
            this.defaultWidthLinkLabel = new System.Windows.Forms.LinkLabel();
            this.userColumnToolStrip = new System.Windows.Forms.ToolStrip();
            this.previousToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.nextToolStripSplitButton = new System.Windows.Forms.ToolStripSplitButton();
            this.importToolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.applyToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.hideLabel = new System.Windows.Forms.Label();
            this.widthLabel = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.columnDataGridView)).BeginInit();
            this.userColumnToolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // columnsCheckedListBox
            // 
            this.columnsCheckedListBox.CheckOnClick = true;
            this.columnsCheckedListBox.ColumnWidth = 160;
            this.columnsCheckedListBox.FormattingEnabled = true;
            this.columnsCheckedListBox.Location = new System.Drawing.Point(12, 63);
            this.columnsCheckedListBox.MultiColumn = true;
            this.columnsCheckedListBox.Name = "columnsCheckedListBox";
            this.columnsCheckedListBox.Size = new System.Drawing.Size(248, 276);
            this.columnsCheckedListBox.TabIndex = 48;
            // 
            // selectAllLinkLabel
            // 
            this.selectAllLinkLabel.ActiveLinkColor = System.Drawing.Color.DodgerBlue;
            this.selectAllLinkLabel.AutoSize = true;
            this.selectAllLinkLabel.BackColor = System.Drawing.Color.Transparent;
            this.selectAllLinkLabel.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.selectAllLinkLabel.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(124)))), ((int)(((byte)(255)))));
            this.selectAllLinkLabel.Location = new System.Drawing.Point(12, 354);
            this.selectAllLinkLabel.Name = "selectAllLinkLabel";
            this.selectAllLinkLabel.Size = new System.Drawing.Size(29, 12);
            this.selectAllLinkLabel.TabIndex = 51;
            this.selectAllLinkLabel.TabStop = true;
            this.selectAllLinkLabel.Text = "全选";
            this.selectAllLinkLabel.Click += new System.EventHandler(this.selectAllLinkLabel_Click);
            // 
            // selectInvertLinkLabel
            // 
            this.selectInvertLinkLabel.ActiveLinkColor = System.Drawing.Color.DodgerBlue;
            this.selectInvertLinkLabel.AutoSize = true;
            this.selectInvertLinkLabel.BackColor = System.Drawing.Color.Transparent;
            this.selectInvertLinkLabel.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.selectInvertLinkLabel.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(124)))), ((int)(((byte)(255)))));
            this.selectInvertLinkLabel.Location = new System.Drawing.Point(102, 354);
            this.selectInvertLinkLabel.Name = "selectInvertLinkLabel";
            this.selectInvertLinkLabel.Size = new System.Drawing.Size(29, 12);
            this.selectInvertLinkLabel.TabIndex = 52;
            this.selectInvertLinkLabel.TabStop = true;
            this.selectInvertLinkLabel.Text = "反选";
            this.selectInvertLinkLabel.Click += new System.EventHandler(this.selectInvertLinkLabel_Click);
            // 
            // columnDataGridView
            // 
            this.columnDataGridView.AllowUserToAddRows = false;
            this.columnDataGridView.AllowUserToDeleteRows = false;
            this.columnDataGridView.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.columnDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.columnDataGridView.Location = new System.Drawing.Point(293, 62);
            this.columnDataGridView.Name = "columnDataGridView";
            this.columnDataGridView.RowTemplate.Height = 23;
            this.columnDataGridView.Size = new System.Drawing.Size(248, 280);
            this.columnDataGridView.TabIndex = 53;
            this.columnDataGridView.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.columnDataGridView_RowPostPaint);
            // 
            // defaultWidthLinkLabel
            // 
            this.defaultWidthLinkLabel.ActiveLinkColor = System.Drawing.Color.DodgerBlue;
            this.defaultWidthLinkLabel.AutoSize = true;
            this.defaultWidthLinkLabel.BackColor = System.Drawing.Color.Transparent;
            this.defaultWidthLinkLabel.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.defaultWidthLinkLabel.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(124)))), ((int)(((byte)(255)))));
            this.defaultWidthLinkLabel.Location = new System.Drawing.Point(291, 354);
            this.defaultWidthLinkLabel.Name = "defaultWidthLinkLabel";
            this.defaultWidthLinkLabel.Size = new System.Drawing.Size(65, 12);
            this.defaultWidthLinkLabel.TabIndex = 54;
            this.defaultWidthLinkLabel.TabStop = true;
            this.defaultWidthLinkLabel.Text = "恢复默认值";
            this.defaultWidthLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.defaultWidthLinkLabel_LinkClicked);
            // 
            // userColumnToolStrip
            // 
            this.userColumnToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.userColumnToolStrip.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.userColumnToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.previousToolStripButton,
            this.nextToolStripSplitButton,
            this.importToolStripSeparator1,
            this.applyToolStripButton});
            this.userColumnToolStrip.Location = new System.Drawing.Point(0, 0);
            this.userColumnToolStrip.Name = "userColumnToolStrip";
            this.userColumnToolStrip.Size = new System.Drawing.Size(556, 31);
            this.userColumnToolStrip.TabIndex = 59;
            // 
            // previousToolStripButton
            // 
            this.previousToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.previousToolStripButton.Image = ((System.Drawing.Image)(componentResourceManager.GetObject("previousToolStripButton.Image")));
            this.previousToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.previousToolStripButton.Name = "previousToolStripButton";
            this.previousToolStripButton.Size = new System.Drawing.Size(28, 28);
            this.previousToolStripButton.Text = "返回";
            this.previousToolStripButton.Click += new System.EventHandler(this.returnButton_Click);
            // 
            // nextToolStripSplitButton
            // 
            this.nextToolStripSplitButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.nextToolStripSplitButton.Enabled = false;
            this.nextToolStripSplitButton.Image = ((System.Drawing.Image)(componentResourceManager.GetObject("nextToolStripSplitButton.Image")));
            this.nextToolStripSplitButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.nextToolStripSplitButton.Name = "nextToolStripSplitButton";
            this.nextToolStripSplitButton.Size = new System.Drawing.Size(40, 28);
            this.nextToolStripSplitButton.Text = "前进";
            // 
            // importToolStripSeparator1
            // 
            this.importToolStripSeparator1.Name = "importToolStripSeparator1";
            this.importToolStripSeparator1.Size = new System.Drawing.Size(6, 31);
            // 
            // applyToolStripButton
            // 
            this.applyToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.applyToolStripButton.Image = ((System.Drawing.Image)(componentResourceManager.GetObject("applyToolStripButton.Image")));
            this.applyToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.applyToolStripButton.Name = "applyToolStripButton";
            this.applyToolStripButton.Size = new System.Drawing.Size(28, 28);
            this.applyToolStripButton.Text = "数据导入";
            this.applyToolStripButton.Click += new System.EventHandler(this.applyButton_Click);
            // 
            // hideLabel
            // 
            this.hideLabel.AutoSize = true;
            this.hideLabel.Location = new System.Drawing.Point(10, 43);
            this.hideLabel.Name = "hideLabel";
            this.hideLabel.Size = new System.Drawing.Size(89, 12);
            this.hideLabel.TabIndex = 60;
            this.hideLabel.Text = "选择要显示的列";
            // 
            // widthLabel
            // 
            this.widthLabel.AutoSize = true;
            this.widthLabel.Location = new System.Drawing.Point(291, 43);
            this.widthLabel.Name = "widthLabel";
            this.widthLabel.Size = new System.Drawing.Size(53, 12);
            this.widthLabel.TabIndex = 61;
            this.widthLabel.Text = "设置列宽";
            // 
            // UserColumnsSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(556, 375);
            this.Controls.Add(this.widthLabel);
            this.Controls.Add(this.hideLabel);
            this.Controls.Add(this.userColumnToolStrip);
            this.Controls.Add(this.defaultWidthLinkLabel);
            this.Controls.Add(this.columnDataGridView);
            this.Controls.Add(this.selectInvertLinkLabel);
            this.Controls.Add(this.selectAllLinkLabel);
            this.Controls.Add(this.columnsCheckedListBox);
            this.Name = "UserColumnsSettings";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "BaseForm - RAMS";
            ((System.ComponentModel.ISupportInitialize)(this.columnDataGridView)).EndInit();
            this.userColumnToolStrip.ResumeLayout(false);
            this.userColumnToolStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
