using System;
using System.Collections.Generic;
using LORVIRO.Att;
using LORVIRO.Providers;

namespace LORVIRO.Entity
{
    /// <summary>
    /// 班段：one working period (start and end of work, the window in which punches count, and
    /// how lateness, early leave and absence are counted). IDs are "E" followed by 3 digits.
    /// Times carry only their time of day; the date part is a fixed day.
    /// </summary>
    [Serializable]
    public class Segment : CodedItem<Segment>
    {
        private static object _SyncRoot = new object();
        private static List<Segment> _segments;

        private string _typeId;
        private DateTime _beginAttTime;
        private DateTime _endAttTime;
        private DateTime _startWorkTime;
        private DateTime _offWorkTime;
        private bool _toPunchIn;
        private bool _toPunchOut;
        private bool _calcBeLate;
        private bool _calcLeaveEarly;
        private bool _calcAbsence;
        private bool _calcStayAway;
        private decimal _resultHours;
        private decimal _resultDays;
        private decimal _deductMinutes;
        private string _color;
        private bool _crossDays;

        public Segment()
        {
            _typeId = string.Empty;
            _color = string.Empty;
            _startWorkTime = Date.MinDateValue.AddHours(9);
            _offWorkTime = Date.MinDateValue.AddHours(18);
            _beginAttTime = _startWorkTime.AddHours(-0.5);
            _endAttTime = _offWorkTime.AddHours(0.5);
            _toPunchIn = true;
            _toPunchOut = true;
            _calcBeLate = true;
            _calcLeaveEarly = true;
            _calcAbsence = true;
        }

        #region 属性
        /// <summary>
        /// 考勤类型项（AttTypeItem.ID）counted for time worked in this segment
        /// </summary>
        public string TypeId { get { return _typeId; } set { _typeId = value ?? string.Empty; } }

        /// <summary>
        /// 开始签到时间
        /// </summary>
        public DateTime BeginAttTime { get { return _beginAttTime; } set { _beginAttTime = value; } }

        /// <summary>
        /// 结束签退时间
        /// </summary>
        public DateTime EndAttTime { get { return _endAttTime; } set { _endAttTime = value; } }

        /// <summary>
        /// 上班时间
        /// </summary>
        public DateTime StartWorkTime { get { return _startWorkTime; } set { _startWorkTime = value; } }

        /// <summary>
        /// 下班时间
        /// </summary>
        public DateTime OffWorkTime { get { return _offWorkTime; } set { _offWorkTime = value; } }

        /// <summary>
        /// 上班须签到
        /// </summary>
        public bool ToPunchIn { get { return _toPunchIn; } set { _toPunchIn = value; } }

        /// <summary>
        /// 下班须签退
        /// </summary>
        public bool ToPunchOut { get { return _toPunchOut; } set { _toPunchOut = value; } }

        public bool CalcBeLate { get { return _calcBeLate; } set { _calcBeLate = value; } }
        public bool CalcLeaveEarly { get { return _calcLeaveEarly; } set { _calcLeaveEarly = value; } }
        public bool CalcAbsence { get { return _calcAbsence; } set { _calcAbsence = value; } }
        public bool CalcStayAway { get { return _calcStayAway; } set { _calcStayAway = value; } }

        /// <summary>
        /// 计为工时；0 means worked out from the times (TotalWorkHours)
        /// </summary>
        public decimal ResultHours { get { return _resultHours; } set { _resultHours = value; } }

        /// <summary>
        /// 计为工作日
        /// </summary>
        public decimal ResultDays { get { return _resultDays; } set { _resultDays = value; } }

        /// <summary>
        /// 扣除时间（分钟），e.g. a break inside the segment
        /// </summary>
        public decimal DeductMinutes { get { return _deductMinutes; } set { _deductMinutes = value; } }

        /// <summary>
        /// 显示颜色（Color name）
        /// </summary>
        public string Color { get { return _color; } set { _color = value ?? string.Empty; } }

        /// <summary>
        /// 跨天（下班时间在次日）
        /// </summary>
        public bool CrossDays { get { return _crossDays; } set { _crossDays = value; } }

        /// <summary>
        /// 标准工时（小时）: ResultHours when set, otherwise the time from start to end of work
        /// (into the next day when the segment crosses midnight) less the deducted minutes.
        /// </summary>
        public decimal TotalWorkHours
        {
            get
            {
                if (_resultHours != decimal.Zero) return _resultHours;
                TimeSpan span = _offWorkTime.TimeOfDay - _startWorkTime.TimeOfDay;
                if (_crossDays || span < TimeSpan.Zero) span = span.Add(TimeSpan.FromDays(1));
                decimal hours = (decimal)span.TotalMinutes - _deductMinutes;
                if (hours < decimal.Zero) hours = decimal.Zero;
                return Math.Round(hours / 60m, 2);
            }
        }
        #endregion

        /// <summary>
        /// 所有班段，按编号排序
        /// </summary>
        public static List<Segment> Segments
        {
            get
            {
                if (_segments == null)
                {
                    lock (_SyncRoot)
                    {
                        if (_segments == null)
                        {
                            List<Segment> list = AttService.GetAllSegment();
                            list.Sort();
                            list.TrimExcess();
                            _segments = list;
                        }
                    }
                }
                return _segments;
            }
        }

        public static Segment GetSegment(string id)
        {
            return Find(Segments, id);
        }

        /// <summary>
        /// Orders segments by their start of work (time of day).
        /// </summary>
        public static int CompareSegmentByStartWork(Segment x, Segment y)
        {
            if (x == null) return (y == null) ? 0 : -1;
            if (y == null) return 1;
            return x.StartWorkTime.TimeOfDay.CompareTo(y.StartWorkTime.TimeOfDay);
        }

        protected override string Prefix { get { return "E"; } }

        protected override List<Segment> Items { get { return Segments; } }

        protected override void Store()
        {
            AttService.SaveSegment(this);
        }

        protected override void Remove()
        {
            AttService.DelSegment(this);
        }

        protected override void UpdateData()
        {
            base.UpdateData();
            // Shifts hold the segment objects themselves; they follow the saved one.
            if (Shift.IsLoaded)
            {
                foreach (Shift shift in Shift.Shifts)
                {
                    for (int i = 0; i < shift.Segments.Count; i++)
                    {
                        if (shift.Segments[i] != null && shift.Segments[i].ID == ID) shift.Segments[i] = this;
                    }
                }
            }
        }
    }
}
