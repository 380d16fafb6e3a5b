using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using LORVIRO.Att;
using LORVIRO.Entity;
using LORVIRO.FpSservice;
using LORVIRO.Providers;
using Xunit;

namespace LORVIRO.Tests
{
    /// <summary>
    /// The fingerprint-service mode in the program's domain: the service page's service on
    /// loopback, the enrolment page as its client over UDP (provider UdpAttProvider), and the
    /// reader stand-in with a finger on it.
    /// </summary>
    public class FpServiceScenario : ProgramScenario
    {
        /// <summary>
        /// The service listens on the local port of the settings, the enrolment client on it plus 10.
        /// </summary>
        public const int ServicePort = 49711;

        private static readonly BindingFlags All = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
        private FpEnroll _page;

        private static object Call(object o, string name, params object[] args)
        {
            return o.GetType().GetMethod(name, All).Invoke(o, args);
        }

        private static T Get<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, All).GetValue(o);
        }

        private static void Wait(Func<bool> done, string what)
        {
            DateTime deadline = DateTime.Now.AddSeconds(15);
            while (!done())
            {
                if (DateTime.Now > deadline) throw new TimeoutException(what);
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
        }

        /// <summary>
        /// The UDP settings of one program that is its own service; the service page's Start.
        /// </summary>
        private static void StartService()
        {
            if (FpService.Server != null) return;
            SysSettings.Instance.FpServerIp = IPAddress.Loopback.ToString();
            SysSettings.Instance.FpServerPort = ServicePort;
            SysSettings.Instance.FpLocalPort = ServicePort;
            FpService service = new FpService();
            service.RefleshStatus();
            Call(service, "startButton_Click", service, EventArgs.Empty);
            if (FpService.Server == null) throw new InvalidOperationException(service.ControlMessage);
        }

        private static FPINFO Slot(uint din)
        {
            return ReaderDevic.FpInfo.Single(fi => fi.ID == din);
        }

        /// <summary>
        /// Enrols the named finger on the reader as the DIN's backup 0 (three presses).
        /// </summary>
        private static void EnrolOnReader(uint din, string finger)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(FingerFile));
            File.WriteAllText(FingerFile, finger);
            ReaderDevic.Open();
            ReaderDevic.EnrollStart();
            for (int i = 1; i <= 3; i++)
            {
                ReaderDevic.Capture();
                if (ReaderDevic.EnrollNth(i) < 0) throw new InvalidOperationException("press " + i);
            }
            ReaderDevic.EnrollEnd(din, 0, 0);
            ReaderDevic.Close();
            File.Delete(FingerFile);
        }

        /// <summary>
        /// A page shown in a window, as the service window shows it, so that its Load runs.
        /// </summary>
        private static T Shown<T>(T page) where T : Control
        {
            Form window = new Form();
            window.Controls.Add(page);
            window.Show();
            Application.DoEvents();
            return page;
        }

        /// <summary>
        /// Runs a click whose question a timer answers with OK.
        /// </summary>
        private static void Confirmed(Action click)
        {
            Timer timer = new Timer();
            timer.Interval = 100;
            timer.Tick += delegate
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                    f.DialogResult = DialogResult.OK;
            };
            timer.Start();
            click();
            timer.Dispose();
        }

        private static string FingerFile
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Reader", "finger.txt"); }
        }

        /// <summary>
        /// Enrols a finger on the reader (three presses) and uploads the user as the enrolment
        /// page does once the reader reports success.
        /// </summary>
        private void EnrolAndUpload()
        {
            if (_page != null) return;
            StartService();
            File.Delete(ReaderDevic.SlotFile);
            File.Delete(LocalDataSaveHelper.FileName);
            EnrolOnReader(4711, "ann-right-index");

            _page = new FpEnroll();
            User user = Get<User>(_page, "CurrentUser");
            user.DIN = 4711;
            user.PIN = "A-7";
            user.UserName = "Ann";
            Get<ComboBox>(_page, "fingerNumComboBox").SelectedIndex = 0;
            Call(_page, "UpLoadUser");
            // The UpLoadEnroll reply marks the local user approved.
            Wait(() => LocalDataSaveHelper.LocalUsers.Any(u => u.DIN == 4711 && u.IsApproved), "upload");
        }

        public string Upload()
        {
            return Run(delegate
            {
                EnrolAndUpload();
                User stored = AttService.GetAllUser().Single(u => u.DIN == 4711);
                Enroll enroll = AttService.GetAllEnroll().Single(e => e.DIN == 4711);
                return string.Join(",", stored.UserName, enroll.BackupNumber,
                    enroll.Fingerprint == FpServiceBase.MakeLongeFingerprint(Slot(4711)));
            });
        }

        /// <summary>
        /// Deletes the template from the reader, then the enrolment page's query (users, then
        /// templates) and its push to the reader.
        /// </summary>
        public string Download()
        {
            return Run(delegate
            {
                EnrolAndUpload();
                byte[] template = Slot(4711).Template;
                ReaderDevic.Delete(4711, 0);
                LocalDataSaveHelper.DeleteLocalUserByDIN(4711);
                ListView list = Get<ListView>(_page, "userListView");
                Button download = Get<Button>(_page, "downloadButton");
                IntPtr handles = list.Handle;
                handles = download.Handle;
                Get<TextBox>(_page, "qureyTextBox").Text = "Ann";
                Call(_page, "searchButton_Click", _page, EventArgs.Empty);
                Wait(() => download.Enabled, "query");
                string found = string.Join(";", list.Items.Cast<ListViewItem>().Select(i => i.Text + "|" + i.SubItems[1].Text + "|" + i.SubItems[2].Text));
                Call(_page, "downloadButton_Click", _page, EventArgs.Empty);
                Wait(() => LocalDataSaveHelper.LocalUsers.Any(u => u.DIN == 4711), "push");
                return found + "," + Slot(4711).Template.SequenceEqual(template);
            });
        }

        /// <summary>
        /// The enrolment page's Add and Start for 4712 with a finger that is laid on when the
        /// page asks for a press and lifted when it asks so: the worker takes three presses into
        /// a slot, and the page uploads the user and template to the service.
        /// </summary>
        public string EnrolWithStart()
        {
            return Run(delegate
            {
                StartService();
                FpEnroll page = Shown(new FpEnroll());
                Call(page, "bindingNavigatorAddNewItem_Click", page, EventArgs.Empty);
                Get<NumericUpDown>(page, "dinNumericUpDown").Value = 4712;
                Get<TextBox>(page, "usernameTextBox").Text = "Bob";
                Get<TextBox>(page, "pinTextBox").Text = "B-8";
                Directory.CreateDirectory(Path.GetDirectoryName(FingerFile));
                page.MessageChanged += delegate
                {
                    if (page.ControlMessage == LORVIRO.Res.Messages.FpTakeOff)
                        File.Delete(FingerFile);
                    else if (Enumerable.Range(1, 3).Any(i => page.ControlMessage == string.Format(LORVIRO.Res.Messages.FpEnrollTip, i)))
                        File.WriteAllText(FingerFile, "bob-left-thumb");
                };
                Call(page, "startEnrollButton_Click", page, EventArgs.Empty);
                Wait(() => LocalDataSaveHelper.LocalUsers.Any(u => u.DIN == 4712 && u.IsApproved), "enrol");
                File.Delete(FingerFile);
                User stored = AttService.GetAllUser().Single(u => u.DIN == 4712);
                Enroll enroll = AttService.GetAllEnroll().Single(e => e.DIN == 4712);
                DataGridViewRow row = Get<DataGridView>(page, "enrolledGridView").Rows.Cast<DataGridViewRow>().Single(r => r.Cells[0].Value.ToString() == "4712");
                return string.Join(",", stored.UserName, enroll.BackupNumber,
                    enroll.Fingerprint == FpServiceBase.MakeLongeFingerprint(Slot(4712)), row.Cells[1].Value);
            });
        }

        /// <summary>
        /// 4713's finger on the reader and in the page's list; the navigator's Delete, confirmed,
        /// empties its slot and takes it off the list.
        /// </summary>
        public string DeleteFromReader()
        {
            return Run(delegate
            {
                EnrolOnReader(4713, "cy-right-ring");
                User user = new User();
                user.DIN = 4713;
                user.PIN = "C-9";
                user.UserName = "Cy";
                user.Password = "0";
                user.IsApproved = true;
                LocalDataSaveHelper.SaveLocalUser(user);
                FpEnroll page = Shown(new FpEnroll());
                DataGridView grid = Get<DataGridView>(page, "enrolledGridView");
                foreach (DataGridViewRow row in grid.Rows) row.Selected = row.Cells[0].Value.ToString() == "4713";
                Confirmed(() => Call(page, "bindingNavigatorDeleteItem_Click", page, EventArgs.Empty));
                System.ComponentModel.BackgroundWorker worker = Get<System.ComponentModel.BackgroundWorker>(page, "connectReaderBackgroundWorker");
                Wait(() => !worker.IsBusy, "delete");
                return string.Join(",", ReaderDevic.FpInfo.Count(fi => fi.ID == 4713),
                    LocalDataSaveHelper.LocalUsers.Count(u => u.DIN == 4713),
                    grid.Rows.Cast<DataGridViewRow>().Count(r => r.Cells[0].Value.ToString() == "4713"));
            });
        }

        /// <summary>
        /// The UDP page's Save with other ports and time-out: the settings as stored, read back
        /// as the program reads them. The in-memory ports go back to the service's for the other
        /// jobs.
        /// </summary>
        public string SaveUdpSettings()
        {
            return Run(delegate
            {
                FpUdpSetting page = new FpUdpSetting();
                Get<TextBox>(page, "serverIpTextBox").Text = IPAddress.Loopback.ToString();
                Get<NumericUpDown>(page, "serverPortNumericUpDown").Value = ServicePort + 1;
                Get<NumericUpDown>(page, "localPortNumericUpDown").Value = ServicePort + 2;
                Get<NumericUpDown>(page, "outTimeNumericUpDown").Value = 2500;
                Call(page, "saveButton_Click", page, EventArgs.Empty);
                System.Collections.Specialized.StringDictionary stored = AttService.LoadSettings();
                SysSettings.Instance.FpServerPort = ServicePort;
                SysSettings.Instance.FpLocalPort = ServicePort;
                return string.Join(",", stored["FpServerIp"], stored["FpServerPort"], stored["FpLocalPort"],
                    LORVIRO.DAL.Utils.GetAccessSettingsValue("fpUdpOutTime"), LORVIRO.DAL.Utils.GetAccessSettingsValue("fpServiceProvider"),
                    page.ControlMessage == LORVIRO.Res.Messages.OperateSuccess);
            });
        }

        /// <summary>
        /// Datagrams the service refuses get no reply; a good request afterwards still does.
        /// </summary>
        public string Malformed()
        {
            return Run(delegate
            {
                StartService();
                byte[][] datagrams = {
                    new byte[] { (byte)Command.DownLoadUser, 0xff, 0xff, 0xff, 0xff, 0, 0, 0, 0 },
                    new byte[] { (byte)Command.Connect, 50, 0, 0, 0, 0, 0, 0, 0, 65 },
                    new byte[] { 1, 2, 3 },
                    new byte[] { (byte)Command.DownLoadUser, 0, 0, 0, 0, 0, 0, 0, 0 } };
                string answers = string.Empty;
                using (UdpClient raw = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
                {
                    raw.Client.ReceiveTimeout = 1000;
                    foreach (byte[] datagram in datagrams)
                    {
                        raw.Send(datagram, datagram.Length, new IPEndPoint(IPAddress.Loopback, ServicePort));
                        try
                        {
                            IPEndPoint from = null;
                            raw.Receive(ref from);
                            answers += "R";
                        }
                        catch (SocketException)
                        {
                            answers += "-";
                        }
                    }
                }
                return answers;
            });
        }
    }

    /// <summary>
    /// A fresh program copy set to keep the enrolment client's users on the service over UDP,
    /// started as the program starts.
    /// </summary>
    public sealed class FpServiceFixture : IDisposable
    {
        private readonly DataProgram _program = new DataProgram();

        public FpServiceFixture()
        {
            string config = Path.Combine(Path.GetDirectoryName(Path.GetDirectoryName(_program.DatabaseFile)), "LORVIRO.Tests.dll.config");
            File.WriteAllText(config, File.ReadAllText(config).Replace("</configSections>",
                "</configSections><appSettings><add key=\"fpServiceProvider\" value=\"UdpAttProvider\" /></appSettings>"));
            _program.Scenario.StartUp();
            Scenario = _program.Create<FpServiceScenario>();
        }

        public FpServiceScenario Scenario { get; private set; }

        public void Dispose()
        {
            _program.Dispose();
        }
    }

    public class FpServiceTests : IClassFixture<FpServiceFixture>
    {
        private readonly FpServiceScenario _scenario;

        public FpServiceTests(FpServiceFixture fixture)
        {
            _scenario = fixture.Scenario;
        }

        [Fact]
        public void AnEnrolmentUploadedOverLoopbackArrivesInTheServiceDatabase()
        {
            Assert.Equal("Ann,0,True", _scenario.Upload());
        }

        [Fact]
        public void ADownloadBringsTheUserAndTemplateBackToTheReader()
        {
            Assert.Equal("Ann|4711|0,True", _scenario.Download());
        }

        [Fact]
        public void StartEnrolsTheFingerOnTheReaderAndUploadsItToTheService()
        {
            Assert.Equal("Bob,0,True,0", _scenario.EnrolWithStart());
        }

        [Fact]
        public void DeleteTakesTheTemplateOffTheReaderAndTheList()
        {
            Assert.Equal("0,0,0", _scenario.DeleteFromReader());
        }

        [Fact]
        public void SaveStoresTheUdpSettings()
        {
            Assert.Equal("127.0.0.1,49712,49713,2500,UdpAttProvider,True", _scenario.SaveUdpSettings());
        }

        [Fact]
        public void DatagramsWithABadHeaderOrNoRequestAreRefusedWithoutReply()
        {
            Assert.Equal("---R", _scenario.Malformed());
        }
    }
}
