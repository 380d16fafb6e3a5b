/*
 * Drives the USB-disk management, import and punch-log forms by calling their private click
 * handlers through reflection, inside a fresh program logged in as the administrator. Each job
 * returns one string built from list rows and stored data, so each test compares a single value.
 * Modal dialogs opened by a handler are answered by functions queued before the click. A WinForms
 * timer polls the open forms and offers each unanswered visible modal form to the head of that
 * queue, dequeuing only when the answer accepts. Rows, Stored and Enrolls turn state into
 * "DIN:name:enrolments" text and recognise fingerprints by rebuilding them from the backup number.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DorroFen;
using LORVIRO.Entity;
using LORVIRO.ImportForms;
using LORVIRO.Providers;
using LORVIRO.UserForms;
using Xunit;

namespace LORVIRO.Tests
{
    /// <summary>
    /// The USB-disk jobs driven through the forms' own handlers in a fresh program (DataProgram).
    /// The dialogs the handlers open are answered from a queue; file and folder dialogs through
    /// the fields of Mono's dialog forms, which the tests run on.
    /// </summary>
    public class UDiskScenario : ProgramScenario
    {
        /// <summary>
        /// Only the head answer is ever tried, so answers must be queued in the order their dialogs
        /// appear; a dialog that doesn't match the head waits until earlier answers are used up.
        /// </summary>
        private readonly Queue<Func<Form, bool>> _answers = new Queue<Func<Form, bool>>();
        /// <summary>
        /// A form whose DialogResult was set can still be open on the next tick; remembering it
        /// keeps it from being offered to the next answer.
        /// </summary>
        private readonly HashSet<Form> _answered = new HashSet<Form>();
        /// <summary>
        /// Created on the first Answer call and reused by every later call.
        /// </summary>
        private Timer _timer;
        /// <summary>
        /// The save dialogs are pointed here and the tests write their USB files here.
        /// </summary>
        private readonly string _folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "usb");

        /// <summary>
        /// Jobs run with the administrator logged in.
        /// </summary>
        private new string Run(Func<string> job)
        {
            // The operator is set before ProgramScenario.Run so the whole job runs as the
            // administrator.
            Guider.Operator = User.Administrator;
            return ProgramScenario.Run(job);
        }

        /// <summary>
        /// GetField never returns private fields declared on a base class, so each level of the
        /// hierarchy is searched in turn. The first level that has the field wins, and
        /// MissingFieldException is thrown when none does.
        /// </summary>
        private static object Field(object o, string name)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
                if (f != null) return f.GetValue(o);
            }
            throw new MissingFieldException(name);
        }

        /// <summary>
        /// With DeclaredOnly each level is searched on its own, so the most derived handler found
        /// is invoked. It gets a null sender and EventArgs.Empty, matching the usual handler
        /// signature, and MissingMethodException is thrown when no level has it.
        /// </summary>
        private static void Click(object o, string handler)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                MethodInfo m = t.GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
                if (m == null) continue;
                m.Invoke(o, new object[] { null, EventArgs.Empty });
                return;
            }
            throw new MissingMethodException(handler);
        }

        /// <summary>
        /// Queues answers; a WinForms timer offers each open modal form to the first answer.
        /// An answer that opens a further dialog must post its click (Mono runs no timer tick
        /// inside the same timer's tick).
        /// </summary>
        private void Answer(params Func<Form, bool>[] answers)
        {
            foreach (Func<Form, bool> a in answers) _answers.Enqueue(a);
            // Later calls only enqueue, so a single timer serves the whole scenario.
            if (_timer != null) return;
            _timer = new Timer();
            _timer.Interval = 100;
            _timer.Tick += delegate
            {
                // The list is a snapshot because setting DialogResult closes forms and changes
                // OpenForms during the loop.
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (_answers.Count == 0 || !f.Visible || !f.Modal || _answered.Contains(f)) continue;
                    // An answer returns false for a form it doesn't handle or isn't ready for; the
                    // form is offered again on the next tick.
                    if (_answers.Peek()(f))
                    {
                        _answered.Add(f);
                        _answers.Dequeue();
                    }
                }
            };
            _timer.Start();
        }

        /// <summary>
        /// Runs the message loop so the timer can tick while no modal dialog is running one. It
        /// returns once the queue is empty or after 60 seconds, without failing, so a dialog that
        /// never appears shows up as a wrong result.
        /// </summary>
        private void Pump()
        {
            DateTime end = DateTime.Now.AddSeconds(60);
            while (_answers.Count > 0 && DateTime.Now < end)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
        }

        /// <summary>
        /// Matches the message box form by type name; setting DialogResult on a modal form closes
        /// it with that result.
        /// </summary>
        private static Func<Form, bool> Message(DialogResult result)
        {
            return f =>
            {
                if (f.GetType().Name != "MessageBoxForm") return false;
                f.DialogResult = result;
                return true;
            };
        }

        /// <summary>
        /// The folder is written into the selectedPath field of the dialog object held in the
        /// form's owner field, and the form then closes with OK.
        /// </summary>
        private static Func<Form, bool> Folder(string path)
        {
            return f =>
            {
                if (f.GetType().Name != "DialogForm") return false;
                object dialog = Field(f, "owner");
                dialog.GetType().GetField("selectedPath", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(dialog, path);
                f.DialogResult = DialogResult.OK;
                return true;
            };
        }

        /// <summary>
        /// One path is passed as it is; several are quoted and joined with spaces, as a
        /// multi-select file name box holds them. The result of Reflect.AnswerFileDialog decides
        /// whether the answer is used up.
        /// </summary>
        private static Func<Form, bool> Files(params string[] paths)
        {
            return f =>
            {
                if (f.GetType().Name != "DialogForm") return false;
                object dialog = Field(f, "owner");
                return Reflect.AnswerFileDialog(dialog, paths.Length == 1 ? paths[0] : string.Join(" ", paths.Select(p => "\"" + p + "\"")));
            };
        }

        /// <summary>
        /// The import dialog imports on Load; Finish is pressed once it is enabled.
        /// </summary>
        private static Func<Form, bool> FinishImport()
        {
            return f =>
            {
                // While Finish is disabled the answer returns false, so the import form is offered
                // again on later ticks until Finish can be pressed.
                if (!(f is ImportUserDataFromUDiskForm) || !((Button)Field(f, "btn_Finish")).Enabled) return false;
                Click(f, "btn_Finish_Click");
                return true;
            };
        }

        /// <summary>
        /// Builds a repeatable 498-byte pattern from the seed, with each byte cut to its low eight
        /// bits. For seed 2 the bytes run 1, 3, 5, … and wrap past 255. Enrolls expects the
        /// fingerprint at backup number n to come from seed n + 2.
        /// </summary>
        private static string Fingerprint(int seed)
        {
            byte[] data = new byte[498];
            for (int i = 0; i < data.Length; i++) data[i] = (byte)(i * seed + 1);
            return ZDC2911Utils.MakeLongeFingerprint(data);
        }

        private static void NewEnroll(ulong din, int backupNumber, string password, string fingerprint)
        {
            // The program's screens read the enrolment cache before they save one: Enroll.Save
            // adds the new one to the cache, which, loaded only then, would already hold it.
            if (LORVIRO.Entity.Enroll.Enrolls == null) return;
            LORVIRO.Entity.Enroll enroll = new LORVIRO.Entity.Enroll();
            enroll.IsNew = true;
            enroll.DIN = din;
            enroll.BackupNumber = backupNumber;
            enroll.Password = password;
            enroll.Fingerprint = fingerprint;
            enroll.Enable = true;
            enroll.Privilege = 1;
            enroll.Save();
        }

        /// <summary>
        /// Sorted by backup number. Numbers 10 and up show the password text; lower numbers show
        /// "fp" when the fingerprint equals Fingerprint(n + 2) and "other" otherwise. For example,
        /// backup 4 holding Fingerprint(6) gives "4=fp", and backup 10 with "1234" gives "10=1234".
        /// </summary>
        private static string Enrolls(IEnumerable<LORVIRO.Entity.Enroll> enrolls)
        {
            return string.Join(" ", enrolls.OrderBy(e => e.BackupNumber).Select(e => e.BackupNumber + "="
                + (e.BackupNumber >= 10 ? e.Password : (e.Fingerprint == Fingerprint(e.BackupNumber + 2) ? "fp" : "other"))));
        }

        /// <summary>
        /// The list's users as DIN:name:enrolments.
        /// </summary>
        private static string Rows(UDiskDataManagementForm form)
        {
            // Each item's Tag holds the User it shows, and rows are joined with ";".
            ListView list = (ListView)Field(form, "lvw_UserList");
            return string.Join(";", list.Items.Cast<ListViewItem>().Select(i => (User)i.Tag)
                .Select(u => u.DIN + ":" + u.UserName + ":" + Enrolls(u.EnrollsFromFile)));
        }

        /// <summary>
        /// Gives "din:none" when no user is stored; otherwise name, PIN and the stored enrolments
        /// read through AttService.
        /// </summary>
        private static string Stored(ulong din)
        {
            User user = User.GetUserByDIN(din);
            return user == null ? din + ":none" : din + ":" + user.UserName + ":" + user.PIN + ":" + Enrolls(AttService.GetAllEnroll().Where(e => e.DIN == din));
        }

        /// <summary>
        /// Every item's Selected flag is written, so items selected earlier but not listed here
        /// become unselected.
        /// </summary>
        private static void Select(UDiskDataManagementForm form, params ulong[] dins)
        {
            foreach (ListViewItem item in ((ListView)Field(form, "lvw_UserList")).Items)
                item.Selected = dins.Contains(((User)item.Tag).DIN);
        }

        /// <summary>
        /// Two stored users are added to the list, saved one file each and all to one file, and
        /// both kinds of file opened again.
        /// </summary>
        public string SaveAndOpen()
        {
            return Run(delegate
            {
                // Each fingerprint seed is its backup number plus 2, as Enrolls requires.
                NewUser(101, "Ann");
                NewEnroll(101, 0, string.Empty, Fingerprint(2));
                NewEnroll(101, 4, string.Empty, Fingerprint(6));
                NewEnroll(101, 10, "1234", string.Empty);
                NewUser(102, "Bob");
                NewEnroll(102, 11, "555000", string.Empty);

                UDiskDataManagementForm form = new UDiskDataManagementForm();
                form.Show();
                // Answers the user picker opened by Add, choosing all departments and all users
                // before applying.
                Answer(f =>
                {
                    if (!(f is SelectUserAdvanceForm)) return false;
                    Click(f, "allDeptButton_Click");
                    Click(f, "allUserButton_Click");
                    Click(f, "applyToolStripButton_Click");
                    return true;
                });
                Click(form, "AddToolStripButton_Click");
                Select(form, 101, 102);
                // The answer is queued before the click because the click blocks in the modal
                // dialog until it is answered.
                Answer(Folder(_folder));
                Click(form, "SaveToolStripMenuItem_Click");
                Answer(Folder(_folder));
                Click(form, "SaveAllToolStripMenuItem_Click");
                form.Close();

                // The saved files are expected in a UserData subfolder, one per user named by the
                // DIN padded to 18 digits, plus one file for all users.
                string data = Path.Combine(_folder, "UserData");
                form = new UDiskDataManagementForm();
                form.Show();
                Answer(Files(Path.Combine(data, "OD_000000000000000101.db"), Path.Combine(data, "OD_000000000000000102.db")));
                Click(form, "OpenToolStripMenuItem_Click");
                string single = Rows(form);
                Answer(Files(Path.Combine(data, "AllEnrollData.fps")));
                Click(form, "OpenAllToolStripMenuItem_Click");
                string all = Rows(form);
                form.Close();
                // The test expects both openings to give the same rows.
                return single + "|" + all;
            });
        }

        /// <summary>
        /// A USB file holds 201, also stored with other data, and the new 202. The import keeps
        /// the stored 201 and adds 202; then UserDetailForm's "USB replaces software" drops the
        /// stored 201 and a second import brings in the file's.
        /// </summary>
        public string ImportWithConflict()
        {
            return Run(delegate
            {
                // The stored 201 holds an enrolment at backup 11 that the file's 201 lacks, so the
                // two copies can be told apart.
                NewUser(201, "Soft");
                NewEnroll(201, 11, "9001", string.Empty);
                Directory.CreateDirectory(_folder);
                string file = Path.Combine(_folder, "AllEnrollData.fps");
                DorroFen.Enroll usbFinger = new DorroFen.Enroll();
                usbFinger.DIN = 201;
                usbFinger.UserName = "Usb";
                usbFinger.BackupNumber = 3;
                usbFinger.Fingerprint = Fingerprint(5);
                DorroFen.Enroll newPassword = new DorroFen.Enroll();
                newPassword.DIN = 202;
                newPassword.UserName = "New";
                newPassword.BackupNumber = 10;
                newPassword.Password = 4321;
                // The file holds 201 with a fingerprint at backup 3 and the new 202 with a
                // password at backup 10.
                new ZDC2911UserFileManagement().SaveAllUserToFile(file, new List<DorroFen.Enroll> { usbFinger, newPassword });

                UDiskDataManagementForm form = new UDiskDataManagementForm();
                form.Show();
                Answer(Files(file));
                Click(form, "OpenAllToolStripMenuItem_Click");
                Select(form, 201, 202);
                Answer(FinishImport());
                Click(form, "ImportToolStripDropDownButton_Click");
                // Taken right after the first import: the stored 201 must still be "Soft" and 202
                // must have been added.
                string kept = Stored(201) + ";" + Stored(202);

                // The user object behind the list row for 201, built from the file.
                User fromFile = ((ListView)Field(form, "lvw_UserList")).Items.Cast<ListViewItem>().Select(i => (User)i.Tag).First(u => u.DIN == 201);
                // UserForm, which opens this choice, has given the user its department first.
                fromFile.DeptId = Dept.Depts[0].ID;
                // Handed straight to UserDetailForm, the screen that offers the USB-or-software
                // choice.
                UserDetailForm detail = new UserDetailForm(fromFile);
                Answer(f =>
                {
                    if (f != detail) return false;
                    // The click is posted instead of run inside the tick because it opens a
                    // message box, which the queued Message(Yes) answers on a later tick.
                    f.BeginInvoke((MethodInvoker)delegate { Click(f, "tsb_UDiskReplaceSoftware_Click"); });
                    return true;
                }, Message(DialogResult.Yes));
                // Records the dialog result, whether the file's user came back as SelectedUser,
                // and that the stored 201 is now gone.
                string chosen = detail.ShowDialog() + "," + (detail.SelectedUser == fromFile) + "," + Stored(201);
                Select(form, 201);
                Answer(FinishImport());
                // A second import of 201 alone, which must now bring in the file's copy.
                Click(form, "ImportToolStripDropDownButton_Click");
                form.Close();
                return kept + "|" + chosen + "|" + Stored(201);
            });
        }

        /// <summary>
        /// A USB file holding 401 and 402, opened into the list.
        /// </summary>
        private UDiskDataManagementForm OpenTwo()
        {
            Directory.CreateDirectory(_folder);
            string file = Path.Combine(_folder, "AllEnrollData.fps");
            // Builds one file entry; the DIN and name repeat for each enrolment of the same user.
            Func<ulong, string, int, DorroFen.Enroll> entry = (din, name, backupNumber) =>
            {
                DorroFen.Enroll enroll = new DorroFen.Enroll();
                enroll.DIN = din;
                enroll.UserName = name;
                enroll.BackupNumber = backupNumber;
                // A terminal's user carries its validity dates.
                enroll.ValidDate = ZDC2911Utils.DeviceMinDateValue;
                enroll.InvalidDate = ZDC2911Utils.DeviceMaxDateValue;
                return enroll;
            };
            // 401 gets a fingerprint at backup 0, built from seed 2 as Enrolls expects, and a
            // password at 10; 402 gets only a password at 10.
            List<DorroFen.Enroll> enrolls = new List<DorroFen.Enroll> { entry(401, "Ann", 0), entry(401, "Ann", 10), entry(402, "Bob", 10) };
            enrolls[0].Fingerprint = Fingerprint(2);
            enrolls[1].Password = 1234;
            enrolls[2].Password = 555;
            new ZDC2911UserFileManagement().SaveAllUserToFile(file, enrolls);
            UDiskDataManagementForm form = new UDiskDataManagementForm();
            form.Show();
            Answer(Files(file));
            Click(form, "OpenAllToolStripMenuItem_Click");
            return form;
        }

        /// <summary>
        /// The list's Edit opens UserForm on the file's 401, which is renamed and saved; New
        /// opens it empty for 403. Both are stored and their rows show them.
        /// </summary>
        public string EditAndNewInList()
        {
            return Run(delegate
            {
                UDiskDataManagementForm form = OpenTwo();
                Select(form, 401);
                Click(form, "userEditToolStripMenuItem_Click");
                // Single finds the UserForm among the open forms, so it expects Edit to open
                // exactly one without blocking, and it throws otherwise.
                UserForm edit = Application.OpenForms.OfType<UserForm>().Single();
                ((TextBox)Field(edit, "usernameTextBox")).Text = "Anna";
                Click(edit, "SaveCmd_Click");
                edit.Close();
                Click(form, "userNewToolStripMenuItem_Click");
                UserForm add = Application.OpenForms.OfType<UserForm>().Single();
                ((NumericUpDown)Field(add, "dinNumericUpDown")).Value = 403;
                ((TextBox)Field(add, "usernameTextBox")).Text = "Cy";
                ((TextBox)Field(add, "pinTextBox")).Text = "403";
                Click(add, "SaveCmd_Click");
                add.Close();
                string rows = Rows(form);
                form.Close();
                return rows + "|" + Stored(401) + ";" + Stored(403);
            });
        }

        /// <summary>
        /// Remove takes 402 off the list once confirmed; Delete enrolment takes 401's password
        /// off through DeleteEnrollForm, leaving its fingerprint.
        /// </summary>
        public string RemoveFromList()
        {
            return Run(delegate
            {
                UDiskDataManagementForm form = OpenTwo();
                Select(form, 402);
                // Confirms the removal prompt that Delete shows.
                Answer(Message(DialogResult.OK));
                Click(form, "delToolStripMenuItem_Click");
                Select(form, 401);
                Answer(f =>
                {
                    if (!(f is DeleteEnrollForm)) return false;
                    ((CheckedListBox)Field(f, "enrollCheckedListBox")).SetItemChecked(1, true);
                    // Posted for the same reason as in ImportWithConflict: the delete opens a
                    // message box, which the next queued answer confirms.
                    f.BeginInvoke((MethodInvoker)delegate { Click(f, "deleteButton_Click"); });
                    return true;
                }, Message(DialogResult.OK));
                Click(form, "delEnrollToolStripMenuItem_Click");
                string rows = Rows(form);
                form.Close();
                return rows;
            });
        }

        /// <summary>
        /// A terminal's log file with a bad line and a punch given twice, through "Import log".
        /// </summary>
        public string ImportPunchLog()
        {
            return Run(delegate
            {
                Directory.CreateDirectory(_folder);
                string file = Path.Combine(_folder, "T8.audrecord");
                // Tab-separated lines after the header, with one malformed line and a last line
                // repeating 301's punch exactly.
                File.WriteAllText(file, ImportUserData.ShortHeader + "\r\n1\t3\t301\tAnn\t1\t1\t2026/11/02 08:01:02\r\n"
                    + "2\t3\t302\tBob\t1\t2\t2026/11/02 17:30:00\r\nbad line\r\n3\t3\t301\tAnn\t1\t1\t2026/11/02 08:01:02\r\n");
                ImportUserData form = new ImportUserData();
                form.Show();
                ((TextBox)Field(form, "fileTextBox")).Text = file;
                Answer(Message(DialogResult.OK));
                Click(form, "importButton_Click");
                // Pump keeps the timer running until the closing message box is answered.
                Pump();
                // Processed, succeeded and failed counts. The expected 4,3,1 counts the repeat as
                // a success, yet 301 ends up with only one record, so the repeat replaced the
                // first punch.
                string counts = ((Label)Field(form, "processedLabel")).Text + "," + ((Label)Field(form, "succeededLabel")).Text + "," + ((Label)Field(form, "failedCountLabel")).Text;
                form.Close();
                return counts + ";" + string.Join(" ", AttService.GetAllRecord().Where(r => r.DIN >= 301)
                    .OrderBy(r => r.DIN).Select(r => r.DIN + "@" + r.DN + "@" + r.Clock.ToString("yyyy-MM-dd HH:mm:ss")));
            });
        }
    }

    /// <summary>
    /// A program of its own for each test: the forms of one test, made on its thread, stay out
    /// of the next.
    /// </summary>
    public class UDiskTests : IDisposable
    {
        /// <summary>
        /// A new DataProgram per test, disposed after it, so one test's forms and data don't reach
        /// the next.
        /// </summary>
        private readonly DataProgram _program = new DataProgram();
        private readonly UDiskScenario _scenario;

        public UDiskTests()
        {
            // StartUp runs before the scenario is created inside the program.
            _program.Scenario.StartUp();
            _scenario = _program.Create<UDiskScenario>();
        }

        public void Dispose()
        {
            _program.Dispose();
        }

        [Fact]
        public void UsersSavedToFilesAndOpenedAgainKeepTheirEnrolments()
        {
            // The same rows are expected after opening the per-user files and after opening the
            // all-users file.
            string users = "101:Ann:0=fp 4=fp 10=1234;102:Bob:11=555000";
            Assert.Equal(users + "|" + users, _scenario.SaveAndOpen());
        }

        [Fact]
        public void ImportKeepsAStoredUserUntilTheUsbCopyIsChosen()
        {
            // Three parts: after the first import, after choosing the USB copy (dialog result,
            // user check, stored 201 removed), and after the second import.
            Assert.Equal("201:Soft:201:11=9001;202:New:202:10=4321|OK,True,201:none|201:Usb:201:3=fp", _scenario.ImportWithConflict());
        }

        [Fact]
        public void UsersEditedOrAddedFromTheUsbListAreStoredAndShownInIt()
        {
            // The list rows, then the stored state of 401 and 403; 403 has no enrolments.
            Assert.Equal("401:Anna:0=fp 10=1234;402:Bob:10=555;403:Cy:|401:Anna:401:0=fp 10=1234;403:Cy:403:", _scenario.EditAndNewInList());
        }

        [Fact]
        public void RemovingAUserOrAnEnrolmentTakesItOffTheUsbList()
        {
            // 402 is gone, and 401 keeps only its fingerprint.
            Assert.Equal("401:Ann:0=fp", _scenario.RemoveFromList());
        }

        [Fact]
        public void PunchLogImportSkipsBadLinesAndReplacesRepeats()
        {
            // Four lines read, three imported, one failed; only one record per DIN remains.
            Assert.Equal("4,3,1;301@3@2026-11-02 08:01:02 302@3@2026-11-02 17:30:00", _scenario.ImportPunchLog());
        }
    }
}
