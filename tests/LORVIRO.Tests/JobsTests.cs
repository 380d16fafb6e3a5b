/*
 * Drives the program's user, rule, schedule, record, maintenance and main-window jobs end to end.
 * Each job opens the real forms, sets their private controls through the Reflect helpers and runs
 * their handlers, then reads the outcome back through AttService and the entity classes. Each
 * public method of JobsScenario passes a private job to Run, which empties the captured message
 * texts and hands the job to ProgramScenario.Run. A job returns one string of facts joined by
 * commas, semicolons and '|', and JobsTests compares it with a single expected text, so the order
 * in which a job appends its facts is part of that contract. Message boxes, file and folder
 * dialogs and the program's own modal forms are answered by a timer started in Answering, whose
 * ticks also record every message box text for Messages.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using LORVIRO.Entity;
using LORVIRO.Providers;
using Xunit;
using static LORVIRO.Tests.Reflect;

namespace LORVIRO.Tests
{
    /// <summary>
    /// The jobs on people, rules, records and the database, run in the program's domain through
    /// the forms' own handlers, as a click runs them. Message boxes and file dialogs that a job
    /// opens are answered by a timer (as a person would) and their texts kept.
    /// </summary>
    public class JobsScenario : ProgramScenario
    {
        /// <summary>
        /// Texts of the message boxes that AnswerTick answered, in the order they appeared.
        /// Messages joins them with '|' and empties the list, and Run clears it before each job, so
        /// texts left by an earlier job never reach the next result.
        /// </summary>
        private readonly List<string> _messages = new List<string>();
        /// <summary>
        /// Button given to every message box until the next Answering call sets another. It is OK
        /// by default, Yes for the batch editor's questions, and Cancel to decline the language
        /// restart and to close the box that follows the text export.
        /// </summary>
        private DialogResult _answer = DialogResult.OK;
        /// <summary>
        /// Path written into the next file or folder dialog that a tick finds; null when the job
        /// opens no such dialog.
        /// </summary>
        private string _fileAnswer;
        /// <summary>
        /// One-shot handler for the next modal form from the program's own assembly. AnswerTick
        /// clears it before calling it, so a handler that itself calls Answering, or takes longer
        /// than one tick, is not run a second time by a later tick.
        /// </summary>
        private Action<Form> _onForm;

        /// <summary>
        /// Without an administrator password the main window lets the administrator in.
        /// </summary>
        public JobsScenario()
        {
            // Marks the login as done, with the administrator as operator, before any job opens
            // the main window or a form that checks rights. TrayStatusAndManualJob sets
            // Guider.Operator back to the administrator after its own login.
            Guider.IsValid = true;
            Guider.Operator = User.Administrator;
        }

        /// <summary>
        /// Hides the base Run so that every public entry point starts with an empty message list.
        /// The job itself still runs through ProgramScenario.Run, which returns the job's string.
        /// </summary>
        private new string Run(Func<string> job)
        {
            _messages.Clear();
            return ProgramScenario.Run(job);
        }

        #region Helpers

        /// <summary>
        /// Shows the form and pumps the message queue once, so that its Load handler runs and its
        /// controls exist before the job reads or sets them.
        /// </summary>
        private static T Open<T>(T form) where T : Form
        {
            form.Show();
            Application.DoEvents();
            return form;
        }

        /// <summary>
        /// Runs a job with a timer answering what it opens: message boxes with the given button,
        /// file dialogs with the given file or folder.
        /// </summary>
        private void Answering(DialogResult answer, string file, Action job)
        {
            // Both fields are set before the timer starts because AnswerTick reads them on every
            // tick. A nested Answering inside an _onForm handler overwrites them, and they keep
            // those values for the rest of the outer call.
            _answer = answer;
            _fileAnswer = file;
            // A WinForms timer ticks on the UI thread even inside the modal loop of a shown
            // dialog, so it can answer a dialog that blocks the job's own call. A 200 ms interval
            // gives the dialog time to appear before it is answered.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 200;
            timer.Tick += new EventHandler(AnswerTick);
            timer.Start();
            try
            {
                job();
            }
            finally
            {
                // Stopping and disposing in finally keeps a failing job from leaving a live timer
                // behind, which would otherwise answer the dialogs of later jobs.
                timer.Stop();
                timer.Dispose();
            }
        }

        /// <summary>
        /// The common case: every message box is answered OK and no file dialog is expected.
        /// </summary>
        private void Answering(Action job)
        {
            Answering(DialogResult.OK, null, job);
        }

        private void AnswerTick(object sender, EventArgs e)
        {
            // ToArray copies OpenForms before the loop, because closing a dialog by setting its
            // DialogResult can change the collection while it is being walked.
            foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
            {
                // Message boxes are recognised by the runtime's internal form type name. Their
                // text is read from its private field before the chosen button closes the box.
                if (f.GetType().Name == "MessageBoxForm")
                {
                    _messages.Add(Get<string>(f, "msgbox_text"));
                    f.DialogResult = _answer;
                    continue;
                }
                // Only a modal form from the program's assembly counts as the job's own window.
                // File dialogs belong to the framework, so they never consume the handler.
                if (_onForm != null && f.Modal && f.GetType().Assembly == typeof(Guider).Assembly)
                {
                    Action<Form> handle = _onForm;
                    _onForm = null;
                    handle(f);
                    continue;
                }
                // The file or folder dialog is reached through the hosting form's private owner
                // field. A form without that field, or one whose owner is neither kind of dialog,
                // is left alone.
                FieldInfo owner = f.GetType().GetField("owner", All);
                object dialog = owner == null ? null : owner.GetValue(f);
                // A folder dialog takes the path and is closed here with OK. A file dialog is
                // handed to AnswerFileDialog with the same path.
                if (dialog is FolderBrowserDialog)
                {
                    ((FolderBrowserDialog)dialog).SelectedPath = _fileAnswer;
                    f.DialogResult = DialogResult.OK;
                }
                else if (dialog is FileDialog)
                {
                    AnswerFileDialog(dialog, _fileAnswer);
                }
            }
        }

        /// <summary>
        /// Example: two boxes reading 'Delete Alarm?' and 'Operate Success' give 'Delete
        /// Alarm?|Operate Success'. A job that raised no box gets the empty string, which several
        /// jobs test through its Length.
        /// </summary>
        private string Messages()
        {
            string text = string.Join("|", _messages);
            _messages.Clear();
            return text;
        }

        /// <summary>
        /// Creates the folder under this program copy's base directory when it is missing and
        /// returns its full path, so backups, exports, photos and temporary files all stay inside
        /// the copy.
        /// </summary>
        private static string Folder(string name)
        {
            string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, name);
            Directory.CreateDirectory(folder);
            return folder;
        }

        /// <summary>
        /// Writes a solid-colour 60 by 80 PNG and returns its path. Each call overwrites the same
        /// file with the same image, so every caller reads the same bytes.
        /// </summary>
        private static string PhotoFile()
        {
            string file = Path.Combine(Folder("Photos"), "face.png");
            using (Bitmap bitmap = new Bitmap(60, 80))
            {
                using (Graphics g = Graphics.FromImage(bitmap)) g.Clear(Color.SteelBlue);
                bitmap.Save(file, ImageFormat.Png);
            }
            return file;
        }

        /// <summary>
        /// Creates and saves a user in the first department with the default rule list. IsNew is
        /// set before Save, as for every new entity in these jobs, and each caller deletes its
        /// users before returning.
        /// </summary>
        private static User NewUser(ulong din, string pin, string name)
        {
            User user = new User();
            user.IsNew = true;
            user.DIN = din;
            user.PIN = pin;
            user.UserName = name;
            user.DeptId = Dept.Depts[0].ID;
            user.RuleId = AttRuleList.GetDefaultRuleList().ID;
            user.Save();
            return user;
        }

        #endregion

        #region Users and departments

        public string Departments()
        {
            return Run(DepartmentsJob);
        }

        private string DepartmentsJob()
        {
            // Plant is added under the node selected at start, with the terminal range 5 to 20.
            // The expected '01,5-20' shows that the parent ID and the range are stored, the range
            // as 'start-end' in Remark.
            LORVIRO.UserForms.DeptForm form = Open(new LORVIRO.UserForms.DeptForm());
            Click(form, "AddCmd_Click");
            Get<TextBox>(form, "deptNameTextBox").Text = "Plant";
            Get<NumericUpDown>(form, "deviceRangeStartNumericUpDown").Value = 5;
            Get<NumericUpDown>(form, "deviceRangeEndNumericUpDown").Value = 20;
            Answering(() => Click(form, "SaveCmd_Click"));
            Dept plant = AttService.GetAllDept().Single(d => d.Name == "Plant");
            string saved = plant.ParentId + "," + plant.Remark + "," + Messages();
            // The count is taken after Plant exists, so the refused empty-name save later must
            // leave the total unchanged.
            int count = AttService.GetAllDept().Count;

            // Plant, with a parent and then a child, still takes a new terminal range.
            TreeView tree = Get<TreeView>(form, "deptTreeView");
            // Selecting Plant before Add makes Line its child. Plant is selected again before
            // Edit, so the new range end of 30 lands on Plant and its Remark reads '5-30'.
            tree.SelectedNode = tree.Nodes.Find(plant.ID, true)[0];
            Click(form, "AddCmd_Click");
            Get<TextBox>(form, "deptNameTextBox").Text = "Line";
            Answering(() => Click(form, "SaveCmd_Click"));
            tree.SelectedNode = tree.Nodes.Find(plant.ID, true)[0];
            Click(form, "EditCmd_Click");
            Get<NumericUpDown>(form, "deviceRangeEndNumericUpDown").Value = 30;
            Answering(() => Click(form, "SaveCmd_Click"));
            saved += AttService.GetAllDept().Single(d => d.Name == "Plant").Remark;
            // Line is deleted once the timer answers the question with OK, and the question's text
            // 'Delete Alarm?' ends the first part of the result.
            tree.SelectedNode = tree.Nodes.Find(AttService.GetAllDept().Single(d => d.Name == "Line").ID, true)[0];
            Answering(() => Click(form, "DelCmd_Click"));
            saved += "," + Messages();

            // An empty name is refused.
            Click(form, "AddCmd_Click");
            // The name is a single space, and the expected 'Item Name Cannot Be Empty,True' shows
            // it is refused like an empty name, with no department added.
            Get<TextBox>(form, "deptNameTextBox").Text = " ";
            Answering(() => Click(form, "SaveCmd_Click"));
            string empty = Messages() + "," + (AttService.GetAllDept().Count == count);

            // A department with users is not deleted.
            User user = NewUser(300, "300", "Dora");
            // Moving the new user into Plant makes the department busy. Its delete is refused with
            // one message, and Plant is still counted once.
            user.DeptId = plant.ID;
            user.Save();
            tree.SelectedNode = tree.Nodes.Find(plant.ID, true)[0];
            Answering(() => Click(form, "DelCmd_Click"));
            string busy = Messages() + "," + AttService.GetAllDept().Count(d => d.Name == "Plant");
            // With the user gone, the same selection is deleted and Plant's count falls to 0, the
            // last part of the result.
            user.Delete();
            Answering(() => Click(form, "DelCmd_Click"));
            string gone = AttService.GetAllDept().Count(d => d.Name == "Plant").ToString();
            form.Dispose();
            return saved + ";" + empty + ";" + busy + ";" + gone;
        }

        public string AddUser()
        {
            return Run(AddUserJob);
        }

        private string AddUserJob()
        {
            // The form is put into Add state by hand, and its edit fields are cleared and enabled,
            // so the typed values form a new user rather than changes to the one shown.
            LORVIRO.UserForms.UserForm form = Open(new LORVIRO.UserForms.UserForm());
            form.cmdToolStrip.SetCommandState(LORVIRO.Controls.UserCmdToolStrip.CmdState.Add);
            form.InitEditItems();
            form.EnableEditItems(true);
            Get<NumericUpDown>(form, "dinNumericUpDown").Value = 41;
            Get<TextBox>(form, "usernameTextBox").Text = "Ann Lee";
            Get<TextBox>(form, "pinTextBox").Text = "P41";
            Get<TextBox>(form, "titleTextBox").Text = "Clerk";
            Get<TextBox>(form, "emailTextBox").Text = "ann@example.org";
            Get<TextBox>(form, "cardNoTextBox").Text = "123456";
            Get<TextBox>(form, "passwordTextBox").Text = "4321";
            // The picture button opens a file dialog, which the timer answers with the fresh PNG.
            // Both the photo step and the save raise no box, so this part of the result reads '/'.
            Answering(DialogResult.OK, PhotoFile(), () => Click(form, "pictureButton_Click"));
            string photo = Messages();
            Answering(() => Click(form, "SaveCmd_Click"));
            photo += "/" + Messages();
            // Enrolments are sorted by backup number: 10 holds the password, 11 the card number
            // and 13 the photo, which is checked only for a non-empty Fingerprint. The expected
            // text is '10=4321 11=123456 13=True'.
            User read = AttService.GetAllUser().Single(u => u.DIN == 41);
            List<Enroll> enrolls = AttService.GetAllEnroll().Where(e => e.DIN == 41).OrderBy(e => e.BackupNumber).ToList();
            string saved = string.Format("{0},{1},{2},{3},{4}", read.UserName, read.PIN, read.Title, read.Email,
                string.Join(" ", enrolls.Select(e => e.BackupNumber + "=" + (e.BackupNumber == 13 ? (e.Fingerprint.Length > 0).ToString() : e.Password))));

            // The same PIN again is refused, as is the same DIN.
            form.InitEditItems();
            form.EnableEditItems(true);
            // DIN 42 with the taken PIN P41 must be refused. Then DIN 41 with the free PIN P42
            // must be refused. Afterwards only the one user with DIN 41 exists, so the count is 1.
            Get<NumericUpDown>(form, "dinNumericUpDown").Value = 42;
            Get<TextBox>(form, "pinTextBox").Text = "P41";
            Answering(() => Click(form, "SaveCmd_Click"));
            string pin = Messages();
            form.InitEditItems();
            form.EnableEditItems(true);
            Get<NumericUpDown>(form, "dinNumericUpDown").Value = 41;
            Get<TextBox>(form, "pinTextBox").Text = "P42";
            Answering(() => Click(form, "SaveCmd_Click"));
            string din = Messages() + "," + AttService.GetAllUser().Count(u => u.DIN == 41 || u.DIN == 42);
            form.Dispose();
            // Deletes every enrolment in the database, not only those of DIN 41, so the next job
            // starts with none.
            User.GetUserByDIN(41).Delete();
            foreach (Enroll e in AttService.GetAllEnroll()) AttService.DelEnroll(e);
            return saved + ";" + photo + ";" + pin + ";" + din;
        }

        public string EditUser()
        {
            return Run(EditUserJob);
        }

        /// <summary>
        /// The user form on the first of two users: Next and Previous move between them; Edit and
        /// Save store a new name; a photo taken with the camera is stored as the photo enrolment
        /// on the next Save.
        /// </summary>
        private string EditUserJob()
        {
            NewUser(61, "P61", "Ann Lee");
            NewUser(62, "P62", "Bo Chen");
            // Ann's password has the Customer role.
            new Enroll { IsNew = true, DIN = 61, BackupNumber = 10, Password = "1234", Privilege = 16, Enable = true, Fingerprint = string.Empty }.Save();
            // CurrentUser is set before Open so that Load shows DIN 61. The role combo's index and
            // the stored privilege are read back together as '4,16'.
            LORVIRO.UserForms.UserForm form = new LORVIRO.UserForms.UserForm();
            form.CurrentUser = User.GetUserByDIN(61);
            Open(form);
            string role = Get<ComboBox>(form, "authorityComboBox").SelectedIndex.ToString();
            TextBox name = Get<TextBox>(form, "usernameTextBox");
            // Next and then Previous must show the second user's name and then the first user's
            // again.
            form.cmdToolStrip.NextCmd.PerformClick();
            string moved = name.Text;
            form.cmdToolStrip.PreviousCmd.PerformClick();
            moved += "," + name.Text;
            form.cmdToolStrip.EditCmd.PerformClick();
            // Typed only once Edit lets one type.
            if (name.Enabled) name.Text = "Ann Berg";
            // The saved names of both users follow, with any message texts appended; the expected
            // result has none.
            Answering(() => form.cmdToolStrip.SaveCmd.PerformClick());
            string edited = string.Join(" ", AttService.GetAllUser().Where(u => u.DIN == 61 || u.DIN == 62).Select(u => u.UserName)) + Messages();
            role += "," + AttService.GetAllEnroll().Single(e => e.DIN == 61 && e.BackupNumber == 10).Privilege;

            // The camera window: capture a frame once the camera delivers one, then OK.
            form.cmdToolStrip.EditCmd.PerformClick();
            // The camera window is found by AnswerTick as a modal form of the program. Capture is
            // clicked every 50 ms for up to 10 seconds until OK becomes enabled. The window is
            // closed by hand if OK did not set its result.
            _onForm = f =>
            {
                Button ok = Get<Button>(f, "okButton");
                for (DateTime end = DateTime.Now.AddSeconds(10); !ok.Enabled && DateTime.Now < end; System.Threading.Thread.Sleep(50))
                    Click(f, "captureButton_Click");
                Click(f, "okButton_Click");
                if (f.DialogResult != DialogResult.OK) f.Close();
            };
            Answering(() => Click(form, "captureImageButton_Click"));
            Answering(() => form.cmdToolStrip.SaveCmd.PerformClick());
            // The photo enrolment 13 may be missing, so SingleOrDefault and 'no photo' let the job
            // finish and show the failure in its result.
            Enroll photo = AttService.GetAllEnroll().SingleOrDefault(e => e.DIN == 61 && e.BackupNumber == 13);
            string taken = "no photo";
            if (photo != null)
            {
                // The stored photo text is turned back into bytes. Its last two bytes are read
                // with BitConverter as a 16-bit length of the image data at the start of the slot.
                // The expected text is 'Jpeg 640x480'.
                byte[] slot = Utils.GetByteOffPhoto_2(photo.Fingerprint);
                using (Image image = Image.FromStream(new MemoryStream(slot, 0, BitConverter.ToUInt16(slot, slot.Length - 2))))
                    taken = new ImageFormatConverter().ConvertToString(image.RawFormat) + " " + image.Width + "x" + image.Height;
            }
            taken += Messages();
            form.Dispose();
            User.GetUserByDIN(61).Delete();
            User.GetUserByDIN(62).Delete();
            foreach (Enroll e in AttService.GetAllEnroll()) AttService.DelEnroll(e);
            return moved + ";" + edited + ";" + taken + ";" + role;
        }


        public string UserViews()
        {
            return Run(UserViewsJob);
        }

        /// <summary>
        /// Eleven users: cards page by page, a day's punches on a card, the list view; resign,
        /// show resigned, restore, and delete once resigned.
        /// </summary>
        private string UserViewsJob()
        {
            // Eleven users, DIN 501 to 511, and one punch for 501 at 08:30 on the viewed day,
            // which 501's card must list as its one record.
            List<User> users = new List<User>();
            for (int i = 1; i <= 11; i++) users.Add(NewUser((ulong)(500 + i), "U" + (500 + i), "Staff " + i));
            DateTime day = new DateTime(2024, 6, 3);
            AttRecord punch = new AttRecord();
            punch.IsNew = true;
            punch.DIN = 501;
            punch.DN = 1;
            punch.Clock = day.AddHours(8.5);
            punch.AttTypeId = "H01";
            punch.Save();

            // With four cards per page the first page holds 4 cards, and two Next clicks reach the
            // third page, which holds the remaining 509 510 511. That gives '4,1,509 510 511'. The
            // setting is set back to 0 at the end.
            UserSettings.Instance.UserCardPerPage = 4;
            UserManagementForm ums = Open(new UserManagementForm());
            Get<DateTimePicker>(ums, "attDayPicker").Value = day;
            Application.DoEvents();
            FlowLayoutPanel panel = Get<FlowLayoutPanel>(ums, "umsMainFlowLayoutPanel");
            List<LORVIRO.Controls.UserCard> cards = panel.Controls.OfType<LORVIRO.Controls.UserCard>().ToList();
            string pages = cards.Count + "," + cards.Single(c => c.User.DIN == 501).AttRecords.Count;
            Click(ums, "nextCardButton_Click");
            Click(ums, "nextCardButton_Click");
            pages += "," + string.Join(" ", panel.Controls.OfType<LORVIRO.Controls.UserCard>().Select(c => c.User.DIN));

            // The list view must hold all eleven users. The card view is then restored, because
            // the menu items used next are tried from it.
            Get<ToolStripMenuItem>(ums, "userListViewToolStripMenuItem").PerformClick();
            Application.DoEvents();
            LORVIRO.Controls.UserListView list = Get<LORVIRO.Controls.UserListView>(ums, "userListView");
            string listed = list.UserView.Items.Count.ToString();
            Get<ToolStripMenuItem>(ums, "userCardViewToolStripMenuItem").PerformClick();
            Application.DoEvents();

            // Resign Staff 2 (asked first), list the resigned, restore, resign again and delete.
            User two = users[1];
            // CurrentUser is set through reflection because no card is clicked. Leaving asks
            // first, the timer answers OK, and 502 becomes IsLockedOut.
            Set(ums, "CurrentUser", two);
            Answering(() => Get<ToolStripMenuItem>(ums, "leaveOfficeToolStripMenuItem").PerformClick());
            string resigned = (Messages().Length > 0) + "," + AttService.GetAllUser().Single(u => u.DIN == 502).IsLockedOut;
            // The resigned view must list only 502. Leaving again from that view restores 502 with
            // no question: IsLockedOut is false and the resigned list is empty. That gives
            // 'True,True,502,False,False,0'.
            Get<ToolStripMenuItem>(ums, "staffDemissionToolStripMenuItem").PerformClick();
            Application.DoEvents();
            resigned += "," + string.Join(" ", Get<List<User>>(ums, "Users").Select(u => u.DIN));
            Set(ums, "CurrentUser", two);
            Answering(() => Get<ToolStripMenuItem>(ums, "leaveOfficeToolStripMenuItem").PerformClick());
            resigned += "," + (Messages().Length > 0) + "," + AttService.GetAllUser().Single(u => u.DIN == 502).IsLockedOut + "," + Get<List<User>>(ums, "Users").Count;
            Get<ToolStripMenuItem>(ums, "staffDemissionToolStripMenuItem").PerformClick();
            Application.DoEvents();

            // A user still at work is not deleted from the user form; a resigned one is.
            LORVIRO.UserForms.UserForm form = new LORVIRO.UserForms.UserForm();
            // Deleting 503 while still at work is refused with a message and keeps it stored. Once
            // 503 has resigned, the same Delete removes it from the database and from the view's
            // list, giving the trailing '1,0,0'.
            form.CurrentUser = User.GetUserByDIN(503);
            Open(form);
            Answering(() => Click(form, "DelCmd_Click"));
            string deleted = Messages() + "," + AttService.GetAllUser().Count(u => u.DIN == 503);
            Set(ums, "CurrentUser", User.GetUserByDIN(503));
            Answering(() => Get<ToolStripMenuItem>(ums, "leaveOfficeToolStripMenuItem").PerformClick());
            Answering(() => Click(form, "DelCmd_Click"));
            deleted += "," + AttService.GetAllUser().Count(u => u.DIN == 503) + "," + Get<List<User>>(ums, "Users").Count(u => u.DIN == 503);
            form.Dispose();
            ums.Dispose();
            UserSettings.Instance.UserCardPerPage = 0;
            // Each stored user is fetched again by UID and deleted, so no user of this job is left
            // for the next.
            foreach (User u in AttService.GetAllUser()) User.GetUser(u.UID).Delete();
            punch.Delete();
            return pages + ";" + listed + ";" + resigned + ";" + deleted;
        }

        public string FindUsers()
        {
            return Run(FindUsersJob);
        }

        /// <summary>
        /// Quick search by name, PIN, DIN and pinyin; who clocked or not on a day; the advanced
        /// selection; a batch department change; the list as text and the photos as terminal
        /// images.
        /// </summary>
        private string FindUsersJob()
        {
            // Four users and one punch for 602 on the search day. A name search for 'Bob' must
            // find 601 and 603, whose names both contain it.
            NewUser(601, "B1", "Bob Stone");
            NewUser(602, "C2", "Carla Diaz");
            NewUser(603, "B3", "Bobby Ray");
            NewUser(604, "Z4", "\u5f20\u4f1f");
            DateTime day = new DateTime(2024, 6, 4);
            AttRecord punch = new AttRecord();
            punch.IsNew = true;
            punch.DIN = 602;
            punch.DN = 1;
            punch.Clock = day.AddHours(9);
            punch.Save();

            UserManagementForm ums = Open(new UserManagementForm());
            ToolStripTextBox query = Get<ToolStripTextBox>(ums, "queryTextToolStripTextBox");
            // The chosen search field's handler is run only when the field is not already ticked.
            // The text is then typed and Enter is sent through the KeyPress handler, and the shown
            // users' DINs come back sorted.
            Func<string, string, string> search = (item, text) =>
            {
                ToolStripMenuItem by = Get<ToolStripMenuItem>(ums, item);
                if (!by.Checked) Call(ums, "userQueryToolStripMenuItem_Click", by, EventArgs.Empty);
                query.Text = text;
                Call(ums, "queryTextToolStripTextBox_KeyPress", query, new KeyPressEventArgs('\r'));
                return string.Join(" ", Get<List<User>>(ums, "Users").Select(u => u.DIN).OrderBy(d => d));
            };
            string found = search("userNameToolStripMenuItem", "Bob") + "," + search("userPinToolStripMenuItem", "C2") + ","
                + search("userDinToolStripMenuItem", "603");
            // With the language set to zh-CN, the query 'zw' must find 604 only. The language goes
            // back to en for the searches that follow.
            LORVIRO.Properties.Settings.Default.Language = "zh-CN";
            found += "," + search("userNameToolStripMenuItem", "zw");
            LORVIRO.Properties.Settings.Default.Language = "en";

            // The chosen day plus the current time of day is set. attComboBox index 0 lists who
            // clocked that day (602), and index 1 lists who did not (601 603 604).
            Get<DateTimePicker>(ums, "beginDateTimePicker").Value = day + DateTime.Now.TimeOfDay;
            Get<ComboBox>(ums, "attComboBox").SelectedIndex = 0;
            Click(ums, "searchButton_Click");
            string clocked = string.Join(" ", Get<List<User>>(ums, "Users").Select(u => u.DIN));
            Get<ComboBox>(ums, "attComboBox").SelectedIndex = 1;
            Click(ums, "searchButton_Click");
            clocked += "," + string.Join(" ", Get<List<User>>(ums, "Users").Select(u => u.DIN).OrderBy(d => d));

            // Advanced: all departments, all their users, apply.
            _onForm = f =>
            {
                // Runs on the advanced window that the menu item opens modally. It picks all
                // departments and all their users and applies them, so all four DINs are shown.
                Click(f, "allDeptButton_Click");
                Click(f, "allUserButton_Click");
                Click(f, "applyToolStripButton_Click");
            };
            Answering(() => Get<ToolStripMenuItem>(ums, "advanceToolStripMenuItem").PerformClick());
            string advanced = string.Join(" ", Get<List<User>>(ums, "Users").Select(u => u.DIN).OrderBy(d => d));

            // Batch edit: two users move to a new department.
            Dept dept = new Dept();
            // Night is made a child of the first department. The batch editor applies it to 601
            // and 603 after the timer answers Yes to its question.
            dept.IsNew = true;
            dept.Name = "Night";
            dept.ParentId = Dept.Depts[0].ID;
            dept.Save();
            LORVIRO.UserForms.MultiEditorForm editor = new LORVIRO.UserForms.MultiEditorForm();
            editor.EditUsers = new List<User> { User.GetUserByDIN(601), User.GetUserByDIN(603) };
            Open(editor);
            TreeView tree = Get<TreeView>(editor, "deptTreeView");
            tree.SelectedNode = tree.Nodes.Find(dept.ID, true)[0];
            Answering(DialogResult.Yes, null, () => Click(editor, "deptApplyButton_Click"));
            string batch = string.Join(" ", AttService.GetAllUser().Where(u => u.DeptId == dept.ID).Select(u => u.DIN).OrderBy(d => d)) + "," + Messages();
            // The first weekend in the database is applied to both users. Only users whose
            // non-empty WeekendId matches it are counted, expected 2. The following 'False' tells
            // that a message was shown.
            ComboBox weekends = Get<ComboBox>(editor, "weekendComboBox");
            weekends.SelectedValue = AttService.GetAllWeekend()[0].ID;
            Answering(DialogResult.Yes, null, () => Click(editor, "weekendApplyButton_Click"));
            batch += "," + AttService.GetAllUser().Count(u => u.WeekendId == (string)weekends.SelectedValue && u.WeekendId.Length > 0) + Messages().Length.Equals(0);
            editor.Dispose();

            // Export the shown users (the advanced selection) as text, and their photos.
            ImageBin photo = ImageBin.GetImage(User.GetUserByDIN(602).UID.ToString());
            // A photo stored for 602 gives the image export exactly one file to write. The text
            // export uses the users still shown from the advanced selection.
            photo.Data = File.ReadAllBytes(PhotoFile());
            photo.Length = photo.Data.Length;
            photo.Save();
            string text = Path.Combine(Folder("Export"), "staff.txt");
            // The save dialog gets the text path and the box that follows is answered Cancel. The
            // expected '4Export Successfully,5,16,1' is four shown users, five lines, sixteen
            // tab-separated fields in the first line, and one line holding 602's name, PIN and
            // DIN.
            Answering(DialogResult.Cancel, text, () => Get<ToolStripMenuItem>(ums, "exportTxtToolStripMenuItem").PerformClick());
            string[] lines = File.ReadAllLines(text);
            string exported = Get<List<User>>(ums, "Users").Count + Messages() + "," + lines.Length + "," + lines[0].Split('\t').Length + "," + lines.Count(l => l.Contains("Carla Diaz\tC2\t602"));
            // The image export writes into an Avatar folder under the chosen one, naming each file
            // by the DIN padded to 18 digits. The expected size of 21600 bytes and a count of one
            // file show that only 602's photo was written.
            Answering(DialogResult.OK, Folder("Export"), () => Get<ToolStripMenuItem>(ums, "exportImageToolStripMenuItem").PerformClick());
            string bin = Path.Combine(Path.Combine(Folder("Export"), "Avatar"), "000000000000000602.bin");
            exported += "," + (File.Exists(bin) ? new FileInfo(bin).Length : -1) + "," + Directory.GetFiles(Path.Combine(Folder("Export"), "Avatar")).Length;
            ums.Dispose();
            foreach (User u in AttService.GetAllUser()) User.GetUser(u.UID).Delete();
            punch.Delete();
            return found + ";" + clocked + ";" + advanced + ";" + batch + ";" + exported;
        }

        #endregion

        #region Rules

        public string Rules()
        {
            return Run(RulesJob);
        }

        /// <summary>
        /// The pages of the attendance-rule window: a rule list with a setting, a leave type item,
        /// a holiday, segments (a clash refused), a shift and a shift group.
        /// </summary>
        private string RulesJob()
        {
            LORVIRO.AttForms.AttRuleForm form = Open(new LORVIRO.AttForms.AttRuleForm());
            TabControl tabs = Get<TabControl>(form, "attRuleTabControl");

            // Each page of the rule window is a private child reached by its field name. The
            // Office list is saved with advance absence on at 45 and read back as its new ID and
            // 'True45', expected 'R002,True45'.
            object options = Get<object>(form, "attRuleOptions");
            Click(options, "AddCmd_Click");
            Get<ComboBox>(options, "ruleListComboBox").Text = "Office";
            object settings = Get<object>(options, "attRuleSettings");
            Get<CheckBox>(settings, "AdvanceAbsenceCheckBox").Checked = true;
            Get<NumericUpDown>(settings, "AdvanceAbsenceValue").Value = 45;
            Answering(() => Click(options, "SaveCmd_Click"));
            AttRuleList office = AttService.GetAllAttRuleList().Single(r => r.Name == "Office");
            string rules = office.ID + "," + office.AdvanceAbsence.IsValid + office.AdvanceAbsence.Value + Messages();
            // A list a user follows is not deleted; once nobody does, it is.
            User user = NewUser(450, "450", "Rita");
            // While a user follows Office, its delete is refused with one box read back as
            // 'Attendance Rule In Used,Cannot Delete', and Office is still counted once.
            user.RuleId = office.ID;
            user.Save();
            // The first delete is the refused one. The second, once the user is gone, removes
            // Office (count 0) after the 'Delete Alarm?' question.
            Answering(() => Click(options, "DelCmd_Click"));
            rules += "," + Messages() + "," + AttService.GetAllAttRuleList().Count(r => r.Name == "Office");
            user.Delete();
            Answering(() => Click(options, "DelCmd_Click"));
            rules += "," + AttService.GetAllAttRuleList().Count(r => r.Name == "Office") + "," + Messages();

            // Tab 1 is the leave-type page, and DoEvents lets the tab switch load it. The third
            // top node is selected so that the new item falls under its type. The expected
            // 'D11,DJ' is the new ID, then TypeId D and symbol J.
            tabs.SelectedIndex = 1;
            Application.DoEvents();
            object types = Get<object>(form, "attTypeItemOptions");
            TreeView typeTree = Get<TreeView>(types, "attItemTreeView");
            typeTree.SelectedNode = typeTree.Nodes[2];
            Click(types, "AddCmd_Click");
            Get<TextBox>(types, "nameTextBox").Text = "Jury duty";
            Get<TextBox>(types, "symbolTextBox").Text = "J";
            Answering(() => Click(types, "SaveCmd_Click"));
            AttTypeItem jury = AttService.GetAllAttTypeItem().Single(t => t.Name == "Jury duty");
            string items = jury.ID + "," + jury.TypeId + jury.Symbol + Messages() + new AttResultRecord().Values.Contains(jury.ID);
            // Deleting the unused item takes its result column away too.
            AttTypeItem.GetAttTypeItem(jury.ID).Delete();
            // A new item adds its ID to AttResultRecord's Values. Deleting the unused item removes
            // the ID again, so the second check is False.
            items += "," + new AttResultRecord().Values.Contains(jury.ID);

            // The holiday spans 16 to 18 September and is read back as '0916-0918' with no
            // message.
            tabs.SelectedIndex = 2;
            Application.DoEvents();
            object holidays = Get<object>(form, "attHoliday");
            Click(holidays, "AddCmd_Click");
            Get<ComboBox>(holidays, "holidaysComboBox").Text = "Harvest";
            Get<DateTimePicker>(holidays, "beginDateTimePicker").Value = new DateTime(2024, 9, 16);
            Get<DateTimePicker>(holidays, "endDateTimePicker").Value = new DateTime(2024, 9, 18);
            Answering(() => Click(holidays, "SaveCmd_Click"));
            Holiday harvest = AttService.GetAllHoliday().Single(h => h.Name == "Harvest");
            string holiday = harvest.BeginDate.ToString("MMdd") + "-" + harvest.EndDate.ToString("MMdd") + Messages();

            tabs.SelectedIndex = 3;
            Application.DoEvents();
            object segments = Get<object>(form, "attSegmentSetting");
            // Adds one segment and returns its messages. Morning 8-12 and Afternoon 13-17 save
            // silently. Morning again at 9-11 is refused as a used name, and Late from 21 to 19 as
            // a time conflict. Only the first two remain: 'Morning=E0010812' is ID E001 followed
            // by the hours 08 and 12.
            Func<string, int, int, string> segment = (name, start, off) =>
            {
                Click(segments, "AddCmd_Click");
                Get<ComboBox>(segments, "segmentsComboBox").Text = name;
                // Times are built on Att.Date.MinDateValue, so only the hours set here take part
                // in the clash check and in the read-back.
                Get<DateTimePicker>(segments, "startWorkTime").Value = Att.Date.MinDateValue.AddHours(start);
                Get<DateTimePicker>(segments, "offWorkTime").Value = Att.Date.MinDateValue.AddHours(off);
                Answering(() => Click(segments, "SaveCmd_Click"));
                return Messages();
            };
            string segs = segment("Morning", 8, 12) + segment("Afternoon", 13, 17) + "," + segment("Morning", 9, 11) + "," + segment("Late", 21, 19) + ","
                + string.Join(" ", AttService.GetAllSegment().Select(x => x.Name + "=" + x.ID + x.StartWorkTime.ToString("HH") + x.OffWorkTime.ToString("HH")));

            // The shift Day takes the first two listed segments, read back in order as 'Morning
            // Afternoon' with ID S001.
            tabs.SelectedIndex = 4;
            Application.DoEvents();
            object shifts = Get<object>(form, "attShiftSetting");
            Click(shifts, "AddCmd_Click");
            Get<ComboBox>(shifts, "shiftsComboBox").Text = "Day";
            CheckedListBox segmentList = Get<CheckedListBox>(shifts, "segmentsCheckedListBox");
            segmentList.SetItemChecked(0, true);
            segmentList.SetItemChecked(1, true);
            Answering(() => Click(shifts, "SaveCmd_Click"));
            Shift day = AttService.GetAllShift().Single(x => x.Name == "Day");
            string shift = day.ID + "," + string.Join(" ", day.Segments.Select(x => x.Name)) + Messages();

            // The shift group Rota takes the first listed shift, Day, and is stored as G001.
            tabs.SelectedIndex = 5;
            Application.DoEvents();
            object groups = Get<object>(form, "attShiftGroupSetting");
            Click(groups, "AddCmd_Click");
            Get<ComboBox>(groups, "shiftGroupsComboBox").Text = "Rota";
            Get<CheckedListBox>(groups, "shiftsCheckedListBox").SetItemChecked(0, true);
            Answering(() => Click(groups, "SaveCmd_Click"));
            ShiftGroup rota = AttService.GetAllShiftGroup().Single(x => x.Name == "Rota");
            string group = rota.ID + "," + string.Join(" ", rota.Shifts.Select(x => x.Name)) + Messages();
            form.Dispose();
            return rules + ";" + items + ";" + holiday + ";" + segs + ";" + shift + ";" + group;
        }


        public string Schedule()
        {
            return Run(ScheduleJob);
        }

        /// <summary>
        /// The schedule editors: a rotation pattern (ShiftSetting), the shift picker (ShiftList)
        /// and the monthly calendar (AttShiftRecordForm), opened from the scheduling view for its
        /// chosen users, whose shift for a day the view's Query then shows.
        /// </summary>
        private string ScheduleJob()
        {
            // Early, from 6 to 14, is the shift every editor below picks. Row 0 of each shift list
            // is 'No shift', so Early's row is its place in Segment.Segments plus one.
            Segment early = new Segment();
            early.IsNew = true;
            early.Name = "Early";
            early.TypeId = "B01";
            early.StartWorkTime = Att.Date.MinDateValue.AddHours(6);
            early.OffWorkTime = Att.Date.MinDateValue.AddHours(14);
            early.Save();
            int index = Segment.Segments.IndexOf(early) + 1;

            LORVIRO.AttForms.ShiftSetting setting = Open(new LORVIRO.AttForms.ShiftSetting());
            CheckedListBox choices = Get<CheckedListBox>(setting, "shiftCheckedListBox");
            // Early is ticked and selected, and the second cell of the week grid's first row is
            // made current before Apply. The expected '1=##' means day 1 with ShiftId and
            // ShiftName both equal to Early's ID, which the final Replace turns into '#'. The
            // dialog result is OK.
            choices.SetItemChecked(index, true);
            choices.SelectedIndex = index;
            DataGridView week = Get<DataGridView>(setting, "scheduingModeDataGridView");
            week.CurrentCell = week.Rows[0].Cells[1];
            Click(setting, "applyButton_Click");
            string pattern = string.Join(" ", setting.SchedulingModes.Select(m => m.Day + "=" + m.ShiftId + m.ShiftName)) + "," + setting.DialogResult;

            // In the shift picker, Early and then 'No shift' are ticked before the click. The
            // click leaves one tick, on 'No shift', and hides the picker, giving '1,No
            // shift,False'.
            LORVIRO.AttForms.ShiftList list = Open(new LORVIRO.AttForms.ShiftList());
            CheckedListBox shifts = Get<CheckedListBox>(list, "shiftCheckedListBox");
            shifts.SetItemChecked(index, true);
            shifts.SetItemChecked(0, true);
            Click(list, "shiftCheckedListBox_Click");
            string picked = shifts.CheckedItems.Count + "," + shifts.CheckedItems[0] + "," + list.Visible;
            list.Dispose();

            User user = NewUser(700, "700", "Sam");
            User other = NewUser(701, "701", "Max");
            // The Guider supplies both the statements view and the schedule window. With no user
            // chosen, the scheduling button only warns, and the schedule window stays hidden.
            Guider guider = new Guider();
            LORVIRO.ReportForms.AttStatementsForm view = Open(guider.AttStatement);
            Answering(() => Click(view, "schedulingDayButton_Click"));
            string nobody = Messages() + "," + guider.AttScheduleForm.Visible;
            // Once the two users are added to the selector, the same button opens the monthly
            // calendar for them.
            Get<LORVIRO.Controls.UserSelector>(view, "userSelector").AddUsers(new List<User> { user, other });
            Click(view, "schedulingDayButton_Click");
            LORVIRO.AttForms.AttShiftRecordForm calendar = guider.AttScheduleForm;
            CheckedListBox calendarChoices = Get<CheckedListBox>(calendar, "shiftCheckedListBox");
            calendarChoices.SelectedIndex = index;
            // A month forward and back lays the calendar out anew before the day is picked.
            DateTimePicker monthPicker = Get<DateTimePicker>(calendar, "shiftRecordDateTimePicker");
            monthPicker.Value = monthPicker.Value.AddMonths(1);
            monthPicker.Value = monthPicker.Value.AddMonths(-1);
            // Calendar cells hold short-date strings. The third day of the current month is found
            // by its text and made current, and the view's grid is later read in the column named
            // by that day as yyyyMMdd.
            DataGridView month = Get<DataGridView>(calendar, "shiftRecordDataGridView");
            DateTime first = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
            DataGridViewCell cell = month.Rows.Cast<DataGridViewRow>().SelectMany(r => r.Cells.Cast<DataGridViewCell>())
                .First(c => (string)c.Value == first.AddDays(2).ToShortDateString());
            month.CurrentCell = cell;
            string shown = (string)cell.Value;
            // Saving runs on a background worker. The loop pumps messages until the worker ends,
            // while the timer answers any box it raises.
            Answering(() =>
            {
                Click(calendar, "SaveCmd_Click");
                System.ComponentModel.BackgroundWorker worker = Get<System.ComponentModel.BackgroundWorker>(calendar, "saveScheduleBackgroundWorker");
                while (worker.IsBusy) Application.DoEvents();
            });
            // Query fills the scheduling grid. For each row, cell 2 is the user's name and the
            // chosen day's column must show Early for both users.
            Click(view, "schedulingQueryButton_Click");
            string saved = shown + "," + string.Join(" ", Get<DataGridView>(view, "schedulingDataGridView").Rows.Cast<DataGridViewRow>()
                .Select(r => r.Cells[2].Value + "=" + r.Cells[first.AddDays(2).ToString("yyyyMMdd")].Value)) + Messages();
            calendar.Dispose();
            view.Dispose();
            guider.Dispose();
            setting.Dispose();
            user.Delete();
            other.Delete();
            early.Delete();
            // Replacing Early's ID with '#' keeps the expected text the same whatever ID the
            // database gave the segment.
            return (pattern + ";" + picked + ";" + nobody + ";" + saved).Replace(early.ID, "#");
        }

        #endregion

        #region Records

        /// <summary>
        /// Pumps messages until the named background worker ends, then once more, so that its
        /// completion handler, raised through the message loop, has updated the form and shown its
        /// boxes before the job reads them.
        /// </summary>
        private static void Finish(object form, string worker)
        {
            System.ComponentModel.BackgroundWorker w = Get<System.ComponentModel.BackgroundWorker>(form, worker);
            while (w.IsBusy) Application.DoEvents();
            Application.DoEvents();
        }

        public string Records()
        {
            return Run(RecordsJob);
        }

        /// <summary>
        /// A missed punch added (and the same one refused again), a leave registered, then the
        /// punch and the leave corrected in their edit windows.
        /// </summary>
        private string RecordsJob()
        {
            User user = NewUser(800, "800", "Lee");
            List<User> users = new List<User> { user };
            DateTime day = new DateTime(2024, 7, 1);

            // A missed punch is added at 08:05 on 1 July for the given users. It is read back as
            // '08:05/8/H01', that is, Action 8 and type H01, with no message.
            LORVIRO.AttForms.Attendance add = new LORVIRO.AttForms.Attendance();
            add.Users = users;
            Open(add);
            add.cmdToolStrip.AddCmd.PerformClick();
            Get<RadioButton>(add, "timeRadioButton").Checked = true;
            Get<DateTimePicker>(add, "attDatePicker").Value = day;
            Get<DateTimePicker>(add, "attTimePicker").Value = day.AddHours(8).AddMinutes(5);
            Answering(() => { add.cmdToolStrip.SaveCmd.PerformClick(); Finish(add, "attendanceBackgroundWorker"); });
            List<AttRecord> punches = AttService.GetAttRecords(users, day, day.AddDays(1));
            string added = string.Join(" ", punches.Select(p => p.Clock.ToString("HH:mm") + "/" + p.Action + "/" + p.AttTypeId)) + Messages();
            // Saving the same punch again is refused with 'Repeat Data', and the day still holds
            // one punch.
            Answering(() => { add.cmdToolStrip.SaveCmd.PerformClick(); Finish(add, "attendanceBackgroundWorker"); });
            added += "," + Messages() + "," + AttService.GetAttRecords(users, day, day.AddDays(1)).Count;
            add.Dispose();

            // Leave of the type at index 1 is registered for 2 July from 09:00 to 12:00. The
            // stored type must equal the combo's SelectedValue, expected B02.
            LORVIRO.AttForms.AttSpecialattendance leave = new LORVIRO.AttForms.AttSpecialattendance();
            leave.Users = users;
            Open(leave);
            Click(leave, "AddCmd_Click");
            Get<RadioButton>(leave, "timeRadioButton").Checked = true;
            ComboBox type = Get<ComboBox>(leave, "attTypeComboBox");
            type.SelectedIndex = 1;
            Get<DateTimePicker>(leave, "attBegindateTimePicker").Value = day.AddDays(1);
            Get<DateTimePicker>(leave, "attEnddateTimePicker").Value = day.AddDays(1);
            Get<DateTimePicker>(leave, "attBeginTimePicker").Value = day.AddHours(9);
            Get<DateTimePicker>(leave, "attEndTimePicker").Value = day.AddHours(12);
            Answering(() => { Click(leave, "SaveCmd_Click"); Finish(leave, "leaveBackgroundWorker"); });
            List<AttLeaveRecord> leaves = AttService.GetAttLeaveRecords(users, day, day.AddDays(3));
            string registered = string.Join(" ", leaves.Select(l => l.FromDate.ToString("dd HH:mm") + "-" + l.ToDate.ToString("dd HH:mm") + "/" + l.AttTypeId))
                + "," + (leaves.Count > 0 && leaves[0].AttTypeId == (string)type.SelectedValue) + Messages();
            // An end before the start is refused.
            Get<DateTimePicker>(leave, "attEndTimePicker").Value = day.AddHours(8);
            // The refusal 'Date Alarm' leaves one leave record in the three-day window.
            Answering(() => Click(leave, "SaveCmd_Click"));
            registered += "," + Messages() + "," + AttService.GetAttLeaveRecords(users, day, day.AddDays(3)).Count;
            // Day by day (not consecutive) until 00:00: each day's leave ends at the next midnight.
            Get<CheckBox>(leave, "uninterruptedCheckBox").Checked = false;
            // With an end time of 00:00, 11 to 12 July becomes two records: 11 09:00 to 12 00:00
            // and 12 09:00 to 13 00:00. They are deleted at once, so the edit below still works on
            // the first leave.
            Get<DateTimePicker>(leave, "attBegindateTimePicker").Value = day.AddDays(10);
            Get<DateTimePicker>(leave, "attEnddateTimePicker").Value = day.AddDays(11);
            Get<DateTimePicker>(leave, "attBeginTimePicker").Value = day.AddHours(9);
            Get<DateTimePicker>(leave, "attEndTimePicker").Value = day;
            Answering(() => { Click(leave, "SaveCmd_Click"); Finish(leave, "leaveBackgroundWorker"); });
            List<AttLeaveRecord> nights = AttService.GetAttLeaveRecords(users, day.AddDays(10), day.AddDays(13));
            string midnight = string.Join(" ", nights.Select(l => l.FromDate.ToString("dd HH:mm") + "-" + l.ToDate.ToString("dd HH:mm"))) + Messages();
            foreach (AttLeaveRecord l in nights) AttService.DelAttLeaveRecord(l);
            leave.Dispose();

            // The punch edit moves 08:05 to 08:15 and adds a remark. DN reads back as 0, giving
            // '08:15/0/bus late'.
            LORVIRO.AttForms.AttRecordEditForm editPunch = Open(new LORVIRO.AttForms.AttRecordEditForm(punches[0]));
            Get<DateTimePicker>(editPunch, "attTimePicker").Value = day.AddHours(8).AddMinutes(15);
            Get<TextBox>(editPunch, "remarkTextBox").Text = "bus late";
            Answering(() => Get<Button>(editPunch, "updateButton").PerformClick());
            punches = AttService.GetAttRecords(users, day, day.AddDays(1));
            string corrected = string.Join(" ", punches.Select(p => p.Clock.ToString("HH:mm") + "/" + p.DN + "/" + p.Remark)) + Messages();
            editPunch.Dispose();

            // The leave edit moves the end to 13:00 on the same day, read back as '02 09:00-02
            // 13:00'.
            LORVIRO.AttForms.AttLeaveEditForm editLeave = Open(new LORVIRO.AttForms.AttLeaveEditForm(leaves[0]));
            Get<DateTimePicker>(editLeave, "attToTimePicker").Value = day.AddHours(13);
            Answering(() => Get<Button>(editLeave, "editUpdateButton").PerformClick());
            leaves = AttService.GetAttLeaveRecords(users, day, day.AddDays(3));
            corrected += "," + string.Join(" ", leaves.Select(l => l.FromDate.ToString("dd HH:mm") + "-" + l.ToDate.ToString("dd HH:mm"))) + Messages();
            editLeave.Dispose();

            foreach (AttRecord p in punches) AttService.DelAttRecord(p);
            foreach (AttLeaveRecord l in leaves) AttService.DelAttLeaveRecord(l);
            user.Delete();
            return added + ";" + registered + ";" + corrected + ";" + midnight;
        }

        #endregion

        #region Maintenance

        public string Permissions()
        {
            return Run(PermissionsJob);
        }

        /// <summary>
        /// The administrator password, then an operator role with one right, given to a user of a
        /// department with a terminal range: the login and the main window honour it.
        /// </summary>
        private string PermissionsJob()
        {
            // A wrong original password is refused. With the original left empty, 'adm1' is
            // stored, and a login with an empty name accepts 'adm1' and rejects 'x', giving
            // 'TrueFalse'.
            LORVIRO.SysForms.MaintenanceForm maintenance = Open(new LORVIRO.SysForms.MaintenanceForm());
            object admin = Get<object>(maintenance, "adminInfo");
            Get<TextBox>(admin, "orgPasswordTextBox").Text = "wrong";
            Answering(() => Click(admin, "applyButton_Click"));
            string password = Messages();
            Get<TextBox>(admin, "orgPasswordTextBox").Text = string.Empty;
            Get<TextBox>(admin, "passwordTextBox").Text = "adm1";
            Get<TextBox>(admin, "confirmPasswordTextBox").Text = "adm1";
            Answering(() => Click(admin, "applyButton_Click"));
            password += "," + Messages() + "," + AttService.LoadSettings()["adminstratorpassword"] + "," + LORVIRO.Login.CheckLogin(string.Empty, "adm1")
                + LORVIRO.Login.CheckLogin(string.Empty, "x");

            // Floor carries the terminal range 10-20 in Remark, which the clerk's login later
            // reports as OperableDeviceStartDN to OperableDeviceEndDN.
            Dept floor = new Dept();
            floor.IsNew = true;
            floor.Name = "Floor";
            floor.ParentId = Dept.Depts[0].ID;
            floor.Remark = "10-20";
            floor.Save();
            User clerk = NewUser(900, "OP1", "Olga");
            clerk.DeptId = floor.ID;
            clerk.Save();

            LORVIRO.SysForms.OperateRightSettings rights = null;
            // The rights window opens modally from the link. This handler adds the role Desk with
            // only the user-management right. It then gives the clerk the password pw1, the Desk
            // role and the Floor department, and closes the window.
            _onForm = f =>
            {
                rights = (LORVIRO.SysForms.OperateRightSettings)f;
                Click(f, "AddCmd_Click");
                Get<TextBox>(f, "roleNameTextBox").Text = "Desk";
                Get<CheckedListBox>(f, "resourcesCheckedListBox").SetItemChecked(Resource.Resources.IndexOf(Resource.UmUserManage), true);
                // This Answering is nested inside a tick of the outer timer. It starts its own
                // timer so that the save's box is answered while the handler is still running.
                Answering(() => Click(f, "SaveCmd_Click"));
                Get<LORVIRO.Controls.UserSelector>(f, "userSelector").AddUsers(new List<User> { clerk });
                Get<TextBox>(f, "passwordTextBox").Text = "pw1";
                Get<TextBox>(f, "confirmPasswordTextBox").Text = "pw1";
                Get<CheckedListBox>(f, "rolesListBox").SetItemChecked(Role.Roles.FindIndex(r => r.RoleName == "Desk"), true);
                Get<TreeView>(f, "deptTreeView").Nodes.Find(floor.ID, true)[0].Checked = true;
                Answering(() => Click(f, "applyButton_Click"));
                f.Close();
            };
            Answering(() => Click(admin, "userOperateRightSettingsLinkLabel_Click"));
            // Desk has exactly one resource row, and the clerk's stored password reads back as
            // pw1.
            Role desk = AttService.GetAllRoles().Single(r => r.RoleName == "Desk");
            string role = AttService.GetAllRoleResources().Count(r => r.RoleId == desk.RoleId) + "," + Messages() + ","
                + AttService.GetAllUser().Single(u => u.DIN == 900).Password;

            // Login by PIN rejects 'bad' and accepts 'pw1'. That makes the clerk Guider.Operator,
            // with user management but not system maintenance, and with the range 10-20.
            string login = LORVIRO.Login.CheckLogin("OP1", "bad") + "," + LORVIRO.Login.CheckLogin("OP1", "pw1") + "," + (Guider.Operator.UID == clerk.UID) + ","
                + Guider.OperableResources.Contains(Resource.UmUserManage) + Guider.OperableResources.Contains(Resource.SmSystemMaintenance) + ","
                + Guider.OperableDeviceStartDN + "-" + Guider.OperableDeviceEndDN;
            // As the clerk, the maintenance window is refused with 'Insufficient permissions' and
            // stays hidden, while the user window opens with no message.
            Guider guider = new Guider();
            Answering(() => guider.ShowMaintenanceForm());
            login += "," + Messages() + "," + guider.MaintenanceForm.Visible;
            Answering(() => guider.ShowUmsForm());
            login += "," + Messages() + "," + guider.UmsForm.Visible;
            guider.UmsForm.Hide();

            // Back to the administrator without a password.
            LORVIRO.Login.CheckLogin(string.Empty, "adm1");
            // Clearing and saving the stored password lets the later jobs of this fixture run with
            // no administrator password.
            SysSettings.Instance.AdminstratorPassword = string.Empty;
            SysSettings.Instance.Save();
            maintenance.Dispose();
            clerk.Delete();
            return password + ";" + role + ";" + login;
        }

        public string Settings()
        {
            return Run(SettingsJob);
        }

        /// <summary>
        /// General options and company information saved from the maintenance window.
        /// </summary>
        private string SettingsJob()
        {
            LORVIRO.SysForms.MaintenanceForm maintenance = Open(new LORVIRO.SysForms.MaintenanceForm());
            object normal = Get<object>(maintenance, "normalSettings");
            // No Apply is clicked before LoadSettings, so the job expects each control on the
            // general page to store its value as soon as it changes.
            Get<CheckBox>(normal, "hexCardNoCheckBox").Checked = true;
            Get<NumericUpDown>(normal, "allowDeleteMonthNumericUpDown").Value = 6;
            Get<RadioButton>(normal, "userListViewRadioButton").Checked = true;
            Get<CheckBox>(normal, "autoUserCardPerPageCheckBox").Checked = false;
            Get<NumericUpDown>(normal, "userCardPerPageNumericUpDown").Value = 12;
            Dictionary<string, string> stored = new Dictionary<string, string>();
            // The expected 'True,669600,True12,6' is hexcardno, deletedatebefore as stored, the
            // list view with 12 cards per page, and 6 protected months.
            System.Collections.Specialized.StringDictionary settings = AttService.LoadSettings();
            string options = settings["hexcardno"] + "," + settings["deletedatebefore"] + "," + UserSettings.Instance.UserListView + UserSettings.Instance.UserCardPerPage
                + "," + LORVIRO.Controls.DbDelRecords.ProtectedMonths;
            // Opened again, the window shows what is stored.
            maintenance.Dispose();
            // A fresh window must show the stored values again, 'TrueTrue6'.
            maintenance = Open(new LORVIRO.SysForms.MaintenanceForm());
            normal = Get<object>(maintenance, "normalSettings");
            options += "," + Get<CheckBox>(normal, "hexCardNoCheckBox").Checked + Get<RadioButton>(normal, "userListViewRadioButton").Checked
                + Get<NumericUpDown>(normal, "allowDeleteMonthNumericUpDown").Value;

            // The company page is reached by selecting its tree node, and its Apply stores the
            // company name with a success message.
            TreeView tree = Get<TreeView>(maintenance, "ruleOptionsTreeView");
            tree.SelectedNode = tree.Nodes["CompanyInfo"];
            object company = Get<object>(maintenance, "sysMaintenance");
            Get<TextBox>(company, "companyNameTextBox").Text = "Acme Works";
            Answering(() => Click(company, "applyButton_Click"));
            string info = AttService.LoadSettings()["companyname"] + "," + Messages();

            // The general page goes back to the card view with automatic cards per page, no hex
            // card numbers and 3 protected months.
            Get<CheckBox>(normal, "hexCardNoCheckBox").Checked = false;
            Get<NumericUpDown>(normal, "allowDeleteMonthNumericUpDown").Value = 3;
            Get<RadioButton>(normal, "userCardViewRadioButton").Checked = true;
            Get<CheckBox>(normal, "autoUserCardPerPageCheckBox").Checked = true;
            // Auto cards per page stays auto when another number changes; saved report dates stay
            // ticked when the window is opened again.
            Get<CheckBox>(normal, "saveDateCheckBox").Checked = true;
            decimal reports = Get<NumericUpDown>(normal, "reportRecordNumericUpDown").Value;
            Get<NumericUpDown>(normal, "reportRecordNumericUpDown").Value = 40;
            // With automatic cards per page, UserCardPerPage reads 0 even after the report number
            // changes. The reopened window keeps the saved-date tick and 40, giving '0,True40'.
            // Both values are then put back.
            string auto = UserSettings.Instance.UserCardPerPage.ToString();
            maintenance.Dispose();
            maintenance = Open(new LORVIRO.SysForms.MaintenanceForm());
            normal = Get<object>(maintenance, "normalSettings");
            auto += "," + Get<CheckBox>(normal, "saveDateCheckBox").Checked + Get<NumericUpDown>(normal, "reportRecordNumericUpDown").Value;
            Get<CheckBox>(normal, "saveDateCheckBox").Checked = false;
            Get<NumericUpDown>(normal, "reportRecordNumericUpDown").Value = reports;
            maintenance.Dispose();
            return options + ";" + info + ";" + auto;
        }


        public string Database()
        {
            return Run(DatabaseJob);
        }

        /// <summary>
        /// Saves one punch for the DIN on terminal 1 at the given time. Callers remove their
        /// punches with DelAttRecords.
        /// </summary>
        private static AttRecord Punch(ulong din, DateTime clock)
        {
            AttRecord punch = new AttRecord();
            punch.IsNew = true;
            punch.DIN = din;
            punch.DN = 1;
            punch.Clock = clock;
            punch.Save();
            return punch;
        }

        /// <summary>
        /// Backup from the maintenance page, the backup policy, restore from the backup window,
        /// deleting old punches, migration from another database and the import of another
        /// attendance database.
        /// </summary>
        private string DatabaseJob()
        {
            // Kim has a password enrolment (10) and a card enrolment (11), which the backup
            // carries and the migration later brings back.
            User keep = NewUser(950, "950", "Kim");
            new Enroll { IsNew = true, DIN = 950, BackupNumber = 10, Password = "4321", Privilege = 1, Enable = true, Fingerprint = string.Empty }.Save();
            new Enroll { IsNew = true, DIN = 950, BackupNumber = 11, Password = "950011", Privilege = 1, Enable = true, Fingerprint = string.Empty }.Save();
            // Two departments of one name, under different parents, go into the backup too.
            NewDept("Stores", NewDept("Yard", Dept.Depts[0].ID).ID);
            NewDept("Stores", Dept.Depts[0].ID);
            string backup = Path.Combine(Folder("Backups"), "before.rdb");
            // The backup writes the file chosen in the save dialog and logs an LD04 entry whose
            // contents are the path and whose result is success.
            LORVIRO.Controls.DbMaintenance page = new LORVIRO.Controls.DbMaintenance();
            Answering(DialogResult.OK, backup, () => Click(page, "backupButton_Click"));
            List<Log> logs = AttService.GetAllLog().Where(l => l.TypeId == "LD04").ToList();
            string backedUp = File.Exists(backup) + "," + Messages() + "," + logs.Count(l => l.Contents == backup && l.OperateResult);

            // Policy: automatic every 7 days to a folder, then the check after the log-in backs up
            // when the span has passed and not before, skips when set to never, and in reminder
            // mode opens the policy window, which backs up at once when switched to automatic.
            LORVIRO.SysForms.BackupDatabaseForm policy = Open(new LORVIRO.SysForms.BackupDatabaseForm());
            // Automatic backups every 7 days to the Auto folder are stored as method 2 and span 7,
            // and the stored path must equal the same folder.
            Get<RadioButton>(policy, "autoRadioButton").Checked = true;
            Get<TextBox>(policy, "databasePathTextBox").Text = Folder("Auto");
            Get<NumericUpDown>(policy, "autoNumericUpDown").Value = 7;
            Click(policy, "okButton_Click");
            System.Collections.Specialized.StringDictionary stored = AttService.LoadSettings();
            string rule = stored["databasebackupmethods"] + "," + stored["databaseautobackupspan"] + "," + (stored["autobackuppath"] == Folder("Auto"));
            Guider guider = new Guider();
            // Each log-in clears IsValid and shows the main guider, which runs the backup check.
            // After 3 days no file is written (0). After 8 days one is written and the last backup
            // date becomes now (1,True). Method 1 writes none (1). Method 0 opens the policy
            // window, which the handler switches to automatic, adding a second file and storing
            // method 2.
            Action logIn = delegate { Guider.IsValid = false; guider.ShowMainGuider(); };
            SysSettings.Instance.LastDatabaseBackupDate = DateTime.Now.AddDays(-3);
            logIn();
            rule += "," + Directory.GetFiles(Folder("Auto")).Length;
            SysSettings.Instance.LastDatabaseBackupDate = DateTime.Now.AddDays(-8);
            logIn();
            rule += "," + Directory.GetFiles(Folder("Auto")).Length + "," + ((DateTime.Now - SysSettings.Instance.LastDatabaseBackupDate).TotalMinutes < 1);
            SysSettings.Instance.DatabaseBackupMethods = 1;
            SysSettings.Instance.LastDatabaseBackupDate = DateTime.Now.AddDays(-8);
            logIn();
            rule += "," + Directory.GetFiles(Folder("Auto")).Length;
            SysSettings.Instance.DatabaseBackupMethods = 0;
            _onForm = f => { Get<RadioButton>(f, "autoRadioButton").Checked = true; Click(f, "okButton_Click"); };
            Answering(logIn);
            rule += "," + Directory.GetFiles(Folder("Auto")).Length + "," + SysSettings.Instance.DatabaseBackupMethods;
            guider.Dispose();

            // Restore: the user deleted after the backup comes back.
            keep.Delete();
            // The restore from the local file brings DIN 950 back and shows a message.
            // User.AllUsers is then set to null, so the user list read before the restore is
            // dropped.
            LORVIRO.SysForms.BackupDatabaseForm restore = Open(new LORVIRO.SysForms.BackupDatabaseForm());
            Get<RadioButton>(restore, "localRadioButton").Checked = true;
            Get<TextBox>(restore, "dateFileNameTextBox").Text = backup;
            Answering(() => Click(restore, "restoreButton_Click"));
            string restored = AttService.GetAllUser().Count(u => u.DIN == 950) + "," + (Messages().Length > 0);
            User.AllUsers = null;
            restore.Dispose();
            policy.Dispose();

            // Delete punches before a date; a later one stays.
            Punch(950, new DateTime(2020, 1, 5, 8, 0, 0));
            Punch(950, new DateTime(2023, 1, 5, 8, 0, 0));
            // Punches before 1 January 2021 are deleted after a question and a success message.
            // Only the 2023 punch is left.
            LORVIRO.Controls.DbDelRecords delete = new LORVIRO.Controls.DbDelRecords();
            Get<DateTimePicker>(delete, "beforeDateTimePicker").Value = new DateTime(2021, 1, 1);
            Get<CheckBox>(delete, "attRecordsCheckBox").Checked = true;
            Answering(() => { Click(delete, "applyButton_Click"); Finish(delete, "deleteBackgroundWorker"); });
            List<User> kim = new List<User> { User.GetUserByDIN(950) };
            string deleted = string.Join(" ", AttService.GetAttRecords(kim, new DateTime(2019, 1, 1), new DateTime(2025, 1, 1)).Select(r => r.Clock.Year)) + "," + Messages();

            // Migration from the backup (which knows Kim and her password and card) after Kim is gone here.
            User.GetUserByDIN(950).Delete();
            // Kim is deleted here and then migrated from the backup. She returns as one user with
            // 10=4321 and 11=950011.
            LORVIRO.Controls.DbMigration migration = new LORVIRO.Controls.DbMigration();
            Get<TextBox>(migration, "sourceTextBox").Text = backup;
            Answering(() => { Click(migration, "startButton_Click"); Finish(migration, "migrationBackgroundWorker"); });
            string migrated = AttService.GetAllUser().Count(u => u.DIN == 950) + "," + string.Join(" ", AttService.GetAllEnroll().Where(e => e.DIN == 950)
                .OrderBy(e => e.BackupNumber).Select(e => e.BackupNumber + "=" + e.Password)) + "," + Messages();

            // Another attendance database: departments, users with a card and a photo, punches,
            // leave.
            string other = Path.Combine(Folder("Other"), "att2000.mdb");
            // The import starts from 1 January 2024, so only one of Ivy's two punches comes in.
            // Her department Depot, card 880011 as enrolment 11, photo and leave are kept, while
            // 7002 is not imported (0).
            MakeOtherDatabase(other);
            LORVIRO.Controls.TranslateZKdatabase import = new LORVIRO.Controls.TranslateZKdatabase();
            Get<TextBox>(import, "sourceTextBox").Text = other;
            Get<DateTimePicker>(import, "fromDateTimePicker").Value = new DateTime(2024, 1, 1);
            Answering(() => { Click(import, "startButton_Click"); Finish(import, "transitionBackgroundWorker"); });
            // The static user and department lists are set to null, so the imported rows are read
            // from the database.
            User.AllUsers = null;
            Dept.Depts = null;
            User ivy = AttService.GetAllUser().SingleOrDefault(u => u.DIN == 7001);
            string imported = ivy == null ? "no user" : ivy.UserName + "," + ivy.Dept.Name + "," + string.Join(" ", AttService.GetAllEnroll().Where(e => e.DIN == 7001).Select(e => e.BackupNumber + "=" + e.Password))
                + "," + ImageBin.GetImage(ivy.UID.ToString()).IsNotEmpty + "," + AttService.GetAttRecords(new List<User> { ivy }, new DateTime(2023, 1, 1), new DateTime(2025, 1, 1)).Count
                + "," + AttService.GetAttLeaveRecords(new List<User> { ivy }, new DateTime(2024, 1, 1), new DateTime(2025, 1, 1)).Count;
            imported += "," + AttService.GetAllUser().Count(u => u.DIN == 7002) + "," + Messages();

            // Deletes every user's leave and then the user, and then every punch before 2030, so
            // this job leaves no users or punches behind.
            foreach (User u in AttService.GetAllUser())
            {
                foreach (AttLeaveRecord l in AttService.GetAttLeaveRecords(new List<User> { u }, new DateTime(2000, 1, 1), new DateTime(2030, 1, 1))) AttService.DelAttLeaveRecord(l);
                User.GetUser(u.UID).Delete();
            }
            AttService.DelAttRecords(new DateTime(2030, 1, 1));
            return backedUp + ";" + rule + ";" + restored + ";" + deleted + ";" + migrated + ";" + imported;
        }

        public string CompactAndDeleteBackup()
        {
            return Run(CompactAndDeleteBackupJob);
        }

        public string DeletePunchPhotos()
        {
            return Run(DeletePunchPhotosJob);
        }

        /// <summary>
        /// Stored punch photos deleted by DIN: text that is no number picks none, and the DIN typed
        /// last is the one deleted.
        /// </summary>
        private string DeletePunchPhotosJob()
        {
            // Three photo files for DINs 1, 77 and 78 in a year/month/day folder, each named by
            // date, time and DIN.
            string day = Path.Combine(AttImage.PhotoFolder, "2024", "05", "06");
            Directory.CreateDirectory(day);
            foreach (string din in new[] { "1", "77", "78" }) File.WriteAllBytes(Path.Combine(day, "240506-080000-" + din + ".jpg"), new byte[1]);
            LORVIRO.Controls.ClearUpImage page = new LORVIRO.Controls.ClearUpImage();
            // 'x' is typed before the DIN choice is ticked and the parameter handler runs. Then 77
            // is typed and applied, leaving the files of 1 and 78 and the message '1 image file(s)
            // deleted.'
            Get<TextBox>(page, "dinTextBox").Text = "x";
            Get<RadioButton>(page, "deleteDinRadioButton").Checked = true;
            Click(page, "DeletePrametersChange");
            Get<TextBox>(page, "dinTextBox").Text = "77";
            Answering(() => { Click(page, "applyButton_Click"); Finish(page, "deleteImageBackgroundWorker"); });
            string left = string.Join(" ", Directory.GetFiles(day).Select(Path.GetFileNameWithoutExtension).OrderBy(n => n));
            // The whole photo folder is removed so that no punch photo remains for other jobs.
            Directory.Delete(AttImage.PhotoFolder, true);
            return left + "," + Messages();
        }

        /// <summary>
        /// Compacting from the maintenance page after a large photo is deleted: the file shrinks
        /// and the rows stay. Then a backup file deleted from the backup window's list.
        /// </summary>
        private string CompactAndDeleteBackupJob()
        {
            // A 500000-byte photo is saved and then deleted, leaving space in the database file
            // that compacting must give back. The file must end more than 400000 bytes smaller.
            User lou = NewUser(960, "960", "Lou");
            Punch(960, new DateTime(2024, 5, 6, 8, 0, 0));
            ImageBin big = ImageBin.GetImage(lou.UID.ToString());
            big.Data = new byte[500000];
            big.Length = big.Data.Length;
            big.Save();
            big.Delete();
            Func<string> rows = () => AttService.GetAllUser().Count(u => u.DIN == 960) + "/"
                + AttService.GetAttRecords(new List<User> { lou }, new DateTime(2024, 1, 1), new DateTime(2025, 1, 1)).Count;
            string database = Path.Combine(Folder("Database"), "LORVIRO.mdb");
            long size = new FileInfo(database).Length;
            string before = rows();
            // The compacted copy is made in TEMP: this program copy's own.
            string temp = Environment.GetEnvironmentVariable("TEMP");
            // TEMP is set back right after the click, so nothing after it uses this folder.
            Environment.SetEnvironmentVariable("TEMP", Folder("Temp"));
            Answering(() => Click(new LORVIRO.Controls.DbMaintenance(), "compactButton_Click"));
            Environment.SetEnvironmentVariable("TEMP", temp);
            // The expected '1/1,1/1' is one user and one punch both before and after compacting.
            string compacted = before + "," + rows() + "," + (new FileInfo(database).Length < size - 400000) + "," + Messages();

            // A backup made directly with Utils.BackupDatabase appears in the window's list, with
            // its path in column 1. Ticking it and clicking Delete removes the file and logs the
            // delete.
            string file = Path.Combine(Folder("Backups"), "old.rdb");
            Utils.BackupDatabase(file);
            LORVIRO.SysForms.BackupDatabaseForm window = Open(new LORVIRO.SysForms.BackupDatabaseForm());
            ListView list = Get<ListView>(Get<LORVIRO.Controls.LogVeiw>(window, "deleteLogVeiw"), "listView");
            list.Items.Cast<ListViewItem>().Single(i => i.SubItems[1].Text == file).Checked = true;
            Answering(() => Click(window, "deleteButton_Click"));
            // Every log entry mentioning the path is shown with the path replaced by F. That gives
            // the LD04 backup entry and an LD02 delete entry, both successful.
            string deleted = File.Exists(file) + "," + string.Join(" ", AttService.GetAllLog().Where(l => l.Contents.Contains(file))
                .Select(l => l.TypeId + "=" + l.Contents.Replace(file, "F") + "/" + l.OperateResult)) + Messages();
            // A backup that fails (its folder would be the database file) is logged as failed.
            string failed = Path.Combine(database, "x.rdb");
            // BackupDatabase returns False and its log entry is a failure, giving 'FalseFalse'.
            deleted += "," + Utils.BackupDatabase(failed) + AttService.GetAllLog().Single(l => l.Contents == failed).OperateResult;
            window.Dispose();
            lou.Delete();
            AttService.DelAttRecords(new DateTime(2030, 1, 1));
            return compacted + ";" + deleted;
        }

        /// <summary>
        /// A database of the other attendance program, in the stand-in's file format: one
        /// department, a user with card and photo, a user who has left, two punches (one before the
        /// import date) and a leave.
        /// </summary>
        private static void MakeOtherDatabase(string file)
        {
            // Builds the source file in SQLite, with tables and columns the import reads. Ivy has
            // department 2, a photo and a card, and 7002 has department -1.
            byte[] photo = File.ReadAllBytes(PhotoFile());
            using (Mono.Data.Sqlite.SqliteConnection c = new Mono.Data.Sqlite.SqliteConnection("Data Source=" + file))
            {
                c.Open();
                string[] sql = {
                    "CREATE TABLE DEPARTMENTS (DEPTID INTEGER, DEPTNAME TEXT, SUPDEPTID INTEGER)",
                    "CREATE TABLE USERINFO (USERID INTEGER, Badgenumber TEXT, SSN TEXT, Name TEXT, Gender TEXT, TITLE TEXT, HIREDDAY DATETIME, BIRTHDAY DATETIME, Notes TEXT, DEFAULTDEPTID INTEGER, CITY TEXT, street TEXT, OPHONE TEXT, PAGER TEXT, PHOTO BLOB, CardNo TEXT)",
                    "CREATE TABLE CHECKINOUT (USERID INTEGER, CHECKTIME DATETIME, SENSORID TEXT, CHECKTYPE TEXT, VERIFYCODE INTEGER)",
                    "CREATE TABLE CHECKEXACT (EXACTID INTEGER, USERID INTEGER, CHECKTIME DATETIME, CHECKTYPE TEXT, DATE DATETIME, YUYIN TEXT)",
                    "CREATE TABLE USER_SPEDAY (USERID INTEGER, STARTSPECDAY DATETIME, ENDSPECDAY DATETIME, DATE DATETIME, DATEID INTEGER, YUANYING TEXT)",
                    "INSERT INTO DEPARTMENTS VALUES (1, 'Head office', 0)",
                    "INSERT INTO DEPARTMENTS VALUES (2, 'Depot', 1)",
                    "INSERT INTO USERINFO VALUES (31, '7001', 'Z-1', 'Ivy', 'F', 'Driver', '2020-02-03 00:00:00', '1990-04-05 00:00:00', NULL, 2, 'Town', 'Main St', '555', NULL, @photo, '880011')",
                    "INSERT INTO USERINFO VALUES (32, '7002', 'Z-2', 'Gone', 'M', NULL, NULL, NULL, NULL, -1, NULL, NULL, NULL, NULL, NULL, NULL)",
                    "INSERT INTO CHECKINOUT VALUES (31, '2024-03-04 08:01:00', '1', 'I', 1)",
                    "INSERT INTO CHECKINOUT VALUES (31, '2023-03-04 08:01:00', '1', 'I', 1)",
                    "INSERT INTO USER_SPEDAY VALUES (31, '2024-03-05 09:00:00', '2024-03-05 17:00:00', '2024-03-01 00:00:00', 1, 'dentist')" };
                // The @photo parameter is added to every command, whether or not the command's
                // text refers to it.
                foreach (string text in sql)
                {
                    using (Mono.Data.Sqlite.SqliteCommand cmd = new Mono.Data.Sqlite.SqliteCommand(text, c))
                    {
                        cmd.Parameters.AddWithValue("@photo", photo);
                        cmd.ExecuteNonQuery();
                    }
                }
            }
        }

        #endregion

        #region Main window

        public string MainWindow()
        {
            return Run(MainWindowJob);
        }

        /// <summary>
        /// The language menu (restart declined), the about box, and the close box: hide with a
        /// notice, "do not remind" remembered as hide, then hide quietly.
        /// </summary>
        private string MainWindowJob()
        {
            Guider guider = new Guider();
            // The language menu is bound to the settings first. English is then clicked and the
            // restart question declined with Cancel. That leaves Language 'en', English ticked and
            // Auto not, with a message shown.
            ToolStripMenuItem languages = Get<ToolStripMenuItem>(guider, "languageToolStripMenuItem");
            Utils.BindLanguageSettings(languages);
            ToolStripMenuItem english = Get<ToolStripMenuItem>(guider, "englishToolStripMenuItem");
            Answering(DialogResult.Cancel, null, () => english.PerformClick());
            string language = LORVIRO.Properties.Settings.Default.Language + "," + english.Checked + Get<ToolStripMenuItem>(guider, "autoLangToolStripMenuItem").Checked
                + "," + (Messages().Length > 0);

            string about = null;
            // The about item opens a modal window. The handler records its type name, AboutRIMS,
            // and closes it.
            _onForm = f => { about = f.GetType().Name; f.Close(); };
            Answering(() => Get<ToolStripMenuItem>(guider, "aboutRIMSToolStripMenuItem").PerformClick());

            guider.Show();
            Application.DoEvents();
            // With HideOrClose at 0, Close hides the main window and shows the close notice
            // instead of disposing it, giving 'False,False,True'.
            UserSettings.Instance.HideOrClose = 0;
            guider.Close();
            Application.DoEvents();
            Form notice = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f is LORVIRO.SysForms.CloseNotifyForm);
            string closing = guider.IsDisposed + "," + guider.Visible + "," + (notice != null);
            // A click on "do not remind" with "hide" chosen.
            Call(Get<CheckBox>(notice, "remindCheckBox"), "OnClick", EventArgs.Empty);
            Application.DoEvents();
            // The click stores 2 in HideOrClose and the notice is disposed.
            closing += "," + UserSettings.Instance.HideOrClose + "," + notice.IsDisposed;
            // Shown and closed again, the window now hides with no notice, giving 'False,0'.
            guider.Show();
            Application.DoEvents();
            guider.Close();
            Application.DoEvents();
            closing += "," + guider.Visible + "," + Application.OpenForms.Cast<Form>().Count(f => f is LORVIRO.SysForms.CloseNotifyForm);
            // The close choice and the language go back to the values other jobs expect.
            UserSettings.Instance.HideOrClose = 0;
            LORVIRO.Properties.Settings.Default.Language = "Auto";
            guider.Dispose();
            return language + ";" + about + ";" + closing;
        }

        public string TrayStatusAndManual()
        {
            return Run(TrayStatusAndManualJob);
        }

        /// <summary>
        /// The status bar shows the operator who logged in and, at its clock's tick, the time; the
        /// tray icon's left click and its open/hide item hide and show the main window; the help
        /// icon tells that the manual is missing.
        /// </summary>
        private string TrayStatusAndManualJob()
        {
            User rosa = NewUser(970, "970", "Rosa");
            // Rosa is Operator only while ShowMainGuider runs, which writes the operator's name to
            // the status bar. The administrator is made Operator again right after.
            Guider guider = new Guider();
            Guider.IsValid = true;
            // Rosa has logged in.
            Guider.Operator = rosa;
            guider.ShowMainGuider();
            Guider.Operator = User.Administrator;
            ToolStripStatusLabel clock = Get<ToolStripStatusLabel>(guider, "dateTimeToolStripStatusLabel");
            // The clock label is emptied and the timer's tick is run once, so the label must then
            // hold a parsable time within 5 seconds of now.
            clock.Text = string.Empty;
            Click(guider, "guiderDateTimeTimer_Tick");
            DateTime shown;
            string status = Get<ToolStripStatusLabel>(guider, "operatorToolStripStatusLabel").Text + ","
                + (DateTime.TryParse(clock.Text, out shown) && Math.Abs((DateTime.Now - shown).TotalSeconds) < 5);

            // Each step clicks, pumps messages and appends the window's Visible. The window is
            // shown at first; the tray's left click hides it and then shows it, and the menu item
            // does the same, giving 'True,False,True,False,True'.
            Func<Action, string> visible = click => { click(); Application.DoEvents(); return "," + guider.Visible; };
            Action tray = () => Call(guider, "GuiderNotifyIcon_MouseClick", guider.GuiderNotifyIcon, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
            ToolStripMenuItem item = Get<ToolStripMenuItem>(guider, "showMainToolStripMenuItem");
            string window = guider.Visible + visible(tray) + visible(tray) + visible(item.PerformClick) + visible(item.PerformClick);

            // The help icon reports in a message box that the manual file cannot be found.
            Answering(() => Click(guider, "helpPictureBox_Click"));
            string manual = Messages();
            guider.Dispose();
            rosa.Delete();
            return status + ";" + window + ";" + manual;
        }

        #endregion
    }

    /// <summary>
    /// One program copy from the fixture is shared by every test here, so what one job leaves in
    /// the database or settings can be seen by the next.
    /// </summary>
    public class JobsTests : IClassFixture<ProgramFixture<JobsScenario>>
    {
        private readonly JobsScenario _scenario;

        public JobsTests(ProgramFixture<JobsScenario> fixture)
        {
            _scenario = fixture.Scenario;
        }

        /// <summary>
        /// Equal, telling the whole text read back when not.
        /// </summary>
        private static void Same(string expected, string actual)
        {
            // Ordinal string equality: any difference, even a single separator or letter case,
            // fails the test.
            Assert.True(expected == actual, "read back: " + actual);
        }

        [Fact]
        public void DepartmentsKeepTheirTerminalRangeAndRefuseEmptyNamesAndBusyDeletes()
        {
            Same("01,5-20,5-30,Delete Alarm?;Item Name Cannot Be Empty,True;Department Alarm,1;0", _scenario.Departments());
        }

        [Fact]
        public void AUserIsAddedWithExtraFieldsPasswordCardAndPhotoAndDuplicatesAreRefused()
        {
            Same("Ann Lee,P41,Clerk,ann@example.org,10=4321 11=123456 13=True;/;PIN P41 already exists.;DIN 41 already exists.,1", _scenario.AddUser());
        }

        [Fact]
        public void UsersArePagedListedResignedRestoredAndDeleted()
        {
            Same("4,1,509 510 511;11;True,True,502,False,False,0;Only a user who has left can be deleted.,1,0,0", _scenario.UserViews());
        }

        [Fact]
        public void RulePagesSaveListsItemsHolidaysSegmentsShiftsAndGroups()
        {
            Same("R002,True45,Attendance Rule In Used,Cannot Delete,1,0,Delete Alarm?;D11,DJTrue,False;0916-0918;,The name Morning is already used.,Time Conflict,Morning=E0010812 Afternoon=E0021317;S001,Morning Afternoon;G001,Day", _scenario.Rules());
        }

        [Fact]
        public void SchedulesArePatternedPickedAndStoredPerDay()
        {
            Same("1=##,OK;1,No shift,False;Please select at least one user.,False;Early,Sam=Early Max=Early", _scenario.Schedule());
        }

        [Fact]
        public void PunchesAndLeaveAreAddedAndCorrected()
        {
            Same("08:05/8/H01,Repeat Data,1;02 09:00-02 12:00/B02,True,Date Alarm,1;08:15/0/bus late,02 09:00-02 13:00;11 09:00-12 00:00 12 09:00-13 00:00", _scenario.Records());
        }

        [Fact]
        public void RightsAndPasswordsAreHonouredByLoginAndMainWindow()
        {
            Same("The original password is wrong.,Operate Success,adm1,TrueFalse;1,Operate Success,pw1;False,True,True,TrueFalse,10-20,Insufficient permissions,False,,True", _scenario.Permissions());
        }

        [Fact]
        public void GeneralOptionsAndCompanyInformationAreSaved()
        {
            Same("True,669600,True12,6,TrueTrue6;Acme Works,Operate Success;0,True40", _scenario.Settings());
        }

        [Fact]
        public void DatabaseIsBackedUpRestoredCleanedMigratedAndImported()
        {
            Same("True,Database backup success,1;2,7,True,0,1,True,1,2,2;1,True;2023,Warning Do you want to Delete the Records？|Operate Success;1,10=4321 11=950011,Import: are you sure you want to perform this operation?|Operate Completed;Ivy,Depot,11=880011,True,1,1,0,Import: are you sure you want to perform this operation?|Operate Completed", _scenario.Database());
        }

        [Fact]
        public void LanguageAboutAndCloseBoxWork()
        {
            Same("en,TrueFalse,True;AboutRIMS;False,False,True,2,True,False,0", _scenario.MainWindow());
        }

        [Fact]
        public void AUserIsBrowsedEditedAndGivenAPhotoFromTheCamera()
        {
            Same("Bo Chen,Ann Lee;Ann Berg Bo Chen;Jpeg 640x480;4,16", _scenario.EditUser());
        }

        [Fact]
        public void StoredPunchPhotosAreDeletedByTheTypedDin()
        {
            Same("240506-080000-1 240506-080000-78,1 image file(s) deleted.", _scenario.DeletePunchPhotos());
        }

        [Fact]
        public void CompactingKeepsTheRowsAndABackupFileIsDeletedFromItsList()
        {
            Same("1/1,1/1,True,Database maintenance: are you sure you want to perform this operation?|Operate Success;False,LD04=F@@Delete/True LD02=Delete@@F@@Delete/True,FalseFalse", _scenario.CompactAndDeleteBackup());
        }

        [Fact]
        public void StatusBarTrayAndHelpIconShowOperatorTimeWindowAndMissingManual()
        {
            Same("Rosa,True;True,False,True,False,True;Cannot find the specified file", _scenario.TrayStatusAndManual());
        }

        [Fact]
        public void UsersAreFoundSelectedBatchEditedAndExported()
        {
            Same("601 603,602,603,604;602,601 603 604;601 602 603 604;601 603,Dept.: are you sure you want to perform this operation?|Operate Success,2False;4Export Successfully,5,16,1,21600,1", _scenario.FindUsers());
        }
    }
}
