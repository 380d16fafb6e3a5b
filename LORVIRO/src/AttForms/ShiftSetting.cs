/*
 * Lets the user build a scheduling pattern by picking one shift entry from a checklist and
 * clicking day cells in a grid, then turns the marked days into Reports.SchedulingMode entries.
 * The tree on the left chooses which kinds of entries InitShiftCheckedListBox lists. The show-mode
 * combo picks a 7-day week, a 31-day month or a span of 0 to 35 days, and InitDataGridView lays
 * the grid out to match. Each marked cell keeps its display text in Value and the entry's ID in
 * Tag, and a non-null Tag is what apply and return treat as a set day. Any change to show mode,
 * span or scheduling mode goes through ViewRepaint, which rebuilds the grid and drops every
 * assignment made so far.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using LORVIRO.Entity;
using LORVIRO.Controls;

namespace LORVIRO.AttForms
{
    public partial class ShiftSetting : BaseForm
    {
        /// <summary>
        /// 排班集合
        /// </summary>
        List<Reports.SchedulingMode> _schedulingModes = new List<LORVIRO.Reports.SchedulingMode>();

        /// <summary>
        /// 保存上次CheckedShift选中的Index值
        /// </summary>
        private int selectIndex = -1;

        /// <summary>
        /// 班次设置界面
        /// </summary>
        public ShiftSetting()
        {
            // Setting SelectedIndex to 0 raises SelectedIndexChanged, which the designer wired to
            // ViewRepaint, so the week grid is already built before the list is filled below.
            InitializeComponent();
            this.showModeToolStripComboBox.SelectedIndex = 0;
            InitShiftCheckedListBox("All");
            // The scheduling-mode combo gets its handler here rather than in the designer; no
            // index is ever set for it, so it starts at -1 and cells show IDs until the user picks
            // a mode.
            this.schedulingModeToolStripComboBox.SelectedIndexChanged += new EventHandler(ViewRepaint);
            // CellClick goes to the same handler as CurrentCellChanged so that clicking the cell
            // that is already current still writes the selected shift, since CurrentCellChanged
            // does not fire for it.
            this.scheduingModeDataGridView.CellClick += new DataGridViewCellEventHandler(shiftRecordDataGridView_CurrentCellChanged);

            Translate();
        }

        protected override void Translate()
        {
            // The labels are set after base.Translate, so these resource texts replace the fixed
            // strings set in the designer.
            base.Translate();

            schedulingModeLabel.Text= LORVIRO.Res.Labels.ShowMode;
            schedulingLabel.Text= LORVIRO.Res.Labels.SchedulingMode;
            dayLabel.Text = LORVIRO.Res.Labels.Day;
            spanDayLabel.Text = LORVIRO.Res.Labels.SpanTime;
            this.Text = LORVIRO.Res.Labels.SchedulingShift;
            titleLabel.Text = LORVIRO.Res.Labels.AllShift;
            summaryLabel.Text = LORVIRO.Res.Labels.ShiftSummary;
        }

        /// <summary>
        /// 获取排班模式集合
        /// </summary>
        public List<Reports.SchedulingMode> SchedulingModes
        {
            get { return _schedulingModes; }
            // applyButton_Click appends to whichever list this holds at that time, so a list
            // passed in here keeps its earlier items.
            set { _schedulingModes = value; }
        }
        /// <summary>
        /// 显示班次设置窗体
        /// </summary>
        public void ShowShiftSetting()
        {
            // Rebuilds the grid for the current show mode and reloads the full list before
            // showing, so a reused form starts with no days set and nothing checked.
            this.InitDataGridView();
            this.InitShiftCheckedListBox("All");
            this.Show();
        }

        /// <summary>
        /// 加载周显示模式的日期列
        /// </summary>
        /// <param name="view">日期列表</param>
        public void CreateWeekShowSchedulingColumns(DataGridView view)
        {
            // Name and Tag hold the same short day key, but the handlers address cells only by
            // index: Monday is column 0 and Sunday column 6, and the day position row*7+col
            // depends on exactly seven columns.
            view.Columns.Clear();
            DataGridViewColumn column0 = new DataGridViewTextBoxColumn();
            DataGridViewColumn column1 = new DataGridViewTextBoxColumn();
            DataGridViewColumn column2 = new DataGridViewTextBoxColumn();
            DataGridViewColumn column3 = new DataGridViewTextBoxColumn();
            DataGridViewColumn column4 = new DataGridViewTextBoxColumn();
            DataGridViewColumn column5 = new DataGridViewTextBoxColumn();
            DataGridViewColumn column6 = new DataGridViewTextBoxColumn();

            column0.Tag = column0.Name = "Mon";
            column0.HeaderText = LORVIRO.Res.Labels.Monday;

            column1.Tag = column1.Name = "Tue";
            column1.HeaderText = LORVIRO.Res.Labels.Tuesday;

            column2.Tag = column2.Name = "Wed";
            column2.HeaderText = LORVIRO.Res.Labels.Wednesday;

            column3.Tag = column3.Name = "Thurs";
            column3.HeaderText = LORVIRO.Res.Labels.Thursday;

            column4.Tag = column4.Name = "Fri";
            column4.HeaderText = LORVIRO.Res.Labels.Friday;

            column5.Tag = column5.Name = "sat";
            column5.HeaderText = LORVIRO.Res.Labels.Saturday;

            column6.Tag = column6.Name = "sun";
            column6.HeaderText = LORVIRO.Res.Labels.Sunday;

            view.Columns.AddRange(new DataGridViewTextBoxColumn[] { (DataGridViewTextBoxColumn)column0, (DataGridViewTextBoxColumn)column1, 
                (DataGridViewTextBoxColumn)column2, (DataGridViewTextBoxColumn)column3, (DataGridViewTextBoxColumn)column4, (DataGridViewTextBoxColumn)column5, 
                (DataGridViewTextBoxColumn)column6});
        }

        /// <summary>
        /// 加载月显示模式的数据网格器
        /// </summary>
        private void InitMonthDataGridView()
        {
            // By default the grid has 5 rows of 7 and max is 32, so days 1 to 31 fill the first 31
            // cells and the last four stay empty.
            int rowCount = 5;
            int max = 32; //设置为(32),但以1号开始实际为31天
            if (this.showModeToolStripComboBox.SelectedIndex == 2)
            {
                // In span mode days 1 to span are written and rowCount gives just enough rows:
                // span 7 gives max 8 and 6/7+1 = 1 row, span 8 gives 7/7+1 = 2 rows, span 35 gives
                // 5 rows; span 0 gives (-1)/7+1 = 1 row with no days, as integer division
                // truncates toward zero.
                max = (int)this.spanDayNumericUpDown.Value + 1;
                rowCount = (max - 2) / 7 + 1;
            }
            this.scheduingModeDataGridView.Rows.Add(rowCount);
            int columnCount = this.scheduingModeDataGridView.ColumnCount;
            int day = 1;
            for (int rowIndex = 0; rowIndex < rowCount; rowIndex++)
            {
                for (int colIndex = 0; colIndex < columnCount; colIndex++)
                {
                    DataGridViewCell cell = this.scheduingModeDataGridView.Rows[rowIndex].Cells[colIndex];
                    if (day < max)
                    {
                        cell.Value = day++;
                    }
                    else
                    {
                        // The break leaves only the inner loop; later rows are still visited, but
                        // day < max stays false, so they remain empty.
                        break;
                    }
                }
            }
            // Clearing CurrentCell raises CurrentCellChanged with no cell, which the handler
            // ignores, so building the grid writes no shift into it.
            this.scheduingModeDataGridView.CurrentCell = null;
        }

        /// <summary>
        /// 加载月显示模式的日期列
        /// </summary>
        /// <param name="view">日期列表</param>
        public void CreateMonthShowSchedulingColumns(DataGridView view)
        {
            // Builds the same seven Monday-to-Sunday columns as CreateWeekShowSchedulingColumns;
            // the month and span layouts also wrap at seven cells per row.
            view.Columns.Clear();
            DataGridViewColumn column0 = new DataGridViewTextBoxColumn();
            DataGridViewColumn column1 = new DataGridViewTextBoxColumn();
            DataGridViewColumn column2 = new DataGridViewTextBoxColumn();
            DataGridViewColumn column3 = new DataGridViewTextBoxColumn();
            DataGridViewColumn column4 = new DataGridViewTextBoxColumn();
            DataGridViewColumn column5 = new DataGridViewTextBoxColumn();
            DataGridViewColumn column6 = new DataGridViewTextBoxColumn();

            column0.Tag = column0.Name = "Mon";
            column0.HeaderText = LORVIRO.Res.Labels.Monday;

            column1.Tag = column1.Name = "Tue";
            column1.HeaderText = LORVIRO.Res.Labels.Tuesday;

            column2.Tag = column2.Name = "Wed";
            column2.HeaderText = LORVIRO.Res.Labels.Wednesday;

            column3.Tag = column3.Name = "Thurs";
            column3.HeaderText = LORVIRO.Res.Labels.Thursday;

            column4.Tag = column4.Name = "Fri";
            column4.HeaderText = LORVIRO.Res.Labels.Friday;

            column5.Tag = column5.Name = "sat";
            column5.HeaderText = LORVIRO.Res.Labels.Saturday;

            column6.Tag = column6.Name = "sun";
            column6.HeaderText = LORVIRO.Res.Labels.Sunday;

            view.Columns.AddRange(new DataGridViewTextBoxColumn[] { (DataGridViewTextBoxColumn)column0, (DataGridViewTextBoxColumn)column1, 
                (DataGridViewTextBoxColumn)column2, (DataGridViewTextBoxColumn)column3, (DataGridViewTextBoxColumn)column4, (DataGridViewTextBoxColumn)column5, 
                (DataGridViewTextBoxColumn)column6});
        }



        /// <summary>
        /// Always starts from seven week columns; clearing the columns also drops the rows, so all
        /// earlier cell values and Tags are lost. Rows are then added per show mode: 0 week, 1
        /// month, 2 span, and with no selection the grid stays empty.
        /// </summary>
        private void InitDataGridView()
        {
            //设置出勤记录表列
            this.CreateWeekShowSchedulingColumns(scheduingModeDataGridView);
            this.scheduingModeDataGridView.RowHeadersVisible = false;
            this.scheduingModeDataGridView.ColumnHeadersVisible = false;
            this.spanDayNumericUpDown.Visible = false;
            this.spanDayLabel.Visible = false;
            this.dayLabel.Visible = false;
            switch (this.showModeToolStripComboBox.SelectedIndex)
            {
                case 0:
                    this.scheduingModeDataGridView.ColumnHeadersVisible = true;
                    //初始化提供编辑的行
                    this.scheduingModeDataGridView.Rows.Add(1);
                    // Making Sunday current raises CurrentCellChanged, so if a list entry is
                    // selected and checked at that moment it is written into the Sunday cell.
                    this.scheduingModeDataGridView.CurrentCell = this.scheduingModeDataGridView.Rows[0].Cells[6];
                    break;
                case 1:
                    this.InitMonthDataGridView();
                    break;
                case 2:
                    // Span mode fills the grid the same way as month mode, limited by the span
                    // value, and then shows the span input.
                    this.InitMonthDataGridView(); //初始化view
                    this.spanDayNumericUpDown.Visible = true;
                    this.spanDayLabel.Visible = true;
                    this.dayLabel.Visible = true;
                    break;
            }
        }


        /// <summary>
        /// 加载按模式添加的班
        /// </summary>
        /// <param name="shiftKind">显示班的分类:"Segment","Shift","ShiftGroup","All"</param>
        public void InitShiftCheckedListBox(string shiftKind)
        {
            // Index 0 is the empty-shift entry; segments, shifts and shift groups follow, each
            // only when shiftKind names its kind or is "All", so any other string leaves just the
            // empty entry. The text before the first ':' is read back as the name and the piece
            // after it as the ID.
            this.shiftCheckedListBox.Items.Clear();
            this.shiftCheckedListBox.Items.Add(LORVIRO.Res.Labels.EmptyShitf, false);

            //添加集合班
            if (Segment.Segments != null && (shiftKind.Equals("All") || shiftKind.Equals("Segment")))
            {
                for (int i = 0; i < Segment.Segments.Count; i++)
                {
                    // Segment entries read Name:ID(start-off), with both times in the resource
                    // short time format; only the name and ID pieces are read back.
                    this.shiftCheckedListBox.Items.Add(Segment.Segments[i].Name + ":" + Segment.Segments[i].ID + "("
                      + Segment.Segments[i].StartWorkTime.ToString(LORVIRO.Res.Att.ShortTimeFormat) + "-"
                      + Segment.Segments[i].OffWorkTime.ToString(LORVIRO.Res.Att.ShortTimeFormat) + ")", CheckState.Unchecked);
                }
            }
            //添加普通班
            if (Shift.Shifts != null && (shiftKind.Equals("All") || shiftKind.Equals("Shift")))
            {
                for (int i = 0; i < Shift.Shifts.Count; i++)
                {
                    string segmentIds = string.Empty;
                    foreach (Segment segment in Shift.Shifts[i].Segments)
                    {
                        segmentIds += ":" + segment.ID;
                    }
                    // Example: shift Day with ID S1 and segments E1 and E2 builds ":E1:E2", drops
                    // the leading ':' to get "E1:E2", and ends as "Day:S1(E1:E2)". Each shift
                    // needs at least one segment: with none, IndexOf returns -1 and Remove throws
                    // ArgumentOutOfRangeException.
                    int index = segmentIds.IndexOf(':');
                    segmentIds = segmentIds.Remove(index, 1);
                    segmentIds = string.Format("({0})", segmentIds);
                    segmentIds = string.Format(":{0}{1}", Shift.Shifts[i].ID, segmentIds);
                    this.shiftCheckedListBox.Items.Add(Shift.Shifts[i].Name + segmentIds, CheckState.Unchecked);
                }
            }
            //添加循环班
            if (ShiftGroup.ShiftGroups != null && (shiftKind.Equals("All") || shiftKind.Equals("ShiftGroup")))
            {
                for (int i = 0; i < ShiftGroup.ShiftGroups.Count; i++)
                {
                    string shiftIds = string.Empty;
                    foreach (Shift shift in ShiftGroup.ShiftGroups[i].Shifts)
                    {
                        shiftIds += ":" + shift.ID;
                    }
                    // Same pattern with member shift IDs: group Rota with ID G1 and shifts S1 and
                    // S2 becomes "Rota:G1(S1:S2)"; a group with no shifts throws the same way.
                    int index = shiftIds.IndexOf(':');
                    shiftIds = shiftIds.Remove(index, 1);
                    shiftIds = string.Format("({0})", shiftIds);
                    shiftIds = string.Format(":{0}{1}", ShiftGroup.ShiftGroups[i].ID, shiftIds);
                    this.shiftCheckedListBox.Items.Add(ShiftGroup.ShiftGroups[i].Name + shiftIds, CheckState.Unchecked);
                }
            }
        }

        /// <summary>
        /// shiftCheckedListBox列表选项时间
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ShiftCheckedListBox_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // ItemCheck fires before the clicked item's new state is applied, so clearing every
            // other item here leaves at most the clicked one checked, which makes the list
            // single-choice.
            for (int i = 0; i < this.shiftCheckedListBox.Items.Count; i++)
            {
                if (i != e.Index)
                {
                    this.shiftCheckedListBox.SetItemCheckState(i, CheckState.Unchecked);
                }
            }
        }
        /// <summary>
        /// 得到班的显示颜色
        /// </summary>
        /// <param name="Id"></param>
        /// <returns></returns>
        private Color GetShiftColor(string Id)
        {
            // LightSkyBlue is kept when no letter matches or no segment has this ID. The letters
            // are tested in the order E, S, G, so an ID containing E takes the segment path even
            // if it also contains S or G.
            Color ChangeColor = Color.LightSkyBlue;
            if (Id.Contains("E"))
            {
                foreach (Segment segment in Segment.Segments)
                {
                    if (segment.ID == Id)
                    {
                        // Color.FromName gives a color with all ARGB parts zero for a name it does
                        // not know, so an unknown color name falls back to LightCyan.
                        ChangeColor = Color.FromName(segment.Color);
                        if (ChangeColor.A == 0 && ChangeColor.B == 0 && ChangeColor.G == 0 && ChangeColor.R == 0)//如果获得的颜色是透明的
                        {
                            ChangeColor = Color.LightCyan;
                        }
                        break;
                    }
                }
            }
            else if (Id.Contains("S")) //如果是普通班
            {
                ChangeColor = Color.LightYellow;
            }
            else if (Id.Contains("G")) //如果是循环班
            {
                ChangeColor = Color.LightPink;
            }
            return ChangeColor;
        }

        /// <summary>
        /// 出勤记录数据表.CurrentCellChanged事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void shiftRecordDataGridView_CurrentCellChanged(object sender, EventArgs e)
        {
            DataGridView gridView = sender as DataGridView;
            DataGridViewCell cell = gridView.CurrentCell;
            // totalCell is the number of day cells in the layout: 7 for week, 31 for month, the
            // span value for span; with no show mode selected it stays 0 and nothing is written.
            int totalCell = 0;
            switch (this.showModeToolStripComboBox.SelectedIndex)
            {
                case 0:
                    totalCell = 7;
                    break;
                case 1:
                    totalCell = 31;
                    break;
                case 2:
                    totalCell = (int)this.spanDayNumericUpDown.Value;
                    break;
            }
            // row*7+col is the cell's position counted from 0; in month mode row 4 col 2 is 30 <
            // 31 and takes a shift, while row 4 col 3 is 31 and stays blank.
            if (cell != null && (cell.RowIndex * 7 + cell.ColumnIndex) < totalCell)
            {
                // The text comes from the selected list entry, while the checked count decides
                // whether the day is written or cleared.
                if (this.shiftCheckedListBox.SelectedItem != null)
                {
                    if (this.shiftCheckedListBox.CheckedItems.Count != 0)
                    {
                        string selectedShift = this.shiftCheckedListBox.SelectedItem.ToString();
                        // Example: "Day:S1(E1:E2)" becomes "Day:S1:E1:E2" and splits into Day, S1,
                        // E1, E2, so shifts[0] is the name and shifts[1] the ID; the later pieces,
                        // including time parts of segment entries, are ignored.
                        selectedShift = selectedShift.Replace('(', ':');
                        string[] shifts = selectedShift.Split(':');
                        if (shifts.Length > 1)
                        {
                            //如果选择按班名显示排班就取shifts[0],否则取shifts[1]
                            if (this.schedulingModeToolStripComboBox.SelectedIndex == 0)
                            {
                                // Either way Tag gets the ID and the color comes from the ID; only
                                // the shown Value differs between name and ID mode.
                                cell.Value = shifts[0];
                                cell.Tag = shifts[1];
                                cell.Style.BackColor = GetShiftColor(shifts[1]);
                            }
                            else
                            {
                                cell.Value = shifts[1];
                                cell.Tag = shifts[1];
                                cell.Style.BackColor = GetShiftColor(shifts[1]);
                            }
                        }
                        else
                        {
                            // An entry without ':' splits into one piece and marks an explicitly
                            // empty day: Tag is an empty string, not null, so apply records it
                            // with an empty ShiftId and return counts it as set.
                            cell.Value = string.Empty;
                            cell.Tag = string.Empty;
                            cell.Style.BackColor = Color.YellowGreen;
                        }
                    }
                    // No checked item means clearing the day. Its Tag is cleared too, so it no
                    // longer counts as set on apply and return.
                    if (this.shiftCheckedListBox.CheckedItems.Count == 0)
                    {
                        cell.Value = null;
                        cell.Tag = null;
                        cell.Style.BackColor = gridView.BackgroundColor;
                    }
                }
            }
        }

        /// <summary>
        /// 新增班按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void addButton_Click(object sender, EventArgs e)
        {
            // The rule form gets its segments bound before it is shown and is owned by this form.
            AttRuleForm attRuleForm = new AttRuleForm();
            attRuleForm.BindSegment();
            attRuleForm.Owner = this;
            // The rule form runs modally over this one, which stays shown. Its return only hides
            // it, and Mono then leaves its owner disabled.
            attRuleForm.ShowDialog(this);
            this.Enabled = true;
        }


        /// <summary>
        /// 应用按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void applyButton_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            int rowCount = this.scheduingModeDataGridView.RowCount;
            int colCount = this.scheduingModeDataGridView.ColumnCount;
            // totalCell and the first day number depend on the mode: week counts days 0 to 6 from
            // Monday, month counts 1 to 31 so day matches the number shown in the cell, span
            // counts 0 to span-1.
            int totalCell = 0;
            int day = 0;
            if (this.showModeToolStripComboBox.SelectedIndex == 0)
            {
                totalCell = 7;
            }
            else if (this.showModeToolStripComboBox.SelectedIndex == 1)
            {
                totalCell = 32;
                day = 1;
            }
            else if (this.showModeToolStripComboBox.SelectedIndex == 2)
            {
                totalCell = (int)this.spanDayNumericUpDown.Value;
            }
            for (int rowIndex = 0; rowIndex < rowCount; rowIndex++)
            {
                for (int colIndex = 0; colIndex < colCount; colIndex++)
                {
                    Reports.SchedulingMode schedulingMode = new Reports.SchedulingMode();
                    DataGridViewCell cell = this.scheduingModeDataGridView.Rows[rowIndex].Cells[colIndex];
                    // day advances for every cell, set or not, so it always equals the cell's
                    // position in the layout plus the starting number.
                    schedulingMode.Day = day.ToString();
                    schedulingMode.ShiftName = string.Empty;
                    schedulingMode.ShiftId = string.Empty;
                    if (cell.Tag != null)
                    {
                        // A Value equal to the day number is not taken as a shift name, so
                        // ShiftName stays empty for it.
                        if (cell.Value != null && cell.Value.ToString() != day.ToString())
                        {
                            schedulingMode.ShiftName = cell.Value.ToString();
                        }
                        schedulingMode.ShiftId = cell.Tag.ToString();
                        // Month example: the first cell is day 1 and row 4 col 2 is day 31 < 32,
                        // so it is added; cells past it reach 32 or more and are never added. In
                        // week mode Sunday is day 6 < 7.
                        if (day < totalCell)
                        {
                            this.SchedulingModes.Add(schedulingMode);
                        }
                        if (day == totalCell)
                        {
                            // This break leaves only the current row; the outer loop still visits
                            // the remaining rows.
                            break;
                        }
                    }
                    day += 1;
                }
            }
            this.Return();
        }

        private void shiftCheckedListBox_ImeModeChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 返回按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void previousToolStripButton_Click(object sender, EventArgs e)
        {
            // Looks for any cell with a non-null Tag; the break leaves only the inner loop, but
            // once a cell is found hasShiftCell stays non-null.
            int rowCount = this.scheduingModeDataGridView.RowCount;
            int colCount = this.scheduingModeDataGridView.ColumnCount;
            DataGridViewCell hasShiftCell = null;
            //判断是否已经设置班次
            for (int rowIndex = 0; rowIndex < rowCount; rowIndex++)
            {
                for (int colIndex = 0; colIndex < colCount; colIndex++)
                {
                    if (this.scheduingModeDataGridView.Rows[rowIndex].Cells[colIndex].Tag != null)
                    {
                        hasShiftCell = this.scheduingModeDataGridView.Rows[rowIndex].Cells[colIndex];
                        break;
                    }
                }
            }
            if (hasShiftCell != null)
            {
                // With at least one day set the user must confirm; Cancel leaves the form open
                // with its grid unchanged, OK returns, disposes and closes it. With no day set the
                // form only returns.
                DialogResult result = Utils.ShowMessage(LORVIRO.Res.Messages.ConfirmQuit, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                if (result == DialogResult.OK)
                {
                    //释放资源 退出
                    this.Return();
                    this.Dispose();
                    this.Close();
                }
            }
            else
            {
                this.Return();
            }
        }

        /// <summary>
        /// 树视图选择后事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void shiftSelectTreeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            this.BindShiftOptions();
        }

        /// <summary>
        /// 绑定树视图中的选项
        /// </summary>
        private void BindShiftOptions()
        {
            // With no selection the All node is chosen; node names come from the designer tree
            // (All, Segment, Shift, ShiftGroup), and any other name binds All.
            if (this.shiftSelectTreeView.SelectedNode == null) this.shiftSelectTreeView.SelectedNode = this.shiftSelectTreeView.Nodes["All"];
            switch (this.shiftSelectTreeView.SelectedNode.Name)
            {
                case "All":
                    this.BindAll();
                    break;
                case "Segment":
                    this.BindSegment();
                    break;
                case "Shift":
                    this.BindShift();
                    break;
                case "ShiftGroup":
                    this.BindShiftGroup();
                    break;
                default:
                    this.BindAll();
                    break;

            }
        }

        /// <summary>
        /// 绑定所有的班信息
        /// </summary>
        private void BindAll()
        {
            // Each Bind method sets the title, takes the picture from the image list key matching
            // its node name and refills the list for that kind; refilling removes any check, so
            // the user picks a shift again after switching.
            titleLabel.Text = LORVIRO.Res.Labels.AllShift;
            summaryLabel.Text = LORVIRO.Res.Labels.ShiftSummary;
            titlePictureBox.Image = this.shiftImageList.Images["All"];
            this.InitShiftCheckedListBox("All");
        }

        /// <summary>
        /// 绑定集合班
        /// </summary>
        private void BindSegment()
        {
            titleLabel.Text = LORVIRO.Res.Labels.AttSegment;
            summaryLabel.Text = LORVIRO.Res.Labels.ShiftSummary;
            titlePictureBox.Image = this.shiftImageList.Images["Segment"];
            this.InitShiftCheckedListBox("Segment");
        }

        /// <summary>
        /// 绑定循环班
        /// </summary>
        private void BindShiftGroup()
        {
            titleLabel.Text = LORVIRO.Res.Labels.AttShiftGroup;
            summaryLabel.Text = LORVIRO.Res.Labels.ShiftSummary;
            titlePictureBox.Image = this.shiftImageList.Images["ShiftGroup"];
            this.InitShiftCheckedListBox("ShiftGroup");
        }

        /// <summary>
        /// 绑定普通班
        /// </summary>
        private void BindShift()
        {
            titleLabel.Text = LORVIRO.Res.Labels.AttShift;
            summaryLabel.Text = LORVIRO.Res.Labels.ShiftSummary;
            titlePictureBox.Image = this.shiftImageList.Images["Shift"];
            this.InitShiftCheckedListBox("Shift");
        }

        /// <summary>
        /// 显示模式comboBox值改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ViewRepaint(object sender, EventArgs e)
        {
            // Rebuilding the grid discards every day set so far; this handler runs for the show
            // mode, the span value, the scheduling mode combo and the list's ImeModeChanged.
            this.InitDataGridView();
        }

        /// <summary>
        /// 点击班次列表项时清除已选中的项
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void shiftCheckedListBox_Click(object sender, EventArgs e)
        {
            if (this.shiftCheckedListBox.SelectedIndex == this.selectIndex)
            {
                this.shiftCheckedListBox.SetItemChecked(this.shiftCheckedListBox.SelectedIndex, false);
            }
            else
            {
                this.selectIndex = this.shiftCheckedListBox.SelectedIndex;
            }
        }
    }
}
