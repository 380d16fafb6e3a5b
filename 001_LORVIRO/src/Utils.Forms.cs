namespace LORVIRO.Att
{
    /// <summary>
    /// The members of Utils that work on the main window (kept apart from Att/Utils.cs so the
    /// data layer compiles without the forms).
    /// </summary>
    public partial class Utils
    {
        /// <summary>
        /// Stops live monitoring for a terminal operation and notes that it was running, so
        /// ResumeMonitor can start it again; does nothing when monitoring is off.
        /// </summary>
        public static void SuspendMonitor(LORVIRO.Guider guider)
        {
            if (guider == null || guider.IsDisposed) return;
            if (guider.InMonitoring)
            {
                guider.IsMonitorBeSuspend = true;
                guider.StopMonitor();
            }
        }

        /// <summary>
        /// Starts live monitoring again when SuspendMonitor stopped it.
        /// </summary>
        public static void ResumeMonitor(LORVIRO.Guider guider)
        {
            if (guider == null || guider.IsDisposed) return;
            if (guider.IsMonitorBeSuspend)
            {
                guider.IsMonitorBeSuspend = false;
                guider.StartMonitor();
            }
        }
    }

    /// <summary>
    /// The import of the data wizard (ImportForms), which needs the wizard's ProcessResult.
    /// </summary>
    public static partial class Report
    {
        private static string GetCell(System.Data.DataRow row, string column)
        {
            if (!row.Table.Columns.Contains(column) || row[column] is System.DBNull) return string.Empty;
            // The wizard marks changed cells as "value,Colour"; the value is the text before the comma.
            return System.Convert.ToString(row[column]).Split(',')[0].Trim();
        }

        private static System.DateTime GetDate(System.Data.DataRow row, string column, System.DateTime fallback)
        {
            System.DateTime value;
            return System.DateTime.TryParse(GetCell(row, column), out value) ? value : fallback;
        }

        /// <summary>
        /// Imports the users of the wizard's table: one user a row, columns named after the
        /// fields (DIN, Username, PIN, Dept, AttRule, DefaultWeekend, DefaultAttTypeValue, Sex,
        /// Title, Birthday, RegisterDate, IDNumber, Phone, Email, Address, CardNumber; missing
        /// columns are left as they are). A known DIN updates that user. Progress goes to the
        /// worker as a ProcessResult after each row; a cancel request stops the import.
        /// </summary>
        public static void ImportDataProcess(System.ComponentModel.BackgroundWorker worker, System.Data.DataTable table, System.ComponentModel.DoWorkEventArgs e)
        {
            LORVIRO.ImportForms.ProcessResult result = new LORVIRO.ImportForms.ProcessResult();
            result.Message = string.Empty;
            int total = table == null ? 0 : table.Rows.Count;
            for (int i = 0; i < total; i++)
            {
                if (worker.CancellationPending)
                {
                    e.Cancel = true;
                    break;
                }
                System.Data.DataRow row = table.Rows[i];
                result.ProcessRecord = i + 1;
                result.Message = string.Empty;
                ulong din;
                if (!ulong.TryParse(GetCell(row, "DIN"), out din) || din == 0)
                {
                    result.FailedRecord++;
                    result.Message = string.Format("{0} {1}: {2}{3}", LORVIRO.Res.Att.Row, i + 1, LORVIRO.Res.Labels.DIN, System.Environment.NewLine);
                }
                else
                {
                    try
                    {
                        ImportUser(row, din, result);
                        result.SuccessRecord++;
                    }
                    catch (System.Exception ex)
                    {
                        result.FailedRecord++;
                        result.Message += string.Format("DIN:{0}\t{1}{2}", din, ex.Message, System.Environment.NewLine);
                    }
                }
                worker.ReportProgress(total == 0 ? 100 : (int)((i + 1) * 100L / total), result);
            }
        }

        private static void ImportUser(System.Data.DataRow row, ulong din, LORVIRO.ImportForms.ProcessResult result)
        {
            LORVIRO.Entity.User user = LORVIRO.Entity.User.GetUserByDIN(din);
            if (user == null)
            {
                user = new LORVIRO.Entity.User();
                user.IsNew = true;
                user.DIN = din;
            }
            else
            {
                user.IsNew = false;
            }
            string name = GetCell(row, "Username");
            if (name.Length > 0 || user.IsNew) user.UserName = name.Length > 0 ? name : din.ToString();
            string pin = GetCell(row, "PIN");
            if (pin.Length > 0 || user.IsNew) user.PIN = pin.Length > 0 ? pin : din.ToString();
            if (row.Table.Columns.Contains("Dept") || user.IsNew) user.DeptId = Utils.GetDeptValue(GetCell(row, "Dept"), true);
            LORVIRO.Entity.AttRuleList rule = LORVIRO.Entity.AttRuleList.GetRuleListByName(GetCell(row, "AttRule"));
            if (rule != null) user.RuleId = rule.ID;
            else if (user.IsNew) user.RuleId = LORVIRO.Entity.AttRuleList.GetDefaultRuleList().ID;
            LORVIRO.Entity.Weekend weekend = LORVIRO.Entity.Weekend.GetWeekendByName(GetCell(row, "DefaultWeekend"));
            if (weekend == null && user.IsNew) weekend = LORVIRO.Entity.Weekend.GetDefaultWeekend();
            if (weekend != null) user.WeekendId = weekend.ID;
            if (row.Table.Columns.Contains("DefaultAttTypeValue")) user.AttId = Utils.GetShiftValue(GetCell(row, "DefaultAttTypeValue"), true);
            string sex = GetCell(row, "Sex");
            if (sex.Length > 0) user.Sex = sex.Equals(LORVIRO.Res.Labels.Female, System.StringComparison.OrdinalIgnoreCase) || sex.Equals("F", System.StringComparison.OrdinalIgnoreCase) ? "F" : "M";
            else if (user.IsNew) user.Sex = "M";
            if (row.Table.Columns.Contains("Title")) user.Title = GetCell(row, "Title");
            if (row.Table.Columns.Contains("IDNumber")) user.IDNumber = GetCell(row, "IDNumber");
            if (row.Table.Columns.Contains("Phone")) user.PhoneNumber = GetCell(row, "Phone");
            if (row.Table.Columns.Contains("Email")) user.Email = GetCell(row, "Email");
            if (row.Table.Columns.Contains("Address")) user.HomeAddress = GetCell(row, "Address");
            user.Birthday = GetDate(row, "Birthday", user.Birthday);
            user.RegisterDate = GetDate(row, "RegisterDate", user.RegisterDate);
            user.Save();

            string card = GetCell(row, "CardNumber");
            if (card.Length == 0) return;
            if (LORVIRO.Entity.SysSettings.Instance.HexCardNo) card = Utils.HexToDec(card);
            foreach (LORVIRO.Entity.Enroll other in LORVIRO.Entity.Enroll.Enrolls)
            {
                if (other.BackupNumber == 11 && other.Password == card && other.DIN != din)
                {
                    result.Message += string.Format(LORVIRO.Res.Messages.CardNoInUsed, card, other.DIN) + System.Environment.NewLine;
                    return;
                }
            }
            LORVIRO.Entity.Enroll enroll = LORVIRO.Entity.Enroll.GetEnrolls(din).Find(delegate (LORVIRO.Entity.Enroll x) { return x.BackupNumber == 11; });
            if (enroll == null)
            {
                enroll = new LORVIRO.Entity.Enroll();
                enroll.IsNew = true;
                enroll.DIN = din;
                enroll.BackupNumber = 11;
                enroll.Enable = true;
                enroll.Fingerprint = string.Empty;
            }
            else
            {
                enroll.IsNew = false;
            }
            enroll.Password = card;
            enroll.Save();
        }
    }
}
