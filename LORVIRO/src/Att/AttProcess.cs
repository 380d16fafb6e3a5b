using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Threading;
using LORVIRO.Core;
using LORVIRO.Entity;
using LORVIRO.Providers;
using LORVIRO.Res;

namespace LORVIRO.Att
{
    /// <summary>
    /// 考勤计算：works out each user's daily results (AttResultRecord) for a date range and
    /// saves them. The process worker calculates user by user, day by day, and queues the
    /// results in a SysAttResultRecord; the save worker, started by the caller at every tenth
    /// percent, writes them in batches until calculating has ended and the queue is empty, then
    /// reports 100.
    ///
    /// The rules, per user and day:
    /// - Schedule: the day's ShiftRecord, otherwise the user's AttId: a segment (E..), a shift
    ///   (S.., its segments) or a shift group (G.., the shift whose segments match the most
    ///   punches). A scheduled day works even on a weekend or holiday; otherwise a holiday rests
    ///   the whole day, and the user's weekend (W000 by default) rests the morning and/or the
    ///   afternoon (segments starting before/after noon).
    /// - Punches: door records (H11..H28) count only with AccessControlRecordsCalcAttendance,
    ///   going out/back (H09, H10) only with InOutRecordsCalcAttendance, neither under
    ///   StrictAttendance; a punch within ValidAttRecordSpanTime minutes of the previous one is a
    ///   repeat. Punches a cross-day segment of the previous day claims belong to that day.
    /// - Segment (day + StartWorkTime..OffWorkTime, into the next day when CrossDays; leave
    ///   (D, E, F) covering the start or end moves it): the check-in is the first punch from
    ///   BeginAttTime to the middle of the segment, the check-out the last one from the middle
    ///   to EndAttTime (or halfway to the next segment). ToPunchIn/ToPunchOut off: start/end
    ///   of work stand in. No punch at all: absent. One punch missing: absent under
    ///   StrictAttendance; otherwise ForgetPunchInBeLate/ForgetPunchOutLeaveEarly: 65535 absent,
    ///   n late/early by n minutes, off no penalty.
    /// - Late/early (CalcBeLate/CalcLeaveEarly): minutes after start/before end, counted when
    ///   above OvertimeBeLate/AdvanceLeaveEarly (when set). Above OvertimeAbsence/AdvanceAbsence
    ///   the segment is absent (CalcAbsence), still counting the late/early minutes with
    ///   AbsenceStillCalcLate/AbsenceStillCalcLeaveEarly.
    /// - Worked time: punch-in to punch-out within the segment, less leave, counted in the
    ///   segment's item (TypeId, A01 by default) in proportion to its hours (TotalWorkHours:
    ///   ResultHours or the span less DeductMinutes). An absent segment counts its hours (less
    ///   leave) as absence (G03).
    /// - Overtime (B01): AdvanceInOvertime counts arriving before start less DeductBreakfast,
    ///   LateForOvertime leaving after end less DeductSupper; PunchInOvertime counts pairs of
    ///   the punches no segment used. On a rest day with WeekendWorkTimeAsOvertime those pairs
    ///   are weekend overtime (B02), on a holiday holiday overtime (B03) when
    ///   AttendanceRuleForWeekendOvertime applies. Overtime shorter than ValidOvertime (when
    ///   set) is dropped.
    /// - Leave records: D, E, F items count their overlap with the day's working segments, B
    ///   items (registered overtime) their overlap with the day.
    /// - Each value is expressed in its item's unit (hour, minute, day = hours / the day's
    ///   scheduled hours or WorkTimePerDay, times) and rounded to a multiple of MiniCalcValue by
    ///   RoundType (down, normal, up).
    /// - AttId holds the schedule worked (empty on a day without duty); TimeString is
    ///   "ins;outs;late times;early times" (HH:mm lists by segment, then the other pairs);
    ///   a Remark already stored for the day is kept, a holiday's name fills an empty one.
    /// </summary>
    public class AttProcess
    {
        /// <summary>
        /// Stored value of the forgotten-punch rules that means "absent".
        /// </summary>
        private const int AbsentMark = 65535;

        public BackgroundWorker ProcessAttRecordBackgroudWroker;
        public BackgroundWorker SaveAttRecordBackgroudWroker;

