/*
 * Builds a daily attendance summary report. Punch records for the selected users and dates are
 * fetched page by page, and consecutive punches with the same DIN on the same date are folded into
 * one row. Each row shows either the punch times as text or, in view mode, the user's enrollment
 * photo followed by one captioned photo per punch. Query picks the data source and page size for
 * the chosen mode, then BindReportView groups a page through GetRecords, rebuilds the punch
 * columns from the widest row seen and fills the grid. Export and print walk every page through
 * the same grouping, and the mode and time choices are saved as one number in user settings and
 * restored on load.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Data.OleDb;

using Riss.Devices;

using LORVIRO.Core;
using LORVIRO.Att;
using LORVIRO.Entity;
using User = LORVIRO.Entity.User;

namespace LORVIRO.Reports
{
    public class Rep10005 : ReportBaseUC
    {
        /// <summary>
        /// Holds one report row: all punches of one DIN on one date. time is a comma-separated list
        /// with a trailing comma. ImagePath is a list of "path,caption" entries separated by '@';
        /// its first entry is the enrollment photo, with an empty caption.
        /// </summary>
        private class DayClockInRecord
        {
            public string dept = string.Empty;
            public string pin = string.Empty;
            public string userName = string.Empty;
            public ulong din = 0;
            public string date = string.Empty;
            public string time = string.Empty;
            public string ImagePath = string.Empty;

            public DayClockInRecord()
            {
            }
        }
        /// <summary>
        /// Square cell size in pixels for images in view mode; the default of 50 is replaced by 45,
        /// 55 or 70 as soon as the size box gets its selection on load.
        /// </summary>
        private int ImageWidth = 50;
        private int ImageHeight = 50;


        /// <summary>
        /// Grouped rows of the page last passed to GetRecords. GetRecords returns this same list,
        /// so export and print loops that assign its result keep working on this instance.
        /// </summary>
        private List<DayClockInRecord> CurentPageRecords = new List<DayClockInRecord>();
        /// <summary>
        /// Largest number of punches in any grouped row so far. It decides how many punch columns
        /// are created and how many time cells each exported row carries, and it is only ever
        /// raised in this class.
        /// </summary>
        private int ClockInTimeCount = 0;

        private ToolStripSeparator toolStripSeparator1 = new ToolStripSeparator();
        private ToolStripSeparator toolStripSeparator2 = new ToolStripSeparator();

        private ToolStripButton showModeToolStripButton = new ToolStripButton();
        private ToolStripComboBox showModeToolStripComboBox = new ToolStripComboBox();

        private ToolStripComboBox timeToolStripComboBox = new ToolStripComboBox();
        private ToolStripComboBox sizeToolStripComboBox = new ToolStripComboBox();

        /// <summary>
        /// Paged source of raw punch records; null until the first successful Query, which the
        /// handlers use to skip rebinding before any data is loaded.
        /// </summary>
        protected AttRecordPageRecord PageAttRecords = null;

        /// <summary>
        /// Set by BindReportView to whether the last bound page used view mode; the print worker
        /// reads it to choose between time text and images.
        /// </summary>
        bool ImageView = false;
        /// <summary>
        /// Whether captions under punch images show the time; written by SettingSYS and
        /// BindReportView, read by the print worker.
        /// </summary>
        bool ShowTimes = false;

        private System.ComponentModel.IContainer components = null;

        public Rep10005()
        {
            InitializeComponent();
            // The saved display settings are applied in the Load handler rather than in the
            // constructor.
            this.Load += new EventHandler(Rep10005_Load);
        }

        // 初始化数据 
        protected override void InitUserControls()
        {
            base.InitUserControls();

            // All columns are created in code by Report.CreateRep10005Columns and
            // Init10005Columns, so automatic column generation stays off.
            ReportView.AutoGenerateColumns = false;
            ReportView.DataSource = null;
            ReportView.AllowUserToAddRows = false;
            ReportView.AllowUserToDeleteRows = false;

            ReportView.Tag = "REP10005";
            ReportView.ReadOnly = true;
            ReportView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;

            QueryFilter.DoubleClick += new EventHandler(QueryFilter_DoubleClick);

            try
            {
                // Creates the fixed columns before any data exists; punch columns are added later
                // by Init10005Columns, once ClockInTimeCount is known.
                Report.CreateRep10005Columns(ReportView);
                SetColumnWidth(Guider.Operator.UID, false);
            }
            catch (Exception ex)
            {
                Utils.ExceptionManage(ex);
            }
        }

        // 添加自定义查询条件到工具栏
        protected override void AppendQueryFilterControls()
        {
            base.AppendQueryFilterControls();

            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // showMode
            // 
            this.showModeToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.showModeToolStripButton.Name = "showModeToolStripButton";
            this.showModeToolStripButton.Size = new System.Drawing.Size(79, 22);
            this.showModeToolStripButton.Tag = 1;
            this.showModeToolStripButton.Text = LORVIRO.Res.Labels.ShowMode;

            this.showModeToolStripComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.showModeToolStripComboBox.Name = "showModeToolStripComboBox";
            this.showModeToolStripComboBox.Size = new System.Drawing.Size(80, 20);
            // Index 0 is text mode and index 1 is view mode; the rest of the class tests
            // SelectedIndex against these two values.
            this.showModeToolStripComboBox.Items.Add(LORVIRO.Res.Labels.Text);
            this.showModeToolStripComboBox.Items.Add(LORVIRO.Res.Labels.View);
            this.showModeToolStripComboBox.SelectedIndexChanged += new EventHandler(showModeToolStripComboBox_SelectedIndexChanged);
            
            // 时间
            this.timeToolStripComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.timeToolStripComboBox.Name = "showTimeToolStripComboBox";
            this.timeToolStripComboBox.Size = new System.Drawing.Size(100, 20);
            // Index 0 shows times under punch images and index 1 hides them; SettingSYS folds this
            // index into the saved setting.
            this.timeToolStripComboBox.Items.Add(LORVIRO.Res.Labels.ShowTime);
            this.timeToolStripComboBox.Items.Add(LORVIRO.Res.Labels.NotShowTime);
            // The time and size choices only affect view mode, so they start hidden and the mode
            // handler shows them together with their separators.
            this.timeToolStripComboBox.Visible = false;
            this.timeToolStripComboBox.SelectedIndexChanged += new EventHandler(timeToolStripComboBox_SelectedIndexChanged);

            this.sizeToolStripComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.sizeToolStripComboBox.Name = "showSizeToolStripComboBox";
            this.sizeToolStripComboBox.Size = new System.Drawing.Size(100, 20);
            // Indexes 0, 1 and 2 map to 45, 55 and 70 pixel images in the size handler.
            this.sizeToolStripComboBox.Items.Add(LORVIRO.Res.Labels.Small);
            this.sizeToolStripComboBox.Items.Add(LORVIRO.Res.Labels.Normal);
            this.sizeToolStripComboBox.Items.Add(LORVIRO.Res.Labels.Large);
            this.sizeToolStripComboBox.Visible = false;
            this.sizeToolStripComboBox.SelectedIndexChanged += new EventHandler(sizeToolStripComboBox_SelectedIndexChanged);

            // Appended after the base filter controls.
            QueryFilter.Items.AddRange(new ToolStripItem[] {
                new ToolStripSeparator(),
                this.showModeToolStripButton,
                this.showModeToolStripComboBox,
                toolStripSeparator1,
                this.timeToolStripComboBox,
                toolStripSeparator2,
                this.sizeToolStripComboBox
            });
        }

        private void Rep10005_Load(object sender, EventArgs e)
        {
            try
            {
                // The saved value packs two choices: mode is value / 2 and time display is value %
                // 2. For example, 3 gives view mode (1) with times hidden (1), and 2 gives view
                // mode with times shown (0).
                int showModel = UserSettings.Instance.SumarySetting;
                // Setting the mode fires its handler while the time box has no selection yet, so
                // SettingSYS saves nothing there. Setting the time box then fires the time
                // handler, which saves the combined value again.
                showModeToolStripComboBox.SelectedIndex = showModel / 2;
                timeToolStripComboBox.SelectedIndex = showModel % 2;
                // Size is not part of the saved setting, so Normal is chosen on every load. This
                // fires the size handler, whose BindReportView call returns without adding rows
                // before the first query.
                sizeToolStripComboBox.SelectedIndex = 1;
            }
            catch (Exception ex)
            {
                Utils.ExceptionManage(ex);
            }
        }

        /// <summary>
        /// Maps the size choice to a square image size and rebinds the current page so rows and
        /// images take the new height. Unlike the time handler it does not check for loaded data,
        /// because BindReportView returns early when PageAttRecords is null.
        /// </summary>
        private void sizeToolStripComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            //判断当前选择的图片大小
            switch (sizeToolStripComboBox.SelectedIndex)
            {
                case 0:
                    ImageHeight = 45;
                    ImageWidth = 45;
                    break;
                case 1:
                    ImageHeight = 55;
                    ImageWidth = 55;
                    break;
                case 2:
                    ImageHeight = 70;
                    ImageWidth = 70;
                    break;
            }
            BindReportView(PositionPage);
        }

        /// <summary>
        /// Saves the time choice and redraws only the current page, since neither the page contents
        /// nor the page size depend on it.
        /// </summary>
        private void timeToolStripComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            SettingSYS();
            if (PageAttRecords != null)
            {
                BindReportView(PositionPage);
            }
        }

        /// <summary>
        /// A mode change needs a full Query rather than a rebind, because the data source string
        /// and the page size (36 text rows, 12 image rows) both depend on the mode.
        /// </summary>
        private void showModeToolStripComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            timeToolStripComboBox.Visible = showModeToolStripComboBox.SelectedIndex == 1;
            sizeToolStripComboBox.Visible = showModeToolStripComboBox.SelectedIndex == 1;
            toolStripSeparator1.Visible = showModeToolStripComboBox.SelectedIndex == 1;
            toolStripSeparator2.Visible = showModeToolStripComboBox.SelectedIndex == 1;
            SettingSYS();

            if (PageAttRecords != null)
            {
                Query();
            } 
        }

        //保存配置
        private void SettingSYS()
        {
            // Encodes mode * 2 + time index into SumarySetting, the inverse of the Load handler:
            // text with times is 0, text without is 1, view with times is 2 and view without is 3.
            // With no time selection neither branch runs, so nothing is saved and ShowTimes is not
            // changed.
            UserSettings userSettings = UserSettings.Instance;
            int showModel = 0;
            if (timeToolStripComboBox.SelectedIndex == 0)
            {
                if (showModeToolStripComboBox.SelectedIndex == 1)
                    showModel = 2;
                userSettings.SumarySetting = showModel;
                ShowTimes = true;
            }
            else if (timeToolStripComboBox.SelectedIndex == 1)
            {
                showModel = 1;
                if (showModeToolStripComboBox.SelectedIndex == 1)
                    showModel = 3;
                userSettings.SumarySetting = showModel;
                ShowTimes = false;
            }
        }

        /// <summary>
        /// 获得在打卡记录表中根据日期和 DIN 排好序的打卡记录列表
        /// </summary>
        /// <param name="pageIndxe">页数</param>
        private List<DayClockInRecord> GetRecords(int pageIndxe)
        {
            // A page index of 0 or less, which Query sets when there are no pages, leaves the list
            // untouched and returns it unchanged.
            if (pageIndxe > 0)
            {
                // Moving the page cursor makes CurentPageRecord yield that page's raw punches.
                PageAttRecords.CurentPageIndex = pageIndxe;
                List<AttRecord> listRecord = ProviderHelp.BaseEntityToAttRecord(PageAttRecords.CurentPageRecord);
                CurentPageRecords.Clear();
                string dateFormat = "d";
                string timeFormat = Res.Att.FullTimeFormat;
                // Starts with an empty placeholder whose din is 0, so the first record never joins
                // it and the placeholder itself is never stored.
                DayClockInRecord dayClockInRecord = new DayClockInRecord();
                AttImage attimage = new AttImage();
                // Marker path used when a punch has no photo or the user is unknown; the image
                // code checks for the "NoAttImage" text and draws a captioned blank instead of
                // loading a file.
                string noAttImage = @"NoAttImage\e";   
                foreach (AttRecord attRecord in listRecord)
                {
                    User user = new User();
                    user = attRecord.User;

                    string dept = string.Empty;
                    string pin = string.Empty;
                    string userName = string.Empty;
                    string date = attRecord.Clock.ToString(dateFormat);

                    if (user != null)
                    {
                        dept = user.Dept.Name;
                        pin = user.PIN;
                        userName = user.UserName;
                    }
                    //如果用户在同一天内刷卡两次以上
                    if (attRecord.DIN == dayClockInRecord.din && date == dayClockInRecord.date)
                    {
                        // Each time gets a trailing comma, so two punches give "t1,t2,". Readers
                        // split with RemoveEmptyEntries, so the last comma adds no field.
                        dayClockInRecord.time = String.Format("{0}{1},", dayClockInRecord.time, attRecord.Clock.ToString(timeFormat));
                        string attImagePath = attimage.ImagePathAndName(attRecord);
                        if (attImagePath == string.Empty)
                            attImagePath = noAttImage;
                        dayClockInRecord.ImagePath += attImagePath + "," + attRecord.Clock.ToString(timeFormat)+"@";
                    }
                    else
                    {
                        // A new DIN or date closes the current group. Groups with DIN 0 are never
                        // stored, which also drops the initial placeholder.
                        if (dayClockInRecord.din != 0 && dayClockInRecord.time != string.Empty)
                        {
                            // Drops the '@' after the last image entry before the row is stored.
                            if(dayClockInRecord.ImagePath.Length>1)             
                                dayClockInRecord.ImagePath = dayClockInRecord.ImagePath.Remove(dayClockInRecord.ImagePath.Length - 1, 1);
                            CurentPageRecords.Add(dayClockInRecord);
                            // Counts the punches in the closed row to widen ClockInTimeCount; a
                            // row with three times raises it from 2 to 3.
                            int clockInTime = dayClockInRecord.time.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Length;
                            if (clockInTime > ClockInTimeCount)
                                ClockInTimeCount = clockInTime;
                        }

                        dayClockInRecord = new DayClockInRecord();
                        dayClockInRecord.dept = dept;
                        dayClockInRecord.pin = pin;
                        dayClockInRecord.userName = userName;
                        dayClockInRecord.din = attRecord.DIN;
                        dayClockInRecord.date = date;
                        dayClockInRecord.time = String.Format("{0},", attRecord.Clock.ToString(timeFormat));//,分隔开
                        // The enrollment entry is "UID\UserEnrollImage" followed by ",@", so its
                        // caption part is empty and its photo is later fetched by the UID before
                        // the backslash.
                        string enrollImagepath = user != null ? user.UID.ToString() + "\\UserEnrollImage" : noAttImage;
                        dayClockInRecord.ImagePath = enrollImagepath+",@";
                        string attImagePath = attimage.ImagePathAndName(attRecord);
                        if (attImagePath == string.Empty)
                            attImagePath = noAttImage;
                        dayClockInRecord.ImagePath += attImagePath + "," + attRecord.Clock.ToString(timeFormat)+"@";   
                    }
                }

                //将最后一位用户打卡记录加入
                if (dayClockInRecord.din != 0 && dayClockInRecord.time != string.Empty)
                {
                    CurentPageRecords.Add(dayClockInRecord);
                    int clockInTime = dayClockInRecord.time.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Length;
                    if (clockInTime > ClockInTimeCount)
                        ClockInTimeCount = clockInTime;
                }
            }
            // Returns the field itself, not a new list.
            return CurentPageRecords;
        }

        /// <summary>
        /// Rebuilds the grid columns and must run after GetRecords so that ClockInTimeCount is
        /// current. Text mode adds ClockInTimeCount columns headed 1..N; view mode first adds an
        /// image column for the enrollment photo, then 1..N. For a count of 3 that gives
        /// "1","2","3" or UserImage,"1","2","3".
        /// </summary>
        private void Init10005Columns()
        {
            Report.CreateRep10005Columns(ReportView);

            if (showModeToolStripComboBox.SelectedIndex == 0)
            {
                for (int i = 0; i < ClockInTimeCount; i++)
                {
                    DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
                    column.HeaderText = (i + 1).ToString();
                    column.Tag = (i + 1).ToString();
                    ReportView.Columns.Add(column);
                }
            }
            else
            {
                // A shared 1x1 bitmap is the column's default image, shown in cells of shorter
                // rows that receive no value.
                Image img= new Bitmap(1,1);
                for (int i = 0; i <= ClockInTimeCount; i++)
                {
                    DataGridViewImageColumn CC = new DataGridViewImageColumn();
                    CC.Image = img;
                    CC.HeaderText = i.ToString();
                    CC.Tag = i.ToString();
                    if (i == 0)
                    {
                        CC.HeaderText =LORVIRO.Res.Labels.UserImage;  
                        CC.Tag = "UserImage";
                    }
                    ReportView.Columns.Add(CC);
                }
            }
        }



        public override bool Query()
        {
            bool ret = base.Query();
            // When the base query fails, the current grid is left as it is.
            if (!ret)
                return ret;

            // GetRecords does not clear the list for page 0, so clearing here keeps an empty
            // result from showing stale rows.
            CurentPageRecords.Clear();	//清空记录表
            if (showModeToolStripComboBox.SelectedIndex == 0)
            {
                // Text rows are short, so 36 fit on a page.
                ItemsPerPage = 36;  //显示36条
                PageAttRecords = new LORVIRO.Core.AttRecordPageRecord(Users, FromDate, ToDate,"summarize,text");
            }
            else
                PageAttRecords = new LORVIRO.Core.AttRecordPageRecord(Users, FromDate, ToDate, "summarize,view");
            // TotalItems comes from the paged source before the view-mode page size is set.
            TotalItems = PageAttRecords.TotalItem;

            if (showModeToolStripComboBox.SelectedIndex == 1)
                ItemsPerPage = 12;

            // Page 1 when there is data, otherwise 0, which makes GetRecords skip loading and
            // leaves the grid empty.
            PositionPage = TotalPages > 0 ? 1 : 0;
            
            BindReportView(PositionPage);

            // Applied after binding because the binding rebuilds the columns.
            Report.SetUserColumnsHide(ReportView);

            return ret;
        }

        public override bool Export(ExportType exportType, string filename)
        {
            // Adds nothing to the base export.
            bool ret = base.Export(exportType, filename);
            return ret;
        }

        protected override void exportBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            base.exportBackgroundWorker_DoWork(sender, e);

            // The argument is the target file name; for text export it also carries a message
            // after a '†' separator, which the header and column helpers receive.
            String filename = e.Argument as String;
            int currentCount = 0;

            // Any name containing "TXT", in any case, takes the text path; every other name goes
            // to the Excel table path.
            if (filename.ToUpper().Contains("TXT"))
            {
                try
                {
                    System.Text.StringBuilder builder = new System.Text.StringBuilder();
                    string masage = filename.Split('†')[1];
                    filename = filename.Split('†')[0];

                    string infoHead = LORVIRO.Att.Utils.GetDataGridViewHeadInfo(ReportView, masage);
                    builder.AppendLine(infoHead);

                    // Regroups each page through GetRecords, which overwrites the shared list; the
                    // grid itself is not rebound.
                    for (int page = 1; page <= TotalPages; page++)
                    {
                        CurentPageRecords = GetRecords(page);
                        
                        for (int i = 0; i < CurentPageRecords.Count; i++)
                        {
                            currentCount++;
                            string info = string.Empty;
                            ArrayList record = new ArrayList();
                            record = GetRecordsInfo(CurentPageRecords[i]);
                            info = LORVIRO.Att.Utils.GetUserSelectedColumnInfo(record, ReportView, masage);
                            builder.Append(info);

                            // The collected text is written in a single append, only when the
                            // counter reaches TotalItems.
                            if (currentCount == TotalItems)
                                File.AppendAllText(filename, builder.ToString());   //将字符串写入

                            // Progress is the share of rows done, truncated: 45 of 120 gives 37.
                            int progress = (int)((float)currentCount / (float)TotalItems * 100);
                            string userMessage = String.Format(LORVIRO.Res.Messages.AttInProcess, CurentPageRecords[i].userName, CurentPageRecords[i].date);
                            exportBackgroundWorker.ReportProgress(progress, userMessage);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Errors are shown in a message box rather than passed to the worker.
                    MessageBox.Show(ex.Message.ToString());
                }
            }
            else
            {
                string SqlConn = string.Empty;
                // Creates the Excel table from the grid and returns an insert command, with the
                // connection string passed back through SqlConn; when it returns null nothing is
                // exported.
                OleDbCommand dest = LORVIRO.Att.Utils.CreateExcelTable(ReportView, out SqlConn, filename);
                if (dest != null)
                {
                    using (OleDbConnection conn = new OleDbConnection(SqlConn))
                    {
                        dest.Connection = conn;
                        conn.Open();
                        ArrayList record = new ArrayList();
                        for (int page = 1; page <= TotalPages; page++)
                        {
                            CurentPageRecords = GetRecords(page);

                            for (int i = 0; i < CurentPageRecords.Count; i++)
                            {
                                currentCount++;
                                string info = string.Empty;

                                record = GetRecordsInfo(CurentPageRecords[i]);

                                OleDbParameterCollection paras = dest.Parameters;
                                int nextIndex = 0;
                                // Parameters are filled by position. nextIndex advances only on
                                // visible columns while record is indexed by column, so record
                                // must follow the grid's column order: if column 1 is hidden,
                                // record[2] goes to parameter 1.
                                for (int j = 0; j < ReportView.Columns.Count; j++)
                                {
                                    DataGridViewColumn column = ReportView.Columns[j];
                                    if (column.Visible)
                                    {
                                        paras[nextIndex].Value = record[j];
                                        nextIndex++;
                                    }
                                }
                                dest.ExecuteNonQuery();
                                record.Clear();
                                int progress = (int)((float)currentCount / (float)TotalItems * 100);
                                string userMessage = String.Format(LORVIRO.Res.Messages.AttInProcess, CurentPageRecords[i].userName, CurentPageRecords[i].date);
                                exportBackgroundWorker.ReportProgress(progress, userMessage);
                            }
                        }
                    }
                    dest.Dispose();
                    dest = null;
                }
            }
        }

        /// <summary>
        /// 组合用户打卡记录
        /// </summary>
        private ArrayList GetRecordsInfo(DayClockInRecord clockInRecord)
        {
            ArrayList ret = new ArrayList();
            ret.Add(clockInRecord.dept);
            ret.Add(clockInRecord.pin);
            ret.Add(clockInRecord.userName);
            ret.Add(clockInRecord.din);
            ret.Add(clockInRecord.date);

            if(showModeToolStripComboBox.SelectedIndex==1)
                ret.Add(string.Empty);
            string[] tempTime = clockInRecord.time.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);

            for (int i = 0; i < ClockInTimeCount; i++)
            {
                if (i < tempTime.Length)
                    ret.Add(tempTime[i]);
                else
                    ret.Add(string.Empty);
            }
            return ret;
        }

        /// <summary>
        /// Collects every page as rows of printable values without touching the grid. It follows
        /// the mode of the last bind through ImageView and the caption choice through ShowTimes, so
        /// the output matches what was last shown.
        /// </summary>
        protected override void printBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            base.printBackgroundWorker_DoWork(sender, e);
            List<AttRecord> attRecord = new List<AttRecord>();
            for (int page = 1; page <= TotalPages; page++)
            {
                CurentPageRecords = GetRecords(page);

                // Covers every grouped row of the page, whatever the page size.
                EndItemIndex = CurentPageRecords.Count;
                for (int i = 0; i < EndItemIndex; i++)
                {
                    ArrayList record = new ArrayList();
                    ArrayList record2 = new ArrayList();

                    DayClockInRecord ClockInRecord = CurentPageRecords[i];
                    record.AddRange(new object[]{ 
                        ClockInRecord.dept, 
                        ClockInRecord.pin,
                        ClockInRecord.userName, 
                        ClockInRecord.din, 
                        ClockInRecord.date
				    });

                    if (!ImageView)
                    {
                        record.AddRange(ClockInRecord.time.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries));
                    }
                    else
                    {
                        // Same parsing as BindReportView: each '@' piece is "path,caption".
                        string[] images = ClockInRecord.ImagePath.Split(new char[] { '@' });
                        if (images.Length > 1)
                        {
                            for (int j = 0; j < images.Length; j++)
                            {
                                string[] parts = images[j].ToString().Split(new char[] { ',' });
                                // Reached at the empty piece after the last '@', which ends the
                                // row's images.
                                if (parts.Length < 2)
                                {
                                    break;
                                }
                                string path = parts[0];
                                Image img = null;
                                bool flag = true;
                                string mes = parts[1];
                                ImageBin imgBin = new ImageBin();
                                //如果是登记照片
                                if (path.Contains("UserEnrollImage"))
                                {
                                    // The UID before the backslash selects the stored enrollment
                                    // image; when no data is stored, the NoPicture resource is
                                    // used.
                                    string[] userId = path.Split(new char[] { '\\' });
                                    string uStr = userId[0];
                                    imgBin = ImageBin.GetImage(uStr);

                                    if (imgBin.Data.Length != 0)
                                        img = Image.FromStream(new MemoryStream(imgBin.Data));
                                    else
                                        img = Res.Images.NoPicture;

                                    int mesHeight = ImageHeight / 10 + 7;

                                    img = LORVIRO.Att.Utils.ChangeImageSizes(img, ImageWidth, ImageHeight, mes);
                                }
                                else
                                {
                                    if (path.Contains("NoAttImage"))
                                    {
                                        Image noimg = null;
                                        if (!ShowTimes)
                                        {
                                            mes = string.Empty;
                                        }
                                        // Placeholder cells pass a null image with only the time
                                        // caption, which is blanked when times are hidden.
                                        img = LORVIRO.Att.Utils.ChangeImageSizes(noimg, ImageWidth, ImageHeight, mes);
                                    }
                                    else
                                    {
                                        if (flag)
                                        {
                                            img = Image.FromFile(path, true);
                                            if (!ShowTimes)
                                            {
                                                mes = string.Empty;
                                            }
                                            img = LORVIRO.Att.Utils.ChangeImageSizes(img, ImageWidth, ImageHeight, mes);
                                        }
                                    }
                                }
                                record.Add(img);
                                
                            }
                        }
                    }

                    // Keeps only the values of visible columns and skips indexes past the end of
                    // record, so shorter rows give shorter lists.
                    for (int j = 0; j < ReportView.Columns.Count; j++)
                    {
                        DataGridViewColumn column = ReportView.Columns[j];
                        if (column.Visible)
                        {
                            if (record.Count > j)
                                record2.Add(record[j]);
                        }
                    }

                    PrintRecords.Add(record2);
                }

                // Progress is counted per page: page 3 of 8 gives 37.
                int Progress = (int)((float)page / (float)TotalPages * 100);
                string userMessage = String.Format(LORVIRO.Res.Messages.AttInProcess, LORVIRO.Res.Labels.CurrentPage, page.ToString());
                printBackgroundWorker.ReportProgress(Progress, userMessage);
            }
        }
        /// <summary>
        /// Order matters here: GetRecords fills the list and ClockInTimeCount, Init10005Columns
        /// then sizes the columns, and only after that are rows added.
        /// </summary>
        protected override void  BindReportView(int pageIndex) 
        {
	        base.BindReportView(pageIndex);

            // Before the first query only the base binding runs.
            if (PageAttRecords == null)
                return;

            GetRecords(pageIndex);

            Init10005Columns();

            EndItemIndex = CurentPageRecords.Count;
            for (int i = 0; i < EndItemIndex; i++)
            {
                DayClockInRecord ClockInRecord = CurentPageRecords[i];
                List<Object> record = new List<Object>();

                record.AddRange(new object[]{ 
                        ClockInRecord.dept, 
                        ClockInRecord.pin,
                        ClockInRecord.userName, 
                        ClockInRecord.din, 
                        ClockInRecord.date
				    });

                if (showModeToolStripComboBox.SelectedIndex == 0)
                {  
                        // Rows with fewer times than there are punch columns leave the later cells
                        // empty.
                        record.AddRange(ClockInRecord.time.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries));

                        ReportView.Rows.Add(record.ToArray());
                        // Records the mode for the print worker.
                        ImageView = false;
                }
                else
                {
                    ImageView = true;

                    // View rows hold the five fixed fields, then the enrollment photo, then one
                    // image per punch, matching the columns made by Init10005Columns.
                    string[] images = ClockInRecord.ImagePath.Split(new char[] { '@' });
                    if (images.Length > 1)
                    {
                        for (int j = 0; j < images.Length; j++)
                        {
                            string[] parts = images[j].ToString().Split(new char[] { ',' });
                            // Reached at the empty piece after the last '@', which ends the row's
                            // images.
                            if (parts.Length < 2)
                            {
                                break;
                            }
                            string path = parts[0];
                            Image img=null;
                            bool flag = true;
                            string mes = parts[1];
                            ImageBin imgBin = new ImageBin();
                            //如果是登记照片
                            if (path.Contains("UserEnrollImage"))
                            {
                                string[] userId = path.Split(new char[] { '\\' });
                                string uStr = userId[0];
                                // Enrollment photos come from ImageBin by UID, with NoPicture when
                                // no data is stored. Their caption is always empty, so the time
                                // choice has no effect on them.
                                imgBin = ImageBin.GetImage(uStr);

                                if (imgBin.Data.Length != 0)
                                    img = Image.FromStream(new MemoryStream(imgBin.Data));
                                else
                                    img = Res.Images.NoPicture;

                                int mesHeight = ImageHeight / 10 + 7;

                                img = LORVIRO.Att.Utils.ChangeImageSizes(img, ImageWidth, ImageHeight, mes);
                            }
                            else
                            {
                                if (path.Contains("NoAttImage"))
                                {
                                    Image noimg=null;
                                    // The time box decides the caption here, and ShowTimes is
                                    // refreshed for the print worker.
                                    if (timeToolStripComboBox.SelectedIndex == 1)
                                    {
                                        mes = string.Empty;
                                        ShowTimes = false;
                                    }
                                    else
                                    {
                                        ShowTimes = true;
                                    }
                                    img = LORVIRO.Att.Utils.ChangeImageSizes(noimg, ImageWidth, ImageHeight, mes);
                                }
                                else
                                {
                                    if (flag)
                                    {
                                        // Punch photos are loaded from the stored path, then
                                        // scaled with the time caption unless times are hidden.
                                        img = Image.FromFile(path, true);
                                        if (timeToolStripComboBox.SelectedIndex == 1)
                                            mes = string.Empty;
                                        img = LORVIRO.Att.Utils.ChangeImageSizes(img, ImageWidth, ImageHeight, mes);
                                    }
                                }
                            }
                            record.Add(img);
                        }
                    }
                        ReportView.Rows.Add(record.ToArray());
                        // Row height follows the chosen image size so that the scaled images fit.
                        ReportView.Rows[i].Height = ImageHeight;
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Releases the container when it exists, then lets the base control dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // Rep10005
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.Name = "Rep10005";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

    }
}
