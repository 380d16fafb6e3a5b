/*
 * Drives the program's terminal jobs (connecting, downloading and uploading users and punches,
 * settings, scheduling) through the forms' own event handlers, called by reflection. Terminals are
 * simulated by XML files named after IP and port in a Terminals folder that
 * Riss.Devices.DeviceConnection is pointed at. Each job starts with Fresh, writes the terminal
 * files it needs, saves Device records and runs handlers through Press. Press pumps messages until
 * no BackgroundWorker field of the form is busy, while a timer records and closes message boxes
 * and feeds other modal dialogs to queued answer functions in order. Each job reads the terminal
 * file, the database and control values back into one joined string, which TerminalJobsTests
 * compares with an expected text.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using LORVIRO.Entity;
using LORVIRO.Providers;
using Xunit;
using static LORVIRO.Tests.Reflect;

namespace LORVIRO.Tests
{
    /// <summary>
    /// The terminal jobs, run in the program's domain through the forms' own handlers against
    /// simulated terminals (terminal files the scenario writes). Dialogs a job opens are answered
    /// by a timer, their texts kept.
    /// </summary>
    public class TerminalScenario : ProgramScenario
    {
        /// <summary>
        /// Texts of the message boxes AnswerTick has closed, in order; Messages returns them and
        /// empties the list.
        /// </summary>
        private readonly List<string> _messages = new List<string>();
        /// <summary>
        /// Answer functions for the dialogs of the current Press. On each tick only the head is
        /// tried on each modal form, and it is removed only when it returns true, so the answers
        /// are used in the order given.
        /// </summary>
        private readonly Queue<Func<Form, bool>> _dialogs = new Queue<Func<Form, bool>>();

        #region Helpers

        /// <summary>Clicks a handler, then lets the form's workers finish while dialogs are answered.</summary>
        private void Click(Control form, string handler, params Func<Form, bool>[] dialogs)
        {
            // Handlers run through Click receive a null sender.
            Press(form, handler, null, dialogs);
        }

        private void Press(Control form, string handler, object sender, params Func<Form, bool>[] dialogs)
        {
            // Answers left over from an earlier press are dropped so they cannot answer this
            // press's dialogs.
            _dialogs.Clear();
            foreach (Func<Form, bool> d in dialogs) _dialogs.Enqueue(d);
            // This timer ticks on the UI thread, also inside the modal loops of the dialogs a
            // handler opens, so it can answer them while the handler call is still blocked.
            Timer timer = new Timer();
            timer.Interval = 100;
            timer.Tick += new EventHandler(AnswerTick);
            timer.Start();
            try
            {
                // A handler without parameters is called directly. Otherwise the second argument
                // is EventArgs.Empty only when the parameter is declared as EventArgs; for any
                // derived type, such as LinkLabelLinkClickedEventArgs, null is passed.
                MethodInfo m = form.GetType().GetMethod(handler, All);
                if (m != null && m.GetParameters().Length == 0)
                    Call(form, handler);
                else
                    Call(form, handler, sender, m != null && m.GetParameters()[1].ParameterType != typeof(EventArgs) ? null : EventArgs.Empty);
                // Waits up to 30 seconds for the form's workers. The loop body runs at least once
                // so a worker the handler has just started gets its messages handled before Busy
                // is checked.
                DateTime end = DateTime.Now.AddSeconds(30);
                do
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(20);
                }
                while (Busy(form) && DateTime.Now < end);
                // One more pass handles what was posted as the last worker finished, such as its
                // completion handler's updates.
                Application.DoEvents();
            }
            finally
            {
                // Stopped even if the handler throws, so the timer does not go on answering
                // dialogs of later steps.
                timer.Stop();
                timer.Dispose();
            }
        }

        /// <summary>Lets the program run until the condition holds (a worker no field holds).</summary>
        private static void Until(Func<bool> condition)
        {
            // Twenty seconds; on timeout it returns silently and the job's result shows the
            // difference.
            DateTime end = DateTime.Now.AddSeconds(20);
            while (!condition() && DateTime.Now < end)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
        }

        private static bool Busy(Control form)
        {
            // Walks from the form's own class up to, but not including, Form or UserControl.
            // DeclaredOnly reads each class's private fields once per level, and the form counts
            // as busy if any BackgroundWorker field is busy. Workers held only in local variables
            // are not seen; Until covers those.
            for (Type t = form.GetType(); t != typeof(Form) && t != typeof(UserControl); t = t.BaseType)
            {
                foreach (FieldInfo f in t.GetFields(All | BindingFlags.DeclaredOnly))
                {
                    BackgroundWorker w = f.GetValue(form) as BackgroundWorker;
                    if (w != null && w.IsBusy) return true;
                }
            }
            return false;
        }

        private void AnswerTick(object sender, EventArgs e)
        {
            // The array copy allows forms to close while the loop runs.
            foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
            {
                // Only modal, visible forms are answered, so the terminal window and other
                // ordinary forms are left alone.
                if (!f.Visible || !f.Modal) continue;
                if (f.GetType().Name == "MessageBoxForm")
                {
                    // The message text is read from the box's msgbox_text field before it is
                    // closed by setting DialogResult.
                    _messages.Add(Get<string>(f, "msgbox_text"));
                    f.DialogResult = DialogResult.OK;
                }
                else if (_dialogs.Count == 0 && f is DeviceForms.ConnectDeviceForm && Idle(f))
                {
                    // Nothing left to answer: Return, so a failed search cannot hang the job.
                    Return(f);
                }
                else if (_dialogs.Count > 0 && _dialogs.Peek()(f))
                {
                    // Removed only after the head answer accepted this form; when it returns
                    // false, for instance while the connect dialog is still busy, it is tried
                    // again on the next tick.
                    _dialogs.Dequeue();
                }
            }
        }

        private string Messages()
        {
            // Joined with "|"; clearing makes each result hold only the messages since the
            // previous call.
            string text = string.Join("|", _messages);
            _messages.Clear();
            return text;
        }

        /// <summary>Every job starts with no people, enrolments, punches or messages.</summary>
        private void Fresh()
        {
            // Jobs run as the administrator so no operator range limits the terminals they see.
            Guider.Operator = User.Administrator;
            // The main window is created once and shared with OpenDeviceForm through the static
            // _guider.
            if (_guider == null) _guider = new Guider();
            // Users, enrolments and punches from earlier jobs are removed so counts and DIN lists
            // start from zero. Terminals are not cleared here; each job deletes the ones it saved.
            foreach (User u in AttService.GetAllUser()) u.Delete();
            foreach (Enroll e in AttService.GetAllEnroll()) AttService.DelEnroll(e);
            foreach (AttRecord r in AttService.GetAllRecord()) AttService.Provider.DelAttRecord(r);
            // Called for its side effect of emptying the message list.
            Messages();
        }

        private static string TerminalPath(string ip, int port)
        {
            // The folder sits beside the test binaries and is created if missing; every terminal
            // file lives there.
            string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Terminals");
            Directory.CreateDirectory(folder);
            // The simulated connection reads and writes terminals in this folder, so it is set
            // before any file is used.
            Riss.Devices.DeviceConnection.TerminalsFolder = folder;
            return Path.Combine(folder, ip + "_" + port + ".xml");
        }

        /// <summary>A terminal with DN 1, password 7, two users and three punches (one old).</summary>
        private static string WriteTerminal(string ip, int port)
        {
            string path = TerminalPath(ip, port);
            // The XML is written with single quotes for readability inside the verbatim string and
            // turned into double quotes before saving; writing again replaces any earlier state of
            // that terminal.
            File.WriteAllText(path,
@"<Terminal DN='1' Password='7' ProductCode='ZDC2911' ClockOffset='-3600'>
  <Users>
    <User DIN='5' UserName='Eva' Privilege='1' Enable='true'><Enroll EnrollType='3075' Password='1234' CardID='998877' Fingerprint='AQIDBAUG'/></User>
    <User DIN='6' UserName='Tom' Enable='true'><Enroll EnrollType='1024' Password='42'/></User>
  </Users>
  <Records>
    <Record DIN='5' Clock='2026-11-01 08:30:00' Verify='1' New='false'/>
    <Record DIN='5' Clock='2026-12-01 17:31:00' Verify='1'/>
    <Record DIN='6' Clock='2026-12-02 08:01:00' Verify='1'/>
  </Records>
</Terminal>".Replace('\'', '"'));
            return path;
        }

        private static XElement TerminalFile(string path)
        {
            // Loaded anew on each call, so it shows what the terminal holds right after the last
            // operation.
            return XDocument.Load(path).Root;
        }

        private static string Punches()
        {
            // Each punch is written as DIN@MMdd in clock order, so the punch of DIN 5 on 1
            // December reads 5@1201.
            return string.Join(" ", AttService.GetAllRecord().OrderBy(r => r.Clock)
                .Select(r => r.DIN + "@" + r.Clock.ToString("MMdd")));
        }

        /// <summary>
        /// Main window shared by all jobs in this program copy.
        /// </summary>
        private static Guider _guider;
        /// <summary>
        /// Counts the terminals SavedTerminal has made; it sets each one's creation time.
        /// </summary>
        private static int _made;

        /// <summary>Opens the terminal window with the given terminal saved and selected.</summary>
        private static DeviceForm OpenDeviceForm(Device device)
        {
            Guider.Operator = User.Administrator;
            if (_guider == null) _guider = new Guider();
            // The terminal window is the main window's own DeviceForm, shown as the program shows
            // it.
            DeviceForm form = _guider.DeviceForm;
            form.Show();
            Application.DoEvents();
            // With no device given, nothing is selected, as when the window is opened with no
            // terminal yet.
            if (device != null) Select(form, device);
            return form;
        }

        private static void Select(DeviceForm form, Device device)
        {
            // The tile whose device has the same DN is clicked through DeviceClick with the button
            // as sender; if no tile matches, nothing is selected.
            foreach (Button b in Get<FlowLayoutPanel>(form, "devicePanel").Controls.OfType<Button>())
            {
                if (((Device)b.Tag).DN == device.DN) Call(form, "DeviceClick", b);
            }
        }

        private static Device SavedTerminal(string ip, int port, int password)
        {
            Device device = new Device();
            device.IsNew = true;
            // Terminals are told apart by their creation time (kept to the second).
            device.CreateDate = DateTime.Now.AddMinutes(-++_made);
            // DN comes from Device.NextDN; the expected texts rely on it giving 1 to the first
            // terminal when no other is saved.
            device.DN = Device.NextDN();
            device.Communication = 1;
            device.IpAddress = ip;
            device.IpPort = port;
            device.Password = password;
            device.Save();
            return device;
        }

        #endregion

        #region Terminal window

        /// <summary>
        /// Add a terminal through the connect dialog (search connects), refresh it, edit its
        /// password (wrong: the refresh fails), point it at a missing terminal, then delete it.
        /// </summary>
        public string AddConnectEditDelete()
        {
            // Run executes the job method and returns its string; every public job below has this
            // shape.
            return Run(AddConnectEditDeleteJob);
        }

        private string AddConnectEditDeleteJob()
        {
            Fresh();
            WriteTerminal("10.1.1.5", 5005);
            DeviceForm form = OpenDeviceForm(null);
            // The tile "Add device": a wrong password fails, the right one connects and saves.
            Click(form, "SearchDeviceButton_Click", f => Search(f, "10.1.1.5", 8), f => Search(f, "10.1.1.5", 7));
            Device added = Device.Devices.Single();
            // DN, model, online flag, the user and new-punch counts read from the terminal, and
            // the number of stored devices, followed by the failure and success messages.
            string add = string.Format("{0},{1},{2},{3},{4},{5}", added.DN, added.Model, added.IsOnline, added.Status.Users, added.Status.NewlyAttendance,
                AttService.GetAllDevice().Count) + "," + Messages();

            // Refresh: the status is read again.
            Click(form, "refreshToolStripMenuItem_Click");
            string refresh = added.IsOnline + "," + Get<Label>(form, "deviceUsersCountLabel").Text;

            // Options: a wrong password is kept, the refresh fails; no terminal file: fails too.
            Click(form, "optionToolStripMenuItem_Click", f => Search(f, "10.1.1.5", 9), Return);
            Click(form, "refreshToolStripMenuItem_Click");
            string wrong = AttService.GetAllDevice().Single().Password + "," + added.IsOnline + "," + Messages();
            // The password is put right in code but the port is moved to 5006, for which no
            // terminal file exists, so the refresh still fails; the expected text shows no message
            // for this.
            added.Password = 7;
            added.IpPort = 5006;
            added.Save();
            Click(form, "refreshToolStripMenuItem_Click");
            string missing = added.IsOnline + "," + Messages();

            // A second terminal through the same dialog, in a new place.
            WriteTerminal("10.1.1.11", 5005);
            // A place is added as "Gate", then selected and renamed to "Gate 2", through the place
            // form's own commands.
            DeviceForms.PlaceForm places = new DeviceForms.PlaceForm();
            places.Show();
            Application.DoEvents();
            Click(places, "AddCmd_Click");
            Get<ComboBox>(places, "placesComboBox").Text = "Gate";
            Click(places, "SaveCmd_Click");
            ComboBox names = Get<ComboBox>(places, "placesComboBox");
            names.SelectedIndex = names.Items.IndexOf("Gate");
            Click(places, "EditCmd_Click");
            Get<ComboBox>(places, "placesComboBox").Text = "Gate 2";
            Click(places, "SaveCmd_Click");
            string place = string.Join(" ", Place.Places.Where(x => x.Name.StartsWith("Gate")).Select(x => x.Name));
            // The second terminal gets DN 2 and the renamed place through the connect dialog's
            // place list.
            Click(form, "SearchDeviceButton_Click", f => Search(f, "10.1.1.11", 7, "Gate 2"));
            Device second = Device.Devices.Single(d => d.IpAddress == "10.1.1.11");
            string other = second.DN + "," + second.IsOnline + "," + Place.GetPlace(second.PlaceId).Name + "," + Messages();
            // Deletes the terminal selected in the window, the one just added; then the place
            // "Gate 2" is deleted and no Gate place is expected to remain.
            Click(form, "deleteToolStripMenuItem_Click");
            names.SelectedIndex = names.Items.IndexOf("Gate 2");
            Click(places, "DelCmd_Click");
            place += "," + Place.Places.Count(x => x.Name.StartsWith("Gate"));
            places.Dispose();

            // The first terminal is selected again and deleted; no terminal should remain in the
            // list or the database.
            Select(form, added);
            Click(form, "deleteToolStripMenuItem_Click");
            string deleted = Device.Devices.Count + "," + AttService.GetAllDevice().Count;
            form.Dispose();
            return add + ";" + refresh + ";" + wrong + ";" + missing + ";" + place + ";" + other + ";" + deleted;
        }

        private static bool Idle(Form f)
        {
            // Neither a busy worker on the dialog nor an open message box, so an answer is not
            // given while a search is still running or its message is showing.
            return !Busy(f) && !Application.OpenForms.Cast<Form>().Any(m => m.GetType().Name == "MessageBoxForm");
        }

        /// <summary>Presses the connect dialog's Return (it saves and closes).</summary>
        private static bool Return(Form f)
        {
            // Accepted only for an idle connect dialog; otherwise false, so the answer waits for a
            // later tick.
            if (!(f is DeviceForms.ConnectDeviceForm) || !Idle(f)) return false;
            Call(f, "returnButton_Click", null, EventArgs.Empty);
            return true;
        }

        /// <summary>
        /// Batch connect of one place (the terminal button's context menu): its offline
        /// terminals are connected and checked; a terminal of another place is left alone.
        /// </summary>
        public string BatchConnectPlace()
        {
            return Run(BatchConnectPlaceJob);
        }

        private string BatchConnectPlaceJob()
        {
            Fresh();
            // Reuses a place named "Hall" if an earlier run left one; it is saved in both cases so
            // it has an ID.
            Place hall = Place.Places.FirstOrDefault(x => x.Name == "Hall") ?? new Place { IsNew = true, Name = "Hall" };
            hall.Save();
            WriteTerminal("10.1.1.15", 5005);
            WriteTerminal("10.1.1.17", 5005);
            // Three terminals, but files exist only for .15 and .17. The first two are put in
            // Hall, so .16 cannot connect and .17 belongs to no place in the menu.
            List<Device> devices = new[] { "10.1.1.15", "10.1.1.16", "10.1.1.17" }.Select(ip => SavedTerminal(ip, 5005, 7)).ToList();
            devices[0].PlaceId = devices[1].PlaceId = hall.ID;
            devices[0].Save();
            devices[1].Save();
            DeviceForm form = OpenDeviceForm(devices[0]);
            // The batch menu is built by the form's own method; then the item named Hall is passed
            // as the sender, as a click on it would be.
            Call(form, "CreateBatchDeviceOperateMenu");
            ToolStripItem item = Get<ToolStripMenuItem>(form, "batchConnectToolStripMenuItem").DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "Hall");
            Press(form, "placeBatchDeviceOperateMenuItem_Click", item);
            // Expected "True False False,0 1": only .15 comes online, and both Hall terminals are
            // checked, listed as DN offsets from the first.
            string result = string.Join(" ", devices.Select(d => d.IsOnline)) + ","
                + string.Join(" ", Get<List<int>>(form, "CheckedDeviceCollection").Select(dn => dn - devices[0].DN));
            form.Dispose();
            // The terminals and the place are removed so later jobs see no extra devices or
            // places.
            foreach (Device d in devices) d.Delete();
            hall.Delete();
            return result;
        }

        /// <summary>
        /// Clock, new punches, a date span of all punches, all users and enrolments down and up,
        /// manager rights, clearing punches, enrolments and all data, and shutting down.
        /// </summary>
        public string Operations()
        {
            return Run(OperationsJob);
        }

        private string OperationsJob()
        {
            Fresh();
            string path = WriteTerminal("10.1.1.6", 5005);
            Device device = SavedTerminal("10.1.1.6", 5005, 7);
            DeviceForm form = OpenDeviceForm(device);
            Click(form, "refreshToolStripMenuItem_Click");
            // Setting the date and time is expected to leave the file's ClockOffset at 0, from
            // -3600 at the start.
            Click(form, "setDeviceDateTimeToolStripMenuItem_Click");
            string clock = TerminalFile(path).Attribute("ClockOffset").Value;

            // All punches from 1 Nov to 1 Dec 23:59 (the one of 2 Dec is outside), then the new ones.
            Click(form, "getAllRecordsLink_Click", f => Span(f, new DateTime(2026, 11, 1), new DateTime(2026, 12, 1, 23, 59, 0)));
            string span = Punches();
            Click(form, "getNewAttToolStripMenuItem_Click");
            // After the new-punch download the December 2 punch is added, and every record in the
            // file is expected to be marked New="false".
            string fresh = Punches() + "," + TerminalFile(path).Descendants("Record").Count(r => (string)r.Attribute("New") == "false");

            Click(form, "getEnrollToolStripMenuItem_Click");
            // Users as DIN and name, and enrolments as DIN:backup number, one row per backup
            // number the terminal reports.
            string users = string.Join(" ", AttService.GetAllUser().OrderBy(u => u.DIN).Select(u => u.DIN + u.UserName)) + ","
                + string.Join(" ", AttService.GetAllEnroll().OrderBy(x => x.DIN).ThenBy(x => x.BackupNumber).Select(x => x.DIN + ":" + x.BackupNumber));

            // A user of the database goes up with all the others.
            NewUser(9, "Ann");
            NewPassword(9, "555");
            Click(form, "uploadToolStripMenuItem_Click");
            XElement up = TerminalFile(path).Descendants("User").Single(u => (string)u.Attribute("DIN") == "9");
            // Name, enrolment type and password of the uploaded user, plus the confirmation
            // question the upload asked.
            string upload = up.Attribute("UserName").Value + "," + up.Element("Enroll").Attribute("EnrollType").Value + "," + up.Element("Enroll").Attribute("Password").Value + "," + Messages();

            Click(form, "emptyOperateRightToolStripMenuItem_Click");
            string rights = string.Join(" ", TerminalFile(path).Descendants("User").Select(u => (string)u.Attribute("Privilege"))) + "," + Messages();
            Click(form, "emptyAttToolStripMenuItem_Click");
            string noPunches = TerminalFile(path).Descendants("Record").Count() + "," + Messages();
            Click(form, "emptyAllEnrollsLink_Click");
            string noUsers = TerminalFile(path).Descendants("User").Count() + "," + Messages();
            // The file is written again so the full wipe below has users and punches to remove.
            WriteTerminal("10.1.1.6", 5005);
            Click(form, "emptyDeviceDataToolStripMenuItem_Click");
            string wiped = TerminalFile(path).Descendants("User").Count() + "," + TerminalFile(path).Descendants("Record").Count() + "," + Messages();

            Click(form, "shutdownToolStripMenuItem_Click");
            // Shutting down is expected to set Off on the terminal file and leave the device
            // offline.
            string off = TerminalFile(path).Attribute("Off").Value + "," + device.IsOnline;
            device.Delete();
            form.Dispose();
            return clock + ";" + span + ";" + fresh + ";" + users + ";" + upload + ";" + rights + ";" + noPunches + ";" + noUsers + ";" + wiped + ";" + off;
        }

        /// <summary>
        /// Name, stand-by text and messages; doors and access options; pass times (kept locally,
        /// then up and down), groups, zones; bells, timers and lock groups; restart.
        /// </summary>
        public string Settings()
        {
            return Run(SettingsJob);
        }

        private string SettingsJob()
        {
            Fresh();
            string path = WriteTerminal("10.1.1.7", 5005);
            Device device = SavedTerminal("10.1.1.7", 5005, 7);
            DeviceForm form = OpenDeviceForm(device);
            Click(form, "refreshToolStripMenuItem_Click");

            // Each text is set and sent, the boxes are emptied, and the texts are read back. The
            // final values can therefore only come from the terminal, and the terminal name is
            // also checked as the stored device's Label.
            Get<TextBox>(form, "deviceTextTextBox").Text = "Hall";
            Click(form, "setDeviceTextLink_LinkClicked");
            Get<TextBox>(form, "txt_StandbyTitle").Text = "Ready";
            Click(form, "lbl_SetStandbyTitle_LinkClicked");
            Get<TextBox>(form, "deviceTextTextBox").Text = "";
            Click(form, "getDeviceTextLink_LinkClicked");
            Get<TextBox>(form, "txt_StandbyTitle").Text = "";
            Click(form, "lbl_GetStandbyTitle_LinkClicked");
            // Lengths of the tables written with selectors 60 and 61 show what the set calls
            // stored in the file.
            string texts = Get<TextBox>(form, "deviceTextTextBox").Text + "," + Get<TextBox>(form, "txt_StandbyTitle").Text + "," + AttService.GetAllDevice().Single(d => d.DN == device.DN).Label
                + "," + Table(path, 60).Length + "," + Table(path, 61).Length;
            Click(form, "getMessageLink_Click");
            Click(form, "setMessageLinkLabel_Click");
            string messages = Table(path, 64).Length + "," + Messages();

            Click(form, "setDoorForceOpenLink_Click");
            Click(form, "getDoorStatusLink_Click");
            // The door status attribute in the file and the label text the get call shows.
            string door = TerminalFile(path).Descendants("Door").Single().Attribute("Status").Value + "," + Get<Label>(form, "doorStatusLabel").Text;
            Click(form, "getAccessControlSettingsLink_Click");
            // A value is sent, the box is emptied and the settings are read again, so the expected
            // "4321" must come back from the terminal.
            Get<TextBox>(form, "HijackPasswordItem").Text = "4321";
            Click(form, "setAccessControlSettingsLink_Click");
            Get<TextBox>(form, "HijackPasswordItem").Text = "";
            Click(form, "getAccessControlSettingsLink_Click");
            string access = Get<TextBox>(form, "HijackPasswordItem").Text + "," + Table(path, 72).Length + "," + Messages();

            // A pass time kept locally goes up; the terminal's table comes back down.
            Click(form, "AddPassTimeCmd_Click");
            // A pass time from 8:00 to 17:00 is added and saved locally under the name "Day".
            Get<ComboBox>(form, "passTimeComboBox").Text = "Day";
            Get<DateTimePicker>(form, "startPassTime").Value = DateTime.Today.AddHours(8);
            Get<DateTimePicker>(form, "endPassTime").Value = DateTime.Today.AddHours(17);
            Click(form, "SavePassTimeCmd_Click");
            // Local pass times as ID and name; with the two built-in entries the expected text is
            // "0Passes 1Day 31NoEntry".
            string local = string.Join(" ", PassTime.GetPassTimes(device.DN).Select(t => t.ID + t.ItemName));
            Click(form, "setPassTimeLink_Click");
            byte[] times = Table(path, 68);
            // The local pass times are deleted before reading, so the read-back list can only be
            // filled from the terminal's table.
            foreach (PassTime t in PassTime.GetPassTimes(device.DN).ToList()) t.Delete();
            Click(form, "getPassTimeLink_Click");
            // The first eight bytes of table 68, then the pass times read back as ID and HHmm.
            string passTimes = local + "," + string.Join(".", times.Take(8)) + "," + string.Join(" ", PassTime.GetPassTimes(device.DN).Select(t => t.ID + t.StartTime.ToString("HHmm")));
            Click(form, "setGroupTimeLink_Click");
            Click(form, "getGroupTimeLink_Click");
            Click(form, "setAreaTimeLink_Click");
            Click(form, "getAreaTimeLink_Click");
            // Group and area tables sent and read back; their lengths and the counts kept locally
            // for this terminal.
            string groups = Table(path, 69).Length + "," + Table(path, 70).Length + "," + GroupTime.GetGroupTimes(device.DN).Count + "," + AreaTime.GetAreaTimes(device.DN).Count + "," + Messages();

            Click(form, "getBellZDC2911Link_Click");
            Click(form, "setBellZDC2911Link_Click");
            Click(form, "lbl_GetTimerOnOff_LinkClicked");
            Click(form, "lbl_SetTimerOnOff_LinkClicked");
            Click(form, "getUnlockGroupLink_Click");
            // The first unlock group value is set to 3; the expected text shows it as the first
            // byte of table 71.
            Get<NumericUpDown[]>(form, "UnLockGroupList")[0].Value = 3;
            Click(form, "setUnlockGroupLink_Click");
            string bells = Table(path, 65).Length + "," + Table(path, 66).Length + "," + Table(path, 71)[0] + "," + Messages();

            Click(form, "restartDeviceLink_LinkClicked");
            // After a restart Off is expected to be absent, read as empty, and Restarts to be 1.
            string restart = (string)TerminalFile(path).Attribute("Off") + "," + (string)TerminalFile(path).Attribute("Restarts");
            device.Delete();
            form.Dispose();
            return texts + ";" + messages + ";" + door + ";" + access + ";" + passTimes + ";" + groups + ";" + bells + ";" + restart;
        }

        /// <summary>
        /// Time groups and weekly time zones kept locally: a group of the pass time "Day" is
        /// added and renamed, a zone using it on Monday is added and changed on Sunday.
        /// </summary>
        public string GroupsAndZones()
        {
            return Run(GroupsAndZonesJob);
        }

        private string GroupsAndZonesJob()
        {
            Fresh();
            WriteTerminal("10.1.1.18", 5005);
            Device device = SavedTerminal("10.1.1.18", 5005, 7);
            int dn = device.DN;
            // Removes zones, then the groups they use, then pass times, for this terminal only;
            // run before the job so earlier data does not shift IDs and after it so no local rows
            // are left.
            Action clear = delegate
            {
                foreach (AreaTime a in AreaTime.GetAreaTimes(dn)) a.Delete();
                foreach (GroupTime g in GroupTime.GetGroupTimes(dn)) g.Delete();
                foreach (PassTime p in PassTime.GetPassTimes(dn)) p.Delete();
            };
            clear();
            DeviceForm form = OpenDeviceForm(device);
            Click(form, "refreshToolStripMenuItem_Click");
            // The pass time is saved directly so it appears as item 1 in the group page's pass
            // time list.
            new PassTime { IsNew = true, DN = dn, ItemName = "Day", StartTime = DateTime.Today.AddHours(8), EndTime = DateTime.Today.AddHours(17) }.Save();

            // A group of "Day" (the rest of its ten slots are NoEntry), then renamed.
            Click(form, "AddGoupTimeCmd_Click");
            Get<ComboBox>(form, "groupTimeComboBox").Text = "Work";
            // Index 1 is the "Day" pass time; the expected "1Shift=1.31.31.31.31.31.31.31.31.31"
            // shows it in the first of the group's ten slots and 31 in the other nine.
            Get<CheckedListBox>(form, "passTimeListBox").SetItemChecked(1, true);
            Click(form, "SaveGroupTimeCmd_Click");
            Get<ComboBox>(form, "groupTimeComboBox").SelectedIndex = 1;
            Click(form, "EditGroupTimeCmd_Click");
            Get<ComboBox>(form, "groupTimeComboBox").Text = "Shift";
            Click(form, "SaveGroupTimeCmd_Click");
            // IDs 1 to 30 keep only groups made here and leave out the built-in 0 and 31.
            string groups = string.Join(" ", AttService.GetAllGroupTime().Where(g => g.DN == dn && g.ID > 0 && g.ID < 31)
                .Select(g => g.ID + g.ItemName + "=" + string.Join(".", g.PassTimes.Select(t => t.ID))));

            // A zone with the group on Monday (new zones start every day on NoEntry), then Sunday
            // changed to Passes.
            Click(form, "AddAreaTime_Click");
            Get<ComboBox>(form, "areaTimeComboBox").Text = "Week";
            // Index 1 is group 1, saved above; index 0, set later for Sunday, is group 0.
            Get<ComboBox>(form, "mondayComboBox").SelectedIndex = 1;
            Click(form, "SaveAreaTime_Click");
            Get<ComboBox>(form, "areaTimeComboBox").SelectedIndex = 1;
            Click(form, "EditAreaTime_Click");
            Get<ComboBox>(form, "sundayComboBox").SelectedIndex = 0;
            Click(form, "SaveAreaTime_Click");
            // Zones with their seven day entries; the expected "1Week=0.1.31.31.31.31.31" lists
            // Sunday first, then Monday.
            string zones = string.Join(" ", AttService.GetAllAreaTime().Where(a => a.DN == dn && a.ID > 0 && a.ID < 31)
                .Select(a => a.ID + a.ItemName + "=" + string.Join(".", a.GroupTimes.Select(g => g.ID)))) + "," + Messages();
            clear();
            form.Dispose();
            // Saving a zone leaves the terminal as it was: it can still be deleted.
            device.Delete();
            // Expected 0: the device record was deleted even after zones had been saved for it.
            return groups + ";" + zones + ";" + AttService.GetAllDevice().Count(d => d.DN == dn);
        }

        /// <summary>
        /// Per-user access rights: a week zone, both locks, the validity period with its dates,
        /// uploaded for one user; the terminal and the database keep them.
        /// </summary>
        public string UserAccess()
        {
            return Run(UserAccessJob);
        }

        private string UserAccessJob()
        {
            Fresh();
            string path = WriteTerminal("10.1.1.14", 5005);
            Device device = SavedTerminal("10.1.1.14", 5005, 7);
            User alice = NewUser(5, "Alice");
            DeviceForm form = OpenDeviceForm(device);
            Click(form, "refreshToolStripMenuItem_Click");
            Get<Controls.UserSelector>(form, "userSelector").AddUsers(new List<User> { alice });
            ComboBox zones = Get<ComboBox>(form, "accessTimeZoneComboBox");
            // The last entry of the zone list is chosen; the expected texts show it as zone 31.
            zones.SelectedIndex = zones.Items.Count - 1;
            Get<CheckBox>(form, "chk_AccessControl1").Checked = Get<CheckBox>(form, "chk_AccessControl2").Checked = true;
            Get<CheckBox>(form, "chk_ValidityPeriod").Checked = true;
            Get<DateTimePicker>(form, "validDatePicker").Value = new DateTime(2026, 12, 1);
            Get<DateTimePicker>(form, "invalidDatePicker").Value = new DateTime(2027, 6, 30);
            // One upload for the selected user; then the terminal's user attributes and the
            // database user are read back.
            Click(form, "setUsersAccessLink_Click");
            XElement t = TerminalFile(path).Descendants("User").Single(u => (string)u.Attribute("DIN") == "5");
            User saved = AttService.GetAllUser().Single(u => u.DIN == 5);
            device.Delete();
            form.Dispose();
            // Expected: both locks give 3, validity period true and zone 31 on the terminal; the
            // database keeps the same, plus the invalid date 2027-06-30.
            return string.Join(",", new[] { "AccessControl", "ValidityPeriod", "AccessTimeZone" }.Select(a => (string)t.Attribute(a)))
                + ";" + saved.AccessControl + "," + saved.ValidityPeriod + "," + saved.AccessTimeZone + "," + saved.InvalidDate.ToString("yyyyMMdd");
        }

        #endregion

        #region Main window

        /// <summary>
        /// One-click download (new punches, all punches, all enrolments), user sync (one
        /// terminal: down, then the users picked go up) and the log scheduler's collection.
        /// </summary>
        public string MainWindow()
        {
            return Run(MainWindowJob);
        }

        private string MainWindowJob()
        {
            Fresh();
            string path = WriteTerminal("10.1.1.8", 5005);
            // User sync with no terminal: the quick connect dialog adds one, its users come down.
            Press(_guider, "userSyncToolStripButton_Click", null, f => Search(f, "10.1.1.8", 7));
            // The sync finishes by showing user management; its worker is not in a field of the
            // main window, so Busy cannot wait for it.
            Until(() => _guider.UmsForm.Visible);
            Device device = Device.Devices.Single();
            string first = device.DN + "," + device.IsOnline + "," + AttService.GetAllUser().Count + "," + Messages();
            // The handlers read the terminal's DN from the sender's Tag, so a bare menu item with
            // the DN stands in for the real one.
            ToolStripMenuItem item = new ToolStripMenuItem();
            item.Tag = device.DN;
            // Only the two punches not yet read come down; the old punch of 1 November is left
            // out.
            Press(_guider, "GetNewlyAttRecords_Click", item);
            string fresh = Punches();
            // A span over all of 2026 brings down all three punches.
            Press(_guider, "GetAllRecords_Click", item, f => Span(f, new DateTime(2026, 1, 1), new DateTime(2026, 12, 31)));
            string all = Punches();
            Press(_guider, "GetAllEnrolls_Click", item);
            string users = string.Join(" ", AttService.GetAllUser().OrderBy(u => u.DIN).Select(u => u.DIN + u.UserName)) + "," + Messages();

            // User sync: the users come down, the one picked (only in the database) goes up.
            User zed = NewUser(12, "Zed");
            NewPassword(12, "777");
            // The terminal file is recreated, so it holds only DINs 5 and 6 and DIN 12 can only
            // reach it through the sync.
            File.Delete(path);
            WriteTerminal("10.1.1.8", 5005);
            // The sync's user selection is answered by picking DIN 12; expected afterwards: 5 6 12
            // on the terminal.
            Press(_guider, "userSyncToolStripButton_Click", null, f => Pick(f, zed));
            Until(() => _guider.UmsForm.Visible);
            string sync = string.Join(" ", TerminalFile(path).Descendants("User").Select(u => (string)u.Attribute("DIN"))) + "," + Messages();

            // Collection now, set on the log-scheduler tab: every day at this minute and the next,
            // this terminal, clock synchronised and terminal emptied. Apply stores it and the main
            // window's scheduler collects at once.
            foreach (AttRecord r in AttService.GetAllRecord()) AttService.Provider.DelAttRecord(r);
            DeviceForm form = OpenDeviceForm(null);
            DateTime now = DateTime.Now;
            Get<TabControl>(form, "deviceOptionsInTabControl").SelectedTab = Get<TabPage>(form, "logSchedulerTabPage");
            Get<RadioButton>(form, "enabledLogSchedulerRadioButton").Checked = true;
            Get<ComboBox>(form, "logSchedulerPeriodComboBox").SelectedIndex = 1;
            // The day combo is indexed by DayOfWeek as a number, Sunday being 0, so today is
            // chosen.
            Get<ComboBox>(form, "logSchedulerPeriodDayComboBox").SelectedIndex = (int)now.DayOfWeek;
            Get<CheckBox>(form, "logS1TimeCheckBox").Checked = Get<CheckBox>(form, "logS3TimeCheckBox").Checked = true;
            Get<DateTimePicker>(form, "logS1TimePicker").Value = now;
            Get<DateTimePicker>(form, "logS3TimePicker").Value = now.AddMinutes(1);
            // Selects every terminal for the schedule through the form's own link handler.
            Call(form, "logSchedulerDeviceSelectAllLinkLabel_LinkClicked", null, null);
            Get<CheckBox>(form, "logSchedulerSyncTimeCheckBox").Checked = Get<CheckBox>(form, "emptyRecordsInLogSchedulerCheckBox").Checked = true;
            Press(form, "applyLogSchedulerLink_LinkClicked", null);
            Until(() => !Busy(_guider));
            // The stored settings are compared with the text expected from these choices: enabled,
            // period, day, first time, blank, second time, blanks, then the DN. A match is shown
            // as "stored", otherwise the raw text, so a failure shows what was stored.
            string stored = UserSettings.Instance.LogSchedulerSettings == "1,1," + (int)now.DayOfWeek + "," + now.ToString("HH:mm") + ",," + now.AddMinutes(1).ToString("HH:mm") + ",,,,,,,," + device.DN
                ? "stored" : UserSettings.Instance.LogSchedulerSettings;
            // Expected: the success message, the two new punches collected, the terminal clock
            // offset 0 and no records left in the file.
            string scheduled = stored + "," + Messages() + "," + Punches() + "," + TerminalFile(path).Attribute("ClockOffset").Value + "," + TerminalFile(path).Descendants("Record").Count();
            Get<RadioButton>(form, "disabledLogSchedulerRadioButton").Checked = true;
            Press(form, "applyLogSchedulerLink_LinkClicked", null);
            // After disabling and applying again, the main window's scheduler timer is expected to
            // be off.
            scheduled += "," + Get<Timer>(_guider, "logSchedulerTimer").Enabled;
            form.Dispose();

            // The download list is filled when the main window loads, before anyone has logged
            // in; the log-in fills it with the operator's terminals.
            Guider.Operator = null;
            Guider.OperableDeviceRange = new int[2];
            Guider.IsValid = false;
            Field(typeof(Guider), "IsGuiderLoaded").SetValue(null, true);
            SysSettings.Instance.LastDatabaseBackupDate = DateTime.Now;
            _guider.Show();
            Call(_guider, "BindDevices");
            _guider.ShowMainGuider();
            // Expected 1: the download list shows the single terminal after the main window is
            // shown again.
            scheduled += "," + Get<ToolStripSplitButton>(_guider, "deviceDownloadToolStripSplitButton").DropDownItems.Count;
            _guider.Hide();
            device.Delete();
            return first + ";" + fresh + ";" + all + ";" + users + ";" + sync + ";" + scheduled;
        }

        /// <summary>
        /// The terminal menu of user management: stand-by, one user's enrolments down, up, name
        /// and delete; all enrolments down and up, all names, new punches.
        /// </summary>
        public string UserManagement()
        {
            return Run(UserManagementJob);
        }

        private string UserManagementJob()
        {
            Fresh();
            string path = WriteTerminal("10.1.1.9", 5005);
            Device device = SavedTerminal("10.1.1.9", 5005, 7);
            User eva = NewUser(5, "Eva");
            NewUser(9, "Ann");
            NewPassword(9, "555");
            UserManagementForm ums = _guider.UmsForm;
            ums.Show();
            Application.DoEvents();
            // User management loads in the background when shown; the job waits for that before
            // using it.
            Until(() => !Busy(ums));
            ToolStripMenuItem item = new ToolStripMenuItem();
            // This handler takes the Device object itself in the menu item's Tag, not the DN.
            item.Tag = device;
            Press(ums, "deviceButton_Click", item);
            string standBy = device.StandBy + "," + device.Status.Users;

            // The current user is set directly in the form's field instead of by clicking in its
            // grid.
            Field(ums.GetType(), "CurrentUser").SetValue(ums, eva);
            Click(ums, "getEnrollToolStripMenuItem_Click");
            // The backup numbers now stored for DIN 5; expected "0 1 10 11".
            string one = string.Join(" ", AttService.GetAllEnroll().Where(x => x.DIN == 5).Select(x => x.BackupNumber));
            Field(ums.GetType(), "CurrentUser").SetValue(ums, User.GetUserByDIN(9));
            Click(ums, "setEnrollToolStripMenuItem_Click");
            XElement up = TerminalFile(path).Descendants("User").FirstOrDefault(u => (string)u.Attribute("DIN") == "9");
            // Name and password of DIN 9 on the terminal after the upload, or "none" if it is
            // missing.
            string upload = up == null ? "none" : up.Attribute("UserName").Value + up.Element("Enroll").Attribute("Password").Value;
            User eve = User.GetUserByDIN(5);
            eve.UserName = "Eve";
            eve.Save();
            Field(ums.GetType(), "CurrentUser").SetValue(ums, eve);
            Click(ums, "setUsernameToolStripMenuItem_Click");
            string named = (string)TerminalFile(path).Descendants("User").First(u => (string)u.Attribute("DIN") == "5").Attribute("UserName");
            // Deletes the enrolments of the current user, DIN 5; the terminal is expected to keep
            // 6 and 9, and a confirmation question is recorded.
            Click(ums, "delEnrollToolStripMenuItem_Click");
            string deleted = string.Join(" ", TerminalFile(path).Descendants("User").Select(u => (string)u.Attribute("DIN"))) + "," + Messages();

            Click(ums, "getAllEnrollsToolStripMenuItem_Click");
            string all = string.Join(" ", AttService.GetAllUser().OrderBy(u => u.DIN).Select(u => u.DIN + u.UserName));
            // The form's Users field is set to every database user before the all-users upload and
            // the all-names upload.
            Field(ums.GetType(), "Users").SetValue(ums, AttService.GetAllUser());
            Click(ums, "setAllEnrollsToolStripMenuItem_Click");
            string allUp = string.Join(" ", TerminalFile(path).Descendants("User").Select(u => (string)u.Attribute("DIN")).OrderBy(d => d));
            // Names are upper-cased in the database so the name upload can be seen in the terminal
            // file.
            foreach (User u in AttService.GetAllUser()) { u.UserName = u.UserName.ToUpper(); u.Save(); }
            Field(ums.GetType(), "Users").SetValue(ums, AttService.GetAllUser());
            Click(ums, "setAllUsernameToolStripMenuItem_Click");
            string names = string.Join(" ", TerminalFile(path).Descendants("User").Select(u => (string)u.Attribute("UserName")).OrderBy(d => d));
            Click(ums, "getAttRecordToolStripMenuItem_Click");
            string punches = Punches() + "," + Messages();
            // The Device button shows Device management as a dialog: its Return and its close box
            // hand user management back.
            Click(ums, "deviceToolStripSplitButton_ButtonClick", f => f is DeviceForm && Call(f, "previousToolStripButton_Click", null, EventArgs.Empty) == null);
            string back = ums.Enabled + ",";
            // The same with the dialog's close box instead of Return.
            Click(ums, "deviceToolStripSplitButton_ButtonClick", f => f is DeviceForm && Call(f, "Close") == null);
            back += ums.Enabled;
            device.Delete();
            return standBy + ";" + one + ";" + upload + ";" + named + ";" + deleted + ";" + all + ";" + allUp + ";" + names + ";" + punches + ";" + back;
        }

        /// <summary>
        /// The terminal-user workbench: connect a terminal and list its users, upload a system
        /// user, download terminal users into the system, delete users on the terminal, and a
        /// user who leaves office.
        /// </summary>
        public string Workbench()
        {
            return Run(WorkbenchJob);
        }

        private string WorkbenchJob()
        {
            Fresh();
            string path = WriteTerminal("10.1.1.10", 5005);
            Device device = SavedTerminal("10.1.1.10", 5005, 7);
            NewUser(9, "Ann");
            NewPassword(9, "555");
            UserForms.DeviceUserOperationForm form = new UserForms.DeviceUserOperationForm();
            form.Show();
            Application.DoEvents();
            TreeView tree = Get<TreeView>(form, "deviceTreeView");
            // The tree node is found by the DN as its key and clicked with a left-button event, as
            // a user would select it.
            Call(form, "deviceTreeView_NodeMouseClick", tree, new TreeNodeMouseClickEventArgs(tree.Nodes[device.DN.ToString()], MouseButtons.Left, 1, 0, 0));
            Click(form, "refreshToolStripMenuItem_Click");
            // The connect worker may be created only after the refresh, so the job waits until it
            // exists and is idle.
            Until(() => !Busy(form) && Get<BackgroundWorker>(form, "ConnectDeviceBackgroundWorker") != null && !Get<BackgroundWorker>(form, "ConnectDeviceBackgroundWorker").IsBusy);
            Application.DoEvents();
            Controls.ShowDeviceUser operate = Get<Controls.ShowDeviceUser>(form, "showOperateUser");
            Controls.ShowDeviceUser onTerminal = Get<Controls.ShowDeviceUser>(form, "showDeviceUser");
            // The first department (the root) is selected on opening: its users are listed.
            Controls.ShowDeviceUser system = Get<Controls.ShowDeviceUser>(form, "showSystemSelectUser");
            // Expected: online, terminal users 5 and 6, and system user 9 in the root department.
            string listed = device.IsOnline + "," + string.Join(" ", onTerminal.Users.Select(u => u.DIN)) + "," + string.Join(" ", system.Users.Select(u => u.DIN));

            operate.Users = new List<User> { User.GetUserByDIN(9) };
            Click(form, "addDeviceUserButton_Click");
            // Terminal users after uploading DIN 9, plus the upload question.
            string up = string.Join(" ", TerminalFile(path).Descendants("User").Select(u => (string)u.Attribute("DIN"))) + "," + Messages();

            Click(form, "refreshToolStripMenuItem_Click");
            // 5 and 6 are both unknown to the database: 5 goes to the operate list through the
            // select button, then 6 through "all".
            foreach (ListViewItem row in Get<ListView>(onTerminal, "userListView").Items) row.Selected = row.Text == "5";
            Click(form, "selectDeviceUserButton_Click");
            // Operate list, then "/", then the terminal list; expected "9 5/6" after the select
            // button and "9 5 6/" after "all".
            string moved = string.Join(" ", operate.Users.Select(u => u.DIN)) + "/" + string.Join(" ", onTerminal.Users.Select(u => u.DIN));
            Click(form, "allDeviceUsertButton_Click");
            moved += "," + string.Join(" ", operate.Users.Select(u => u.DIN)) + "/" + string.Join(" ", onTerminal.Users.Select(u => u.DIN));
            Click(form, "addSysUserButton_Click");
            // Every database user and the enrolments of DIN 5 after the download; DIN 5 and 6 are
            // new to the database.
            string down = string.Join(" ", AttService.GetAllUser().OrderBy(u => u.DIN).Select(u => u.DIN + u.UserName)) + ","
                + string.Join(" ", AttService.GetAllEnroll().Where(x => x.DIN == 5).Select(x => x.BackupNumber));

            operate.Users = new List<User> { User.GetUserByDIN(6) };
            Click(form, "deleteDeviceUserButton_Click");
            // The terminal is expected to keep 5 and 9 after DIN 6 is deleted, with the question
            // recorded.
            string deleted = string.Join(" ", TerminalFile(path).Descendants("User").Select(u => (string)u.Attribute("DIN"))) + "," + Messages();

            // Leave office: Ann is locked out and, on OK, taken off the terminal.
            operate.Users = new List<User> { User.GetUserByDIN(9) };
            Click(form, "deleteSysUserButton_Click");
            // Expected: the user is locked out in the database, only DIN 5 is left on the
            // terminal, and the message is recorded.
            string left = AttService.GetAllUser().Single(u => u.DIN == 9).IsLockedOut + ","
                + string.Join(" ", TerminalFile(path).Descendants("User").Select(u => (string)u.Attribute("DIN"))) + "," + Messages();
            form.Dispose();
            device.Delete();
            return listed + ";" + up + ";" + moved + ";" + down + ";" + deleted + ";" + left;
        }

        private static void NewPassword(ulong din, string password)
        {
            Enroll pass = new Enroll();
            pass.IsNew = true;
            pass.DIN = din;
            // Backup number 10 is the number under which passwords are listed in the expected
            // texts, such as 10=1234.
            pass.BackupNumber = 10;
            pass.Password = password;
            pass.Save();
        }

        private static User NewUser(ulong din, string name)
        {
            User user = new User();
            user.IsNew = true;
            user.DIN = din;
            user.UserName = name;
            // Users go into the root department, Dept.Depts[0].
            user.DeptId = Dept.Depts[0].ID;
            user.Save();
            return user;
        }

        #endregion

        #region Rules

        /// <summary>
        /// New-punch flags and date spans in the counts and reads, the enrolment mask read as
        /// backup numbers, and the operator's terminal range.
        /// </summary>
        public string Rules()
        {
            return Run(RulesJob);
        }

        private string RulesJob()
        {
            Fresh();
            WriteTerminal("10.1.1.12", 5005);
            Device device = SavedTerminal("10.1.1.12", 5005, 7);
            // The saved terminal becomes the operated one; Device.Operate is the lower-level
            // device used directly below, opened and closed by hand.
            Device.SetOperateDevice(device);
            DorroFen.Device t = Device.Operate;
            // The full span the device accepts, next to a span of 1 December alone.
            List<DateTime> all = Att.Utils.GetDateTimeList(DorroFen.ZDC2911Utils.DeviceMinDateValue, DorroFen.ZDC2911Utils.DeviceMaxDateValue);
            List<DateTime> december1 = Att.Utils.GetDateTimeList(new DateTime(2026, 12, 1), new DateTime(2026, 12, 1, 23, 59, 59));
            t.OpenDevice();
            // Expected "2,3,1": two new punches, three in all, one on 1 December.
            string counts = t.GetNewlyGeneralLogCountO(all).NewlyAttendance + "," + t.GetGeneralLogCountO(all).AllAttendance + "," + t.GetGeneralLogCountO(december1).AllAttendance;
            int read = 0;
            // Records are read one by one until the get call returns false. Expected afterwards:
            // two read, no new punches left, still three in all.
            if (t.ReadGeneralLogData(all))
                while (t.GetGeneralLogDataO(new DorroFen.Record())) read++;
            counts += "," + read + "," + t.GetNewlyGeneralLogCountO(all).NewlyAttendance + "," + t.GetGeneralLogCountO(all).AllAttendance;

            List<DorroFen.Enroll> enrolls = t.GetAllEnrollO();
            // Raw enrolment rows as DIN:mask; the expected text is "5:3075 6:1024".
            string masks = string.Join(" ", enrolls.Select(x => x.DIN + ":" + x.BackupNumber));
            List<DorroFen.Enroll> eva = new List<DorroFen.Enroll> { enrolls[0] };
            t.GetEnrollO(ref eva);
            // Backup numbers under 10 are written as fp and the others with their Password value,
            // expected "0=fp 1=fp 10=1234 11=998877".
            masks += "," + string.Join(" ", eva.Select(x => x.BackupNumber + "=" + (x.BackupNumber < 10 ? "fp" : x.Password.ToString())));
            t.CloseDevice();

            // An operator other than the administrator works on the terminals of its range only.
            Device third = SavedTerminal("10.1.1.13", 5005, 0);
            // A new user, not the administrator, with a range of DN+1 to DN+5, so only the third
            // terminal, offset 1, is expected to be operable.
            Guider.Operator = new User();
            Guider.OperableDeviceRange = new int[] { device.DN + 1, device.DN + 5 };
            string range = string.Join(" ", Guider.GetOperableDevices().Select(d => d.DN - device.DN));
            // As the administrator both terminals, offsets 0 and 1, are expected.
            Guider.Operator = User.Administrator;
            range += "," + string.Join(" ", Guider.GetOperableDevices().Select(d => d.DN - device.DN));
            third.Delete();
            device.Delete();
            return counts + ";" + masks + ";" + range;
        }

        /// <summary>Picks a user in the advanced user selection.</summary>
        private static bool Pick(Form f, User user)
        {
            // Accepted only for the advanced user selection: the user is added to its selection
            // and Apply is pressed.
            if (!(f is UserForms.SelectUserAdvanceForm)) return false;
            ((UserForms.SelectUserAdvanceForm)f).SelectedUsers.Add(user);
            Call(f, "applyToolStripButton_Click", null, EventArgs.Empty);
            return true;
        }

        /// <summary>The bytes of a terminal table (selector 60-72), empty when never written.</summary>
        private static byte[] Table(string path, int selector)
        {
            // The first Table element with that Selector, decoded from base64; an absent table
            // gives an empty array, so its length is 0.
            XElement t = TerminalFile(path).Descendants("Table").FirstOrDefault(x => (int)x.Attribute("Selector") == selector);
            return t == null ? new byte[0] : Convert.FromBase64String(t.Value);
        }

        /// <summary>Answers the span dialog of "all punches" with a date span.</summary>
        private static bool Span(Form f, DateTime from, DateTime to)
        {
            // Returns false for any other dialog, so the answer waits for the span dialog.
            if (!(f is DeviceForms.DownloadSpanRecordsFrom)) return false;
            Get<RadioButton>(f, "spanRadioButton").Checked = true;
            Get<DateTimePicker>(f, "beginDateTimePicker").Value = from;
            Get<DateTimePicker>(f, "endDateTimePicker").Value = to;
            Call(f, "okButton_Click", null, EventArgs.Empty);
            return true;
        }

        /// <summary>Fills the connect dialog (TCP) and searches; false for other dialogs.</summary>
        private static bool Search(Form f, string ip, int password, string place = null)
        {
            // Works for both connect dialogs, only once idle. Index 1 of the communication list is
            // the TCP mode the summary names, the port is always 5005 and the place is chosen by
            // its index in Place.Places.
            if (!(f is DeviceForms.ConnectDeviceForm || f is DeviceForms.DeviceConnectForm) || !Idle(f)) return false;
            Get<ComboBox>(f, "communicateComboBox").SelectedIndex = 1;
            Get<TextBox>(f, "ipAddressTextBox").Text = ip;
            Get<NumericUpDown>(f, "ipPortNumericUpDown").Value = 5005;
            Get<NumericUpDown>(f, "passwordNumericUpDown").Value = password;
            if (place != null) Get<ComboBox>(f, "placeIdComboBox").SelectedIndex = Place.Places.FindIndex(x => x.Name == place);
            Call(f, "searchButton_Click", null, EventArgs.Empty);
            return true;
        }

        #endregion
    }

    /// <summary>
    /// Every test here uses the single TerminalScenario of the class fixture, so the jobs share one
    /// program copy and its static main window.
    /// </summary>
    public class TerminalJobsTests : IClassFixture<ProgramFixture<TerminalScenario>>
    {
        private readonly TerminalScenario _scenario;

        public TerminalJobsTests(ProgramFixture<TerminalScenario> fixture)
        {
            _scenario = fixture.Scenario;
        }

        [Fact]
        public void TerminalOperationsChangeTheTerminalAndTheDatabase()
        {
            // Operations groups: clock offset; punches in the span; all punches plus records
            // marked read; users and backups; upload; rights; empty punches; empty users; full
            // wipe; shutdown.
            Assert.Equal("0;5@1101 5@1201;5@1101 5@1201 6@1202,3;5Eva 6Tom,5:0 5:1 5:10 5:11 6:10;Ann,1024,555,Upload the users and their enrollments to device #1?;1 1 1,;0,Delete all attendance records on device #1?;0,Delete all users and their enrollments on device #1?;0,0,Delete all users, enrollments and attendance records on device #1?;true,False", _scenario.Operations());
        }

        [Fact]
        public void TerminalSettingsGoUpAndComeBack()
        {
            // Settings groups: texts and table lengths; messages; door; access; pass times; groups
            // and zones; bells, timers and lock groups; restart.
            Assert.Equal("Hall,Ready,Hall,8,10;840,;3,Open door;4321,32,;0Passes 1Day 31NoEntry,0.0.23.59.8.0.17.0,00000 10800 310000;320,224,2,2,;192,96,3,;,1", _scenario.Settings());
        }

        [Fact]
        public void TimeGroupsAndZonesAreAddedAndEditedLocally()
        {
            Assert.Equal("1Shift=1.31.31.31.31.31.31.31.31.31;1Week=0.1.31.31.31.31.31,;0", _scenario.GroupsAndZones());
        }

        [Fact]
        public void BatchConnectOfAPlaceConnectsAndChecksItsOfflineTerminals()
        {
            Assert.Equal("True False False,0 1", _scenario.BatchConnectPlace());
        }

        [Fact]
        public void UserAccessRightsReachTheTerminalAndTheDatabase()
        {
            Assert.Equal("3,true,31;3,True,31,20270630", _scenario.UserAccess());
        }

        [Fact]
        public void MainWindowDownloadsSyncsAndCollectsOnSchedule()
        {
            // MainWindow groups: quick connect; new punches; all punches; enrolments; sync; then
            // schedule, collection, clock, emptied records, timer off and download list count.
            Assert.Equal("1,True,2,Device connected successfully: 1;5@1201 6@1202;5@1101 5@1201 6@1202;5Eva 6Tom,;5 6 12,;stored,Operate Success,5@1201 6@1202,0,0,False,1", _scenario.MainWindow());
        }

        [Fact]
        public void UserManagementTerminalMenu()
        {
            // UserManagement groups: stand-by; one user's backups; upload; rename; delete; all
            // down; all up; names; punches; window re-enabled twice.
            Assert.Equal("True,2;0 1 10 11;Ann555;Eve;6 9,Eve: delete the enrollments?;5Eve 6Tom 9Ann;5 6 9;ANN EVE TOM;5@1201 6@1202,;True,True", _scenario.UserManagement());
        }

        [Fact]
        public void WorkbenchListsUploadsDownloadsAndDeletesTerminalUsersAndLocksOutLeavers()
        {
            Assert.Equal("True,5 6,9;5 6 9,Upload the users and their enrollments to device #1?;9 5/6,9 5 6/;5Eva 6Tom 9Ann,0 1 10 11;5 9,Selected users: delete the enrollments?;True,5,Delete Enroll", _scenario.Workbench());
        }

        [Fact]
        public void PunchFlagsSpansMasksAndTerminalRanges()
        {
            // Rules groups: counts before and after reading; masks and one user's backups;
            // operable terminals for a ranged operator and for the administrator.
            Assert.Equal("2,3,1,2,0,3;5:3075 6:1024,0=fp 1=fp 10=1234 11=998877;1,0 1", _scenario.Rules());
        }

        [Fact]
        public void TerminalsAreAddedConnectedEditedAndDeleted()
        {
            Assert.Equal("1,ZDC2911,True,2,2,1,Device connection failed: 1|Device connected successfully: 1;True,Number of users: 2;9,False,Device connection failed: 1;False,;Gate 2,0;2,True,Gate 2,Device connected successfully: 2;0,0", _scenario.AddConnectEditDelete());
        }
    }
}
