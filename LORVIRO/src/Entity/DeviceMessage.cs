using System;

namespace LORVIRO.Entity
{
    /// <summary>
    /// 设备短消息：one of the ten messages a terminal shows, for everyone (Type 0, Belong 0) or
    /// for one person (Type 1, Belong = DIN), between StartTime and EndTime.
    /// </summary>
    [Serializable]
    public class DeviceMessage
    {
        private int _id;
        private int _type;
        private ulong _belong;
        private int _sound;
        private DateTime _startTime;
        private DateTime _endTime;
        private string _content;
        private bool _valid;

        public DeviceMessage()
        {
            _content = string.Empty;
            _startTime = DateTime.Today;
            _endTime = DateTime.Today.AddDays(1);
        }

        /// <summary>
        /// 消息序号（1-10）
        /// </summary>
        public int ID { get { return _id; } set { _id = value; } }

        /// <summary>
        /// 0 公共消息，1 个人消息
        /// </summary>
        public int Type { get { return _type; } set { _type = value; } }

        /// <summary>
        /// 个人消息的接收人（DIN），公共消息为 0
        /// </summary>
        public ulong Belong { get { return _belong; } set { _belong = value; } }

        /// <summary>
        /// 提示音
        /// </summary>
        public int Sound { get { return _sound; } set { _sound = value; } }

        public DateTime StartTime { get { return _startTime; } set { _startTime = value; } }
        public DateTime EndTime { get { return _endTime; } set { _endTime = value; } }

        /// <summary>
        /// 消息内容
        /// </summary>
        public string Content { get { return _content; } set { _content = value ?? string.Empty; } }

        /// <summary>
        /// 是否有效
        /// </summary>
        public bool Valid { get { return _valid; } set { _valid = value; } }
    }
}
