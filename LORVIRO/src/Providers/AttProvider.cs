#region

using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Configuration.Provider;
using System.Drawing.Design;
using System.Drawing.Imaging;
using System.Globalization;
using System.Windows.Forms;
using LORVIRO.Entity;

#endregion

namespace LORVIRO.Providers {
	/// <summary>
	/// Base contract for every storage backend of the attendance system. Because it derives from
	/// ProviderBase, a concrete backend is created through the provider configuration and set up by
	/// Initialize(name, config), which throws if called twice on one instance. Every member below
	/// is abstract, so a new member here must be implemented by every existing backend before any
	/// of them will compile.
	/// </summary>
	public abstract class AttProvider : ProviderBase {
		/// <summary>
		/// Backends use this culture to format and parse numbers and dates, so stored text reads
		/// the same whatever culture the Windows Forms client runs under. Parse with the same
		/// culture used to write, or values written on one machine may fail to read back on
		/// another.
		/// </summary>
		protected CultureInfo InvariantCulture = CultureInfo.InvariantCulture;
		/// <summary>
		/// Fixed-width, zero-padded, 24-hour layout, so the time 14:05:09 is stored as "14:05:09"
		/// and never as "2:05:09". Because every field has a fixed width, plain string comparison
		/// orders these values in time order. The pattern has no fraction of a second, so
		/// milliseconds are dropped on a round trip, and two values that differ only below one
		/// second become equal once stored.
		/// </summary>
		protected const string DateTimeFormat = "yyyy-MM-dd HH:mm:ss";

		#region DB Management

		/// <summary>
		/// Read-only on the contract; each backend decides where this value comes from and when it
		/// changes.
		/// </summary>
		public abstract DateTime LastDatabaseUpdatedDate { get; }
		/// <summary>
		/// 加载全局设置
		/// </summary>
		/// <returns>全局设置列表</returns>
		public abstract StringDictionary LoadSettings();

		/// <summary>
		/// 保存全局设置
		/// </summary>
		/// <param name="settings">全局设置列表</param>
		public abstract void SaveSettings(StringDictionary settings);

		/// <summary>
		/// 加载用户设置
		/// </summary>
		/// <param name="UID">用户ID</param>
		/// <returns>用户设置列表</returns>
		public abstract StringDictionary LoadSettings(int UID);

		/// <summary>
		/// 保存用户设置
		/// </summary>
		/// <param name="settings">用户设置列表</param>
		/// <param name="uid">用户ID</param>
		public abstract void SaveSettings(StringDictionary settings, int uid);

		/// <summary>
		/// 默认用户设置
		/// </summary>
		/// <param name="uid">用户ID</param>
		public abstract void DefaultSettings(int uid);

		/// <summary>
		/// 检查数据库连接是否正确
		/// </summary>
		/// <param name="connectionString">连接字符串</param>
		/// <returns>检测是否成功</returns>
		public abstract bool CheckDatabase(string connectionString);

		/// <summary>
		/// 数据库紧缩
		/// </summary>
		public abstract void CompactDatabase();

		/// <summary>
		/// 对当前数据库进行修改
		/// </summary>
		public abstract void DatabaseUpdateProcess();

		#endregion

		#region 考勤设置
		/// <summary>
		/// 获取所有的考勤规则表
		/// </summary>
		/// <returns>所有的考勤规则表</returns>
		public abstract List<AttRuleList> GetAllAttRuleList();

		/// <summary>
		/// 获取考勤规则表
		/// </summary>
		/// <param name="ruleId">考勤规则表Id</param>
		/// <returns>指定的考勤规则表</returns>
		public abstract AttRuleList GetRuleList(string ruleId);

		/// <summary>
		/// 保存考勤规则表
		/// </summary>
		/// <param name="ruleList">要保存的考勤规则表</param>
		public abstract void SaveRuleList(AttRuleList ruleList);

		/// <summary>
		/// 删除考勤规则表
		/// </summary>
		/// <param name="ruleList">要删除的考勤规则表</param>
		public abstract void DelRuleList(AttRuleList ruleList);

