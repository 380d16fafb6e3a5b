// Stand-in for the terminal maker's SDK (Riss.Devices), which can't be had here.
// Live monitoring: instead of receiving UDP or RS485 packets, Zd2911Monitor watches the terminal
// files (TerminalFile.cs) while it listens and reports every punch appended to one of them.
// UDP mode (Mode 0) watches the network terminals (all files but COM*.xml and USB.xml); RS485
// mode (Mode 1) watches COM<SerialPort>.xml. The terminal's Mac attribute travels as sn.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Xml.Linq;

namespace Riss.Devices
{
    public class Monitor
    {
        /// <summary>0 UDP, 1 RS485 serial.</summary>
        public int Mode { get; set; }
        public string UDPAddress { get; set; }
        public int UDPPort { get; set; }
        public int SerialPort { get; set; }
        public int SerialBaudRate { get; set; }
    }

    public delegate void ReceiveHandler(object sender, ReceiveEventArg e);

    public class ReceiveEventArg : EventArgs
    {
        /// <summary>The punch.</summary>
        public Record record;
        /// <summary>The terminal's MAC address (6 bytes), or null when it has none.</summary>
        public byte[] sn;
    }

    public class Zd2911Monitor
    {
        private const int PollMilliseconds = 300;

        private readonly Monitor monitor;
        private readonly object sync = new object();
        private Timer timer;
        private Dictionary<string, int> seen;

        public event ReceiveHandler ReceiveHandler;

        private Zd2911Monitor(Monitor monitor)
        {
            this.monitor = monitor;
        }

        public static Zd2911Monitor CreateZd2911Monitor(Monitor monitor)
        {
            return monitor == null ? null : new Zd2911Monitor(monitor);
        }

        public bool IsBusy
        {
            get { return timer != null; }
        }

        public bool OpenListen()
        {
            lock (sync)
            {
                if (timer == null)
                {
                    seen = new Dictionary<string, int>();
                    Poll(false);
                    timer = new Timer(delegate { Tick(); }, null, PollMilliseconds, PollMilliseconds);
                }
                return true;
            }
        }

        public void CloseListen()
        {
            lock (sync)
            {
                if (timer != null)
                {
                    timer.Dispose();
                    timer = null;
                }
            }
        }

        private void Tick()
        {
            if (!System.Threading.Monitor.TryEnter(sync))
                return;
            try
            {
                if (timer != null)
                    Poll(true);
            }
            finally
            {
                System.Threading.Monitor.Exit(sync);
            }
        }

        /// <summary>
        /// Compares each watched file's punch count with the last one seen and reports the punches
        /// added since. A file seen for the first time only sets the starting count.
        /// </summary>
        private void Poll(bool report)
        {
            List<KeyValuePair<Record, byte[]>> found = new List<KeyValuePair<Record, byte[]>>();
            lock (TerminalFile.Sync)
            {
                foreach (string path in Watched())
                {
                    TerminalFile t = TerminalFile.Load(path);
                    if (t == null)
                        continue;
                    try
                    {
                        List<XElement> records = t.Child("Records").Elements("Record").ToList();
                        int before;
                        if (report && seen.TryGetValue(path, out before))
                        {
                            byte[] sn = Mac(TerminalFile.Text(t.Root, "Mac"));
                            for (int i = before; i < records.Count; i++)
                                found.Add(new KeyValuePair<Record, byte[]>(t.ReadRecord(records[i]), sn));
                        }
                        seen[path] = records.Count;
                    }
                    catch (FormatException)
                    {
                        // A file being edited by hand is read again on the next tick.
                    }
                }
            }
            ReceiveHandler handler = ReceiveHandler;
            foreach (KeyValuePair<Record, byte[]> punch in found)
            {
                if (handler != null)
                {
                    ReceiveEventArg e = new ReceiveEventArg();
                    e.record = punch.Key;
                    e.sn = punch.Value;
                    handler(this, e);
                }
            }
        }

        private IEnumerable<string> Watched()
        {
            string folder = TerminalFile.Folder();
            if (!Directory.Exists(folder))
                return new string[0];
            if (monitor.Mode == 1)
                return Directory.GetFiles(folder, "COM" + monitor.SerialPort + ".xml");
            return Directory.GetFiles(folder, "*.xml").Where(f =>
            {
                string name = Path.GetFileName(f).ToUpperInvariant();
                return !name.StartsWith("COM") && name != "USB.XML";
            });
        }

        private static byte[] Mac(string text)
        {
            if (String.IsNullOrEmpty(text))
                return null;
            string[] parts = text.Split('-', ':');
            if (parts.Length != 6)
                return null;
            return parts.Select(p => Convert.ToByte(p, 16)).ToArray();
        }
    }
}
