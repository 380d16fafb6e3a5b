using System;

namespace LORVIRO.Entity
{
    /// <summary>
    /// A punch as the monitor passes it on (sent as JSON): the terminal's physical address, the
    /// person, the time and how the punch was made.
    /// </summary>
    [Serializable]
    public class DeviceRecord
    {
        /// <summary>
        /// 设备物理地址（MAC，无分隔符）
        /// </summary>
        public string PhysicalAddress { get; set; }

        public int DeviceNumber { get; set; }
        public long DIN { get; set; }
        public DateTime Clock { get; set; }

        /// <summary>
        /// 验证方式
        /// </summary>
        public int Status { get; set; }

        public int Action { get; set; }
        public int JobCode { get; set; }
        public int AntiPassback { get; set; }
        public DateTime CollectDate { get; set; }
        public DateTime LastUpdatedDate { get; set; }
    }
}