		/// <summary>
		/// 获取所有的节假日
		/// </summary>
		/// <returns>所有的节假日</returns>
		public abstract List<Holiday> GetAllHoliday();

		/// <summary>
		/// 保存节假日
		/// </summary>
		/// <param name="holiday">要保存的节假日</param>
		public abstract void SaveHoliday(Holiday holiday);

		/// <summary>
		/// 删除节假日
		/// </summary>
		/// <param name="holiday">要删除的节假日</param>
		public abstract void DelHoliday(Holiday holiday);

		/// <summary>
		/// 获取所有的休息日
		/// </summary>
		/// <returns>所有的休息日</returns>
		public abstract List<Weekend> GetAllWeekend();

		/// <summary>
		/// 保存休息日
		/// </summary>
		/// <param name="weekend">要保存的休息日</param>
		public abstract void SaveWeekend(Weekend weekend);

		/// <summary>
		/// 删除休息日
		/// </summary>
		/// <param name="weekend">要删除的休息日</param>
		public abstract void DelWeekend(Weekend weekend);

		/// <summary>
		/// 获取所有的出勤记录类型
		/// </summary>
		/// <returns>所有的出勤记录类型</returns>
		public abstract List<AttType> GetAllAttType();

		/// <summary>
		/// 获取所有的出勤记录类型项
		/// </summary>
		/// <returns>所有的出勤记录类型</returns>
		public abstract List<AttTypeItem> GetAllAttTypeItem();

		/// <summary>
		/// 保存出勤记录类型项
		/// </summary>
		/// <param name="attTypeItem">要保存的出勤记录类型项</param>
		public abstract void SaveAttTypeItem(AttTypeItem attTypeItem);

		/// <summary>
		/// 删除出勤记录类型项
		/// </summary>
		/// <param name="attTypeItem">要删除的出勤记录类型项</param>
		public abstract void DelAttTypeItem(AttTypeItem attTypeItem);

		/// <summary>
		/// 获取所有的时间段
		/// </summary>
		/// <returns>所有的时间段</returns>
		public abstract List<Segment> GetAllSegment();

		/// <summary>
		/// 保存时间段
		/// </summary>
		/// <param name="segment">要保存的时间段</param>
		public abstract void SaveSegment(Segment segment);

		/// <summary>
		/// 删除时间段
		/// </summary>
		/// <param name="segment">要删除的时间段</param>
		public abstract void DelSegment(Segment segment);

		/// <summary>
		/// 获取所有的班次
		/// </summary>
		/// <returns>所有的班次</returns>
		public abstract List<Shift> GetAllShift();

		/// <summary>
		/// 保存班次
		/// </summary>
		/// <param name="shift">要保存的班次</param>
		public abstract void SaveShift(Shift shift);

		/// <summary>
		/// 删除班次
		/// </summary>
		/// <param name="shift">要删除班次</param>
		public abstract void DelShift(Shift shift);

		/// <summary>
		/// 获取所有的班次分组
		/// </summary>
		/// <returns>所有的班次分组</returns>
		public abstract List<ShiftGroup> GetAllShiftGroup();

		/// <summary>
		/// 保存班次分组
		/// </summary>
		/// <param name="shiftGroup">要保存的班次分组项</param>
		public abstract void SaveShiftGroup(ShiftGroup shiftGroup);

		/// <summary>
		/// 删除班次分组
		/// </summary>
		/// <param name="shiftGroup">要删除班次分组</param>
		public abstract void DelShiftGroup(ShiftGroup shiftGroup);

        /// <summary>
		/// 获取所有的部门
		/// </summary>
		/// <returns>所有的部门</returns>
		public abstract List<Dept> GetAllDept();
        /// <summary>
		/// 保存部门
		/// </summary>
		/// <param name="dept">要保存的部门</param>
		public abstract void SaveDept(Dept dept);
        /// <summary>
		/// 删除部门
		/// </summary>
		/// <param name="dept">要删除的部门</param>
		public abstract void DelDept(Dept dept);

