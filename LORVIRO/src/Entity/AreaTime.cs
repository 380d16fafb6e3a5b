/*
 * Holds one terminal's weekly schedule as seven group-time slots, one per weekday from Sunday,
 * plus a list of every terminal's schedules that is loaded once from AttService and filtered per
 * terminal. The overrides give the base class the shared list, the check before saving and the
 * storage calls.
 */
using System;
using System.Collections.Generic;
using LORVIRO.Providers;

namespace LORVIRO.Entity
{
    /// <summary>
    /// 时区（门禁周时间表）：the time group that applies on each weekday, Sunday first.
    /// </summary>
    [Serializable]
    public class AreaTime : TerminalTableItem<AreaTime>
    {
        private static object _SyncRoot = new object();
        private static List<AreaTime> _items;

        /// <summary>
        /// Fixed at seven slots, Sunday at index 0 to Saturday at 6; GroupTimes and the weekday
        /// properties all use this same array, so a slot set through one is seen through the
        /// others.
        /// </summary>
        private GroupTime[] _groupTimes = new GroupTime[7];

        /// <summary>
        /// 一周七天的时段组，Sunday first
        /// </summary>
        public GroupTime[] GroupTimes { get { return _groupTimes; } }

        public GroupTime Sunday { get { return _groupTimes[0]; } set { _groupTimes[0] = value; } }
        public GroupTime Monday { get { return _groupTimes[1]; } set { _groupTimes[1] = value; } }
        public GroupTime Tuesday { get { return _groupTimes[2]; } set { _groupTimes[2] = value; } }
        public GroupTime Wednesday { get { return _groupTimes[3]; } set { _groupTimes[3] = value; } }
        public GroupTime Thursday { get { return _groupTimes[4]; } set { _groupTimes[4] = value; } }
        public GroupTime Friday { get { return _groupTimes[5]; } set { _groupTimes[5] = value; } }
        public GroupTime Saturday { get { return _groupTimes[6]; } set { _groupTimes[6] = value; } }

        /// <summary>
        /// 所有设备的时区
        /// </summary>
        public static List<AreaTime> AreaTimes
        {
            get
            {
                if (_items == null)
                {
                    // The null check is repeated inside the lock, so threads that all saw null
                    // still load the list only once.
                    lock (_SyncRoot)
                    {
                        if (_items == null)
                        {
                            List<AreaTime> list = AttService.GetAllAreaTime();
                            list.Sort();
                            list.TrimExcess();
                            // Assigned only after sorting and trimming, so no reader sees a
                            // half-built list; later reads return this cached instance with no
                            // reload.
                            _items = list;
                        }
                    }
                }
                return _items;
            }
        }

        public static List<AreaTime> GetAreaTimes(int dn)
        {
            return OfTerminal(AreaTimes, dn);
        }

        protected override List<AreaTime> Items { get { return AreaTimes; } }

        protected override void Validate()
        {
            for (int i = 0; i < _groupTimes.Length; i++)
            {
                // A schedule with any empty weekday is refused; for example, one with only Monday
                // to Friday set fails at Sunday, index 0.
                if (_groupTimes[i] == null) throw new Exception(Res.Messages.ErrWrongTime);
            }
        }

        protected override void Store()
        {
            AttService.SaveAreaTime(this);
        }

        protected override void Remove()
        {
            AttService.DelAreaTime(this);
        }
    }
}
