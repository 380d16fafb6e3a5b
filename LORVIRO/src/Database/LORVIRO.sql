-- Schema of the program's Access database LORVIRO.mdb, in SQLite form: the OLE DB stand-in
-- (stubs/OleDb) serves the .mdb path as a SQLite file and makes it from this script where it
-- is missing. These are the 24 tables the program assumes, in the shape of the database it
-- shipped before its own upgrades: DatabaseUpdateProcess (Providers/AccessAttProvider.SchemaUpdate.cs)
-- adds the later columns, creates the 13 other tables and seeds resources, roles, log types and
-- the later attendance type items once per database (Att.Utils.AutoUpdateDatabase).
-- Types follow Access: Long/int read as Int32, YesNo as Boolean, DateTime kept as text
-- 'yyyy-MM-dd HH:mm:ss', Text compared without regard to case as in Jet.
-- Seed rows carry the fixed stamp 2009-05-26 14:25:40 and updater -65535 the program's own
-- seeds use; type items stamped before 2010-10-10 show their names from the Att resources.

BEGIN TRANSACTION;

CREATE TABLE lorviro_SysSettings (
    Item TEXT COLLATE NOCASE NOT NULL PRIMARY KEY,
    ItemValue TEXT COLLATE NOCASE,
    LastUpdatedDate DateTime,
    LastUpdatedUID Long
);

CREATE TABLE lorviro_Dept (
    DeptId TEXT COLLATE NOCASE NOT NULL PRIMARY KEY,
    ParentId TEXT COLLATE NOCASE,
    DeptName TEXT COLLATE NOCASE,
    Remark TEXT COLLATE NOCASE
);

CREATE TABLE lorviro_Users (
    UID Long NOT NULL PRIMARY KEY,
    DIN decimal(20,0),
    PIN TEXT COLLATE NOCASE,
    UserName TEXT COLLATE NOCASE,
    Sex TEXT COLLATE NOCASE,
    Password TEXT COLLATE NOCASE,
    PasswordQuestion TEXT COLLATE NOCASE,
    PasswordAnswer TEXT COLLATE NOCASE,
    IsApproved YesNo DEFAULT 0,
    IsLockedOut YesNo DEFAULT 0,
    CreateDate DateTime,
    LastLoginDate DateTime,
    Comment TEXT COLLATE NOCASE,
    DeptId TEXT COLLATE NOCASE,
    AttId TEXT COLLATE NOCASE,
    RuleId TEXT COLLATE NOCASE,
    WeekendId TEXT COLLATE NOCASE,
    LastUpdatedUID Long,
    LastUpdatedDate DateTime
);
CREATE INDEX lorviro_Users_DIN ON lorviro_Users (DIN);

CREATE TABLE lorviro_UserEx (
    UID Long NOT NULL PRIMARY KEY,
    Email TEXT COLLATE NOCASE,
    Birthday DateTime,
    Title TEXT COLLATE NOCASE,
    RegisterDate DateTime,
    IDNumber TEXT COLLATE NOCASE,
    HomeAddress TEXT COLLATE NOCASE,
    PhoneNumber TEXT COLLATE NOCASE
);

CREATE TABLE lorviro_Enroll (
    DIN decimal(20,0) NOT NULL,
    BackupNumber Long NOT NULL,
    Privilege Long,
    Password TEXT COLLATE NOCASE,
    Fingerprint TEXT COLLATE NOCASE,
    Enable YesNo DEFAULT 0,
    AccessTimeZone Long,
    ValidDate DateTime,
    InvalidDate DateTime,
    PRIMARY KEY (DIN, BackupNumber)
);

CREATE TABLE lorviro_EnrollDevice (
    DIN decimal(20,0) NOT NULL,
    BackupNumber Long NOT NULL,
    DN Long NOT NULL,
    PRIMARY KEY (DIN, BackupNumber, DN)
);

CREATE TABLE lorviro_Device (
    DN Long NOT NULL PRIMARY KEY,
    Communication Long,
    Baudrate Long,
    ComPort Long,
    Password Long,
    IpPort Long,
    IpAddress TEXT COLLATE NOCASE,
    SN TEXT COLLATE NOCASE,
    [Use] Long,
    Model TEXT COLLATE NOCASE,
    CreateDate DateTime,
    LastUpdatedDate DateTime,
    LastUpdatedUID Long,
    PlaceId TEXT COLLATE NOCASE
);

