using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using LORVIRO.Att;
using LORVIRO.Entity;
using LORVIRO.Providers;
using LORVIRO.ReportForms;
using LORVIRO.Reports;
using Xunit;
using static LORVIRO.Tests.Reflect;

namespace LORVIRO.Tests
{
    /// <summary>
    /// Attendance calculation as the reports run it: the AttProcess workers (the save worker
    /// started at every tenth percent, done at 100), then the stored daily results and the
    /// monthly summary as Rep10004 shows it. Day shift 09-18 less 60 minutes (8 h), night
    /// segment 22-06, weekend Saturday and Sunday, a holiday on the first Wednesday, a rule that
    /// lets 5 minutes of lateness pass and counts rest-day work as overtime. The reports
    /// window's daily results (Rep10003) as its buttons run them: query, day detail, print,
    /// column settings; the dialogs they open are answered by a timer.
    /// </summary>
    public class AttProcessScenario : ProgramScenario
    {
        private static readonly DateTime Mon = new DateTime(2026, 3, 2);
        private string shiftId, nightId, weekendId, ruleId;
        private readonly Queue<Action<Form>> dialogs = new Queue<Action<Form>>();
        private readonly List<Form> answered = new List<Form>();
        private string fileAnswer;
        private Exception dialogError;

        private void SetUp()
        {
            if (shiftId != null) return;
            AttService.DatabaseUpdateProcess();
            AttResultRecord.InitAttResultRecordColumns();
            Guider.Operator = User.Administrator;
            Segment day = NewSegment("Day", 9, 18, false);
            day.DeductMinutes = 60;
            day.Save();
            Shift shift = new Shift();
            shift.IsNew = true;
            shift.Name = "Office";
            shift.Segments.Add(day);
            shift.Save();
            shiftId = shift.ID;
            Segment night = NewSegment("Night", 22, 6, true);
            night.Save();
            nightId = night.ID;
            Weekend weekend = new Weekend();
            weekend.IsNew = true;
            weekend.Name = "SatSun";
            weekend.SatAm = weekend.SatPm = weekend.SunAm = weekend.SunPm = true;
            weekend.Save();
            weekendId = weekend.ID;
            Holiday holiday = new Holiday();
            holiday.IsNew = true;
            holiday.Name = "Spring day";
            holiday.BeginDate = holiday.EndDate = Mon.AddDays(2);
            holiday.Save();
            AttRuleList rule = AttRuleList.GetDefaultRuleList();
            rule.OvertimeBeLate.IsValid = true;
            rule.OvertimeBeLate.Value = 5;
            rule.WeekendWorkTimeAsOvertime.IsValid = true;
            rule.AttendanceRuleForWeekendOvertime.IsValid = true;
            rule.Save();
            ruleId = rule.ID;
        }

        private static Segment NewSegment(string name, int start, int off, bool crossDays)
        {
            Segment s = new Segment();
            s.IsNew = true;
            s.Name = name;
            s.TypeId = "A01";
            s.CrossDays = crossDays;
            s.StartWorkTime = Date.MinDateValue.AddHours(start);
            s.OffWorkTime = Date.MinDateValue.AddHours(off);
            s.BeginAttTime = Date.MinDateValue.AddHours(start - 1);
            s.EndAttTime = Date.MinDateValue.AddHours(crossDays ? off + 1 : off + 2);
            return s;
        }

        private User NewUser(ulong din, string name, string attId)
        {
            User u = new User();
            u.IsNew = true;
            u.DIN = din;
            u.PIN = din.ToString();
            u.UserName = name;
            u.DeptId = Dept.Depts[0].ID;
            u.AttId = attId;
            u.RuleId = ruleId;
            u.WeekendId = weekendId;
            u.RegisterDate = Mon.AddMonths(-1);
            u.Save();
            User.AllUsers = null;
            return User.GetUserByDIN(din);
        }

        private static void Punch(User u, DateTime day, params string[] times)
        {
            foreach (string time in times)
            {
                AttRecord r = new AttRecord();
                r.IsNew = true;
                r.DIN = u.DIN;
                r.DN = 1;
                r.Clock = day.Date + TimeSpan.Parse(time);
                r.AttTypeId = "H01";
                r.Save();
            }
        }