        private SysAttResultRecord results = new SysAttResultRecord();
        private List<User> users = new List<User>();
        private DateTime fromDate;
        private DateTime toDate;
        private volatile bool processed = true;

        /// <summary>
        /// Creates the two workers (once; later calls keep them and their handlers).
        /// </summary>
        public void InintBackgroundWorker()
        {
            if (ProcessAttRecordBackgroudWroker == null)
            {
                ProcessAttRecordBackgroudWroker = new BackgroundWorker();
                ProcessAttRecordBackgroudWroker.WorkerReportsProgress = true;
                ProcessAttRecordBackgroudWroker.DoWork += ProcessWorker_DoWork;
            }
            if (SaveAttRecordBackgroudWroker == null)
            {
                SaveAttRecordBackgroudWroker = new BackgroundWorker();
                SaveAttRecordBackgroudWroker.WorkerReportsProgress = true;
                SaveAttRecordBackgroudWroker.DoWork += SaveWorker_DoWork;
            }
        }

        /// <summary>
        /// Starts calculating the users' days from the date of from to the date of to. Does
        /// nothing while a calculation is still running.
        /// </summary>
        public void StartBackgroundWorker(List<User> users, DateTime from, DateTime to)
        {
            InintBackgroundWorker();
            if (ProcessAttRecordBackgroudWroker.IsBusy || SaveAttRecordBackgroudWroker.IsBusy || !processed) return;
            this.users = users == null ? new List<User>() : new List<User>(users);
            fromDate = from.Date;
            toDate = to.Date < from.Date ? from.Date : to.Date;
            results = new SysAttResultRecord();
            results.TotalCount = this.users.Count * ((toDate - fromDate).Days + 1);
            processed = false;
            ProcessAttRecordBackgroudWroker.RunWorkerAsync();
        }

        private void ProcessWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = (BackgroundWorker)sender;
            SysAttResultRecord queue = results;
            int done = 0;
            int reported = 0;
            try
            {
                worker.ReportProgress(0, string.Format(Messages.AttendanceInProcess, string.Empty));
                Calculate(users, fromDate, toDate, delegate(AttResultRecord record)
                {
                    queue.Add(record);
                    done++;
                    int percent = Math.Min(99, done * 100 / Math.Max(1, queue.TotalCount));
                    if (percent != reported)
                    {
                        reported = percent;
                        queue.ProgressPercentage = percent;
                        worker.ReportProgress(percent, string.Format(Messages.AttInProcess,
                            record.User == null ? string.Empty : record.User.UserName, record.AttDate.ToString(Date.DayFormat)));
                    }
                });
            }
            finally
            {
                // The queue hands out its last, smaller batch once progress is 100.
                queue.ProgressPercentage = 100;
                processed = true;
            }
            worker.ReportProgress(100, Messages.Saving);
        }

