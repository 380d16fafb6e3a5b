/*
 * Shift is a working day built from a list of Segment objects, with hours summed from those
 * segments. All shifts are read once from AttService into a shared static list, guarded by a
 * double-checked lock. The load drops null segments from each shift and sorts the list. The
 * CodedItem base class uses Prefix and Items for IDs and the cache, and calls Validate, Store and
 * Remove. UpdateData points shift groups at the saved instance, as Segment.UpdateData does for
 * shifts.
 */
using System;
using System.Collections.Generic;
using LORVIRO.Providers;

namespace LORVIRO.Entity
{
    /// <summary>
    /// 班次：a working day made of one or more segments. IDs are "S" followed by 3 digits.
    /// </summary>
    [Serializable]
    public class Shift : CodedItem<Shift>
    {
        private static object _SyncRoot = new object();
        private static List<Shift> _shifts;

        /// <summary>
        /// Starts as an empty list and the setter turns null into an empty list, so Segments is
        /// never null.
        /// </summary>
        private List<Segment> _segments = new List<Segment>();

        /// <summary>
        /// 班次包含的班段
        /// </summary>
        public List<Segment> Segments
        {
            get { return _segments; }
            set { _segments = value ?? new List<Segment>(); }
        }

        /// <summary>
        /// 标准工时: the sum of the segments' hours.
        /// </summary>
        public decimal TotalWorkHours
        {
            get
            {
                decimal total = decimal.Zero;
                foreach (Segment s in _segments)
                {
                    // Null entries add nothing; for example, segments of 8 and 1.5 hours with a
                    // null between them give 9.5.
                    if (s != null) total += s.TotalWorkHours;
                }
                return total;
            }
        }

        internal static bool IsLoaded
        {
            // Lets Segment.UpdateData update cached shifts without forcing a load from the
            // service.
            get { return _shifts != null; }
        }

        /// <summary>
        /// 所有班次，按编号排序
        /// </summary>
        public static List<Shift> Shifts
        {
            get
            {
                if (_shifts == null)
                {
                    lock (_SyncRoot)
                    {
                        if (_shifts == null)
                        {
                            List<Shift> list = AttService.GetAllShift();
                            // Null segment references are removed before the list is shared, so
                            // freshly loaded shifts hold none.
                            foreach (Shift s in list) s._segments.RemoveAll(delegate(Segment x) { return x == null; });
                            list.Sort();
                            list.TrimExcess();
                            _shifts = list;
                        }
                    }
                }
                return _shifts;
            }
        }

        public static Shift GetShift(string id)
        {
            return Find(Shifts, id);
        }

        /// <summary>
        /// The largest number of segments in one shift (at least 1): the number of time-pair
        /// columns a report needs.
        /// </summary>
        public static int MaxTimeSegment()
        {
            // Starting at 1 makes the result 1 when there are no shifts or every shift is empty;
            // shifts with 2 and 3 segments give 3.
            int max = 1;
            foreach (Shift s in Shifts)
            {
                if (s.Segments.Count > max) max = s.Segments.Count;
            }
            return max;
        }

        /// <summary>
        /// Orders shifts by the start of work of their earliest segment.
        /// </summary>
        public static int CompareShiftBySegment(Shift x, Shift y)
        {
            if (x == null) return (y == null) ? 0 : -1;
            if (y == null) return 1;
            // A shift without non-null segments gets TimeSpan.MaxValue, so it sorts after every
            // shift that has one.
            TimeSpan tx = FirstStart(x);
            TimeSpan ty = FirstStart(y);
            return tx.CompareTo(ty);
        }

        private static TimeSpan FirstStart(Shift shift)
        {
            TimeSpan first = TimeSpan.MaxValue;
            foreach (Segment s in shift.Segments)
            {
                if (s != null && s.StartWorkTime.TimeOfDay < first) first = s.StartWorkTime.TimeOfDay;
            }
            return first;
        }

        protected override string Prefix { get { return "S"; } }

        protected override List<Shift> Items { get { return Shifts; } }

        protected override void Validate()
        {
            // A shift with no segments is refused with a message.
            if (Segments.Count == 0) throw new Exception(Res.Messages.NoSegmentSelected);
        }

        protected override void Store()
        {
            AttService.SaveShift(this);
        }

        protected override void Remove()
        {
            AttService.DelShift(this);
        }

        protected override void UpdateData()
        {
            base.UpdateData();
            // Shift groups hold the shift objects themselves; they follow the saved one.
            if (ShiftGroup.IsLoaded)
            {
                // Runs only when groups are already cached, so saving a shift never triggers their
                // load.
                foreach (ShiftGroup g in ShiftGroup.ShiftGroups)
                {
                    for (int i = 0; i < g.Shifts.Count; i++)
                    {
                        // Entries are matched by ID, and every matching entry is replaced with
                        // this instance.
                        if (g.Shifts[i] != null && g.Shifts[i].ID == ID) g.Shifts[i] = this;
                    }
                }
            }
        }
    }
}