        /// <summary>
        /// Runs the two workers as Rep10003.Process and its progress handlers do.
        /// </summary>
        private static void Process(List<User> users, DateTime from, DateTime to)
        {
            AttProcess process = new AttProcess();
            process.InintBackgroundWorker();
            ManualResetEvent saved = new ManualResetEvent(false);
            process.ProcessAttRecordBackgroudWroker.ProgressChanged += delegate(object s, System.ComponentModel.ProgressChangedEventArgs e)
            {
                if (e.ProgressPercentage % 10 == 0 && !process.SaveAttRecordBackgroudWroker.IsBusy)
                    process.SaveAttRecordBackgroudWroker.RunWorkerAsync();
            };
            process.SaveAttRecordBackgroudWroker.ProgressChanged += delegate(object s, System.ComponentModel.ProgressChangedEventArgs e)
            {
                if (e.ProgressPercentage == 100) saved.Set();
            };
            Exception error = null;
            System.ComponentModel.RunWorkerCompletedEventHandler failed = delegate(object s, System.ComponentModel.RunWorkerCompletedEventArgs e)
            {
                if (e.Error == null) return;
                error = e.Error;
                saved.Set();
            };
            process.ProcessAttRecordBackgroudWroker.RunWorkerCompleted += failed;
            process.SaveAttRecordBackgroudWroker.RunWorkerCompleted += failed;
            process.StartBackgroundWorker(users, from, to);
            // Once a report window has been shown, progress comes through this thread's messages.
            DateTime deadline = DateTime.Now.AddMinutes(1);
            while (!saved.WaitOne(20))
            {
                Application.DoEvents();
                if (DateTime.Now > deadline) throw new TimeoutException("saving never reported 100");
            }
            if (error != null) throw new InvalidOperationException("a worker failed", error);
            while (process.SaveAttRecordBackgroudWroker.IsBusy) Application.DoEvents();
        }

        /// <summary>
        /// "dd AttId in;out;late;early values remark" for each stored day, the non-zero values
        /// only.
        /// </summary>
        private static string Days(User u, DateTime from, DateTime to)
        {
            List<string> lines = new List<string>();
            foreach (AttResultRecord r in AttResultRecord.GetKindRecords(new List<User> { u }, from, to.AddDays(1).AddSeconds(-1), string.Empty))
            {
                string values = string.Join(" ", r.Values.Keys.Cast<string>().Where(k => Convert.ToDecimal(r.Values[k]) != 0)
                    .Select(k => k + "=" + Convert.ToDecimal(r.Values[k]).ToString("0.##")).ToArray());
                lines.Add(string.Format("{0:dd} {1} {2} {3} {4}", r.AttDate, r.AttId, r.TimeString, values, r.Remark).TrimEnd());
            }
            return string.Join("\n", lines.ToArray());
        }

        public string Week()
        {
            return Run(WeekJob);
        }

        private string WeekJob()
        {
            SetUp();
            User ann = NewUser(1, "Ann", shiftId);
            Punch(ann, Mon, "08:55", "18:05");                 // on time
            Punch(ann, Mon.AddDays(1), "09:20", "18:00");      // late 20
            Punch(ann, Mon.AddDays(2), "10:00", "12:00");      // holiday work
            Punch(ann, Mon.AddDays(3), "08:50", "17:30");      // early 30
            Punch(ann, Mon.AddDays(5), "10:00", "14:00");      // Friday absent, Saturday work
            Leave(ann, Mon.AddDays(7).AddHours(9), 4.5);
            Punch(ann, Mon.AddDays(7), "13:25", "18:01");      // half a day's leave, then work
            Process(new List<User> { ann }, Mon, Mon.AddDays(7));
            return Days(ann, Mon, Mon.AddDays(7)) + "\n" + MonthSummary(ann, Mon, Mon.AddDays(7));
        }

        private static void Leave(User u, DateTime from, double hours)
        {
            AttLeaveRecord leave = new AttLeaveRecord();
            leave.IsNew = true;
            leave.UID = u.UID;
            leave.AttTypeId = "D01";
            leave.FromDate = from;
            leave.ToDate = from.AddHours(hours);
            leave.Save();
        }

        public string LeaveInsideTheShift()
        {
            return Run(LeaveInsideTheShiftJob);
        }

        private string LeaveInsideTheShiftJob()
        {
            SetUp();
            User cat = NewUser(3, "Cat", shiftId);
            DateTime tue = Mon.AddDays(8);
            Leave(cat, tue.AddHours(9), 4.5);
            Punch(cat, tue, "13:40", "18:03");                 // late 10 after the leave
            Leave(cat, tue.AddDays(1).AddHours(13), 5);
            Punch(cat, tue.AddDays(1), "08:55", "12:40");      // early 20 before the leave
            Process(new List<User> { cat }, tue, tue.AddDays(1));
            return Days(cat, tue, tue.AddDays(1));
        }

