/*
 * Builds the query-filter toolbar for attendance reports. It holds a drop-down of result filters
 * filled from a sorted list, a label echoing the ticked entries and, unless the report tag is
 * REP10002, a result-rounding combo box. A summary button is added too for REP10003 and REP10004.
 * A drop-down item counts as ticked when its Tag is non-null, and it then shows a check image.
 * Each click rebuilds the label and a bit mask (bit i = item i), which is stored per report tag,
 * and two timers keep the menu open briefly after each click. The rounding choice sets the
 * inherited rounding step, format and precision, which match the parameters of the static
 * GetRoundValue helper.
 */
namespace LORVIRO.Reports
{
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Drawing;
    using System.Globalization;
    using System.Text;
    using System.Windows.Forms;



    /// <summary>
    ///     报表基类过滤
    /// </summary>
    public class ReportBaseFilter : ReportBaseUC
    {
        #region Fields

        /// <summary>
        ///     过滤条件
        /// </summary>
        protected SortedList AttReslultFilterList = new SortedList();

        /// <summary>
        ///     保存菜单内容
        /// </summary>
        protected ToolStripSplitButton QueryToolStripSplitButton = new ToolStripSplitButton();

        /// <summary>
        ///     个人考勤过滤显示类型（迟到/早退/缺勤/加班）
        /// </summary>
        protected ToolStripLabel QueryConditonLable = new ToolStripLabel();

        /// <summary>
        /// 汇总按钮
        /// </summary>
        protected ToolStripButton SumButton = new ToolStripButton();

        /// <summary>
        /// 考勤结果取舍
        /// </summary>
        protected ToolStripComboBox AttResultRoundingToolStripComboBox = new ToolStripComboBox();

        /// <summary>
        ///     用于保存选中的条目，代表一个组合条件
        ///     使用移位来代替几个Bool函数
        /// </summary>
        protected int SelectItems = 0;

        /// <summary>
        /// Created lazily on the first drop-down click; it re-opens the menu every 100 ms.
        /// </summary>
        private Timer ShowQueryTimer = null;
        /// <summary>
        /// Created together with ShowQueryTimer, so the null check on that one field guards both;
        /// after 1000 ms it stops both timers and hides the menu.
        /// </summary>
        private Timer TotalShowTimer = null;
        private IContainer components = null;

        #endregion


        #region Constructors

        /// <summary>
        ///     构造函数
        /// </summary>
        public ReportBaseFilter()
        {
            this.InitializeComponent();
        }

        #endregion

        #region Methods

        /// <summary>
        ///     追加查询过滤控件
        /// </summary>
        protected override void AppendQueryFilterControls()
        {
            // Runs the base version first, so the items appended here follow any that the base
            // places on QueryFilter.
            base.AppendQueryFilterControls();
            this.InintQueryControl();
        }

