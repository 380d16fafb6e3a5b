/*
 * Covers the program's first start, running in a separate program copy built by DataProgram.
 * StartFixture builds one StartScenario and runs StartUp once, before any test. That creates the
 * main window (Guider), waits for the welcome page and keeps a summary string. Each later test
 * calls one scenario method, which opens a wizard page through the main window's Show... method,
 * fills private controls found by reflection and presses the page's buttons. Message boxes are
 * closed by a timer. Each method returns a comma- and semicolon-joined string that the test
 * compares whole. The static guider set by StartUp is shared by all methods, and each method
 * disposes the pages it leaves open.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using LORVIRO.Entity;
using LORVIRO.GuiderForms;
using LORVIRO.Providers;
using Xunit;

namespace LORVIRO.Tests
{
    /// <summary>
    /// The start: the main window loads on a fresh database and leads into the first-run wizard;
    /// each wizard page saves what it collects and hands over to the next; the log-in rule.
    /// </summary>
    public class StartTests : IClassFixture<StartFixture>
    {
        /// <summary>
        /// The one fixture for the class; all tests share its scenario and its start-up string.
        /// </summary>
        private readonly StartFixture _fixture;

        public StartTests(StartFixture fixture)
        {
            _fixture = fixture;
        }

        /// <summary>
        /// The start-up result is computed once in the fixture's constructor, so this only compares
        /// it.
        /// </summary>
        [Fact]
        public void TheMainWindowLoadsAFreshDatabaseAndOpensTheWizardAfterTheLogo()
        {
            // logo seen, main window hidden, welcome shown, database checked, default weekend, default rule list
            Assert.Equal("True,False,True,True,W000,R001", _fixture.StartUp);
        }

        /// <summary>
        /// Expected groups: the page after Welcome and the stored flag; then the message count, the
        /// password box emptied and the same page still shown; then the saved password, the valid
        /// flag, the operator being the administrator and the next page.
        /// </summary>
        [Fact]
        public void WelcomeAndAdministratorPasswordPages()
        {
            // Welcome stores "don't show again"; mismatched passwords are refused with a message
            // and nothing stored; matching ones are stored and make the administrator the operator.
            Assert.Equal("AdminPasswordForm,False;1,,AdminPasswordForm;pw1,True,True,CompanyInfo", _fixture.Scenario.AdminPassword());
        }

        [Fact]
        public void CompanyInfoAndRulePagesSaveTheNameAndTheDefaultRule()
        {
            // The padded name typed into the box is expected back trimmed; 7.5 hours per day is
            // stored as valid on rule list R001, and the holiday page follows.
            Assert.Equal("ACME Ltd,CompanyAttRule;True,7.5,HolidayRule", _fixture.Scenario.CompanyPages());
        }

        [Fact]
        public void HolidayWeekendAndSegmentPagesSaveAndMoveOn()
        {
            // The holiday saved from 1 to 3 May with the toolbar back in Select; fourteen weekend
            // halves, Monday AM first, with only Saturday and Sunday set; then the department page
            // after the segment page.
            Assert.Equal("Spring 05-01 05-03,Select,WeekendRule;0000000000TTTT,SegmentRule;AddDept", _fixture.Scenario.RulePages());
        }

        [Fact]
        public void DepartmentAndUserPagesSaveAndCompleteToTheMainWindow()
        {
            // The department is under the root and selected; the new user gets that department,
            // the default weekend and rule list, one list row and the DIN shown before adding;
            // after completing, the main window is visible and no wizard page is.
            Assert.Equal("Sales,True,AddUser;1001,Alice,True,W000,R001,1,True;True,False", _fixture.Scenario.PeoplePages());
        }

        [Fact]
        public void LogInLetsTheRightPasswordInAndRefusesAWrongOne()
        {
            // Administrator: wrong password refused, right one accepted and made operator. The new
            // user: refused before having a role, refused with a password in different case,
            // accepted by lower-case user name, and given the role's resources and some
            // departments.
            Assert.Equal("False,True,Administrator;False,False,True,Bob,True,True", _fixture.Scenario.LogIn());
        }
    }

    /// <summary>
    /// A fresh program copy whose main window is created and loaded as Program.Main does.
    /// </summary>
    public sealed class StartFixture : IDisposable
    {
        /// <summary>
        /// The separate program copy the scenario runs in; disposed last, after the scenario has
        /// closed its forms.
        /// </summary>
        private readonly DataProgram _program = new DataProgram();

        public StartFixture()
        {
            // Create builds the scenario inside the program copy, so its statics, such as guider,
            // belong to that copy.
            Scenario = _program.Create<StartScenario>();
            // Run once here so that guider exists before any test method calls the scenario.
            StartUp = Scenario.StartUp();
        }

        public StartScenario Scenario { get; private set; }

        public string StartUp { get; private set; }

        /// <summary>
        /// Forms are closed inside the program copy before the copy itself is disposed.
        /// </summary>
        public void Dispose()
        {
            Scenario.Close();
            _program.Dispose();
        }
    }

    /// <summary>
    /// Runs in the program's domain. Each page is opened the way the wizard opens it (the main
    /// window's Show... method), filled in, and moved on with its own buttons.
    /// </summary>
    public class StartScenario : ProgramScenario
    {
        /// <summary>
        /// Created by StartUp and used by every other method, so StartUp must run first; the
        /// fixture guarantees that.
        /// </summary>
        private static Guider guider;

        public string StartUp()
        {
            return Run(delegate
            {
                // Created and shown as Program.Main does; the logo and welcome page are expected
                // to follow on their own.
                guider = new Guider();
                guider.Show();
                bool logo = false;
                // Messages are pumped for up to 15 seconds until the welcome page is visible. The
                // logo is recorded if it is seen at any point in between, because it may be gone
                // by the time the welcome page appears.
                Pump(delegate
                {
                    logo |= Shown<Logo>() != null;
                    return Shown<Welcome>() != null;
                });
                // The fields join in the order the start-up test expects: logo seen, main window
                // visible, welcome shown, database check, default weekend ID, default rule list
                // ID.
                string result = string.Join(",", new string[] { logo.ToString(), guider.Visible.ToString(), (Shown<Welcome>() != null).ToString(),
                    AttService.CheckDatabase(LORVIRO.DAL.Utils.DatabaseFile).ToString(), Weekend.GetDefaultWeekend().ID, AttRuleList.GetDefaultRuleList().ID });
                // Each page test opens its own page.
                HidePages();
                return result;
            });
        }

        public string AdminPassword()
        {
            return Run(delegate
            {
                // The welcome page is shown again here because StartUp disposed every wizard page
                // before returning.
                guider.WelcomeForm.Show();
                Click(guider.WelcomeForm, "NextButton");
                AdminPasswordForm page = Shown<AdminPasswordForm>();
                string welcome = Name(page) + "," + new SysSettings().ShowWelcomeForm;

                // The current stored password goes into the old-password box, so the only reason
                // for refusal is the mismatch between new and confirmation.
                string stored = SysSettings.Instance.AdminstratorPassword;
                Set(page, "orgPasswordTextBox", stored);
                Set(page, "passwordTextBox", "pw1");
                Set(page, "confirmPasswordTextBox", "pw2");
                // Click returns how many message boxes the button showed; a single refusal message
                // is expected.
                int messages = Click(page, "NextButton");
                // The password box is read back to show it was emptied, and Current shows that the
                // page did not move on.
                string refused = messages + "," + ((Control)Field(page, "passwordTextBox")).Text + "," + Name(Current());

                Set(page, "passwordTextBox", "pw1");
                Set(page, "confirmPasswordTextBox", "pw1");
                Click(page, "NextButton");
                // The stored password is read back together with the login state set by the page;
                // the next page should be the company info.
                string saved = new SysSettings().AdminstratorPassword + "," + Guider.IsValid + "," + (Guider.Operator == User.Administrator) + "," + Name(Current());
                HidePages();
                return welcome + ";" + refused + ";" + saved;
            });
        }

        public string CompanyPages()
        {
            return Run(delegate
            {
                // Opened through the main window, as the wizard does, since each page test starts
                // with no wizard pages open.
                guider.ShowCompanyInfoForm();
                CompanyInfo info = Shown<CompanyInfo>();
                // Leading and trailing spaces test that the stored name is trimmed.
                Set(info, "companyNameTextBox", "  ACME Ltd ");
                Click(info, "NextButton");
                string company = new SysSettings().CompanyName + "," + Name(Current());

                CompanyAttRule rule = Shown<CompanyAttRule>();
                // The rule settings are a nested control; its own private fields are reached
                // through Field on that control.
                object settings = Field(rule, "attRuleSettings");
                ((CheckBox)Field(settings, "WorkTimePerDayCheckBox")).Checked = true;
                ((NumericUpDown)Field(settings, "WorkTimePerDayValue")).Value = 7.5m;
                Click(rule, "NextButton");
                // Read back from the database through AttService, under the default rule list ID
                // R001 seen at start-up.
                AttRuleList stored = AttService.GetRuleList("R001");
                // Invariant culture and the "0.##" format give "7.5" whatever the machine's
                // decimal separator and without trailing zeros.
                string rules = stored.WorkTimePerDay.IsValid + "," + Convert.ToDecimal(stored.WorkTimePerDay.Value, System.Globalization.CultureInfo.InvariantCulture).ToString("0.##", System.Globalization.CultureInfo.InvariantCulture)
                    + "," + Name(Current());
                HidePages();
                return company + ";" + rules;
            });
        }

        public string RulePages()
        {
            return Run(delegate
            {
                guider.ShowHolidayRuleForm();
                HolidayRule holidays = Shown<HolidayRule>();
                // The holiday page is driven through its command toolbar: Add, fill in, Save.
                LORVIRO.Controls.CmdToolStrip bar = (LORVIRO.Controls.CmdToolStrip)Field(holidays, "cmdToolStrip");
                bar.AddCmd.PerformClick();
                Set(holidays, "holidaysComboBox", "Spring");
                // Dates are in the current year, and the compared text keeps only month and day.
                int year = DateTime.Today.Year;
                ((DateTimePicker)Field(holidays, "endDateTimePicker")).Value = new DateTime(year, 5, 3);
                ((DateTimePicker)Field(holidays, "beginDateTimePicker")).Value = new DateTime(year, 5, 1);
                bar.SaveCmd.PerformClick();
                Holiday spring = AttService.GetAllHoliday().Single(h => h.Name == "Spring");
                // The toolbar's State after saving is part of the result; "Select" is expected.
                string holiday = spring.Name + " " + spring.BeginDate.ToString("MM-dd") + " " + spring.EndDate.ToString("MM-dd") + "," + bar.State;
                Click(holidays, "NextButton");
                holiday += "," + Name(Current());

                // Saturday and Sunday off, both halves; the other days working.
                WeekendRule weekend = Shown<WeekendRule>();
                // The day prefixes build control names such as monAmCheckBox and thurPmCheckBox;
                // "thur" must match the controls' own spelling.
                foreach (string day in new string[] { "mon", "tue", "wed", "thur", "fri", "sat", "sun" })
                {
                    bool off = day == "sat" || day == "sun";
                    ((CheckBox)Field(weekend, day + "AmCheckBox")).Checked = off;
                    ((CheckBox)Field(weekend, day + "PmCheckBox")).Checked = off;
                }
                Click(weekend, "NextButton");
                // The default weekend record is read back by its ID.
                Weekend stored = AttService.GetAllWeekend().Single(w => w.ID == Weekend.GetDefaultWeekend().ID);
                // Fourteen flags, Monday AM to Sunday PM, are written as T for set and 0 for
                // clear, so Saturday and Sunday off gives "0000000000TTTT".
                bool[] halves = { stored.MonAm, stored.MonPm, stored.TueAm, stored.TuePm, stored.WedAm, stored.WedPm, stored.ThurAm, stored.ThurPm,
                    stored.FriAm, stored.FriPm, stored.SatAm, stored.SatPm, stored.SunAm, stored.SunPm };
                string weekendText = new string(halves.Select(h => h ? 'T' : '0').ToArray()) + "," + Name(Current());

                // The segment page is only moved on, with no input; the next page shown is the
                // result.
                Click(Shown<SegmentRule>(), "NextButton");
                string segment = Name(Current());
                HidePages();
                return holiday + ";" + weekendText + ";" + segment;
            });
        }

        public string PeoplePages()
        {
            return Run(delegate
            {
                // Dept.Depts[0] is used as the root department both for the new department's
                // parent and for users created later.
                guider.ShowAddDeptForm();
                AddDept deptPage = Shown<AddDept>();
                Set(deptPage, "deptNameTextBox", "Sales");
                Click(deptPage, "addButton");
                Dept sales = AttService.GetAllDept().Single(d => d.Name == "Sales");
                TreeView deptTree = (TreeView)Field(deptPage, "deptTreeView");
                // The department must be under the root, and the tree must select the new node,
                // found by the department's ID as node name.
                string dept = sales.Name + "," + (sales.ParentId == Dept.Depts[0].ID && deptTree.SelectedNode.Name == sales.ID);
                Click(deptPage, "NextButton");
                dept += "," + Name(Current());

                AddUser userPage = Shown<AddUser>();
                TreeView tree = (TreeView)Field(userPage, "deptTreeView");
                // The new department is selected so the user is created in it; nodes are found by
                // department ID.
                tree.SelectedNode = tree.Nodes.Find(sales.ID, true)[0];
                NumericUpDown din = (NumericUpDown)Field(userPage, "dinNumericUpDown");
                // The DIN shown before adding; the new user must get it and the box must then move
                // past it.
                decimal first = din.Value;
                Set(userPage, "pinTextBox", "1001");
                Set(userPage, "userNameTextBox", "Alice");
                Click(userPage, "addButton");
                User alice = AttService.GetAllUser().Single(u => u.PIN == "1001");
                string user = string.Join(",", new string[] { alice.PIN, alice.UserName, (alice.DeptId == sales.ID).ToString(), alice.WeekendId, alice.RuleId,
                    ((ListView)Field(userPage, "usersListView")).Items.Count.ToString(), (alice.DIN == first && din.Value > first).ToString() });

                // Complete: the main window is shown and no wizard page is left.
                Click(userPage, "NextButton");
                // After completing the wizard the main window should be visible and Current should
                // find no visible wizard page.
                string done = guider.Visible + "," + (Current() != null);
                return dept + ";" + user + ";" + done;
            });
        }

        public string LogIn()
        {
            return Run(delegate
            {
                // The administrator password is saved first so the checks below do not depend on
                // what the password page test left.
                SysSettings.Instance.AdminstratorPassword = "secret";
                SysSettings.Instance.Save();
                string admin = User.Administrator.UserName;
                // The operator is read after the successful check, so it shows who that log-in
                // set.
                string adminText = Login.CheckLogin(admin, "wrong") + "," + Login.CheckLogin(admin, "secret") + "," + Guider.Operator.UserName;

                // An operator: a user with a password, a role and a department.
                User bob = new User();
                bob.IsNew = true;
                bob.DIN = 77;
                bob.PIN = "77";
                bob.UserName = "Bob";
                bob.DeptId = Dept.Depts[0].ID;
                bob.Password = "b0b";
                bob.Save();
                // A user with a password but no role yet; a refusal is expected.
                string noRole = Login.CheckLogin("77", "b0b").ToString();
                Role role = Role.Roles[0];
                UserRole.SaveUserRoles(new List<User> { bob }, new List<Role> { role });
                UserDept.SaveUserDepts(new List<User> { bob }, new List<string> { Dept.Depts[0].ID });
                // Same user, password in a different case; a refusal is expected.
                string wrong = Login.CheckLogin("77", "B0B").ToString();
                // Logs in by a lower-case user name instead of the PIN; acceptance is expected.
                bool right = Login.CheckLogin("bob", "b0b");
                string operatorText = noRole + "," + wrong + "," + right + "," + Guider.Operator.UserName + ","
                    + (Guider.OperableResources.Count == RoleResource.GetRoleResources(role).Count) + "," + (Guider.OperableDepts.Count > 0);
                // The administrator is logged in again so that later work in this program copy
                // runs with the administrator as operator.
                Login.CheckLogin(admin, "secret");
                return adminText + ";" + operatorText;
            });
        }

        /// <summary>
        /// Every other open form is disposed first and the main window last.
        /// </summary>
        public void Close()
        {
            Run(delegate
            {
                // The open forms are copied to a list because disposing a form removes it from
                // Application.OpenForms during the loop.
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (form != guider)
                        form.Dispose();
                }
                guider.Dispose();
                return null;
            });
        }

        private static void HidePages()
        {
            // Only wizard pages, forms deriving from BaseGuiderForm, are disposed; the main window
            // and other forms stay. The list copy avoids changing OpenForms while it is
            // enumerated.
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                if (form is BaseGuiderForm)
                    form.Dispose();
            }
        }

        /// <summary>The wizard page now shown, if any.</summary>
        private static Form Current()
        {
            // Pending window messages are handled first so that pages a click just showed or hid
            // report the right Visible state.
            Application.DoEvents();
            return Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f is BaseGuiderForm);
        }

        /// <summary>
        /// The first visible open form of the type, or null when none is shown.
        /// </summary>
        private static T Shown<T>() where T : Form
        {
            return Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
        }

        private static string Name(Form form)
        {
            // "none" stands for no page, so a missing page shows in the compared text instead of
            // throwing.
            return form == null ? "none" : form.GetType().Name;
        }

        /// <summary>
        /// Reads a field by name from the object's type or any base type. Type.GetField does not
        /// return private fields declared on a base class, so each class in the chain is asked in
        /// turn. An unknown name throws MissingFieldException naming the type.
        /// </summary>
        private static object Field(object owner, string name)
        {
            for (Type type = owner.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (field != null)
                    return field.GetValue(owner);
            }
            throw new MissingFieldException(owner.GetType().Name, name);
        }

        private static void Set(object owner, string name, string text)
        {
            ((Control)Field(owner, name)).Text = text;
        }

        /// <summary>
        /// Clicks a button; message boxes it shows are closed. Returns how many there were. The
        /// backup reminder that follows the first log-in is closed too.
        /// </summary>
        private static int Click(object owner, string name)
        {
            // Counts closed message boxes; the timer's handler adds to it while the click is still
            // running.
            int boxes = 0;
            // A Windows Forms timer ticks on the UI thread, including inside the modal loop of a
            // message box opened by the click, so it can close that box while PerformClick has not
            // yet returned.
            System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer();
            closer.Interval = 100;
            closer.Tick += delegate
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                {
                    // Message boxes are matched by the type name MessageBoxForm; a backup reminder
                    // is closed but not counted.
                    if (form.GetType().Name == "MessageBoxForm" && form.Visible)
                    {
                        boxes++;
                        form.Close();
                    }
                    else if (form is LORVIRO.SysForms.BackupDatabaseForm && form.Visible)
                        form.Close();
                }
            };
            closer.Start();
            ((Button)Field(owner, name)).PerformClick();
            // Stopped once the click returns, so boxes opened by later steps are not closed or
            // counted here.
            closer.Stop();
            closer.Dispose();
            return boxes;
        }

        private static void Pump(Func<bool> done)
        {
            // Gives up after 15 seconds without throwing; the caller's results then show what was
            // missing.
            DateTime end = DateTime.Now.AddSeconds(15);
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }
    }
}