        /// <summary>
        /// The user's row of the monthly summary, as Rep10004 shows it after a query: the
        /// non-zero item cells by column tag.
        /// </summary>
        private static string MonthSummary(User u, DateTime from, DateTime to)
        {
            using (Form form = new Form())
            {
                Rep10004 report = new Rep10004();
                form.Controls.Add(report);
                form.Show();
                report.Users = new List<User> { u };
                report.FromDate = from;
                report.ToDate = to;
                report.Query();
                DataGridViewRow row = report.ReportView.Rows[0];
                List<string> cells = new List<string>();
                for (int i = 5; i < row.Cells.Count; i++)
                {
                    string text = Convert.ToString(row.Cells[i].Value);
                    if (text != "0" && text != string.Empty) cells.Add(report.ReportView.Columns[i].Tag + "=" + text);
                }
                return report.ReportView.Rows.Count + " " + row.Cells[2].Value + ": " + string.Join(" ", cells.ToArray());
            }
        }

        public string Rounding()
        {
            return Run(RoundingJob);
        }

        private string RoundingJob()
        {
            SetUp();
            User eve = NewUser(5, "Eve", shiftId);
            DateTime day = Mon.AddDays(14);
            // 519.75 of the 540 minutes of a shift worth 8 hours: 7.70 hours; the early 20.25
            // minutes round to whole minutes.
            Punch(eve, day, "08:58", "17:39:45");
            AttTypeItem a01 = AttTypeItem.GetAttTypeItem("A01");
            decimal step = a01.MiniCalcValue;
            RoundType round = a01.RoundType;
            List<string> results = new List<string>();
            try
            {
                foreach (string setting in new string[] { "0.5 Normal", "0.5 Down", "0.5 Up", "0 Normal", "0.25 Normal", "1 Down" })
                {
                    a01.MiniCalcValue = decimal.Parse(setting.Split(' ')[0], System.Globalization.CultureInfo.InvariantCulture);
                    a01.RoundType = (RoundType)Enum.Parse(typeof(RoundType), setting.Split(' ')[1]);
                    a01.Save();
                    Process(new List<User> { eve }, day, day);
                    results.Add(Days(eve, day, day));
                }
            }
            finally
            {
                a01.MiniCalcValue = step;
                a01.RoundType = round;
                a01.Save();
            }
            return string.Join("\n", results.ToArray());
        }

        public string CrossDay()
        {
            return Run(CrossDayJob);
        }

        private string CrossDayJob()
        {
            SetUp();
            User bob = NewUser(2, "Bob", nightId);
            DateTime mon = Mon.AddDays(7);
            Punch(bob, mon, "21:55");
            Punch(bob, mon.AddDays(1), "06:10", "22:30");      // out of the first night, late 30
            Punch(bob, mon.AddDays(2), "06:00", "12:00", "13:00"); // out of the second night, then an hour's visit
            Process(new List<User> { bob }, mon, mon.AddDays(2));
            return Days(bob, mon, mon.AddDays(2));
        }

        #region The daily results report

        /// <summary>
        /// Runs a job with a timer answering what it opens: a window of the program shown as a
        /// dialog takes the next of the queued dialog jobs (one that fails closes it and fails
        /// the job), a message box OK, a file dialog fileAnswer. The timer does not tick while
        /// a dialog job runs: one that opens a dialog itself answers it with its own.
        /// </summary>
        private void Answering(Action job)
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 200;
            timer.Tick += AnswerTick;
            timer.Start();
            try
            {
                job();
            }
            finally
            {
                timer.Dispose();
            }
            if (dialogError != null)
                throw new InvalidOperationException("a dialog job failed", dialogError);
        }