        /// <summary>
		/// 获取所有的用户
		/// </summary>
		/// <returns>所有的用户</returns>
		public abstract List<User> GetAllUser();
        /// <summary>
		/// 保存用户
		/// </summary>
		/// <param name="dept">要保存的用户</param>
		public abstract void SaveUser(User dept);
        /// <summary>
		/// 删除用户
		/// </summary>
		/// <param name="dept">要删除的用户</param>
		public abstract void DelUser(User dept);
        /// <summary>
		/// 批量更新用户
		/// </summary>
		/// <param name="users">用户</param>
		/// <param name="table">表名</param>
		/// <param name="item">更改的字段</param>
		/// <param name="value">更改的值</param>
		public abstract void BatchUpdateUserInfo(List<User> users, string table, string item, string value);
        /// <summary>
		/// 更新用户
		/// </summary>
		/// <param name="user">用户</param>
		/// <param name="keyName">键名</param>
		/// <param name="keyValue">键值</param>
		public abstract void UpdateUser(User user, string keyName, object keyValue);
        /// <summary>
		/// 获取指定部门的用户数
		/// </summary>
		/// <param name="deptId">部门ID</param>
		/// <param name="isLockOut">是否都要</param>
		/// <returns>指定部门的用户数</returns>
		public abstract int GetUserCount(string deptId, bool isLockOut);
        /// <summary>
		/// 获取指定部门的分页用户
		/// </summary>
		/// <param name="deptId">部门ID</param>
		/// <param name="page">当前页数</param>
		/// <param name="pageSize">每页大小</param>
		/// <param name="isLockOut">是否都要</param>
		/// <returns>指定部门指定页数的用户列表</returns>
		public abstract List<User> GetPageUser(string deptId, int page, int pageSize, bool isLockOut);

		/// <summary>
		/// 获取指定部门的用户
		/// </summary>
		/// <param name="deptId">部门ID</param>
		/// <param name="isLockOut">是否都要</param>
		/// <param name="all">true包含下级部门</param>
		/// <returns>指定部门的用户列表</returns>
		public abstract List<User> GetDeptUser(string deptId, bool isLockOut, bool all);
        /// <summary>
		/// 获取所有的设备
		/// </summary>
		/// <returns>所有的设备</returns>
		public abstract List<Device> GetAllDevice();
        /// <summary>
		/// 保存设备
		/// </summary>
		/// <param name="device">要保存的设备</param>
		public abstract void SaveDevice(Device device);
        /// <summary>
		/// 删除设备
		/// </summary>
		/// <param name="device">要删除的设备</param>
		public abstract void DelDevice(Device device);

        /// <summary>
		/// 获取记录的总数
		/// </summary>
		/// <param name="users">指定用户</param>
		/// <param name="from">开始日期</param>
		/// <param name="to">结束日期</param>
		/// <returns>记录的总数</returns>
		public abstract int GetAttRecordCount(List<User> users, DateTime from, DateTime to, string kind);

		/// <summary>
		/// 获取分页记录
		/// </summary>
		/// <param name="users">指定用户</param>
		/// <param name="from">开始日期</param>
		/// <param name="to">结束日期</param>
		/// <param name="page">当前页数</param>
		/// <param name="pageSize">每页大小</param>
		/// <returns>指定页数的记录</returns>
		public abstract List<AttRecord> GetPageAttRecord(List<User> users, DateTime from, DateTime to, string kind, int page, int pageSize);

		/// <summary>
		/// 获取所有考勤记录
		/// </summary>
		/// <returns>所有的考勤记录</returns>
		public abstract List<AttRecord> GetAllRecord();

		/// <summary>
		/// 获取用户的考勤记录
		/// </summary>
		/// <param name="users">用户</param>
		/// <returns>用户的考勤记录</returns>
		public abstract List<AttRecord> GetAttRecords(List<User> users,DateTime from, DateTime to);
		/// <summary>
		/// 获取用户的考勤记录
		/// </summary>
		/// <param name="uids">用户ID</param>
		/// <returns>用户的考勤记录</returns>
		public abstract List<AttRecord> GetAttRecords(List<string> uids, DateTime from, DateTime to);

