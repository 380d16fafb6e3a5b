using System;
using System.Net;
using System.Text;
using System.Threading;
using System.Net.Sockets;

namespace LORVIRO.FpSservice
{
    /// <summary>
    /// The enrolment client's side of the exchange with the fingerprint service
    /// (UdpServerClass). Send works on a thread of its own, one request after the other; when
    /// the reply has arrived it sets CurrentCommand and ReciveData and raises MessageChanged
    /// (on that thread). A request that gets no reply within the time-out raises nothing;
    /// ErrorMessage tells why.
    /// </summary>
    public class UdpClientClass
    {
        /// <summary>
        /// Largest continuation datagram of a request.
        /// </summary>
        public const int MaxDatagram = 1024;

        /// <summary>
        /// The command of the last answered request.
        /// </summary>
        public static Command CurrentCommand = Command.Connect;

        /// <summary>
        /// The port the last created client receives on.
        /// </summary>
        public static int LocalListenPort = 0;

        public event EventHandler MessageChanged;

        public IPEndPoint SendDataServerIPE;

        /// <summary>
        /// The data of the last reply.
        /// </summary>
        public byte[] ReciveData;

        public string ErrorMessage = string.Empty;

        private readonly int localPort;
        private readonly int timeout;
        private readonly object sendLock = new object();
        private bool connected = false;

        public UdpClientClass(string serverIp, int serverPort, int localPort, int timeout)
        {
            // No address set yet means the service on this machine.
            IPAddress address = string.IsNullOrEmpty(serverIp) ? IPAddress.Loopback : IPAddress.Parse(serverIp);
            SendDataServerIPE = new IPEndPoint(address, serverPort);
            this.localPort = localPort;
            this.timeout = timeout;
            LocalListenPort = localPort;
        }

        /// <summary>
        /// Sends the request in the background.
        /// </summary>
        public void Send(Command command, byte[] data)
        {
            Thread thread = new Thread(delegate()
            {
                SendAndWait(command, data);
            });
            thread.IsBackground = true;
            thread.Start();
        }

        /// <summary>
        /// Sends the request and waits for the reply (a Connect first, once per client).
        /// True when the reply arrived.
        /// </summary>
        public bool SendAndWait(Command command, byte[] data)
        {
            lock (sendLock)
            {
                try
                {
                    using (UdpClient udp = new UdpClient(new IPEndPoint(IPAddress.Any, localPort)))
                    {
                        udp.Client.ReceiveTimeout = timeout;
                        if (!connected && command != Command.Connect)
                        {
                            Exchange(udp, Command.Connect, Encoding.Default.GetBytes(Environment.MachineName));
                            connected = true;
                        }
                        byte[] reply = Exchange(udp, command, data ?? new byte[0]);
                        if (command == Command.Connect) connected = true;
                        ReciveData = reply;
                        CurrentCommand = command;
                    }
                }
                catch (Exception ex)
                {
                    ErrorMessage = string.Format("{0}: {1}", command, ex.Message);
                    return false;
                }
            }
            EventHandler handler = MessageChanged;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
            return true;
        }

        private byte[] Exchange(UdpClient udp, Command command, byte[] data)
        {
            foreach (byte[] datagram in MakeDatagrams(command, data))
            {
                udp.Send(datagram, datagram.Length, SendDataServerIPE);
            }
            return ReceiveReply(udp);
        }

        /// <summary>
        /// The header [command:1][length:int32][0:int32] (with a Connect's data inline), then
        /// the data in continuation datagrams (none for an empty payload). The
        /// service takes any datagram of 9 or more bytes with four zero bytes at 5 for a new
        /// header, so a piece that would look like one is cut to 8 bytes.
        /// </summary>
        public static System.Collections.Generic.List<byte[]> MakeDatagrams(Command command, byte[] data)
        {
            System.Collections.Generic.List<byte[]> datagrams = new System.Collections.Generic.List<byte[]>();
            bool inline = command == Command.Connect;
            byte[] header = new byte[9 + (inline ? data.Length : 0)];
            header[0] = (byte)command;
            Array.Copy(BitConverter.GetBytes(data.Length), 0, header, 1, 4);
            if (inline) Array.Copy(data, 0, header, 9, data.Length);
            datagrams.Add(header);
            if (inline) return datagrams;
            int offset = 0;
            while (offset < data.Length)
            {
                int size = Math.Min(MaxDatagram, data.Length - offset);
                if (size >= 9 && BitConverter.ToInt32(data, offset + 5) == 0)
                {
                    size = 8;
                }
                byte[] part = new byte[size];
                Array.Copy(data, offset, part, 0, size);
                datagrams.Add(part);
                offset += size;
            }
            return datagrams;
        }

        /// <summary>
        /// Reads [length:int32][data] coded with UdpServerClass.EncrypData, in as many
        /// datagrams as it takes; a time-out throws.
        /// </summary>
        private byte[] ReceiveReply(UdpClient udp)
        {
            System.IO.MemoryStream received = new System.IO.MemoryStream();
            int total = -1;
            while (total < 0 || received.Length < total + 4)
            {
                IPEndPoint remote = new IPEndPoint(IPAddress.Any, 0);
                byte[] part = udp.Receive(ref remote);
                if (!remote.Address.Equals(SendDataServerIPE.Address) || remote.Port != SendDataServerIPE.Port)
                {
                    continue;
                }
                received.Write(part, 0, part.Length);
                if (total < 0 && received.Length >= 4)
                {
                    byte[] head = new byte[4];
                    Array.Copy(received.GetBuffer(), head, 4);
                    total = BitConverter.ToInt32(UdpServerClass.EncrypData(head), 0);
                    if (total < 0) throw new InvalidOperationException("reply length " + total);
                }
            }
            byte[] reply = UdpServerClass.EncrypData(received.ToArray());
            byte[] data = new byte[total];
            Array.Copy(reply, 4, data, 0, total);
            return data;
        }
    }
}
