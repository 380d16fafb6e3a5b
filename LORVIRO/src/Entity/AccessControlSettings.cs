/*
 * Holds one terminal's access-control settings as integer properties plus one password string; a
 * new instance starts from the same defaults the provider applies to a missing value.
 */
using System;

namespace LORVIRO.Entity
{
    /// <summary>
    /// 门禁设置 of one terminal, stored in lorviro_AccessControlSettings under the terminal's
    /// CreateDate. The defaults are those the provider uses for a missing value.
    /// </summary>
    [Serializable]
    public class AccessControlSettings
    {
        /// <summary>
        /// Only eight properties are given a value here; every other int property keeps 0, the
        /// default of int.
        /// </summary>
        public AccessControlSettings()
        {
            Wiegand = 1;
            HijackOpen = 1;
            HijackFpNo = 2;
            Lock2Control = 2;
            Lock1OpenDelay = 5;
            Lock2OpenDelay = 5;
            LinkageAlarm = 2;
            // Starts empty rather than null, so code that reads its length or compares it needs no
            // null check.
            HijackPassword = string.Empty;
        }

        /// <summary>
        /// 韦根格式
        /// </summary>
        public int Wiegand { get; set; }
        /// <summary>
        /// These values are stored and returned as given, with no range check in this class.
        /// </summary>
        public int HijackOpen { get; set; }
        public int HijackAlarm { get; set; }
        public int AntiPassback { get; set; }
        public int FireAlarm { get; set; }
        public int HijackFpNo { get; set; }
        public int EnableAntiHijack { get; set; }
        public int Lock2Control { get; set; }
        public string HijackPassword { get; set; }

        /// <summary>
        /// 门1开门延时（秒）
        /// </summary>
        public int Lock1OpenDelay { get; set; }
        public int CheckDoor1Status { get; set; }
        public int Lock1OpenOvertimeAlarm { get; set; }
        public int Lock1IllegalOpenAlarm { get; set; }
        public int Lock2OpenDelay { get; set; }
        public int CheckDoor2Status { get; set; }
        public int Lock2OpenOvertimeAlarm { get; set; }
        public int Lock2IllegalOpenAlarm { get; set; }

        /// <summary>
        /// 多人开门
        /// </summary>
        public int MultOpen { get; set; }
        public int LinkageOpen { get; set; }
        public int LinkageAlarm { get; set; }
        public int Unlock1PassGroup { get; set; }
        public int Unlock2PassGroup { get; set; }
        public int EnableRelayAlarm { get; set; }
        public int Res1 { get; set; }
        public int Res2 { get; set; }
    }
}
