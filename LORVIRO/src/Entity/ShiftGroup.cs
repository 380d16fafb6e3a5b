/*
 * Keeps every shift group, each with its own list of shifts, in a static list loaded once from
 * AttService and sorted. The overrides give the inherited CodedItem logic its prefix, list, check
 * and store calls. Validate refuses a group that has no shifts.
 */
using System;
using System.Collections.Generic;
using LORVIRO.Providers;

namespace LORVIRO.Entity
{
    /// <summary>
    /// 班组：a set of shifts a user may work (the matching one is found from the punches).
    /// IDs are "G" followed by 3 digits.
    /// </summary>
    [Serializable]
    public class ShiftGroup : CodedItem<ShiftGroup>
    {
        private static object _SyncRoot = new object();
        private static List<ShiftGroup> _shiftGroups;

        private List<Shift> _shifts = new List<Shift>();

        /// <summary>
        /// 班组包含的班次
        /// </summary>
        public List<Shift> Shifts
        {
            get { return _shifts; }
            // Null becomes an empty list, so Shifts is never null and Validate can read its Count
            // safely.
            set { _shifts = value ?? new List<Shift>(); }
        }

        /// <summary>
        /// Lets other classes test whether the list is loaded without triggering the load that
        /// reading ShiftGroups would cause.
        /// </summary>
        internal static bool IsLoaded
        {
            get { return _shiftGroups != null; }
        }

        /// <summary>
        /// 所有班组，按编号排序
        /// </summary>
        public static List<ShiftGroup> ShiftGroups
        {
            get
            {
                if (_shiftGroups == null)
                {
                    lock (_SyncRoot)
                    {
                        if (_shiftGroups == null)
                        {
                            List<ShiftGroup> list = AttService.GetAllShiftGroup();
                            // Null entries are removed from each group's shifts at load, so code
                            // that walks Shifts need not test for null.
                            foreach (ShiftGroup g in list) g._shifts.RemoveAll(delegate(Shift x) { return x == null; });
                            list.Sort();
                            list.TrimExcess();
                            _shiftGroups = list;
                        }
                    }
                }
                return _shiftGroups;
            }
        }

        public static ShiftGroup GetShiftGroup(string id)
        {
            return Find(ShiftGroups, id);
        }

        protected override string Prefix { get { return "G"; } }

        protected override List<ShiftGroup> Items { get { return ShiftGroups; } }

        protected override void Validate()
        {
            if (Shifts.Count == 0) throw new Exception(Res.Messages.NoShiftSelect);
        }

        protected override void Store()
        {
            AttService.SaveShiftGroup(this);
        }

        protected override void Remove()
        {
            AttService.DelShiftGroup(this);
        }
    }
}
