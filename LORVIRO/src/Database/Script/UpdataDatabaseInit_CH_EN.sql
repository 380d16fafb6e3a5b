-- SQL Server mode: the initial rows that are the same in every language. DatabaseUpdateProcess
-- (Providers/SqlAttProvider.RulesAndDepts.cs) runs this script last, after UpdataDatabase.sql and the
-- language's UpdateInitialValue script. A row is added only where its key is missing.

-- CheckDatabase accepts a database whose systemname is RAMS.
IF NOT EXISTS (SELECT 1 FROM dbo.lorviro_SysSettings WHERE Item = N'systemname')
    INSERT INTO dbo.lorviro_SysSettings (Item, ItemValue, LastUpdatedDate, LastUpdatedUID) VALUES (N'systemname', N'RAMS', '20090526 14:25:40', -65535);

-- W000 rests on no half-day (the Access provider's DatabaseUpdateProcess saves the same row).
IF NOT EXISTS (SELECT 1 FROM dbo.lorviro_Weekend WHERE WeekendId = N'W000')
    INSERT INTO dbo.lorviro_Weekend (WeekendId, WeekendName, MonAm, MonPm, TueAm, TuePm, WedAm, WedPm, ThurAm, ThurPm,
        FriAm, FriPm, SatAm, SatPm, SunAm, SunPm, Remark, CreateDate, LastUpdatedDate, LastUpdatedUID)
    VALUES (N'W000', N'defaultWeekend', 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, NULL,
        '20090526 14:25:40', '20090526 14:25:40', -65535);

-- The items of the default rule list R001, as AttRuleList.InitRules gives a new list.
IF NOT EXISTS (SELECT 1 FROM dbo.lorviro_Rule WHERE RuleId = N'R001' AND Item = N'AdvanceAbsence')
    INSERT INTO dbo.lorviro_Rule (RuleId, Item, ItemValue, IsValid, LastUpdatedDate, LastUpdatedUID) VALUES (N'R001', N'AdvanceAbsence', N'60', 0, '20090526 14:25:40', 0);
IF NOT EXISTS (SELECT 1 FROM dbo.lorviro_Rule WHERE RuleId = N'R001' AND Item = N'AdvanceInOvertime')
    INSERT INTO dbo.lorviro_Rule (RuleId, Item, ItemValue, IsValid, LastUpdatedDate, LastUpdatedUID) VALUES (N'R001', N'AdvanceInOvertime', N'0', 0, '20090526 14:25:40', 0);
IF NOT EXISTS (SELECT 1 FROM dbo.lorviro_Rule WHERE RuleId = N'R001' AND Item = N'AdvanceLeaveEarly')
    INSERT INTO dbo.lorviro_Rule (RuleId, Item, ItemValue, IsValid, LastUpdatedDate, LastUpdatedUID) VALUES (N'R001', N'AdvanceLeaveEarly', N'5', 0, '20090526 14:25:40', 0);
IF NOT EXISTS (SELECT 1 FROM dbo.lorviro_Rule WHERE RuleId = N'R001' AND Item = N'DeductBreakfast')
    INSERT INTO dbo.lorviro_Rule (RuleId, Item, ItemValue, IsValid, LastUpdatedDate, LastUpdatedUID) VALUES (N'R001', N'DeductBreakfast', N'0', 0, '20090526 14:25:40', 0);
IF NOT EXISTS (SELECT 1 FROM dbo.lorviro_Rule WHERE RuleId = N'R001' AND Item = N'DeductSupper')
    INSERT INTO dbo.lorviro_Rule (RuleId, Item, ItemValue, IsValid, LastUpdatedDate, LastUpdatedUID) VALUES (N'R001', N'DeductSupper', N'0', 0, '20090526 14:25:40', 0);
IF NOT EXISTS (SELECT 1 FROM dbo.lorviro_Rule WHERE RuleId = N'R001' AND Item = N'ForgetPunchInBeLate')
    INSERT INTO dbo.lorviro_Rule (RuleId, Item, ItemValue, IsValid, LastUpdatedDate, LastUpdatedUID) VALUES (N'R001', N'ForgetPunchInBeLate', N'0', 0, '20090526 14:25:40', 0);
IF NOT EXISTS (SELECT 1 FROM dbo.lorviro_Rule WHERE RuleId = N'R001' AND Item = N'ForgetPunchOutLeaveEarly')
    INSERT INTO dbo.lorviro_Rule (RuleId, Item, ItemValue, IsValid, LastUpdatedDate, LastUpdatedUID) VALUES (N'R001', N'ForgetPunchOutLeaveEarly', N'0', 0, '20090526 14:25:40', 0);
IF NOT EXISTS (SELECT 1 FROM dbo.lorviro_Rule WHERE RuleId = N'R001' AND Item = N'LateForOvertime')
    INSERT INTO dbo.lorviro_Rule (RuleId, Item, ItemValue, IsValid, LastUpdatedDate, LastUpdatedUID) VALUES (N'R001', N'LateForOvertime', N'0', 0, '20090526 14:25:40', 0);
IF NOT EXISTS (SELECT 1 FROM dbo.lorviro_Rule WHERE RuleId = N'R001' AND Item = N'OvertimeAbsence')
    INSERT INTO dbo.lorviro_Rule (RuleId, Item, ItemValue, IsValid, LastUpdatedDate, LastUpdatedUID) VALUES (N'R001', N'OvertimeAbsence', N'60', 0, '20090526 14:25:40', 0);
IF NOT EXISTS (SELECT 1 FROM dbo.lorviro_Rule WHERE RuleId = N'R001' AND Item = N'OvertimeBeLate')
    INSERT INTO dbo.lorviro_Rule (RuleId, Item, ItemValue, IsValid, LastUpdatedDate, LastUpdatedUID) VALUES (N'R001', N'OvertimeBeLate', N'10', 0, '20090526 14:25:40', 0);
IF NOT EXISTS (SELECT 1 FROM dbo.lorviro_Rule WHERE RuleId = N'R001' AND Item = N'PunchInOvertime')
    INSERT INTO dbo.lorviro_Rule (RuleId, Item, ItemValue, IsValid, LastUpdatedDate, LastUpdatedUID) VALUES (N'R001', N'PunchInOvertime', N'0', 0, '20090526 14:25:40', 0);
IF NOT EXISTS (SELECT 1 FROM dbo.lorviro_Rule WHERE RuleId = N'R001' AND Item = N'ValidOvertime')
    INSERT INTO dbo.lorviro_Rule (RuleId, Item, ItemValue, IsValid, LastUpdatedDate, LastUpdatedUID) VALUES (N'R001', N'ValidOvertime', N'30', 0, '20090526 14:25:40', 0);
IF NOT EXISTS (SELECT 1 FROM dbo.lorviro_Rule WHERE RuleId = N'R001' AND Item = N'WorkTimePerDay')
    INSERT INTO dbo.lorviro_Rule (RuleId, Item, ItemValue, IsValid, LastUpdatedDate, LastUpdatedUID) VALUES (N'R001', N'WorkTimePerDay', N'8', 0, '20090526 14:25:40', 0);
IF NOT EXISTS (SELECT 1 FROM dbo.lorviro_Rule WHERE RuleId = N'R001' AND Item = N'ValidAttRecordSpanTime')
    INSERT INTO dbo.lorviro_Rule (RuleId, Item, ItemValue, IsValid, LastUpdatedDate, LastUpdatedUID) VALUES (N'R001', N'ValidAttRecordSpanTime', N'5', 1, '20090526 14:25:40', 0);
IF NOT EXISTS (SELECT 1 FROM dbo.lorviro_Rule WHERE RuleId = N'R001' AND Item = N'FirstDayOfWeek')
    INSERT INTO dbo.lorviro_Rule (RuleId, Item, ItemValue, IsValid, LastUpdatedDate, LastUpdatedUID) VALUES (N'R001', N'FirstDayOfWeek', N'0', 0, '20090526 14:25:40', 0);
IF NOT EXISTS (SELECT 1 FROM dbo.lorviro_Rule WHERE RuleId = N'R001' AND Item = N'AccessControlRecordsCalcAttendance')
    INSERT INTO dbo.lorviro_Rule (RuleId, Item, ItemValue, IsValid, LastUpdatedDate, LastUpdatedUID) VALUES (N'R001', N'AccessControlRecordsCalcAttendance', N'1', 1, '20090526 14:25:40', 0);
IF NOT EXISTS (SELECT 1 FROM dbo.lorviro_Rule WHERE RuleId = N'R001' AND Item = N'InOutRecordsCalcAttendance')
    INSERT INTO dbo.lorviro_Rule (RuleId, Item, ItemValue, IsValid, LastUpdatedDate, LastUpdatedUID) VALUES (N'R001', N'InOutRecordsCalcAttendance', N'1', 1, '20090526 14:25:40', 0);
IF NOT EXISTS (SELECT 1 FROM dbo.lorviro_Rule WHERE RuleId = N'R001' AND Item = N'StrictAttendance')
    INSERT INTO dbo.lorviro_Rule (RuleId, Item, ItemValue, IsValid, LastUpdatedDate, LastUpdatedUID) VALUES (N'R001', N'StrictAttendance', N'0', 0, '20090526 14:25:40', 0);
IF NOT EXISTS (SELECT 1 FROM dbo.lorviro_Rule WHERE RuleId = N'R001' AND Item = N'WeekendWorkTimeAsOvertime')
    INSERT INTO dbo.lorviro_Rule (RuleId, Item, ItemValue, IsValid, LastUpdatedDate, LastUpdatedUID) VALUES (N'R001', N'WeekendWorkTimeAsOvertime', N'0', 0, '20090526 14:25:40', 0);
IF NOT EXISTS (SELECT 1 FROM dbo.lorviro_Rule WHERE RuleId = N'R001' AND Item = N'AttendanceRuleForWeekendOvertime')
    INSERT INTO dbo.lorviro_Rule (RuleId, Item, ItemValue, IsValid, LastUpdatedDate, LastUpdatedUID) VALUES (N'R001', N'AttendanceRuleForWeekendOvertime', N'1', 1, '20090526 14:25:40', 0);
IF NOT EXISTS (SELECT 1 FROM dbo.lorviro_Rule WHERE RuleId = N'R001' AND Item = N'AbsenceStillCalcLate')
    INSERT INTO dbo.lorviro_Rule (RuleId, Item, ItemValue, IsValid, LastUpdatedDate, LastUpdatedUID) VALUES (N'R001', N'AbsenceStillCalcLate', N'1', 1, '20090526 14:25:40', 0);
IF NOT EXISTS (SELECT 1 FROM dbo.lorviro_Rule WHERE RuleId = N'R001' AND Item = N'AbsenceStillCalcLeaveEarly')
    INSERT INTO dbo.lorviro_Rule (RuleId, Item, ItemValue, IsValid, LastUpdatedDate, LastUpdatedUID) VALUES (N'R001', N'AbsenceStillCalcLeaveEarly', N'1', 1, '20090526 14:25:40', 0);