        /// <summary>
        ///     初始化控件
        /// </summary>
        private void InintQueryControl()
        {
            SumButton.Image = global::LORVIRO.Res.Images.CheckBox_checked;
            SumButton.Text = Res.Labels.Summary;

            this.QueryToolStripSplitButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.QueryToolStripSplitButton.ImageTransparentColor = Color.Magenta;
            this.QueryToolStripSplitButton.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
            this.QueryToolStripSplitButton.Text = Res.Labels.Type + ":";
            this.QueryToolStripSplitButton.Click += new EventHandler(this.QueryToolStripSplitButton_Click);
            this.QueryToolStripSplitButton.DropDownItemClicked += new ToolStripItemClickedEventHandler(this.queryToolStripSplitButton_DropDownItemClicked);
            this.QueryConditonLable.Text = " ";
            this.QueryConditonLable.ForeColor = Color.Blue;
            this.QueryConditonLable.Click += new EventHandler(this.QueryKind_Click);

            // Only REP10002 counts as non-attendance; the flag goes to BindFilter and also decides
            // whether rounding and summary controls are added.
            bool isAtt = this.ReportView.Tag.ToString() != "REP10002";
            Att.Utils.BindFilter(AttReslultFilterList, isAtt);
            // Adds each value except the And label, then after the last entry appends a separator
            // and And, so And always ends the menu whatever its key order.
            for (int index = 0; index < AttReslultFilterList.Count; index++)
            {
                string item = AttReslultFilterList.GetByIndex(index).ToString();
                if (item != Res.Labels.And)
                    this.QueryToolStripSplitButton.DropDownItems.Add(item);
                if (index == AttReslultFilterList.Count - 1)
                {
                    this.QueryToolStripSplitButton.DropDownItems.Add(new ToolStripSeparator());
                    this.QueryToolStripSplitButton.DropDownItems.Add(Res.Labels.And);
                }
            }            
            if (isAtt)
            {
                // Rounding steps offered; index 2 (0.1) is the default.
                this.AttResultRoundingToolStripComboBox.Items.AddRange(new object[] { 0.01M, 0.05M, 0.1M, 0.5M, 1M });
                // Set before the change handler is attached below, so the handler does not run for
                // this default and the inherited rounding values stay as they were.
                this.AttResultRoundingToolStripComboBox.SelectedIndex = 2;
                this.AttResultRoundingToolStripComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
                this.AttResultRoundingToolStripComboBox.Width = 20;
                this.QueryFilter.Items.AddRange(new ToolStripItem[] { new ToolStripSeparator(), new ToolStripLabel(Res.Labels.ResultRounding + ":"), this.AttResultRoundingToolStripComboBox });
                this.AttResultRoundingToolStripComboBox.SelectedIndexChanged += new EventHandler(this.attResultRoundingToolStripComboBox_SelectedIndexChanged);
                SumButton.Click += new EventHandler(SumButton_Click);
                if(this.ReportView.Tag.ToString() == "REP10003" || this.ReportView.Tag.ToString() == "REP10004")
                    this.QueryFilter.Items.AddRange(new ToolStripItem[] { new ToolStripSeparator(), SumButton });
            }

            this.QueryFilter.Items.AddRange(new ToolStripItem[] { new ToolStripSeparator(), this.QueryToolStripSplitButton, this.QueryConditonLable });
      

            // With no saved selection, item 0 gets the check image and its text becomes the label.
            if (this.SelectItems == 0)
            {
                this.QueryToolStripSplitButton.DropDownItems[0].Image = global::LORVIRO.Properties.Resources.ok_icon;
                this.QueryConditonLable.Text = this.QueryToolStripSplitButton.DropDownItems[0].Text;
            }
            else
            {
                int count = this.QueryToolStripSplitButton.DropDownItems.Count;
                for (int index = 0; index < count; index++)
                {
                    // The separator and any other item with no text never get a Tag here.
                    if (this.QueryToolStripSplitButton.DropDownItems[0].Text == string.Empty) { }
                    else if ((this.SelectItems & (1 << index)) > 0)
                    {
                        // Looks up the key by the item's display text; IndexOfValue returns the
                        // first match, and a text absent from the list gives -1, which GetKey
                        // rejects with an exception.
                        this.QueryToolStripSplitButton.DropDownItems[index].Tag = AttReslultFilterList.GetKey(AttReslultFilterList.IndexOfValue(this.QueryToolStripSplitButton.DropDownItems[index].Text));
                        this.QueryToolStripSplitButton.DropDownItems[index].Image = global::LORVIRO.Properties.Resources.ok_icon;
                    }
                }

                // Joins ticked item texts with ": "; the label starts as a single space, hence the
                // Trim test for the first entry.
                for (int index = 0; index < this.QueryToolStripSplitButton.DropDownItems.Count; index++)
                {
                    ToolStripItem qt = this.QueryToolStripSplitButton.DropDownItems[index];
                    if (qt.Tag != null)
                        this.QueryConditonLable.Text += this.QueryConditonLable.Text.Trim() == string.Empty ? qt.Text : ": " + qt.Text;
                }
            }
        }

        /// <summary>
        /// 汇总操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void SumButton_Click(object sender, EventArgs e)
        {
           
        }

        private void attResultRoundingToolStripComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The steps map to precision: 0.01 and 0.05 give two decimals, 0.1 and 0.5 give one, 1
            // gives none, with format strings to match.
            ResultRounding = Convert.ToDecimal(this.AttResultRoundingToolStripComboBox.SelectedItem, CultureInfo.InvariantCulture);
            if (ResultRounding < 0.1M && ResultRounding > 0.009M)
            {
                DecimalFormat = "#0.##";
                ResultPoint = 2;
            }
            else if (ResultRounding < 1 && ResultRounding > 0.09M)
            {
                DecimalFormat = "#0.#";
                ResultPoint = 1;
            }
            else
            {
                DecimalFormat = "#0";
                ResultPoint = 0;
            }
        }

        /// <summary>
        ///     打开菜单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void QueryToolStripSplitButton_Click(object sender, EventArgs e)
        {
            // Opens the menu only when there are items, so an empty menu is ignored.
            if (this.QueryToolStripSplitButton.HasDropDownItems)
                this.QueryToolStripSplitButton.ShowDropDown();
        }

        /// <summary>
        ///     菜单点击选中
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void queryToolStripSplitButton_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // The first click creates both timers; later clicks restart them, so the menu stays
            // open until one second after the last click.
            if (this.ShowQueryTimer == null)
            {
                this.ShowQueryTimer = new Timer();
                this.ShowQueryTimer.Interval = 100;
                this.ShowQueryTimer.Enabled = true;
                this.ShowQueryTimer.Tick+=new EventHandler(ShowQueryTimer_Tick);

                this.TotalShowTimer = new Timer();
                this.TotalShowTimer.Interval = 1000;
                this.TotalShowTimer.Enabled = true;
                this.TotalShowTimer.Tick += new EventHandler(TotalShowTimer_Tick);
            }
            else
            {
                this.ShowQueryTimer.Stop();
                this.ShowQueryTimer.Start();
                this.TotalShowTimer.Stop();
                this.TotalShowTimer.Start();
            }

            ToolStripItem qt = e.ClickedItem;
            bool isAll = false;
            // Picking item 0 clears every other tick, and ticking any other item clears item 0.
            if (qt.Text == Res.Labels.All)
                isAll = true;

