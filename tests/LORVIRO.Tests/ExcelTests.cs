/*
 * Tests that write and read legacy .xls workbooks with NPOI around the program's report export and
 * its user and punch import wizards. The constructor gives each test its own temporary folder and
 * brings the database up to date before any entity is read, and Dispose removes the folder. Each
 * test seeds users or punches through the entity and service calls and drives the wizard pages in
 * order: header schema, column binding, conversion to a table, then the background import. The
 * tests wait for the background jobs by pumping the message loop and then delete what they
 * created, so the shared database file is left as they found it. The "Database file" collection
 * keeps xUnit from running them in parallel with other tests in that collection.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using LORVIRO.Entity;
using LORVIRO.ImportForms;
using LORVIRO.Providers;
using LORVIRO.Reports;
using LORVIRO.Res;
using LORVIRO.UserForms;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using Xunit;

namespace LORVIRO.Tests
{
    /// <summary>
    /// Excel workbooks through the OLE DB stand-in: a report's export written by its export
    /// worker and read back with NPOI, and the users import wizard reading a workbook.
    /// </summary>
    [Collection("Database file")]
    public class ExcelTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test gets its own folder; the "N"
        /// format gives the Guid as 32 hex digits without hyphens.
        /// </summary>
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "excel-" + Guid.NewGuid().ToString("N"));

        public ExcelTests()
        {
            Directory.CreateDirectory(_folder);
            // The schema is brought up to date here, as at program start, because the tests read
            // and write entities right away.
            LORVIRO.Att.Utils.AutoUpdateDatabase();
        }

        public void Dispose()
        {
            // The recursive delete also removes the workbooks written inside; it relies on every
            // stream having been closed by its using block.
            Directory.Delete(_folder, true);
        }

        /// <summary>Waits for a background job whose completion is posted to this thread.</summary>
        private static void WaitFor(Func<bool> done)
        {
            // Up to 300 rounds of 50 ms, about 15 seconds; DoEvents lets completion callbacks
            // posted to this thread's message queue run.
            for (int i = 0; i < 300 && !done(); i++)
            {
                Application.DoEvents();
                Thread.Sleep(50);
            }
            // The condition is checked once more so that a timeout fails with a message and not
            // with a null outcome later.
            Assert.True(done(), "the background job did not finish");
        }

        [Fact]
        public void ReportExportWritesTheVisibleColumnsAndRowsToAnXlsFile()
        {
            // The seeded user gets two punches on 5 February 2024, at 08:00 and 17:30, on terminal
            // 1.
            User user = ProgramScenario.NewUser(880001, "Excel Ann");
            DateTime day = new DateTime(2024, 2, 5);
            foreach (TimeSpan time in new[] { new TimeSpan(8, 0, 0), new TimeSpan(17, 30, 0) })
            {
                AttRecord punch = new AttRecord();
                punch.IsNew = true;
                punch.DIN = user.DIN;
                punch.DN = 1;
                punch.Clock = day + time;
                AttService.SaveAttRecord(punch);
            }

            Rep10005 report = new Rep10005();
            // As when the report is shown: its grid columns and filter bar are set up on load.
            typeof(ReportBaseUC).GetMethod("OnLoad", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(report, new object[] { EventArgs.Empty });
            report.Users = new List<User> { user };
            // The range runs from 1 to 8 February and so covers the punch day.
            report.FromDate = day.AddDays(-4);
            report.ToDate = day.AddDays(3);
            Assert.True(report.Query());
            // The report's own completion handler tells a failure in a message box; here the
            // test takes the outcome.
            BackgroundWorker worker = (BackgroundWorker)typeof(ReportBaseUC).GetField("exportBackgroundWorker", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(report);
            MethodInfo completed = typeof(ReportBaseUC).GetMethod("exportBackgroundWorker_RunWorkerCompleted", BindingFlags.NonPublic | BindingFlags.Instance);
            // CreateDelegate gives a delegate with the same target and method as the one the
            // report subscribed, so -= removes the report's handler and no message box can block
            // the test.
            worker.RunWorkerCompleted -= (RunWorkerCompletedEventHandler)Delegate.CreateDelegate(typeof(RunWorkerCompletedEventHandler), report, completed);
            RunWorkerCompletedEventArgs outcome = null;
            worker.RunWorkerCompleted += (sender, e) => outcome = e;
            string file = Path.Combine(_folder, "REP10005.xls");
            // Export starts the worker and returns at once; the outcome arrives through the
            // handler added above.
            Assert.True(report.Export(ExportType.Excel97, file));
            WaitFor(() => outcome != null);
            Assert.Null(outcome.Error);

            List<string[]> rows = new List<string[]>();
            using (FileStream stream = File.OpenRead(file))
            {
                ISheet sheet = new HSSFWorkbook(stream).GetSheetAt(0);
                // LastRowNum is zero-based, hence <=; every cell is read as text, so the export
                // must write text cells.
                for (int r = 0; r <= sheet.LastRowNum; r++)
                    rows.Add(sheet.GetRow(r).Cells.Select(c => c.StringCellValue).ToArray());
            }
            string[] headers = report.ReportView.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).Select(c => c.HeaderText).ToArray();
            // The header row holds the visible column headers with each '.' removed.
            Assert.Equal(headers.Select(h => h.Replace(".", string.Empty)).ToArray(), rows[0]);
            // One header row and one data row: both punches of the day end up in the same row.
            Assert.Equal(2, rows.Count);
            // Column 0 is skipped; the next four hold the DIN, name, DIN again and the day in
            // short date form.
            Assert.Equal(new[] { "880001", "Excel Ann", "880001", day.ToString("d") }, rows[1].Skip(1).Take(4).ToArray());
            // StartsWith allows the time cells to carry more than hours and minutes.
            Assert.StartsWith("08:00", rows[1][5]);
            Assert.StartsWith("17:30", rows[1][6]);

            foreach (AttRecord punch in AttService.GetAttRecords(new List<User> { user }, day, day.AddDays(1)))
                AttService.DelAttRecord(punch);
            user.Delete();
        }

        private static IEnumerable<ComboBox> ComboBoxes(Control control)
        {
            foreach (Control child in control.Controls)
            {
                if (child is ComboBox)
                    yield return (ComboBox)child;
                foreach (ComboBox inner in ComboBoxes(child))
                    yield return inner;
            }
        }

        [Fact]
        public void UserImportTakesTheMappedColumnsAndRefusesARowWithoutPin()
        {
            // Leftovers from an earlier run are removed so the import saves new users with these
            // DINs.
            foreach (ulong din in new ulong[] { 880101, 880102, 880103 })
            {
                User old = User.GetUserByDIN(din);
                if (old != null)
                    old.Delete();
            }
            string file = Path.Combine(_folder, "staff.xls");
            HSSFWorkbook workbook = new HSSFWorkbook();
            ISheet sheet = workbook.CreateSheet("Staff");
            // A header row and three staff rows; the clock number is a double so it lands in a
            // numeric cell, and Cid has an empty staff code.
            object[][] cells =
            {
                new object[] { "Full name", "Staff code", "Clock no.", "Gender" },
                new object[] { "Excel Bob", "B-1", 880101d, Labels.Female },
                new object[] { "Excel Cid", "", 880102d, Labels.Male },
                new object[] { "Excel Eve", "E-3", 880103d, Labels.Male }
            };
            for (int r = 0; r < cells.Length; r++)
            {
                IRow row = sheet.CreateRow(r);
                for (int c = 0; c < cells[r].Length; c++)
                {
                    // Doubles become numeric cells and everything else becomes string cells.
                    if (cells[r][c] is double)
                        row.CreateCell(c).SetCellValue((double)cells[r][c]);
                    else
                        row.CreateCell(c).SetCellValue((string)cells[r][c]);
                }
            }
            using (FileStream stream = File.Create(file))
                workbook.Write(stream);

            // Step 2: the header row fills the column lists; the operator maps the four
            // required fields (Jet reads the '.' of a header as '#').
            ImportUsersDataSecond second = new ImportUsersDataSecond();
            second.ImportDataColumns = LORVIRO.Att.Utils.GetExcelTableSchema(file);
            // The headers come back as read through Jet, with "Clock no." turned into "Clock no#".
            Assert.Equal(new[] { "Full name", "Staff code", "Clock no#", "Gender" }, second.ImportDataColumns);
            second.BindColumns();
            Dictionary<string, string> map = new Dictionary<string, string> { { "Username", "Full name" }, { "PIN", "Staff code" }, { "DIN", "Clock no#" }, { "Sex", "Gender" } };
            foreach (ComboBox box in ComboBoxes(second))
            {
                // Each combo box's Tag holds the field key; boxes without a key in the map stay
                // untouched.
                if (box.Tag != null && map.ContainsKey(box.Tag.ToString()))
                    box.SelectedItem = map[box.Tag.ToString()];
            }
            Assert.True(second.CheckSelectedVaild());

            // Step 3 refuses the row without a PIN; step 4 saves the others.
            ImportUsersDataThird third = new ImportUsersDataThird();
            third.ColumnsKeyValue = second.GetColumnsKeyValue();
            third.ConvertExcelTable(file);
            DataTable table = third.GetTableData();
            // Only B-1 and E-3 remain: Cid's row is dropped because its PIN is empty.
            Assert.Equal(new[] { "B-1", "E-3" }, table.Rows.Cast<DataRow>().Select(r => r["PIN"].ToString()).ToArray());
            ImportUsersDataFourth fourth = new ImportUsersDataFourth();
            fourth.ImportDataTable = table;
            fourth.StartImportDataProcess();
            WaitFor(() => fourth.IsComplete);

            User bob = User.GetUserByDIN(880101);
            // The Female label is stored as "F".
            Assert.Equal("Excel Bob,B-1,F", bob.UserName + "," + bob.PIN + "," + bob.Sex);
            Assert.Equal("E-3", User.GetUserByDIN(880103).PIN);
            // Cid's refused row is never saved.
            Assert.Null(User.GetUserByDIN(880102));
            bob.Delete();
            User.GetUserByDIN(880103).Delete();
        }

        [Fact]
        public void UserImportAfterTheUsbDiskWindowClosedSavesTheRowAndItsCard()
        {
            User old = User.GetUserByDIN(880401);
            if (old != null)
                old.Delete();
            // The USB-disk window follows the user events while it is open.
            UDiskDataManagementForm udisk = new UDiskDataManagementForm();
            // Showing and closing the window first means the import runs after it has stopped
            // following the user events.
            udisk.Show();
            udisk.Close();

            DataTable table = new DataTable();
            // The table gets the columns the third page would give it, without reading a workbook.
            Reflect.Call(new ImportUsersDataThird(), "CreateColumns", table);
            DataRow row = table.NewRow();
            row["Username"] = "Excel Ida";
            // The chained assignment sets both PIN and DIN to 880401.
            row["PIN"] = row["DIN"] = "880401";
            row["Sex"] = Labels.Female;
            row["CardNumber"] = "88040101";
            table.Rows.Add(row);
            ImportUsersDataFourth fourth = new ImportUsersDataFourth();
            fourth.ImportDataTable = table;
            fourth.StartImportDataProcess();
            WaitFor(() => fourth.IsComplete);

            // A failed count of "0" shows the row was saved without error.
            Assert.Equal("0", fourth.Controls.Find("failedRecordLabel", true)[0].Text);
            // The card number is saved as the password of one of the user's enrolments.
            Assert.Contains(Enroll.GetEnrolls(880401), e => e.Password == "88040101");
            User.GetUserByDIN(880401).Delete();
        }

        [Fact]
        public void UserListExportIsMappedByTheImportWithoutChoosing()
        {
            User user = ProgramScenario.NewUser(880201, "Excel Flo");
            user.Sex = "F";
            string file = Path.Combine(_folder, "users.xls");
            // The user is deleted straight after the export; only the file is needed from here on.
            Assert.True(LORVIRO.Att.Utils.UserExcelExport(new List<User> { user }, file));
            user.Delete();

            ImportUsersDataSecond second = new ImportUsersDataSecond();
            second.ImportDataColumns = LORVIRO.Att.Utils.GetExcelTableSchema(file);
            // BindColumns alone maps the exported headers, so the selection is valid without any
            // choice made.
            second.BindColumns();
            Assert.True(second.CheckSelectedVaild());
            ImportUsersDataThird third = new ImportUsersDataThird();
            third.ColumnsKeyValue = second.GetColumnsKeyValue();
            third.ConvertExcelTable(file);
            DataRow row = third.GetTableData().Rows.Cast<DataRow>().Single();
            // The stored "F" is read back as the Female label.
            Assert.Equal("Excel Flo,880201,880201," + Labels.Female, row["Username"] + "," + row["PIN"] + "," + row["DIN"] + "," + row["Sex"]);
        }

        [Fact]
        public void PunchImportTakesTheMappedColumnsAndRefusesUnknownUsersAndBadDates()
        {
            User user = ProgramScenario.NewUser(880301, "Excel Gus");
            string file = Path.Combine(_folder, "punches.xls");
            HSSFWorkbook workbook = new HSSFWorkbook();
            ISheet sheet = workbook.CreateSheet("Punches");
            // All cells are strings: a good row with in and out times, an unknown PIN, and an
            // impossible date, 31 February.
            string[][] cells =
            {
                new[] { "Staff code", "Day", "Hour", "Out", "Terminal" },
                new[] { "880301", "2024-03-04", "08:01:00", "17:45:00", "2" },
                new[] { "NOBODY", "2024-03-04", "09:00:00", "", "2" },
                new[] { "880301", "2024-02-31", "12:00:00", "", "2" }
            };
            for (int r = 0; r < cells.Length; r++)
            {
                IRow row = sheet.CreateRow(r);
                for (int c = 0; c < cells[r].Length; c++)
                    row.CreateCell(c).SetCellValue(cells[r][c]);
            }
            using (FileStream stream = File.Create(file))
                workbook.Write(stream);

            // The wizard's punch import: the third page reads the sheet through the column
            // map (a clock in Time or in a numbered column, as the daily clock-in table has
            // them), the fourth imports the rows through the report.
            ImportDataThird third = new ImportDataThird();
            // The SortedList maps field keys to headers; key "2" takes the Out column as a second
            // clock of the row.
            third.ColumnsKeyValue = new System.Collections.SortedList { { "PIN", "Staff code" }, { "Date", "Day" }, { "Time", "Hour" }, { "2", "Out" }, { "DN", "Terminal" } };
            third.ConvertExcelTable(file);
            ImportDataFourth fourth = new ImportDataFourth();
            // A bare report instance is enough for the fourth page to import the rows through.
            fourth.Report = new ReportBaseUC();
            fourth.ImportDataTable = third.GetTableData();
            fourth.StartImportDataProcess();
            WaitFor(() => fourth.IsComplete);

            DateTime day = new DateTime(2024, 3, 4);
            List<AttRecord> punches = AttService.GetAttRecords(new List<User> { user }, day, day.AddDays(1));
            // The single good row gives two punches on terminal 2, at 08:01:00 and 17:45:00.
            Assert.Equal(new[] { "08:01:00/2", "17:45:00/2" }, punches.OrderBy(p => p.Clock).Select(p => p.Clock.ToString("HH:mm:ss") + "/" + p.DN).ToArray());
            // The unknown user and the bad date give two failed rows.
            Assert.Equal("2", fourth.Controls.Find("failedRecordLabel", true)[0].Text);
            foreach (AttRecord punch in punches)
                AttService.DelAttRecord(punch);
            user.Delete();
        }
    }
}