CREATE TABLE lorviro_AttRecord (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    DN Long,
    DIN decimal(20,0),
    Clock DateTime,
    AttTypeId TEXT COLLATE NOCASE,
    CollectDate DateTime,
    LastUpdatedUID Long,
    LastUpdatedDate DateTime,
    Remark TEXT COLLATE NOCASE
);

CREATE TABLE lorviro_AttLeaveRecord (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    UID Long,
    FromDate DateTime,
    ToDate DateTime,
    AttTypeId TEXT COLLATE NOCASE,
    ResultTime Long,
    LastUpdatedUID Long,
    LastUpdatedDate DateTime,
    Remark TEXT COLLATE NOCASE
);
CREATE INDEX lorviro_AttLeaveRecord_UID ON lorviro_AttLeaveRecord (UID, FromDate);

-- One Double column per result type item (types A to G); items added later get theirs from
-- AddAttResultRecordColumn.
CREATE TABLE lorviro_AttResultRecord (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    UID Long,
    AttDate DateTime,
    Remark TEXT COLLATE NOCASE,
    A01 Double, B01 Double, B02 Double, B03 Double, C01 Double,
    D01 Double, D02 Double, D03 Double, D04 Double, D05 Double,
    D06 Double, D07 Double, D08 Double, D09 Double, D10 Double,
    E01 Double, F01 Double, G01 Double, G02 Double, G03 Double
);
CREATE INDEX lorviro_AttResultRecord_UID ON lorviro_AttResultRecord (UID, AttDate);

CREATE TABLE lorviro_AttType (
    TypeId TEXT COLLATE NOCASE NOT NULL PRIMARY KEY,
    TypeName TEXT COLLATE NOCASE,
    Remark TEXT COLLATE NOCASE
);

CREATE TABLE lorviro_AttTypeItem (
    TypeId TEXT COLLATE NOCASE,
    ItemId TEXT COLLATE NOCASE NOT NULL PRIMARY KEY,
    ItemName TEXT COLLATE NOCASE,
    Unit Long,
    MiniCalcValue Single,
    RoundType Long,
    Symbol TEXT COLLATE NOCASE,
    Remark TEXT COLLATE NOCASE,
    CreateDate DateTime,
    LastUpdatedDate DateTime,
    LastUpdatedUID Long
);

CREATE TABLE lorviro_Holiday (
    HolidayId TEXT COLLATE NOCASE NOT NULL PRIMARY KEY,
    HolidyName TEXT COLLATE NOCASE,
    BeginDate DateTime,
    EndDate DateTime,
    Remark TEXT COLLATE NOCASE,
    CreateDate DateTime,
    LastUpdatedDate DateTime,
    LastUpdatedUID Long
);

CREATE TABLE lorviro_Log (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    LogTypeId TEXT COLLATE NOCASE,
    LogDate DateTime,
    OperateUID Long,
    LogContent TEXT COLLATE NOCASE,
    OperateResult YesNo DEFAULT 0
);

CREATE TABLE lorviro_LogType (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    TypeId TEXT COLLATE NOCASE,
    TypeName TEXT COLLATE NOCASE
);

CREATE TABLE lorviro_RuleList (
    RuleId TEXT COLLATE NOCASE NOT NULL PRIMARY KEY,
    RuleName TEXT COLLATE NOCASE,
    IsVoid YesNo DEFAULT 0,
    IsDefault YesNo DEFAULT 0,
    Remark TEXT COLLATE NOCASE
);

CREATE TABLE lorviro_Rule (
    RuleId TEXT COLLATE NOCASE NOT NULL,
    Item TEXT COLLATE NOCASE NOT NULL,
    ItemValue TEXT COLLATE NOCASE,
    IsValid YesNo DEFAULT 0,
    LastUpdatedDate DateTime,
    LastUpdatedUID Long,
    PRIMARY KEY (RuleId, Item)
);

