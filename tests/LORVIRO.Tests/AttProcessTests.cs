using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using LORVIRO.Att;
using LORVIRO.Entity;
using LORVIRO.Providers;
using LORVIRO.Reports;
using Xunit;

namespace LORVIRO.Tests
{
    /// <summary>
    /// Attendance calculation as the reports run it: the AttProcess workers (the save worker
    /// started at every tenth percent, done at 100), then the stored daily results and the
    /// monthly summary as Rep10004 shows it. Day shift 09-18 less 60 minutes (8 h), night
    /// segment 22-06, weekend Saturday and Sunday, a holiday on the first Wednesday, a rule that
    /// lets 5 minutes of lateness pass and counts rest-day work as overtime.
    /// </summary>
    public class AttProcessScenario : ProgramScenario
    {
        private static readonly DateTime Mon = new DateTime(2026, 3, 2);
        private string shiftId, nightId, weekendId, ruleId;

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
    }
}
