/*
 * Turns a spreadsheet into an editable, checked table of user records and shows it in a grid with
 * a navigator bar. ConvertExcelTable reads the file, drops rows whose mapped cells are all empty,
 * and copies each mapped cell into a fixed string schema from CreateColumns. Values that need
 * attention get a ",Red" or ",Green" suffix, which the grid's formatting handler turns into a cell
 * colour. Right-clicking a rule, shift or weekend cell opens a menu whose choice is written back
 * into that cell. ColumnsKeyValue must be set before ConvertExcelTable runs, and GetTableData then
 * returns the bound, edited table.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using LORVIRO.Entity;
using System.Drawing;
using System.Collections;
using LORVIRO.Att;

namespace LORVIRO.UserForms
{
    /// <summary>
    /// Derives from ImportUsersDataBase, which provides titleLabel and titlePictureBox, both used
    /// here without being declared.
    /// </summary>
    public class ImportUsersDataThird : ImportUsersDataBase
    {
        public ImportUsersDataThird()
        {
            // Must come first, since it creates the navigator and buttons that the following lines
            // move and relabel.
            InitializeComponent();
            // Places the navigator directly under the grid: the grid starts at y 50 and is 275
            // high, so its bottom edge is at 325.
            importDataNavigator.Location = new Point(0, 325);
            // The designer's fixed captions are overwritten with resource labels, so the text
            // shown comes from Res.Labels.
            bindingNavigatorAddNewItem.Text = Res.Labels.Add;
            bindingNavigatorDeleteItem.Text = Res.Labels.Delete;
            bindingNavigatorMoveFirstItem.Text = Res.Labels.MoveFirst;
            bindingNavigatorMoveLastItem.Text = Res.Labels.MoveLast;
            bindingNavigatorMoveNextItem.Text = Res.Labels.MoveNext;
            bindingNavigatorMovePreviousItem.Text = Res.Labels.MovePrevious;
            bindingNavigatorCountItem.Text = Res.Labels.bindingNavigatorCountItem;
            bindingNavigatorPositionItem.Text = Res.Labels.bindingNavigatorPositionItem;
            titleLabel.Text = Res.Labels.ImportTitleThree;
            bindingNavigatorPositionItem.ToolTipText = Res.Labels.CurrentPage;
        }

        /// <summary>
        /// Key is the target column name and value is the spreadsheet header it maps to. A null or
        /// empty value means the column is not mapped. Every key must name a column made in
        /// CreateColumns, or the indexer on newRow throws.
        /// </summary>
        public SortedList ColumnsKeyValue;

        /// <summary>
        /// Backing field for TableColumName. It stays null until the property is first read.
        /// </summary>
        private SortedList tableColumName = null;
        public SortedList TableColumName
        {
            get
            {
                // Built lazily on first access. Maps field name to the case number used by the
                // switch statements in ConvertExcelTable and importDataGridView_CellMouseClick.
                if (tableColumName == null)
                {
                    // SortedList orders the keys by string comparison, so a key's sorted position
                    // differs from the number stored for it. Both lookups read the stored number
                    // through GetByIndex(IndexOfKey), not the position.
                    tableColumName = new SortedList();
                    tableColumName.Add("PIN", 0);
                    tableColumName.Add("DIN", 1);
                    tableColumName.Add("AttRule", 2);
                    tableColumName.Add("DefaultAttTypeValue", 3);
                    tableColumName.Add("DefaultWeekend", 4);
                    tableColumName.Add("Dept", 5);
                }
                return tableColumName;
            }
        }
        /// <summary>
        /// Created once with the form and reused. Each ConvertExcelTable call replaces its
        /// DataSource, and GetTableData reads that DataSource back.
        /// </summary>
        private BindingSource excelBinding=new BindingSource();
        /// <summary>
        /// Reads the spreadsheet, drops blank rows, copies mapped columns into a new table with
        /// marking, and binds the result to the grid and navigator.
        /// </summary>
        public void ConvertExcelTable(string excelFilename)
        {
            // The cells of this table are later read by the header names held in ColumnsKeyValue's
            // values. Each mapped value must therefore be a column here, or the DataRow indexer
            // throws.
            DataTable excelTable = Utils.GetExcelTable(excelFilename);
            // A new table is built on each call, and all columns are added before any row is
            // created.
            DataTable dataTable = new DataTable("ExcelDataTable");
            CreateColumns(dataTable);
            this.importDataGridView.CellFormatting += new DataGridViewCellFormattingEventHandler(importDataGridView_CellFormatting);

            // Rows are walked from last to first so that removing a row never shifts the index of
            // a row still to be visited.
            for (int i = excelTable.Rows.Count; i >= 1; --i)
            {
                // Example: if a row's mapped cells read "", "" and "1001", right stays empty for
                // the first two, becomes "1001" on the third, and the row is kept.
                string right = string.Empty;
                // A row is kept as soon as any mapped cell is non-empty, so the loop stops at the
                // first one. A row with every mapped cell empty, or with no column mapped at all,
                // is removed.
                for (int j = 0; j < this.ColumnsKeyValue.Count; j++)
                {
                    string value = ColumnsKeyValue.GetByIndex(j) as string;
                    if (string.IsNullOrEmpty(value))
                    {
                        continue;
                    }
                    // i runs from Count down to 1, so i - 1 is the zero-based row index. For 3
                    // rows it visits 2, 1 and then 0.
                    right += excelTable.Rows[i - 1][value].ToString();
                    if (right != string.Empty)
                    {
                        break;
                    }
                }
                // Rows.Remove takes the row out of the collection at once, so the foreach below
                // never sees it.
                if (right == string.Empty)
                    excelTable.Rows.Remove(excelTable.Rows[i - 1]);
            }

            // Every row left after the filter becomes one candidate row in dataTable.
            foreach (DataRow row in excelTable.Rows)
            {
                // NewRow starts with DBNull in every column, and an unmapped column keeps that
                // DBNull. An unmapped Username, PIN, DIN or Sex column therefore makes every
                // Rows.Add fail.
                DataRow newRow = dataTable.NewRow();
                for (int i=0;i<ColumnsKeyValue.Count;i++)
                {
                    string value = ColumnsKeyValue.GetByIndex(i) as string;
                    if (string.IsNullOrEmpty(value))
                    {
                        continue;
                    }
                    bool breakLoop = false;
                    // The spreadsheet cell is read by its mapped header name.
                    string f = row[value].ToString();
                    string shiftValue = string.Empty;
                    // The key does two jobs here: it selects the switch case and it names the
                    // dataTable column that gets written.
                    string keyName = ColumnsKeyValue.GetKey(i).ToString();
                    // Keys not listed in TableColumName, such as Username or Phone, skip all
                    // checks and are copied as read.
                    if (TableColumName.ContainsKey(keyName))
                    {
                        // IndexOfKey gives the key's sorted position, and GetByIndex returns the
                        // number stored for it. For example "DIN" yields 1. The case numbers in
                        // the switch statements must match the values added in TableColumName.
                        int colIndex = (int)TableColumName.GetByIndex(TableColumName.IndexOfKey(keyName));
                        switch (colIndex)
                        {
                            case 0: // PIN
                                // An empty PIN stops filling this row, so PIN stays DBNull and
                                // Rows.Add rejects the whole row. Fields already copied are lost
                                // with it.
                                if (f == string.Empty)
                                {
                                    breakLoop = true;
                                }
                                else
                                {
                                    User u = User.GetUserByPIN(f);
                                    // The ",Red" or ",Green" suffix is stored in the cell value
                                    // itself. The value returned by GetTableData still carries it;
                                    // only the grid display strips it.
                                    if (u != null)
                                        f += ",Red";
                                }
                                break;
                            case 1: // DIN
                                // Convert.ToUInt64 throws on empty or non-numeric text. The
                                // exception is swallowed and the value is kept unmarked.
                                try
                                {
                                    // Text such as "0042" is parsed as 42 for the lookup, while
                                    // the cell keeps the typed "0042". A negative number or one
                                    // above 18446744073709551615 throws OverflowException, which
                                    // is caught the same way.
                                    User u = User.GetUserByDIN(Convert.ToUInt64(f));
                                    if (u != null)
                                        f += ",Red";
                                }
                                catch (Exception) { }
                                break;
                            case 2: // AttRule
                                // The default rule's Name is read without a null check. A null
                                // default would throw out of ConvertExcelTable, since this switch
                                // is outside the try block.
                                AttRuleList rl = AttRuleList.GetRuleListByName(f);
                                // An unknown rule name is replaced by the default rule's name and
                                // flagged green.
                                if (rl == null)
                                    f = AttRuleList.GetDefaultRuleList().Name + ",Green";
                                break;
                            case 3: // DefaultAttTypeValue
                                if (f != string.Empty)
                                {
                                    shiftValue = Att.Utils.GetShiftValue(f, false);
                                    // GetShiftValue may rewrite the text. Only when the result
                                    // differs is it stored, flagged green. An empty cell is left
                                    // empty.
                                    if (shiftValue!=f)
                                        f = shiftValue+",Green";
                                }
                                break;
                            case 4: // DefaultWeekend
                                Weekend weekend = Weekend.GetWeekendByName(f);
                                if (weekend == null)
                                {
                                    // As with the rule default, a null default weekend would throw
                                    // here and end the whole conversion.
                                    weekend = Weekend.GetDefaultWeekend();
                                    // An unknown weekend is replaced by the default weekend's name
                                    // and flagged green.
                                    f = weekend.Name + ",Green";
                                }
                                break;
                            case 5: // Dept
                                Entity.Dept dept = Entity.Dept.GetDeptByName(f);
                                // An unknown department keeps its typed name. It is only flagged
                                // green, not replaced.
                                if (dept == null)
                                    f = f + ",Green";
                                break;
                        }
                    }
                    // The row loop is left here rather than inside the switch, because a break
                    // inside the switch only ends the case.
                    if (breakLoop)
                        break;
                    // The possibly suffixed text is what gets stored. A PIN "1001" held by a
                    // stored user is kept as "1001,Red", and the uniqueness check on PIN compares
                    // these stored strings.
                    newRow[ColumnsKeyValue.GetKey(i) as string] = f;
                }
                try
                {
                    // Rows.Add enforces the rules set in CreateColumns. A repeated PIN or DIN
                    // within the file, or no value for Username, PIN, DIN or Sex, raises an
                    // exception. That row is logged and dropped, and the import continues with the
                    // next one.
                    dataTable.Rows.Add(newRow);
                }
                catch (Exception ex)
                {
                    // Failures are only logged, so the grid shows fewer rows than the spreadsheet
                    // had when rows are rejected.
                    Utils.WriteLog(ex.Message + Environment.NewLine + ex.StackTrace);
                }
            }
            // The grid and the navigator share one BindingSource, so the navigator's position and
            // count follow the grid.
            excelBinding.DataSource = dataTable;
            // The grid is bound only after the table is complete, and its generated columns take
            // the DataTable column names as their Name. CellMouseClick relies on that to recognise
            // AttRule, DefaultAttTypeValue and DefaultWeekend.
            importDataGridView.DataSource = this.excelBinding;
            importDataNavigator.BindingSource = excelBinding;
        }

        /// <summary>
        /// Only the displayed e.Value is changed here. The bound DataTable keeps the suffixed text.
        /// </summary>
        private void importDataGridView_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Any value containing a comma is treated as marked. Only the text before the first
            // comma is shown, and any second part other than "Red" paints the cell green. For
            // example "Sales,Green" shows "Sales" on green.
            if (e.Value != null && e.Value.ToString().Contains(","))
            {
                // Contains(",") guarantees at least two parts, so values[1] exists. For example,
                // "A,B,C" shows "A", and because "B" is not "Red" the cell turns green.
                string[] values = e.Value.ToString().Split(new Char[] { ',' });
                string showValue = values[0];
                string setColor = values[1];
                e.Value = showValue;
                if (setColor == "Red")
                {
                    e.CellStyle.BackColor = Color.Red;
                }
                else
                    e.CellStyle.BackColor = Color.Green;
            }
        }

        private void importDataGridView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
        }
        /// <summary>
        /// Column names here are the keys that ColumnsKeyValue and TableColumName refer to. PIN and
        /// DIN are unique; Username, PIN, DIN and Sex refuse DBNull.
        /// </summary>
        private void CreateColumns(DataTable table)
        {
            // Columns appear in the grid in the order they are added here, so Dept comes first.
            // Every column is a string, so marked values such as "1001,Red" fit in any of them.
            DataColumn deptColumn = new DataColumn();
            deptColumn.Caption = Res.Labels.Dept;
            deptColumn.DataType = typeof(string);
            deptColumn.ColumnName = "Dept";
            table.Columns.Add(deptColumn);

            DataColumn usernameColumn = new DataColumn();
            usernameColumn.Caption = Res.Labels.Username;
            usernameColumn.DataType = typeof(string);
            usernameColumn.ColumnName = "Username";
            usernameColumn.AllowDBNull = false;
            table.Columns.Add(usernameColumn);

            DataColumn pinColumn = new DataColumn();
            pinColumn.Caption = Res.Labels.PIN;
            pinColumn.DataType = typeof(string);
            pinColumn.ColumnName = "PIN";
            pinColumn.Unique = true;
            pinColumn.AllowDBNull = false;
            table.Columns.Add(pinColumn);

            DataColumn dinColumn = new DataColumn();
            dinColumn.Caption = Res.Labels.DIN;
            dinColumn.DataType = typeof(string);
            dinColumn.AllowDBNull = false;
            dinColumn.ColumnName = "DIN";
            dinColumn.Unique = true;
            table.Columns.Add(dinColumn);
            // CardNumber is added under a default name and renamed afterwards. The table follows
            // the rename, so "CardNumber" resolves once this method returns; DefaultAttTypeValue
            // below works the same way.
            DataColumn cardnumColumn = new DataColumn();
            cardnumColumn.Caption = Res.Labels.CardNumber;
            cardnumColumn.DataType = typeof(string);
            table.Columns.Add(cardnumColumn);
            cardnumColumn.ColumnName = "CardNumber";
            DataColumn attruleColumn = new DataColumn();
            attruleColumn.Caption = Res.Labels.AttRule;
            attruleColumn.ColumnName = "AttRule";
            attruleColumn.DataType = typeof(string);
            table.Columns.Add(attruleColumn);

            DataColumn defaultAttTypeValueColumn = new DataColumn();
            defaultAttTypeValueColumn.Caption = Res.Labels.DefaultAttTypeValue;
            defaultAttTypeValueColumn.DataType = typeof(string);
            table.Columns.Add(defaultAttTypeValueColumn);
            defaultAttTypeValueColumn.ColumnName = "DefaultAttTypeValue";

            DataColumn defaultWeekendColumn = new DataColumn();
            defaultWeekendColumn.Caption = Res.Labels.DefaultWeekend;
            defaultWeekendColumn.DataType = typeof(string);
            defaultWeekendColumn.ColumnName = "DefaultWeekend";
            table.Columns.Add(defaultWeekendColumn);

            DataColumn sexColumn = new DataColumn();
            sexColumn.Caption = LORVIRO.Res.Labels.Sex;
            sexColumn.DataType = typeof(string);
            sexColumn.ColumnName = "Sex";
            sexColumn.AllowDBNull = false;
            table.Columns.Add(sexColumn);

            DataColumn registerdateColumn = new DataColumn();
            registerdateColumn.Caption = Res.Labels.Dept;
            registerdateColumn.DataType = typeof(string);
            registerdateColumn.ColumnName = "RegisterDate";
            table.Columns.Add(registerdateColumn);

            DataColumn titleColumn = new DataColumn();
            titleColumn.Caption = Res.Labels.Title;
            titleColumn.DataType = typeof(string);
            titleColumn.ColumnName = "Title";
            table.Columns.Add(titleColumn);

            DataColumn birthdayColumn = new DataColumn();
            birthdayColumn.Caption = Res.Labels.Birthday;
            birthdayColumn.DataType = typeof(string);
            birthdayColumn.ColumnName = "Birthday";
            table.Columns.Add(birthdayColumn);

            DataColumn iDNumberColumn = new DataColumn();
            iDNumberColumn.Caption = Res.Labels.IDNumber;
            iDNumberColumn.DataType = typeof(string);
            iDNumberColumn.ColumnName = "IDNumber";
            table.Columns.Add(iDNumberColumn);

            DataColumn phoneColumn = new DataColumn();
            phoneColumn.ColumnName = "Phone";
            phoneColumn.Caption = Res.Labels.Phone;
            phoneColumn.DataType = typeof(string);
            table.Columns.Add(phoneColumn);

            DataColumn EmailColumn = new DataColumn();
            EmailColumn.Caption = "Email";
            EmailColumn.DataType = typeof(string);
            EmailColumn.ColumnName = "Email";
            table.Columns.Add(EmailColumn);

            DataColumn addressColumn = new DataColumn();
            addressColumn.Caption = Res.Labels.HomeAddress;
            addressColumn.ColumnName = "Address";
            addressColumn.DataType = typeof(string);
            table.Columns.Add(addressColumn);
        }

        /// <summary>
        /// Fills the segment, shift and shift-group submenus from the static Segment.Segments,
        /// Shift.Shifts and ShiftGroup.ShiftGroups lists. Their clicks all go to
        /// ToolStripMenuItem_DropDownItemClicked, and the strip passed in is returned.
        /// </summary>
        public System.Windows.Forms.ContextMenuStrip InitContextMenuStrip(System.Windows.Forms.ContextMenuStrip contextMenuStrip)
        {
            // The shift menus are built only while the segment submenu is empty. If
            // Segment.Segments is null, that submenu stays empty and this block runs again on each
            // open.
            if (segmentToolStripMenuItem.DropDownItems.Count == 0)
            {
                if (Segment.Segments != null)
                {
                    segmentToolStripMenuItem.DropDownItems.Clear();
                    //设置事件
                    segmentToolStripMenuItem.DropDownItemClicked += new ToolStripItemClickedEventHandler(ToolStripMenuItem_DropDownItemClicked);
                    // Each item's label is "Name:ID". For example "Day:3" is written back as
                    // "Day".
                    for (int i = 0; i < Segment.Segments.Count; i++)
                    {
                        ToolStripMenuItem toolStripMenuItem = new ToolStripMenuItem();
                        toolStripMenuItem.Text = Segment.Segments[i].Name + ":" + Segment.Segments[i].ID;
                        // Tag holds the ID, but the click handler reads only Text.
                        toolStripMenuItem.Tag = Segment.Segments[i].ID;
                        segmentToolStripMenuItem.DropDownItems.Add(toolStripMenuItem);
                    }
                }
                // The outer check looks only at the segment submenu. When segments are missing,
                // the shift and group submenus are cleared and filled again on every open.
                if (Shift.Shifts != null)
                {
                    //设置事件
                    shiftToolStripMenuItem.DropDownItemClicked += new ToolStripItemClickedEventHandler(ToolStripMenuItem_DropDownItemClicked);
                    shiftToolStripMenuItem.DropDownItems.Clear();
                    for (int i = 0; i < Shift.Shifts.Count; i++)
                    {
                        ToolStripMenuItem toolStripMenuItem = new ToolStripMenuItem();
                        toolStripMenuItem.Text = Shift.Shifts[i].Name + ":" + Shift.Shifts[i].ID;
                        toolStripMenuItem.Tag = Shift.Shifts[i].ID;
                        shiftToolStripMenuItem.DropDownItems.Add(toolStripMenuItem);
                    }
                }
                if (ShiftGroup.ShiftGroups != null)
                {
                    //设置事件
                    groupToolStripMenuItem.DropDownItemClicked += new ToolStripItemClickedEventHandler(ToolStripMenuItem_DropDownItemClicked);
                    groupToolStripMenuItem.DropDownItems.Clear();
                    for (int i = 0; i < ShiftGroup.ShiftGroups.Count; i++)
                    {
                        ToolStripMenuItem toolStripMenuItem = new ToolStripMenuItem();
                        toolStripMenuItem.Text = ShiftGroup.ShiftGroups[i].Name + ":" + ShiftGroup.ShiftGroups[i].ID;
                        toolStripMenuItem.Tag = ShiftGroup.ShiftGroups[i].ID;
                        groupToolStripMenuItem.DropDownItems.Add(toolStripMenuItem);
                    }
                }
            }
            return contextMenuStrip;
        }

        /// <summary>
        /// Handles clicks from all five menus: the three shift submenus, the rule menu and the
        /// weekend menu.
        /// </summary>
        void ToolStripMenuItem_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Shift menu items are labelled "Name:ID", so only the part before the first colon is
            // written. Rule and weekend items have no colon and are written whole. CurrentCell is
            // whatever cell was last right-clicked.
            this.CurrentCell.Value = e.ClickedItem.Text.Split(new char[] { ':' })[0];
        }
        /// <summary>
        /// Set on each right-click of a data cell. It is null until the first such click, and a
        /// menu choice goes to the cell stored here.
        /// </summary>
        private DataGridViewCell CurrentCell;
        /// <summary>
        /// Lists every rule in AttRuleList.RuleLists by name, so a pick writes the rule's name into
        /// the cell.
        /// </summary>
        public System.Windows.Forms.ContextMenuStrip InitAttRuleContextMenuStrip(System.Windows.Forms.ContextMenuStrip contextMenuStrip)
        {
            // The menu is filled once, on first use. Later calls return it unchanged.
            if (contextMenuStrip.Items.Count == 0)
            {
                // When RuleLists is empty the strip stays empty, so the count check passes and the
                // loop runs again on the next call.
                foreach (AttRuleList rl in AttRuleList.RuleLists)
                {
                    contextMenuStrip.ItemClicked += new ToolStripItemClickedEventHandler(ToolStripMenuItem_DropDownItemClicked);
                    ToolStripMenuItem m = new ToolStripMenuItem();
                    m.Text = rl.Name;
                    contextMenuStrip.Items.Add(m);
                }
            }
            return contextMenuStrip;
        }
        /// <summary>
        /// Same pattern as InitAttRuleContextMenuStrip, but filled from Weekend.Weekends. It stays
        /// empty and is retried when that list has no items.
        /// </summary>
        public ContextMenuStrip InitWeekendContextMenuStrip(ContextMenuStrip contextMenuStrip)
        {
            if (contextMenuStrip.Items.Count== 0)
            {
                foreach (Weekend weekend in Weekend.Weekends)
                {
                    contextMenuStrip.ItemClicked += new ToolStripItemClickedEventHandler(ToolStripMenuItem_DropDownItemClicked);
                    ToolStripMenuItem m = new ToolStripMenuItem();
                    m.Text = weekend.Name;
                    contextMenuStrip.Items.Add(m);
                }
            }
            return contextMenuStrip;
        }

        /// <summary>
        /// Remembers the clicked cell and, for the three columns that have pickers, opens the
        /// matching menu 10 pixels to the right of and below the pointer.
        /// </summary>
        private void importDataGridView_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Negative indices are the header row and the row-header column, which carry no data
            // cell.
            if (e.Button == System.Windows.Forms.MouseButtons.Right && e.RowIndex >= 0 && e.ColumnIndex >= 0)
            {
                // Stored before any menu opens, because the click handler runs later and needs to
                // know which cell to write.
                CurrentCell = this.importDataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex];
                // This is the generated column's Name, which equals the DataTable column name set
                // in CreateColumns.
                string keyName = importDataGridView.Columns[e.ColumnIndex].Name;       //当前栏
                if (string.IsNullOrEmpty(keyName))
                    return;
                object keySelectedStr = this.importDataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
                if (this.TableColumName.ContainsKey(keyName))
                {
                    // Cases 0, 1 and 5 (PIN, DIN, Dept) have no picker and fall through the switch
                    // without showing a menu.
                    int colIndex = (int)TableColumName.GetByIndex(TableColumName.IndexOfKey(keyName));
                    switch (colIndex)
                    {
                        case 2: // AttRule
                            defaultAttRuleContextMenuStrip = this.InitAttRuleContextMenuStrip(defaultAttRuleContextMenuStrip);
                            // Cursor.Position is in screen coordinates, which is also what
                            // Show(int, int) takes.
                            defaultAttRuleContextMenuStrip.Show(Cursor.Position.X + 10, Cursor.Position.Y + 10);
                            break;
                        case 3: // DefaultAttTypeValue
                            attShiftContextMenuStrip = this.InitContextMenuStrip(attShiftContextMenuStrip);
                            attShiftContextMenuStrip.Show(Cursor.Position.X + 10, Cursor.Position.Y + 10);
                            break;
                        case 4: // DefaultWeekend
                            defaultWeekendContextMenuStrip = this.InitWeekendContextMenuStrip(defaultWeekendContextMenuStrip);
                            defaultWeekendContextMenuStrip.Show(Cursor.Position.X + 10, Cursor.Position.Y + 10);
                            break;
                    }
                }
                // ContextMenuStrip.Show does not wait for a choice, so this line runs before any
                // item is picked and puts back the value read above. The chosen text is written
                // later through CurrentCell by ToolStripMenuItem_DropDownItemClicked.
                this.importDataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = keySelectedStr;//绑定到单元格                
            }
        }

        private System.Windows.Forms.DataGridView importDataGridView;
        private System.Windows.Forms.BindingNavigator importDataNavigator;
        private System.Windows.Forms.ToolStripButton bindingNavigatorAddNewItem;
        private System.Windows.Forms.ToolStripLabel bindingNavigatorCountItem;
        private System.Windows.Forms.ToolStripButton bindingNavigatorDeleteItem;
        private System.Windows.Forms.ToolStripButton bindingNavigatorMoveFirstItem;
        private System.Windows.Forms.ToolStripButton bindingNavigatorMovePreviousItem;
        private System.Windows.Forms.ToolStripSeparator bindingNavigatorSeparator;
        private System.Windows.Forms.ToolStripTextBox bindingNavigatorPositionItem;
        private System.Windows.Forms.ToolStripSeparator bindingNavigatorSeparator1;
        private System.Windows.Forms.ToolStripButton bindingNavigatorMoveNextItem;
        private System.Windows.Forms.ToolStripButton bindingNavigatorMoveLastItem;
        private System.Windows.Forms.ToolStripSeparator bindingNavigatorSeparator2;
        public System.Windows.Forms.ContextMenuStrip attShiftContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem segmentToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem shiftToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem groupToolStripMenuItem;
        private System.Windows.Forms.ImageList shiftImageList;
        /// <summary>
        /// Both strips start with no items. The Init methods fill them on the first right-click in
        /// their column.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip defaultAttRuleContextMenuStrip;
        private System.Windows.Forms.ContextMenuStrip defaultWeekendContextMenuStrip;
        
        /// <summary>
        /// The grid edits this same table, so values typed into cells or chosen from the menus are
        /// included, and they still carry any suffix.
        /// </summary>
        public DataTable GetTableData()
        {
            // Returns null until ConvertExcelTable has bound a table.
            return excelBinding.DataSource as DataTable;
        }

        //显示datagridview 的行号
        private void attStatisticsDataGridView_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            // sender is cast back to the grid. RowPostPaint is wired only to importDataGridView in
            // InitializeComponent.
            DataGridView dgv = sender as DataGridView;
            //use a Rectangle to draw the row number and set the bound of rectangle
            Rectangle rectangle = new Rectangle(e.RowBounds.Location.X, e.RowBounds.Location.Y, dgv.RowHeadersWidth - 4, e.RowBounds.Height);
            // RowIndex is zero-based, so 1 is added for display. The 4-pixel reduction keeps the
            // number off the header's right edge.
            TextRenderer.DrawText(e.Graphics, (e.RowIndex + 1).ToString(), dgv.RowHeadersDefaultCellStyle.Font, rectangle, dgv.RowHeadersDefaultCellStyle.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Right);
        }

        //数据错误时发生
        private void importDataGridView_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Handling DataError replaces the grid's default error dialog with this message box.
            Utils.ShowMessage(e.Exception.Message, MessageBoxIcon.Error);
        }

        private void importDataNavigator_RefreshItems(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The navigator, the three context menus and the image list are created with this
        /// container, so disposing it disposes them.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // components is set in InitializeComponent, which the constructor calls. Child
            // controls such as the grid are disposed by base.Dispose through the Controls
            // collection.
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImportUsersDataThird));
            this.importDataGridView = new System.Windows.Forms.DataGridView();
            this.importDataNavigator = new System.Windows.Forms.BindingNavigator(this.components);
            this.bindingNavigatorAddNewItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorCountItem = new System.Windows.Forms.ToolStripLabel();
            this.bindingNavigatorDeleteItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorMoveFirstItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorMovePreviousItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.bindingNavigatorPositionItem = new System.Windows.Forms.ToolStripTextBox();
            this.bindingNavigatorSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.bindingNavigatorMoveNextItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorMoveLastItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.attShiftContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.shiftImageList = new System.Windows.Forms.ImageList(this.components);
            this.segmentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.shiftToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.groupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.defaultAttRuleContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.defaultWeekendContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.titlePictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.importDataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.importDataNavigator)).BeginInit();
            this.importDataNavigator.SuspendLayout();
            this.attShiftContextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // titleLabel
            // 
            this.titleLabel.Size = new System.Drawing.Size(88, 16);
            this.titleLabel.Text = "3.数据核对";
            // 
            // importDataGridView
            // 
            this.importDataGridView.BackgroundColor = System.Drawing.Color.White;
            this.importDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.importDataGridView.Location = new System.Drawing.Point(0, 50);
            this.importDataGridView.Margin = new System.Windows.Forms.Padding(0);
            this.importDataGridView.Name = "importDataGridView";
            this.importDataGridView.RowTemplate.Height = 23;
            this.importDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.importDataGridView.Size = new System.Drawing.Size(610, 275);
            this.importDataGridView.TabIndex = 36;
            this.importDataGridView.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.importDataGridView_CellMouseClick);
            this.importDataGridView.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.attStatisticsDataGridView_RowPostPaint);
            this.importDataGridView.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.importDataGridView_DataError);
            // 
            // importDataNavigator
            // 
            this.importDataNavigator.AddNewItem = this.bindingNavigatorAddNewItem;
            this.importDataNavigator.CountItem = this.bindingNavigatorCountItem;
            this.importDataNavigator.DeleteItem = this.bindingNavigatorDeleteItem;
            this.importDataNavigator.Dock = System.Windows.Forms.DockStyle.None;
            this.importDataNavigator.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.importDataNavigator.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bindingNavigatorMoveFirstItem,
            this.bindingNavigatorMovePreviousItem,
            this.bindingNavigatorSeparator,
            this.bindingNavigatorPositionItem,
            this.bindingNavigatorCountItem,
            this.bindingNavigatorSeparator1,
            this.bindingNavigatorMoveNextItem,
            this.bindingNavigatorMoveLastItem,
            this.bindingNavigatorSeparator2,
            this.bindingNavigatorAddNewItem,
            this.bindingNavigatorDeleteItem});
            this.importDataNavigator.Location = new System.Drawing.Point(0, 325);
            this.importDataNavigator.MoveFirstItem = this.bindingNavigatorMoveFirstItem;
            this.importDataNavigator.MoveLastItem = this.bindingNavigatorMoveLastItem;
            this.importDataNavigator.MoveNextItem = this.bindingNavigatorMoveNextItem;
            this.importDataNavigator.MovePreviousItem = this.bindingNavigatorMovePreviousItem;
            this.importDataNavigator.Name = "importDataNavigator";
            this.importDataNavigator.PositionItem = this.bindingNavigatorPositionItem;
            this.importDataNavigator.Size = new System.Drawing.Size(246, 25);
            this.importDataNavigator.TabIndex = 37;
            this.importDataNavigator.Text = "bindingNavigator1";
            this.importDataNavigator.RefreshItems += new System.EventHandler(this.importDataNavigator_RefreshItems);
            // 
            // bindingNavigatorAddNewItem
            // 
            this.bindingNavigatorAddNewItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorAddNewItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorAddNewItem.Image")));
            this.bindingNavigatorAddNewItem.Name = "bindingNavigatorAddNewItem";
            this.bindingNavigatorAddNewItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorAddNewItem.Size = new System.Drawing.Size(23, 22);
            this.bindingNavigatorAddNewItem.Text = "新添";
            // 
            // bindingNavigatorCountItem
            // 
            this.bindingNavigatorCountItem.Name = "bindingNavigatorCountItem";
            this.bindingNavigatorCountItem.Size = new System.Drawing.Size(35, 22);
            this.bindingNavigatorCountItem.Text = "/ {0}";
            this.bindingNavigatorCountItem.ToolTipText = "总项数";
            // 
            // bindingNavigatorDeleteItem
            // 
            this.bindingNavigatorDeleteItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorDeleteItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorDeleteItem.Image")));
            this.bindingNavigatorDeleteItem.Name = "bindingNavigatorDeleteItem";
            this.bindingNavigatorDeleteItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorDeleteItem.Size = new System.Drawing.Size(23, 22);
            this.bindingNavigatorDeleteItem.Text = "删除";
            // 
            // bindingNavigatorMoveFirstItem
            // 
            this.bindingNavigatorMoveFirstItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMoveFirstItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorMoveFirstItem.Image")));
            this.bindingNavigatorMoveFirstItem.Name = "bindingNavigatorMoveFirstItem";
            this.bindingNavigatorMoveFirstItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMoveFirstItem.Size = new System.Drawing.Size(23, 22);
            this.bindingNavigatorMoveFirstItem.Text = "移到第一条记录";
            // 
            // bindingNavigatorMovePreviousItem
            // 
            this.bindingNavigatorMovePreviousItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMovePreviousItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorMovePreviousItem.Image")));
            this.bindingNavigatorMovePreviousItem.Name = "bindingNavigatorMovePreviousItem";
            this.bindingNavigatorMovePreviousItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMovePreviousItem.Size = new System.Drawing.Size(23, 22);
            this.bindingNavigatorMovePreviousItem.Text = "移到上一条记录";
            // 
            // bindingNavigatorSeparator
            // 
            this.bindingNavigatorSeparator.Name = "bindingNavigatorSeparator";
            this.bindingNavigatorSeparator.Size = new System.Drawing.Size(6, 25);
            // 
            // bindingNavigatorPositionItem
            // 
            this.bindingNavigatorPositionItem.AccessibleName = "位置";
            this.bindingNavigatorPositionItem.AutoSize = false;
            this.bindingNavigatorPositionItem.Name = "bindingNavigatorPositionItem";
            this.bindingNavigatorPositionItem.Size = new System.Drawing.Size(50, 23);
            this.bindingNavigatorPositionItem.Text = "0";
            this.bindingNavigatorPositionItem.ToolTipText = "当前位置";
            // 
            // bindingNavigatorSeparator1
            // 
            this.bindingNavigatorSeparator1.Name = "bindingNavigatorSeparator1";
            this.bindingNavigatorSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // bindingNavigatorMoveNextItem
            // 
            this.bindingNavigatorMoveNextItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMoveNextItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorMoveNextItem.Image")));
            this.bindingNavigatorMoveNextItem.Name = "bindingNavigatorMoveNextItem";
            this.bindingNavigatorMoveNextItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMoveNextItem.Size = new System.Drawing.Size(23, 22);
            this.bindingNavigatorMoveNextItem.Text = "移到下一条记录";
            // 
            // bindingNavigatorMoveLastItem
            // 
            this.bindingNavigatorMoveLastItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMoveLastItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorMoveLastItem.Image")));
            this.bindingNavigatorMoveLastItem.Name = "bindingNavigatorMoveLastItem";
            this.bindingNavigatorMoveLastItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMoveLastItem.Size = new System.Drawing.Size(23, 22);
            this.bindingNavigatorMoveLastItem.Text = "移到最后一条记录";
            // 
            // bindingNavigatorSeparator2
            // 
            this.bindingNavigatorSeparator2.Name = "bindingNavigatorSeparator2";
            this.bindingNavigatorSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // attShiftContextMenuStrip
            // 
            this.attShiftContextMenuStrip.ImageList = this.shiftImageList;
            this.attShiftContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.segmentToolStripMenuItem,
            this.shiftToolStripMenuItem,
            this.groupToolStripMenuItem});
            this.attShiftContextMenuStrip.Name = "attShiftContextMenuStrip";
            this.attShiftContextMenuStrip.Size = new System.Drawing.Size(149, 70);
            // 
            // shiftImageList
            // 
            this.shiftImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("shiftImageList.ImageStream")));
            this.shiftImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.shiftImageList.Images.SetKeyName(0, "Default");
            this.shiftImageList.Images.SetKeyName(1, "Segment");
            this.shiftImageList.Images.SetKeyName(2, "Shift");
            this.shiftImageList.Images.SetKeyName(3, "ShiftGroup");
            this.shiftImageList.Images.SetKeyName(4, "Clear");
            this.shiftImageList.Images.SetKeyName(5, "Rest");
            this.shiftImageList.Images.SetKeyName(6, "Add");
            // 
            // segmentToolStripMenuItem
            // 
            this.segmentToolStripMenuItem.ImageIndex = 1;
            this.segmentToolStripMenuItem.Name = "segmentToolStripMenuItem";
            this.segmentToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.segmentToolStripMenuItem.Text = global::LORVIRO.Res.Labels.AttSegment+"(&T)";
            // 
            // shiftToolStripMenuItem
            // 
            this.shiftToolStripMenuItem.ImageIndex = 2;
            this.shiftToolStripMenuItem.Name = "shiftToolStripMenuItem";
            this.shiftToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.shiftToolStripMenuItem.Text = global::LORVIRO.Res.Labels.AttShift + "(&S)";
            // 
            // groupToolStripMenuItem
            // 
            this.groupToolStripMenuItem.ImageIndex = 3;
            this.groupToolStripMenuItem.Name = "groupToolStripMenuItem";
            this.groupToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.groupToolStripMenuItem.Text = global::LORVIRO.Res.Labels.AttShiftGroup + "(&G)";
            // 
            // defaultAttRuleContextMenuStrip
            // 
            this.defaultAttRuleContextMenuStrip.Name = "defaultAttRuleContextMenuStrip";
            this.defaultAttRuleContextMenuStrip.Size = new System.Drawing.Size(61, 4);
            // 
            // defaultWeekendContextMenuStrip
            // 
            this.defaultWeekendContextMenuStrip.Name = "defaultWeekendContextMenuStrip";
            this.defaultWeekendContextMenuStrip.Size = new System.Drawing.Size(61, 4);
            // 
            // ImportUsersDataThird
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.Controls.Add(this.importDataGridView);
            this.Controls.Add(this.importDataNavigator);
            this.Name = "ImportUsersDataThird";
            this.Controls.SetChildIndex(this.importDataNavigator, 0);
            this.Controls.SetChildIndex(this.importDataGridView, 0);
            ((System.ComponentModel.ISupportInitialize)(this.titlePictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.importDataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.importDataNavigator)).EndInit();
            this.importDataNavigator.ResumeLayout(false);
            this.importDataNavigator.PerformLayout();
            this.attShiftContextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
