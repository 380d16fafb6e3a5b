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
        /// Enrols a finger on the reader (three presses) and uploads the user as the enrolment
        /// page does once the reader reports success.
        /// </summary>
        private void EnrolAndUpload()
        {
            if (_page != null) return;
            StartService();
            File.Delete(ReaderDevic.SlotFile);
            File.Delete(LocalDataSaveHelper.FileName);
            string finger = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Reader");
            Directory.CreateDirectory(finger);
            File.WriteAllText(Path.Combine(finger, "finger.txt"), "ann-right-index");
            ReaderDevic.Open();
            ReaderDevic.EnrollStart();
            for (int i = 1; i <= 3; i++)
            {
                ReaderDevic.Capture();
                if (ReaderDevic.EnrollNth(i) < 0) throw new InvalidOperationException("press " + i);
            }
            ReaderDevic.EnrollEnd(4711, 0, 0);
            ReaderDevic.Close();
            Directory.Delete(finger, true);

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
        public void DatagramsWithABadHeaderOrNoRequestAreRefusedWithoutReply()
        {
            Assert.Equal("---R", _scenario.Malformed());
        }
    }
}
