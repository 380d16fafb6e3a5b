using System;
using System.Net;
using System.Text;
using System.Threading;
using System.Net.Sockets;
using System.Collections.Generic;
using LORVIRO.Entity;
using User = LORVIRO.Entity.User;
using Enroll = LORVIRO.Entity.Enroll;

namespace LORVIRO.FpSservice
{
    /// <summary>
    /// The fingerprint service: answers the enrolment clients (UdpClientClass) over UDP and
    /// keeps their users and templates in this program's database.
    /// A request starts with a header datagram [command:1][length:int32][0:int32]; a Connect
    /// carries the client name inline, other payloads follow in continuation datagrams
    /// (ClientInfo.SetReciveData). The reply is [length:int32][data] passed through
    /// EncrypData and sent in datagrams of at most MaxDatagram bytes. A datagram that does not
    /// fit (bad header, a request announced as longer than MaxDatagram bytes, more data than
    /// announced) is refused and gets no reply.
    /// A header announcing no data is a complete request.
    /// </summary>
    public class UdpServerClass
    {
        public const int MaxDatagram = 8192;

        private static readonly byte[] Key = Encoding.ASCII.GetBytes("LORVIRO.FpSservice");

        private UdpClient server;
        private Thread receiveThread;
        private readonly object salfeLock = new object();
        private readonly Dictionary<string, ClientInfo> clients = new Dictionary<string, ClientInfo>();

        /// <summary>
        /// Raised after each answered request and when the service starts or stops; Message
        /// says what happened. Raised on the receiving thread.
        /// </summary>
        public event EventHandler MessageChanged;

        public string Message = string.Empty;

        public int Port;

        public IPAddress Address;

        public UdpServerClass(IPAddress address, int port)
        {
            Address = address;
            Port = port;
        }

        public bool IsRunning
        {
            get { return server != null; }
        }

        /// <summary>
        /// Names of the clients that sent Connect.
        /// </summary>
        public List<string> ClientNames
        {
            get
            {
                List<string> names = new List<string>();
                lock (salfeLock)
                {
                    foreach (ClientInfo info in clients.Values)
                    {
                        if (!string.IsNullOrEmpty(info.ClientName)) names.Add(info.ClientName + " " + info.ClientEPT);
                    }
                }
                return names;
            }
        }

        /// <summary>
        /// The reversible coding of the reply bytes: each byte is XORed with the key byte of
        /// its position, so applying it twice gives the data back and any prefix of a reply can
        /// be decoded alone.
        /// </summary>
        public static byte[] EncrypData(byte[] data)
        {
            if (data == null) return null;
            byte[] result = new byte[data.Length];
            for (int i = 0; i < data.Length; i++)
            {
                result[i] = (byte)(data[i] ^ Key[i % Key.Length] ^ (byte)i);
            }
            return result;
        }

        public void Start()
        {
            if (server != null) return;
            server = new UdpClient(new IPEndPoint(Address, Port));
            receiveThread = new Thread(ReceiveLoop);
            receiveThread.IsBackground = true;
            receiveThread.Start();
            OnMessageChanged(string.Format("UDP {0}:{1} started", Address, Port));
        }

        public void Stop()
        {
            UdpClient s = server;
            server = null;
            if (s != null)
            {
                s.Close();
            }
            lock (salfeLock)
            {
                clients.Clear();
            }
            OnMessageChanged(string.Format("UDP {0}:{1} stopped", Address, Port));
        }