CREATE TABLE lorviro_ShiftSegment (
    SegmentId TEXT COLLATE NOCASE NOT NULL PRIMARY KEY,
    SegmentName TEXT COLLATE NOCASE,
    TypeId TEXT COLLATE NOCASE,
    BeginAttTime TEXT COLLATE NOCASE,
    EndAttTime TEXT COLLATE NOCASE,
    StartWorkTime TEXT COLLATE NOCASE,
    OffWorkTime TEXT COLLATE NOCASE,
    ToPunchIn YesNo DEFAULT 0,
    ToPunchOut YesNo DEFAULT 0,
    CalcBeLate YesNo DEFAULT 0,
    CalcLeaveEarly YesNo DEFAULT 0,
    CalcAbsence YesNo DEFAULT 0,
    CalcStayAway YesNo DEFAULT 0,
    ResultHours Single,
    ResultDays Single,
    Color TEXT COLLATE NOCASE,
    Remark TEXT COLLATE NOCASE
);

CREATE TABLE lorviro_Shift (
    ShiftId TEXT COLLATE NOCASE NOT NULL PRIMARY KEY,
    ShiftName TEXT COLLATE NOCASE,
    Remark TEXT COLLATE NOCASE
);

CREATE TABLE lorviro_SegmentList (
    SegmentId TEXT COLLATE NOCASE NOT NULL,
    ShiftId TEXT COLLATE NOCASE NOT NULL,
    PRIMARY KEY (SegmentId, ShiftId)
);

CREATE TABLE lorviro_ShiftGroup (
    GroupId TEXT COLLATE NOCASE NOT NULL PRIMARY KEY,
    GroupName TEXT COLLATE NOCASE,
    Remark TEXT COLLATE NOCASE
);

CREATE TABLE lorviro_ShiftList (
    ShiftId TEXT COLLATE NOCASE NOT NULL,
    GroupId TEXT COLLATE NOCASE NOT NULL,
    PRIMARY KEY (ShiftId, GroupId)
);

CREATE TABLE lorviro_ShiftRecord (
    ID Long NOT NULL PRIMARY KEY,
    UID Long,
    DutyDay DateTime,
    ShiftId TEXT COLLATE NOCASE,
    CreateUID Long,
    CreateDate DateTime,
    LastUpdatedDate DateTime,
    LastUpdatedUID Long
);
CREATE INDEX lorviro_ShiftRecord_UID ON lorviro_ShiftRecord (UID, DutyDay);

CREATE TABLE lorviro_Weekend (
    WeekendId TEXT COLLATE NOCASE NOT NULL PRIMARY KEY,
    WeekendName TEXT COLLATE NOCASE,
    MonAm YesNo DEFAULT 0, MonPm YesNo DEFAULT 0,
    TueAm YesNo DEFAULT 0, TuePm YesNo DEFAULT 0,
    WedAm YesNo DEFAULT 0, WedPm YesNo DEFAULT 0,
    ThurAm YesNo DEFAULT 0, ThurPm YesNo DEFAULT 0,
    FriAm YesNo DEFAULT 0, FriPm YesNo DEFAULT 0,
    SatAm YesNo DEFAULT 0, SatPm YesNo DEFAULT 0,
    SunAm YesNo DEFAULT 0, SunPm YesNo DEFAULT 0,
    Remark TEXT COLLATE NOCASE,
    CreateDate DateTime,
    LastUpdatedDate DateTime,
    LastUpdatedUID Long
);

-- CheckDatabase accepts a database whose systemname is RAMS.
INSERT INTO lorviro_SysSettings (Item, ItemValue, LastUpdatedDate, LastUpdatedUID)
VALUES ('systemname', 'RAMS', '2009-05-26 14:25:40', -65535);

-- The root department (roots have two-character ids and no parent); places seed under it.
INSERT INTO lorviro_Dept (DeptId, ParentId, DeptName, Remark) VALUES ('01', NULL, 'Company', NULL);

-- W000 rests on no half-day (DatabaseUpdateProcess saves the same row when it is missing).
INSERT INTO lorviro_Weekend (WeekendId, WeekendName, MonAm, MonPm, TueAm, TuePm, WedAm, WedPm, ThurAm, ThurPm,
    FriAm, FriPm, SatAm, SatPm, SunAm, SunPm, Remark, CreateDate, LastUpdatedDate, LastUpdatedUID)
VALUES ('W000', 'defaultWeekend', 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, NULL,
    '2009-05-26 14:25:40', '2009-05-26 14:25:40', -65535);

