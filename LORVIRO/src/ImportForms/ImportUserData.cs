using System;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;

using LORVIRO.Controls;
using LORVIRO.Entity;
using LORVIRO.Res;

namespace LORVIRO.ImportForms
{
    /// <summary>
    /// Imports the punch log a terminal wrote to a USB disk (T8.audrecord / TA8.audrecord): a
    /// tab-separated text file whose first line is one of the two known headers. Each further
    /// line becomes a punch record; a record with the same DIN and time is replaced, so a file
    /// can be imported again. Opened from the main window's "Import log" button.
    /// </summary>
    public partial class ImportUserData : BaseForm
    {
        /// <summary>
        /// The header of the 7-column log (No, TMNo, EnNo, Name, GMNo, Mode, DateTime); the header
        /// line has an empty column after Name that the data lines lack.
        /// </summary>
        public const string ShortHeader = "No\tTMNo\tEnNo\tName\t\tGMNo\tMode\tDateTime";

        /// <summary>
        /// The header of the 9-column log with IN/OUT and anti-passback columns.
        /// </summary>
        public const string LongHeader = "No\tTMNo\tEnNo\tName\t\tGMNo\tMode\tIN/OUT\tAntipass\tDateTime";

        private const int ShortColumnCount = 7;

        /// <summary>
        /// Counts handed from the worker to the window.
        /// </summary>
        private class ImportResult
        {
            public int Processed;
            public int Succeeded;
            public int Failed;
            public string Message;
        }

        public ImportUserData()
        {
            InitializeComponent();
            Translate();
        }

        protected override void Translate()
        {
            base.Translate();
            Text = Labels.ImportLog;
            tipsLabel.Text = Messages.ImportUsbLogDialogTitle;
            fileLabel.Text = Labels.FileName;
            browseButton.Text = Labels.Browse;
            importButton.Text = Labels.Import;
            returnButton.Text = Labels.Return;
            allLabel.Text = Labels.AllNum;
            successLabel.Text = Labels.SuccessNum;
            failedLabel.Text = Labels.FailedNum;
        }

        /// <summary>
        /// True for the two header lines a terminal writes, compared case-insensitively.
        /// </summary>
        public static bool IsUsbLogHeader(string line)
        {
            return line != null
                && (line.Equals(ShortHeader, StringComparison.OrdinalIgnoreCase)
                    || line.Equals(LongHeader, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// Turns one data line into a record (not saved). Field 1 is the terminal number, field 2
        /// the DIN. A 7-field line has a numeric verify mode in field 5 and the time in field 6;
        /// a longer line has the in/out letter in field 6 (S, E, A, F, I, O become the verify
        /// modes 30-35 that name the attendance types) and the time in field 8. Times keep whole
        /// seconds. A line that does not fit throws FormatException.
        /// </summary>
        public static AttRecord ParseUsbLogLine(string line)
        {
            if (line == null)
                throw new FormatException();
            string[] fields = line.Split('\t');
            if (fields.Length != ShortColumnCount && fields.Length < 9)
                throw new FormatException(line);

            AttRecord record = new AttRecord();
            DateTime clock;
            if (fields.Length == ShortColumnCount)
            {
                record.VerifyMode = int.Parse(fields[5].Trim(), CultureInfo.InvariantCulture);
                clock = DateTime.Parse(fields[6].Trim());
            }
            else
            {
                record.VerifyMode = InOutVerifyMode(fields[6].Trim());
                clock = DateTime.Parse(fields[8].Trim());
            }
            record.Clock = new DateTime(clock.Year, clock.Month, clock.Day, clock.Hour, clock.Minute, clock.Second);
            LORVIRO.Att.Utils.SetUsbDataAttType(record);
            record.DIN = ulong.Parse(fields[2].Trim(), CultureInfo.InvariantCulture);
            record.DN = int.Parse(fields[1].Trim(), CultureInfo.InvariantCulture);
            return record;
        }

        /// <summary>
        /// S 30, E 31, A 32, F 33, I 34, O 35; anything else 0.
        /// </summary>
        public static int InOutVerifyMode(string code)
        {
            switch (code)
            {
                case "S": return 30;
                case "E": return 31;
                case "A": return 32;
                case "F": return 33;
                case "I": return 34;
                case "O": return 35;
                default: return 0;
            }
        }

        private void browseButton_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Title = Messages.ImportUsbLogDialogTitle;
                dialog.Filter = "USB log (*.audrecord;*.txt)|*.audrecord;*.txt|*.*|*.*";
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    fileTextBox.Text = dialog.FileName;
                }
            }
        }