		/// <summary>
		/// 获取用户的考勤记录
		/// </summary>
		/// <param name="uidList">以','分割的用户UID</param>
		/// <returns>用户的考勤记录</returns>
		public abstract List<AttRecord> GetAttRecords(string uidList, DateTime from, DateTime to);
		/// <summary>
		/// 指定用户的考勤记录
		/// </summary>
		/// <param name="user">用户</param>
		/// <returns>用户的考勤记录</returns>
		public abstract List<AttRecord> GetAttRecords(User user, DateTime from, DateTime to);

		/// <summary>
		/// 获取指定日期的考勤记录
		/// </summary>
		/// <param name="day">日期</param>
		/// <returns>指定日期的考勤记录</returns>
		public abstract List<AttRecord> GetAttRecords(DateTime day);

		/// <summary>
		/// 获取指定日期的门禁考勤记录
		/// </summary>
		/// <param name="from">开始日期</param>
		/// <param name="to">结束日期</param>
		/// <returns>指定日期的考勤记录</returns>
		public abstract List<AttRecord> GetAcsAttRecords(DateTime from, DateTime to);

		/// <summary>
		/// 保存考勤记录
		/// </summary>
		/// <param name="attrecord">要保存的考勤记录</param>
		public abstract void SaveAttRecord(AttRecord attrecord);
		/// <summary>
		/// Batch overload of SaveAttRecord, so a caller holding many punch records can hand over
		/// the whole list in one call instead of looping over the single-record version. This
		/// contract does not say what happens on an empty list, on a null list, or when one record
		/// in the middle fails. Callers should not assume the batch is all-or-nothing unless the
		/// backend in use makes it so.
		/// </summary>
		public abstract void SaveAttRecord(List<AttRecord> attRecords);

		/// <summary>
		/// 删除考勤记录
		/// </summary>
		/// <param name="attrecord">要删除的考勤记录</param>
		public abstract void DelAttRecord(AttRecord attrecord);

		/// <summary>
		/// 删除指定日期之前的考勤记录
		/// </summary>
		/// <param name="Clock">日期</param>
		public abstract bool DelAttRecords(DateTime Clock);
		/// <summary>
		/// 删除指定日期的考勤记录
		/// </summary>
		/// <param name="fromDate">起始日期</param>
		/// <param name="toDate">终止日期</param>
		public abstract bool DelAttRecords(DateTime fromDate, DateTime toDate);

		#endregion

		#region 合成所用到设置参数（打卡记录表，请假记录表，考勤结果表）
		/// <summary>
		/// 获取所有登记者（暂时不用）
		/// </summary>
		public abstract List<Enroll> GetAllEnroll();

		/// <summary>
		/// 保存登记者（暂时不用）
		/// </summary>
		/// <param name="enroll">要保存的登记者,包括设备号，用户uid、sn</param>
		public abstract void SaveEnroll(Enroll enroll);

		/// <summary>
		/// 删除登记者（暂时不用）
		/// </summary>
		/// <param name="enroll">要删除的登记者</param>
		public abstract void DelEnroll(Enroll enroll);
		/// <summary>
		/// 获取所有的日志记录
		/// </summary>
		public abstract List<Log> GetAllLog();

		/// <summary>
		/// 保存日志记录
		/// </summary>
		/// <param name="log">要保存的日志记录，未指定类型“002”-"欢迎使用打卡机"</param>
		public abstract void SaveLog(Log log);

		/// <summary>
		/// 删除日志记录
		/// </summary>
		/// <param name="log">要删除的日志记录</param>
		public abstract void DelLog(Log log);

		/// <summary>
		/// 根据类型获取指定时间段内的日志
		/// </summary>
		public abstract List<Log> GetLogOfKind(string kind, DateTime fromDate, DateTime toDate);

		/// <summary>
		/// 获取所有的日志类型
		/// </summary>
		public abstract List<LogType> GetAllLogType();

		/// <summary>
		/// 保存日志类型
		/// </summary>
		/// <param name="logType">要保存的日志类型</param>
		public abstract void SaveLogType(LogType logType);

		/// <summary>
		/// 删除日志类型
		/// </summary>
		/// <param name="logType">要删除的日志类型</param>
		public abstract void DelLogType(LogType logType);

		#endregion

		#region 请假记录表