        private void AnswerTick(object sender, EventArgs e)
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
            {
                System.Reflection.FieldInfo owner = f.GetType().GetField("owner", All);
                if (f.GetType().Name == "MessageBoxForm")
                {
                    f.DialogResult = DialogResult.OK;
                }
                else if (owner != null && owner.GetValue(f) is FileDialog)
                {
                    AnswerFileDialog(owner.GetValue(f), fileAnswer);
                }
                else if (f.Modal && f.GetType().Assembly == typeof(Guider).Assembly && !answered.Contains(f) && dialogs.Count > 0)
                {
                    answered.Add(f);
                    try
                    {
                        dialogs.Dequeue()(f);
                    }
                    catch (Exception ex)
                    {
                        dialogError = ex;
                        f.Close();
                    }
                }
            }
        }

        /// <summary>
        /// Pumps this thread's messages until done, a minute at most.
        /// </summary>
        private static void Until(Func<bool> done)
        {
            DateTime deadline = DateTime.Now.AddMinutes(1);
            while (!done() && DateTime.Now < deadline)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        /// <summary>
        /// The reports window for u, its daily results from..to queried by the report's query
        /// button.
        /// </summary>
        private static AttStatementsForm Reports(User u, DateTime from, DateTime to)
        {
            AttStatementsForm view = new AttStatementsForm();
            view.Show();
            Application.DoEvents();
            Get<Controls.UserSelector>(view, "userSelector").AddUsers(new List<User> { u });
            Rep10003 report = Get<Rep10003>(view, "rep10003");
            report.FromDate = from;
            report.ToDate = to;
            Click(report, "queryToolStripButton_Click");
            return view;
        }

        /// <summary>
        /// "Tag=text" of the cells of a row that are neither empty nor 0.
        /// </summary>
        private static string Cells(DataGridViewRow row)
        {
            return string.Join(" ", row.Cells.Cast<DataGridViewCell>().Where(c => Convert.ToString(c.Value) != string.Empty && Convert.ToString(c.Value) != "0")
                .Select(c => c.OwningColumn.Tag + "=" + c.Value).ToArray());
        }

        public string DailyReport()
        {
            return Run(DailyReportJob);
        }

        /// <summary>
        /// Two calculated days, one late, as the daily results report lists them after its
        /// query.
        /// </summary>
        private string DailyReportJob()
        {
            SetUp();
            User fay = NewUser(6, "Fay", shiftId);
            DateTime day = Mon.AddDays(21);
            Punch(fay, day, "08:57", "18:02");
            Punch(fay, day.AddDays(1), "09:30", "18:00");
            Process(new List<User> { fay }, day, day.AddDays(1));
            using (AttStatementsForm view = Reports(fay, day, day.AddDays(1)))
            {
                return string.Join("\n", Get<Rep10003>(view, "rep10003").ReportView.Rows.Cast<DataGridViewRow>().Select(Cells).ToArray());
            }
        }

        public string DayDetail()
        {
            return Run(DayDetailJob);
        }

        /// <summary>
        /// A late day opened from the report by a double-click: a missed earlier punch added in
        /// the punch window recalculates the day in the detail window, and the report shows the
        /// new result once the window is closed.
        /// </summary>
        private string DayDetailJob()
        {
            SetUp();
            User gil = NewUser(7, "Gil", shiftId);
            DateTime day = Mon.AddDays(21);
            Punch(gil, day, "09:40", "18:02");
            Process(new List<User> { gil }, day, day);
            using (AttStatementsForm view = Reports(gil, day, day))
            {
                DataGridView grid = Get<Rep10003>(view, "rep10003").ReportView;
                string before = Cells(grid.Rows[0]);
                string detail = null;
                dialogs.Enqueue(f =>
                {
                    Answering(() => Click(f, "addRecordButton_Click"));
                    Until(() => !Get<bool>(f, "processing"));
                    detail = string.Join(" ", Get<DataGridView>(f, "recordsDataGridView").Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value).ToArray()) + " "
                        + string.Join(" ", Get<DataGridView>(f, "resultDataGridView").Rows.Cast<DataGridViewRow>()
                        .Where(r => Convert.ToString(r.Cells[1].Value) != "0").Select(r => r.Cells[0].Value + "=" + r.Cells[1].Value).ToArray());
                    Click(f, "returnButton_Click");
                });
                dialogs.Enqueue(f =>
                {
                    Get<DateTimePicker>(f, "attTimePicker").Value = day.AddHours(8).AddMinutes(50);
                    Click(f, "button1_Click");
                });
                Answering(() => Call(grid, "OnCellDoubleClick", new DataGridViewCellEventArgs(5, 0)));
                return before + "\n" + detail + "\n" + Cells(grid.Rows[0]);
            }
        }

        public string Print()
        {
            return Run(PrintJob);
        }

        /// <summary>
        /// The daily results of two days printed from the reports window's print button: without
        /// a printer the pages go to the PNG file chosen, the next ones beside it. Returns the
        /// page's size, the rows of the table drawn on it (the borders down its left edge, less
        /// the last) and the PNG files written.
        /// </summary>
        private string PrintJob()
        {
            SetUp();
            User hal = NewUser(8, "Hal", shiftId);
            DateTime day = Mon.AddDays(21);
            Punch(hal, day, "08:58", "18:01");
            Punch(hal, day.AddDays(1), "08:59", "18:03");
            Process(new List<User> { hal }, day, day.AddDays(1));
            fileAnswer = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "daily.png");
            using (AttStatementsForm view = Reports(hal, day, day.AddDays(1)))
            {
                Answering(() =>
                {
                    Click(view, "printToolStripButton_Click");
                    Until(() => File.Exists(fileAnswer));
                });
            }
            using (System.Drawing.Bitmap page = new System.Drawing.Bitmap(fileAnswer))
            {
                // Inside the one-inch margins, where the table starts at the top left.
                int borders = 0;
                for (int y = 100; y < page.Height - 100; y++)
                {
                    if (page.GetPixel(101, y).R < 200 && page.GetPixel(101, y - 1).R >= 200) borders++;
                }
                return page.Width + "x" + page.Height + " " + (borders - 1) + " " + Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory, "daily*.png").Length;
            }
        }

        public string Columns()
        {
            return Run(ColumnsJob);
        }

        /// <summary>
        /// The operator's columns of the daily results set in the column settings opened from the
        /// reports window: the department and PIN unticked and applied. Returns the hidden
        /// columns the report shows at once, after its next query and as stored for the
        /// operator.
        /// </summary>
        private string ColumnsJob()
        {
            SetUp();
            User ivy = NewUser(9, "Ivy", shiftId);
            using (AttStatementsForm view = Reports(ivy, Mon, Mon))
            {
                Rep10003 report = Get<Rep10003>(view, "rep10003");
                dialogs.Enqueue(f =>
                {
                    CheckedListBox list = Get<CheckedListBox>(f, "columnsCheckedListBox");
                    list.SetItemChecked(0, false);
                    list.SetItemChecked(1, false);
                    Click(f, "applyButton_Click");
                });
                Answering(() => Click(view, "columnsToolStripButton_Click"));
                Func<string> hidden = () => string.Join(" ", report.ReportView.Columns.Cast<DataGridViewColumn>().Where(c => !c.Visible).Select(c => c.Tag).ToArray());
                string applied = hidden();
                Click(report, "queryToolStripButton_Click");
                Func<string> stored = () => string.Join(" ", AttService.GetUserReportColumn(Guider.Operator.UID, "REP10003").Where(c => !c.Visible).Select(c => c.ColumnName).ToArray());
                string first = applied + ";" + hidden() + ";" + stored();

                // A shift of more segments adds in and out columns the operator has no entry for;
                // the last column is unticked in a reports window opened then.
                Shift longer = new Shift();
                longer.IsNew = true;
                longer.Name = "Longer";
                for (int i = 0, count = Shift.MaxTimeSegment() + 1; i < count; i++)
                {
                    Segment part = NewSegment("Part" + i, 8 + 5 * i, 12 + 5 * i, false);
                    part.Save();
                    longer.Segments.Add(part);
                }
                longer.Save();
                using (AttStatementsForm again = Reports(ivy, Mon, Mon))
                {
                    dialogs.Enqueue(f =>
                    {
                        CheckedListBox list = Get<CheckedListBox>(f, "columnsCheckedListBox");
                        list.SetItemChecked(list.Items.Count - 1, false);
                        Click(f, "applyButton_Click");
                    });
                    Answering(() => Click(again, "columnsToolStripButton_Click"));
                }
                longer.Delete();
                return first + ";" + stored();
            }
        }

        #endregion
    }

    /// <summary>
    /// The DataProgram copy (fresh database) with the scenario loaded into a domain of its own
    /// on that copy.
    /// </summary>
    public sealed class AttProcessFixture : IDisposable
    {
        private readonly DataProgram _program = new DataProgram();
        private readonly AppDomain _domain;

        public AttProcessFixture()
        {
            string folder = Path.GetDirectoryName(Path.GetDirectoryName(_program.DatabaseFile));
            AppDomainSetup setup = new AppDomainSetup();
            setup.ApplicationBase = folder;
            setup.ConfigurationFile = Path.Combine(folder, "LORVIRO.Tests.dll.config");
            _domain = AppDomain.CreateDomain("att-" + Path.GetFileName(folder), null, setup);
            Scenario = (AttProcessScenario)_domain.CreateInstanceAndUnwrap(typeof(AttProcessScenario).Assembly.FullName, typeof(AttProcessScenario).FullName);
        }

        public AttProcessScenario Scenario { get; private set; }

        public void Dispose()
        {
            AppDomain.Unload(_domain);
            _program.Dispose();
        }
    }

    public class AttProcessTests : IClassFixture<AttProcessFixture>
    {
        private readonly AttProcessScenario _scenario;

        public AttProcessTests(AttProcessFixture fixture)
        {
            _scenario = fixture.Scenario;
        }

        [Fact]
        public void AWeekOfPunchesGivesTheDailyResultsAndTheMonthlySummary()
        {
            Assert.Equal(string.Join("\n", new string[] {
                "02 S001 08:55;18:05;0;0 A01=8",
                "03 S001 09:20;18:00;1;0 A01=7.5 G01=20",
                "04  10:00;12:00;0;0 B03=2 Spring day",
                "05 S001 08:50;17:30;0;1 A01=7.5 G02=30",
                "06 S001 ;;0;0 G03=1",
                "07  10:00;14:00;0;0 B02=4",
                "08  ;;0;0",
                "09 S001 13:25;18:01;0;0 A01=4 D01=0.5",
                "1 Ann: AttCounts=12 A01=27 A01Days=3.3 B02=4 B03=2 D01=0.5 G01=20 G01Times=1 G02=30 G02Times=1 G03=1" }),
                _scenario.Week());
        }

        [Fact]
        public void LeaveCoveringTheStartOrEndMovesThePunchWindows()
        {
            Assert.Equal("10 S001 13:40;18:03;1;0 A01=4 D01=0.5 G01=10\n11 S001 08:55;12:40;0;1 A01=3.5 D01=0.5 G02=20", _scenario.LeaveInsideTheShift());
        }

        [Fact]
        public void ValuesRoundToTheItemsMinimumValueAsItsRoundTypeSays()
        {
            Assert.Equal(string.Join("\n", new string[] {
                "16 S001 08:58;17:39;0;1 A01=7.5 G02=20",
                "16 S001 08:58;17:39;0;1 A01=7.5 G02=20",
                "16 S001 08:58;17:39;0;1 A01=8 G02=20",
                "16 S001 08:58;17:39;0;1 A01=7.7 G02=20",
                "16 S001 08:58;17:39;0;1 A01=7.75 G02=20",
                "16 S001 08:58;17:39;0;1 A01=7 G02=20" }),
                _scenario.Rounding());
        }

        [Fact]
        public void ACrossDaySegmentKeepsItsMorningPunchOnTheDayBefore()
        {
            Assert.Equal(string.Join("\n", new string[] {
                "09 E002 21:55;06:10;0;0 A01=8",
                "10 E002 22:30;06:00;1;0 A01=7.5 G01=30",
                "11 E002 ,12:00;,13:00;0;0 G03=1" }),
                _scenario.CrossDay());
        }

        [Fact]
        public void TheDailyResultReportListsACalculatedRowADay()
        {
            Assert.Equal("Dept=Company PIN=6 UserName=Fay DIN=6 Date=23 In1=08:57 Out1=18:02 AttCounts=2 A01=8 A01Days=1\n"
                + "Dept=Company PIN=6 UserName=Fay DIN=6 Date=24 In1=09:30 Out1=18:00 AttCounts=2 A01=7.5 A01Days=0.9 G01=30 G01Times=1", _scenario.DailyReport());
        }

        [Fact]
        public void AddingAMissedPunchInTheDayDetailRecalculatesTheDayAndTheReportRow()
        {
            Assert.Equal(string.Join("\n", new string[] {
                "Dept=Company PIN=7 UserName=Gil DIN=7 Date=23 In1=09:40 Out1=18:02 AttCounts=2 A01=7.5 A01Days=0.9 G01=40 G01Times=1",
                "08:50:00 09:40:00 18:02:00 Normal attendance=8",
                "Dept=Company PIN=7 UserName=Gil DIN=7 Date=23 In1=08:50 Out1=18:02 AttCounts=3 A01=8 A01Days=1" }),
                _scenario.DayDetail());
        }

        [Fact]
        public void PrintingWithoutAPrinterWritesThePagesToPngFiles()
        {
            Assert.Equal("1169x827 3 1", _scenario.Print());
        }

        [Fact]
        public void TheOperatorsColumnSettingsHideTheUntickedColumnsOfTheReport()
        {
            Assert.Equal("Dept PIN;Dept PIN;Dept PIN;Dept PIN Remark", _scenario.Columns());
        }
    }
}
