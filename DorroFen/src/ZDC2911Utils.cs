/*
 * Holds device limits and the helpers shared by the listener and file code. The helpers cover the
 * hex text form of a 498-byte fingerprint template and its inverse, bit helpers, and
 * field-by-field copies between this library's Enroll and Monitor objects and the device library's
 * User and Monitor. The two fingerprint methods are inverses, so a template loaded and then saved
 * keeps its bytes.
 */
using System;
using System.Text;
using System.Collections.Generic;

namespace DorroFen
{
    /// <summary>
    /// ZDC2911设备的参数
    /// </summary>
    public class ZDC2911Utils
    {
        public const int FingerprintCount = 10;         //最大指纹备份数

        /// <summary>
        /// 设备能够接受的最小时间
        /// </summary>
        public readonly static DateTime DeviceMinDateValue = new DateTime(2010, 1, 1, 0, 0, 0);

        /// <summary>
        /// 设备能够接受的最大时间
        /// </summary>
        public readonly static DateTime DeviceMaxDateValue = new DateTime(2099, 12, 31, 23, 59, 59);

        public const int MaxSoundSize = 1024 * 75;        //自定义声音文件最大长度

        public const int MaxActionCount = 5;         //班次的最大数量

        public const int MaxUserNameLength = 12;          //用户名字的最大长度

        public const int MaxUserExtInfoLength = 18;        //用户附加信息的最大长度


        /// <summary>
        /// The private constructor limits the class to its static members.
        /// </summary>
        private ZDC2911Utils()
        {

        }

        /// <summary>
        /// 将字节数组转换成16进制字符串
        /// </summary>
        /// <param name="fingerprint">指纹样本字节数组</param>
        /// <returns>16进制字符串</returns>
        public static string MakeLongeFingerprint(byte[] fingerprint)
        {
            StringBuilder ret = new StringBuilder();
            // The first 496 bytes are read as 124 four-byte integers in machine byte order, each
            // printed as eight upper-case hex digits followed by a space.
            for (int i = 0; i < 124; i++)
            {
                ret.Append(BitConverter.ToInt32(fingerprint, i * 4).ToString("X").PadLeft(8, '0'));
                ret.Append(" ");
            }
            byte[] temp = new byte[4];
            // The last two bytes fill half of a four-byte buffer whose other half stays zero,
            // giving a 125th group with no trailing space, for 125 × 8 + 124 = 1124 characters.
            Array.Copy(fingerprint, 496, temp, 0, 16 / 8);
            ret.Append(BitConverter.ToInt32(temp, 0).ToString("X").PadLeft(8, '0'));
            return ret.ToString();
        }

        /// <summary>
        /// 将16进制字符串转换成字节数组
        /// </summary>
        /// <param name="fingerprint">16进制字符串</param>
        /// <returns>字节数组</returns>
        public static byte[] GetByteOffFingerprint(string fingerprint)
        {
            // Expects at least 125 groups of eight hex digits once spaces are removed; it rebuilds
            // 500 bytes and keeps the first 498, dropping the zero padding MakeLongeFingerprint
            // added.
            byte[] ret = new byte[498];
            fingerprint = fingerprint.Replace(" ", "");
            List<byte> temp = new List<byte>();
            for (int i = 0; i < 125; i++)
            {
                temp.AddRange(BitConverter.GetBytes(Convert.ToInt32(fingerprint.Substring(i * 8, 8), 16)));
            }
            Array.Copy(temp.ToArray(), 0, ret, 0, 498);
            return ret;
        }

        public static int BitCheck(int num, int index)
        {
            // Returns the masked value, not 0 or 1: BitCheck(6, 2) is 4 and BitCheck(6, 0) is 0,
            // so callers compare against zero.
            return num & (1 << index);
        }

        public static int SetBit(int num, int index)
        {
            // Sets one bit, so SetBit(0, 3) is 8 and SetBit(0, 10) is 1024.
            return num = (num | (1 << index));
        }

        public static byte[] CreateChunkHeader(byte[] buffer, int dataChunk)
        {
            return Riss.Devices.Zd2911Utils.CreateChunkHeader(buffer, dataChunk);
        }

        /// <summary>
        /// 将Riss的用户数据转播到Zalnetra专用的Enroll对象
        /// </summary>
        /// <param name="dst">复制目的地</param>
        /// <param name="src">复制源</param>
        internal static void ConvertUserDataToEnroll(Enroll dst, Riss.Devices.User src)
        {
            // Copies only user-level fields; the device's Comment lands in UserExtInfo and
            // AccessTimeZone in TimeAccessZone, while fingerprint, password and backup number are
            // left for the caller.
            dst.DIN = src.DIN;
            dst.UserName = src.UserName;
            dst.UserExtInfo = src.Comment;
            dst.Privilege = src.Privilege;
            dst.AccessControl = src.AccessControl;
            dst.TimeAccessZone = src.AccessTimeZone;
            dst.AttType = src.AttType;
            dst.Department = src.Department;
            dst.Enable = src.Enable;
            dst.InvalidDate = src.InvalidDate;
            dst.UseUserGroupACTZ = src.UseUserGroupACTZ;
            dst.UserGroup = src.UserGroup;
            dst.UseUserGroupVM = src.UseUserGroupVM;
            dst.ValidDate = src.ValidDate;
            dst.ValidityPeriod = src.ValidityPeriod;
        }

        /// <summary>
        /// 将Zalnetra专用的Enroll对象复制到Riss的用户数据
        /// </summary>
        /// <param name="dst">复制目的地</param>
        /// <param name="src">复制源</param>
        internal static void ConvertEnrollDataToUser(Riss.Devices.User dst, Enroll src)
        {
            // The reverse of ConvertUserDataToEnroll, with the same field pairs; the user's
            // enrollments are not touched.
            dst.DIN = src.DIN;
            dst.UserName = src.UserName;
            dst.Comment = src.UserExtInfo;
            dst.Privilege = src.Privilege;
            dst.AccessControl = src.AccessControl;
            dst.AccessTimeZone = src.TimeAccessZone;
            dst.AttType = src.AttType;
            dst.Department = src.Department;
            dst.Enable = src.Enable;
            dst.InvalidDate = src.InvalidDate;
            dst.UseUserGroupACTZ = src.UseUserGroupACTZ;
            dst.UserGroup = src.UserGroup;
            dst.UseUserGroupVM = src.UseUserGroupVM;
            dst.ValidDate = src.ValidDate;
            dst.ValidityPeriod = src.ValidityPeriod;
        }

        /// <summary>
        /// 将Zalnetra专用的Monitor对象复制到Riss的Monitor对象
        /// </summary>
        /// <param name="dst">复制目的地</param>
        /// <param name="src">复制源</param>
        internal static void ConvertMonitor(Riss.Devices.Monitor dst, Monitor src)
        {
            // Only the connection mode and the serial and UDP settings are carried over.
            dst.Mode = src.Mode;
            dst.SerialBaudRate = src.SerialBaudRate;
            dst.SerialPort = src.SerialPort;
            dst.UDPAddress = src.UDPAddress;
            dst.UDPPort = src.UDPPort;
        }
    }
}