        private void OnMessageChanged(string message)
        {
            Message = message;
            EventHandler handler = MessageChanged;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        private void ReceiveLoop()
        {
            UdpClient s = server;
            while (s != null && server == s)
            {
                IPEndPoint remote = new IPEndPoint(IPAddress.Any, 0);
                byte[] data;
                try
                {
                    data = s.Receive(ref remote);
                }
                catch (SocketException)
                {
                    // A closed socket ends the loop; a reset from a gone client does not.
                    continue;
                }
                catch (ObjectDisposedException)
                {
                    break;
                }
                ClientInfo request = null;
                try
                {
                    // A datagram whose header cannot be taken (such as a length too large to
                    // hold) is refused like any other.
                    request = Receive(remote, data);
                    if (request == null) continue;
                    byte[] reply = Process(request);
                    ClientInfo info = GetClient(remote);
                    info.SetSendData(reply);
                    SendReply(s, info.SendData, remote);
                    OnMessageChanged(string.Format("{0} {1}: {2}", remote, request.CommandType, reply.Length));
                }
                catch (Exception ex)
                {
                    OnMessageChanged(string.Format("{0} {1}: {2}", remote, request == null ? (object)"?" : request.CommandType, ex.Message));
                }
            }
        }

        private ClientInfo GetClient(IPEndPoint remote)
        {
            lock (salfeLock)
            {
                ClientInfo info;
                if (!clients.TryGetValue(remote.ToString(), out info))
                {
                    info = new ClientInfo(remote);
                    clients.Add(remote.ToString(), info);
                }
                return info;
            }
        }

        /// <summary>
        /// Hands a datagram to its client's state; returns a copy of the request once it is
        /// complete, null while more is awaited or when the datagram is refused.
        /// </summary>
        public ClientInfo Receive(IPEndPoint remote, byte[] data)
        {
            ClientInfo info = GetClient(remote);
            if (!info.SetReciveData(data))
            {
                // A header announcing no data is the whole request; any other false answer
                // means more is awaited or the datagram was refused.
                bool emptyRequest = data.Length >= 9 && BitConverter.ToInt32(data, 5) == 0
                    && BitConverter.ToInt32(data, 1) == 0 && info.ReciveData != null && info.ReciveData.Length == 0;
                if (!emptyRequest)
                {
                    return null;
                }
            }
            if (info.CommandType == Command.Exist)
            {
                lock (salfeLock)
                {
                    clients.Remove(remote.ToString());
                }
            }
            return info.Clone();
        }

        private static void SendReply(UdpClient s, byte[] sendData, IPEndPoint remote)
        {
            int offset = 0;
            do
            {
                int size = Math.Min(MaxDatagram, sendData.Length - offset);
                byte[] part = new byte[size];
                Array.Copy(sendData, offset, part, 0, size);
                s.Send(part, size, remote);
                offset += size;
            } while (offset < sendData.Length);
        }

        /// <summary>
        /// Carries out a complete request and gives the reply data.
        /// </summary>
        protected virtual byte[] Process(ClientInfo request)
        {
            byte[] data = request.ReciveData ?? new byte[0];
            switch (request.CommandType)
            {
                case Command.Connect:
                    return Encoding.Default.GetBytes(Environment.MachineName);
                case Command.UpLoadUser:
                    return UpLoadUser(data);
                case Command.UpLoadEnroll:
                    return UpLoadEnroll(data);
                case Command.DownLoadUser:
                    return DownLoadUser(Encoding.Default.GetString(data));
                case Command.DownLoadEnroll:
                    return DownLoadEnroll(Encoding.Default.GetString(data));
                default:
                    return new byte[0];
            }
        }

        /// <summary>
        /// [DIN:4][name]: adds the user, or renames the user with this DIN. The reply is the DIN.
        /// </summary>
        private static byte[] UpLoadUser(byte[] data)
        {
            if (data.Length < 4) throw new ArgumentException("UpLoadUser data");
            uint din = BitConverter.ToUInt32(data, 0);
            string name = Encoding.Default.GetString(data, 4, data.Length - 4);
            User user = User.GetUserByDIN(din);
            if (user == null)
            {
                user = new User();
                user.IsNew = true;
                user.DIN = din;
                user.PIN = din.ToString();
                user.DeptId = Dept.Depts.Count > 0 ? Dept.Depts[0].ID : string.Empty;
                user.RegisterDate = DateTime.Now;
            }
            user.UserName = name;
            user.Save();
            return BitConverter.GetBytes(din);
        }

        /// <summary>
        /// FPINFO bytes: stores the template as the Enroll of its DIN and backup number. The
        /// reply is the DIN and the backup number.
        /// </summary>
        private static byte[] UpLoadEnroll(byte[] data)
        {
            if (data.Length != FpHelper.ARM9Size) throw new ArgumentException("UpLoadEnroll data");
            FPINFO fi = FpHelper.BytesToStruct<FPINFO>(data, 0, data.Length);
            Enroll enroll = null;
            foreach (Enroll e in Enroll.GetEnrolls(fi.ID))
            {
                if (e.BackupNumber == fi.FingerNum) enroll = e;
            }
            if (enroll == null)
            {
                enroll = new Enroll();
                enroll.IsNew = true;
            }
            enroll.DIN = fi.ID;
            enroll.Enable = (fi.Valid == 1);
            enroll.Privilege = fi.Manager;
            enroll.BackupNumber = fi.FingerNum;
            enroll.Fingerprint = FpServiceBase.MakeLongeFingerprint(fi);
            enroll.Password = string.Empty;
            enroll.Save();
            byte[] reply = new byte[5];
            Array.Copy(BitConverter.GetBytes(fi.ID), reply, 4);
            reply[4] = fi.FingerNum;
            return reply;
        }

        /// <summary>
        /// The users with a template whose name or DIN contains the query (all for an empty
        /// query).
        /// </summary>
        private static List<User> QueryUsers(string query)
        {
            query = query.Trim();
            List<User> users = new List<User>();
            foreach (User u in User.Users)
            {
                if (query.Length == 0 || u.DIN.ToString().Contains(query)
                    || (u.UserName != null && u.UserName.IndexOf(query, StringComparison.OrdinalIgnoreCase) >= 0))
                {
                    if (FpHelper.GetEnrolls(new List<User>(new User[] { u }), true).Count > 0) users.Add(u);
                }
            }
            return users;
        }

        /// <summary>
        /// "DIN|name|backup numbers@..." with the backup numbers separated by ';'.
        /// </summary>
        private static byte[] DownLoadUser(string query)
        {
            List<string> records = new List<string>();
            foreach (User u in QueryUsers(query))
            {
                List<string> bns = new List<string>();
                foreach (Enroll e in FpHelper.GetEnrolls(new List<User>(new User[] { u }), true))
                {
                    bns.Add(e.BackupNumber.ToString());
                }
                records.Add(string.Format("{0}|{1}|{2}", u.DIN, (u.UserName ?? string.Empty).Replace("|", " ").Replace("@", " "), string.Join(";", bns.ToArray())));
            }
            return Encoding.Default.GetBytes(string.Join("@", records.ToArray()));
        }

        /// <summary>
        /// The FPINFO bytes of the templates of the queried users, one after another.
        /// </summary>
        private static byte[] DownLoadEnroll(string query)
        {
            List<byte> data = new List<byte>();
            foreach (Enroll e in FpHelper.GetEnrolls(QueryUsers(query), true))
            {
                byte[] bd = FpHelper.GetFpShortData(e.Fingerprint ?? string.Empty);
                if (bd != null) data.AddRange(bd);
            }
            return data.ToArray();
        }
    }
}