            // Separator clicks have empty text and change nothing; a second click on a ticked item
            // unticks it.
            if (qt.Text != string.Empty)
            {
                if (qt.Tag == null)
                {
                    qt.Image = global::LORVIRO.Properties.Resources.ok_icon;
                    qt.Tag = AttReslultFilterList.GetKey(AttReslultFilterList.IndexOfValue(e.ClickedItem.Text));
                    if (isAll)
                    {
                        for (int index = 1; index < this.QueryToolStripSplitButton.DropDownItems.Count; index++)
                        {
                            ToolStripItem qt2 = this.QueryToolStripSplitButton.DropDownItems[index];
                            if (qt2.Tag != null)
                            {
                                qt2.Image = null;
                                qt2.Tag = null;
                            }
                        }
                    }
                    else
                    {
                        this.QueryToolStripSplitButton.DropDownItems[0].Image = null;
                        this.QueryToolStripSplitButton.DropDownItems[0].Tag = null;
                    }
                }
                else
                {
                    qt.Image = null;
                    qt.Tag = null;
                }
            }
            this.QueryConditonLable.Text = string.Empty;

            // Each item's bit is inserted at the front, so item 0 ends up as the lowest bit; e.g.
            // items 1 and 3 ticked of four gives "1010", which parses to 10 and matches
            // SelectItems & (1 << index) above.
            StringBuilder sb = new StringBuilder();
            int qtCount = this.QueryToolStripSplitButton.DropDownItems.Count;
            for (int index = 0; index < qtCount; index++)
            {
                ToolStripItem qt2 = this.QueryToolStripSplitButton.DropDownItems[index];
                if (qt2.Tag != null)
                {
                    if (this.QueryConditonLable.Text == string.Empty)
                        this.QueryConditonLable.Text += qt2.Text;
                    else
                        this.QueryConditonLable.Text += ": " + qt2.Text;

                    sb.Insert(0, 1);
                }
                else
                {
                    sb.Insert(0, 0);
                }
            }

            // Parses the string as base 2.
            int flags = Convert.ToInt32(sb.ToString(), 2);
            // With nothing ticked, item 0 regains only the check image, not a Tag, and its text
            // fills the label, as at start-up.
            if (flags == 0)
            {
                this.QueryToolStripSplitButton.DropDownItems[0].Image = global::LORVIRO.Properties.Resources.ok_icon;
                this.QueryConditonLable.Text = this.QueryToolStripSplitButton.DropDownItems[0].Text;
            }

            // Rep10002
            if (this.ReportView.Tag.ToString() == "REP10002")
            {
                Personality.Rep10002SelectType = flags;
            }
            else if (this.ReportView.Tag.ToString() == "REP10003")
            {
                Personality.Rep10003SelectType = flags;
            }
            else if (this.ReportView.Tag.ToString() == "REP10004")
            {
                Personality.Rep10004SelectType = flags;
            }
        }

        private void QueryKind_Click(object sender, EventArgs e)
        {
            // Clicking the label opens the same menu as the split button.
            this.QueryToolStripSplitButton.ShowDropDown();
        }

        private void TotalShowTimer_Tick(object sender, EventArgs e)
        {
            // Ends the keep-open cycle and closes the menu.
            this.ShowQueryTimer.Stop();
            this.TotalShowTimer.Stop();
            this.QueryToolStripSplitButton.HideDropDown();
        }

        private void ShowQueryTimer_Tick(object sender, EventArgs e)
        {
            // Clicking an item closes the drop-down, so this tick reopens it to allow further
            // picks.
            this.QueryToolStripSplitButton.ShowDropDown();
        }

        #endregion

        /// <summary>
        ///     根据合计字段统计
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        internal static decimal GetRoundValue(decimal val, int resultPoint, decimal resultRounding)
        {
            // Rounds to resultPoint decimals first; for the 0.05 and 0.5 steps the remainder
            // against one fewer decimal decides the result, e.g. 1.23 gives s = 0.03 and becomes
            // 1.2, 1.27 gives s = -0.03 and becomes 1.3 - 0.05 = 1.25, and 1.25 keeps its value
            // because s equals the step.
            decimal result = Math.Round(val, resultPoint);
            if (resultRounding == 0.05M || resultRounding == 0.5M)
            {
                decimal s = result - Math.Round(result, resultPoint - 1);
                if (s > 0 && s != resultRounding)
                    result = Math.Round(result, resultPoint - 1);
                else if(s != 0 && Math.Abs(s) != resultRounding)
                    result = Math.Round(result, resultPoint - 1) - resultRounding;
            }
            else if (resultRounding == 0.01M || resultRounding == 0.1M || resultRounding == 1)
            {
                // For the 0.01, 0.1 and 1 steps, a positive result below 1 that is still smaller
                // than the step is raised to the step.
                if (result > 0 && result < 1 && result < resultRounding)
                {
                    result = resultRounding;
                }
            }
            return result;
        }

        protected override void Dispose(bool disposing)
        {
            // Frees the container made in InitializeComponent before the base releases its own
            // resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
    }
}
