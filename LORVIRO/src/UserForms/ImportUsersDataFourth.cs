/*
 * Imports the converted user table row by row on a BackgroundWorker and shows running counts and
 * messages on the page. StartImportDataProcess resets the display and hands ImportDataTable to the
 * worker. DoWork creates or updates one user per row, saves any card number as an enrollment, and
 * reports its tallies after each row. ProgressChanged updates the labels and log on the UI thread,
 * and RunWorkerCompleted sets IsComplete, which the hosting form checks before closing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using LORVIRO.Att;
using LORVIRO.Entity;
using LORVIRO.Res;
using Dt = LORVIRO.Att.Date;

namespace LORVIRO.UserForms
{
    public partial class ImportUsersDataFourth : ImportUsersDataBase
    {
        /// <summary>
        /// One instance is shared by all rows and a copy is passed with every progress report. The counters
        /// are running totals, while Message holds only the latest row's text, which the progress
        /// handler appends.
        /// </summary>
        private class ProcessResult
        {
            private int _processRecord;
            private int _successRecord;
            private int _failedRecord;
            private string _message;

            /// <summary>
            /// 已处理记录
            /// </summary>
            public int ProcessRecord
            {
                get { return _processRecord; }
                set { _processRecord = value; }
            }

            /// <summary>
            /// 处理成功记录
            /// </summary>
            public int SuccessRecord
            {
                get { return _successRecord; }
                set { _successRecord = value; }
            }

            /// <summary>
            /// 处理失败记录
            /// </summary>
            public int FailedRecord
            {
                get { return _failedRecord; }
                set { _failedRecord = value; }
            }

            /// <summary>
            /// 导入时的消息
            /// </summary>
            public string Message
            {
                get { return _message; }
                set { _message = value; }
            }
        }

        private DataTable _importDataTable;

        /// <summary>
        /// 完成与否
        /// </summary>
        public bool IsComplete = false;

        public ImportUsersDataFourth()
        {
            InitializeComponent();
            Translate();
        }

        #region Translate

        private void Translate()
        {
            titleLabel.Text = Labels.ImportTitleFour;
            allLabel.Text = Labels.AllNum;
            successLabel.Text = Labels.SuccessNum;
            failedLabel.Text = Labels.FailedNum;
        }

        #endregion

        private void importDataWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            DataTable importData = e.Argument as DataTable;
            int total = importData.Rows.Count;
            // 1-based number of the row being handled; the finally block increments it, so it is
            // one ahead once a row ends.
            int processRecord = 1;
            ProcessResult result = new ProcessResult();
            foreach (DataRow dr in importData.Rows)
            {
                // Checked before each row, so a cancel takes effect only after the current row is
                // saved and reported.
                if (worker.CancellationPending)
                {
                    e.Cancel = true;
                    break;
                }

                result.ProcessRecord = processRecord;
                // u starts as a new user so that, if the DIN lookup throws, the row is still saved
                // as new; only the text before the first comma of DIN is used.
                User u = new User();
                u.IsNew = true;
                try
                {
                    u = User.GetUserByDIN(Convert.ToUInt64(dr["DIN"].ToString().Split(',')[0]));

                    if (u != null)
                    {
                        u.IsNew = false;
                    }
                }
                catch (Exception ex)
                {
                    Utils.WriteLog(ex.Message + Environment.NewLine + ex.StackTrace);
                }

                try
                {
                    // 覆盖
                    if (u == null)
                    {
                        // When the lookup returned null a new user is made; otherwise the existing
                        // user is overwritten field by field.
                        u = new User();
                        u.IsNew = true;
                    }

                    // Dept, PIN, DIN, AttRule and DefaultWeekend keep only the part before the
                    // first comma; Username and DefaultAttTypeValue are used whole.
                    u.DeptId = LORVIRO.Att.Utils.GetDeptValue(dr["Dept"].ToString().Split(',')[0], true);
                    u.PIN = dr["PIN"].ToString().Trim().Split(',')[0];
                    u.DIN = Convert.ToUInt64(dr["DIN"].ToString().Split(',')[0]);
                    u.UserName = dr["Username"].ToString().Trim();
                    // A blank name falls back to the DIN, e.g. DIN 1024 gives the name "1024".
                    if (u.UserName == string.Empty) u.UserName = u.DIN.ToString();

                    AttRuleList rl = AttRuleList.GetRuleListByName(dr["AttRule"].ToString().Split(',')[0]);
                    if (rl == null)
                        rl = AttRuleList.GetDefaultRuleList();

                    u.RuleId = rl.ID;

                    u.AttId = LORVIRO.Att.Utils.GetShiftValue(dr["DefaultAttTypeValue"].ToString(), true);

                    // An unknown weekend name leaves WeekendId unchanged, so an existing user
                    // keeps its weekend.
                    Weekend w = Weekend.GetWeekendByName(dr["DefaultWeekend"].ToString().Split(',')[0]);
                    if (w != null)
                        u.WeekendId = w.ID;

                    u.Sex = GetSexValue(dr["Sex"]);
                    u.RegisterDate = GetRegisterDate(dr["RegisterDate"]);
                    // Empty cells become empty strings; other values are cast directly to string.
                    u.Title = dr["Title"] is DBNull ? string.Empty : (string)dr["Title"];
                    u.Birthday = GetBirthday(dr["Birthday"]);

                    u.IDNumber = dr["IDNumber"] is DBNull ? string.Empty : (string)dr["IDNumber"];
                    u.PhoneNumber = dr["Phone"] is DBNull ? string.Empty : (string)dr["Phone"];
                    u.Email = dr["Email"] is DBNull ? string.Empty : (string)dr["Email"];
                    u.HomeAddress = dr["Address"] is DBNull ? string.Empty : (string)dr["Address"];
                    u.ValidDate = DorroFen.ZDC2911Utils.DeviceMinDateValue;
                    u.InvalidDate = DorroFen.ZDC2911Utils.DeviceMaxDateValue;

                    u.Save();
                    result.SuccessRecord++;

                    // The card is saved after the user, and its message, possibly empty, becomes
                    // the row's message.
                    string message = this.SaveCardNumber(dr["CardNumber"], u.DIN);
                    result.Message = message;
                }
                catch (Exception ex)
                {
                    // The retry saves u with whatever fields were assigned before the exception;
                    // if it fails too, the row counts as failed and the message joins the user's
                    // fields with the first exception's text.
                    try
                    {
                        //覆盖时如果修改信息引发批量修改上传失败，依然保存用户
                        u.Save();
                        result.SuccessRecord++;

                        string message = this.SaveCardNumber(dr["CardNumber"], u.DIN);
                        result.Message = message;
                    }
                    catch (Exception)
                    {
                        result.FailedRecord++;
                        result.Message = String.Format("User:{0};PIN:{1};DIN:{2};DetpID:{3}\t", u.UserName, u.PIN, u.DIN, u.DeptId) + ex.Message + Environment.NewLine;
                    }
                }
                finally
                {
                    processRecord++;
                }

                // Counts rows finished before this one: after row k processRecord is k + 1, so
                // with 4 rows the reports are 0, 25, 50 and 75. An empty table skips the loop, so
                // total is never zero here.
                int percentage = (int)(((float)(processRecord - 2) / total) * 100);
                if (percentage < 0)
                    percentage = 0;
                else if (percentage > 100)
                    percentage = 100;
                // A copy is sent because ProgressChanged runs later on the UI thread while this
                // loop keeps changing result.
                importDataWorker.ReportProgress(percentage, new ProcessResult { ProcessRecord = result.ProcessRecord, SuccessRecord = result.SuccessRecord, FailedRecord = result.FailedRecord, Message = result.Message });
            }
        }

        /// <summary>
        /// Returns an empty string unless another DIN already holds the card number, in which case
        /// nothing is saved and the message names that DIN; a missing or empty cell returns at
        /// once.
        /// </summary>
        private string SaveCardNumber(object value, UInt64 din)
        {
            string message = string.Empty;

            if (value is DBNull || string.IsNullOrEmpty((String)value)) return message;

            string txtCardNumber = value.ToString().Trim();

            Enroll enroll = new Enroll();
            List<Enroll> enrolls = Enroll.GetEnrolls(din);
            // With the hex setting on, the number is converted to decimal before it is compared
            // and saved.
            if (!string.IsNullOrEmpty(txtCardNumber) && SysSettings.Instance.HexCardNo)
                txtCardNumber = Utils.HexToDec(txtCardNumber);

            if (!string.IsNullOrEmpty(txtCardNumber))
            {
                bool blHasUsed = false;

                // Searches every enrollment in Enroll.Enrolls, not just this DIN's, for the same
                // number.
                foreach (Enroll enr in Enroll.Enrolls)
                {
                    if (enr.Password == txtCardNumber && enr.DIN != din)
                    {
                        message = string.Format(Messages.CardNoInUsed, txtCardNumber, enr.DIN) + Environment.NewLine;
                        blHasUsed = true;
                        break;
                    }
                }

                if (!blHasUsed)
                {
                    // Saved as a new enrollment with BackupNumber 11, the value the else branch
                    // looks for when deleting.
                    enroll = new Enroll();
                    enroll.DIN = din;
                    enroll.Enable = true;
                    enroll.Fingerprint = string.Empty;
                    enroll.IsNew = false;
                    enroll.Password = txtCardNumber;
                    enroll.Privilege = 1;
                    enroll.BackupNumber = 11;
                    enroll.Save();
                }
            }
            else
            {
                // Reached when the cell held only whitespace or hex conversion gave an empty
                // string; the first enrollment of this DIN with BackupNumber 11 is deleted.
                foreach (Enroll e in enrolls)
                {
                    if (e.BackupNumber == 11)
                    {
                        e.Delete();
                        break;
                    }
                }
            }

            return message;
        }

        private DateTime GetBirthday(object value)
        {
            if (value is DBNull || string.IsNullOrEmpty((String)value)) return Dt.MinDateValue;

            DateTime rs = Dt.MinDateValue;

            // Full-width hyphens become ASCII ones before DateTime.Parse, which uses the current
            // culture; empty or unparsable text gives Dt.MinDateValue.
            string txtBirthday = value.ToString().Trim().Replace('－', '-');
            try
            {
                rs = DateTime.Parse(txtBirthday);
            }
            catch { }

            return rs;
        }

        /// <summary>
        /// Same parsing as GetBirthday, but a missing or unparsable date falls back to the current
        /// time.
        /// </summary>
        private DateTime GetRegisterDate(object value)
        {
            if (value is DBNull || string.IsNullOrEmpty((String)value)) return DateTime.Now;

            DateTime rs = DateTime.Now;

            string txtRegisterDate = value.ToString().Trim().Replace('－', '-');
            try
            {
                rs = DateTime.Parse(txtRegisterDate);
            }
            catch { }

            return rs;
        }

        private string GetSexValue(object value)
        {
            // Only a case-insensitive match of the localized female label gives "F"; empty or any
            // other text gives "M".
            if (value is DBNull || string.IsNullOrEmpty((String)value)) return "M";

            string rs = value.ToString().Trim();

            if (rs.Equals(Labels.Female, StringComparison.OrdinalIgnoreCase))
                rs = "F";
            else
                rs = "M";

            return rs;
        }

        private void importDataWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            ProcessResult result = e.UserState as ProcessResult;

            importDataProgressBar.Value = e.ProgressPercentage;
            processRecordLabel.Text = result.ProcessRecord.ToString();
            successRecordLabel.Text = result.SuccessRecord.ToString();
            failedRecordLabel.Text = result.FailedRecord.ToString();
            // Appends the row's message to the log and moves the caret to its end.
            messageBox.Text += result.Message;

            messageBox.Select(messageBox.Text.Length, 0);
        }

        private void importDataWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Raised whether the loop finished, was cancelled or threw, so the completion text and
            // IsComplete follow in every case.
            messageBox.Text += Environment.NewLine + Messages.ImportDataComplete;

            messageBox.Select(messageBox.Text.Length, 0);
            this.importDataProgressBar.Visible = false;
            IsComplete = true;
        }

        public void StartImportDataProcess()
        {
            // Resets the counts so a repeated import starts from zero; the message log is not
            // cleared, and RunWorkerAsync throws if the worker is still busy.
            IsComplete = false;
            importDataProgressBar.Value = 0;
            this.importDataProgressBar.Visible = true;
            processRecordLabel.Text = "0";
            successRecordLabel.Text = "0";
            failedRecordLabel.Text = "0";
            this.importDataWorker.RunWorkerAsync(this.ImportDataTable);
        }

        /// <summary>
        /// 要导入的数据表
        /// </summary>
        public DataTable ImportDataTable
        {
            get { return _importDataTable; }
            set { _importDataTable = value; }
        }
    }
}
