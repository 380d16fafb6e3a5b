/*
 * Keeps one lazily loaded cache of every terminal's time groups, shared by all instances, and
 * answers lookups by terminal number from it. Instances supply that cache, a pre-save check and
 * the store calls as overrides.
 */
using System;
using System.Collections.Generic;
using LORVIRO.Providers;

namespace LORVIRO.Entity
{
    /// <summary>
    /// 时段组：up to 10 time ranges (PassTimes) of a terminal that together make a day's
    /// access window.
    /// </summary>
    [Serializable]
    public class GroupTime : TerminalTableItem<GroupTime>
    {
        private static object _SyncRoot = new object();
        private static List<GroupTime> _items;

        /// <summary>
        /// All ten slots must hold a range before a save, and the array is created once, so callers
        /// fill its slots rather than replacing it.
        /// </summary>
        private PassTime[] _passTimes = new PassTime[10];

        /// <summary>
        /// 组内的 10 个时间段（unused slots hold the NoEntry range）
        /// </summary>
        public PassTime[] PassTimes { get { return _passTimes; } }

        /// <summary>
        /// 所有设备的时段组
        /// </summary>
        public static List<GroupTime> GroupTimes
        {
            get
            {
                if (_items == null)
                {
                    lock (_SyncRoot)
                    {
                        // Checked again under the lock so that two threads which both saw null do
                        // not load the cache twice.
                        if (_items == null)
                        {
                            List<GroupTime> list = AttService.GetAllGroupTime();
                            list.Sort();
                            list.TrimExcess();
                            // Assigned only after sorting, so a reader that skips the lock never
                            // sees a half-built list.
                            _items = list;
                        }
                    }
                }
                return _items;
            }
        }

        public static List<GroupTime> GetGroupTimes(int dn)
        {
            return OfTerminal(GroupTimes, dn);
        }

        public static GroupTime GetGroupTime(int dn, int id)
        {
            return Find(GroupTimes, dn, id);
        }

        protected override List<GroupTime> Items { get { return GroupTimes; } }

        protected override void Validate()
        {
            for (int i = 0; i < _passTimes.Length; i++)
            {
                // One empty slot rejects the whole group.
                if (_passTimes[i] == null) throw new Exception(Res.Messages.ErrWrongTime);
            }
        }

        protected override void Store()
        {
            AttService.SaveGroupTime(this);
        }

        protected override void Remove()
        {
            AttService.DelGroupTime(this);
        }
    }
}