		/// <summary>
		/// 获取总数
		/// </summary>
		/// <param name="users">指定用户</param>
		/// <param name="from">开始日期</param>
		/// <param name="to">结束日期</param>
		/// <param name="kind">假期类型  ""为所有类型</param>
		/// <returns>记录的总数</returns>
		public abstract int GetLeaveRecordCount(List<User> users, DateTime from, DateTime to, string kind);

		/// <summary>
		/// 获取分页记录
		/// </summary>
		/// <param name="users">指定用户</param>
		/// <param name="from">开始日期</param>
		/// <param name="to">结束日期</param>
		/// <param name="page">当前页数</param>
		/// <param name="pageSize">每页大小</param>
		/// <returns>指定页数的记录</returns>
		public abstract List<AttLeaveRecord> GetPageLeaveRecord(List<User> users, DateTime from, DateTime to, string kind, int page, int pageSize);

		/// <summary>
		/// 获取所有请假记录
		/// </summary>
		/// <returns>所有的请假记录</returns>
		public abstract List<AttLeaveRecord> GetAllAttLeaveRecord();

		/// <summary>
		/// 保存请假记录
		/// </summary>
		/// <param name="attLeaveRecord">要保存的请假记录</param>
		public abstract void SaveAttLeaveRecord(AttLeaveRecord attLeaveRecord);

		/// <summary>
		/// 删除请假记录
		/// </summary>
		/// <param name="attLeaveRecord">要删除的请假记录</param>
		public abstract void DelAttLeaveRecord(AttLeaveRecord attLeaveRecord);

		/// <summary>
		/// 删除指定日期之前的请假记录
		/// </summary>
		/// <param name="toDate">终止日期</param>
		public abstract bool DelAttLeaveRecords(DateTime toDate);

		/// <summary>
		/// 删除指定日期的请假记录
		/// </summary>
		/// <param name="fromDate">起始日期</param>
		/// <param name="toDate">终止日期</param>
		public abstract bool DelAttLeaveRecords(DateTime fromDate, DateTime toDate);

		/// <summary>
		/// 获取用户请假记录
		/// </summary>
		/// <param name="users">用户</param>
		/// <returns>用户的请假记录</returns>
		public abstract List<AttLeaveRecord> GetAttLeaveRecords(List<User> users, DateTime from, DateTime to);

		/// <summary>
		/// 获取用户的请假记录
		/// </summary>
		/// <param name="uids">用户ID</param>
		/// <returns>用户的请假记录</returns>
		public abstract List<AttLeaveRecord> GetAttLeaveRecords(List<string> uids, DateTime from, DateTime to);

		/// <summary>
		/// 获取用户的请假记录
		/// </summary>
		/// <param name="uidList">以','分割的用户UID</param>
		/// <returns>用户的请假记录</returns>
		public abstract List<AttLeaveRecord> GetAttLeaveRecords(string uidList, DateTime from, DateTime to);
		/// <summary>
		/// 指定用户的请假记录
		/// </summary>
		/// <param name="user">用户</param>
		/// <returns>用户的请假记录</returns>
		public abstract List<AttLeaveRecord> GetAttLeaveRecords(User user, DateTime from, DateTime to);

		/// <summary>
		/// 获取指定日期的请假记录
		/// </summary>
		/// <param name="day">日期</param>
		/// <returns>指定日期的请假记录</returns>
		public abstract List<AttLeaveRecord> GetAttLeaveRecords(DateTime day);
		#endregion

		#region 考勤结果表
		/// <summary>
		/// 获取所有考勤结果记录
		/// </summary>
		/// <returns>所有的考勤结果记录</returns>
		public abstract List<AttResultRecord> GetAllAttResultRecord();

		/// <summary>
		/// 保存考勤结果记录
		/// </summary>
		/// <param name="attResultRecord">要保存的考勤结果记录</param>
		public abstract void SaveAttResultRecord(AttResultRecord attResultRecord);
		/// <summary>
		/// Batch overload of SaveAttResultRecord, taking a whole list of computed results in one
		/// call. As with the batch save of punch records, this contract does not define the
		/// handling of an empty or null list or of a partial failure. Each backend sets those
		/// rules.
		/// </summary>
		public abstract void SaveAttResultRecord(List<AttResultRecord> attResultRecords);

