/*
 * Shows a progress window that imports a list of users on a background worker and reports a result
 * for each record. Load starts the worker. DoWork counts users whose DIN is already stored as
 * repeats, fills new users with default ids and saves their enrolments and then the user. After
 * each record the worker sets the shared counters and message, reports progress and waits on an
 * AutoResetEvent until ProgressChanged has shown them on the UI thread. RunWorkerCompleted enables
 * Finish, which closes with OK; Cancel requests a stop and closes with Cancel.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

using LORVIRO.Entity;
using LORVIRO.Res;

namespace LORVIRO.UserForms
{
    /// <summary>
    /// Imports the given users on a BackgroundWorker. After each record the worker waits until the
    /// UI thread has shown the counts and message, so the two threads take turns.
    /// </summary>
    public class ImportUserDataFromUDiskForm : LORVIRO.Controls.BaseForm
    {
        /// <summary>
        /// Set once in the constructor and only read by the worker loop.
        /// </summary>
        List<User> userList;
        /// <summary>
        /// Filled in Load before RunWorkerAsync, so the worker reads a list that was set before it
        /// started.
        /// </summary>
        List<Dept> deptList;

        /// <summary>
        /// Only the worker writes these. ProgressChanged reads them on the UI thread while the
        /// worker is blocked on reset.
        /// </summary>
        int allRecord, successRecord, failedRecord,repeatRecord;
        /// <summary>
        /// Every path through a record sets this before progress is reported, so a message is never
        /// shown twice.
        /// </summary>
        string message;

        private Label lbl_AllRecord;
        private Label lbl_SuccessRecord;
        private ProgressBar pgb_Process;
        private Label lbl_FailedRecord;
        private Label lbl_All;
        private Label lbl_Success;
        private Label lbl_Failed;
        private Label lbl_Repeat;
        private Label lbl_RepeatRecord;
        private Panel titlePanel;
        protected Label titleLabel;
        protected PictureBox titlePictureBox;
        private Button btn_Finish;
        private Button btn_Cancel;
        private BackgroundWorker bgw_Process;
        private RichTextBox rtb_Message;
        /// <summary>
        /// Starts unsignalled. message holds a single line, so the worker must not overwrite it
        /// until ProgressChanged has appended it and called Set.
        /// </summary>
        private AutoResetEvent reset = new AutoResetEvent(false);
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Translate runs after InitializeComponent because it writes to controls created there; in
        /// the other order the labels would still be null.
        /// </summary>
        public ImportUserDataFromUDiskForm(List<User> users)
        {
            InitializeComponent();
            Translate();

            this.userList = users;
        }

        /// <summary>
        /// Base translation runs first, then this form's title, captions and button texts replace
        /// the designer defaults.
        /// </summary>
        protected override void Translate()
        {
            base.Translate();

            this.Text = Labels.ImportUerInfo;

            titleLabel.Text = Labels.ImportData;

            lbl_All.Text = Labels.AllNum;
            lbl_Success.Text = Labels.SuccessNum;
            lbl_Failed.Text = Labels.FailedNum;
            lbl_Repeat.Text = Labels.RepeatNum;

            btn_Finish.Text = Labels.Complete;
            btn_Cancel.Text = Labels.Cancel;
        }

        /// <summary>
        /// Converts a 1-based position into a percentage and raises ProgressChanged. With 4 users
        /// the first completed record reports 2/4, which is 50. With an empty list the loop never
        /// runs, so count is never zero here.
        /// </summary>
        private void NotifyProcessBar(int index, int count)
        {
            // ProgressBar.Value throws outside 0..100, hence the clamp. With 4 users, index
            // reaches 5 after the last record: 125 is clamped to 100.
            int percentage = (int)(((float)index / (float)count) * 100);
            if (percentage < 0) percentage = 0;
            else if (percentage > 100) percentage = 100;

            this.bgw_Process.ReportProgress(percentage);
        }

        private void ImportUserDataFromUDiskForm_Load(object sender, EventArgs e)
        {
            // Finish is enabled only in RunWorkerCompleted, which also runs after a cancel.
            this.btn_Finish.Enabled = false;

            // Read once per import; the worker takes its department id from the first entry of
            // this list.
            this.deptList = Dept.Depts;

            this.bgw_Process.RunWorkerAsync();
        }


        private void btn_Finish_Click(object sender, EventArgs e)
        {
            // For a form shown with ShowDialog, setting DialogResult closes it and passes this
            // value to the caller.
            this.DialogResult = DialogResult.OK;
        }

        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            // CancelAsync only raises a flag. The worker checks it at the start of each record, so
            // the record in progress still finishes.
            if (this.bgw_Process.IsBusy)
            {
                this.bgw_Process.CancelAsync();
            }

            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Runs on a pool thread. It touches no controls and passes all results through the
        /// counters, the message and ReportProgress.
        /// </summary>
        private void bgw_Process_DoWork(object sender, DoWorkEventArgs e)
        {
            // index is 1-based, so allRecord is the number of records taken so far.
            int index = 1, count = userList.Count;

            foreach (User user in userList)
            {
                if (bgw_Process.CancellationPending)
                {
                    e.Cancel = true;
                    break;
                }

                try
                {
                    // Set before any step that can throw, so repeats and failures are counted in
                    // the total as well.
                    allRecord = index;// incrementatly

                    // A user whose DIN is already stored is only counted as a repeat. Nothing of
                    // it is saved.
                    User userInDB = User.GetUserByDIN(user.DIN);
                    if (userInDB != null)
                    {
                        // User has exist.
                        ++repeatRecord;
                        // The repeat message replaces the previous record's text before
                        // ProgressChanged appends it.
                        this.message = String.Format(Messages.ImportRepeat, user.DIN) + "\r\n";
                        NotifyProcessBar(index, count);
                        // The continue still runs the finally block, so index advances. The repeat
                        // was reported before that increment.
                        reset.WaitOne();
                        continue;

                    }

                    // An empty department list throws here, and every record is then counted as
                    // failed.
                    user.DeptId = deptList[0].ID;

                    // new data
                    user.IsNew = true;// from U disk
                    // Empty string when no shift, rule or weekend exists.
                    user.AttId = Shift.Shifts.Count > 0 ? Shift.Shifts[0].ID : String.Empty;
                    user.RuleId = AttRuleList.RuleLists.Count > 0 ? AttRuleList.RuleLists[0].ID : string.Empty;
                    user.WeekendId = Weekend.Weekends.Count > 0 ? Weekend.Weekends[0].ID : string.Empty;

                    // A name given in the import data is kept; only a null or empty name is built
                    // from the DIN.
                    if (String.IsNullOrEmpty(user.UserName))
                    {
                        // Keeps at most the last 12 characters, e.g. DIN text "12345678901234"
                        // becomes "345678901234".
                        int pos = user.DIN.ToString().Length;
                        if (pos > 12)
                        {
                            user.UserName = user.DIN.ToString().Substring(pos - 12, 12);
                        }
                        else
                        {
                            user.UserName = user.DIN.ToString();
                        }
                    }

                    foreach (Enroll enroll in user.EnrollsFromFile)
                    {
                        // Reset for each enrolment, so a blocked password affects only that
                        // enrolment.
                        bool IsRepPassword = false;
                        // default value.
                        enroll.IsNew = true;// from U disk
                        enroll.Enable = true;

                        // Only backup number 11 is compared: a password already held by a
                        // different DIN blocks that enrolment. A null Password throws here, and
                        // the whole user fails.
                        foreach (Enroll enroll1 in Enroll.Enrolls)
                        {
                            // Scans every stored enrolment and stops at the first match with
                            // another DIN.
                            if (11 == enroll.BackupNumber && enroll.Password.Equals(enroll1.Password) && !(user.DIN == enroll1.DIN))
                            {
                                IsRepPassword = true;
                                break;
                            }

                        }

                        // Below 10 is saved only with fingerprint data, 10 and 12 always, 11
                        // unless blocked. Any other number is never saved. These saves come before
                        // user.Save, so they stay saved if that call throws.
                        if (enroll.BackupNumber < 10 && !String.IsNullOrEmpty(enroll.Fingerprint))
                        {
                            enroll.Save();
                        }
                        else if (10 == enroll.BackupNumber)
                        {
                            enroll.Save();
                        }
                        else if (12 == enroll.BackupNumber)
                        {
                            enroll.Save();
                        }
                        else if (11 == enroll.BackupNumber)
                        {
                            if (!IsRepPassword)
                                enroll.Save();
                        }
                    }

                    // The user is saved only after its enrolment loop has finished without
                    // throwing.
                    user.Save();
                    ++successRecord;

                    // Set after Save, so an exception in Save leaves the error text as the message
                    // instead of this line.
                    this.message = String.Format(Messages.ImportSuccess, user.DIN) + "\r\n";
                }
                catch (Exception e1)
                {
                    ++failedRecord;
                    // Appends the full exception text, including the stack trace.
                    this.message = String.Format("{0} ({1} {2}): ", Messages.ImportError, Labels.DIN, user.DIN) + e1.ToString() + "\r\n";
                }
                finally
                {
                    index++;
                }
                // Notify to progress bar.
                NotifyProcessBar(index, count);
                // If ProgressChanged signals before this call, WaitOne returns at once, because
                // AutoResetEvent keeps the signal until one waiter takes it.
                reset.WaitOne();
            }
        }

        /// <summary>
        /// BackgroundWorker raises this on the UI thread, so the controls can be written directly.
        /// </summary>
        private void bgw_Process_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Always within 0..100 because of the clamp in NotifyProcessBar.
            this.pgb_Process.Value = e.ProgressPercentage;
            this.lbl_AllRecord.Text = allRecord.ToString();
            this.lbl_SuccessRecord.Text = successRecord.ToString();
            this.lbl_FailedRecord.Text = failedRecord.ToString();
            this.lbl_RepeatRecord.Text = repeatRecord.ToString();
            // A record's message is appended as is; each one already ends with a line break.
            if (!String.IsNullOrEmpty(this.message))
            {
                this.rtb_Message.AppendText(this.message);
            }

            // Releases the worker only after the counters and message have been shown.
            reset.Set();
        }

        /// <summary>
        /// Raised after the loop ends, whether it ran to the end, stopped on cancel or left through
        /// an exception.
        /// </summary>
        private void bgw_Process_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            this.btn_Finish.Enabled = true;
            // The same completion text is appended in every case, without a trailing line break.
            this.rtb_Message.AppendText(Messages.ImportUserComplete);
        }

        /// <summary>
        /// Disposes the designer container when called with true, then lets the base form release
        /// the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component

        /// <summary>
        /// Builds the controls and wires the button, load and worker events. The worker must
        /// support progress and cancellation for ReportProgress and CancelAsync to work. Captions
        /// set here are replaced by Translate, while the count labels start at "0".
        /// </summary>
        private void InitializeComponent()
        {
            this.lbl_AllRecord = new System.Windows.Forms.Label();
            this.lbl_SuccessRecord = new System.Windows.Forms.Label();
            this.pgb_Process = new System.Windows.Forms.ProgressBar();
            this.lbl_FailedRecord = new System.Windows.Forms.Label();
            this.lbl_All = new System.Windows.Forms.Label();
            this.lbl_Success = new System.Windows.Forms.Label();
            this.lbl_Failed = new System.Windows.Forms.Label();
            this.lbl_Repeat = new System.Windows.Forms.Label();
            this.lbl_RepeatRecord = new System.Windows.Forms.Label();
            this.titlePanel = new System.Windows.Forms.Panel();
            this.titleLabel = new System.Windows.Forms.Label();
            this.titlePictureBox = new System.Windows.Forms.PictureBox();
            this.btn_Finish = new System.Windows.Forms.Button();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.bgw_Process = new System.ComponentModel.BackgroundWorker();
            this.rtb_Message = new System.Windows.Forms.RichTextBox();
            this.titlePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.titlePictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // lbl_AllRecord
            // 
            this.lbl_AllRecord.AutoSize = true;
            this.lbl_AllRecord.Location = new System.Drawing.Point(101, 66);
            this.lbl_AllRecord.Name = "lbl_AllRecord";
            this.lbl_AllRecord.Size = new System.Drawing.Size(11, 12);
            this.lbl_AllRecord.TabIndex = 2;
            this.lbl_AllRecord.Text = "0";
            this.lbl_AllRecord.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_SuccessRecord
            // 
            this.lbl_SuccessRecord.AutoSize = true;
            this.lbl_SuccessRecord.ForeColor = System.Drawing.Color.Green;
            this.lbl_SuccessRecord.Location = new System.Drawing.Point(194, 66);
            this.lbl_SuccessRecord.Name = "lbl_SuccessRecord";
            this.lbl_SuccessRecord.Size = new System.Drawing.Size(11, 12);
            this.lbl_SuccessRecord.TabIndex = 4;
            this.lbl_SuccessRecord.Text = "0";
            this.lbl_SuccessRecord.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pgb_Process
            // 
            this.pgb_Process.Location = new System.Drawing.Point(15, 320);
            this.pgb_Process.Name = "pgb_Process";
            this.pgb_Process.Size = new System.Drawing.Size(604, 23);
            this.pgb_Process.TabIndex = 10;
            // 
            // lbl_FailedRecord
            // 
            this.lbl_FailedRecord.AutoSize = true;
            this.lbl_FailedRecord.ForeColor = System.Drawing.Color.Red;
            this.lbl_FailedRecord.Location = new System.Drawing.Point(290, 66);
            this.lbl_FailedRecord.Name = "lbl_FailedRecord";
            this.lbl_FailedRecord.Size = new System.Drawing.Size(11, 12);
            this.lbl_FailedRecord.TabIndex = 6;
            this.lbl_FailedRecord.Text = "0";
            this.lbl_FailedRecord.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_All
            // 
            this.lbl_All.AutoSize = true;
            this.lbl_All.Location = new System.Drawing.Point(22, 66);
            this.lbl_All.Name = "lbl_All";
            this.lbl_All.Size = new System.Drawing.Size(77, 12);
            this.lbl_All.TabIndex = 1;
            this.lbl_All.Text = "已处理记录：";
            this.lbl_All.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_Success
            // 
            this.lbl_Success.AutoSize = true;
            this.lbl_Success.Location = new System.Drawing.Point(151, 66);
            this.lbl_Success.Name = "lbl_Success";
            this.lbl_Success.Size = new System.Drawing.Size(41, 12);
            this.lbl_Success.TabIndex = 3;
            this.lbl_Success.Text = "成功：";
            this.lbl_Success.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_Failed
            // 
            this.lbl_Failed.AutoSize = true;
            this.lbl_Failed.Location = new System.Drawing.Point(247, 66);
            this.lbl_Failed.Name = "lbl_Failed";
            this.lbl_Failed.Size = new System.Drawing.Size(41, 12);
            this.lbl_Failed.TabIndex = 5;
            this.lbl_Failed.Text = "失败：";
            this.lbl_Failed.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_Repeat
            // 
            this.lbl_Repeat.AutoSize = true;
            this.lbl_Repeat.Location = new System.Drawing.Point(361, 66);
            this.lbl_Repeat.Name = "lbl_Repeat";
            this.lbl_Repeat.Size = new System.Drawing.Size(41, 12);
            this.lbl_Repeat.TabIndex = 7;
            this.lbl_Repeat.Text = "重复：";
            this.lbl_Repeat.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_RepeatRecord
            // 
            this.lbl_RepeatRecord.AutoSize = true;
            this.lbl_RepeatRecord.ForeColor = System.Drawing.Color.Blue;
            this.lbl_RepeatRecord.Location = new System.Drawing.Point(404, 66);
            this.lbl_RepeatRecord.Name = "lbl_RepeatRecord";
            this.lbl_RepeatRecord.Size = new System.Drawing.Size(11, 12);
            this.lbl_RepeatRecord.TabIndex = 8;
            this.lbl_RepeatRecord.Text = "0";
            this.lbl_RepeatRecord.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // titlePanel
            // 
            this.titlePanel.BackgroundImage = Images.Title_bg;
            this.titlePanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.titlePanel.Controls.Add(this.titleLabel);
            this.titlePanel.Controls.Add(this.titlePictureBox);
            this.titlePanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.titlePanel.Location = new System.Drawing.Point(0, 0);
            this.titlePanel.Margin = new System.Windows.Forms.Padding(0);
            this.titlePanel.Name = "titlePanel";
            this.titlePanel.Size = new System.Drawing.Size(634, 50);
            this.titlePanel.TabIndex = 0;
            // 
            // titleLabel
            // 
            this.titleLabel.AutoSize = true;
            this.titleLabel.BackColor = System.Drawing.Color.Transparent;
            this.titleLabel.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.titleLabel.ForeColor = System.Drawing.Color.White;
            this.titleLabel.Location = new System.Drawing.Point(50, 17);
            this.titleLabel.Name = "titleLabel";
            this.titleLabel.Size = new System.Drawing.Size(104, 16);
            this.titleLabel.TabIndex = 1;
            this.titleLabel.Text = "选择数据的源";
            // 
            // titlePictureBox
            // 
            this.titlePictureBox.BackColor = System.Drawing.Color.Transparent;
            this.titlePictureBox.Image = Images.FromExcel;
            this.titlePictureBox.Location = new System.Drawing.Point(12, 9);
            this.titlePictureBox.Name = "titlePictureBox";
            this.titlePictureBox.Size = new System.Drawing.Size(32, 32);
            this.titlePictureBox.TabIndex = 0;
            this.titlePictureBox.TabStop = false;
            // 
            // btn_Finish
            // 
            this.btn_Finish.Location = new System.Drawing.Point(463, 360);
            this.btn_Finish.Name = "btn_Finish";
            this.btn_Finish.Size = new System.Drawing.Size(75, 23);
            this.btn_Finish.TabIndex = 11;
            this.btn_Finish.Text = "完成";
            this.btn_Finish.UseVisualStyleBackColor = true;
            this.btn_Finish.Click += new System.EventHandler(this.btn_Finish_Click);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.Location = new System.Drawing.Point(544, 360);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(75, 23);
            this.btn_Cancel.TabIndex = 12;
            this.btn_Cancel.Text = "取消";
            this.btn_Cancel.UseVisualStyleBackColor = true;
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // bgw_Process
            // 
            this.bgw_Process.WorkerReportsProgress = true;
            this.bgw_Process.WorkerSupportsCancellation = true;
            this.bgw_Process.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgw_Process_DoWork);
            this.bgw_Process.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bgw_Process_ProgressChanged);
            this.bgw_Process.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgw_Process_RunWorkerCompleted);
            // 
            // rtb_Message
            // 
            this.rtb_Message.Location = new System.Drawing.Point(15, 89);
            this.rtb_Message.Name = "rtb_Message";
            this.rtb_Message.ReadOnly = true;
            this.rtb_Message.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
            this.rtb_Message.Size = new System.Drawing.Size(604, 225);
            this.rtb_Message.TabIndex = 9;
            this.rtb_Message.Text = "";
            // 
            // ImportUserDataFromUDiskForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(634, 397);
            this.Controls.Add(this.rtb_Message);
            this.Controls.Add(this.btn_Cancel);
            this.Controls.Add(this.btn_Finish);
            this.Controls.Add(this.titlePanel);
            this.Controls.Add(this.lbl_RepeatRecord);
            this.Controls.Add(this.lbl_Repeat);
            this.Controls.Add(this.lbl_AllRecord);
            this.Controls.Add(this.lbl_SuccessRecord);
            this.Controls.Add(this.pgb_Process);
            this.Controls.Add(this.lbl_FailedRecord);
            this.Controls.Add(this.lbl_All);
            this.Controls.Add(this.lbl_Success);
            this.Controls.Add(this.lbl_Failed);
            this.Name = "ImportUserDataFromUDiskForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ImportUserDataFromUDiskForm - RAMS";
            this.Load += new System.EventHandler(this.ImportUserDataFromUDiskForm_Load);
            this.titlePanel.ResumeLayout(false);
            this.titlePanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.titlePictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
