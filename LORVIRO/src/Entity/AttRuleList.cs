/*
 * Groups the named AttRule settings that make up one attendance rule set, and keeps every stored
 * set in a static list loaded once from AttService. The list is filled on the first read of
 * RuleLists. If the store returns no sets, a default set R001 is created and saved at that point,
 * so later readers see at least one set. Save writes through AttService and then replaces or
 * appends the set in the list by ID. Delete removes a set only when User.GetRuleID returns null
 * for its ID, and GetNewID picks the next free R-number from the list.
 */
#region

using System;
using System.Collections.Generic;
using LORVIRO.Providers;
using LORVIRO.Res;

#endregion

namespace LORVIRO.Entity {
    /// <summary>
    /// 考勤规则
    /// </summary>
    [Serializable]
    public class AttRuleList : BaseEntity, IComparable<AttRuleList> {
        /// <summary>
        /// Lock for the one-time load of ruleLists.
        /// </summary>
        private static object _SyncRoot = new object();
        public const int MaxValue = 65535;
        public const string Prefix = "R";
        private string _id;
        private string _name;
        private bool isVoid;
        private bool isDefault;
        private string remark;
        private AttRule workTimePerDay;

        //共同定义
        private AttRule firstDayOfWeek;
        private AttRule validAttRecordSpanTime;
        private AttRule accessControlRecordsCalcAttendance;
        private AttRule inOutRecordsCalcAttendance;
        private AttRule strictAttendance;

        //缺勤规则分界点
        private AttRule overtimeBeLate;
        private AttRule overtimeAbsence;
        private AttRule advanceLeaveEarly;
        private AttRule absenceStillCalcLate;
        private AttRule absenceStillCalcLeaveEarly;
        private AttRule advanceAbsence;

        //忘打卡规则
        private AttRule forgetPunchInBeLate;
        private AttRule forgetPunchOutLeaveEarly;

        //加班规则
        private AttRule punchInOvertime;
        private AttRule validOvertime;
        private AttRule advanceInOvertime;
        private AttRule lateForOvertime;
        private AttRule deductBreakfast;
        private AttRule deductSupper;
        private AttRule weekendWorkTimeAsOvertime;
        private AttRule attendanceRuleForWeekendOvertime;
        /// <summary>
        /// Every stored rule set, null until RuleLists first loads it; GetNewID and Delete read
        /// this field directly.
        /// </summary>
        private static List<AttRuleList> ruleLists;

        /// <summary>
        /// 构造函数
        /// </summary>
        public AttRuleList() {
            _id = string.Empty;
            _name = string.Empty;
            remark = string.Empty;
            // A set built with this constructor starts void; CreateDefaultRule clears the flag for
            // the default set it makes.
            isVoid = true;
            // InitRules runs while ID is still empty, so every AttRule here gets an empty RuleId,
            // and setting ID afterwards does not update them.
            InitRules(this);
        }

