/*
 * Static helpers for a fingerprint service: they turn a hex fingerprint string into raw bytes,
 * copy structs to and from byte arrays through unmanaged memory, gather enrollment records for
 * users, and decode a four-byte seconds count into a DateTime. Each method stands alone; the only
 * shared state is the mutable ARM9Size field and the month-length table.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Runtime.InteropServices;
using System.Data.Odbc;
using Microsoft.Win32;

namespace LORVIRO.FpSservice
{
    internal class FpHelper
    {
        public  static int ARM9Size = 1404;
        private const int Arm7Size = 1416;

        public static byte[] GetFpShortData(String fingerPrint)
        {
            fingerPrint = fingerPrint.Replace(" ", "");
            // Spaces are removed first, so the length check counts hex digits only; fewer than
            // 2808 digits returns null.
            if (fingerPrint.Length < ARM9Size * 2) return null;
            List<byte> data = new List<byte>();
            // Groups 2 through 352 give 351 eight-digit words, skipping the first 16 digits; at 4
            // bytes each that is 1404 bytes, the value of ARM9Size. BitConverter writes each word
            // in the machine's byte order.
            for (int index = 2; index < 353; index++)
            {
                data.AddRange(BitConverter.GetBytes(Convert.ToInt32(fingerPrint.Substring(index * 8, 8), 16)));
            }
            return data.ToArray();
        }

        public static T BytesToStruct<T>(byte[] bytes, int startIndex, int length)
        {

            if (bytes == null)
                return default(T);

            if (bytes.Length == 0)
                return default(T);

            // Null or empty input returns default(T); otherwise exactly length bytes from
            // startIndex are copied into fresh unmanaged memory, which the finally block always
            // releases.
            IntPtr structPtr = Marshal.AllocHGlobal(length);
            try
            {
                Marshal.Copy(bytes, startIndex, structPtr, length);
                return (T)Marshal.PtrToStructure(structPtr, typeof(T));
            }
            catch (Exception ex)
            {
                // Rethrowing keeps only the inner message, not its stack trace.
                throw new Exception("Error in BytesToStruct ! " + Environment.NewLine + ex.Message);
            }
            finally
            {
                Marshal.FreeHGlobal(structPtr);
            }
        }

        public static byte[] StructToBytes(object structObj, int size)
        {
            // size must cover the marshaled size of structObj; passing false skips freeing any old
            // contents of the fresh buffer.
            IntPtr structPtr = Marshal.AllocHGlobal(size);

            try
            {
                Marshal.StructureToPtr(structObj, structPtr, false);

                byte[] byteArray = new byte[size];

                Marshal.Copy(structPtr, byteArray, 0, size);
                return byteArray;
            }
            catch (Exception ex)
            {
                throw new Exception("Error in StructToBytes ! " + Environment.NewLine + ex.Message);
            }
            finally
            {
                Marshal.FreeHGlobal(structPtr);
            }
        }
        public static List<LORVIRO.Entity.Enroll> GetEnrolls(List<LORVIRO.Entity.User> users, bool isFingerprint)
        {
            List<LORVIRO.Entity.Enroll> tmpEnrolls = new List<LORVIRO.Entity.Enroll>();
            foreach (LORVIRO.Entity.User u in users)
            {
                // Fingerprint mode searches the global Enroll.Enrolls list for each user's DIN and
                // keeps only backup numbers below 10; otherwise each user's own Enrolls list is
                // taken whole. A user listed twice adds its records twice.
                if (isFingerprint)
                {
                    foreach (LORVIRO.Entity.Enroll e in LORVIRO.Entity.Enroll.Enrolls)
                    {
                        if (e.DIN == u.DIN && e.BackupNumber < 10)
                        {
                            tmpEnrolls.Add(e);
                        }
                    }
                }
                else
                {
                    tmpEnrolls.AddRange(u.Enrolls);
                }
            }
            return tmpEnrolls;
        }

        public static DateTime SecondByteToDateTime(byte[] secondValue, int startIndex)
        {
            // Bytes are read little-endian: 0x10, 0x0E, 0x00, 0x00 gives 3600, which is 01:00:00
            // on the first day.
            ulong second = (ulong)((((((secondValue[3 + startIndex] << 8) | secondValue[2 + startIndex]) << 8) | secondValue[1 + startIndex]) << 8) | secondValue[startIndex]);

            ulong a = (second % (24 * 3600));//remainder of the day,pseudo seconds
            int hms = (int)(a / 3600); //hours
            a = a % 3600;
            int min = (int)a / 60;
            int sec = (int)a % 60;

            // Days are counted from 1, so second 0 falls on day 1 of year offset 0.
            int day = (int)second / 3600 / 24 + 1;	//number totally days from 2000-01-01
            int i;
            int year = 0;
            while (true)	//calc current is which days of year
            {
                i = 365;
                // Every fourth year offset, starting at 0, is treated as a leap year. Example: 366
                // days of seconds gives day 367; offset 0 uses 366 days, leaving day 1 of offset
                // 1, so the date is 2001-01-01.
                if ((year % 4) == 0)	i++;
                if (day > i)
                {
                    day -= i;
                    year++;
                }
                else
                {
                    break;
                }
            }
            year += 2000;//set year to current position
            int month = 1;
            while (true)	//calc current is which days of month
            {
                i = rtcDaysPerMonth[month - 1];
                if ((month == 2) && ((year % 4) == 0))	i++;
                if (day > i)
                {
                    day -= i;
                    month++;
                }
                else
                {
                    break;
                }
            }
            DateTime d;
            try
            {
                d = new DateTime(year, month, day, hms, min, sec);
            }
            catch (Exception)
            {
                // If the fields cannot form a valid DateTime, the current local time is returned
                // instead of throwing.
                d = DateTime.Now;
            }
            return d;
        }

        /// <summary>
        /// These are common-year lengths; February gains a day in the leap-year check above.
        /// </summary>
        static int[] rtcDaysPerMonth ={
		    31, 28, 31, 30, 31, 30, 31, 31, 30, 31, 30, 31,
	    };
    }
}
