/*
 * Builds a throwaway copy of the program in a temporary folder, loads it into its own application
 * domain, and runs data-layer scenarios there through a DataScenario proxy made by
 * DataProgram.Create. Each test class using DataTestsFixture gets one such copy, whose constructor
 * runs the start-up scenario once and keeps its text for DataStartUpTests. DataTests then calls
 * the other scenarios against that same copy, so they share one database. Each job writes through
 * the entities and AttService, reads back, and folds what it read into one string that a fact
 * compares with a fixed expectation. Disposing the fixture unloads the domain and deletes the
 * folder.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using LORVIRO.Core;
using LORVIRO.Entity;
using LORVIRO.Providers;
using Xunit;

namespace LORVIRO.Tests
{
    /// <summary>
    /// A fresh copy of the program (its assemblies, its configuration with the Att/attProvider
    /// section, and Database\LORVIRO.sql without a database file) in a temporary folder, loaded
    /// into its own application domain so the data layer's caches and configuration start
    /// empty. The database is made from the schema on first use and brought up to date by
    /// DatabaseUpdateProcess, as at the program's start.
    /// </summary>
    public sealed class DataProgram : IDisposable
    {
        private readonly string _folder;
        private readonly AppDomain _domain;

        public DataProgram()
        {
            // The test run's output folder supplies the assemblies to copy and is where the search
            // for the schema and configuration starts.
            string output = AppDomain.CurrentDomain.BaseDirectory;
            // A fresh GUID-named folder per instance, so two copies never share files or a
            // database.
            _folder = Path.Combine(Path.GetTempPath(), "lorviro-data-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(_folder, "Database"));
            // Copies every assembly and executable, this test assembly included, so the new domain
            // can load the scenario types from its own base folder.
            foreach (string file in Directory.GetFiles(output, "*.dll").Concat(Directory.GetFiles(output, "*.exe")))
                File.Copy(file, Path.Combine(_folder, Path.GetFileName(file)));
            // Find takes the schema from the output folder when the build copied it there,
            // otherwise from the source tree above it.
            File.Copy(Find(output, "LORVIRO.sql", Path.Combine("LORVIRO", "src", "Database")), Path.Combine(_folder, "Database", "LORVIRO.sql"));
            string config = Path.Combine(_folder, "LORVIRO.Tests.dll.config");
            // The configuration is found as LORVIRO.exe.config in the output or else as App.config
            // under the LORVIRO source folder, and is stored under the name the new domain is told
            // to use.
            File.Copy(Find(output, "LORVIRO.exe.config", "LORVIRO", "App.config"), config);

            // ApplicationBase makes the domain resolve assemblies from the copy, and
            // ConfigurationFile points its configuration at the copied file rather than the test
            // runner's.
            AppDomainSetup setup = new AppDomainSetup();
            setup.ApplicationBase = _folder;
            setup.ConfigurationFile = config;
            _domain = AppDomain.CreateDomain("data-" + Path.GetFileName(_folder), null, setup);
            // Made only after the domain exists; every fixture holding this program uses this one
            // scenario object.
            Scenario = Create<DataScenario>();
        }

        /// <summary>A scenario object made in the program copy's domain.</summary>
        public T Create<T>() where T : MarshalByRefObject
        {
            // Because T derives from MarshalByRefObject, the object lives in the copy's domain and
            // the caller gets a proxy; T's assembly must be loadable from the copied folder.
            return (T)_domain.CreateInstanceAndUnwrap(typeof(T).Assembly.FullName, typeof(T).FullName);
        }

        public DataScenario Scenario { get; private set; }

        public string DatabaseFile
        {
            // Only a path; nothing in this class creates the file.
            get { return Path.Combine(_folder, "Database", "LORVIRO.mdb"); }
        }

        /// <summary>
        /// Search order: output folder, then its Database subfolder, then upward through parent
        /// folders for sourceFolder joined with sourceName, or with name when no sourceName is
        /// given.
        /// </summary>
        private static string Find(string output, string name, string sourceFolder, string sourceName = null)
        {
            string copied = Path.Combine(output, name);
            if (File.Exists(copied)) return copied;
            copied = Path.Combine(output, "Database", name);
            if (File.Exists(copied)) return copied;
            DirectoryInfo dir = new DirectoryInfo(output);
            // Each pass moves one folder up until the source path exists.
            while (!File.Exists(Path.Combine(dir.FullName, sourceFolder, sourceName ?? name)))
                dir = dir.Parent;
            return Path.Combine(dir.FullName, sourceFolder, sourceName ?? name);
        }

        public void Dispose()
        {
            // The domain is unloaded first so the assemblies it loaded from the folder are
            // released before the folder is deleted with everything in it.
            AppDomain.Unload(_domain);
            Directory.Delete(_folder, true);
        }
    }

    /// <summary>
    /// Runs in the program's domain; each job returns what it read back as text.
    /// </summary>
    public class DataScenario : ProgramScenario
    {
        public string StartUp()
        {
            // The job runs inside the program's domain; only its text result crosses back.
            return Run(StartUpJob);
        }

        private string StartUpJob()
        {
            // As the program starts: the update runs while the database records none, then
            // records it; a user without a UserEx row (as a terminal's upload leaves) outlives the
            // next start. The update also seeds the log types, each id with its own name.
            LORVIRO.Att.Utils.AutoUpdateDatabase();
            // Writes straight to the table so the user has no UserEx row, a state the entities
            // would not leave.
            Execute("INSERT INTO lorviro_Users (UID, DIN, PIN) VALUES (990, 990, '990')");
            // This second update must see that the update is already recorded and leave the bare
            // user row in place.
            LORVIRO.Att.Utils.AutoUpdateDatabase();
            AttResultRecord.InitAttResultRecordColumns();
            // The DELETE's row count is 1 only if the user row survived the second start; reading
            // LS03's name shows the log types were seeded.
            return Execute("DELETE FROM lorviro_Users WHERE UID = 990") + "," + LogType.LogTypes.Single(t => t.TypeId == "LS03").Name;
        }

        /// <summary>
        /// Opens its own SQLite connection on the data layer's database file, going around the
        /// entities, and returns how many rows the statement changed.
        /// </summary>
        private static int Execute(string sql)
        {
            using (Mono.Data.Sqlite.SqliteConnection c = new Mono.Data.Sqlite.SqliteConnection("Data Source=" + LORVIRO.DAL.Utils.DatabaseFile))
            using (Mono.Data.Sqlite.SqliteCommand cmd = new Mono.Data.Sqlite.SqliteCommand(sql, c))
            {
                c.Open();
                return cmd.ExecuteNonQuery();
            }
        }

        public string DeptMove()
        {
            return Run(DeptMoveJob);
        }

        private string DeptMoveJob()
        {
            // Dept.Depts[0] is taken as the root under which the new departments are hung.
            Dept root = Dept.Depts[0];
            Dept a = NewDept("A", root.ID);
            Dept b = NewDept("B", root.ID);
            Dept child = NewDept("Child", a.ID);
            User user = new User();
            user.IsNew = true;
            user.DIN = 5150;
            user.PIN = "5150";
            user.DeptId = child.ID;
            user.Save();

            // Moving A under B gives A and its child new IDs; the user follows.
            a.ParentId = b.ID;
            // Saving with a new ParentId is what re-numbers A and rewrites its sub-department and
            // its users.
            a.Save();
            // Reading back through AttService rather than the in-memory objects shows what was
            // stored.
            List<Dept> stored = AttService.GetAllDept();
            Dept storedChild = stored.Single(d => d.Name == "Child");
            // Expected True,True,True,1: A's new ID starts with B's, Child's stored parent is A's
            // new ID, the user's stored department is Child's new ID, and B's AllUsers counts the
            // one user now below it.
            string moved = string.Format("{0},{1},{2},{3}", a.ID.StartsWith(b.ID), storedChild.ParentId == a.ID,
                AttService.GetAllUser().Single(u => u.DIN == 5150).DeptId == storedChild.ID, b.AllUsers.Count);
            return moved;
        }

        public string SettingsRound()
        {
            return Run(SettingsRoundJob);
        }

        private string SettingsRoundJob()
        {
            SysSettings.Instance.CompanyName = "Acme";
            SysSettings.Instance.DatabaseAutoBackupSpan = 7;
            SysSettings.Instance.LastDatabaseBackupDate = new DateTime(2024, 5, 6, 7, 8, 9);
            // Saved twice so the expectation also shows that a repeat save neither fails nor loses
            // the systemname row.
            SysSettings.Instance.Save();
            SysSettings.Instance.Save();
            // LoadSettings gives the raw rows by key; systemname is never set in this job, so its
            // value RAMS is the row already in the database.
            StringDictionary stored = AttService.LoadSettings();
            // A new SysSettings reads the stored values back, so the span and the backup time must
            // survive the round trip to the second.
            SysSettings again = new SysSettings();
            return string.Join(",", new string[] { stored["systemname"], stored["companyname"], again.DatabaseAutoBackupSpan.ToString(),
                again.LastDatabaseBackupDate.ToString("yyyy-MM-dd HH:mm:ss"), AttService.CheckDatabase(LORVIRO.DAL.Utils.DatabaseFile).ToString() });
        }

        public string RulesImagesRoles()
        {
            return Run(RulesImagesRolesJob);
        }

        private string RulesImagesRolesJob()
        {
            AttRuleList first = AttService.GetAllAttRuleList()[0];
            // Fetching by ID must give a list with the same name and work-time validity as the
            // first entry of the full list.
            AttRuleList one = AttService.GetRuleList(first.ID);
            // An ID with no rule list is expected to yield null.
            string rules = (one.Name == first.Name) + "," + one.WorkTimePerDay.IsValid.Equals(first.WorkTimePerDay.IsValid) + "," + (AttService.GetRuleList("R999") == null);

            // An ID with no stored image is expected to give an empty, new object, shown as
            // False,True.
            ImageBin image = ImageBin.GetImage("42");
            string empty = image.IsNotEmpty + "," + image.IsNew;
            // 250 is above 127, so reading back 1 2 3 250 shows the bytes return unsigned and in
            // order.
            image.Data = new byte[] { 1, 2, 3, 250 };
            image.Save();
            string images = empty + "," + string.Join(" ", AttService.GetImageBin("42").Data);

            Role role = new Role();
            role.IsNew = true;
            role.RoleName = "Clerk";
            role.Save();
            RoleResource right = new RoleResource();
            right.RoleId = role.RoleId;
            right.ResourceId = Resource.AmReport.ResourceId;
            right.OperLevel = 5;
            // Expected to store a single row for this role and resource, counted as 1 below.
            RoleResource.SaveRoleResources(new List<RoleResource> { right });
            string roles = (role.RoleId > 0) + "," + AttService.GetAllRoleResources().Count(r => r.RoleId == role.RoleId && r.ResourceId == right.ResourceId);
            // A role whose name differs only in case is a role of its own.
            Role lower = new Role();
            lower.IsNew = true;
            lower.RoleName = "clerk";
            // Expected to get an ID of its own; a name match that ignored case would have given
            // Clerk's.
            lower.Save();
            roles += "," + (lower.RoleId != role.RoleId);
            lower.Delete();
            role.Delete();
            // Two counts joined with no separator: 00 means the role's resource rows and the role
            // itself are both gone.
            roles += "," + AttService.GetAllRoleResources().Count(r => r.RoleId == role.RoleId) + AttService.GetAllRoles().Count(r => r.RoleName == "Clerk");
            return rules + ";" + images + ";" + roles;
        }

        public string ResultPaging()
        {
            return Run(ResultPagingJob);
        }

        private string ResultPagingJob()
        {
            User user = new User();
            user.IsNew = true;
            user.DIN = 8080;
            user.PIN = "8080";
            user.Save();
            // Five days from the start, with C01 at 1.5 on offsets 0, 2 and 4 and 0 on offsets 1
            // and 3.
            DateTime day = new DateTime(2024, 2, 1);
            for (int i = 0; i < 5; i++)
            {
                AttResultRecord r = new AttResultRecord();
                r.IsNew = true;
                r.UID = user.UID;
                r.AttDate = day.AddDays(i);
                r.Values["C01"] = i % 2 == 0 ? 1.5m : 0m;
                r.Save();
            }
            List<User> users = new List<User> { user };
            // The ten-day range covers all five records; the empty condition applies no filter.
            AttResultPageRecord all = new AttResultPageRecord(users, day, day.AddDays(9), string.Empty);
            // Two records per page turn five records into three pages; page index 3 holding one
            // record, the fifth day, shows the index counts from one.
            all.DefualtPageCount = 2;
            all.CurentPageIndex = 3;
            // The page holds base entities, converted here so AttDate can be read.
            List<AttResultRecord> last = ProviderHelp.BaseEntityToAttResultRecord(all.CurentPageRecord);

            // The expectation shows this condition keeps the three records whose C01 is not zero:
            // days 1, 3 and 5, each 1.5.
            string late = ProviderHelp.PackageAttResultQuery("C01;", false);
            AttResultPageRecord filtered = new AttResultPageRecord(users, day, day.AddDays(9), late);
            filtered.DefualtPageCount = 2;
            // Takes the same users, range and condition as the filtered page record, so its rows
            // must agree with that record's TotalItem of 3.
            List<AttResultRecord> kinds = AttResultRecord.GetKindRecords(users, day, day.AddDays(9), late);
            return string.Format("{0},{1},{2},{3:MM-dd};{4},{5},{6}", all.TotalItem, all.TotalPage, last.Count, last[0].AttDate,
                filtered.TotalItem, string.Join(" ", kinds.Select(k => k.AttDate.Day)), kinds[0].Values["C01"]);
        }

        public string OtherKinds()
        {
            return Run(OtherKindsJob);
        }

        private string OtherKindsJob()
        {
            Weekend weekend = new Weekend();
            weekend.IsNew = true;
            weekend.Name = "Sat+Sun";
            weekend.SatAm = weekend.SatPm = weekend.SunAm = weekend.SunPm = true;
            // The expectation shows the save assigning W001; only the weekend halves were set, so
            // MonAm reads back False.
            weekend.Save();
            Weekend readWeekend = AttService.GetAllWeekend().Single(w => w.ID == weekend.ID);
            string weekends = weekend.ID + "," + readWeekend.SunPm + readWeekend.MonAm;

            Place place = new Place();
            place.IsNew = true;
            place.Name = "Gate";
            place.DeptId = Dept.Depts[0].ID;
            place.Save();
            place.Remark = "north";
            // The second save changes the stored place instead of adding one, as the read-back
            // Remark north shows; after Delete the count is 0.
            place.Save();
            string places = place.ID + "," + AttService.GetAllPlace().Single(p => p.ID == place.ID).Remark;
            place.Delete();
            places += "," + AttService.GetAllPlace().Count(p => p.ID == place.ID);

            // A second record for the same user and day replaces the first; an empty one clears it.
            User user = new User();
            user.IsNew = true;
            user.DIN = 9090;
            user.PIN = "9090";
            user.Save();
            DateTime day = new DateTime(2024, 3, 1);
            // Both records share the user and day, so the second save replaces the first and only
            // S002 is read back.
            foreach (string shiftId in new string[] { "S001", "S002" })
            {
                ShiftRecord sr = new ShiftRecord();
                sr.IsNew = true;
                sr.UID = user.UID;
                sr.DutyDay = day;
                sr.ShiftId = shiftId;
                sr.Save();
            }
            List<User> users = new List<User> { user };
            string schedule = string.Join(" ", ShiftRecord.GetShiftRecords(users, day, day).Select(r => r.ShiftId));
            ShiftRecord clear = new ShiftRecord();
            clear.IsNew = true;
            clear.UID = user.UID;
            clear.DutyDay = day;
            // A record with no ShiftId clears the day's schedule, so the count reads 0.
            clear.Save();
            schedule += "," + ShiftRecord.GetShiftRecords(users, day, day).Count;

            UserColumn column = new UserColumn();
            column.UID = user.UID;
            column.ReportId = "10003";
            column.ColumnName = "PIN";
            column.Width = 80;
            UserColumn.SaveUserColumns(new List<UserColumn> { column });
            column.Width = 120;
            column.Visible = false;
            // The same UID, ReportId and ColumnName make this save replace the row: one column,
            // width 120, not visible.
            UserColumn.SaveUserColumns(new List<UserColumn> { column });
            List<UserColumn> columns = AttService.GetUserReportColumn(user.UID, "10003");
            string reportColumns = columns.Count + "," + columns[0].Width + columns[0].Visible;

            // A terminal's built-in entries keep their numbers; a new one takes the first free number.
            List<string> times = new List<string>();
            // IDs 0 and 31 are saved as existing entries under their own numbers; -1 marks a new
            // one, which gets 1, the first free number, so DN 3 lists 0 1 31.
            foreach (int id in new int[] { 0, 31, -1 })
            {
                PassTime pass = new PassTime();
                pass.IsNew = id < 0;
                pass.ID = id;
                pass.DN = 3;
                pass.ItemName = id < 0 ? "Lunch" : "T" + id;
                pass.StartTime = day.AddHours(12);
                pass.EndTime = day.AddHours(13);
                pass.Save();
            }
            GroupTime group = new GroupTime();
            group.IsNew = true;
            group.DN = 3;
            group.ItemName = "G";
            // Slot 0 takes pass 1, the new Lunch entry; the other nine take pass 31.
            for (int i = 0; i < 10; i++) group.PassTimes[i] = PassTime.GetPassTime(3, i == 0 ? 1 : 31);
            group.Save();
            AreaTime area = new AreaTime();
            area.IsNew = true;
            area.DN = 3;
            area.ItemName = "A";
            // All seven days use the one group, so Saturday reads back G.
            for (int i = 0; i < 7; i++) area.GroupTimes[i] = group;
            area.Save();
            GroupTime readGroup = AttService.GetAllGroupTime().Single(g => g.DN == 3 && g.ID == group.ID);
            AreaTime readArea = AttService.GetAllAreaTime().Single(a => a.DN == 3 && a.ID == area.ID);
            // Expected 1Lunch31 and 1G: group and area each take ID 1, and their slots read back
            // as the pass times and group stored in them.
            string terminal = string.Join(" ", AttService.GetAllPassTime().Where(p => p.DN == 3).Select(p => p.ID)) + ","
                + group.ID + readGroup.PassTimes[0].ItemName + readGroup.PassTimes[9].ID + "," + area.ID + readArea.Saturday.ItemName;

            return weekends + ";" + places + ";" + schedule + ";" + reportColumns + ";" + terminal;
        }

        public string TerminalAndAttendance()
        {
            return Run(TerminalAndAttendanceJob);
        }

        private string TerminalAndAttendanceJob()
        {
            Device device = new Device();
            device.IsNew = true;
            device.DN = 12;
            device.Model = "Demo";
            device.CreateDate = new DateTime(2024, 1, 2, 3, 4, 5);
            device.DoorAccessSettings.Lock1OpenDelay = 9;
            // Demo9 below shows both Model and the nested Lock1OpenDelay read back after the save.
            AttService.SaveDevice(device);
            Device readDevice = AttService.GetAllDevice().Single(d => d.DN == 12);
            string devices = readDevice.Model + readDevice.DoorAccessSettings.Lock1OpenDelay;
            AttService.DelDevice(readDevice);
            devices += "," + AttService.GetAllDevice().Count(d => d.DN == 12);

            Enroll enroll = new Enroll();
            enroll.IsNew = true;
            enroll.DIN = 77;
            enroll.BackupNumber = 10;
            enroll.Password = "1234";
            enroll.Fingerprint = string.Empty;
            enroll.Enable = true;
            // Expected 101234: backup number 10 followed by the password.
            AttService.SaveEnroll(enroll);
            Enroll readEnroll = AttService.GetAllEnroll().Single(e => e.DIN == 77);
            string enrolls = readEnroll.BackupNumber + readEnroll.Password;
            AttService.DelEnroll(readEnroll);
            enrolls += "," + AttService.GetAllEnroll().Count(e => e.DIN == 77);

            User user = new User();
            user.IsNew = true;
            user.DIN = 77;
            user.PIN = "77";
            user.Save();
            // A clock time with seconds shows the punch keeps them when read back as 08:59:30.
            DateTime clock = new DateTime(2024, 4, 2, 8, 59, 30);
            AttRecord punch = new AttRecord();
            punch.IsNew = true;
            punch.DIN = 77;
            punch.DN = 12;
            punch.Clock = clock;
            AttService.SaveAttRecord(punch);
            List<User> users = new List<User> { user };
            // The range runs from the punch's midnight to the next, covering its whole day.
            List<AttRecord> punches = AttService.GetAttRecords(users, clock.Date, clock.Date.AddDays(1));
            // With an empty condition the count is expected to agree with the list's 1.
            string records = punches.Count + punches[0].Clock.ToString("HH:mm:ss") + "," + AttService.GetAttRecordCount(users, clock.Date, clock.Date.AddDays(1), string.Empty);
            AttService.DelAttRecord(punches[0]);
            records += "," + AttService.GetAttRecords(users, clock.Date, clock.Date.AddDays(1)).Count;

            AttLeaveRecord leave = new AttLeaveRecord();
            leave.IsNew = true;
            leave.UID = user.UID;
            leave.FromDate = clock.Date.AddHours(9);
            leave.ToDate = clock.Date.AddHours(12);
            leave.AttTypeId = "D01";
            leave.ResultTime = 180;
            // 180 is the 9-to-12 span in minutes; the read-back is expected as 1D01180.
            AttService.SaveAttLeaveRecord(leave);
            List<AttLeaveRecord> leaves = AttService.GetAttLeaveRecords(users, clock.Date, clock.Date.AddDays(1));
            string leaveText = leaves.Count + leaves[0].AttTypeId + leaves[0].ResultTime;
            AttService.DelAttLeaveRecord(leaves[0]);
            leaveText += "," + AttService.GetAttLeaveRecords(users, clock.Date, clock.Date.AddDays(1)).Count;

            Holiday holiday = new Holiday();
            holiday.IsNew = true;
            holiday.Name = "Spring";
            holiday.BeginDate = new DateTime(2024, 5, 1);
            holiday.EndDate = new DateTime(2024, 5, 3);
            holiday.Save();
            Holiday readHoliday = AttService.GetAllHoliday().Single(h => h.Name == "Spring");
            // H001 followed by the end date as month and day, 0503.
            string holidays = readHoliday.ID + readHoliday.EndDate.ToString("MMdd");
            holiday.Delete();
            holidays += "," + AttService.GetAllHoliday().Count(h => h.Name == "Spring");

            Log log = new Log();
            log.IsNew = true;
            log.TypeId = "LD04";
            log.Contents = "backup.rdb";
            log.UID = user.UID;
            log.Save();
            // The job never sets the log's time, yet a range from today to tomorrow finds it, as
            // the expected 1backup.rdb shows.
            List<Log> logs = log.GetRemoteBackupLog(DateTime.Today, DateTime.Today.AddDays(1));
            string logText = logs.Count + logs[0].Contents;
            logs[0].Delete();
            logText += "," + log.GetRemoteBackupLog(DateTime.Today, DateTime.Today.AddDays(1)).Count;

            // Six parts, each a read-back followed by a count of 0 after deletion.
            return devices + ";" + enrolls + ";" + records + ";" + leaveText + ";" + holidays + ";" + logText;
        }
    }

    /// <summary>
    /// All facts in this class share one program copy, so rows one scenario writes are present when
    /// the others run.
    /// </summary>
    public class DataTests : IClassFixture<DataTestsFixture>
    {
        private readonly DataScenario _scenario;

        public DataTests(DataTestsFixture fixture)
        {
            _scenario = fixture.Scenario;
        }

        [Fact]
        public void MovingADepartmentMovesItsSubDepartmentsAndUsers()
        {
            Assert.Equal("True,True,True,1", _scenario.DeptMove());
        }

        [Fact]
        public void SystemSettingsKeepTheSystemNameRow()
        {
            Assert.Equal("RAMS,Acme,7,2024-05-06 07:08:09,True", _scenario.SettingsRound());
        }

        [Fact]
        public void RuleListsImagesAndRoles()
        {
            Assert.Equal("True,True,True;False,True,1 2 3 250;True,1,True,00", _scenario.RulesImagesRoles());
        }

        [Fact]
        public void WeekendsPlacesSchedulesColumnsAndTerminalTables()
        {
            Assert.Equal("W001,TrueFalse;P004,north,0;S002,0;1,120False;0 1 31,1Lunch31,1G", _scenario.OtherKinds());
        }

        [Fact]
        public void TerminalsEnrollsPunchesLeaveAndHolidays()
        {
            Assert.Equal("Demo9,0;101234,0;108:59:30,1,0;1D01180,0;H0010503,0;1backup.rdb,0", _scenario.TerminalAndAttendance());
        }

        [Fact]
        public void ResultsArePagedAndFiltered()
        {
            Assert.Equal("5,3,1,02-05;3,1 3 5,1.5", _scenario.ResultPaging());
        }
    }

    /// <summary>
    /// One program copy for the data tests, started as the program starts.
    /// </summary>
    public sealed class DataTestsFixture : IDisposable
    {
        /// <summary>
        /// Made in the field initializer, so the copy exists before the constructor runs the
        /// start-up scenario.
        /// </summary>
        private readonly DataProgram _program = new DataProgram();

        public DataTestsFixture()
        {
            // Runs the start before any fact, so each scenario finds a database already brought up
            // to date.
            StartUp = _program.Scenario.StartUp();
        }

        /// <summary>
        /// Kept so DataStartUpTests checks the start's result without starting again.
        /// </summary>
        public string StartUp { get; private set; }

        public DataScenario Scenario
        {
            get { return _program.Scenario; }
        }

        public void Dispose()
        {
            _program.Dispose();
        }
    }

    /// <summary>
    /// xUnit gives this class its own DataTestsFixture, and so a program copy of its own.
    /// </summary>
    public class DataStartUpTests : IClassFixture<DataTestsFixture>
    {
        private readonly DataTestsFixture _fixture;

        public DataStartUpTests(DataTestsFixture fixture)
        {
            _fixture = fixture;
        }

        [Fact]
        public void AUserWithoutAUserExRowOutlivesTheNextStartAndTheLogTypesAreSeeded()
        {
            // 1 is the DELETE's row count; the text after the comma is LS03's seeded name.
            Assert.Equal("1,连接配置", _fixture.StartUp);
        }
    }
}