        /// <summary>
        /// 编号
        /// </summary>
        public string ID {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// 名称
        /// </summary>
        public string Name {
            get { return _name; }
            set { _name = value; }
        }

        /// <summary>
        /// 是否无效
        /// </summary>
        public bool IsVoid {
            get { return isVoid; }
            set { isVoid = value; }
        }

        /// <summary>
        /// 是否默认
        /// </summary>
        public bool IsDefault {
            get { return isDefault; }
            set { isDefault = value; }
        }

        /// <summary>
        /// 备注
        /// </summary>
        public string Remark {
            get { return remark; }
            set { remark = value; }
        }

        /// <summary>
        /// 每日工作时长(正常工作时间)
        /// </summary>
        public AttRule WorkTimePerDay {
            get { return workTimePerDay; }
            set { workTimePerDay = value; }
        }

        /// <summary>
        /// 每周的第一天(0 - 周日,周六)
        /// </summary>
        public AttRule FirstDayOfWeek {
            get { return firstDayOfWeek; }
            set { firstDayOfWeek = value; }
        }

        /// <summary>
        /// 有效考勤记录日期跨度(<=,单位:秒)
        /// </summary>
        public AttRule ValidAttRecordSpanTime {
            get { return validAttRecordSpanTime; }
            set { validAttRecordSpanTime = value; }
        }

        /// <summary>
        /// 门禁记录计算考勤(true/false)
        /// </summary>
        public AttRule AccessControlRecordsCalcAttendance {
            get { return accessControlRecordsCalcAttendance; }
            set { accessControlRecordsCalcAttendance = value; }
        }

        /// <summary>
        /// 出勤记录计算考勤(true/false)
        /// </summary>
        public AttRule InOutRecordsCalcAttendance {
            get { return inOutRecordsCalcAttendance; }
            set { inOutRecordsCalcAttendance = value; }
        }

        /// <summary>
        /// 严格考勤
        /// </summary>
        public AttRule StrictAttendance {
            get { return strictAttendance; }
            set { strictAttendance = value; }
        }

        /// <summary>
        /// 加班迟到锁定时间(<=,单位:分钟)
        /// </summary>
        public AttRule OvertimeBeLate {
            get { return overtimeBeLate; }
            set { overtimeBeLate = value; }
        }

        /// <summary>
        /// 加班早退锁定时间(<=,单位:分钟)
        /// </summary>
        public AttRule OvertimeAbsence {
            get { return overtimeAbsence; }
            set { overtimeAbsence = value; }
        }

        /// <summary>
        /// 提前上班时间(<=,单位:分钟)
        /// </summary>
        public AttRule AdvanceLeaveEarly {
            get { return advanceLeaveEarly; }
            set { advanceLeaveEarly = value; }
        }

        /// <summary>
        /// 提早上班按半天迟到计算(true/false)
        /// </summary>
        public AttRule AbsenceStillCalcLate {
            get { return absenceStillCalcLate; }
            set { absenceStillCalcLate = value; }
        }

        /// <summary>
        /// 推迟下班按半天计算(true/false)
        /// </summary>
        public AttRule AbsenceStillCalcLeaveEarly {
            get { return absenceStillCalcLeaveEarly; }
            set { absenceStillCalcLeaveEarly = value; }
        }

        /// <summary>
        /// 提前下班时间(<=,单位:分钟)
        /// </summary>
        public AttRule AdvanceAbsence {
            get { return advanceAbsence; }
            set { advanceAbsence = value; }
        }

        /// <summary>
        /// 忘记签到算迟到(0：不算迟到，1：算0.5小时迟到，2：算1小时迟到，3：算2小时迟到，4：算3小时迟到
        /// )
        /// </summary>
        public AttRule ForgetPunchInBeLate {
            get { return forgetPunchInBeLate; }
            set { forgetPunchInBeLate = value; }
        }

        /// <summary>
        /// 忘记签退算早退(0：不算早退，1：算0.5小时早退，2：算1小时早退，3：算2小时早退，4：算3小时早退
        /// )
        /// </summary>
        public AttRule ForgetPunchOutLeaveEarly {
            get { return forgetPunchOutLeaveEarly; }
            set { forgetPunchOutLeaveEarly = value; }
        }

        /// <summary>
        /// 加班签到才算加班(true/false)
        /// </summary>
        public AttRule PunchInOvertime {
            get { return punchInOvertime; }
            set { punchInOvertime = value; }
        }

        /// <summary>
        /// 有效加班(>=,单位:分钟)
        /// </summary>
        public AttRule ValidOvertime {
            get { return validOvertime; }
            set { validOvertime = value; }
        }

        /// <summary>
        /// 提早签到为加班(true/false)
        /// </summary>
        public AttRule AdvanceInOvertime {
            get { return advanceInOvertime; }
            set { advanceInOvertime = value; }
        }

        /// <summary>
        /// 迟到也为加班(true/false)
        /// </summary>
        public AttRule LateForOvertime {
            get { return lateForOvertime; }
            set { lateForOvertime = value; }
        }

        /// <summary>
        /// 扣除早餐加班时间(0/1)
        /// </summary>
        public AttRule DeductBreakfast {
            get { return deductBreakfast; }
            set { deductBreakfast = value; }
        }

        /// <summary>
        /// 扣除晚餐加班时间(0/1)
        /// </summary>
        public AttRule DeductSupper {
            get { return deductSupper; }
            set { deductSupper = value; }
        }

        /// <summary>
        /// 周末加班全部按加班计算(<=,单位:分钟)
        /// </summary>
        public AttRule WeekendWorkTimeAsOvertime {
            get { return weekendWorkTimeAsOvertime; }
            set { weekendWorkTimeAsOvertime = value; }
        }

        /// <summary>
        /// 与排班加班类型一致加班才有效(true/false)
        /// </summary>
        public AttRule AttendanceRuleForWeekendOvertime {
            get { return attendanceRuleForWeekendOvertime; }
            set { attendanceRuleForWeekendOvertime = value; }
        }

        public static List<AttRuleList> RuleLists {
            get {
                // The unlocked test avoids taking the lock once the list exists. The second test
                // inside the lock stops a waiting thread from loading the list again.
                if (ruleLists == null) {
                    lock (_SyncRoot) {
                        if (ruleLists == null) {
                            ruleLists = AttService.GetAllAttRuleList();
                            ruleLists.TrimExcess();
                        }
                        // This check sits outside the inner null test but is reached only by a
                        // thread that saw a null list, so a list later emptied by Delete is not
                        // refilled here.
                        if (ruleLists.Count == 0)
                            CreateDefaultRule();
                    }
                }
                return ruleLists;
            }
        }

        private static AttRuleList CreateDefaultRule() {
            // Built from "R" and "001" rather than through GetNewID, so the default set always has
            // this fixed ID.
            string id = "R" + "001";
            // A stored R001 is made the default as it stands, so its settings are kept.
            AttRuleList rule = GetRuleList(id);
            if (rule != null) {
                rule.IsDefault = true;
                // Saving marks the stored set as default; any other set already flagged default
                // keeps its flag.
                rule.Save();
                return rule;
            }
            // The new set is named from Labels.DefaultAttRule and made not void.
            rule = new AttRuleList();
            rule.ID = id;
            rule.Name = Labels.DefaultAttRule;
            rule.IsDefault = true;
            rule.IsVoid = false;
            // InitRules runs again now that ID is set. It replaces the rules the constructor made
            // with empty RuleIds by rules that carry R001.
            InitRules(rule);
            // Marked new before Save; Save clears the flag again, and UpdateData appends the set
            // to the list because no entry has this ID.
            rule.IsNew = true;
            rule.Save();
            return rule;
        }

        private static void InitRules(AttRuleList ruleList) {
            string id = ruleList.ID;
            // Each setting gets a starting value and a valid flag. Only six settings start valid:
            // ValidAttRecordSpanTime, AccessControlRecordsCalcAttendance,
            // InOutRecordsCalcAttendance, AttendanceRuleForWeekendOvertime, AbsenceStillCalcLate
            // and AbsenceStillCalcLeaveEarly.
            ruleList.AdvanceAbsence = new AttRule(id, "AdvanceAbsence", 60, false);
            ruleList.AdvanceInOvertime = new AttRule(id, "AdvanceInOvertime", false, false);
            ruleList.AdvanceLeaveEarly = new AttRule(id, "AdvanceLeaveEarly", 5, false);
            ruleList.DeductBreakfast = new AttRule(id, "DeductBreakfast", 0, false);
            ruleList.DeductSupper = new AttRule(id, "DeductSupper", 0, false);
            ruleList.ForgetPunchInBeLate = new AttRule(id, "ForgetPunchInBeLate", 0, false);
            ruleList.ForgetPunchOutLeaveEarly = new AttRule(id, "ForgetPunchOutLeaveEarly", 0, false);
            ruleList.LateForOvertime = new AttRule(id, "LateForOvertime", false, false);
            ruleList.OvertimeAbsence = new AttRule(id, "OvertimeAbsence", 60, false);
            ruleList.OvertimeBeLate = new AttRule(id, "OvertimeBeLate", 10, false);
            ruleList.PunchInOvertime = new AttRule(id, "PunchInOvertime", false, false);
            ruleList.ValidOvertime = new AttRule(id, "ValidOvertime", 30, false);
            // WorkTimePerDay holds a double while the other numeric settings hold ints, so readers
            // must convert Value rather than unbox it as one fixed type.
            ruleList.WorkTimePerDay = new AttRule(id, "WorkTimePerDay", 8.0, false);
            // Starts at 5 and valid; if this rule is passed to AttRecord's span filter, it reads
            // as a 5-minute minimum gap.
            ruleList.ValidAttRecordSpanTime = new AttRule(id, "ValidAttRecordSpanTime", 5, true);
            ruleList.FirstDayOfWeek = new AttRule(id, "FirstDayOfWeek", 0, false);
            ruleList.AccessControlRecordsCalcAttendance = new AttRule(id, "AccessControlRecordsCalcAttendance", true, true);
            ruleList.InOutRecordsCalcAttendance = new AttRule(id, "InOutRecordsCalcAttendance", true, true);
            ruleList.StrictAttendance = new AttRule(id, "StrictAttendance", false, false);
            ruleList.WeekendWorkTimeAsOvertime = new AttRule(id, "WeekendWorkTimeAsOvertime", false, false);
            ruleList.AttendanceRuleForWeekendOvertime = new AttRule(id, "AttendanceRuleForWeekendOvertime", true, true);
            ruleList.AbsenceStillCalcLate = new AttRule(id, "AbsenceStillCalcLate", true, true);
            ruleList.AbsenceStillCalcLeaveEarly = new AttRule(id, "AbsenceStillCalcLeaveEarly", true, true);
        }

        /// <summary>
        /// 获取指定编号的考勤规则
        /// </summary>
        /// <param name="ruleId"></param>
        /// <returns></returns>
        public static AttRuleList GetRuleList(string ruleId) {
            // Matches IDs ignoring case and returns the first match, or null when there is none.
            // Reading RuleLists here may trigger the first load.
            foreach (AttRuleList attRule in RuleLists) {
                if (attRule.ID.Equals(ruleId, StringComparison.OrdinalIgnoreCase))
                    return attRule;
            }
            return null;
        }

        /// <summary>
        /// 根据考勤规则名称查找考勤规则
        /// </summary>
        /// <param name="ruleName"></param>
        /// <returns></returns>
        public static AttRuleList GetRuleListByName(string ruleName) {
            foreach (AttRuleList ruleList in RuleLists) {
                // Name is compared with instance Equals, so a set with a null Name throws here.
                if (ruleList.Name.Equals(ruleName, StringComparison.OrdinalIgnoreCase))
                    return ruleList;
            }
            return null;
        }

        /// <summary>
        /// 获取指定编号的考勤规则名称
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static string GetRuleListName(string id) {
            string ruleName = string.Empty;
            AttRuleList ruleList = GetRuleList(id);
            // An unknown ID gives an empty string rather than null.
            if (ruleList != null)
                ruleName = ruleList.Name;
            return ruleName;
        }

        /// <summary>
        /// 获取默认考勤规则
        /// </summary>
        /// <returns></returns>
        public static AttRuleList GetDefaultRuleList() {
            if (RuleLists.Count > 0) {
                // This searches the list twice, and if no set is marked default it makes R001 the
                // default, creating and saving it when it is missing.
                if (RuleLists.Find(FindDefaultRuleList) != null) {
                    return RuleLists.Find(FindDefaultRuleList);
                }
                else {
                    return CreateDefaultRule();
                }
            }
            else {
                return CreateDefaultRule();
            }
        }

        /// <summary>
        /// 查找默认考勤规则的方法
        /// </summary>
        /// <param name="ruleList"></param>
        /// <returns></returns>
        private static bool FindDefaultRuleList(AttRuleList ruleList) {
            // If several sets are flagged default, List.Find returns the first one in list order.
            if (ruleList.IsDefault)
                return true;
            return false;
        }

        /// <summary>
        /// 保存考勤规则
        /// </summary>
        public override void Save() {
            // The store call comes first, so a failure leaves IsNew and the list unchanged.
            AttService.SaveRuleList(this);
            IsNew = false;
            UpdateData();
        }

        /// <summary>
        /// 生成新的考勤规则编号
        /// </summary>
        /// <returns></returns>
        public static string GetNewID() {
            // This finds the first gap in a sequence numbered from 1. It walks a copy of ruleLists
            // sorted by ID and assumes that every ID is one letter followed by digits. For example, R001,
            // R002, R004 gives R003, and R001, R002 gives R003. It reads the field directly, so it
            // throws if RuleLists has never been accessed.
            int newID = 1;
            List<AttRuleList> sorted = new List<AttRuleList>(ruleLists);
            // Sorting a copy leaves the shared list's order alone; Sort uses CompareTo, which
            // orders by the ID string.
            sorted.Sort();
            foreach (AttRuleList ruleList in sorted) {
                // int.Parse throws FormatException when an ID has anything other than digits after
                // its first character.
                int curr = int.Parse(ruleList.ID.Substring(1));
                if (newID < curr) {
                    break;
                }
                newID++;
            }
            // PadLeft widens the number to at least three digits: 7 gives R007, and 1000 gives
            // R1000.
            return "R" + newID.ToString().PadLeft(3, '0');
        }

        /// <summary>
        /// 删除考勤规则
        /// </summary>
        public override void Delete() {
            if (IsNew) return;
            // The set is removed only when User.GetRuleID returns null for its ID. Otherwise the
            // method returns without deleting or reporting anything.
            if (User.GetRuleID(this.ID) == null) {
                AttService.DelRuleList(this);
                // Removes this exact instance from the shared list, after the store call has
                // returned.
                ruleLists.Remove(this);
                ClearErr();
            }
        }

        protected override void UpdateData() {
            bool finded = false;
            for (int i = 0; i < RuleLists.Count; i++) {
                // IDs are compared with ==, which is case-sensitive, unlike GetRuleList, so an
                // entry whose ID differs only in case is appended rather than replaced.
                if (RuleLists[i].ID == ID) {
                    RuleLists[i] = this;
                    finded = true;
                    break;
                }
            }
            if (!finded)
                RuleLists.Add(this);
        }

        public int CompareTo(AttRuleList other) {
            // Orders by ID string; with IDs padded to three digits this matches numeric order, so
            // R002 comes before R010.
            return this.ID.CompareTo(other.ID);
        }
    }
}
