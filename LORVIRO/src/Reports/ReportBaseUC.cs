namespace LORVIRO.Reports
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Drawing.Printing;
    using System.IO;
    using System.Text;
    using System.Windows.Forms;

    using LORVIRO.Entity;
    using LORVIRO.ImportForms;

    /// <summary>
    ///     报表基类: the query filter bar (date range and query button, which reports extend in
    ///     AppendQueryFilterControls), the report grid, page navigation, and the export and print
    ///     workers whose DoWork the reports override to write their rows.
    ///     The host sets Users and the dates, then calls Query, Process, Export or Print. A report
    ///     sets TotalItems and PositionPage in Query and fills one page in BindReportView.
    /// </summary>
    public partial class ReportBaseUC : UserControl
    {
        #region Fields

        /// <summary>
        ///     The separator between the file path and the column list in the argument of a text
        ///     export: "path†0,1,4".
        /// </summary>
        public const char ExportArgumentSeparator = '†';

        private DataGridView reportView;
        private List<User> users = new List<User>();
        private int totalItems;
        private int itemsPerPage;
        private int positionPage;
        private bool initialized;

        /// <summary>
        ///     The filter condition packed for the result queries; reports set it in Query.
        /// </summary>
        protected string QueryCondition = string.Empty;

        /// <summary>
        ///     Rows bound on the current page, including a totals row; reports set it.
        /// </summary>
        protected int EndItemIndex;

        /// <summary>
        ///     Rows collected by printBackgroundWorker_DoWork: one ArrayList per printed row, holding
        ///     the values of the visible columns in order (text or images).
        /// </summary>
        protected List<ArrayList> PrintRecords = new List<ArrayList>();

        /// <summary>
        ///     The header texts of the visible columns when printing started.
        /// </summary>
        protected List<string> PrintHeaders = new List<string>();

        /// <summary>
        ///     Result rounding step chosen in the filter (0.01, 0.05, 0.1, 0.5 or 1), with the
        ///     number format and decimal places that go with it.
        /// </summary>
        protected decimal ResultRounding = 0.1M;
        protected string DecimalFormat = "#0.#";
        protected int ResultPoint = 1;

        private int printRowIndex;
        private int printPageNumber;

        #endregion

        #region Events

        /// <summary>
        ///     Progress and status messages for the host's status bar.
        /// </summary>
        public event EventHandler<ReportEventArgs> MessageSend;

        #endregion

        #region Constructors

        public ReportBaseUC()
        {
            InitializeComponent();
            this.reportView = this.reportDataGridView;
            this.itemsPerPage = DefaultItemsPerPage;
        }

        #endregion

        #region Properties

        /// <summary>
        ///     The report grid. Setting it only points the report at another grid (used to export
        ///     with a report's column settings); the new grid is not placed in this control.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public DataGridView ReportView
        {
            get { return reportView; }
            set { reportView = value; }
        }

        /// <summary>
        ///     The filter bar above the grid.
        /// </summary>
        [Browsable(false)]
        public ToolStrip QueryFilter
        {
            get { return queryFilterToolStrip; }
        }

        /// <summary>
        ///     The users the report covers; never null.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<User> Users
        {
            get { return users; }
            set { users = value ?? new List<User>(); }
        }

        /// <summary>
        ///     First day of the range, at 00:00:00.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public DateTime FromDate
        {
            get { return fromDateTimePicker.Value.Date; }
            set { fromDateTimePicker.Value = value.Date; }
        }

        /// <summary>
        ///     Last day of the range, at 23:59:59, so clocks on that day are inside it.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public DateTime ToDate
        {
            get { return toDateTimePicker.Value.Date.AddDays(1).AddSeconds(-1); }
            set { toDateTimePicker.Value = value.Date; }
        }

        /// <summary>
        ///     The signed-in operator's report settings.
        /// </summary>
        protected UserSettings Personality
        {
            get { return UserSettings.Instance; }
        }

        /// <summary>
        ///     Records in the current query; setting it updates the navigation.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int TotalItems
        {
            get { return totalItems; }
            set
            {
                totalItems = value < 0 ? 0 : value;
                UpdatePager();
            }
        }

        /// <summary>
        ///     Records per page; values below 1 count as 1.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int ItemsPerPage
        {
            get { return itemsPerPage; }
            set
            {
                itemsPerPage = value < 1 ? 1 : value;
                UpdatePager();
            }
        }

        /// <summary>
        ///     Pages needed for TotalItems, 0 when there are none. 25 items at 10 per page give 3.
        /// </summary>
        [Browsable(false)]
        public int TotalPages
        {
            get { return totalItems == 0 ? 0 : (totalItems + itemsPerPage - 1) / itemsPerPage; }
        }

        /// <summary>
        ///     The page shown, from 1; 0 when nothing is shown.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int PositionPage
        {
            get { return positionPage; }
            set
            {
                positionPage = value;
                UpdatePager();
            }
        }

        /// <summary>
        ///     True while an export or print is running; reports that process add their own
        ///     workers.
        /// </summary>
        [Browsable(false)]
        public virtual bool IsBusy
        {
            get { return exportBackgroundWorker.IsBusy || printBackgroundWorker.IsBusy; }
        }

        /// <summary>
        ///     The operator's rows-per-page setting, 36 when it is not set.
        /// </summary>
        private static int DefaultItemsPerPage
        {
            get
            {
                int count = DAL.Parameter.ItemsPerPage;
                return count > 0 ? count : 36;
            }
        }

        #endregion

        #region Init

        /// <summary>
        ///     The report's set-up runs once, when the control is first loaded, so a report's own
        ///     designer fields already exist: columns (InitUserControls), filter items
        ///     (AppendQueryFilterControls), then texts (Translate).
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            if (!initialized && !DesignMode)
            {
                initialized = true;
                InitUserControls();
                AppendQueryFilterControls();
                Translate();
            }
            base.OnLoad(e);
        }

        /// <summary>
        ///     Sets the date range to the operator's last one, or to this month up to today.
        /// </summary>
        protected virtual void InitUserControls()
        {
            DateTime from = DateTime.Today.AddDays(1 - DateTime.Today.Day);
            DateTime to = DateTime.Today;
            try
            {
                UserSettings settings = Personality;
                // Date.MinDateValue is the settings' "not set".
                if (settings.FromDay > Att.Date.MinDateValue && settings.ToDay > Att.Date.MinDateValue
                    && settings.FromDay <= settings.ToDay)
                {
                    from = settings.FromDay;
                    to = settings.ToDay;
                }
            }
            catch (Exception)
            {
            }
            FromDate = from;
            ToDate = to;
        }

        /// <summary>
        ///     Adds the query button after the date range; reports call this first and add their
        ///     own items after it.
        /// </summary>
        protected virtual void AppendQueryFilterControls()
        {
            this.queryFilterToolStrip.Items.AddRange(new ToolStripItem[] { new ToolStripSeparator(), this.queryToolStripButton });
        }

        /// <summary>
        ///     Texts of the base controls; reports add theirs after calling it.
        /// </summary>
        protected virtual void Translate()
        {
            fromToolStripLabel.Text = Res.Att.From;
            toToolStripLabel.Text = Res.Att.To;
            queryToolStripButton.Text = Res.Labels.Query;
            moveFirstToolStripButton.Text = Res.Labels.MoveFirst;
            movePreviousToolStripButton.Text = Res.Labels.MovePrevious;
            moveNextToolStripButton.Text = Res.Labels.MoveNext;
            moveLastToolStripButton.Text = Res.Labels.MoveLast;
            UpdatePager();
        }

        #endregion

        #region Column settings

        /// <summary>
        ///     Applies the saved column settings of the report (ReportView.Tag) for user uid, or the
        ///     defaults when uid has none: a column whose Tag matches an entry takes its visibility
        ///     and, when positive, its width. onlyVisible reads only the entries of shown columns.
        /// </summary>
        public void SetColumnWidth(int uid, bool onlyVisible)
        {
            if (reportView == null || reportView.Tag == null) return;
            string reportId = reportView.Tag.ToString();
            List<UserColumn> columns = Att.Utils.GetColumnValues(uid, reportId, onlyVisible);
            if (columns == null || columns.Count == 0)
                columns = Att.Utils.GetColumnValues(DAL.Parameter.SystemUid, reportId, onlyVisible);
            if (columns == null) return;
            foreach (DataGridViewColumn column in reportView.Columns)
            {
                if (column.Tag == null) continue;
                string name = column.Tag.ToString();
                foreach (UserColumn userColumn in columns)
                {
                    if (userColumn.ColumnName == name)
                    {
                        column.Visible = userColumn.Visible;
                        if (userColumn.Width > 0) column.Width = userColumn.Width;
                        break;
                    }
                }
            }
        }

        /// <summary>
        ///     Double-clicking the filter bar (reports attach this) opens the column settings of
        ///     the report for the operator; after Apply the saved settings are applied to the grid.
        /// </summary>
        protected void QueryFilter_DoubleClick(object sender, EventArgs e)
        {
            if (reportView == null || reportView.Tag == null || Guider.Operator == null) return;
            using (AttForms.UserColumnsSettings settings = new AttForms.UserColumnsSettings())
            {
                settings.BindColumns(reportView.Columns, reportView.Tag.ToString());
                if (settings.ShowDialog(this) == DialogResult.OK)
                    SetColumnWidth(Guider.Operator.UID, false);
            }
        }

        /// <summary>
        ///     Indexes of the visible columns, comma separated, e.g. "0,1,4".
        /// </summary>
        protected string GetVisibleColumnList()
        {
            StringBuilder list = new StringBuilder();
            for (int i = 0; i < reportView.Columns.Count; i++)
            {
                if (!reportView.Columns[i].Visible) continue;
                if (list.Length > 0) list.Append(',');
                list.Append(i);
            }
            return list.ToString();
        }

        #endregion

        #region Query

        /// <summary>
        ///     Checks that users are chosen and the range is not reversed (with a message when
        ///     not), remembers the range for the operator, and empties the grid and the paging.
        ///     Reports query their records after it returns true.
        /// </summary>
        public virtual bool Query()
        {
            if (!CheckCondition()) return false;
            try
            {
                Personality.FromDay = FromDate;
                Personality.ToDay = ToDate.Date;
            }
            catch (Exception)
            {
            }
            if (reportView != null) reportView.Rows.Clear();
            totalItems = 0;
            positionPage = 0;
            UpdatePager();
            return true;
        }

        /// <summary>
        ///     The same checks as Query, before a report (re)calculates attendance.
        /// </summary>
        public virtual bool Process()
        {
            return CheckCondition();
        }

        private bool CheckCondition()
        {
            if (users.Count == 0)
            {
                Att.Utils.ShowMessage(Res.Messages.UserAlarm, MessageBoxIcon.Asterisk);
                return false;
            }
            if (FromDate > ToDate)
            {
                Att.Utils.ShowMessage(Res.Messages.ErrBeginDateOverEnd, MessageBoxIcon.Asterisk);
                return false;
            }
            return true;
        }

        /// <summary>
        ///     Empties the grid and records the page; reports then add the page's rows.
        /// </summary>
        protected virtual void BindReportView(int pageIndex)
        {
            if (reportView != null) reportView.Rows.Clear();
            positionPage = pageIndex;
            UpdatePager();
        }

        /// <summary>
        ///     Shows page (clamped to 1..TotalPages); nothing happens while no page exists.
        /// </summary>
        protected void GoToPage(int page)
        {
            int pages = TotalPages;
            if (pages == 0) return;
            if (page < 1) page = 1;
            if (page > pages) page = pages;
            BindReportView(page);
        }

        private void UpdatePager()
        {
            int pages = TotalPages;
            positionToolStripTextBox.Text = positionPage.ToString();
            pageCountToolStripLabel.Text = "/ " + pages.ToString();
            totalItemsToolStripLabel.Text = string.Format(Res.Labels.TotalItemCount, totalItems);
            moveFirstToolStripButton.Enabled = movePreviousToolStripButton.Enabled = positionPage > 1;
            moveNextToolStripButton.Enabled = moveLastToolStripButton.Enabled = positionPage < pages;
        }

        private void moveFirstToolStripButton_Click(object sender, EventArgs e)
        {
            GoToPage(1);
        }

        private void movePreviousToolStripButton_Click(object sender, EventArgs e)
        {
            GoToPage(positionPage - 1);
        }

        private void moveNextToolStripButton_Click(object sender, EventArgs e)
        {
            GoToPage(positionPage + 1);
        }

        private void moveLastToolStripButton_Click(object sender, EventArgs e)
        {
            GoToPage(TotalPages);
        }

        /// <summary>
        ///     Enter in the page box goes to that page; a number outside the pages is refused.
        /// </summary>
        private void positionToolStripTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Enter) return;
            int page;
            if (int.TryParse(positionToolStripTextBox.Text.Trim(), out page) && page >= 1 && page <= TotalPages)
            {
                GoToPage(page);
            }
            else
            {
                Att.Utils.ShowMessage(Res.Messages.OutPageIndex, MessageBoxIcon.Asterisk);
                UpdatePager();
            }
        }

        private void queryToolStripButton_Click(object sender, EventArgs e)
        {
            Query();
        }

        #endregion

        #region Messages

        protected virtual void OnMessageSend(ReportEventArgs e)
        {
            if (MessageSend != null)
                MessageSend(this, e);
        }

        #endregion

        #region Export

        /// <summary>
        ///     Starts the export worker. A text export writes a .txt file (the extension is added
        ///     when missing) and passes "path†columns" with the visible column indexes; the other
        ///     types pass the path. False when busy or there is nothing to export.
        /// </summary>
        public virtual bool Export(ExportType exportType, string filename)
        {
            if (IsBusy || string.IsNullOrEmpty(filename)) return false;
            if (totalItems <= 0)
            {
                Att.Utils.ShowMessage(Res.Messages.ExportAlarm, MessageBoxIcon.Asterisk);
                return false;
            }
            string argument = filename;
            if (exportType == ExportType.Text)
            {
                if (!filename.ToUpper().Contains("TXT")) filename += ".txt";
                argument = filename + ExportArgumentSeparator + GetVisibleColumnList();
            }
            OnMessageSend(new ReportEventArgs(Res.Labels.Working, 0));
            exportBackgroundWorker.RunWorkerAsync(argument);
            return true;
        }

        /// <summary>
        ///     The export replaces the file: reports append to it, so an old file is deleted first.
        /// </summary>
        protected virtual void exportBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            string argument = e.Argument as string;
            if (string.IsNullOrEmpty(argument)) return;
            string path = argument.Split(ExportArgumentSeparator)[0];
            if (File.Exists(path)) File.Delete(path);
        }

        private void exportBackgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            OnMessageSend(new ReportEventArgs(e.UserState as string ?? string.Empty, e.ProgressPercentage));
        }

        private void exportBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                OnMessageSend(new ReportEventArgs(Res.Messages.OperateFailure, 100));
                Att.Utils.ShowMessage(Res.Messages.OperateFailure + Environment.NewLine + e.Error.Message, MessageBoxIcon.Error);
            }
            else
            {
                OnMessageSend(new ReportEventArgs(Res.Messages.ExportSuccess, 100));
            }
        }

        #endregion

        #region Print

        /// <summary>
        ///     Starts collecting the rows to print; the preview opens when they are collected.
        ///     False when busy or there is nothing to print.
        /// </summary>
        public virtual bool Print()
        {
            if (IsBusy) return false;
            if (totalItems <= 0)
            {
                Att.Utils.ShowMessage(Res.Messages.PrintAlarm, MessageBoxIcon.Asterisk);
                return false;
            }
            OnMessageSend(new ReportEventArgs(Res.Labels.Working, 0));
            printBackgroundWorker.RunWorkerAsync();
            return true;
        }

        /// <summary>
        ///     Starts a fresh print: empties PrintRecords and takes the visible column headers.
        ///     Reports then add one row per record.
        /// </summary>
        protected virtual void printBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            PrintRecords = new List<ArrayList>();
            PrintHeaders = new List<string>();
            foreach (DataGridViewColumn column in reportView.Columns)
            {
                if (column.Visible) PrintHeaders.Add(column.HeaderText);
            }
        }

        private void printBackgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            OnMessageSend(new ReportEventArgs(e.UserState as string ?? string.Empty, e.ProgressPercentage));
        }

        private void printBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                OnMessageSend(new ReportEventArgs(Res.Messages.OperateFailure, 100));
                Att.Utils.ShowMessage(Res.Messages.OperateFailure + Environment.NewLine + e.Error.Message, MessageBoxIcon.Error);
                return;
            }
            OnMessageSend(new ReportEventArgs(Res.Messages.OperateCompleted, 100));
            if (PrinterSettings.InstalledPrinters.Count == 0)
            {
                PrintToFile();
                return;
            }
            using (PrintDocument document = new PrintDocument())
            using (PrintPreviewDialog preview = new PrintPreviewDialog())
            {
                document.DocumentName = reportView.Tag == null ? Res.Labels.Report : reportView.Tag.ToString();
                document.DefaultPageSettings.Landscape = PrintHeaders.Count > 8;
                document.BeginPrint += new PrintEventHandler(document_BeginPrint);
                document.PrintPage += new PrintPageEventHandler(document_PrintPage);
                preview.Document = document;
                preview.ShowDialog(this);
            }
        }

        /// <summary>
        ///     Where no printer is installed the pages go to PNG files instead: an A4 page at 100
        ///     dots per inch (printer units) with one-inch margins, the first page in the chosen
        ///     file and the next ones beside it as name-2.png, name-3.png, ...
        /// </summary>
        private void PrintToFile()
        {
            string path;
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.Filter = "PNG (*.png)|*.png";
                dialog.DefaultExt = "png";
                dialog.AddExtension = true;
                dialog.FileName = reportView.Tag == null ? Res.Labels.Report : reportView.Tag.ToString();
                if (dialog.ShowDialog(this) != DialogResult.OK) return;
                path = dialog.FileName;
            }
            bool landscape = PrintHeaders.Count > 8;
            Rectangle page = new Rectangle(0, 0, landscape ? 1169 : 827, landscape ? 827 : 1169);
            Rectangle margins = Rectangle.Inflate(page, -100, -100);
            string first = Path.Combine(Path.GetDirectoryName(Path.GetFullPath(path)), Path.GetFileNameWithoutExtension(path));
            document_BeginPrint(this, new PrintEventArgs());
            bool more = true;
            while (more)
            {
                using (Bitmap bitmap = new Bitmap(page.Width, page.Height))
                {
                    bitmap.SetResolution(100, 100);
                    using (Graphics g = Graphics.FromImage(bitmap))
                    {
                        g.Clear(Color.White);
                        PrintPageEventArgs args = new PrintPageEventArgs(g, margins, page, null);
                        document_PrintPage(this, args);
                        more = args.HasMorePages;
                    }
                    bitmap.Save(printPageNumber == 1 ? path : first + "-" + printPageNumber + ".png", System.Drawing.Imaging.ImageFormat.Png);
                }
            }
            OnMessageSend(new ReportEventArgs(Res.Messages.OperateCompleted + ": " + path, 100));
        }

        private void document_BeginPrint(object sender, PrintEventArgs e)
        {
            printRowIndex = 0;
            printPageNumber = 0;
        }

        /// <summary>
        ///     Draws the collected rows as a table: the columns share the page width in proportion
        ///     to their grid widths, the header row repeats on every page, and images are scaled
        ///     into their cells.
        /// </summary>
        private void document_PrintPage(object sender, PrintPageEventArgs e)
        {
            Graphics g = e.Graphics;
            Rectangle bounds = e.MarginBounds;
            Font font = reportView.Font ?? this.Font;
            printPageNumber++;

            List<float> widths = GetPrintColumnWidths(bounds.Width);
            float lineHeight = font.GetHeight(g) + 6;
            float y = bounds.Top;

            PrintRow(g, font, bounds.Left, y, lineHeight, widths, new ArrayList(PrintHeaders), true);
            y += lineHeight;

            while (printRowIndex < PrintRecords.Count)
            {
                ArrayList row = PrintRecords[printRowIndex];
                float rowHeight = GetPrintRowHeight(row, lineHeight);
                if (y + rowHeight > bounds.Bottom && y > bounds.Top + lineHeight) break;
                PrintRow(g, font, bounds.Left, y, rowHeight, widths, row, false);
                y += rowHeight;
                printRowIndex++;
            }

            string footer = string.Format("{0} {1}", Res.Labels.CurrentPage, printPageNumber);
            g.DrawString(footer, font, Brushes.Black, bounds.Left, bounds.Bottom + 4);
            e.HasMorePages = printRowIndex < PrintRecords.Count;
        }

        private List<float> GetPrintColumnWidths(int pageWidth)
        {
            List<float> widths = new List<float>();
            float total = 0;
            foreach (DataGridViewColumn column in reportView.Columns)
            {
                if (!column.Visible) continue;
                widths.Add(column.Width);
                total += column.Width;
            }
            while (widths.Count < PrintHeaders.Count)
            {
                widths.Add(80);
                total += 80;
            }
            for (int i = 0; i < widths.Count; i++)
                widths[i] = total > 0 ? widths[i] * pageWidth / total : 0;
            return widths;
        }

        private static float GetPrintRowHeight(ArrayList row, float lineHeight)
        {
            float height = lineHeight;
            foreach (object value in row)
            {
                Image image = value as Image;
                if (image != null && image.Height > height) height = image.Height;
            }
            return height;
        }

        private static void PrintRow(Graphics g, Font font, float left, float top, float height, List<float> widths, ArrayList values, bool header)
        {
            float x = left;
            for (int i = 0; i < widths.Count; i++)
            {
                RectangleF cell = new RectangleF(x, top, widths[i], height);
                if (header) g.FillRectangle(Brushes.Gainsboro, cell);
                g.DrawRectangle(Pens.Gray, cell.X, cell.Y, cell.Width, cell.Height);
                object value = i < values.Count ? values[i] : null;
                Image image = value as Image;
                if (image != null)
                {
                    float scale = Math.Min(1f, Math.Min((cell.Width - 2) / image.Width, (cell.Height - 2) / image.Height));
                    if (scale > 0)
                        g.DrawImage(image, cell.X + 1, cell.Y + 1, image.Width * scale, image.Height * scale);
                }
                else if (value != null)
                {
                    RectangleF text = new RectangleF(cell.X + 2, cell.Y + 3, cell.Width - 4, cell.Height - 4);
                    g.DrawString(Convert.ToString(value), font, Brushes.Black, text);
                }
                x += widths[i];
            }
        }

        #endregion

        #region Import

        /// <summary>
        ///     Imports the punches of the data import wizard from the rows of dtSource, whose
        ///     columns are named as the REP10001 columns (PIN or DIN, Date, Time, and optionally
        ///     AttType, DN, Remark; ImportDataThird names them from the wizard's column map). A
        ///     row holds one punch in Time, or, as the daily clock-in table REP10005 has them, one
        ///     in each column numbered 1, 2, ... The user is found by PIN, or by DIN when the PIN
        ///     is empty; a row whose user is unknown or whose date and times do not read as clocks
        ///     is refused. A punch already stored
        ///     for the user at that clock is replaced, as a download from a terminal does. Progress
        ///     goes to worker as a ProcessResult after each row; a cancel request stops the import.
        /// </summary>
        public virtual void ImportDataProcess(BackgroundWorker worker, DataTable dtSource, DoWorkEventArgs e)
        {
            int total = dtSource == null ? 0 : dtSource.Rows.Count;
            int success = 0;
            int failed = 0;
            int operatorUid = Guider.Operator == null ? 0 : Guider.Operator.UID;
            for (int i = 0; i < total; i++)
            {
                if (worker.CancellationPending)
                {
                    e.Cancel = true;
                    break;
                }
                DataRow row = dtSource.Rows[i];
                // A result a row: the progress handler runs later on the window's thread.
                ProcessResult result = new ProcessResult();
                result.ProcessRecord = i + 1;
                result.Message = string.Empty;

                string pin = GetImportCell(row, "PIN");
                User user = null;
                ulong din;
                if (pin.Length > 0)
                    user = User.GetUserByPIN(pin);
                else if (ulong.TryParse(GetImportCell(row, "DIN"), out din))
                    user = User.GetUserByDIN(din);
                string day = GetImportCell(row, "Date");
                List<string> times = new List<string>();
                foreach (DataColumn column in dtSource.Columns)
                {
                    int number;
                    string time = GetImportCell(row, column.ColumnName);
                    if (time.Length > 0 && (column.ColumnName == "Time" || (int.TryParse(column.ColumnName, out number) && number > 0)))
                        times.Add(time);
                }
                if (times.Count == 0)
                    times.Add(string.Empty);
                List<DateTime> clocks = new List<DateTime>();
                string badTime = null;
                foreach (string time in times)
                {
                    DateTime clock = GetImportClock(day, time);
                    if (clock == Att.Date.MinDateValue)
                        badTime = time;
                    clocks.Add(clock);
                }

                if (user == null)
                {
                    failed++;
                    result.Message = string.Format("{0} {1}: {2} - {3} {4}: {5}{6}", Res.Att.Row, i + 1, Res.Messages.ImportError,
                        Res.Labels.PIN, pin.Length > 0 ? pin : GetImportCell(row, "DIN"), Res.Messages.DataNotExist, Environment.NewLine);
                }
                else if (badTime != null)
                {
                    failed++;
                    result.Message = string.Format("{0} {1}: {2} - {3} {4} {5}{6}", Res.Att.Row, i + 1, Res.Messages.ImportError,
                        Res.Messages.DateTime, day, badTime, Environment.NewLine);
                }
                else
                {
                    try
                    {
                        foreach (DateTime clock in clocks)
                            SaveImportedRecord(row, user, clock, operatorUid);
                        success++;
                    }
                    catch (Exception ex)
                    {
                        failed++;
                        result.Message = string.Format("{0} {1}: {2} - {3}{4}", Res.Att.Row, i + 1, Res.Messages.ImportError, ex.Message, Environment.NewLine);
                    }
                }
                result.SuccessRecord = success;
                result.FailedRecord = failed;
                worker.ReportProgress((int)((i + 1) * 100L / total), result);
            }
        }

        private static void SaveImportedRecord(DataRow row, User user, DateTime clock, int operatorUid)
        {
            AttRecord record = new AttRecord();
            record.DIN = user.DIN;
            record.Clock = clock;
            int dn;
            if (int.TryParse(GetImportCell(row, "DN"), out dn))
                record.DN = dn;
            string type = GetImportAttTypeId(GetImportCell(row, "AttType"));
            if (type != null)
                record.AttTypeId = type;
            record.Remark = GetImportCell(row, "Remark");
            record.CollectDate = DateTime.Now;
            record.LastUpdatedUID = operatorUid;
            // Not new: Save removes a stored punch of the user at the same clock
            // before writing this one, so importing a file twice adds nothing.
            record.IsNew = false;
            record.Save();
        }

        private static string GetImportCell(DataRow row, string column)
        {
            if (!row.Table.Columns.Contains(column) || row[column] == DBNull.Value) return string.Empty;
            return Convert.ToString(row[column]).Trim();
        }

        /// <summary>
        ///     The clock of a date cell and a time cell, each text or an Excel serial number; a
        ///     date cell that holds a time as well is enough alone. MinDateValue when they don't
        ///     read.
        /// </summary>
        private static DateTime GetImportClock(string dayText, string timeText)
        {
            DateTime day;
            if (!TryReadImportDateTime(dayText, out day)) return Att.Date.MinDateValue;
            if (timeText.Length == 0)
                return (day.TimeOfDay.Ticks > 0) ? day : Att.Date.MinDateValue;
            TimeSpan time;
            DateTime clock;
            if (TimeSpan.TryParse(timeText, out time) && time.Ticks >= 0 && time.TotalDays < 1)
                return day.Date + time;
            if (TryReadImportDateTime(timeText, out clock))
                return day.Date + clock.TimeOfDay;
            return Att.Date.MinDateValue;
        }

        private static bool TryReadImportDateTime(string text, out DateTime value)
        {
            if (DateTime.TryParse(text.Replace('/', '-'), out value) || DateTime.TryParse(text, out value)) return true;
            double serial;
            if (double.TryParse(text, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out serial)
                && serial > 0 && serial < 2958466)
            {
                value = DateTime.FromOADate(serial);
                return true;
            }
            return false;
        }

        /// <summary>
        ///     The attendance type of a cell holding its ID (H01) or its name as the reports
        ///     show it; null when empty or unknown, so the record keeps its default type.
        /// </summary>
        private static string GetImportAttTypeId(string text)
        {
            if (text.Length == 0) return null;
            foreach (AttTypeItem item in AttTypeItem.AttTypeItems)
            {
                if (string.Equals(item.ID, text, StringComparison.OrdinalIgnoreCase)
                    || string.Equals(Res.Att.ResourceManager.GetString(item.ID), text, StringComparison.OrdinalIgnoreCase)
                    || string.Equals(Att.Utils.GetAttTypeItemName(item), text, StringComparison.OrdinalIgnoreCase))
                    return item.ID;
            }
            return null;
        }

        #endregion
    }
}