		/// <summary>
		/// 删除考勤结果记录
		/// </summary>
		/// <param name="attResultRecord">要删除的考勤结果记录</param>
		public abstract void DelAttResultRecord(AttResultRecord attResultRecord);

		/// <summary>
		/// 删除指定日期的记录，相同案date与user，保留最新的记录
		/// </summary>
		/// <param name="attDate">记录日期</param>
		public abstract bool DelAttResultRecords(DateTime attDate);
		/// <summary>
		/// 删除指定日期的记录，相同案date与user，保留最新的记录
		/// </summary>
		/// <param name="fromDate">起始日期</param>
		/// <param name="toDate">终止日期</param>
		public abstract bool DelAttResultRecords(DateTime fromDate, DateTime toDate);

		/// <summary>
		/// 删除指定日期的记录，相同案date与user，保留最新的记录
		/// </summary>
		/// <param name="users">指定用户</param>
		/// <param name="fromDate">起始日期</param>
		/// <param name="toDate">终止日期</param>
		public abstract bool DelAttResultRecordsInUsers(List<User> users, DateTime fromDate, DateTime toDate);

		/// <summary>
		/// Takes an attendance type item and returns a bool rather than throwing as the only
		/// signal, so callers must check the result before relying on the item being usable in
		/// result records. It sits beside SaveAttTypeItem, which stores the item itself; this call
		/// is separate, so saving an item does not by this contract alone make it appear here.
		/// </summary>
		public abstract bool AddAttResultRecordColumn(AttTypeItem item);

		/// <summary>
		/// 获取用户考勤结果记录
		/// </summary>
		/// <param name="users">用户</param>
		/// <returns>用户的考勤结果记录</returns>
		public abstract List<AttResultRecord> GetAttResultRecords(List<User> users,DateTime from, DateTime to);

		/// <summary>
		/// 获取用户的考勤结果记录
		/// </summary>
		/// <param name="uids">用户ID</param>
		/// <returns>用户的考勤结果记录</returns>
		public abstract List<AttResultRecord> GetAttResultRecords(List<string> uids, DateTime from, DateTime to);

		/// <summary>
		/// 获取用户的考勤结果记录
		/// </summary>
		/// <param name="uidList">以','分割的用户UID</param>
		/// <returns>用户的考勤结果记录</returns>
		public abstract List<AttResultRecord> GetAttResultRecords(string uidList, DateTime from, DateTime to);
		/// <summary>
		/// 指定用户的考勤结果记录
		/// </summary>
		/// <param name="user">用户</param>
		/// <returns>用户的考勤结果记录</returns>
		public abstract List<AttResultRecord> GetAttResultRecords(User user, DateTime from, DateTime to);

		/// <summary>
		/// Unpaged counterpart of GetPageRecords, with the same user, date range and kind filters.
		/// By the convention documented on GetPageRecords and GetRecordsCount, a kind of "" selects
		/// all types. The whole matching set is returned at once, so a wide date range over many
		/// users yields one large list. Use the paged call with GetRecordsCount when only one
		/// screen of rows is needed.
		/// </summary>
		public abstract List<AttResultRecord> GetKindRecords(List<User> users, DateTime from, DateTime to, string kind);
		/// <summary>
		/// 获取分页记录
		/// </summary>
		/// <param name="users">指定用户</param>
		/// <param name="from">开始日期</param>
		/// <param name="to">结束日期</param>
		/// <param name="page">当前页数</param>
		/// <param name="pageSize">每页大小</param>
		/// <param name="kind">类型,""所有类型</param>
		/// <returns>指定页数的记录</returns>
		public abstract List<AttResultRecord> GetPageRecords(List<User> users, DateTime from, DateTime to, string kind, int page, int pageSize);

		/// <summary>
		/// 获取记录的总数
		/// </summary>
		/// <param name="users">指定用户</param>
		/// <param name="from">开始日期</param>
		/// <param name="to">结束日期</param>
		/// <param name="kind">类型,""所有类型</param>
		/// <returns>记录的总数</returns>
		public abstract int GetRecordsCount(List<User> users, DateTime from, DateTime to, string kind);

