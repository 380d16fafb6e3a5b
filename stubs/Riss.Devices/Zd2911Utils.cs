// Stand-in for the terminal maker's SDK (Riss.Devices), which can't be had here.
// Zd2911Utils: bit helpers for credential masks, and the layout of the datagrams terminals send
// (no terminal sends any here; the layout is this stand-in's own):
//   [0..1] head code (UInt16), [2..3] command code (UInt16), [4..7] prefix (UInt32),
//   [8..13] terminal MAC, then for a notify (prefix 1985021618) the DN as Int32 at [14..17], or for
//   user info (prefix 2015080710) a 116-byte user block at [14..129]:
//   DIN (UInt64), user name (24 UTF-16 chars), comment (30 UTF-16 chars), NUL-padded.
// All numbers little-endian.
using System;
using System.Text;

namespace Riss.Devices
{
    public static class Zd2911Utils
    {
        /// <summary>The masked bit (num & 1 << index), not 0/1.</summary>
        public static int BitCheck(int num, int index)
        {
            return num & (1 << index);
        }

        public static int SetBit(int num, int index)
        {
            return num | (1 << index);
        }

        /// <summary>Header for sending buffer in chunks of dataChunk bytes: total length, chunk size, chunk count (Int32 each).</summary>
        public static byte[] CreateChunkHeader(byte[] buffer, int dataChunk)
        {
            int length = buffer == null ? 0 : buffer.Length;
            int count = dataChunk <= 0 ? 0 : (length + dataChunk - 1) / dataChunk;
            byte[] header = new byte[12];
            BitConverter.GetBytes(length).CopyTo(header, 0);
            BitConverter.GetBytes(dataChunk).CopyTo(header, 4);
            BitConverter.GetBytes(count).CopyTo(header, 8);
            return header;
        }

        public static ushort GetHeadCode(byte[] buffer)
        {
            return BitConverter.ToUInt16(buffer, 0);
        }

        public static ushort GetCmdCode(byte[] buffer)
        {
            return BitConverter.ToUInt16(buffer, 2);
        }

        public static uint GetPrefix(byte[] buffer)
        {
            return BitConverter.ToUInt32(buffer, 4);
        }

        /// <summary>The terminal's MAC as "0A-1B-2C-3D-4E-5F".</summary>
        public static string GetNotifyDeviceMAC(byte[] buffer)
        {
            return BitConverter.ToString(buffer, 8, 6);
        }

        public static int GetNotifyDeviceDN(byte[] buffer)
        {
            return BitConverter.ToInt32(buffer, 14);
        }

        public static User GetUserFromBuffer(byte[] buffer)
        {
            User user = new User();
            user.DIN = BitConverter.ToUInt64(buffer, 0);
            user.UserName = Encoding.Unicode.GetString(buffer, 8, 48).TrimEnd('\0');
            user.Comment = Encoding.Unicode.GetString(buffer, 56, 60).TrimEnd('\0');
            return user;
        }
    }
}
