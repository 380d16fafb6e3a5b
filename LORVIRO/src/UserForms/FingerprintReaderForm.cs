/*
 * Enrolls a fingerprint from an RLYN060 reader. As soon as the dialog is shown, it opens the
 * reader when the static flag is false. It then runs a BackgroundWorker that takes three captures,
 * makes a template from each and merges them into one registration template. The worker sends one
 * shared FpReaderResult through ReportProgress, and the UI-thread handler shows its message and
 * image. The handler closes the dialog when Result is 255, which is set only after the merged
 * template is built. A timeout, or a reader error while waiting for the finger to lift, ends the
 * worker without closing the dialog.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Riss.Devices.Reader;

using LORVIRO.Entity;

namespace LORVIRO.UserForms
{
    /// <summary>
    /// Carries a progress report from the worker to the UI thread: the latest image as a bitmap and
    /// as raw bytes, the current or final template, a status message, and a code. A code of 255
    /// marks a finished enrollment, and -11 marks a capture that the code reports as bad quality.
    /// </summary>
    public class FpReaderResult
    {
        public Bitmap FpImage { get; set; }
        public byte[] FpTemplate { get; set; }
        public byte[] FpImageBuffer { get; set; }
        public string Message { get; set; }
        public int Result { get; set; }
    }

    public partial class FingerprintReaderForm : LORVIRO.Controls.BaseForm
    {
        /// <summary>
        /// Shared by all instances; while it is false, each enrollment sets the reader's database
        /// path and calls Initialize before capturing.
        /// </summary>
        static bool IsReaderInited = false;

        public FingerprintReaderForm()
        {
            InitializeComponent();
        }


        protected override void Translate()
        {
            base.Translate();
            this.Text = LORVIRO.Res.Labels.FingerprintReader;
            toolStripStatusLabel.Text = string.Empty;
        }

       

        #region private function

        private void FingerprintReaderForm_Load(object sender, EventArgs e)
        {

        }

        public void FingerprintEnroll(User user)
        {
            if (!IsReaderInited)
                toolStripStatusLabel.Text = "Open...";

            // A blank bitmap the size of the picture box replaces any image left from an earlier
            // enrollment.
            fpPictureBox.Image = new Bitmap(fpPictureBox.Width, fpPictureBox.Height);

            Show();

            if (!IsReaderInited)
            {
                // The database folder is built from the process's current directory.
                int result = RLYN060.SetDatabasePath(System.Environment.CurrentDirectory + @"\Database");

                // 连接指纹机
                result = RLYN060.Initialize();
                // An initialization failure is only reported, and enrollment still starts.
                if (result != 0)
                {
                    MessageBox.Show(Res.Messages.FingerprintReaderInitFailed, Res.Labels.FingerprintReader, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

            StartEnroll(user);
        }

        private void StartEnroll(User user)
        {
            // A new worker is created for each enrollment. Progress reporting must be on, because
            // every result, including completion, reaches the form only through ProgressChanged.
            BackgroundWorker enrollWorker = new BackgroundWorker();
            enrollWorker.ProgressChanged += new ProgressChangedEventHandler(enrollWorker_ProgressChanged);
            enrollWorker.DoWork += new DoWorkEventHandler(enrollWorker_DoWork);
            enrollWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(enrollWorker_RunWorkerCompleted);

            enrollWorker.WorkerReportsProgress = true;
            enrollWorker.WorkerSupportsCancellation = true;

            enrollWorker.RunWorkerAsync(user);
        }

        private void enrollWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;

            int result = -30;

            // The capture buffer has a fixed size, and each image is copied out of it at exactly
            // width times height bytes.
            byte[] fpTempBuffer = new byte[240 * 1024];
            byte[] fpBuffer = new byte[480 * 512];
            byte[] template1 = new byte[498];
            byte[] template2 = new byte[498];
            byte[] template3 = new byte[498];
            byte[] regTemplate = new byte[498];
            byte[] verTemplate = new byte[498];

            int fpWidth = 0;
            int fpHeight = 0;
            int fpTemplate = 0;

            int i = 0;
            FpReaderResult fpResult = new FpReaderResult();
            // Each pass fills one of the three templates. i counts completed captures, so progress
            // is i*100/3: 0, 33 and 66 for the three captures.
            while (i < 3)
            {
                // The 30-second limit is measured from the start of each capture, not from the
                // start of the whole enrollment.
                DateTime startTime = DateTime.Now;
                while (true)
                {
                    result = RLYN060.CaptureFingerImage(fpTempBuffer, out fpWidth, out fpHeight, out fpTemplate);
                    // Polling continues until the reader returns 0 with its out flag at 1. The
                    // image is then copied into a buffer of exactly width*height bytes; for
                    // example, 256x288 gives 73728 bytes.
                    if (result == 0 && fpTemplate == 1)
                    {
                        fpBuffer = new byte[fpWidth * fpHeight];
                        Array.Copy(fpTempBuffer, fpBuffer, fpWidth * fpHeight);
                        fpResult.FpImageBuffer = fpBuffer;
                        fpResult.FpImage = RLYN060.ImageBufferToBitmap(fpBuffer, fpWidth, fpHeight);
                        if (i == 0)
                        {
                            result = RLYN060.CreateTemplate(fpBuffer, fpWidth, fpHeight, template1);
                            fpResult.FpTemplate = template1;
                            fpResult.Message = "Press finger again #2";
                        }
                        else if (i == 1)
                        {
                            result = RLYN060.CreateTemplate(fpBuffer, fpWidth, fpHeight, template2);
                            fpResult.FpTemplate = template2;
                            fpResult.Message = "Press finger again #3";
                        }
                        else if (i == 2)
                        {
                            result = RLYN060.CreateTemplate(fpBuffer, fpWidth, fpHeight, template3);
                            fpResult.FpTemplate = template3;
                        }

                        // A -11 from CreateTemplate keeps the same slot: the report asks for
                        // another try, and continue restarts polling without incrementing i and
                        // without reaching the timeout check below.
                        if (result == -11)
                        {
                            fpResult.Message = "Bad quality. Try Again!";
                            fpResult.Result = result;
                            worker.ReportProgress(i * 100 / 3, fpResult);
                            continue;
                        }
                        // Any other result is accepted, and the loop moves on to the next slot.
                        worker.ReportProgress(i * 100 / 3, fpResult);
                        break;

                    }
                    TimeSpan timeSpan = DateTime.Now - startTime;
                    if (timeSpan.TotalSeconds > 30)
                    {
                        fpResult.Message = "Timeout.";
                        worker.ReportProgress(100, fpResult);
                        worker.CancelAsync();
                        return;
                    }
                }
                i++;

                if (i < 3)
                {
                    while (true)
                    {
                        // 等待用户拿开手指
                        int isPress = 0;
                        // A non-zero code from the reader ends the worker with no final report.
                        result = RLYN060.IsFingerPress(out isPress);
                        if (result == 0 && isPress == 0)
                        {
                            break;
                        }
                        else if (result != 0)
                        {
                            worker.CancelAsync();
                            return;
                        }
                    }
                }
            }


            if (i == 3)
            {
                // The three templates are merged and then converted. Only on success is Result set
                // to 255, which makes ProgressChanged close the dialog; a failed merge ends the
                // worker with no report.
                result = RLYN060.GetTemplateForRegister(template1, template2, template3, regTemplate);
               
                if (result == 0)
                {
                    result = RLYN060.ConvertTemplate(regTemplate, verTemplate);

                    fpResult.FpTemplate = verTemplate;
                    fpResult.Result = 255;
                    worker.ReportProgress(100, fpResult);
                }
            }
        }

        private void enrollWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {

            // Runs on the UI thread, so the controls can be updated here.
            FpReaderResult result = e.UserState as FpReaderResult;
            toolStripStatusLabel.Text = result.Message;

            // The image is shown for codes 0 and -11, which are the values captures leave in
            // Result.
            if ((result.Result == 0 || result.Result == -11) && result.FpImage != null)
                fpPictureBox.Image = result.FpImage;
            else if (result.Result == -255)
            {
                MessageBox.Show(result.Message, Res.Labels.FingerprintReader, MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.Hide();
                Close();
            }
            else if (result.Result == 255)
            {
                this.Hide();
                Close();

            }
        }

        private void enrollWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
        }

        private void InitButton_Click(object sender, EventArgs e)
        {
            int result = RLYN060.Initialize();
            if (result == 0)
            {
                toolStripStatusLabel.Text = "open Fingerprint Reader success.";
            }
        }

        private void emptyEnrollButton_Click(object sender, EventArgs e)
        {
            removeAllEnroll();
        }

        private void removeAllEnroll()
        {
            // The status changes only on success; a failure leaves it as it was.
            int result = RLYN060.RemoveAll();
            if (result == 0)
            {
                toolStripStatusLabel.Text = "Remove all enrolls success.";
            }
        }

        private void FingerprintReaderForm_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        private void FingerprintReaderForm_Shown(object sender, EventArgs e)
        {
            // Enrollment starts as soon as the dialog first appears, with no user. The Show call
            // inside FingerprintEnroll then has no further effect.
            FingerprintEnroll(null);
        }

        #endregion
    }
}