		/// <summary>
		/// 获取记录用户的用户UID
		/// </summary>
		/// <param name="users">指定用户</param>
		/// <param name="from">开始日期</param>
		/// <param name="to">结束日期</param>
		/// <param name="kind">类型,""所有类型</param>
		/// <returns>用户UID列表</returns>
		public abstract List<int> GetKindUserUid(List<User> users, DateTime from, DateTime to, string kind);
		#endregion

		#region 时段设置
		/// <summary>
		/// 获取所有时段
		/// </summary>
		/// <returns>所有的时段</returns>
		public abstract List<AreaTime> GetAllAreaTime();

		/// <summary>
		/// 保存时段
		/// </summary>
		/// <param name="areaTime">要保存的时段项</param>
		public abstract void SaveAreaTime(AreaTime areaTime);

		/// <summary>
		/// 删除时段
		/// </summary>
		/// <param name="areaTime">要删除时段项</param>
		public abstract void DelAreaTime(AreaTime areaTime);
		#endregion
		#region 时段组设置
		/// <summary>
		/// 获取所有时段组
		/// </summary>
		/// <returns>所有的时段组</returns>
		public abstract List<GroupTime> GetAllGroupTime();

		/// <summary>
		/// 保存时段组
		/// </summary>
		/// <param name="groupTime">要保存的时段组项</param>
		public abstract void SaveGroupTime(GroupTime groupTime);

		/// <summary>
		/// 删除时段组
		/// </summary>
		/// <param name="groupTime">要删除时段组项</param>
		public abstract void DelGroupTime(GroupTime groupTime);
		#endregion
		#region 通道设置
		/// <summary>
		/// 获取所有通道
		/// </summary>
		/// <returns>所有的通道</returns>
		public abstract List<PassTime> GetAllPassTime();

		/// <summary>
		/// 保存通道
		/// </summary>
		/// <param name="passTime">要保存的通道项</param>
		public abstract void SavePassTime(PassTime passTime);

		/// <summary>
		/// 删除通道
		/// </summary>
		/// <param name="passTime">要删除通道项</param>
		public abstract void DelPassTime(PassTime passTime);
		#endregion

		#region 图片存储表

		/// <summary>
		/// 获取图片
		/// </summary>
		/// <param name="id">ID</param>
		/// <returns>图片</returns>
		public abstract ImageBin GetImageBin(string id);


		/// <summary>
		/// 获取图片主键
		/// </summary>
		/// <returns>图片主键列表</returns>
		public abstract List<string> GetImageIds();

		/// <summary>
		/// 保存图片
		/// </summary>
		/// <param name="imageBin">要保存的图片</param>
		public abstract void SaveImageBin(ImageBin imageBin);

		/// <summary>
		/// 删除图片
		/// </summary>
		/// <param name="imageBin">要删除的图片</param>
		public abstract void DelImageBin(ImageBin imageBin);

		#endregion

		#region 自定义考勤记录标头

		/// <summary>
		/// 获取所有用户定义的标头信息
		/// </summary>
		/// <returns>标头信息</returns>
		public abstract List<UserColumn> GetAllUserColumn();

		/// <summary>
		/// 获取用户定义的方案标头信息
		/// </summary>
		/// <param name="uid">用户ID</param>
		/// <param name="reportId">方案ID</param>
		/// <returns>标头信息</returns>
		public abstract List<UserColumn> GetUserReportColumn(int uid, string reportId);

		/// <summary>
		/// 保存标头信息
		/// </summary>
		/// <param name="userColumns">要保存的标头信息</param>
		public abstract void SaveUserColumns(List<UserColumn> userColumns);

		/// <summary>
		/// 删除标头信息
		/// </summary>
		/// <param name="userColumn">要删除的标头信息</param>
		public abstract void DelUserColumns(UserColumn userColumn);

		/// <summary>
		/// 修改信息
		/// </summary>
		/// <param name="userColumn">要修改的列头</param>
		public abstract void SaveUserColumn(UserColumn userColumn);

		/// <summary>
		/// 获取所有用户定义的方案标头信息
		/// </summary>
		/// <returns>标头信息</returns>
		public abstract List<UserDept> GetAllUserDepts();

