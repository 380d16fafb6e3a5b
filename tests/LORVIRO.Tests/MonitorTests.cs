/*
 * xUnit facts that each run one MonitorScenario job in the program copy's domain and compare the
 * semicolon-joined text it returns. Because IClassFixture gives all facts one fixture, every job
 * shares that domain's UserSettings.Instance, application settings and database, so each job sets
 * the flags it relies on and resets start-up monitoring afterwards. A job creates users, writes a
 * terminal XML file and builds a main window, whose handle must exist before StartMonitor. It then
 * appends punch records to the file and pumps window messages until the effect shows. Finally it
 * reads back records, forms or settings, stops monitoring and disposes the windows.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using LORVIRO.DeviceForms;
using LORVIRO.Entity;
using LORVIRO.Providers;
using LORVIRO.SysForms;
using Xunit;
using static LORVIRO.Tests.Reflect;

namespace LORVIRO.Tests
{
    /// <summary>
    /// Live monitoring from the main window: a punch appended to a terminal file while the
    /// program listens is saved and notified, the monitor windows show it, stopping ends it.
    /// </summary>
    public class MonitorTests : IClassFixture<ProgramFixture<MonitorScenario>>
    {
        /// <summary>
        /// The proxy to the scenario object in the program's domain; calls on it cross domains, so
        /// only strings come back.
        /// </summary>
        private readonly MonitorScenario _scenario;

        public MonitorTests(ProgramFixture<MonitorScenario> fixture)
        {
            _scenario = fixture.Scenario;
        }

        /// <summary>
        /// Expected text: listening flag; record count, then DIN, clock and AttTypeId of each saved
        /// record for DIN 5; then the pop-up's name text and the DIN of its record.
        /// </summary>
        [Fact]
        public void APunchWhileListeningIsSavedAndNotifiedWithThePhoto()
        {
            // Listening, one record saved with the terminal's clock, the photo pop-up for DIN 5.
            Assert.Equal("True;1,5,08:00:05,H01;Ann,5", _scenario.NormalMonitor());
        }

        /// <summary>
        /// Expected text: monitor window type and visibility, then grid row count, the name in cell
        /// 1 of the first row and the clock of the AttRecord in that row's Tag.
        /// </summary>
        [Fact]
        public void TheFullScreenMonitorShowsThePunchInItsHistory()
        {
            Assert.Equal("MonitorASForm,True;1:Ann,08:10:00", _scenario.HistoryMonitor());
        }

        /// <summary>
        /// Expected text: the full-screen monitor opened with the stored path in its box; after
        /// Apply the settings panel is hidden, the form has a background image, and the image file
        /// still exists.
        /// </summary>
        [Fact]
        public void ApplyingTheMonitorSettingsKeepsTheStoredBackgroundImage()
        {
            Assert.Equal("MonitorASForm,True;False,True,True", _scenario.ApplyWithBackground());
        }

        [Fact]
        public void TheVideoMonitorPostsThePunchWithACameraPicture()
        {
            // The head image comes from the user-info address; the post carries the punch and a JPEG.
            Assert.Equal("MonitorVForm,Ann;/info,/head.png,/push;7,True,True;True", _scenario.VideoMonitor());
        }

        /// <summary>
        /// Expected text: MonitorMode 0, port 5107, start-up monitoring on and photo pop-up off as
        /// stored, then listening true and the Start button disabled.
        /// </summary>
        [Fact]
        public void StartOnTheTerminalPageStoresTheMonitoringSettingsShown()
        {
            Assert.Equal("0,5107,True,False;True,False", _scenario.StartWithSettings());
        }

        /// <summary>
        /// Each log-in enables the auto-run timer (True); only the second, with start-up monitoring
        /// on, ends up monitoring.
        /// </summary>
        [Fact]
        public void MonitoringStartsAfterTheLogInOnlyWhenSetToStartWithTheProgram()
        {
            Assert.Equal("True,False;True,True", _scenario.AutoStart());
        }

        /// <summary>
        /// Expected text: listening before and after the stop, no record for a punch appended after
        /// the stop, then the UDP notice sent while monitoring adds user 98 and the one after the
        /// stop adds no user 99.
        /// </summary>
        [Fact]
        public void StoppingEndsTheListening()
        {
            Assert.Equal("True,False;0;True,False", _scenario.StopMonitor());
        }
    }

    /// <summary>
    /// Runs in the program's domain. Each job uses its own terminal file and DIN, starts
    /// monitoring on a main window, appends punches and reports what it saw as text.
    /// </summary>
    public class MonitorScenario : ProgramScenario
    {
        /// <summary>
        /// Read once, when the type first initializes in the program domain; punches use fixed
        /// hours of that day, so the expected clocks do not depend on the time of the run.
        /// </summary>
        private static readonly DateTime Day = DateTime.Today;

        public string NormalMonitor()
        {
            return Run(delegate
            {
                User user = NewUser(5, "Ann");
                // Stores a PNG under the user's UID, giving the notify pop-up a photo to show.
                ImageBin photo = ImageBin.GetImage(user.UID.ToString());
                photo.Data = Picture(ImageFormat.Png);
                photo.Save();
                UserSettings.Instance.AdvancedMonitor = false;
                UserSettings.Instance.ShowUserImageInMonitorNotify = true;
                string terminal = NewTerminal("127.0.0.1_5101.xml");

                Guider guider = NewGuider();
                guider.StartMonitor();
                string listening = guider.InMonitoring.ToString();
                // The terminal file already holds a DIN 1 punch at 07:00; this adds DIN 5 at
                // 08:00:05, and only DIN 5 records are counted below.
                AppendPunch(terminal, 5, Day.AddHours(8).AddSeconds(5));
                NotifyForm notify = null;
                // The pop-up opens on the window's thread, so messages are pumped until one
                // appears or 10 s pass; none gives "none".
                Pump(() => (notify = Application.OpenForms.OfType<NotifyForm>().FirstOrDefault()) != null);
                string shown = notify == null ? "none" : Text(notify, "nameText") + "," + notify.Record.DIN;
                guider.StopMonitor();

                // Read after StopMonitor, so the count holds only what the listener saved while it
                // ran.
                List<AttRecord> saved = Records(5);
                string records = saved.Count + "," + string.Join(" ", saved.Select(r => r.DIN + "," + r.Clock.ToString("HH:mm:ss") + "," + r.AttTypeId));
                CloseAll(guider);
                return listening + ";" + records + ";" + shown;
            });
        }

        public string HistoryMonitor()
        {
            return Run(delegate
            {
                NewUser(6, "Ann");
                UserSettings.Instance.AdvancedMonitor = true;
                // With the push address empty, the advanced monitor opens the full-screen window
                // (MonitorASForm), not the video one.
                Settings("RealtimePushUrlImage", string.Empty);
                string terminal = NewTerminal("127.0.0.1_5102.xml");

                Guider guider = NewGuider();
                guider.StartMonitor();
                Form form = MonitorForm.Instance.Form;
                AppendPunch(terminal, 6, Day.AddHours(8).AddMinutes(10));
                DataGridView grid = (DataGridView)form.Controls.Find("recordsDataGridView", true)[0];
                // Rows fill on the window's thread; if none arrive within the wait, Rows[0] throws
                // and Run reports that as the failure.
                Pump(() => grid.Rows.Count > 0);
                string result = form.GetType().Name + "," + form.Visible + ";" + grid.Rows.Count + ":" + grid.Rows[0].Cells[1].Value + ","
                    + ((AttRecord)grid.Rows[0].Tag).Clock.ToString("HH:mm:ss");
                guider.StopMonitor();
                CloseAll(guider);
                return result;
            });
        }

        public string VideoMonitor()
        {
            return Run(delegate
            {
                NewUser(7, "Ann");
                UserSettings.Instance.AdvancedMonitor = true;
                // Stored one below a free port, as in StopMonitor, which sends terminal notices to
                // the port above UDPPort.
                UserSettings.Instance.UDPPort = FreeUdpPort() - 1;
                string terminal = NewTerminal("127.0.0.1_5103.xml");
                List<string> requests = new List<string>();
                string push = null;
                using (HttpListener web = new HttpListener())
                {
                    string prefix = "http://127.0.0.1:" + FreeTcpPort() + "/";
                    web.Prefixes.Add(prefix);
                    web.Start();
                    // push is a captured local passed by ref, so Serve's assignment is seen by the
                    // wait at the Pump below.
                    Thread server = new Thread(delegate () { Serve(web, prefix, requests, ref push); });
                    server.IsBackground = true;
                    server.Start();
                    // A non-empty push address together with AdvancedMonitor gives the video
                    // window (MonitorVForm) expected below.
                    Settings("RealtimePushUrlImage", prefix + "push");
                    Settings("UserInfoUrl", prefix + "info");

                    Guider guider = NewGuider();
                    guider.StartMonitor();
                    Form form = MonitorForm.Instance.Form;
                    Control camera = form.Controls.Find("videoSourcePlayer", true)[0];
                    // Waits for the first camera frame, so the punch that follows can be posted
                    // with a picture.
                    Pump(() => ((AForge.Controls.VideoSourcePlayer)camera).GetCurrentVideoFrame() != null);
                    AppendPunch(terminal, 7, DateTime.Now);
                    // Serve sets push only after answering /push, so leaving this wait means the
                    // post arrived; the requests list already holds /info and /head.png in the
                    // order they came.
                    Pump(() => push != null);
                    string shown = form.GetType().Name + "," + Text(form, "nameLabel");
                    guider.StopMonitor();
                    CloseAll(guider);

                    // The post: the punch as JSON, the picture as hex digits of a JPEG.
                    Dictionary<string, string> fields = (push ?? string.Empty).Split('&').Select(p => p.Split('='))
                        .ToDictionary(p => p[0], p => p.Length > 1 ? WebUtility.UrlDecode(p[1]) : string.Empty);
                    string img = fields.ContainsKey("imgData") ? fields["imgData"] : string.Empty;
                    // DIN from the JSON in field dr ("-" when missing), whether the image hex
                    // starts with FFD8 (a JPEG's first two bytes), and whether a token field was
                    // posted.
                    string posted = (fields.ContainsKey("dr") ? Newtonsoft.Json.Linq.JObject.Parse(fields["dr"])["DIN"].ToString() : "-") + ","
                        + img.StartsWith("FFD8") + "," + fields.ContainsKey("token");
                    // True when the picture fetched from /head.png was stored as the user's image.
                    bool headSaved = ImageBin.GetImage(User.GetUserByDIN(7).UID.ToString()).IsNotEmpty;
                    // The server thread can still add to the list, so it is read under the same
                    // lock Serve uses.
                    lock (requests)
                        return shown + ";" + string.Join(",", requests) + ";" + posted + ";" + headSaved;
                }
            });
        }

        /// <summary>
        /// A background image stored earlier: the full-screen monitor opens with it in the path
        /// box; its settings are opened and applied unchanged.
        /// </summary>
        public string ApplyWithBackground()
        {
            return Run(delegate
            {
                UserSettings.Instance.AdvancedMonitor = true;
                Settings("RealtimePushUrlImage", string.Empty);
                // The image folder in the program copy, not beside the test host.
                string images = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Images", "MonitorBackgroudImage");
                // All three parameters point into the created folder, so the form finds the
                // written JPEG at the path it shows.
                LORVIRO.DAL.Parameter.MornitorBackgroundImageDirectory = images;
                LORVIRO.DAL.Parameter.MonitorBackgroundImage = Path.Combine(images, "backGroundImage.jpg");
                LORVIRO.DAL.Parameter.MonitorBackgroundImageTemp = Path.Combine(images, "backGroundImageTemp.jpg");
                Directory.CreateDirectory(images);
                File.WriteAllBytes(LORVIRO.DAL.Parameter.MonitorBackgroundImage, Picture(ImageFormat.Jpeg));
                NewTerminal("127.0.0.1_5108.xml");
                Guider guider = NewGuider();
                try
                {
                    guider.StartMonitor();
                    Form form = MonitorForm.Instance.Form;
                    // True when the path box shows exactly the stored image path.
                    string opened = form.GetType().Name + "," + (Text(form, "backgroundImageTextBox") == LORVIRO.DAL.Parameter.MonitorBackgroundImage);
                    Click(form, "settingToolStripButton_Click");
                    Click(form, "applyButton_Click");
                    // Read after Apply: a hidden panel, a form background image and a
                    // still-present file show that Apply kept the stored image.
                    return opened + ";" + Get<Panel>(form, "settingPanel").Visible + "," + (form.BackgroundImage != null) + ","
                        + File.Exists(LORVIRO.DAL.Parameter.MonitorBackgroundImage);
                }
                finally
                {
                    // In finally, so monitoring stops and the windows are disposed even when a
                    // lookup throws, leaving the shared domain clean for later jobs.
                    guider.StopMonitor();
                    CloseAll(guider);
                }
            });
        }

        public string StopMonitor()
        {
            return Run(delegate
            {
                NewUser(8, "Ann");
                UserSettings.Instance.AdvancedMonitor = false;
                string terminal = NewTerminal("127.0.0.1_5104.xml");
                Guider guider = NewGuider();
                guider.StartMonitor();
                bool before = guider.InMonitoring;
                guider.StopMonitor();
                AppendPunch(terminal, 8, Day.AddHours(9));
                // The condition never holds, so this pumps the full 1.5 s, giving any listener
                // still running time to save the punch; the count must stay 0.
                Pump(() => false, 1500);
                string result = before + "," + guider.InMonitoring + ";" + Records(8).Count;

                // The video monitor takes terminal notices on UDP while monitoring, and no more after.
                int port = FreeUdpPort();
                UserSettings.Instance.UDPPort = port - 1;
                UserSettings.Instance.AdvancedMonitor = true;
                Settings("RealtimePushUrlImage", "http://127.0.0.1:9/push");
                guider.StartMonitor();
                SendUserNotice(port, 98, "Wei");
                // Up to 5 s for the notice to create user 98; the wait after the stop is shorter,
                // since no user is expected.
                Pump(() => User.GetUserByDIN(98) != null, 5000);
                guider.StopMonitor();
                SendUserNotice(port, 99, "Bo");
                Pump(() => User.GetUserByDIN(99) != null, 1500);
                CloseAll(guider);
                return result + ";" + (User.GetUserByDIN(98) != null) + "," + (User.GetUserByDIN(99) != null);
            });
        }

        /// <summary>
        /// The monitoring page of the terminal window: start with start-up monitoring ticked,
        /// then another listen port and the photo pop-up off; Start stores them and listens.
        /// </summary>
        public string StartWithSettings()
        {
            return Run(delegate
            {
                // The administrator is set as operator before the terminal window is built.
                Guider.Operator = User.Administrator;
                UserSettings.Instance.AdvancedMonitor = false;
                UserSettings.Instance.AutoMonitorOnAppStartup = false;
                UserSettings.Instance.ShowUserImageInMonitorNotify = true;
                Guider guider = NewGuider();
                DeviceForm form = guider.DeviceForm;
                form.Show();
                Application.DoEvents();
                Get<CheckBox>(form, "autoMonitorOnAppStartupCheckBox").Checked = true;
                // Set before Start, so the stored UDPPort 5107 shows that Start reads the page's
                // controls.
                Get<NumericUpDown>(form, "nud_ListenPort").Value = 5107;
                Get<CheckBox>(form, "showUserImageCheckBox").Checked = false;
                // Runs the handler directly with a null sender, as a click would call it.
                Call(form, "startMonitorButton_Click", null, EventArgs.Empty);
                UserSettings stored = UserSettings.Instance;
                string result = stored.MonitorMode + "," + stored.UDPPort + "," + stored.AutoMonitorOnAppStartup + "," + stored.ShowUserImageInMonitorNotify
                    + ";" + guider.InMonitoring + "," + Get<Button>(form, "startMonitorButton").Enabled;
                guider.StopMonitor();
                // Resets start-up monitoring so a later job's log-in does not start monitoring on
                // its own.
                UserSettings.Instance.AutoMonitorOnAppStartup = false;
                form.Dispose();
                CloseAll(guider);
                return result;
            });
        }

        /// <summary>
        /// Log-ins, first with start-up monitoring off, then on: the main window's timer after
        /// the log-in starts monitoring only in the second.
        /// </summary>
        public string AutoStart()
        {
            return Run(delegate
            {
                UserSettings.Instance.AdvancedMonitor = false;
                Guider guider = NewGuider();
                // The main window's private timer, read by reflection, that starts monitoring
                // after a log-in.
                System.Windows.Forms.Timer timer = Get<System.Windows.Forms.Timer>(guider, "autoRunMonitorTimer");
                Func<bool, string> logIn = delegate (bool auto)
                {
                    UserSettings.Instance.AutoMonitorOnAppStartup = auto;
                    // Clears the logged-in state so ShowLoginForm goes through a fresh log-in each
                    // time.
                    Guider.IsValid = false;
                    Guider.Operator = null;
                    guider.ShowLoginForm();
                    // Read straight after the log-in: the timer is enabled in both runs, whatever
                    // the setting.
                    string started = timer.Enabled + ",";
                    // Waits until the timer turns itself off, then reports whether monitoring
                    // started.
                    Pump(() => !timer.Enabled);
                    return started + guider.InMonitoring;
                };
                // The first log-in has start-up monitoring off and gives "True,False"; the second
                // gives "True,True".
                string result = logIn(false) + ";" + logIn(true);
                guider.StopMonitor();
                UserSettings.Instance.AutoMonitorOnAppStartup = false;
                CloseAll(guider);
                return result;
            });
        }

        private static Guider NewGuider()
        {
            Guider guider = new Guider();
            // The listener queues notifications to the window's thread, which needs a handle.
            IntPtr handle = guider.Handle;
            return guider;
        }

        private static void CloseAll(Guider guider)
        {
            // Copies the list first, because disposing a form removes it from OpenForms during the
            // loop.
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                if (form is NotifyForm)
                    form.Dispose();
            }
            guider.Dispose();
        }

        private static List<AttRecord> Records(ulong din)
        {
            // Filters by DIN, so the DIN 1 punch every terminal file starts with and other jobs'
            // records are left out.
            return AttService.GetAllRecord().Where(r => r.DIN == din).ToList();
        }

        private static string NewTerminal(string name)
        {
            string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Terminals");
            // Points the device layer at the program copy's Terminals folder; each job uses its
            // own file name there, so punches of different jobs never mix.
            Riss.Devices.DeviceConnection.TerminalsFolder = folder;
            Directory.CreateDirectory(folder);
            string path = Path.Combine(folder, name);
            // Each terminal file starts with one DIN 1 punch at 07:00 of Day, and Mac matches the
            // MAC that SendUserNotice puts in its packets.
            new XElement("Terminal", new XAttribute("DN", 1), new XAttribute("Mac", "0A-1B-2C-3D-4E-5F"),
                new XElement("Records", Punch(1, Day.AddHours(7)))).Save(path);
            return path;
        }

        private static XElement Punch(ulong din, DateTime clock)
        {
            // The clock is written as yyyy-MM-dd HH:mm:ss; seconds are kept, as NormalMonitor's
            // 08:00:05 needs.
            return new XElement("Record", new XAttribute("DN", 1), new XAttribute("DIN", din),
                new XAttribute("Clock", clock.ToString("yyyy-MM-dd HH:mm:ss")), new XAttribute("Verify", 1), new XAttribute("Action", 0));
        }

        private static void AppendPunch(string terminal, ulong din, DateTime clock)
        {
            // Loads, appends and saves the whole file, so the new record comes after every earlier
            // one.
            XElement root = XElement.Load(terminal);
            root.Element("Records").Add(Punch(din, clock));
            root.Save(terminal);
        }

        /// <summary>Runs the window's messages until done holds or the time is up.</summary>
        private static void Pump(Func<bool> done, int milliseconds = 10000)
        {
            // Pump returns without a result; callers check their condition again afterwards.
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        private static string Text(Control parent, string name)
        {
            Control[] found = parent.Controls.Find(name, true);
            // "-" when no control of that name exists anywhere under parent.
            return found.Length == 0 ? "-" : found[0].Text;
        }

        private static void Settings(string name, string value)
        {
            // The settings class lives in the program assembly; its Default instance's indexer
            // sets the value for this run without calling Save.
            Type settings = typeof(Guider).Assembly.GetType("LORVIRO.Properties.Settings");
            System.Configuration.ApplicationSettingsBase instance = (System.Configuration.ApplicationSettingsBase)settings.GetProperty("Default").GetValue(null);
            instance[name] = value;
        }

        private static byte[] Picture(ImageFormat format)
        {
            // A 40×50 orange image, encoded in the format asked for.
            using (Bitmap bitmap = new Bitmap(40, 50))
            using (MemoryStream stream = new MemoryStream())
            {
                using (Graphics g = Graphics.FromImage(bitmap))
                    g.Clear(Color.Orange);
                bitmap.Save(stream, format);
                return stream.ToArray();
            }
        }

        /// <summary>
        /// The local web listener: /info answers with the address of /head.png, /head.png with a
        /// picture, /push keeps the posted form.
        /// </summary>
        private static void Serve(HttpListener web, string prefix, List<string> requests, ref string push)
        {
            // Ends when the listener stops; GetContext then throws, and the loop returns quietly.
            while (web.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = web.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                string path = context.Request.Url.AbsolutePath;
                string body;
                // The request body is read in full before answering; only /push's body is kept.
                using (StreamReader reader = new StreamReader(context.Request.InputStream))
                    body = reader.ReadToEnd();
                lock (requests)
                    requests.Add(path);
                byte[] answer = Encoding.ASCII.GetBytes("ok");
                if (path == "/info")
                    answer = Encoding.ASCII.GetBytes(prefix + "head.png");
                else if (path == "/head.png")
                    answer = Picture(ImageFormat.Png);
                context.Response.ContentLength64 = answer.Length;
                context.Response.OutputStream.Write(answer, 0, answer.Length);
                context.Response.Close();
                // push is set after the response closes, so the monitor's post has completed when
                // the test sees it.
                if (path == "/push")
                    push = body;
            }
        }

        /// <summary>A terminal's user notice: prefix 2015080710, MAC, then DIN, name and comment.</summary>
        private static void SendUserNotice(int port, ulong din, string name)
        {
            // A 130-byte packet, zero except: the prefix value at offset 4, the six MAC bytes at
            // 8–13, the DIN as 8 bytes at 14–21, and the UTF-16 name from 22 (six bytes for
            // "Wei").
            byte[] packet = new byte[14 + 116];
            BitConverter.GetBytes(2015080710u).CopyTo(packet, 4);
            new byte[] { 0x0A, 0x1B, 0x2C, 0x3D, 0x4E, 0x5F }.CopyTo(packet, 8);
            BitConverter.GetBytes(din).CopyTo(packet, 14);
            Encoding.Unicode.GetBytes(name).CopyTo(packet, 22);
            using (UdpClient client = new UdpClient())
                client.Send(packet, packet.Length, new IPEndPoint(IPAddress.Loopback, port));
        }

        private static int FreeTcpPort()
        {
            // Port 0 lets the system choose a free loopback port; it is read and then released for
            // the HttpListener prefix.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        private static int FreeUdpPort()
        {
            // As for TCP: port 0 picks a free UDP port, which is released when the client is
            // disposed.
            using (UdpClient probe = new UdpClient(0))
                return ((IPEndPoint)probe.Client.LocalEndPoint).Port;
        }
    }
}
