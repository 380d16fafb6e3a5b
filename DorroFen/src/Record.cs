/*
 * Serializable data object for one log entry; each property reads and writes its own backing field
 * without checks. The F500 log readers fill DN, DIN, Clock, VerifyMode, Action and Antipassback,
 * leaving DoorEvent, DoorStatus, JobCode and ExtInfo at their defaults.
 */
using System;

namespace DorroFen
{
    [Serializable]
    public class Record
    {
        private int dn;//设备号
        private ulong din;//工号
        private DateTime clock;//记录时间
        private int verifyMode;//验证方式
        private int action;//考勤状态
        private int doorEvent;//门事件
        private int doorStatus;//{门的状态 0-表示开门被拒绝，1-被门开关合法打开，2-常开保持，3-友好检查，4-常闭保持,5 门被防撬 6 联动开
        private int jobCode;//工作代码
        private bool antipassback;//反潜
        private string extInfo;
        public int DN
        {
            get { return dn; }
            set { dn = value; }
        }
        /// <summary>
        /// F500 fills this with Convert.ToUInt64 of the device's int id, which throws
        /// OverflowException for a negative id, and reads it back through Convert.ToInt32 or an
        /// unchecked int cast.
        /// </summary>
        public UInt64 DIN
        {
            get { return din; }
            set { din = value; }
        }
        public DateTime Clock
        {
            get { return clock; }
            set { clock = value; }
        }
        public int VerifyMode
        {
            get { return verifyMode; }
            set { verifyMode = value; }
        }
        public int Action
        {
            get { return action; }
            set { action = value; }
        }
        public int DoorEvent
        {
            get { return doorEvent; }
            set { doorEvent = value; }
        }
        public int DoorStatus
        {
            get { return doorStatus; }
            set { doorStatus = value; }
        }
        public int JobCode
        {
            get { return jobCode; }
            set { jobCode = value; }
        }
        /// <summary>
        /// Set true by F500 when the packed action value is 65536 or more.
        /// </summary>
        public bool Antipassback
        {
            get { return antipassback; }
            set { antipassback = value; }
        }
        public string ExtInfo
        {
            get { return extInfo; }
            set { extInfo = value; }
        }

    }
}