-- Attendance types: A to G are result kinds (one result column per item), H the punch kinds.
INSERT INTO lorviro_AttType (TypeId, TypeName, Remark) VALUES ('A', 'Attendance', NULL);
INSERT INTO lorviro_AttType (TypeId, TypeName, Remark) VALUES ('B', 'Overtime', NULL);
INSERT INTO lorviro_AttType (TypeId, TypeName, Remark) VALUES ('C', 'Not counted', NULL);
INSERT INTO lorviro_AttType (TypeId, TypeName, Remark) VALUES ('D', 'Leave', NULL);
INSERT INTO lorviro_AttType (TypeId, TypeName, Remark) VALUES ('E', 'Business trip', NULL);
INSERT INTO lorviro_AttType (TypeId, TypeName, Remark) VALUES ('F', 'Out on business', NULL);
INSERT INTO lorviro_AttType (TypeId, TypeName, Remark) VALUES ('G', 'Exception', NULL);
INSERT INTO lorviro_AttType (TypeId, TypeName, Remark) VALUES ('H', 'Punch', NULL);

-- Base type items. Unit: 0 hour, 1 minute, 2 day, 3 times; RoundType: 0 down, 1 normal, 2 up.
-- D05 to D10 and H11 to H29 are seeded by DatabaseUpdateProcess.
INSERT INTO lorviro_AttTypeItem (TypeId, ItemId, ItemName, Unit, MiniCalcValue, RoundType, Symbol, Remark, CreateDate, LastUpdatedDate, LastUpdatedUID) VALUES
    ('A', 'A01', 'Normal attendance', 0, 0.5, 1, 'V', NULL, '2009-05-26 14:25:40', '2009-05-26 14:25:40', -65535),
    ('B', 'B01', 'Normal overtime', 0, 0.5, 1, '+', NULL, '2009-05-26 14:25:40', '2009-05-26 14:25:40', -65535),
    ('B', 'B02', 'Weekend overtime', 0, 0.5, 1, 'W', NULL, '2009-05-26 14:25:40', '2009-05-26 14:25:40', -65535),
    ('B', 'B03', 'Holiday overtime', 0, 0.5, 1, 'H', NULL, '2009-05-26 14:25:40', '2009-05-26 14:25:40', -65535),
    ('C', 'C01', 'Not counted', 0, 0.5, 1, 'N', NULL, '2009-05-26 14:25:40', '2009-05-26 14:25:40', -65535),
    ('D', 'D01', 'Personal leave', 2, 0.5, 1, 'P', NULL, '2009-05-26 14:25:40', '2009-05-26 14:25:40', -65535),
    ('D', 'D02', 'Sick leave', 2, 0.5, 1, 'S', NULL, '2009-05-26 14:25:40', '2009-05-26 14:25:40', -65535),
    ('D', 'D03', 'Annual leave', 2, 0.5, 1, 'Y', NULL, '2009-05-26 14:25:40', '2009-05-26 14:25:40', -65535),
    ('D', 'D04', 'Marriage leave', 2, 0.5, 1, 'M', NULL, '2009-05-26 14:25:40', '2009-05-26 14:25:40', -65535),
    ('E', 'E01', 'Business trip', 2, 0.5, 1, 'T', NULL, '2009-05-26 14:25:40', '2009-05-26 14:25:40', -65535),
    ('F', 'F01', 'Out on business', 0, 0.5, 1, 'O', NULL, '2009-05-26 14:25:40', '2009-05-26 14:25:40', -65535),
    ('G', 'G01', 'Late', 1, 1, 1, 'L', NULL, '2009-05-26 14:25:40', '2009-05-26 14:25:40', -65535),
    ('G', 'G02', 'Leave early', 1, 1, 1, 'E', NULL, '2009-05-26 14:25:40', '2009-05-26 14:25:40', -65535),
    ('G', 'G03', 'Absence', 2, 0.5, 1, 'X', NULL, '2009-05-26 14:25:40', '2009-05-26 14:25:40', -65535),
    ('H', 'H01', 'Punch', 0, 0, 1, NULL, NULL, '2009-05-26 14:25:40', '2009-05-26 14:25:40', -65535),
    ('H', 'H02', 'Check in', 0, 0, 1, NULL, NULL, '2009-05-26 14:25:40', '2009-05-26 14:25:40', -65535),
    ('H', 'H03', 'Check out', 0, 0, 1, NULL, NULL, '2009-05-26 14:25:40', '2009-05-26 14:25:40', -65535),
    ('H', 'H04', 'Supplementary punch', 0, 0, 1, NULL, NULL, '2009-05-26 14:25:40', '2009-05-26 14:25:40', -65535),
    ('H', 'H05', 'Duty in', 0, 0, 1, NULL, NULL, '2009-05-26 14:25:40', '2009-05-26 14:25:40', -65535),
    ('H', 'H06', 'Duty out', 0, 0, 1, NULL, NULL, '2009-05-26 14:25:40', '2009-05-26 14:25:40', -65535),
    ('H', 'H07', 'Overtime in', 0, 0, 1, NULL, NULL, '2009-05-26 14:25:40', '2009-05-26 14:25:40', -65535),
    ('H', 'H08', 'Overtime out', 0, 0, 1, NULL, NULL, '2009-05-26 14:25:40', '2009-05-26 14:25:40', -65535),
    ('H', 'H09', 'Going out', 0, 0, 1, NULL, NULL, '2009-05-26 14:25:40', '2009-05-26 14:25:40', -65535),
    ('H', 'H10', 'Coming back', 0, 0, 1, NULL, NULL, '2009-05-26 14:25:40', '2009-05-26 14:25:40', -65535);

