/*
 * Each test asks the shared scenario to open a group of windows and checks the space-separated
 * list of what opened. WindowsScenario builds each window the way its caller does, shows it, and
 * pumps the message loop so load and shown handlers run. Some private fields and click handlers
 * are reached through reflection. Exceptions raised in handlers are caught through
 * Application.ThreadException into a static list. Run clears that list first and rethrows its
 * first entry after the job, so such an exception fails the test.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using LORVIRO.AttForms;
using LORVIRO.Controls;
using LORVIRO.DeviceForms;
using LORVIRO.Entity;
using LORVIRO.ImportForms;
using LORVIRO.ReportForms;
using LORVIRO.Reports;
using LORVIRO.SysForms;
using LORVIRO.UserForms;
using Xunit;

namespace LORVIRO.Tests
{
    /// <summary>
    /// The program's windows open from their callers on a fresh database: created, shown and
    /// closed, with no exception on the way.
    /// </summary>
    public class WindowsTests : IClassFixture<ProgramFixture<WindowsScenario>>
    {
        /// <summary>
        /// Taken from the class fixture, so both tests use the same scenario instance.
        /// </summary>
        private readonly WindowsScenario _scenario;

        public WindowsTests(ProgramFixture<WindowsScenario> fixture)
        {
            _scenario = fixture.Scenario;
        }

        [Fact]
        public void TheRuleReportAndMaintenanceWindowsOpenFromTheMainWindow()
        {
            // The maintenance entry is followed by a colon and the page type names, in the order
            // they appeared in its panel.
            Assert.Equal("AttRuleForm AttStatementsForm DayCensusDetailedReport MaintenanceForm:NormalSettings,SysMaintenance,AdminInfo,DbMaintenance,"
                + "DbDelRecords,TranslateZKdatabase,DbMigration", _scenario.MainWindows());
        }

        [Fact]
        public void TheMonitorImportAndUserWindowsOpen()
        {
            Assert.Equal("MonitorASForm ScreenSaverForm SysUpdateMessageForm DeleteEnrollForm CaptureImageForm ImportUserData ImportDataThird", _scenario.OtherWindows());
        }
    }

    /// <summary>
    /// Runs in the program's domain. Each window is opened the way its caller opens it; what
    /// opened is returned by type name, and any exception, also one raised in an event handler
    /// while the window was shown, fails the job.
    /// </summary>
    public class WindowsScenario : ProgramScenario
    {
        /// <summary>
        /// Static because the ThreadException handler is static; each Run clears it before its job
        /// starts.
        /// </summary>
        private static readonly List<Exception> errors = new List<Exception>();

        static WindowsScenario()
        {
            // A static constructor runs once per type, so the handler is added only once however
            // many jobs run.
            Application.ThreadException += delegate (object sender, ThreadExceptionEventArgs e) { errors.Add(e.Exception); };
        }

        /// <summary>
        /// Hides the base Run so that every job here gets the error check. Handler exceptions do
        /// not reach job() directly, so they are rethrown after it returns.
        /// </summary>
        private static new string Run(Func<string> job)
        {
            errors.Clear();
            return ProgramScenario.Run(delegate
            {
                string result = job();
                if (errors.Count > 0)
                    throw errors[0];
                return result;
            });
        }

        public string MainWindows()
        {
            return Run(delegate
            {
                Guider guider = new Guider();
                // Reading Handle creates the main window's handle without showing it.
                IntPtr handle = guider.Handle;
                List<string> opened = new List<string>();

                guider.ShowAttRuleForm();
                opened.Add(Shown(guider.AttRuleForm));
                guider.ShowAttStatementForm();
                opened.Add(Shown(guider.AttStatement));

                // From the day report's double-click: the user's day.
                User user = NewUser(31);
                DayCensusDetailedReport day = new DayCensusDetailedReport();
                AttResultRecord record = new AttResultRecord();
                record.UID = user.UID;
                record.AttDate = DateTime.Today;
                day.UserAttResultRecord = record;
                day.ShowComments(true);
                opened.Add(Shown(day));

                // The maintenance window's pages: its tree, then the database page's buttons.
                guider.ShowMaintenanceForm();
                MaintenanceForm maintenance = guider.MaintenanceForm;
                // Field returns null when the name is not found, and then GetValue throws, so a
                // renamed field fails the test here.
                Panel panel = (Panel)Field(maintenance, "rulePanel");
                TreeView tree = (TreeView)Field(maintenance, "ruleOptionsTreeView");
                List<string> pages = new List<string>();
                foreach (TreeNode node in tree.Nodes)
                {
                    // Page pumps messages before it reads rulePanel, so whatever the selection
                    // change puts there is shown by then.
                    tree.SelectedNode = node;
                    pages.Add(Page(panel));
                }
                // The cast assumes the last tree node leaves the database page in the panel; any
                // other page throws InvalidCastException.
                DbMaintenance database = (DbMaintenance)panel.Controls[0];
                foreach (string button in new string[] { "deleteRecordsButton_Click", "otherMigrationButton_Click", "rimsMigrationButton_Click" })
                {
                    // The private click handlers are invoked with the page as sender and empty
                    // event arguments, as a button click would pass them.
                    typeof(DbMaintenance).GetMethod(button, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(database, new object[] { database, EventArgs.Empty });
                    pages.Add(Page(panel));
                }
                opened.Add(Shown(maintenance) + ":" + string.Join(",", pages));

                // ToList takes a snapshot first, because disposing a form removes it from
                // OpenForms while the list is being read.
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f != guider).ToList())
                    form.Dispose();
                guider.Dispose();
                return string.Join(" ", opened);
            });
        }

        public string OtherWindows()
        {
            return Run(delegate
            {
                List<string> opened = new List<string>();
                // The live monitor (without a real-time push address: the full-screen variant).
                MonitorForm.Instance.Show();
                opened.Add(MonitorForm.Instance.Visible ? MonitorForm.Instance.Form.GetType().Name : "hidden");
                MonitorForm.Instance = null;

                opened.Add(Closed(new ScreenSaverForm("Welcome")));
                SysUpdateMessageForm update = new SysUpdateMessageForm();
                update.SetMessage("A new version is out");
                opened.Add(Closed(update));
                opened.Add(Closed(new DeleteEnrollForm(NewUser(32))));
                opened.Add(Closed(new CaptureImageForm()));
                opened.Add(Closed(new ImportUserData()));

                // The data-import wizard's third page inside its window.
                using (Form host = new Form())
                {
                    ImportDataThird third = new ImportDataThird();
                    host.Controls.Add(third);
                    host.Show();
                    Pump();
                    opened.Add(third.Visible ? third.GetType().Name : "hidden");
                }
                return string.Join(" ", opened);
            });
        }

        /// <summary>
        /// For example, din 31 gives PIN "31" and name "U31". The user is saved in the first
        /// department, so Dept.Depts must not be empty.
        /// </summary>
        private static User NewUser(ulong din)
        {
            User user = new User();
            user.IsNew = true;
            user.DIN = din;
            user.PIN = din.ToString();
            user.UserName = "U" + din;
            user.DeptId = Dept.Depts[0].ID;
            user.Save();
            return user;
        }

        private static string Page(Panel panel)
        {
            Pump();
            // "none" means the panel held no page after the messages were processed.
            return panel.Controls.Count == 0 ? "none" : panel.Controls[0].GetType().Name;
        }

        /// <summary>The window's name once shown, its events run.</summary>
        private static string Shown(Form form)
        {
            if (!form.Visible)
                form.Show();
            Pump();
            // A form that is no longer visible after pumping, for example one closed by its own
            // load handler, is reported with " hidden".
            return form.Visible ? form.GetType().Name : form.GetType().Name + " hidden";
        }

        private static string Closed(Form form)
        {
            // The name is recorded while the form is still visible, before it is closed.
            string name = Shown(form);
            form.Close();
            form.Dispose();
            Pump();
            return name;
        }

        private static object Field(object owner, string name)
        {
            return owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        private static void Pump()
        {
            // Ten rounds with a 10 ms pause each give queued and follow-up messages about 100 ms
            // to be handled.
            for (int i = 0; i < 10; i++)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }
    }
}
