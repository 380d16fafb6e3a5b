/*
 * A user control that lists log records in a five-column details ListView and tracks which records
 * the user has picked. Callers set LogKind, FromDate and EndDate, then call ShowLogs or
 * ShowBackupLogs. Both fetch the matching logs through Log.GetKindLogs, keep them in ShowLogsList
 * and add one row per log. Selection is read back through SelectLog, which ItemChecked fills when
 * checkboxes are on and SelectedIndexChanged fills otherwise. Both handlers map a row back to its
 * record by matching the time column against ShowLogsList.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using LORVIRO.Entity;
using System.Collections.Generic;

namespace LORVIRO.Controls
{
    public class LogVeiw : UserControl
    {
        /// <summary>
        /// 最小 起始时间；最大 终止时间
        /// </summary>
        private DateTime _fromDate;
        private DateTime _endDate;

        /// <summary>
        /// 当前页面的日志列表，主要用于控件的事件处理
        /// </summary>
        private List<LORVIRO.Entity.Log> showLogsList;

        /// <summary>
        /// 选中的log
        /// </summary>
        private List<LORVIRO.Entity.Log> selectLog=null;

        /// <summary>
        /// 多选特性设置
        /// </summary>
        public bool MultiSelect = false;

        /// <summary>
        /// Passed unchanged to GetKindLogs as the kind filter; it is empty until a caller sets
        /// LogKind.
        /// </summary>
        private string _logKind = String.Empty;

        /// <summary>
        /// listview控件引用
        /// </summary>
        private ListView listView;

        private System.Windows.Forms.ColumnHeader kindColumnHeader;
        private System.Windows.Forms.ColumnHeader contentColumnHeader;
        private System.Windows.Forms.ColumnHeader timeColumnHeader;
        private System.Windows.Forms.ColumnHeader resultColumnHeader;
        private System.Windows.Forms.ColumnHeader userColumnHeader;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 构造方法
        /// </summary>
        public LogVeiw()
        {
            InitializeComponent();
            // Wide default bounds, used as the time range passed to GetKindLogs until a caller
            // sets FromDate or EndDate.
            this._endDate = DateTime.Parse("2888-08-08 08:08:08");
            this._fromDate = DateTime.Parse("2008-08-08 08:08:08");
            // Row multi-selection is always enabled here; the public MultiSelect field only
            // governs checkbox mode in listView_ItemChecked.
            listView.MultiSelect = true;
            listView.GridLines = true;
            listView.FullRowSelect = true;
            // Must run after InitializeComponent, which sets literal header texts; this replaces
            // them with the localized resource labels.
            Translate();
        }

        private void Translate()
        {
            kindColumnHeader.Text = LORVIRO.Res.Labels.Type ;
            contentColumnHeader.Text = LORVIRO.Res.Labels.Content;
            timeColumnHeader.Text = LORVIRO.Res.Labels.ResultTime;
            resultColumnHeader.Text = LORVIRO.Res.Labels.Result;
            userColumnHeader.Text = LORVIRO.Res.Labels.User;
        }
        #region 属性变量访问器

        /// <summary>
        /// 日志类别访问器
        /// </summary>
        public string LogKind
        {
            set { _logKind = value; }
            get { return _logKind; }
        }

        /// <summary>
        /// 开始时间访问器
        /// </summary>
        public DateTime FromDate
        {
            set { _fromDate = value; }
            get { return _fromDate; }
        }

        /// <summary>
        /// 终止时间访问器
        /// </summary>
        public DateTime EndDate
        {
            set { _endDate = value; }
            get { return _endDate; }
        }

        /// <summary>
        /// 当前显示日志访问器
        /// </summary>
        public List<LORVIRO.Entity.Log> ShowLogsList
        {
            set { showLogsList = value; }
            get {
                // The getter lazily creates an empty list, so it never returns null even after
                // null is assigned.
                if (showLogsList == null)
                {
                    showLogsList = new List<LORVIRO.Entity.Log>();
                }
                return showLogsList; 
            }
        }

        /// <summary>
        /// 当前被选中日志访问器 单选用第0个
        /// </summary>
        public List<LORVIRO.Entity.Log> SelectLog
        {
            set { selectLog = value; }
            get
            {
                // Created lazily like ShowLogsList; the handlers clear and refill this same list
                // object, so a reference held by a caller sees later changes.
                if (selectLog == null)
                {
                    selectLog = new List<LORVIRO.Entity.Log>();
                }
                return selectLog;
            }
        }

        #endregion

        #region 公共方法集

        /// <summary>
        /// 设置CheckBox状态，一般为单选，多性通过double-render但不点击checkbox的方式选择多项
        /// </summary>
        /// <param name="check">多选/单选</param>
        /// 如果listview本身带checkbox 状态，会造成循环调用
        public void SetCheckBox(bool check)
        {
            // Turning checkboxes on changes which handler maintains SelectLog, because
            // SelectedIndexChanged does nothing while CheckBoxes is true.
            listView.CheckBoxes = check;
        }

        /// <summary>
        /// 删除当前所有项
        /// </summary>
        public void ClearListViewItem()
        {
            // ShowLogs and ShowBackupLogs only append rows, so call this first when reloading, or
            // rows from the previous query stay.
            listView.Items.Clear();
        }

        /// <summary>
        /// 显示备份日志
        /// </summary>
        public void ShowBackupLogs()
        {
            LORVIRO.Entity.Log tmp = new LORVIRO.Entity.Log();
            ShowLogsList = tmp.GetKindLogs(LogKind, FromDate, EndDate);
            foreach (LORVIRO.Entity.Log log in ShowLogsList)
            {
                // Logs whose Contents contain "@@" get no row, but they remain in ShowLogsList, so
                // GetLogByItem still searches them by time.
                if (!log.Contents.Contains("@@"))
                {
                    string username = LORVIRO.Entity.User.GetUser(log.UID) == null ? LORVIRO.Res.Labels.Administrator : LORVIRO.Entity.User.GetUser(log.UID).UserName;
                    ListViewItem item = new ListViewItem(log.TypeId,0);
                    item.SubItems.Add(log.Contents);
                    item.SubItems.Add(log.LogDates.ToString());
                    // Success shows as "0" and failure as "-1".
                    item.SubItems.Add(log.OperateResult ? "0" : "-1");
                    item.SubItems.Add(log.UID + ":" + username);
                    listView.Items.Add(item);
                }
            }
        }

        /// <summary>
        /// 根据日志种类和最大最小时间显示日志 
        /// </summary>
        public void ShowLogs()
        {
            LORVIRO.Entity.Log tmp = new LORVIRO.Entity.Log();

            // Replaces ShowLogsList with the new result, so later GetLogByItem lookups only search
            // the latest fetch.
            ShowLogsList = tmp.GetKindLogs(LogKind, FromDate, EndDate);

            foreach (LORVIRO.Entity.Log log in ShowLogsList)
            {
                // When GetUser returns null, the operator shows as the localized Administrator
                // label; for a found user, GetUser is called twice.
                string username = LORVIRO.Entity.User.GetUser(log.UID)==null?LORVIRO.Res.Labels.Administrator:LORVIRO.Entity.User.GetUser(log.UID).UserName;
                // Column 0 is TypeId with image index 0; column 2 holds LogDates.ToString(), which
                // GetLogByItem parses back.
                ListViewItem item = new ListViewItem(log.TypeId, 0);
                item.SubItems.Add(log.Contents);
                item.SubItems.Add(log.LogDates.ToString());
                item.SubItems.Add(log.OperateResult ? "0" : "-1");
                // The user column is UID, a colon, then the name; for example, UID 7 with no
                // matching user gives "7:" followed by the Administrator label.
                item.SubItems.Add(log.UID + ":" + username);
                listView.Items.Add(item);
            }
        }

        #endregion
    
        #region 事件处理方法
        private void listView_SelectedIndexChanged(object sender, EventArgs e)
        {
            //在checkbox 状态下无效
            if (!listView.CheckBoxes)
            {
                // Rebuilt on every selection change, so SelectLog holds the highlighted rows in
                // SelectedItems order; a row with no matching record adds null.
                this.SelectLog.Clear();
                foreach (ListViewItem item in this.listView.SelectedItems)
                {
                    LORVIRO.Entity.Log log = new LORVIRO.Entity.Log();
                    log = this.GetLogByItem(item);
                    this.SelectLog.Add(log);
                }
            }
        }

        /// <summary>
        /// 处理listview中被选择的项目事件，并记录当前选择的实体列表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void listView_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            // Cleared first because the loop below rebuilds the whole list from CheckedItems
            // rather than adding or removing one entry.
            this.SelectLog.Clear();
            //处理单选复选逻辑
            if (e.Item.Checked)
            {
                // In single-select mode, checking B while A is checked unchecks A; that uncheck
                // fires this handler again for A, and then this call rebuilds SelectLog with only
                // B.
                if (!this.MultiSelect)
                {
                    for (int i = 0; i < this.listView.CheckedItems.Count; i++)
                    {
                        if (listView.CheckedItems[i] != e.Item)
                            this.listView.CheckedItems[i].Checked = false;
                    }
                }
            }

            // Runs for unchecks too, so after an uncheck SelectLog lists the rows that are still
            // checked.
            for (int i = 0; i < this.listView.CheckedItems.Count; i++)
            {
                this.SelectLog.Add(this.GetLogByItem(this.listView.CheckedItems[i]));
            }

        }

        /// <summary>
        /// 根绝listview中选中的项目获取对应的实体
        /// </summary>
        /// <param name="item">列表行</param>
        /// <returns>对应的log实体</returns>
        private LORVIRO.Entity.Log GetLogByItem(ListViewItem item)
        {
           foreach(LORVIRO.Entity.Log log in this.ShowLogsList)
           {
               // Parses the time column text and compares it with each record's LogDates; the
               // first equal record in ShowLogsList wins, so two logs with the same time map to
               // the earlier one.
               if (log.LogDates.Equals(DateTime.Parse(item.SubItems[2].Text)))
               {
                   return log;
               }
           }
           // With no match, callers receive null and add it to SelectLog as it is.
           return null;
        }

        #endregion

        #region 以下为窗体控件自动生成的方法及变量
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is only disposed on an explicit Dispose call, not from a finalizer;
            // base.Dispose then runs in both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.listView = new System.Windows.Forms.ListView();

            this.kindColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.contentColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.timeColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.resultColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.userColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();

            //
            // log显示layout
            // 
           
            this.listView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.kindColumnHeader,
            this.contentColumnHeader,
            this.timeColumnHeader,
            this.resultColumnHeader,
            this.userColumnHeader});
            this.listView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView.Location = new System.Drawing.Point(0, 0);
            this.listView.Name = "listView";
            this.listView.Size = new System.Drawing.Size(500, 200);
            this.listView.TabIndex = 1;
            this.listView.UseCompatibleStateImageBehavior = false;
            this.listView.View = System.Windows.Forms.View.Details;
            this.listView.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.listView_ItemChecked);
            this.listView.SelectedIndexChanged += new System.EventHandler(this.listView_SelectedIndexChanged);

            this.kindColumnHeader.Text = "类型";
            this.kindColumnHeader.Width = 70;
            this.contentColumnHeader.Text = "内容";
            this.contentColumnHeader.Width = 160;
            this.timeColumnHeader.Text = "时间";
            this.timeColumnHeader.Width = 120;
            this.resultColumnHeader.Text = "结果";
            this.resultColumnHeader.Width = 70;
            this.userColumnHeader.Text = "操作人";
            this.userColumnHeader.Width = 75;
            // 
            // LogVeiw
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.listView);
            this.Name = "LogVeiw";
            this.Size = new System.Drawing.Size(500, 200);
            this.ResumeLayout(false);

        }
        #endregion
        #endregion
    }
}
