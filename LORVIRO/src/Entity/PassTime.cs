/*
 * Keeps the pass-time ranges of all terminals in one static list. The list is read from AttService
 * on first use, sorted, trimmed and then shared by every caller. GetPassTimes and GetPassTime pick
 * from that list by terminal number and ID. The overrides supply that list and the AttService save
 * and delete calls to the inherited TerminalTableItem logic.
 */
using System;
using System.Collections.Generic;
using LORVIRO.Providers;

namespace LORVIRO.Entity
{
    /// <summary>
    /// 通行时间段：one time range (start to end of day time) of a terminal.
    /// </summary>
    [Serializable]
    public class PassTime : TerminalTableItem<PassTime>
    {
        private static object _SyncRoot = new object();
        private static List<PassTime> _items;

        private DateTime _startTime;
        private DateTime _endTime;

        /// <summary>
        /// Both times start at midnight of the day the object is built, so start equals end until
        /// they are set.
        /// </summary>
        public PassTime()
        {
            _startTime = DateTime.Today;
            _endTime = DateTime.Today;
        }

        /// <summary>
        /// 开始时间（只用时分）
        /// </summary>
        public DateTime StartTime { get { return _startTime; } set { _startTime = value; } }

        /// <summary>
        /// 结束时间（只用时分）
        /// </summary>
        public DateTime EndTime { get { return _endTime; } set { _endTime = value; } }

        /// <summary>
        /// 所有设备的时间段
        /// </summary>
        public static List<PassTime> PassTimes
        {
            get
            {
                // The unlocked check skips the lock once the list is loaded. The second check
                // inside the lock stops two threads that both saw null from loading twice. The
                // field is assigned only after the list is sorted and trimmed.
                if (_items == null)
                {
                    lock (_SyncRoot)
                    {
                        if (_items == null)
                        {
                            List<PassTime> list = AttService.GetAllPassTime();
                            list.Sort();
                            list.TrimExcess();
                            _items = list;
                        }
                    }
                }
                return _items;
            }
        }

        public static List<PassTime> GetPassTimes(int dn)
        {
            return OfTerminal(PassTimes, dn);
        }

        public static PassTime GetPassTime(int dn, int id)
        {
            return Find(PassTimes, dn, id);
        }

        protected override List<PassTime> Items { get { return PassTimes; } }

        protected override void Store()
        {
            AttService.SavePassTime(this);
        }

        protected override void Remove()
        {
            AttService.DelPassTime(this);
        }
    }
}