		/// <summary>
		/// 保存用户方案标头信息
		/// </summary>
		/// <param name="items">要保存的用户方案表头</param>
		public abstract void SaveUserDepts(List<UserDept> items);

		/// <summary>
		/// 删除标头信息
		/// </summary>
		/// <param name="user">用户</param>
		public abstract void DelUserDepts(User user);
		#endregion

		#region 权限
        /// <summary>
        /// 获取所有角色
        /// </summary>
        /// <returns>所有角色</returns>
		public abstract List<Role> GetAllRoles();
        /// <summary>
        /// 保存角色
        /// </summary>
        /// <returns>无</returns>
		public abstract void SaveRole(Role role);
        /// <summary>
        /// 删除角色
        /// </summary>
        /// <returns>无</returns>
		public abstract void DelRole(Role role);
        /// <summary>
        /// 获取所有用户角色
        /// </summary>
        /// <returns>所有用户角色</returns>
		public abstract List<UserRole> GetAllUserRoles();
        /// <summary>
        /// 保存用户角色
        /// </summary>
        /// <returns>无</returns>
		public abstract void SaveUserRoles(List<UserRole> items);
        /// <summary>
        /// 删除用户角色
        /// </summary>
        /// <returns>无</returns>
		public abstract void DelUserRoles(User user);

        /// <summary>
        /// 获取所有资源
        /// </summary>
        /// <returns>所有资源</returns>
		public abstract List<Resource> GetAllResources();
        /// <summary>
        /// 保存资源
        /// </summary>
        /// <returns>无</returns>
		public abstract void SaveResources(Resource resource);
        /// <summary>
        /// 删除资源
        /// </summary>
        /// <returns>无</returns>
		public abstract void DelResources(Resource resource);

        /// <summary>
        /// 获取所有角色资源
        /// </summary>
        /// <returns>所有角色资源</returns>
		public abstract List<RoleResource> GetAllRoleResources();
        /// <summary>
        /// 保存角色资源
        /// </summary>
        /// <returns>无</returns>
		public abstract void SaveRoleResources(List<RoleResource> items);
        /// <summary>
        /// 删除角色资源
        /// </summary>
        /// <returns>无</returns>
		public abstract void DelRoleResources(Role role);
        #endregion

        #region 地点及排班设置
        /// <summary>
        /// 获取所有地点
        /// </summary>
        /// <returns>所有地点</returns>
        public abstract List<Place> GetAllPlace();
        /// <summary>
        /// 保存地点
        /// </summary>
        /// <returns>无</returns>
        public abstract void SavePlace(Place place);
        /// <summary>
        /// 删除地点
        /// </summary>
        /// <returns>无</returns>
        public abstract void DelPlace(Place place);
        
        /// <summary>
        /// 获取所有排班记录
        /// </summary>
        /// <returns>所有排班记录</returns>
        public abstract List<ShiftRecord> GetAllShiftRecords();
        /// <summary>
        /// 保存排班记录
        /// </summary>
        /// <returns>无</returns>
        public abstract void SaveShiftRecord(ShiftRecord shiftRecord);
        /// <summary>
        /// 删除排班记录
        /// </summary>
        /// <returns>无</returns>
        public abstract void DelShiftRecord(ShiftRecord shiftRecord);
        /// <summary>
        /// 获取用户（时间段内）的排班记录
        /// </summary>
        /// <returns>用户（时间段内）的排班记录</returns>
        public abstract List<ShiftRecord> GetShiftRecords(User user, DateTime fromDate, DateTime toDate);
        /// <summary>
        /// 获取时间段内的排班记录
        /// </summary>
        /// <returns>(时间段内)的排班记录</returns>
        public abstract List<ShiftRecord> GetShiftRecords(DateTime fromDate, DateTime toDate);

        /// <summary>
        /// 获取用户（时间段内）的排班记录
        /// </summary>
        /// <returns>用户（时间段内）的排班记录</returns>
        public abstract List<ShiftRecord> GetShiftRecords(List<User> users, DateTime fromDate, DateTime toDate);

        #endregion

	}
}
