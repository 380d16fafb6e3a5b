/*
 * Runs the final import step on a BackgroundWorker and shows its progress, counts and messages,
 * alongside helpers that convert cell values. StartImportDataProcess passes ImportDataTable to the
 * worker. DoWork hands the worker, the table and the event args to the assigned Report's
 * ImportDataProcess, which reports progress with a ProcessResult. ProgressChanged copies that
 * result into the bar, the three counters and the message box. RunWorkerCompleted hides the bar
 * and sets IsComplete, which the hosting form reads on close. Report and ImportDataTable must both
 * be set before the import starts.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using LORVIRO.Reports;
using LORVIRO.Entity;
using LORVIRO.Att;

namespace LORVIRO.ImportForms
{
    /// <summary>
    /// 4.导入数据界面
    /// </summary>
    public class ImportDataFourth : ImportDataBase
    {
        private DataTable _importDataTable;

        /// <summary>
        /// Public so the hosting form can check IsBusy and request cancellation.
        /// </summary>
        public BackgroundWorker importDataWorker;

        /// <summary>
        /// The report that performs the row import; DoWork calls it, so it must be set before
        /// StartImportDataProcess.
        /// </summary>
        private ReportBaseUC report;

        private ProgressBar importDataProgressBar;
        private Label allLabel;
        private Label processRecordLabel;
        private Label successLabel;
        private Label successRecordLabel;
        private Label failedLabel;
        private Label failedRecordLabel;
        private RichTextBox messageBox;

        /// <summary>
        /// 指示是否已经导入完成
        /// </summary>
        public bool IsComplete = false;
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public ImportDataFourth()
        {
            InitializeComponent();
            Translate();
        }

        private void Translate()
        {
            titleLabel.Text = Res.Labels.ImportTitleFour;
            allLabel.Text = Res.Labels.AllNum;
            successLabel.Text = Res.Labels.SuccessNum;
            failedLabel.Text = Res.Labels.FailedNum;
        }

        /// <summary>
        /// Turns the step-four title into a step-three one by replacing every '4' in the text with
        /// '3', so a title starting "4." starts "3."; any other '4' in the text is replaced as
        /// well.
        /// </summary>
        public void SetTitleLabel()
        {
            string str = Res.Labels.ImportTitleFour;
            str = str.Replace("4", "3");
            titleLabel.Text = str;
        }

        private void importDataWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on a worker thread; screen updates come back through ProgressChanged, which
            // BackgroundWorker raises on the thread that started it.
            BackgroundWorker worker = sender as BackgroundWorker;

            DataTable dtSource = e.Argument as DataTable;
            Report.ImportDataProcess(worker, dtSource, e);
        }

        //DN转换（Int32）
        /// <summary>
        /// 判断DN项是否为空
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public int GetDN(object value)
        {
            // DBNull and empty strings give 0. A string that is not a base-10 integer is passed to
            // ExceptionManage and also gives 0, e.g. "12" gives 12 and "1a" gives 0.
            int DN = 0;
            if (!(value is DBNull) && !string.IsNullOrEmpty((string)value))
            {
                try
                {
                    DN = Convert.ToInt32(value.ToString(), 10);
                }
                catch (Exception exc)
                {
                    Utils.ExceptionManage(exc);
                }
            }
            return DN;
        }

        //时间点转换(DateTime)
        public DateTime GetClock(object dayValue, object timeValue)
        {
            // Stays at Date.MinDateValue when the day is empty or neither parse attempt succeeds.
            DateTime clockValue = Date.MinDateValue;
            if (!(dayValue is DBNull) && !string.IsNullOrEmpty((string)dayValue))
            {
                // A value longer than 14 characters is treated as a full date-time and split at
                // spaces: the day keeps the part before the first space and the time the part
                // after it, e.g. "yyyy/MM/dd HH:mm:ss" (19 characters). Shorter values are used
                // whole.
                string dayString = (dayValue.ToString().Length > 14 ? dayValue.ToString().Split(' ')[0] : dayValue.ToString());
                string timeString = (timeValue.ToString().Length > 14 ? timeValue.ToString().Split(' ')[1] : timeValue.ToString());
                // Slashes in the day become dashes, and the two parts are joined with a space
                // before parsing.
                string dateTimeString = string.Format("{0} {1}", dayString.Trim().Replace('/', '-'), timeString.Trim());
                try
                {
                    clockValue = DateTime.Parse(dateTimeString);
                }
                catch
                {
                    // The second attempt puts the current year and a space in front of the text;
                    // if that also fails, the minimum value is kept.
                    DateTime now = DateTime.Now;
                    try
                    {
                        clockValue = DateTime.Parse(string.Format("{0} {1}", now.Year, dateTimeString));
                    }
                    catch{}
                }
            }
            return clockValue;
        }

        public List<DateTime> GetAttClock(object dayValue, object timeValue)
        {
            List<DateTime> si = new List<DateTime>();
            // Only when both values are longer than 10 characters are they parsed as the start and
            // end of a range; otherwise the single clock from GetClock is returned.
            if (dayValue.ToString().Length > 10 && timeValue.ToString().Length > 10)
            {
                DateTime starting = DateTime.Parse(dayValue.ToString());
                DateTime ending = DateTime.Parse(timeValue.ToString());

                // Whole days between start and end, truncated, plus one. For example, starting at
                // 09:00 and ending three days later at 17:00 gives 3.33 days, so 4; ending three
                // days later at 08:00 gives 2.96 days, so 3.
                int DaySpan = (int)(ending - starting).TotalDays + 1;

                if (DaySpan > 0)
                {
                    // Each day adds a pair: that day at the start's time, then the same day at the
                    // end's short time string. A span of 3 yields 6 entries.
                    for (int i = 0; i < DaySpan; i++)
                    {
                        si.Add(starting);
                        DateTime endDate = DateTime.Parse(string.Format("{0} {1}", starting.ToString("yyyy-MM-dd"), ending.ToShortTimeString()));
                        si.Add(endDate);
                        starting = starting.AddDays(1);
                    }
                }
                else
                {
                    // An end at least a full day before the start gives a span of 0 or less and
                    // falls back to one GetClock value.
                    si.Add(GetClock(dayValue, timeValue));
                }
            }
            else
            {
                si.Add(GetClock(dayValue, timeValue));
            }

            return si;
        }

        //是否已经存在相同uid和date的请假请求
        /// <summary>
        /// 是否已经存在相同uid和date的请假请求
        /// </summary>
        /// <param name="ALR"></param>
        /// <returns></returns>
        public bool IsNew(AttLeaveRecord ALR)
        {
            bool flag = false;
            // Finds the first stored record with the same UID and FromDate and deletes it. True
            // means such a record existed and has been deleted; false means none matched or the
            // list was empty. The loop stops right after the delete.
            foreach (var alr in AttLeaveRecord.AttLeaveRecords)
            {
                if (ALR.UID == alr.UID && ALR.FromDate.Equals(alr.FromDate))
                {
                    var old = ALR; //备份新记录
                    alr.Delete(); //删除旧记录
                    ALR = old; //还原新记录

                    flag = true;
                    break;
                }
                else
                {
                    flag = false;
                }
            }
            return flag;
        }

        //用户DIN转换(UInt64)
        /// <summary>
        /// 判断卡号(DIN)项是否为空或0
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public UInt64 GetDINValue(object value)
        {
            UInt64 DIN = 0;

            // Finds the user whose PIN matches the trimmed value, ignoring case, and returns that
            // user's DIN; empty input or no match gives 0.
            if (!(value is DBNull) && !string.IsNullOrEmpty((string)value))
            {
                //根据DIN的用户编号取用户，如果存在取信息，否则不变
                string objPIN = value.ToString().Trim();
                foreach (var user in User.Users)
                {
                    if (user.PIN.Equals(objPIN, StringComparison.OrdinalIgnoreCase))
                    {
                        DIN = user.DIN;
                        break;
                    }
                }
            }
            return DIN;
        }

        /// <summary>
        /// 根据用户编号取UID值，找不到时为-1
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public int GetUidValue(object value)
        {
            // DBNull turns into an empty string here, so it matches only a user whose PIN is
            // empty; no match gives -1.
            string pin = value.ToString().Trim();
            int uid = -1;

            foreach (var user in User.Users)
            {
                if (user.PIN.Equals(pin, StringComparison.OrdinalIgnoreCase))
                {
                    uid = user.UID;
                    break;
                }
            }
            return uid;
        }
        //规则ID转换
        /// <summary>
        /// 规则名转ID值
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public string GetRuleValue(object value)
        {
            //默认规则ID
            string ruleID = "R001";
            // DBNull, empty and unmatched names all give the default ID; matching ignores case and
            // the spaces trimmed from the input.
            if (value is DBNull || string.IsNullOrEmpty((string)value)) { return ruleID; }

            //格式
            string ruleName = value.ToString().Trim();

            //根据规则名称取规则ID
            bool flag = false;
            foreach (var rule in AttRuleList.RuleLists)
            {
                if (rule.Name.Equals(ruleName, StringComparison.OrdinalIgnoreCase))
                {
                    ruleID = rule.ID;
                    flag = true;
                    break;
                }
            }
            if (!flag) { ruleID = "R001"; }

            return ruleID;
        }

        private void importDataWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            ProcessResult pr = e.UserState as ProcessResult;
            // UserState must be a ProcessResult, and ProgressPercentage must fall within the bar's
            // range (0 to 100 by default), or these lines throw.
            importDataProgressBar.Value = e.ProgressPercentage;
            processRecordLabel.Text = pr.ProcessRecord.ToString();
            successRecordLabel.Text = pr.SuccessRecord.ToString();
            failedRecordLabel.Text = pr.FailedRecord.ToString();
            // Messages accumulate, each report appending to all earlier text; selecting at the end
            // scrolls to the newest line.
            messageBox.Text += pr.Message;

            //messageBox滚动到下一行开始
            messageBox.Select(messageBox.Text.Length, 0);
        }

        private void importDataWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // e.Cancelled and e.Error are not read, so a finished, cancelled or failed run all end
            // here with the completion message and IsComplete set.
            messageBox.Text += Environment.NewLine + Res.Messages.ImportDataComplete;
            //messageBox滚动到下一行开始
            messageBox.Select(messageBox.Text.Length, 0);

            importDataProgressBar.Visible = false;
            IsComplete = true;
        }

        /// <summary>
        /// 启动导入数据进程
        /// </summary>
        public void StartImportDataProcess()
        {
            // The counters and the bar are reset so a repeated run starts from zero; calling
            // RunWorkerAsync while the worker is still busy throws.
            IsComplete = false;
            importDataProgressBar.Value = 0;
            importDataProgressBar.Visible = true;
            processRecordLabel.Text = "0";
            successRecordLabel.Text = "0";
            failedRecordLabel.Text = "0";
            //报表传事件，另外的处理在报表中处理
            importDataWorker.RunWorkerAsync(ImportDataTable);
        }

        public DataTable ImportDataTable
        {
            get { return _importDataTable; }
            set { _importDataTable = value; }
        }

        public ReportBaseUC Report
        {
            get { return report; }
            set { report = value; }
        }

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.importDataProgressBar = new System.Windows.Forms.ProgressBar();
            this.allLabel = new System.Windows.Forms.Label();
            this.processRecordLabel = new System.Windows.Forms.Label();
            this.successLabel = new System.Windows.Forms.Label();
            this.successRecordLabel = new System.Windows.Forms.Label();
            this.failedLabel = new System.Windows.Forms.Label();
            this.failedRecordLabel = new System.Windows.Forms.Label();
            this.messageBox = new System.Windows.Forms.RichTextBox();
            this.importDataWorker = new System.ComponentModel.BackgroundWorker();
            ((System.ComponentModel.ISupportInitialize)(this.titlePictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // titleLabel
            // 
            this.titleLabel.Size = new System.Drawing.Size(88, 16);
            this.titleLabel.Text = "4.导入数据";
            // 
            // importDataProgressBar
            // 
            this.importDataProgressBar.Location = new System.Drawing.Point(3, 324);
            this.importDataProgressBar.Name = "importDataProgressBar";
            this.importDataProgressBar.Size = new System.Drawing.Size(604, 23);
            this.importDataProgressBar.TabIndex = 36;
            // 
            // allLabel
            // 
            this.allLabel.AutoSize = true;
            this.allLabel.Location = new System.Drawing.Point(10, 70);
            this.allLabel.Name = "allLabel";
            this.allLabel.Size = new System.Drawing.Size(71, 12);
            this.allLabel.TabIndex = 37;
            this.allLabel.Text = "已处理记录:";
            // 
            // processRecordLabel
            // 
            this.processRecordLabel.AutoSize = true;
            this.processRecordLabel.Location = new System.Drawing.Point(88, 70);
            this.processRecordLabel.Name = "processRecordLabel";
            this.processRecordLabel.Size = new System.Drawing.Size(11, 12);
            this.processRecordLabel.TabIndex = 38;
            this.processRecordLabel.Text = "0";
            // 
            // successLabel
            // 
            this.successLabel.AutoSize = true;
            this.successLabel.Location = new System.Drawing.Point(139, 70);
            this.successLabel.Name = "successLabel";
            this.successLabel.Size = new System.Drawing.Size(35, 12);
            this.successLabel.TabIndex = 37;
            this.successLabel.Text = "成功:";
            // 
            // successRecordLabel
            // 
            this.successRecordLabel.AutoSize = true;
            this.successRecordLabel.ForeColor = System.Drawing.Color.Green;
            this.successRecordLabel.Location = new System.Drawing.Point(180, 70);
            this.successRecordLabel.Name = "successRecordLabel";
            this.successRecordLabel.Size = new System.Drawing.Size(11, 12);
            this.successRecordLabel.TabIndex = 38;
            this.successRecordLabel.Text = "0";
            // 
            // failedLabel
            // 
            this.failedLabel.AutoSize = true;
            this.failedLabel.Location = new System.Drawing.Point(235, 70);
            this.failedLabel.Name = "failedLabel";
            this.failedLabel.Size = new System.Drawing.Size(35, 12);
            this.failedLabel.TabIndex = 37;
            this.failedLabel.Text = "失败:";
            // 
            // failedRecordLabel
            // 
            this.failedRecordLabel.AutoSize = true;
            this.failedRecordLabel.ForeColor = System.Drawing.Color.Red;
            this.failedRecordLabel.Location = new System.Drawing.Point(276, 70);
            this.failedRecordLabel.Name = "failedRecordLabel";
            this.failedRecordLabel.Size = new System.Drawing.Size(11, 12);
            this.failedRecordLabel.TabIndex = 38;
            this.failedRecordLabel.Text = "0";
            // 
            // messageBox
            // 
            this.messageBox.Location = new System.Drawing.Point(3, 93);
            this.messageBox.Name = "messageBox";
            this.messageBox.Size = new System.Drawing.Size(604, 225);
            this.messageBox.TabIndex = 39;
            // 
            // importDataWorker
            // 
            this.importDataWorker.WorkerReportsProgress = true;
            this.importDataWorker.WorkerSupportsCancellation = true;
            this.importDataWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.importDataWorker_DoWork);
            this.importDataWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.importDataWorker_RunWorkerCompleted);
            this.importDataWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.importDataWorker_ProgressChanged);
            // 
            // ImportDataFourth
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.Controls.Add(this.messageBox);
            this.Controls.Add(this.processRecordLabel);
            this.Controls.Add(this.successRecordLabel);
            this.Controls.Add(this.importDataProgressBar);
            this.Controls.Add(this.failedRecordLabel);
            this.Controls.Add(this.allLabel);
            this.Controls.Add(this.successLabel);
            this.Controls.Add(this.failedLabel);
            this.Name = "ImportDataFourth";
            this.Controls.SetChildIndex(this.failedLabel, 0);
            this.Controls.SetChildIndex(this.successLabel, 0);
            this.Controls.SetChildIndex(this.allLabel, 0);
            this.Controls.SetChildIndex(this.failedRecordLabel, 0);
            this.Controls.SetChildIndex(this.importDataProgressBar, 0);
            this.Controls.SetChildIndex(this.successRecordLabel, 0);
            this.Controls.SetChildIndex(this.processRecordLabel, 0);
            this.Controls.SetChildIndex(this.messageBox, 0);
            ((System.ComponentModel.ISupportInitialize)(this.titlePictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }

    /// <summary>
    /// 导入数据过程结果
    /// </summary>
    public class ProcessResult
    {
        /// <summary>
        /// The import code passes one of these as UserState on each progress report. The three
        /// counts are shown as totals, while Message is appended to the log.
        /// </summary>
        private int _processRecord;
        private int _successRecord;
        private int _failedRecord;
        private string _message;

        public int ProcessRecord
        {
            get { return _processRecord; }
            set { _processRecord = value; }
        }

        public int SuccessRecord
        {
            get { return _successRecord; }
            set { _successRecord = value; }
        }

        public int FailedRecord
        {
            get { return _failedRecord; }
            set { _failedRecord = value; }
        }

        public string Message
        {
            get { return _message; }
            set { _message = value; }
        }
    }
}