        private void importButton_Click(object sender, EventArgs e)
        {
            string file = fileTextBox.Text.Trim();
            if (file.Length == 0 || !File.Exists(file))
            {
                Utils.ShowMessage(Messages.InvalidFile, MessageBoxIcon.Exclamation);
                return;
            }
            string header;
            try
            {
                using (StreamReader reader = new StreamReader(file, Encoding.Default, true))
                {
                    header = reader.ReadLine();
                }
            }
            catch (Exception ex)
            {
                Utils.ExceptionManage(ex);
                Utils.ShowMessage(Messages.OpenFileFailed, MessageBoxIcon.Error);
                return;
            }
            if (!IsUsbLogHeader(header))
            {
                Utils.ShowMessage(Messages.InvalidFile, MessageBoxIcon.Exclamation);
                return;
            }

            SetWorking(true);
            messageTextBox.Clear();
            processedLabel.Text = "0";
            succeededLabel.Text = "0";
            failedCountLabel.Text = "0";
            importWorker.RunWorkerAsync(file);
        }

        private void SetWorking(bool working)
        {
            importButton.Enabled = !working;
            browseButton.Enabled = !working;
            fileTextBox.Enabled = !working;
            importProgressBar.Visible = working;
            importProgressBar.Value = 0;
        }

        /// <summary>
        /// Reads the file line by line after its header; a line that cannot be read or saved is
        /// counted as failed and the import goes on.
        /// </summary>
        private void importWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            string file = e.Argument as string;
            BackgroundWorker worker = sender as BackgroundWorker;
            long length = Math.Max(1, new FileInfo(file).Length);
            ImportResult result = new ImportResult();
            using (FileStream stream = new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                using (StreamReader reader = new StreamReader(stream, Encoding.Default, true))
                {
                    reader.ReadLine();
                    string line;
                    while ((line = reader.ReadLine()) != null)
                    {
                        if (worker.CancellationPending)
                        {
                            e.Cancel = true;
                            break;
                        }
                        if (line.Trim().Length == 0)
                            continue;
                        result.Processed++;
                        string message;
                        try
                        {
                            AttRecord record = ParseUsbLogLine(line);
                            record.CollectDate = DateTime.Now;
                            record.Save();
                            result.Succeeded++;
                            message = string.Format("{0} {1} {2}", record.DIN, LORVIRO.Res.Att.ResourceManager.GetString(record.AttTypeId), record.Clock);
                        }
                        catch (Exception ex)
                        {
                            result.Failed++;
                            message = string.Format("{0}: {1}", Messages.ImportError, line.Replace('\t', ' '));
                            Utils.ExceptionManage(ex);
                        }
                        ImportResult progress = new ImportResult();
                        progress.Processed = result.Processed;
                        progress.Succeeded = result.Succeeded;
                        progress.Failed = result.Failed;
                        progress.Message = message;
                        int percent = (int)Math.Min(99, stream.Position * 100 / length);
                        worker.ReportProgress(percent, progress);
                    }
                }
            }
            e.Result = result;
        }

        private void importWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            ImportResult progress = e.UserState as ImportResult;
            importProgressBar.Value = Math.Min(100, Math.Max(0, e.ProgressPercentage));
            processedLabel.Text = progress.Processed.ToString();
            succeededLabel.Text = progress.Succeeded.ToString();
            failedCountLabel.Text = progress.Failed.ToString();
            messageTextBox.AppendText(progress.Message + Environment.NewLine);
        }

        private void importWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            SetWorking(false);
            if (e.Error != null)
            {
                Utils.ExceptionManage(e.Error);
                messageTextBox.AppendText(Messages.ImportDataNotComplete + Environment.NewLine);
                Utils.ShowMessage(Messages.ImportDataNotComplete + Environment.NewLine + e.Error.Message, MessageBoxIcon.Error);
                return;
            }
            if (e.Cancelled)
            {
                messageTextBox.AppendText(Messages.ImportDataNotComplete + Environment.NewLine);
                return;
            }
            ImportResult result = e.Result as ImportResult;
            processedLabel.Text = result.Processed.ToString();
            succeededLabel.Text = result.Succeeded.ToString();
            failedCountLabel.Text = result.Failed.ToString();
            messageTextBox.AppendText(Messages.ImportDataComplete + Environment.NewLine);
            Utils.ShowMessage(Messages.ImportDataComplete, MessageBoxIcon.Information);
        }

        private void returnButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Closing stops a running import (the lines already saved stay).
        /// </summary>
        private void ImportUserData_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (importWorker.IsBusy)
            {
                importWorker.CancelAsync();
            }
        }
    }
}