-- The default rule list R001 with the items AttRuleList.InitRules gives a new list.
INSERT INTO lorviro_RuleList (RuleId, RuleName, IsVoid, IsDefault, Remark) VALUES ('R001', 'Default rule', 0, 1, NULL);
INSERT INTO lorviro_Rule (RuleId, Item, ItemValue, IsValid, LastUpdatedDate, LastUpdatedUID) VALUES
    ('R001', 'AdvanceAbsence', '60', 0, '2009-05-26 14:25:40', 0),
    ('R001', 'AdvanceInOvertime', '0', 0, '2009-05-26 14:25:40', 0),
    ('R001', 'AdvanceLeaveEarly', '5', 0, '2009-05-26 14:25:40', 0),
    ('R001', 'DeductBreakfast', '0', 0, '2009-05-26 14:25:40', 0),
    ('R001', 'DeductSupper', '0', 0, '2009-05-26 14:25:40', 0),
    ('R001', 'ForgetPunchInBeLate', '0', 0, '2009-05-26 14:25:40', 0),
    ('R001', 'ForgetPunchOutLeaveEarly', '0', 0, '2009-05-26 14:25:40', 0),
    ('R001', 'LateForOvertime', '0', 0, '2009-05-26 14:25:40', 0),
    ('R001', 'OvertimeAbsence', '60', 0, '2009-05-26 14:25:40', 0),
    ('R001', 'OvertimeBeLate', '10', 0, '2009-05-26 14:25:40', 0),
    ('R001', 'PunchInOvertime', '0', 0, '2009-05-26 14:25:40', 0),
    ('R001', 'ValidOvertime', '30', 0, '2009-05-26 14:25:40', 0),
    ('R001', 'WorkTimePerDay', '8', 0, '2009-05-26 14:25:40', 0),
    ('R001', 'ValidAttRecordSpanTime', '5', 1, '2009-05-26 14:25:40', 0),
    ('R001', 'FirstDayOfWeek', '0', 0, '2009-05-26 14:25:40', 0),
    ('R001', 'AccessControlRecordsCalcAttendance', '1', 1, '2009-05-26 14:25:40', 0),
    ('R001', 'InOutRecordsCalcAttendance', '1', 1, '2009-05-26 14:25:40', 0),
    ('R001', 'StrictAttendance', '0', 0, '2009-05-26 14:25:40', 0),
    ('R001', 'WeekendWorkTimeAsOvertime', '0', 0, '2009-05-26 14:25:40', 0),
    ('R001', 'AttendanceRuleForWeekendOvertime', '1', 1, '2009-05-26 14:25:40', 0),
    ('R001', 'AbsenceStillCalcLate', '1', 1, '2009-05-26 14:25:40', 0),
    ('R001', 'AbsenceStillCalcLeaveEarly', '1', 1, '2009-05-26 14:25:40', 0);

COMMIT;