        private void SaveWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = (BackgroundWorker)sender;
            SysAttResultRecord queue = results;
            while (true)
            {
                bool finished = processed;
                List<AttResultRecord> batch = queue.CopyRecords();
                if (batch.Count > 0)
                {
                    AttService.SaveAttResultRecord(batch);
                    int percent = Math.Min(99, queue.SaveNum * 100 / Math.Max(1, queue.TotalCount));
                    worker.ReportProgress(percent, 100);
                }
                else if (finished)
                {
                    break;
                }
                else
                {
                    Thread.Sleep(50);
                }
            }
            worker.ReportProgress(100, 100);
        }

        /// <summary>
        /// Calculates every user's days between the dates (both included) and hands each result
        /// to found, user by user in date order.
        /// </summary>
        internal static void Calculate(List<User> users, DateTime from, DateTime to, Action<AttResultRecord> found)
        {
            if (users == null || users.Count == 0) return;
            DateTime first = from.Date;
            DateTime last = to.Date;
            // One day either side: cross-day segments reach into the next day, and the day
            // before tells which early punches it claims.
            DateTime loadFrom = first.AddDays(-1);
            DateTime loadTo = last.AddDays(2).AddSeconds(-1);
            List<AttRecord> punches = AttRecord.GetAttRecords(users, loadFrom, loadTo) ?? new List<AttRecord>();
            List<AttLeaveRecord> leaves = AttLeaveRecord.GetAttLeaveRecords(users, loadFrom, loadTo) ?? new List<AttLeaveRecord>();
            List<ShiftRecord> schedule = ShiftRecord.GetShiftRecords(users, loadFrom, last) ?? new List<ShiftRecord>();
            Dictionary<string, string> remarks = new Dictionary<string, string>();
            foreach (AttResultRecord old in AttResultRecord.GetKindRecords(users, first, last.AddDays(1).AddSeconds(-1), string.Empty))
            {
                if (!string.IsNullOrEmpty(old.Remark)) remarks[old.UID + "|" + old.AttDate.Date.Ticks] = old.Remark;
            }

            foreach (User user in users)
            {
                if (user == null) continue;
                UserDays days = new UserDays(user,
                    punches.FindAll(delegate(AttRecord r) { return r.DIN == user.DIN; }),
                    leaves.FindAll(delegate(AttLeaveRecord l) { return l.UID == user.UID; }),
                    schedule.FindAll(delegate(ShiftRecord s) { return s.UID == user.UID; }));
                for (DateTime day = first; day <= last; day = day.AddDays(1))
                {
                    AttResultRecord record = days.Calculate(day);
                    string remark;
                    if (remarks.TryGetValue(user.UID + "|" + day.Ticks, out remark)) record.Remark = remark;
                    found(record);
                }
            }
        }

        /// <summary>
        /// A value in the unit of its item: minutes as hours, minutes or days (of dayHours), or
        /// the number of times.
        /// </summary>
        internal static decimal InUnit(AttTypeItem item, decimal minutes, int times, decimal dayHours)
        {
            AttUnit unit = item == null ? AttUnit.Hour : item.Unit;
            switch (unit)
            {
                case AttUnit.Minute: return minutes;
                case AttUnit.Day: return dayHours > 0 ? minutes / 60m / dayHours : 0m;
                case AttUnit.Times: return times;
                default: return minutes / 60m;
            }
        }

        /// <summary>
        /// Rounds a value to a multiple of the item's MiniCalcValue: down, normally (half away
        /// from zero) or up. Without a minimum the value keeps two decimals.
        /// </summary>
        internal static decimal RoundValue(AttTypeItem item, decimal value)
        {
            value = Math.Round(value, 6);
            if (item == null || item.MiniCalcValue <= 0) return Math.Round(value, 2);
            decimal steps = value / item.MiniCalcValue;
            if (item.RoundType == RoundType.Down) steps = Math.Floor(steps);
            else if (item.RoundType == RoundType.Up) steps = Math.Ceiling(steps);
            else steps = Math.Round(steps, MidpointRounding.AwayFromZero);
            return steps * item.MiniCalcValue;
        }

        private static bool On(AttRule rule)
        {
            return rule != null && rule.IsValid;
        }

        private static decimal Num(AttRule rule)
        {
            if (rule == null || rule.Value == null) return 0m;
            try
            {
                return Convert.ToDecimal(rule.Value, CultureInfo.InvariantCulture);
            }
            catch (FormatException)
            {
                return 0m;
            }
            catch (InvalidCastException)
            {
                return 0m;
            }
        }

        private static decimal Minutes(DateTime from, DateTime to)
        {
            return to > from ? (decimal)(to - from).TotalMinutes : 0m;
        }

        private static decimal Overlap(DateTime from1, DateTime to1, DateTime from2, DateTime to2)
        {
            DateTime from = from1 > from2 ? from1 : from2;
            DateTime to = to1 < to2 ? to1 : to2;
            return Minutes(from, to);
        }

        /// <summary>
        /// A segment placed on a day, with the punches matched to it.
        /// </summary>
        private class Slot
        {
            public Segment Segment;
            public DateTime Begin, Start, Middle, Off, End;
            // Start and Off, moved by leave covering them.
            public DateTime DutyStart, DutyOff;
            public AttRecord In, Out;

            public Slot(Segment segment, DateTime day)
            {
                Segment = segment;
                Start = day + segment.StartWorkTime.TimeOfDay;
                Off = day + segment.OffWorkTime.TimeOfDay;
                if (segment.CrossDays || Off <= Start) Off = Off.AddDays(1);
                // The windows lie within 12 hours before the start and after the end of work.
                Begin = Start.Date + segment.BeginAttTime.TimeOfDay;
                if (Begin > Start) Begin = Begin.AddDays(-1);
                if (Start - Begin > TimeSpan.FromHours(12)) Begin = Start;
                End = Off.Date + segment.EndAttTime.TimeOfDay;
                if (End < Off) End = End.AddDays(1);
                if (End - Off > TimeSpan.FromHours(12)) End = Off;
                Middle = Start.AddTicks((Off - Start).Ticks / 2);
            }
        }

        /// <summary>
        /// One user's data and the calculation of one day.
        /// </summary>
        private class UserDays
        {
            private readonly User user;
            private readonly AttRuleList rule;
            private readonly Weekend weekend;
            private readonly List<AttRecord> punches = new List<AttRecord>();
            private readonly List<AttLeaveRecord> leaves;
            private readonly List<ShiftRecord> schedule;

            private readonly Dictionary<string, decimal> minutes = new Dictionary<string, decimal>();
            private readonly Dictionary<string, int> times = new Dictionary<string, int>();

            public UserDays(User user, List<AttRecord> punches, List<AttLeaveRecord> leaves, List<ShiftRecord> schedule)
            {
                this.user = user;
                this.leaves = leaves;
                this.schedule = schedule;
                rule = AttRuleList.GetRuleList(user.RuleId ?? string.Empty) ?? AttRuleList.GetDefaultRuleList();
                weekend = Weekend.GetWeekend(user.WeekendId) ?? Weekend.GetDefaultWeekend();

                punches.Sort(delegate(AttRecord x, AttRecord y) { return x.Clock.CompareTo(y.Clock); });
                decimal span = On(rule.ValidAttRecordSpanTime) ? Num(rule.ValidAttRecordSpanTime) : 0m;
                foreach (AttRecord r in punches)
                {
                    if (!Counts(r)) continue;
                    if (this.punches.Count > 0 && Minutes(this.punches[this.punches.Count - 1].Clock, r.Clock) < span) continue;
                    this.punches.Add(r);
                }
            }

            private bool Counts(AttRecord r)
            {
                if (r.AttTypeId == null) return true;
                bool strict = On(rule.StrictAttendance);
                if (AttRecord.AccessControlRecords(r)) return !strict && On(rule.AccessControlRecordsCalcAttendance);
                if (AttRecord.OutgoRecords(r)) return !strict && On(rule.InOutRecordsCalcAttendance);
                return true;
            }

            private Holiday HolidayOf(DateTime day)
            {
                foreach (Holiday h in Holiday.Holidays)
                {
                    if (h.BeginDate.Date <= day && day <= h.EndDate.Date) return h;
                }
                return null;
            }

            private void RestHalves(DateTime day, out bool am, out bool pm)
            {
                am = pm = false;
                if (weekend == null) return;
                switch (day.DayOfWeek)
                {
                    case DayOfWeek.Monday: am = weekend.MonAm; pm = weekend.MonPm; break;
                    case DayOfWeek.Tuesday: am = weekend.TueAm; pm = weekend.TuePm; break;
                    case DayOfWeek.Wednesday: am = weekend.WedAm; pm = weekend.WedPm; break;
                    case DayOfWeek.Thursday: am = weekend.ThurAm; pm = weekend.ThurPm; break;
                    case DayOfWeek.Friday: am = weekend.FriAm; pm = weekend.FriPm; break;
                    case DayOfWeek.Saturday: am = weekend.SatAm; pm = weekend.SatPm; break;
                    default: am = weekend.SunAm; pm = weekend.SunPm; break;
                }
            }

            /// <summary>
            /// The segments of a schedule id; for a group, the shift matching the most punches.
            /// </summary>
            private List<Segment> SegmentsOf(string id, DateTime day, ref string usedId)
            {
                List<Segment> segments = new List<Segment>();
                Segment segment = Segment.GetSegment(id);
                Shift shift = segment == null ? Shift.GetShift(id) : null;
                ShiftGroup group = segment == null && shift == null ? ShiftGroup.GetShiftGroup(id) : null;
                if (segment != null) segments.Add(segment);
                if (shift != null) segments.AddRange(shift.Segments);
                if (group != null)
                {
                    int best = -1;
                    foreach (Shift candidate in group.Shifts)
                    {
                        List<Slot> slots = new List<Slot>();
                        foreach (Segment s in candidate.Segments) slots.Add(new Slot(s, day));
                        int matched = Match(slots, new List<AttRecord>(punches));
                        if (matched > best)
                        {
                            best = matched;
                            segments = new List<Segment>(candidate.Segments);
                            usedId = candidate.ID;
                        }
                    }
                }
                segments.RemoveAll(delegate(Segment s) { return s == null; });
                segments.Sort(Segment.CompareSegmentByStartWork);
                return segments;
            }

            /// <summary>
            /// The working segments of a day (rest halves removed unless scheduled that day).
            /// </summary>
            private List<Slot> SlotsOf(DateTime day, out string attId, out bool restDay, out Holiday holiday)
            {
                string scheduled = Utils.GetShiftRecordShiftId(day, user, schedule);
                attId = string.IsNullOrEmpty(scheduled) ? (user.AttId ?? string.Empty) : scheduled;
                holiday = HolidayOf(day);
                bool restAm, restPm;
                RestHalves(day, out restAm, out restPm);
                if (!string.IsNullOrEmpty(scheduled)) restAm = restPm = false;
                else if (holiday != null) restAm = restPm = true;
                restDay = restAm || restPm;

                List<Slot> slots = new List<Slot>();
                foreach (Segment s in SegmentsOf(attId, day, ref attId))
                {
                    bool morning = s.StartWorkTime.TimeOfDay < TimeSpan.FromHours(12);
                    if (morning ? restAm : restPm) continue;
                    slots.Add(new Slot(s, day));
                }
                if (slots.Count == 0) attId = string.Empty;
                return slots;
            }

            /// <summary>
            /// Matches check-in and check-out punches to the slots, taking them from free.
            /// Returns the number of punches matched.
            /// </summary>
            private static int Match(List<Slot> slots, List<AttRecord> free)
            {
                int matched = 0;
                for (int i = 0; i < slots.Count; i++)
                {
                    Slot slot = slots[i];
                    DateTime outLimit = slot.End;
                    if (i + 1 < slots.Count)
                    {
                        DateTime next = slots[i + 1].Start;
                        DateTime half = next > slot.Off ? slot.Off.AddTicks((next - slot.Off).Ticks / 2) : next;
                        if (half < outLimit) outLimit = half;
                    }
                    slot.In = free.Find(delegate(AttRecord r) { return r.Clock >= slot.Begin && r.Clock < slot.Middle; });
                    if (slot.In != null) free.Remove(slot.In);
                    slot.Out = free.FindLast(delegate(AttRecord r) { return r.Clock >= slot.Middle && r.Clock <= outLimit; });
                    if (slot.Out != null) free.Remove(slot.Out);
                    matched += (slot.In != null ? 1 : 0) + (slot.Out != null ? 1 : 0);
                }
                return matched;
            }

            private void Count(string itemId, decimal value)
            {
                if (string.IsNullOrEmpty(itemId) || value <= 0) return;
                decimal old;
                minutes.TryGetValue(itemId, out old);
                minutes[itemId] = old + value;
                int n;
                times.TryGetValue(itemId, out n);
                times[itemId] = n + 1;
            }

            private bool IsExcusing(AttLeaveRecord leave)
            {
                AttTypeItem item = AttTypeItem.GetAttTypeItem(leave.AttTypeId ?? string.Empty);
                string type = item != null ? item.TypeId : (leave.AttTypeId ?? string.Empty);
                return type.StartsWith("D", StringComparison.OrdinalIgnoreCase) || type.StartsWith("E", StringComparison.OrdinalIgnoreCase)
                    || type.StartsWith("F", StringComparison.OrdinalIgnoreCase);
            }

            private decimal LeaveMinutes(DateTime from, DateTime to)
            {
                decimal total = 0m;
                foreach (AttLeaveRecord l in leaves)
                {
                    if (IsExcusing(l)) total += Overlap(l.FromDate, l.ToDate, from, to);
                }
                return total;
            }

            /// <summary>
            /// Minutes of overtime that count: less the meal deduction, and not below
            /// ValidOvertime when that rule is set.
            /// </summary>
            private decimal Overtime(decimal value, decimal deduct)
            {
                value -= deduct;
                if (value <= 0) return 0m;
                if (On(rule.ValidOvertime) && value < Num(rule.ValidOvertime)) return 0m;
                return value;
            }

            public AttResultRecord Calculate(DateTime day)
            {
                minutes.Clear();
                times.Clear();
                int lateTimes = 0, earlyTimes = 0;

                string attId;
                bool restDay;
                Holiday holiday;
                List<Slot> slots = SlotsOf(day, out attId, out restDay, out holiday);

                // The punches of this day: after those the previous day's cross-day segments
                // claim, up to the end of today's last check-out window.
                string prevId;
                bool prevRest;
                Holiday prevHoliday;
                DateTime lower = day, upper = day.AddDays(1), claimed = DateTime.MinValue;
                foreach (Slot s in SlotsOf(day.AddDays(-1), out prevId, out prevRest, out prevHoliday))
                {
                    if (s.End > claimed) claimed = s.End;
                }
                foreach (Slot s in slots)
                {
                    if (s.Begin < lower) lower = s.Begin;
                    if (s.End > upper) upper = s.End;
                }
                if (claimed >= lower) lower = claimed.AddTicks(1);
                List<AttRecord> free = punches.FindAll(delegate(AttRecord r) { return r.Clock >= lower && r.Clock <= upper; });
                // Leave covering the start or the end moves it; the punches are matched against what is left.
                foreach (Slot s in slots)
                {
                    DateTime start = s.Start, off = s.Off;
                    foreach (AttLeaveRecord l in leaves)
                    {
                        if (!IsExcusing(l)) continue;
                        if (l.FromDate <= start && l.ToDate > start) start = l.ToDate < off ? l.ToDate : off;
                        if (l.FromDate < off && l.ToDate >= off) off = l.FromDate > start ? l.FromDate : start;
                    }
                    s.DutyStart = start;
                    s.DutyOff = off;
                    s.Middle = start.AddTicks((off - start).Ticks / 2);
                }
                Match(slots, free);

                decimal dayHours = 0m;
                foreach (Slot s in slots) dayHours += s.Segment.TotalWorkHours;
                if (dayHours <= 0) dayHours = Num(rule.WorkTimePerDay);
                if (dayHours <= 0) dayHours = 8m;

                bool strict = On(rule.StrictAttendance);
                foreach (Slot s in slots)
                {
                    Segment seg = s.Segment;
                    DateTime start = s.DutyStart, off = s.DutyOff;
                    if (start >= off) continue;

                    decimal full = Minutes(s.Start, s.Off);
                    decimal dutyHours = seg.TotalWorkHours;
                    decimal dueHours = full > 0 ? dutyHours * (Minutes(start, off) - LeaveMinutes(start, off)) / full : 0m;
                    bool absent = false;
                    DateTime? inTime = s.In != null ? s.In.Clock : (seg.ToPunchIn ? (DateTime?)null : start);
                    DateTime? outTime = s.Out != null ? s.Out.Clock : (seg.ToPunchOut ? (DateTime?)null : off);
                    if (inTime == null && outTime == null) absent = true;
                    else if (inTime == null)
                    {
                        decimal forget = On(rule.ForgetPunchInBeLate) ? Num(rule.ForgetPunchInBeLate) : 0m;
                        if (strict || forget == AbsentMark) absent = true;
                        else inTime = start.AddMinutes((double)forget);
                    }
                    else if (outTime == null)
                    {
                        decimal forget = On(rule.ForgetPunchOutLeaveEarly) ? Num(rule.ForgetPunchOutLeaveEarly) : 0m;
                        if (strict || forget == AbsentMark) absent = true;
                        else outTime = off.AddMinutes(-(double)forget);
                    }

                    decimal late = 0m, early = 0m;
                    if (!absent)
                    {
                        decimal rawLate = seg.CalcBeLate ? Minutes(start, inTime.Value) : 0m;
                        decimal rawEarly = seg.CalcLeaveEarly ? Minutes(outTime.Value, off) : 0m;
                        late = On(rule.OvertimeBeLate) && rawLate <= Num(rule.OvertimeBeLate) ? 0m : rawLate;
                        early = On(rule.AdvanceLeaveEarly) && rawEarly <= Num(rule.AdvanceLeaveEarly) ? 0m : rawEarly;
                        if (seg.CalcAbsence && On(rule.OvertimeAbsence) && rawLate > Num(rule.OvertimeAbsence))
                        {
                            absent = true;
                            if (!On(rule.AbsenceStillCalcLate)) late = 0m;
                        }
                        if (seg.CalcAbsence && On(rule.AdvanceAbsence) && rawEarly > Num(rule.AdvanceAbsence))
                        {
                            absent = true;
                            if (!On(rule.AbsenceStillCalcLeaveEarly)) early = 0m;
                        }
                    }
                    if (late > 0) { Count("G01", late); lateTimes++; }
                    if (early > 0) { Count("G02", early); earlyTimes++; }

                    if (absent)
                    {
                        if (seg.CalcAbsence) Count("G03", dueHours * 60m);
                        continue;
                    }

                    // Worked: punch-in to punch-out within the segment, less leave, in
                    // proportion to the segment's hours.
                    DateTime workFrom = inTime.Value > start ? inTime.Value : start;
                    DateTime workTo = outTime.Value < off ? outTime.Value : off;
                    decimal worked = Minutes(workFrom, workTo) - LeaveMinutes(workFrom, workTo);
                    if (full > 0 && worked > 0)
                        Count(string.IsNullOrEmpty(seg.TypeId) ? "A01" : seg.TypeId, dutyHours * 60m * worked / full);

                    if (On(rule.AdvanceInOvertime) && s.In != null)
                        Count("B01", Overtime(Minutes(s.In.Clock, s.Start), Num(rule.DeductBreakfast)));
                    if (On(rule.LateForOvertime) && s.Out != null)
                        Count("B01", Overtime(Minutes(s.Off, s.Out.Clock), Num(rule.DeductSupper)));
                }

                // The punches outside every segment's punch windows, in pairs: overtime on a rest
                // day (weekend or holiday) or, with PunchInOvertime, normal overtime.
                List<string> ins = new List<string>(), outs = new List<string>();
                foreach (Slot s in slots)
                {
                    ins.Add(s.In == null ? string.Empty : s.In.Clock.ToString(Date.ShortTimeFormat));
                    outs.Add(s.Out == null ? string.Empty : s.Out.Clock.ToString(Date.ShortTimeFormat));
                    free.RemoveAll(delegate(AttRecord r) { return r.Clock >= s.Begin && r.Clock <= s.End; });
                }
                for (int i = 0; i + 1 < free.Count; i += 2)
                {
                    ins.Add(free[i].Clock.ToString(Date.ShortTimeFormat));
                    outs.Add(free[i + 1].Clock.ToString(Date.ShortTimeFormat));
                    string item = null;
                    if (restDay && On(rule.WeekendWorkTimeAsOvertime))
                        item = holiday != null && On(rule.AttendanceRuleForWeekendOvertime) ? "B03" : "B02";
                    else if (On(rule.PunchInOvertime))
                        item = "B01";
                    if (item != null) Count(item, Overtime(Minutes(free[i].Clock, free[i + 1].Clock), 0m));
                }

                // Leave: D, E, F count their overlap with the working segments, B (registered
                // overtime) its overlap with the day.
                foreach (AttLeaveRecord l in leaves)
                {
                    if (IsExcusing(l))
                    {
                        decimal sum = 0m;
                        foreach (Slot s in slots)
                        {
                            decimal part = Overlap(l.FromDate, l.ToDate, s.Start, s.Off);
                            decimal full = Minutes(s.Start, s.Off);
                            if (full > 0) sum += s.Segment.TotalWorkHours * 60m * part / full;
                        }
                        Count(l.AttTypeId, sum);
                    }
                    else
                    {
                        Count(l.AttTypeId, Overlap(l.FromDate, l.ToDate, day, day.AddDays(1)));
                    }
                }

                AttResultRecord record = new AttResultRecord();
                record.UID = user.UID;
                record.AttDate = day;
                record.AttId = attId;
                record.TimeString = string.Join(",", ins.ToArray()) + ";" + string.Join(",", outs.ToArray()) + ";"
                    + lateTimes.ToString(CultureInfo.InvariantCulture) + ";" + earlyTimes.ToString(CultureInfo.InvariantCulture);
                record.Remark = holiday != null ? holiday.Name ?? string.Empty : string.Empty;
                foreach (KeyValuePair<string, decimal> pair in minutes)
                {
                    if (!record.Values.Contains(pair.Key)) continue;
                    AttTypeItem item = AttTypeItem.GetAttTypeItem(pair.Key);
                    record.Values[pair.Key] = RoundValue(item, InUnit(item, pair.Value, times[pair.Key], dayHours));
                }
                return record;
            }
        }
    }
}
