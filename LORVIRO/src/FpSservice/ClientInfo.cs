/*
 * Holds one UDP client's endpoint, name, last command, an incoming message reassembled from
 * datagrams and a framed, encrypted reply. SetReciveData reads a header datagram, then appends
 * later datagrams until the announced length is reached. One lock guards these methods and Clone.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Net;

namespace LORVIRO.FpSservice {
    public class ClientInfo {
        public string ClientName;
        private object salfeLock = new object();
        public Command CommandType;
        public byte[] ReciveData;
        public byte[] SendData;
        public IPEndPoint ClientEPT;

        /// <summary>
        /// Bytes written into ReciveData so far; reset by each header and by each completed
        /// message.
        /// </summary>
        private int ReceivedLenght = 0;

        public ClientInfo(IPEndPoint ipe) {
            this.ClientEPT = new IPEndPoint(ipe.Address, ipe.Port);
        }

        /// <summary>
        /// Copies ReciveData into a new array along with the command and name; SendData and the
        /// fill count are not copied.
        /// </summary>
        public ClientInfo Clone() {
            ClientInfo info = new ClientInfo(this.ClientEPT);
            lock (salfeLock) {
                if (ReciveData != null && ReciveData.Length > 0) {
                    info.ReciveData = new byte[ReciveData.Length];
                    ReciveData.CopyTo(info.ReciveData, 0);
                }
                info.CommandType = this.CommandType;
                info.ClientName = this.ClientName;
            }
            return info;
        }

        public void SetSendData(byte[] data) {
            lock (salfeLock) {
                int lenght = data.Length;
                byte[] sendData = new byte[lenght + 4];
                // Prefixes a 4-byte length in BitConverter byte order before encryption, so a
                // 3-byte payload becomes 7 bytes.
                Array.Copy(BitConverter.GetBytes((int)lenght), sendData, 4);
                Array.Copy(data, 0, sendData, 4, lenght);
                sendData=UdpServerClass.EncrypData(sendData);
                SendData = sendData;
            }
        }

        public bool SetReciveData(byte[] data) {
            lock (salfeLock) {
                // A header has the command at byte 0, the length at bytes 1-4 and a zero int at
                // bytes 5-8.
                if (data.Length >= 9 && BitConverter.ToInt32(data, 5) == 0) {
                    Command command = (Command)data[0];
                    int lenght = BitConverter.ToInt32(data, 1);
                    // A Connect header must carry its whole payload, the client name, from byte 9
                    // in the same datagram.
                    if (lenght < 0 || lenght > UdpServerClass.MaxDatagram || (command == Command.Connect && lenght > data.Length - 9)) {
                        return false;
                    }
                    CommandType = command;
                    ReciveData = new byte[lenght];
                    ReceivedLenght = 0;
                    if (CommandType == Command.Connect) {
                        Array.Copy(data, 9, ReciveData, 0, lenght);
                        this.ClientName = Encoding.Default.GetString(ReciveData);
                        return true;
                    }
                    // Other commands only allocate the buffer here; their payload comes in later
                    // datagrams.
                    return false;
                } else {
                    if (ReciveData == null || data.Length > ReciveData.Length - ReceivedLenght) {
                        return false;
                    }
                    Array.Copy(data, 0, ReciveData, ReceivedLenght, data.Length);
                    ReceivedLenght += data.Length;
                    // A 10-byte message sent as 6 then 4 bytes returns false, then true.
                    if (ReceivedLenght == ReciveData.Length) {
                        ReceivedLenght = 0;
                        return true;
                    }
                }
            }
            return false;
        }
    }
}
